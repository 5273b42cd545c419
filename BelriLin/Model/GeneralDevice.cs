using System;

namespace BelriLin.Model
{
    public class GeneralDevice
    {
        /// <summary>
        /// 设备所需的驱动
        /// </summary>
        public class PhysicalDevice
        {
            /// <summary>
            /// 驱动包在厂商服务器上的路径
            /// </summary>
            public String DriverPath;
            /// <summary>
            /// 驱动包里的 .inf 或安装程序
            /// </summary>
            public String DriverFile;
        }

        public DeviceInfo.TYPE Type;
        public PhysicalDevice physicalDevice = new PhysicalDevice();
    }
}
