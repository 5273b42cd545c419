/*
 * Two scan levels: a device list, or one with state.
 */
namespace BelriLin.Model
{
    public enum ScanLevel
    {
        DeviceList,
        DeviceListWithState,
    }
}
