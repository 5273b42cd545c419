/*
 * Holds what one phone reports about itself, all as strings. The address-and-serial constructor
 * fetches text from the phone's info URL and hands it to GetPhoneInfo, which parses it as JSON and
 * passes one value per key to SetPhoneInfo in a fixed parameter order. A key that is absent or
 * null becomes an empty string, and a parse failure leaves the fields as they were. Values are
 * kept as the text the phone sent; nothing here converts them to numbers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelriLin
{
    public class Phone
    {
        #region Datas
        /// <summary>
        /// 设备信息
        /// </summary>
        private string device;
        /// <summary>
        /// 当前联网IP
        /// </summary>
        private string address;
        /// <summary>
        /// 设备名称
        /// </summary>
        private string deviceName;
        /// <summary>
        /// 联系人数
        /// </summary>
        private string contacts;
        /// <summary>
        /// 短信数
        /// </summary>
        private string messages;
        /// <summary>
        /// 通话记录数
        /// </summary>
        private string call;
        /// <summary>
        /// 书签数
        /// </summary>
        private string bookmarks;
        /// <summary>
        /// 日历事件数
        /// </summary>
        private string calendar;
        /// <summary>
        /// 电子图书数
        /// </summary>
        private string ebooks;
        /// <summary>
        /// 已安装软件数
        /// </summary>
        private string apps;
        /// <summary>
        /// 图片数
        /// </summary>
        private string images;
        /// <summary>
        /// 声音文件数
        /// </summary>
        private string audio;
        /// <summary>
        /// 视频文件数
        /// </summary>
        private string video;
        /// <summary>
        /// SD卡容量
        /// </summary>
        private string sdcard;
        /// <summary>
        /// 手机可用存储容量
        /// </summary>
        private string rom;
        /// <summary>
        /// 手机端安装版本号
        /// </summary>
        private string apk_Version;
        /// <summary>
        /// 设备图片url
        /// </summary>
        private string devicePicUrl;

        /// <summary>
        /// 安卓 Sdk 版本信息
        /// </summary>
        private string androidVersion;
        /// <summary>
        /// 设备提供商信息
        /// </summary>
        private string whoMarket;


        public string Device
        {
            get { return device; }
            set { device = value; }
        }

        /// <summary>
        /// 设备IP
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// 设备型号
        /// </summary>
        public string DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }

        /// <summary>
        /// 联系人数量
        /// </summary>
        public string Contacts
        {
            get { return contacts; }
            set { contacts = value; }
        }

        /// <summary>
        /// 短信数量
        /// </summary>
        public string Messages
        {
            get { return messages; }
            set { messages = value; }
        }

        /// <summary>
        /// 通话记录
        /// </summary>
        public string Call
        {
            get { return call; }
            set { call = value; }
        }

        /// <summary>
        /// 书签数量
        /// </summary>
        public string Bookmarks
        {
            get { return bookmarks; }
            set { bookmarks = value; }
        }

        /// <summary>
        /// 日历事件数
        /// </summary>
        public string Calendar
        {
            get { return calendar; }
            set { calendar = value; }
        }

        /// <summary>
        /// 电子图书数量
        /// </summary>
        public string Ebooks
        {
            get { return ebooks; }
            set { ebooks = value; }
        }

        /// <summary>
        /// 安装应用数量
        /// </summary>
        public string Apps
        {
            get { return apps; }
            set { apps = value; }
        }

        /// <summary>
        /// 图片数量
        /// </summary>
        public string Images
        {
            get { return images; }
            set { images = value; }
        }

        /// <summary>
        /// 音频数量
        /// </summary>
        public string Audio
        {
            get { return audio; }
            set { audio = value; }
        }

        /// <summary>
        /// 视频数量
        /// </summary>
        public string Video
        {
            get { return video; }
            set { video = value; }
        }

        /// <summary>
        /// SDCard信息
        /// </summary>
        public string Sdcard
        {
            get { return sdcard; }
            set { sdcard = value; }
        }

        /// <summary>
        /// 内存信息
        /// </summary>
        public string Rom
        {
            get { return rom; }
            set { rom = value; }
        }

        /// <summary>
        /// 手机端安装版本号
        /// </summary>
        public string Apk_Version
        {
            get
            {
                // A phone that sent no version, or a Phone not yet filled, reports "0" rather than
                // null or empty.
                if (!string.IsNullOrEmpty(apk_Version))
                {
                    return apk_Version;
                }
                else
                {
                    return "0";
                }
            }
            set { apk_Version = value; }
        }


        /// <summary>
        /// 设备图片
        /// </summary>
        public string DevicePicUrl
        {
            get { return devicePicUrl; }
            set { devicePicUrl = value; }
        }

        public string AndroidVersion { get => androidVersion; set => androidVersion = value; }
        public string WhoMarket { get => whoMarket; set => whoMarket = value; }

        /// <summary>
        /// adb 序列号
        /// </summary>
        public string AdbName { get; set; }
        #endregion
        #region Methed
        /// <summary>
        /// Leaves every field null; fill it later through GetPhoneInfo or SetPhoneInfo.
        /// </summary>
        public Phone()
 	    {
	    }

        /// <summary>
        /// 从手机端安豆苗读取手机信息
        /// </summary>
        public Phone(string address, string adbName)
        {
            // Address and AdbName are set before the request and are not touched by the parse, so
            // they stay even when the reply is empty or malformed.
            Address = address;
            AdbName = adbName;
            // The info path is appended to the address, and whatever text the fetch returns goes
            // straight to the parser.
            GetPhoneInfo(BelriLinHelper.GetStringToUrl(address + BelriLinHelper.PhoneInfoUrl), this);
        }

        public static void GetPhoneInfo(string PhoneInfoString,Phone phoneInfo)
        {
            // Empty text returns early and keeps the fields as they were; a null text passes this
            // check and fails on Trim inside the try instead, with the same result.
            if (PhoneInfoString == "")
            {
                return;
            }

            try
            {
                // Surrounding white space, such as a trailing line break, is removed before
                // parsing.
                PhoneInfoString = PhoneInfoString.Trim();
                char[] charsToTrim = { ' ' };
                PhoneInfoString = PhoneInfoString.Trim(charsToTrim);

                // If the text parses but is not a JSON object, the cast gives null and each lookup
                // below falls back to an empty string, so every field is then cleared.
                Newtonsoft.Json.JavaScriptObject jso = JavaScriptConvert.DeserializeObject(PhoneInfoString) as JavaScriptObject;
                // Arguments are positional and must follow SetPhoneInfo's order: os_version lands
                // in AndroidVersion and device_pic in DevicePicUrl, and the keys SDCARD and ROM
                // are upper case while the rest are lower case.
                phoneInfo.SetPhoneInfo(GetJsonStringValue(jso, "device_name"),
                   GetJsonStringValue(jso, "contacts"),
                   GetJsonStringValue(jso, "messages"),
                   GetJsonStringValue(jso, "call"),
                   GetJsonStringValue(jso, "bookmarks"),
                   GetJsonStringValue(jso, "calendar"),
                   GetJsonStringValue(jso, "ebooks"),
                   GetJsonStringValue(jso, "apps"),
                   GetJsonStringValue(jso, "images"),
                   GetJsonStringValue(jso, "audio"),
                   GetJsonStringValue(jso, "video"),
                   GetJsonStringValue(jso, "SDCARD"),
                   GetJsonStringValue(jso, "ROM"),
                   GetJsonStringValue(jso, "apk_version"),
                   GetJsonStringValue(jso, "os_version"),
                   GetJsonStringValue(jso, "device_pic"),GetJsonStringValue(jso, "who_market")
                   );
            }
            catch
            {
            }
        }


        /// <summary>
        /// Indexing the dictionary throws for a missing key, and that, like a null object, is
        /// caught, so absent, null and failing lookups all give an empty string. Other values come
        /// back through ToString, e.g. a JSON number 42 as "42".
        /// </summary>
        public static string GetJsonStringValue(Newtonsoft.Json.JavaScriptObject jso, string key)
        {
            try
            {
                return ((Dictionary<string, object>)jso)[key] == null ? string.Empty : ((Dictionary<string, object>)jso)[key].ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Copies each value into its field with no checks, so empty strings overwrite earlier
        /// data; Device and Address are not among the parameters and keep their values, and an
        /// empty version is only turned into "0" when Apk_Version is read.
        /// </summary>
        public void SetPhoneInfo(string deviceName,string contacts, string messages, string call, string bookmarks, string calendar, string ebooks, string apps, string images, string audio, string video, string sdcard,string rom,string version,string AndroidVersion,string DevicePicUrl,string WhoMarket)
        {
            this.deviceName = deviceName;
            this.contacts = contacts;
            this.messages = messages;
            this.call = call;
            this.bookmarks = bookmarks;
            this.calendar = calendar;
            this.ebooks = ebooks;
            this.apps = apps;
            this.images =images;
            this.audio = audio;
            this.video = video;
            this.sdcard = sdcard;
            this.rom = rom;
            this.apk_Version = version;
            this.AndroidVersion = AndroidVersion;
            this.DevicePicUrl = DevicePicUrl;
            this.WhoMarket = WhoMarket;
        }

        #endregion

    }
}
