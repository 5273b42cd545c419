/*
 * Builds a list of push-resource records from a web api XML file, keeping entries shared by all
 * markets plus those of the requested market. GetListRI also maintains that data's zip. A
 * webapi.zip saved under the startup File folder is copied beside the configured web api file and
 * unzipped. A Downloader is then set up to fetch the cloud copy into a temp file. When the
 * downloader reports, dl_StateListener copies the temp file over the saved zip, so a fresh
 * download is only unpacked by a later call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BelriLin;
using System.IO;
using BelriLin.Utility;
using System.Windows.Forms;
using System.Threading;

namespace BelriLin
{
    public class ResourceInterface
    {
        public string ResourceName { get; set; }
        public string ResourceUrl { get; set; }
        public string ResourceFileName { get; set; }
        public string PhonePath { get; set; }
        public bool HasChild { get; set; }
        public string ChildWhere { get; set; }
        public string ChildFileName { get; set; }
        public string ResourceContect { get; set; }

        /// <summary>
        /// This counter is shared by every call of the static listener. It counts consecutive
        /// failed attempts and is reset to zero after a success or after the tenth retry.
        /// </summary>
        private static int retryCount = 0;

        /// <summary>
        /// 获取webapi列表
        /// </summary>
        /// <param name="Market">渠道</param>
        /// <returns></returns>
        public static List<ResourceInterface> GetListRI(string apiPath, string Market)
        {
            try
            {
                List<ResourceInterface> RIlist = new List<ResourceInterface>();
                // Parsing comes first, so the zip steps below do not change the list this call
                // returns.
                XmlToWebApi(RIlist, apiPath, Market);
                string savedZip = System.Windows.Forms.Application.StartupPath + "\\File\\webapi.zip";
                if (File.Exists(savedZip))
                {
                    string apiZip = System.IO.Path.GetDirectoryName(Config.GetWebApiFile()) + "\\webapi.zip";
                    File.Copy(savedZip, apiZip, true);
                    UnZipClass.UnZipFiles(apiZip, true);
                }
                // The list is returned without waiting on the download. Any failure above is
                // logged and gives null rather than a partial list.
                Downloader dl = new Downloader(Config.GetCloudWebApi(), Config.GetAdmTempPath() + "webapi.temp");
                dl.StateListener += new EventHandler(dl_StateListener);
                return RIlist;
            }
            catch (System.Exception ex)
            {
                Log.WriteLog("[ResourceInterface]:Message:+" + ex.Message + "  StackTrace:" + ex.StackTrace);
                return null;
            }

        }

        /// <summary>
        /// 下载测试接口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void dl_StateListener(object sender, EventArgs e)
        {
            try
            {
                // Files of 100 bytes or less are not copied, so a near-empty download cannot
                // replace the saved zip.
                if (File.Exists(Config.GetAdmTempPath() + "\\webapi.temp"))
                {
                    FileInfo f = new FileInfo(Config.GetAdmTempPath() + "\\webapi.temp");
                    if (f.Length > 100)
                    {
                        File.Copy(Config.GetAdmTempPath() + "\\webapi.temp", System.Windows.Forms.Application.StartupPath + "\\File\\webapi.zip", true);
                    }
                }
                retryCount = 0;
            }
            catch
            {
                // On an error the handler waits one second and calls itself again, up to ten
                // retries, so one event makes at most eleven attempts. Because the counter is
                // static, concurrent events share it.
                if (retryCount >= 10)
                {
                    retryCount = 0;
                    return;
                }
                retryCount++;
                Thread.Sleep(1000);
                dl_StateListener(sender, e);
            }
        }

        /// <summary>
        /// 根据渠道转换XML 到集合
        /// </summary>
        /// <param name="RIlist"></param>
        static void XmlToWebApi(List<ResourceInterface> RIlist, string XMLPath,string Market)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(XMLPath);//加载Xml文件
            // Only direct children of the root webapi element are walked. Comments are skipped,
            // and every other node is cast to an element.
            XmlNodeList xnlall = xmldoc.SelectSingleNode("webapi").ChildNodes;//获取webapi节点的所有子节点
            foreach (XmlNode xn in xnlall)
            {
                if (xn.GetType() == typeof(System.Xml.XmlComment))
                    continue;
                XmlElement xe1 = (XmlElement)xn;
                // An element not named market adds its push children for every market. A market
                // element adds them only when its id equals Market exactly. Either way, entries
                // keep document order.
                if (xe1.Name != "market")
                {
                    XmlNodeList Childxnl = xe1.SelectNodes("push");
                    FindChild(RIlist, Childxnl);
                }
                else if (xe1.GetAttribute("id") == Market)
                {
                    XmlNodeList Childxnl = xe1.SelectNodes("push");
                    FindChild(RIlist, Childxnl);
                }
            }
        }

        static void FindChild(List<ResourceInterface> RIlist, XmlNodeList xnlchild)
        {
            foreach (XmlNode xn in xnlchild)
            {
                try
                {
                    if (xn.GetType() == typeof(System.Xml.XmlComment))
                        continue;
                    XmlElement xe = (XmlElement)xn;
                    // A child attribute of the literal text "null" drops the entry. HasChild is
                    // true only for "1", so a missing or different value gives false.
                    if (xe.GetAttribute("child") == "null")
                    {
                        continue;
                    }
                    ResourceInterface RIObj = new ResourceInterface();
                    RIObj.ResourceName = xe.GetAttribute("name");
                    // Each '@' becomes '&', so a url written as a?x=1@y=2 is stored as a?x=1&y=2.
                    RIObj.ResourceUrl = xe.GetAttribute("url").Replace("@", "&");
                    RIObj.ResourceFileName = System.IO.Path.GetFileName(xe.GetAttribute("phonepath"));
                    RIObj.ChildFileName = xe.GetAttribute("childfilename");
                    // phonepath is split into a name and a directory. For example,
                    // "/sdcard/data/f.txt" gives ResourceFileName "f.txt" and, once
                    // GetDirectoryName's backslashes are turned back into slashes, PhonePath
                    // "/sdcard/data".
                    RIObj.PhonePath = System.IO.Path.GetDirectoryName(xe.GetAttribute("phonepath")).Replace("\\", "/");
                    RIObj.HasChild = xe.GetAttribute("child") == "1" ? true : false;
                    RIObj.ChildWhere = xe.GetAttribute("childwhere").Replace("@", "&");
                    RIlist.Add(RIObj);
                }
                catch
                { }
            }
        }
    }
}
