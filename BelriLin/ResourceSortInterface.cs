/*
 * Turns a resource file's XML content into download entries for its matching elements, each
 * carrying the file ID, the element's url attribute and the phone folder from the
 * ResourceInterface.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Xml;

namespace BelriLin
{
    /// <summary>
    /// A child entry of a pushed resource file: the file ID, where to download it and the phone
    /// folder it goes to.
    /// </summary>
    public class ResourceSortInterface
    {
        public string ID { get; set; }
        public string Url { get; set; }
        public string Path { get; set; }

        /// <summary>
        /// 从资源文件内容中取子项：属性符合 ChildWhere（如 type=wallpaper&amp;size=small）的元素，
        /// 文件名取自 ChildFileName 指定的属性；没有子项时返回 null
        /// </summary>
        public static List<ResourceSortInterface> StringToRSI(ResourceInterface ri)
        {
            List<ResourceSortInterface> list = new List<ResourceSortInterface>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(ri.ResourceContect);
                // ChildWhere is read as a query string; null becomes empty and gives no
                // conditions, and a part without '=' parses under a null key, which the loop
                // ignores.
                NameValueCollection where = HttpUtility.ParseQueryString(ri.ChildWhere ?? "");
                // "*" walks every element at any depth in document order, the root included.
                foreach (XmlElement xe in doc.GetElementsByTagName("*"))
                {
                    // An element qualifies only with a non-empty ChildFileName attribute and an
                    // exact match for every ChildWhere pair; e.g. with type=wallpaper, an element
                    // whose type is theme is skipped.
                    bool match = xe.GetAttribute(ri.ChildFileName) != "";
                    foreach (string key in where.AllKeys)
                    {
                        if (key != null && xe.GetAttribute(key) != where[key]) match = false;
                    }
                    if (!match) continue;
                    ResourceSortInterface rsi = new ResourceSortInterface();
                    rsi.ID = xe.GetAttribute(ri.ChildFileName);
                    rsi.Url = xe.GetAttribute("url");
                    rsi.Path = ri.PhonePath;
                    list.Add(rsi);
                }
            }
            catch
            {
                return null;
            }
            // Malformed XML and an empty result both give null, so callers check for null rather
            // than for an empty list.
            return list.Count > 0 ? list : null;
        }
    }
}
