using System.Drawing;
using System.Windows.Forms;

namespace VelviVan
{
    /// <summary>
    /// 任务栏角落的小窗口：显示消息
    /// </summary>
    public class TaskbarForm : FormStyle
    {
        public Label lbMsg;

        public TaskbarForm()
        {
            lbMsg = new Label();
            lbMsg.Dock = DockStyle.Top;
            lbMsg.Height = 40;
            lbMsg.TextAlign = ContentAlignment.MiddleCenter;
            lbMsg.Click += delegate { Hide(); };
            BackColor = Color.White;
            ClientSize = new Size(300, 40);
            Controls.Add(lbMsg);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Text = "安豆苗";
        }

        /// <summary>
        /// 在任务栏角落显示，false 时隐藏
        /// </summary>
        public void ShowForm(bool isShow)
        {
            if (!isShow)
            {
                Hide();
                return;
            }
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            Show();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
