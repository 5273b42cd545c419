/*
 * Models a handset-type device with a device ID and adbName, and makes shallow copies through
 * MemberwiseClone.
 */
using System;

namespace BelriLin.Model
{
    public class AndroidDevice : GeneralDevice
    {
        public String deviceID;
        public String adbName;
        public AndroidDevice() : base()
        {
            Type = DeviceInfo.TYPE.HANDSET;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
