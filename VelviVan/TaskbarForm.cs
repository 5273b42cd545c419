/*
 * Small always-on-top window for the bottom-right corner of the work area, with a message label
 * above a scrolling list of task controls. The constructor replays finished tasks from DL.xml into
 * the list. AddTask grows the window together with the list, and ShowForm positions the window
 * from its current size. Closing by the user only hides it.
 */
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using BelriLin;

namespace VelviVan
{
    /// <summary>
    /// 任务栏角落的小窗口：显示消息和下载任务
    /// </summary>
    public class TaskbarForm : FormStyle
    {
        public Label lbMsg;
        /// <summary>
        /// 任务列表；TaskItem 重试时按它的父级（本列表）和父级的父级（本窗口）调整大小
        /// </summary>
        public FlowLayoutPanel plTaskList;

        public TaskbarForm()
        {
            lbMsg = new Label();
            lbMsg.Dock = DockStyle.Top;
            lbMsg.Height = 40;
            lbMsg.TextAlign = ContentAlignment.MiddleCenter;
            // Clicking the message hides the window without closing it.
            lbMsg.Click += delegate { Hide(); };
            BackColor = Color.White;
            ClientSize = new Size(300, 40);
            Controls.Add(lbMsg);
            plTaskList = new FlowLayoutPanel();
            plTaskList.FlowDirection = FlowDirection.TopDown;
            plTaskList.WrapContents = false;
            plTaskList.AutoScroll = true;
            plTaskList.Location = new Point(0, 40);
            plTaskList.Size = new Size(300, 0);
            // Each added control gets zero margin, so items stack with no gaps.
            plTaskList.ControlAdded += delegate(object sender, ControlEventArgs e) { e.Control.Margin = Padding.Empty; };
            Controls.Add(plTaskList);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Text = "安豆苗";
            LoadTaskOver();
        }

        /// <summary>
        /// 加入任务：与 TaskItem 重试时一样，每项加高 50 至 150，多于三项时加宽 16 以容纳滚动条
        /// </summary>
        public void AddTask(Control task)
        {
            // Both checks look at the count before the new item is added. Starting from 0, the
            // first three tasks take the list to 50, 100 and 150 pixels, and the fourth finds 150
            // and adds nothing. The width check sees more than three items only when the fifth is
            // added, and the Width == 300 test makes the 16-pixel widening happen once.
            if (plTaskList.Controls.Count < 4 && plTaskList.Height < 150)
            {
                plTaskList.Height += 50;
                Height += 50;
            }
            if (plTaskList.Controls.Count > 3 && plTaskList.Width == 300)
            {
                plTaskList.Width += 16;
                Width += 16;
            }
            plTaskList.Controls.Add(task);
        }

        /// <summary>
        /// DL.xml 中已有的任务记录显示为 TaskItemOver
        /// </summary>
        private void LoadTaskOver()
        {
            string file = Path.Combine(Application.StartupPath, "DL.xml");
            if (!File.Exists(file)) return;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(file);
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                XmlElement xe = node as XmlElement;
                if (xe == null) continue;
                // 按网页链接的格式还原任务，类型、扩展名和手机目录由 WebToPC 给出
                WebToPC wp = new WebToPC("andos://D=" + HttpUtility.UrlEncode(xe.GetAttribute("D")) + "&N=" + HttpUtility.UrlEncode(xe.GetAttribute("N")) + "&T=" + xe.GetAttribute("T"));
                wp.LocalFilePath = xe.GetAttribute("SL");
                wp.PhoneFilePath = xe.GetAttribute("SP");
                wp.Status = xe.GetAttribute("S");
                AddTask(new TaskItemOver(wp));
            }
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
            // The corner position comes from the current Width and Height, so calling this again
            // after AddTask re-anchors the grown window.
            Location = new Point(area.Right - Width, area.Bottom - Height);
            Show();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close is cancelled and turned into a hide; closes from other causes,
            // such as application exit, go through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
