/*
 * Shows a message box with a single OK button; the one-argument form uses a fixed title and the
 * warning icon.
 */
using System.Windows.Forms;

namespace BelriLin
{
    public class MessageBoxAdm
    {
        public static void ShowBox(string text)
        {
            ShowBox("安豆苗提示", text, false);
        }

        public static void ShowBox(string title, string text, bool isInfo)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK, isInfo ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
    }
}
