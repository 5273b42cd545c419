/*
 * Lists candidate Android phones by joining the devcon device map with a driver list file, then
 * checks each phone's adb state and works with the phone app: whether it is installed, starting
 * it, and whether it answers over HTTP. One lazily created instance holds the shared Service,
 * whose selected device the adb commands use when asked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BelriLin.Model;
using BelriLin.Utility;

namespace BelriLin.DeviceMgr
{
    /// <summary>
    /// Finds the Android phones on USB and drives the phone app on the selected one.
    /// </summary>
    public class DeviceMgr
    {
        /// <summary>
        /// 手机端安豆苗的包名
        /// </summary>
        public const string TalvirenPackage = "cn.talviren.phone";

        /// <summary>
        /// Created on the first GetInstance call, without a lock.
        /// </summary>
        private static DeviceMgr mInstance;

        public Service mService;

        public static DeviceMgr GetInstance()
        {
            if (mInstance == null)
            {
                mInstance = new DeviceMgr();
            }
            return mInstance;
        }

        private DeviceMgr()
        {
            mService = Service.GetInstance();
        }

        /// <summary>
        /// USB 上的安卓手机：厂商在驱动列表中，或已打开 USB 调试（有 ADB 接口）。
        /// The list is read anew on every call.
        /// </summary>
        public List<AndroidDevice> GetAndroidDevices(bool isRescan)
        {
            List<AndroidDevice> list = new List<AndroidDevice>();
            XmlDocument drivers = new XmlDocument();
            drivers.XmlResolver = null;
            // Read from disk on every call; a missing or malformed file throws to the caller.
            drivers.Load(Path.Combine(Application.StartupPath, "DriverList.xml"));
            foreach (KeyValuePair<string, DeviceProperties> pair in DeviceHelper.GetDevicePropertiesList())
            {
                // The VID is lowercased, so vid attributes in the file must be lowercase to match;
                // GetVid yields only hex digits or "", which keeps the query well-formed.
                XmlElement driver = drivers.SelectSingleNode("/drivers/driver[@vid='" + DeviceHelper.GetVid(pair.Key).ToLower() + "']") as XmlElement;
                if (driver == null && !pair.Value.isAdbDebugEnabled) continue;
                AndroidDevice device = new AndroidDevice();
                device.deviceID = pair.Key;
                // The text after the last backslash, e.g. ABC123 from
                // USB\VID_1234&PID_5678\ABC123, is compared case-insensitively with adb serials in
                // DetectDeviceState.
                device.adbName = pair.Key.Substring(pair.Key.LastIndexOf('\\') + 1);
                if (driver != null)
                {
                    device.physicalDevice.DriverPath = driver.GetAttribute("path");
                    device.physicalDevice.DriverFile = driver.GetAttribute("file");
                }
                list.Add(device);
            }
            return list;
        }

        /// <summary>
        /// 手机在 adb 中的状态；adb 没有列出它时为 NOTCONNECTED，需要检查驱动
        /// </summary>
        public DeviceInfo.STATE DetectDeviceState(AndroidDevice device, ref bool isCheckDriver)
        {
            // Each call reruns "adb devices" and rebuilds the Service's shared lists.
            foreach (DeviceInfo info in mService.GetAvailableDevices())
            {
                if (info.Name.ToLower() == device.adbName.ToLower())
                {
                    isCheckDriver = false;
                    return info.State;
                }
            }
            isCheckDriver = true;
            return DeviceInfo.STATE.NOTCONNECTED;
        }

        public bool IsInstallingDriver()
        {
            // True for any running process named devcon, including ones this program did not
            // start.
            return Process.GetProcessesByName("devcon").Length > 0;
        }

        /// <summary>
        /// 手机上是否装有安豆苗
        /// </summary>
        public bool DetectTalviren(bool isMorePhone)
        {
            string result = mService.Execute("shell pm list packages", isMorePhone, 10000);
            // The trailing CRLF, which Execute adds to each line, stops a longer package name with
            // the same prefix from counting.
            return result != null && result.Contains("package:" + TalvirenPackage + "\r\n");
        }

        public bool StartTalviren(bool isMorePhone)
        {
            string result = mService.Execute("shell am start -n " + TalvirenPackage + "/.MainActivity", isMorePhone, 10000);
            // Null output or any text containing "Error" counts as failure.
            return result != null && !result.Contains("Error");
        }

        public bool TalvirenIsRun(string pingUrl)
        {
            // Any non-empty reply counts as running.
            return !string.IsNullOrEmpty(HttpData.GetStringToUrl(pingUrl));
        }
    }
}
