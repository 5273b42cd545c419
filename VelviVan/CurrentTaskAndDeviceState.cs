/*
 * Declares two enums, one naming the program's task steps and screens, the other a device's
 * connection state.
 */
namespace VelviVan
{
    /// <summary>
    /// 当前任务
    /// </summary>
    public enum CurrentTask
    {
        /// <summary>
        /// Members take integer values from zero in declaration order, so reordering or inserting
        /// members changes their numbers.
        /// </summary>
        SelectDevices,
        OpenDebug,
        SelectDriver,
        DownDriver,
        InstallDriver,
        TestTalviren,
        DownTalviren,
        InstallTalviren,
        TestPhoneStatus,
        StartPhoneTalviren,
        GetPhoneData,
        NotFindDevice,
        ConnectError,
        ShowMain,
        Export,
        Import,
        DeviceChange
    }

    /// <summary>
    /// 设备状态
    /// </summary>
    public enum DeviceState
    {
        /// <summary>
        /// As the zero member, BOOTLOADER is the default value of any unassigned DeviceState.
        /// </summary>
        BOOTLOADER,
        OFFLINE,
        ONLINE
    }
}
