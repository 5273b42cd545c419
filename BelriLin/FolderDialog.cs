/*
 * Lets the user pick a folder and keeps the picked path in Path, so callers check the returned
 * result before reading it.
 */
using System.Windows.Forms;

namespace BelriLin
{
    /// <summary>
    /// 选择目录
    /// </summary>
    public class FolderDialog
    {
        /// <summary>
        /// Stays empty, or keeps the last pick, when the user cancels the dialog.
        /// </summary>
        public string Path = "";

        public DialogResult DisplayDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Path = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}
