using System.Diagnostics;
using Microsoft.Win32;

namespace BelriLin
{
    public class BrowserHelper
    {
        /// <summary>
        /// 默认浏览器的名称，未知时为空
        /// </summary>
        public static string BrowserType = "";

        public static void GetBrowser()
        {
            BrowserType = "";
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\Shell\\Associations\\UrlAssociations\\http\\UserChoice");
                if (key != null)
                {
                    BrowserType = (key.GetValue("Progid") ?? "").ToString();
                    key.Close();
                }
            }
            catch
            {
            }
        }

        public static void BrowserOpen(string url)
        {
            Process.Start(url);
        }
    }
}
