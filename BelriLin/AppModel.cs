/*
 * Turns the JSON reply listing the phone's backup apps into AppModel objects, one per entry,
 * keeping each app's name and ID as text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BelriLin
{
    /// <summary>
    /// 手机上可备份的应用
    /// </summary>
    public class AppModel
    {
        public string AppName { get; set; }
        /// <summary>
        /// 应用ID，下载时作为 apk 参数提交
        /// </summary>
        public string Apk_url { get; set; }

        /// <summary>
        /// 解析 /apps/appbackuplistonpc 的回复：[{"app_name":"..","apk_url":".."}]
        /// </summary>
        public static List<AppModel> ListModel(string json)
        {
            List<AppModel> list = new List<AppModel>();
            // A parse result that is not an object array, such as a single object, gives an empty
            // list rather than an error.
            object[] apps = JavaScriptConvert.DeserializeObject(json) as object[];
            if (apps == null) return list;
            foreach (object app in apps)
            {
                Dictionary<string, object> item = app as Dictionary<string, object>;
                if (item == null) continue;
                AppModel model = new AppModel();
                // A missing key throws from the dictionary indexer and a null value throws at
                // ToString, so one bad entry fails the whole list.
                model.AppName = item["app_name"].ToString();
                model.Apk_url = item["apk_url"].ToString();
                list.Add(model);
            }
            return list;
        }
    }
}
