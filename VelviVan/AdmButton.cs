/*
 * Button that adds itself to the given container, so disposing that container disposes it, and
 * that shows a hand cursor.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VelviVan
{
    /// <summary>
    /// 皮肤按钮
    /// </summary>
    public class AdmButton : Button
    {
        public AdmButton(IContainer container)
        {
            container.Add(this);
            Cursor = Cursors.Hand;
        }
    }
}
