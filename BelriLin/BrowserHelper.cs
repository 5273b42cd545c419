/*
 * Reads the user's default web browser from the registry and opens addresses or files, handing
 * them to xdg-open on Unix-like systems and to the shell elsewhere.
 */
using System;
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
            // Cleared first, so a missing key or a failed read leaves it empty rather than holding
            // an earlier result.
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

        /// <summary>
        /// 用默认浏览器打开网址，或用默认程序打开文件；Mono 在 Linux 上不能按网址或文件启动程序，交给 xdg-open
        /// </summary>
        public static void BrowserOpen(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The address is wrapped in double quotes so a path with spaces reaches xdg-open
                // as one argument.
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
                return;
            }
            Process.Start(url);
        }
    }
}
