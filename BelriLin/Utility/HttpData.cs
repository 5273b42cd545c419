/*
 * Fetches a URL as a UTF-8 string through a new WebClient per call, with caching turned off.
 */
using System.Text;
using System.Net;

namespace BelriLin.Utility
{
    public class HttpData
    {
        /// <summary>
        /// 使用Get方式获取字符串结果（不带输入参数，返回字符串）
        /// </summary>
        /// <param name="Url">URL</param>
        /// <returns>返回字符串</returns>
        public static string GetStringToUrl(string Url)
        {
            WebClient wc = new WebClient();
            try
            {
                wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                wc.Encoding = Encoding.UTF8;
                return wc.DownloadString(Url);
            }
            catch 
            {
                // Any exception gives an empty string, so callers cannot tell a failure from an
                // empty body.
                return "";
            }
            finally
            {
                wc.Dispose();
            }
        }
    }
}
