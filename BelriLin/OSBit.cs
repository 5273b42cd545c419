/*
 * Three values: None, plus 32-bit and 64-bit markers.
 */
namespace BelriLin
{
    public enum OSBit
    {
        None,
        OS32Bits,
        OS64Bits,
    }
}
