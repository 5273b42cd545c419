/*
 * Six values: None and five Windows releases, with no logic.
 */
namespace BelriLin
{
    public enum OSVersion
    {
        None,
        XP,
        Vista,
        Win7,
        Server2003,
        Server2008,
    }
}
