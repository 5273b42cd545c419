/*
 * Window that shows one screenshot of a device. The constructor builds a zoomed picture box and
 * runs adb-style screencap and pull commands for the given serial. It then loads the pulled PNG if
 * the file arrived.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelriLin.DeviceMgr;
using BelriLin.Utility;

namespace VelviVan
{
    /// <summary>
    /// 手机截图窗口
    /// </summary>
    public class PhoneScreen : Form
    {
        public PictureBox pbScreen;

        public PhoneScreen(string adbName)
        {
            pbScreen = new PictureBox();
            pbScreen.Dock = DockStyle.Fill;
            pbScreen.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pbScreen);
            ClientSize = new Size(270, 480);
            Text = "设备截图";

            string file = Config.GetAdmTempPath() + "screen.png";
            string device = "-s \"" + adbName + "\" ";
            // Deleting first means a failed capture leaves no file behind, so an older screenshot
            // is not shown.
            File.Delete(file);
            Service.GetInstance().Execute(device + "shell screencap -p /sdcard/screen.png", false, 10000);
            Service.GetInstance().Execute(device + "pull /sdcard/screen.png \"" + file + "\"", false, 10000);
            if (File.Exists(file))
            {
                // Loading from a byte copy keeps the Bitmap from holding the file open.
                pbScreen.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
            }
        }
    }
}
