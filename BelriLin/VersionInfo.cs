/*
 * Fetches a JSON version document from a fixed address and copies its installer and app fields
 * into a new VersionInfo, one string property per field. GetVersion returns null when the fetch
 * yields nothing or parsing fails, and otherwise returns the filled object.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelriLin
{
    public class VersionInfo
    {
        #region datas
        private string msiUrl;

        public string MsiUrl
        {
            get { return msiUrl; }
            set { msiUrl = value; }
        }

        private string msiVersion;

        public string MsiVersion
        {
            get { return msiVersion; }
            set { msiVersion = value; }
        }

        private string msiSize;

        public string MsiSize
        {
            get { return msiSize; }
            set { msiSize = value; }
        }

        private string apkUrl;

        public string ApkUrl
        {
            get { return apkUrl; }
            set { apkUrl = value; }
        }

        private string apkVersion;

        public string ApkVersion
        {
            get { return apkVersion; }
            set { apkVersion = value; }
        }

        private string apkSize;

        public string ApkSize
        {
            get { return apkSize; }
            set { apkSize = value; }
        }

        private string apkUpdate;

        public string ApkUpdate
        {
            get { return apkUpdate; }
            set { apkUpdate = value; }
        }
        #endregion
        #region methed
        public VersionInfo()
 	    {
	    }

        /// <summary>
        /// 获取最新版本
        /// </summary>
        /// <returns>VersionInfo</returns>
        public static VersionInfo GetVersion()
        {
            VersionInfo vi = new VersionInfo();

            // GetStringToUrl turns every failure into an empty string, so the check below catches
            // both network errors and an empty reply.
            string json = BelriLinHelper.GetStringToUrl(BelriLinHelper.TalvirenVersionInformation);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            else
            {
                try
                {
                    json = json.Trim();
                    char[] charsToTrim = { ' ' };
                    json = json.Trim(charsToTrim);


                    // The as cast yields null when the text parses to something other than a JSON
                    // object, such as an array.
                    Newtonsoft.Json.JavaScriptObject jso = JavaScriptConvert.DeserializeObject(json) as JavaScriptObject;

                    // Each property is filled by key through Phone.GetJsonStringValue; the values
                    // stay strings, so a version or size needs parsing before any numeric
                    // comparison.
                    vi.MsiUrl = Phone.GetJsonStringValue(jso, "msi_url");
                    vi.MsiVersion = Phone.GetJsonStringValue(jso, "msi_version");
                    vi.MsiSize = Phone.GetJsonStringValue(jso, "msi_size");

                    vi.ApkUrl = Phone.GetJsonStringValue(jso, "apk_url");
                    vi.ApkVersion = Phone.GetJsonStringValue(jso, "apk_version");
                    vi.ApkSize = Phone.GetJsonStringValue(jso, "apk_size");
                    vi.ApkUpdate = Phone.GetJsonStringValue(jso, "apk_update");
                    return vi;   
                }
                catch
                {
                    // Any exception while parsing or reading fields is reported as null, the same
                    // result as a failed download.
                    return null;
                }
            }
        }
        #endregion
    }
}
