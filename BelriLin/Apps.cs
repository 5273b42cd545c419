/*
 * Fetches app lists and moves APK files between this machine and Android devices. GetAppsList
 * reads a list text and hands it to AppModel.ListModel. DownApps pulls an APK from a device
 * server, and PostInstallApk uploads one to a REST install endpoint. AppsInstall and AppsInstallRS
 * copy a local APK to a uniquely named file under the temp folder's admApk directory, install that
 * copy through TalvirenAdbHelper.InstallAPK and then delete it. Every method except GetAppsList
 * catches its own exceptions and reports failure as false or an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using System.Net;
using BelriLin.Utility;
namespace BelriLin
{
    public class Apps
    {
        /// <summary>
        /// The address is parsed into query arguments. When the first argument's value contains
        /// upper-case "HTTP", the list is read from the URL in the "value" argument; otherwise it
        /// is read from the address itself.
        /// </summary>
        public static List<AppModel> GetAppsList(string AppAddress)
        {
            List<AppModel> AL = new List<AppModel>();
            System.Collections.Specialized.NameValueCollection NVC = BelriLin.BelriLinHelper.GetUrlArgs(AppAddress);
            if (NVC[0].Contains("HTTP"))
            {
                AL = AppModel.ListModel(BelriLin.BelriLinHelper.GetStringToUrl(NVC["value"]));
            }
            else
            {
                AL = AppModel.ListModel(BelriLin.BelriLinHelper.GetStringToUrl(AppAddress));
            }
            return AL;
        }
        /// <summary>
        /// 下载Android应用到本地
        /// </summary>
        /// <param name="PhoneAddress">安卓设备服务器IP</param>
        /// <param name="FilePath">文件保存地址</param>
        /// <param name="ApkId">应用ID</param>
        /// <returns></returns>
        public static bool DownApps(string PhoneAddress, string FilePath,string ApkId)
        {
            try
            {
                // The URL is PhoneAddress followed directly by DownloadApkUrl, with nothing
                // inserted between them. DownFile's result is passed through, and any exception
                // gives false.
                if (BelriLinHelper.DownFile(PhoneAddress + BelriLinHelper.DownloadApkUrl, FilePath, "apk", ApkId))
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// POST上传APK安装位置
        /// </summary>
        /// <param name="ServerPath">REST服务器：示例格式：http://192.168.50.64:9897</param>
        /// <param name="FilePath">本地物理位置：示例格式：d:/1.apk</param>
        /// <returns></returns>
        public static  string PostInstallApk(string ServerPath, string FilePath)
        {
            try
            {
                WebClient webpost = new WebClient();
                // UploadFile with "POST" sends the file as a multipart form upload. The reply
                // bytes are decoded as UTF-8, and any network or file failure returns an empty
                // string.
                byte[] Result = webpost.UploadFile(new Uri(ServerPath + BelriLinHelper.InstallApkUrl),"POST",FilePath);
                webpost.Dispose();
                return System.Text.Encoding.UTF8.GetString(Result);
            }
            catch {
                return "";
            }
        }
        /// <summary>
        /// 提取本地APK安装
        /// </summary>
        /// <param name="PhoneDevice">设备管理号</param>
        /// <param name="FilePath">本地物理地址</param>
        /// <param name="ForceInstall">是否强制安装</param>
        /// <param name="IsDouble">double是否是到SD卡</param>
        /// <returns></returns>
        public static  bool AppsInstall(string PhoneDevice, string FilePath, bool  ForceInstall, bool IsDouble)
        {
            try
            {
                string extension = Path.GetExtension(FilePath);
                // Only an exact lower-case ".apk" extension is accepted, so "game.APK" returns
                // false before any copy is made.
                if (extension != ".apk")
                    return false;
                // A 24-hour clock down to a ten-thousandth of a second gives each install its own
                // temp name, which File.Copy needs.
                string dataName = DateTime.Now.ToString("yyyy_MM_dd_HHmmssffff");
                string _apkDir = Path.GetTempPath() + @"admApk\"+dataName+".apk";
                //创建临时目录
                FileUtil.CreateDirectory(Path.GetTempPath() + @"admApk\");
                //复制到本地临时目录
                File.Copy(FilePath, _apkDir);
                //运行APK安装，获取结果是否安装成功
                string result = TalvirenAdbHelper.InstallAPK(PhoneDevice, _apkDir, ForceInstall, IsDouble);
                // The install counts as successful when the output contains "success" in any
                // letter case. The temp copy is deleted on both outcomes.
                if (!result.ToLower().Contains("success"))
                {
                    File.Delete(_apkDir);
                    return false;
                }
                //安装成功之后删除本地临时APK
                File.Delete(_apkDir);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 提取本地APK安装_RS
        /// </summary>
        /// <param name="PhoneDevice">设备管理号</param>
        /// <param name="FilePath">本地物理地址</param>
        /// <param name="ForceInstall">是否强制安装</param>
        /// <param name="IsDouble">double是否是到SD卡</param>
        /// <returns></returns>
        public static  string AppsInstallRS(string PhoneDevice, string FilePath, bool ForceInstall, bool IsDouble)
        {
            try
            {
                // This takes the text after the last backslash. A path with only forward slashes
                // has none, so LastIndexOf gives -1 and the whole path is kept.
                string name = FilePath.Substring(FilePath.LastIndexOf("\\") + 1);
                string dataName = DateTime.Now.ToString("yyyy_MM_dd_HHmmssffff");
                string _apkDir = Path.GetTempPath() + @"admApk\" + dataName + ".apk";
                //创建临时目录
                FileUtil.CreateDirectory(Path.GetTempPath() + @"admApk\");
                
             // Unlike AppsInstall, this only asks that ".apk" appear somewhere in the name, so
             // "a.apk.bak" passes and "a.APK" does not.
             if (!name.Contains(".apk"))
             {
                 return "";
                }
            File.Copy(FilePath, _apkDir);
            // The raw install output is returned unchecked, so the caller must judge success. Any
            // exception gives an empty string.
            string res = TalvirenAdbHelper.InstallAPK(PhoneDevice, _apkDir, ForceInstall, IsDouble);
            File.Delete(_apkDir);
            return res;
        }
            catch
            {
                return "";
            }
        }
    }
}
