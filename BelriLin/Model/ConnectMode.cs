/*
 * Three connection modes, Usb, Wifi and NONE, with no logic.
 */
namespace BelriLin.Model
{
    public enum ConnectMode
    {
        Usb,
        Wifi,
        NONE,
    }
}
