/*
 * Holds what is known about one attached device: whether ADB debugging is on, its driver state and
 * class, and one entry per compatible ID instance with its own class and driver state.
 */
using System;
using System.Collections.Generic;

namespace BelriLin.Model
{
    public class DeviceProperties
    {
        #region class

        public class CompatibleIdItem
        {
            public enum ClassType : int 
            { 
                NotSet = 0,
                Composite = 1,
                AdbInterface = 2,
                MassStorage = 3,
                CdRom = 4,
                MTP = 5,
                MTPComposite = 6
            }

            public enum DriverState : int
            {
                Installed = 0,
                NeedsReinstall = 1,
                FailedInstall = 2,
                FinishInstall = 3,
                NotSet = 4
            }


            public String         instanceId;
            public ClassType      classType;
            public DriverState    installedState;

            public CompatibleIdItem()
            {
                // DriverState.NotSet is 4 rather than 0, so without this line a new item would
                // start as Installed.
                installedState = DriverState.NotSet;
            }
        }


        #endregion


        public bool                     isAdbDebugEnabled;
        public CompatibleIdItem.DriverState  adbDriverState;
        public CompatibleIdItem.ClassType    classType;
        /// <summary>
        /// The constructor leaves this list null, so it must be created before any item is added.
        /// </summary>
        public List<CompatibleIdItem>   compatibleIdList;

        public DeviceProperties()
        {
            adbDriverState = CompatibleIdItem.DriverState.NotSet;
        }
    }
}
