/*
 * Downloads an installer package in the background, shows a changelog, and launches the installer
 * when the user asks. Load fills in a default VersionInfo if none was passed, fetches the log,
 * then starts an asynchronous WebClient download to BelriLinHelper.TalvirenDesktopPath. The
 * WebClient events drive the progress bar and the status label. The label's final text gates
 * BtnStart_Click, which checks the file size against VersionInfomation.MsiSize and allows one
 * re-download before installing anyway. Closing the form in any way clears VelviVanMain.closeTag
 * and exits the whole application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using BelriLin;
using System.Windows.Forms;
using System.Net;
using BelriLin.Model;
using BelriLin.Utility;

namespace VelviVan
{
    public class UpdateForm : BlueFormStyle
    {
        delegate void InvokeDelegateArgs();
        delegate void InvokeDelegateObject(object txt);
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern System.IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(System.IntPtr hWnd, int cmdShow);
        private System.ComponentModel.IContainer components = null;
        private Label lbTitle;
        private TextBox tbUpdateLog;
        private Label LbMessage;
        private Panel PlProgressBg;
        private Panel PlProgress;
        private AdmButton BtnStart;
        /// <summary>
        /// Supplies MsiUrl for the download and MsiSize for the size check; it is null only until
        /// Load runs.
        /// </summary>
        private VersionInfo VersionInfomation;
        public string TalvirenDesktopUrl = "http://downloads.example/desktop/client.pc.msi";
        public readonly string TalvirenUpdateLog = "http://downloads.example/desktop/FormUpdateLog.txt";
        /// <summary>
        /// 是否安装两次
        /// </summary>
        private bool IsInstallDouble = false;
        public UpdateForm()
        {
            InitializeComponent();
        }
        public UpdateForm(VersionInfo DeskTopVersion)
        {
            VersionInfomation = DeskTopVersion;
            InitializeComponent();
        }
        private void UpdateForm_Load(object sender, System.EventArgs e)
        {
            if (VersionInfomation == null)
            {
                VersionInfomation = new VersionInfo();
                VersionInfomation.MsiUrl = TalvirenDesktopUrl;
            }
            IsInstallDouble = false;
            // Shrinks the bar from its designer width of 249 to show zero progress.
            PlProgress.Width = 1;
            tbUpdateLog.Text = "正在加载日志,请稍后……";
            GetUpdateLog();
            FormUpdate();
        }
        /// <summary>
        /// 执行更新操作
        /// </summary>
        private void FormUpdate()
        {
            // Removes any earlier file so the new download starts fresh; File.Delete does not
            // throw when the file is absent.
            System.IO.File.Delete(BelriLinHelper.TalvirenDesktopPath);
            if (!this.downfile(VersionInfomation.MsiUrl, BelriLinHelper.TalvirenDesktopPath))
            {
                LbMessage.Text = "下载失败";
            }
        }
        /// <summary>
        /// 下载更新日志
        /// </summary>
        private void GetUpdateLog()
        {
            // The argument is evaluated first, so the log is fetched on the calling thread and
            // Load waits for it; only the text assignment is marshalled through Invoke.
            tbUpdateLog.Invoke(new InvokeDelegateObject(ShowUpdateLog), BelriLinHelper.GetGBKStringToUrl(TalvirenUpdateLog));
        }
        /// <summary>
        /// 将日志内容显示到界面
        /// </summary>
        /// <param name="txt"></param>
        private void ShowUpdateLog(object txt)
        {
            tbUpdateLog.Text = txt.ToString();
        }
        public bool downfile(string uri, string FileName)
        {
            try
            {
                WebClient clint = new WebClient();
                clint.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClintDown_DownloadProgressChanged);
                clint.DownloadFileCompleted += new AsyncCompletedEventHandler(webClintDown_DownloadFileCompleted);
                // Returns immediately, so true means only that the download started; later
                // failures arrive as e.Error in the completed handler. An invalid URI throws here
                // and gives false.
                clint.DownloadFileAsync(new Uri(uri), FileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void webClintDown_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            WebClient tmp = null;
            try
            {
                tmp = sender as WebClient;
                // Maps 0–100% onto the 316-pixel background panel, so 50% gives 158 pixels and
                // 100% gives 316.
                PlProgress.Width = Convert.ToInt32(e.ProgressPercentage * 3.16);
                // Uses integer division, so 1,536,000 bytes shows as 1500KB.
                LbMessage.Text = (e.BytesReceived / 1024).ToString() + "KB/" + (e.TotalBytesToReceive / 1024).ToString() + "KB     " + e.ProgressPercentage.ToString() + "%";
            }
            catch
            {
                tmp.Dispose();
            }
        }
        /// <summary>
        /// 下载结束：文件已关闭，长度未知时也一样
        /// </summary>
        private void webClintDown_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            WebClient tmp = sender as WebClient;
            tmp.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(webClintDown_DownloadProgressChanged);
            tmp.Dispose();
            // BtnStart_Click looks for "完成" in this text, which only the success message contains.
            LbMessage.Text = e.Error == null ? "下载完成" : "下载失败";
        }
        /// <summary>
        /// 安装桌面程序
        /// </summary>
        private void InstallDeskTop()
        {
            System.Diagnostics.Process.Start(BelriLinHelper.TalvirenDesktopPath);
            // Closing raises FormClosed, which exits the application once the installer has been
            // started.
            Close();
        }
        private void BtnStart_Click(object sender, System.EventArgs e)
        {
            // Ignores clicks while connecting, downloading or after a failure.
            if (!LbMessage.Text.Contains("完成")) return;
            System.IO.FileInfo fi = new System.IO.FileInfo(BelriLinHelper.TalvirenDesktopPath);
            if (VersionInfomation.MsiSize != null)
            {
                // MsiSize has its dots removed and is read as KB. For "12.345" that gives 12345,
                // and a 12,641,280-byte file is 12345KB, so the difference is 0.
                int size = Convert.ToInt32(fi.Length/1024) - Convert.ToInt32(VersionInfomation.MsiSize.Replace(".",""));
                // Accepts a difference of −1, 0 or 1 KB.
                if (size > -2 && size < 2)
                {
                    InstallDeskTop();
                    return;
                }
                else
                {
                    if (IsInstallDouble)
                    {
                        InstallDeskTop();
                        return;
                    }
                    else
                    {
                        // Setting the flag before re-downloading means a second mismatch installs
                        // rather than looping.
                        IsInstallDouble = true;
                        System.IO.File.Delete(BelriLinHelper.TalvirenDesktopPath);
                        downfile(VersionInfomation.MsiUrl,BelriLinHelper.TalvirenDesktopPath);
                        return;
                    }
                }
            }
            // When no expected size is known, the click just closes the form, which ends the
            // application without installing.
            Close();
        }
        private void UpdateForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            VelviVanMain.closeTag = false;
            System.Windows.Forms.Application.Exit();
        }
        private void BtnMin_Click(object sender, System.EventArgs e)
        {
            System.IntPtr tag = FindWindow(null, "安豆苗");
            // cmdShow 2 minimizes both the window found by title and this form.
            ShowWindowAsync(tag,2);
            ShowWindowAsync(this.Handle, 2);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lbTitle = new System.Windows.Forms.Label();
            tbUpdateLog = new System.Windows.Forms.TextBox();
            LbMessage = new System.Windows.Forms.Label();
            PlProgressBg = new System.Windows.Forms.Panel();
            PlProgress = new System.Windows.Forms.Panel();
            BtnStart = new AdmButton(components);
            PlProgressBg.SuspendLayout();
            SuspendLayout();
            lbTitle.AutoSize = true;
            lbTitle.BackColor = System.Drawing.Color.Transparent;
            lbTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbTitle.ForeColor = System.Drawing.Color.FromArgb(122, 122, 122);
            lbTitle.Location = new System.Drawing.Point(10, 8);
            lbTitle.Name = "lbTitle";
            lbTitle.Size = new System.Drawing.Size(70, 12);
            lbTitle.TabIndex = 0;
            this.lbTitle.Text = "安豆苗更新";
            tbUpdateLog.BackColor = System.Drawing.Color.White;
            tbUpdateLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tbUpdateLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            tbUpdateLog.Location = new System.Drawing.Point(3, 82);
            tbUpdateLog.Multiline = true;
            tbUpdateLog.Name = "tbUpdateLog";
            tbUpdateLog.ReadOnly = true;
            tbUpdateLog.Size = new System.Drawing.Size(412, 215);
            tbUpdateLog.TabIndex = 1;
            LbMessage.Location = new System.Drawing.Point(6, 63);
            LbMessage.Name = "LbMessage";
            LbMessage.Size = new System.Drawing.Size(410, 15);
            LbMessage.TabIndex = 5;
            this.LbMessage.Text = "正在连接服务器…";
            LbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            PlProgressBg.BackColor = System.Drawing.Color.Transparent;
            PlProgressBg.BackgroundImage = VelviVan.Properties.Resources.update_progress_bg;
            PlProgressBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            PlProgressBg.Controls.Add(this.PlProgress);
            PlProgressBg.Location = new System.Drawing.Point(11, 38);
            PlProgressBg.Name = "PlProgressBg";
            PlProgressBg.Size = new System.Drawing.Size(316, 19);
            PlProgressBg.TabIndex = 6;
            PlProgress.BackColor = System.Drawing.Color.Transparent;
            PlProgress.BackgroundImage = VelviVan.Properties.Resources.update_progress;
            PlProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            PlProgress.Location = new System.Drawing.Point(0, 0);
            PlProgress.Name = "PlProgress";
            PlProgress.Size = new System.Drawing.Size(249, 19);
            PlProgress.TabIndex = 7;
            BtnStart.BackgroundImage = VelviVan.Properties.Resources.btn;
            BtnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            BtnStart.FlatAppearance.BorderSize = 0;
            BtnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnStart.ForeColor = System.Drawing.Color.White;
            BtnStart.Location = new System.Drawing.Point(335, 35);
            BtnStart.Name = "BtnStart";
            BtnStart.Size = new System.Drawing.Size(73, 25);
            BtnStart.TabIndex = 7;
            this.BtnStart.Text = "开始安装";
            BtnStart.UseVisualStyleBackColor = true;
            BtnStart.Click += new System.EventHandler(BtnStart_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = VelviVan.Properties.Resources.update_top;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            base.ClientSize = new System.Drawing.Size(418, 300);
            base.ControlBoxOffset = new System.Drawing.Point(-20, -20);
            base.Controls.Add(this.BtnStart);
            base.Controls.Add(this.PlProgressBg);
            base.Controls.Add(this.LbMessage);
            base.Controls.Add(this.tbUpdateLog);
            base.Controls.Add(this.lbTitle);
            base.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(418, 300);
            base.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(418, 300);
            base.Name = "UpdateForm";
            base.ShowIcon = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "安豆苗更新";
            base.Load += new System.EventHandler(this.UpdateForm_Load);
            base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpdateForm_FormClosed);
            PlProgressBg.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
