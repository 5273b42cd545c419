using System;
using BelriLin.Utility;

namespace BelriLin.Model
{
    /// <summary>
    /// One entry of the adb device list.
    /// </summary>
    public class DeviceInfo
    {
        public enum STATE
        {
            ONLINE,
            OFFLINE,
            RECOVERY,
            NOTCONNECTED
        }

        public enum TYPE
        {
            HANDSET
        }

        public String Name;
        public STATE State = STATE.NOTCONNECTED;
        public TYPE Type = TYPE.HANDSET;

        /// <summary>
        /// 手机端安豆苗的地址；USB 连接时经由端口转发到本机
        /// </summary>
        public String Address = "http://127.0.0.1" + Config.RunPort();
    }
}
