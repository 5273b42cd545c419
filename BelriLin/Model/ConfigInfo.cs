/*
 * Keeps the user's choice for closing the window in config.xml beside the executable. The
 * constructor reads both flags and leaves any flag not yet read as false if the file, an element
 * or a value is missing or unreadable. SaveConfig reloads the file and overwrites only the two
 * value attributes, so the file and both elements must already exist.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelriLin.Model
{
    /// <summary>
    /// 关闭窗口时的选择，保存在 config.xml
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// 不再提示，总按保存的选择关闭
        /// </summary>
        public bool Always;
        /// <summary>
        /// 退出程序，否则最小化到托盘
        /// </summary>
        public bool IsClose;

        private static string ConfigPath
        {
            get { return Path.Combine(Application.StartupPath, "config.xml"); }
        }

        public ConfigInfo()
        {
            try
            {
                XmlDocument xmlDoc = Load();
                // The element is named Alway, and SaveConfig writes the same name; an absent
                // attribute gives "" and Convert.ToBoolean throws, which the empty catch absorbs.
                Always = Convert.ToBoolean(xmlDoc.DocumentElement["Alway"].GetAttribute("value"));
                IsClose = Convert.ToBoolean(xmlDoc.DocumentElement["IsClose"].GetAttribute("value"));
            }
            catch
            {
            }
        }

        public void SaveConfig()
        {
            XmlDocument xmlDoc = Load();
            xmlDoc.DocumentElement["Alway"].SetAttribute("value", Always.ToString());
            xmlDoc.DocumentElement["IsClose"].SetAttribute("value", IsClose.ToString());
            xmlDoc.Save(ConfigPath);
        }

        private static XmlDocument Load()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(ConfigPath);
            return xmlDoc;
        }
    }
}
