/*
 * Builds a map of USB devices from two devcon queries, hardware IDs and status, and classifies
 * each device and interface by its class strings and driver state. Interfaces are attached to
 * parents with the same vendor and product IDs, and an ADB interface marks its parent as
 * debug-enabled and passes up its driver state. The remaining methods send a request to the phone
 * app, ignoring the reply, and post a startup report to the server, logging failures rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using BelriLin.DeviceMgr;
using BelriLin.Model;
using BelriLin.Utility;

namespace BelriLin
{
    /// <summary>
    /// Reads the USB devices and their interfaces through devcon, and talks to the phone app and
    /// the vendor server for the device screens.
    /// </summary>
    public static class DeviceHelper
    {
        /// <summary>
        /// USB 设备实例号到设备属性；接口（实例号含 &amp;MI_）归入同一 VID/PID 的设备
        /// </summary>
        public static Dictionary<string, DeviceProperties> GetDevicePropertiesList()
        {
            // Each devcon query has a 10 s limit; a device absent from the status output later
            // gets DriverState.NotSet.
            Dictionary<string, string> hwids = DevconBlocks("hwids \"USB\\*\"");
            Dictionary<string, string> status = DevconBlocks("status \"USB\\*\"");
            Dictionary<string, DeviceProperties> lists = new Dictionary<string, DeviceProperties>();
            foreach (string id in hwids.Keys)
            {
                // The first pass creates only parent devices, so in the second pass every
                // interface can find its parent whatever order devcon listed them in.
                if (id.Contains("&MI_")) continue;
                DeviceProperties device = new DeviceProperties();
                device.classType = ClassOf(hwids[id]);
                device.compatibleIdList = new List<DeviceProperties.CompatibleIdItem>();
                lists[id] = device;
            }
            foreach (string id in hwids.Keys)
            {
                if (!id.Contains("&MI_")) continue;
                DeviceProperties.CompatibleIdItem item = new DeviceProperties.CompatibleIdItem();
                item.instanceId = id;
                item.classType = ClassOf(hwids[id]);
                item.installedState = StateOf(status.ContainsKey(id) ? status[id] : null);
                foreach (KeyValuePair<string, DeviceProperties> pair in lists)
                {
                    // Matching uses only VID and PID, so USB\VID_1234&PID_5678&MI_01\x joins every
                    // parent with VID 1234 and PID 5678; IDs without a VID or PID both give "" and
                    // match each other.
                    if (GetVid(pair.Key) != GetVid(id) || GetPid(pair.Key) != GetPid(id)) continue;
                    pair.Value.compatibleIdList.Add(item);
                    if (item.classType == DeviceProperties.CompatibleIdItem.ClassType.AdbInterface)
                    {
                        pair.Value.isAdbDebugEnabled = true;
                        pair.Value.adbDriverState = item.installedState;
                    }
                }
            }
            return lists;
        }

        /// <summary>
        /// devcon 的输出按设备分块：不缩进的一行是实例号，其后缩进的行属于它
        /// </summary>
        private static Dictionary<string, string> DevconBlocks(string cmd)
        {
            Dictionary<string, string> blocks = new Dictionary<string, string>();
            string id = null;
            foreach (string line in Service.GetInstance().DevconExecute(cmd, 10000).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!line.StartsWith(" "))
                {
                    // A line containing "matching device" is not a device, and setting id to null
                    // drops any indented lines after it.
                    id = line.Contains("matching device") ? null : line.Trim();
                    // A repeated instance ID starts its block over empty.
                    if (id != null) blocks[id] = "";
                }
                else if (id != null)
                {
                    blocks[id] += line.Trim() + "\n";
                }
            }
            return blocks;
        }

        private static DeviceProperties.CompatibleIdItem.ClassType ClassOf(string hwids)
        {
            string ids = hwids.ToLower();
            // Order matters: the ADB interface triple is tested before the broader class checks,
            // and a composite match wins over class_08 or class_06 in the same text.
            if (ids.Contains("class_ff&subclass_42&prot_01")) return DeviceProperties.CompatibleIdItem.ClassType.AdbInterface;
            if (ids.Contains("usb\\composite")) return DeviceProperties.CompatibleIdItem.ClassType.Composite;
            if (ids.Contains("class_08")) return DeviceProperties.CompatibleIdItem.ClassType.MassStorage;
            if (ids.Contains("class_06")) return DeviceProperties.CompatibleIdItem.ClassType.MTP;
            return DeviceProperties.CompatibleIdItem.ClassType.NotSet;
        }

        /// <summary>
        /// 问题代码 28 是没有装驱动，其余问题算安装失败
        /// </summary>
        private static DeviceProperties.CompatibleIdItem.DriverState StateOf(string status)
        {
            if (status == null) return DeviceProperties.CompatibleIdItem.DriverState.NotSet;
            // Checked before the problem code, so a running driver counts as installed whatever
            // else the block says.
            if (status.Contains("Driver is running")) return DeviceProperties.CompatibleIdItem.DriverState.Installed;
            if (status.Contains("problem: 28")) return DeviceProperties.CompatibleIdItem.DriverState.NeedsReinstall;
            return DeviceProperties.CompatibleIdItem.DriverState.FailedInstall;
        }

        public static string GetVid(string id)
        {
            // Groups[1].Value is "" when nothing matches, so callers get an empty string, not
            // null.
            return Regex.Match(id, "VID_([0-9A-Fa-f]{4})").Groups[1].Value;
        }

        public static string GetPid(string id)
        {
            return Regex.Match(id, "PID_([0-9A-Fa-f]{4})").Groups[1].Value;
        }

        /// <summary>
        /// 请手机端安豆苗扫描刚推送的文件
        /// </summary>
        public static void ScanFile(string url)
        {
            HttpData.GetStringToUrl(url);
        }

        /// <summary>
        /// 向服务器提交启动统计
        /// </summary>
        public static void PostMainStart(object info)
        {
            try
            {
                NameValueCollection data = new NameValueCollection();
                data.Add("info", info.ToString());
                // The trailing slash is trimmed so the joined address has no double slash when the
                // path begins with one.
                BelriLinHelper.PostData(BelriLinHelper.TalvirenAboutUs.TrimEnd('/') + BelriLinHelper.TalvirenStartFormMain, data);
            }
            catch (Exception ex)
            {
                // A null info throws at ToString and ends up here, logged like a network failure.
                Log.WriteLog("[PostMainStart]:" + ex.Message);
            }
        }
    }
}
