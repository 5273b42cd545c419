/*
 * Collects the program's file names, folders, server addresses and the phone's port. Methods that
 * return folders go through Folder, which creates the directory and adds a trailing separator, so
 * callers may append a file name by plain concatenation, as GetAdmFile and GetImportLogFile do.
 * Server addresses are VendorServer followed by a relative path.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BelriLin.Utility
{
    /// <summary>
    /// Settings and paths shared by the program; every folder it returns exists.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// 厂商服务器
        /// </summary>
        private const string VendorServer = BelriLinHelper.TalvirenAboutUs;

        public static string GetAdbFile()
        {
            return Path.Combine(Application.StartupPath, "adb.exe");
        }

        public static string GetDevconFile()
        {
            return Path.Combine(Application.StartupPath, "devcon.exe");
        }

        /// <summary>
        /// 手机端安豆苗监听的端口
        /// </summary>
        public static string RunPort()
        {
            return ":2012";
        }

        public static string GetAPKDir()
        {
            return Folder(Path.Combine(Path.GetTempPath(), "admApk"));
        }

        public static string GetAdmTempPath()
        {
            return Folder(Path.Combine(Path.GetTempPath(), "Talviren"));
        }

        public static string GetPing(string address)
        {
            return address + "/waiter/ping";
        }

        public static string GetWebApi(string address)
        {
            return address + "/waiter/webapi";
        }

        /// <summary>
        /// webapi.xml 与它列出的资源文件放在同一个目录
        /// </summary>
        public static string GetWebApiFile()
        {
            return Folder(Path.Combine(Application.StartupPath, "File", "webapi")) + "webapi.xml";
        }

        public static string GetCloudWebApi()
        {
            return VendorServer + "desktop/webapi.zip";
        }

        public static string GetPhoneUiDir()
        {
            return Folder(Path.Combine(Application.StartupPath, "File", "PhoneUI"));
        }

        public static string GetPhoneUiServerAddr()
        {
            return VendorServer + "phoneui/";
        }

        public static string GetPhoneUiDefault()
        {
            // Returned without checking that the file exists, like the adb and devcon paths.
            return Path.Combine(Application.StartupPath, "File", "default.png");
        }

        public static string GetApplicationVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public static string GetTalvirenQA()
        {
            return VendorServer + "help.html";
        }

        public static string GetAdmDownAddress()
        {
            return VendorServer + "phone/talviren.apk";
        }

        public static string GetAdmFile()
        {
            return GetAdmTempPath() + "talviren.apk";
        }

        /// <summary>
        /// 驱动包在服务器上的地址，path 取自驱动列表
        /// </summary>
        public static string GetDriverServerPath(string path)
        {
            // Leading slashes are removed from the list entry, e.g. /driver/a.zip is appended as
            // driver/a.zip.
            return VendorServer + path.TrimStart('/');
        }

        public static string GetDriverLocalPath(string fileName)
        {
            return Path.Combine(GetDriverDir(), fileName);
        }

        public static string GetDriverDir()
        {
            // GetAdmTempPath ends in a separator, so this is the driver folder inside the Talviren
            // temp folder, created if missing.
            return Folder(GetAdmTempPath() + "driver");
        }

        /// <summary>
        /// 备份与还原的记录
        /// </summary>
        public static string GetImportLogFile()
        {
            // The backup and restore records share this one file.
            return Folder(Path.Combine(Application.StartupPath, "File")) + "TaskList.txt";
        }

        /// <summary>
        /// Creating the directory before returning means each folder path handed out exists at that
        /// moment.
        /// </summary>
        private static string Folder(string path)
        {
            FileUtil.CreateDirectory(path);
            return path + Path.DirectorySeparatorChar;
        }
    }
}
