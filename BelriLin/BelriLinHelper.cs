/*
 * Static helpers for HTTP endpoints and the local machine: fixed addresses and relative paths,
 * WebClient wrappers that upload, download, post form values or fetch text, a lookup in the
 * registered application paths, a JSON field reader and query-string parsing. The upload, download
 * and fetch wrappers and the JSON reader catch every exception and return an empty string or
 * false, so callers detect failure from the return value. PostData, SoftIsOK and GetUrlArgs let
 * errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using System.Text;
using System.Web;
using Microsoft.Win32;

namespace BelriLin
{
    /// <summary>
    /// 获取最新版本的地址及MSI路径等数据
    /// </summary>
    public class BelriLinHelper
    {
        #region Data
        /// <summary>
        /// Absolute address, like the version-information address below; the constants after them
        /// are relative paths starting with a slash.
        /// </summary>
        public const string TalvirenAboutUs = "http://www.talviren.example/";

        public const string TalvirenVersionInformation = "http://www.talviren.example/desktop/versionupdate.txt";

        public const string TalvirenNotFindDeiver = "/NotFindDeiver.aspx";

        public const string TalvirenNotSuccessfullyDeiver = "/NotSuccessfullyDeiver.aspx";

        public const string TalvirenExceptionDeiver = "/PostExceptionDeiver.aspx";

        public const string TalvirenStartForm = "/StartForm.aspx";

        public const string TalvirenStartFormMain = "/StartFormMain.aspx";

        public const string InstallApkUrl = "/apps/install";

        public const string PhoneInfoUrl = "/waiter/stat";

        public const string DownloadApkUrl = "/apps/download";

        public const string UserApkUrl = "/apps/appbackuplistonpc";


        /// <summary>
        /// 安装包路径
        /// </summary>
        public static string TalvirenDesktopPath = Application.StartupPath + @"\bin\cn.talviren.phone.msi";

        /// <summary>
        /// Template for string.Format on a loopback address: {0} takes the type and {1} the file
        /// name.
        /// </summary>
        public const string ScanFile = "http://127.0.0.1:2012/waiter/mediasan?type={0}&filename={1}";
        #endregion

        #region Methed


        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="ServerPath">服务器路径</param>
        /// <param name="FilePath">文件路径</param>
        /// <returns></returns>
        public static string UploadFile(string ServerPath, string FilePath)
        {
            // Sends the file as a multipart POST and decodes the server's reply as UTF-8; any
            // failure, including a missing file or a ServerPath that new Uri rejects, yields an
            // empty string.
            try
            {
                WebClient web = new WebClient();
                byte[] rspdata = web.UploadFile(new Uri(ServerPath), "POST", FilePath);
                web.Dispose();
                return Encoding.UTF8.GetString(rspdata);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="uri">url</param>
        /// <param name="FileName">下载文件保存的路径及文件名</param>
        /// <returns>是否成功</returns>
        public static bool DownFile(string uri, string FileName)
        {
            try
            {
                // The using block disposes the client even when DownloadFile throws.
                using (System.Net.WebClient web = new System.Net.WebClient())
                    web.DownloadFile(uri, FileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Post{uri:PostName:PostValue,{File:FilePath}}
        /// </summary>
        /// <param name="uri">url</param>
        /// <param name="FilePath">下载文件保存的路径及文件名</param>
        /// <returns>是否成功</returns>
        public static bool DownFile(string uri, string FilePath, string PostName, string PostValue)
        {
            // Sends the single form field PostName=PostValue as a url-encoded POST and writes the
            // raw response bytes to FilePath, replacing any existing file; for example "id" and
            // "7" send the body id=7.
            try
            {
                NameValueCollection nv = new NameValueCollection();
                nv.Add(PostName, PostValue);
                WebClient wc = new WebClient();
                string strRemoteUri = uri;

                byte[] revData = wc.UploadValues(strRemoteUri, "POST", nv);

                File.WriteAllBytes(FilePath, revData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 读取URL数据函数
        /// </summary>
        /// <param name="url">要读取的URL地址</param>
        /// <returns>读取String</returns>
        public static string GetStringToUrl(string Url)
        {
            WebClient web = new WebClient();
            try
            {
                // NoCacheNoStore sends every call to the server and keeps the reply out of the
                // cache, so a changed remote file is seen on the next call.
                web.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
         
                web.Encoding = Encoding.UTF8;
                return web.DownloadString(Url);
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// 读取URL数据函数
        /// </summary>
        /// <param name="url">要读取的URL地址</param>
        /// <returns>读取GBK String</returns>
        public static string GetGBKStringToUrl(string Url)
        {
            WebClient web = new WebClient();
            try
            {
                // Same request as GetStringToUrl, but Encoding is left at WebClient's default
                // instead of being set to UTF-8.
                web.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                return web.DownloadString(Url);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取JSON字段值
        /// </summary>
        /// <param name="jso"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetJsonStringValue(Newtonsoft.Json.JavaScriptObject jso, string key)
        {
            try
            {
                // Indexes the JavaScriptObject through its Dictionary base. A missing key throws
                // into the catch, a null value gives an empty string, and any other value goes
                // through ToString, so 3 becomes "3".
                return ((Dictionary<string, object>)jso)[key] == null ? string.Empty : ((Dictionary<string, object>)jso)[key].ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 判断安装软件是否存在，在本机是否安装
        /// </summary>
        /// <param name="SoftName">用户是否安装软件，传入名字</param>
        /// <returns>bool</returns>
        public static bool SoftIsOK(string SoftName)
        {
            // Scans the subkey names for the first one that contains SoftName, ignoring case, so
            // "word" matches "WINWORD.EXE".
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths");
            string[] subkeyNames = key.GetSubKeyNames();
            foreach (string name in subkeyNames)
            {
                if (name.ToLower().Contains(SoftName.ToLower()))
                {
                    // The default (unnamed) value holds the executable path; only the first match
                    // is checked, and a missing file returns false without trying later names.
                    object path = key.OpenSubKey(name).GetValue("");
                    if (File.Exists(path.ToString()))
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取URL地址参数
        /// </summary>
        /// <param name="Url">url</param>
        /// <returns>url参数集合</returns>
        public static NameValueCollection GetUrlArgs(string Url)
        {
            // Splits name=value pairs on '&' and decodes them, so "a=1&b=x%20y" gives a=1 and b="x
            // y".
            return HttpUtility.ParseQueryString(Url);
        }

        /// <summary>
        /// POST数据
        /// </summary>
        /// <param name="Url">Post url</param>
        /// <param name="Data">Post 字符串数据</param>
        /// <returns>原生Str</returns>
        public static string PostData(string Url, NameValueCollection Data)
        {
            // There is no try/catch here, so network or server errors reach the caller as
            // exceptions; the reply is decoded as UTF-8.
            WebClient wc = new WebClient();
            byte[] by = wc.UploadValues(Url, "POST", Data);
            return Encoding.UTF8.GetString(by);
        }

        #endregion

    }

    /// <summary>
    /// Holds a bitness and a version value set by the constructor; both stay settable through the
    /// properties afterwards.
    /// </summary>
    public class OSEnvironment
    {
        OSBit _bit;

        public OSBit OSBit
        {
            get { return _bit; }
            set { _bit = value; }
        }
        OSVersion _version;

        public OSVersion OSVersion
        {
            get { return _version; }
            set { _version = value; }
        }

        public OSEnvironment(OSBit bit, OSVersion version)
        {
            this.OSBit = bit;
            this.OSVersion = version;
        }
    }
}
