using System;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Web;
using System.Text.RegularExpressions;
namespace BelriLin
{
    public class WebToPC
    {
        private string downUrl;
        public string DownUrl
        {
            get { return downUrl; }
            set { downUrl = value; }
        }
        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        private string fileSize;
        public string FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }
        private string fileVersion;
        public string FileVersion
        {
            get { return fileVersion; }
            set { fileVersion = value; }
        }
        private string fileType;
        public string FileType
        {
            get { return fileType; }
            set { fileType = value; }
        }
        private string fileExt;
        public string FileExt
        {
            get { return fileExt; }
            set { fileExt = value; }
        }
        private string localFilePath;
        public string LocalFilePath
        {
            get { return localFilePath; }
            set { localFilePath = value; }
        }

        private string phoneFilePath;
        public string PhoneFilePath
        {
            get { return phoneFilePath; }
            set { phoneFilePath = value; }
        }

        private ApkInfo apkinfo;
        public ApkInfo apkInfo
        {
            get { return apkinfo; }
            set { apkinfo = value; }
        }

        private bool isWebStart;
        public bool IsWebStart
        {
            get { return isWebStart; }
            set { isWebStart = value; }
        }
        private string status;
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public WebToPC()
        {

        }
        /// <summary>
        /// Null or empty input returns at once, leaving IsWebStart false and DownUrl unset. Any
        /// exception also leaves IsWebStart false, but clears DownUrl.
        /// </summary>
        public WebToPC(string FilePath)
        {
            try
            {
                this.IsWebStart = false;
                if (string.IsNullOrEmpty(FilePath)) return;
                // The input is decoded before matching, so escaped separators become the literal &
                // and = that the pattern looks for. If the pattern does not match, DownUrl keeps
                // this whole decoded string until the name check below.
                FilePath = HttpUtility.UrlDecode(FilePath);
                DownUrl = FilePath;
                string talviren = @"andos://D=(.*)&N=(.*)&T=(.*)";
                Regex reggroup = new Regex(talviren, RegexOptions.Multiline | RegexOptions.IgnoreCase);

                Match talviren_Match = reggroup.Match(FilePath);
                if (talviren_Match.Success && talviren_Match.Groups.Count >= 1)
                {
                    DownUrl = talviren_Match.Groups[1].Value;
                    FileName = talviren_Match.Groups[2].Value;
                    FileType = talviren_Match.Groups[3].Value.ToLower();
                    switch (FileType)
                    {
                        case "apk":
                            PhoneFilePath = "apk";
                            FileExt = ".apk";
                            break;
                        case "music":
                            PhoneFilePath = "/sdcard/music/";
                            FileExt = ".mp3";
                            break;
                        case "ringtones":
                            PhoneFilePath = "/sdcard/ringtones/";
                            FileExt = ".mp3";
                            break;
                        case "wallpaper":
                            PhoneFilePath = "/sdcard/wallpaper/";
                            FileExt = ".jpg";
                            break;
                        // Unknown types become the extension without a leading dot. For example,
                        // T=pdf gives FileExt "pdf".
                        default:
                            FileExt = FileType;
                            PhoneFilePath = "/sdcard/talviren/";
                            break;

                    }

                }
                // This check covers both a failed match, where FileName was never set, and an
                // empty N= value.
                if (string.IsNullOrEmpty(FileName))
                {
                    DownUrl = "";
                }
                // This line is reached even when DownUrl was just cleared, so IsWebStart is true
                // for any input that does not throw.
                IsWebStart = true;
            }
            catch
            {
                DownUrl = "";
            }
        }

    }
}
