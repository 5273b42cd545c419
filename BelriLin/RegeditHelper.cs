/*
 * Registers the running executable under the current user's classes key as the handler for andos
 * links, so Windows starts it with the whole link as its one quoted argument; failures are only
 * logged.
 */
using System.Windows.Forms;
using BelriLin.Utility;
using Microsoft.Win32;

namespace BelriLin
{
    public class RegeditHelper
    {
        /// <summary>
        /// 把本程序登记为 andos:// 链接的处理程序，网页上的下载链接由 WebToPC 解析
        /// </summary>
        public static void Regedit()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Classes\\andos");
                key.SetValue("", "URL:andos Protocol");
                // An empty "URL Protocol" value is what marks the key as a URL scheme rather than
                // a file type.
                key.SetValue("URL Protocol", "");
                RegistryKey command = key.CreateSubKey("shell\\open\\command");
                command.SetValue("", "\"" + Application.ExecutablePath + "\" \"%1\"");
                command.Close();
                key.Close();
            }
            catch (System.Exception ex)
            {
                Log.WriteLog("[Regedit]:" + ex.Message);
            }
        }
    }
}
