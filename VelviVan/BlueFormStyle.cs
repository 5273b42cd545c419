/*
 * Defines a form style that passes true to the FormStyle base constructor.
 */
namespace VelviVan
{
    public class BlueFormStyle : FormStyle
    {
        public BlueFormStyle() : base (true)
        {
        }
    }
}
