/*
 * Edits a flat XML file in place. UpdXmlElement sets one attribute and DelXmlElement removes
 * elements, each acting on every direct child of the ParentEle XPath node whose EleName attribute
 * equals EleValue. A missing file is first created with an empty DL root. Any failure during load,
 * match or save is swallowed, and nothing is written unless Save is reached.
 */
using System.Collections.Generic;
using System.Xml;
using BelriLin;
using System.IO;

namespace BelriLin
{
    public class XmlHelper
    {
        /// <summary>
        /// 修改XML指定元素值
        /// </summary>
        /// <param name="XmlPath">文件路径</param>
        /// <param name="ParentEle">所在父级</param>
        /// <param name="EleName">元素标识名</param>
        /// <param name="EleValue">元素标识值</param>
        /// <param name="UpdEleName">更改元素名</param>
        /// <param name="Value">更改元素值</param>
        public static void UpdXmlElement(string xmlPath,string ParentEle,string EleName,string EleValue, string UpdEleName ,string Value)
        {
            // The seed file has only a DL root, so with any other ParentEle the node lookup finds
            // nothing and the call ends in the swallowed catch.
            if (!System.IO.File.Exists(xmlPath))
            {
                System.IO.File.AppendAllText(xmlPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?><DL></DL>");
            }
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(xmlPath);
                XmlNodeList xnl = xmldoc.SelectSingleNode(ParentEle).ChildNodes;
                foreach (XmlNode xn1 in xnl)
                {
                    if (xn1.GetType() == typeof(System.Xml.XmlComment))
                        continue;
                    XmlElement xe = (XmlElement)xn1;
                    // GetAttribute returns an empty string for a missing attribute, so an empty
                    // EleValue matches every child lacking EleName.
                    if (xe.GetAttribute(EleName) == EleValue)//查找<add key="applicationName" value="MyApp"/>
                    {
                        xe.SetAttribute(UpdEleName, Value);//设置指定属性的值
                    }
                }
                xmldoc.Save(xmlPath);
            }
            catch
            { }
        }
        /// <summary>
        /// 删除XML元素值
        /// </summary>
        /// <param name="xmlPath">文件路径</param>
        /// <param name="ParentEle">所在父级</param>
        /// <param name="EleName">元素标识名</param>
        /// <param name="EleValue">元素标识值</param>
        public static void DelXmlElement(string xmlPath, string ParentEle, string EleName, string EleValue)
        {
            if (!System.IO.File.Exists(xmlPath))
            {
                System.IO.File.AppendAllText(xmlPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?><DL></DL>");
            }
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(xmlPath);
                XmlNodeList xnl = xmldoc.SelectSingleNode(ParentEle).ChildNodes;
                // Matches are gathered first and removed afterwards, because removing from the
                // live ChildNodes list while enumerating it would disturb the loop.
                List<XmlNode> toRemove = new List<XmlNode>();
                foreach (XmlNode xn1 in xnl)
                {
                    if(xn1.GetType() == typeof(System.Xml.XmlComment))
                        continue;
                    XmlElement xe = (XmlElement)xn1;
                    if (xe.GetAttribute(EleName) == EleValue)
                    {
                        toRemove.Add(xn1);
                    }
                }
                foreach (XmlNode xn1 in toRemove)
                {
                    // The parent is looked up again for each removal, and the same XPath yields
                    // the same node each time.
                    xmldoc.SelectSingleNode(ParentEle).RemoveChild(xn1);
                }
                xmldoc.Save(xmlPath);
            }
            catch
            { }
        }
    }
}
