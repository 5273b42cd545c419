/*
 * Builds adb command lines and runs them through the shared Service instance with a timeout in
 * milliseconds. Run puts -s and the quoted serial in front when a serial is given and then passes
 * false in place of the caller's isUseDevice flag; without a serial that flag is passed on.
 */
using System;
using BelriLin.DeviceMgr;
using BelriLin.Utility;

namespace BelriLin
{
    /// <summary>
    /// adb commands for one phone, named by its serial; without a serial adb picks its own target.
    /// </summary>
    public static class TalvirenAdbHelper
    {
        /// <summary>
        /// 安装APK，返回 adb 的输出
        /// </summary>
        public static string InstallAPK(string serial, string apkPath, bool force, bool toSdCard)
        {
            // For example, force and toSdCard with C:\a.apk give install -r -s "C:\a.apk"; a null
            // result becomes an empty string.
            string cmd = "install" + (force ? " -r" : "") + (toSdCard ? " -s" : "") + " \"" + apkPath + "\"";
            return Run(serial, cmd, false, 120000) ?? "";
        }

        /// <summary>
        /// 推送文件到手机
        /// </summary>
        public static bool PushData(string serial, string localPath, string phonePath, bool isUseDevice)
        {
            string result = Run(serial, "push \"" + localPath + "\" \"" + phonePath + "\"", isUseDevice, 120000);
            // Success is judged from the output text: a null result, or output containing error or
            // failed in any letter case, counts as failure.
            return result != null && !result.ToLower().Contains("error") && !result.ToLower().Contains("failed");
        }

        /// <summary>
        /// 把本机端口转发到手机端安豆苗
        /// </summary>
        public static bool RunPortMap(string serial, bool isMorePhone)
        {
            // With the port ":2012" this gives forward tcp:2012 tcp:2012; only a null result
            // counts as failure.
            return Run(serial, "forward tcp" + Config.RunPort() + " tcp" + Config.RunPort(), isMorePhone, 2000) != null;
        }

        private static string Run(string serial, string cmd, bool isUseDevice, int timeout)
        {
            if (!string.IsNullOrEmpty(serial))
            {
                return Service.GetInstance().Execute("-s \"" + serial + "\" " + cmd, false, timeout);
            }
            return Service.GetInstance().Execute(cmd, isUseDevice, timeout);
        }
    }
}
