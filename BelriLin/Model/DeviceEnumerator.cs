/*
 * Four enumerator kinds, NONE, USB, WPD and USBSTOR, with no logic.
 */
namespace BelriLin.Model
{
    public enum DeviceEnumerator
    {
        NONE,
        USB,
        WPD,
        USBSTOR,
    }
}
