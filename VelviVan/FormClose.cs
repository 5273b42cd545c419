/*
 * Dialog shown when the user closes the main window: it offers to minimize to the tray or exit,
 * with an option to stop asking. The choice is kept in the main form's CloseConfig. On load, if
 * Always is already set, the stored IsClose is applied at once without waiting for input.
 * Otherwise the OK button records the radio and checkbox state, saves it and applies it. Exiting
 * clears VelviVanMain.closeTag and then calls Application.Exit; the other choice calls Close on
 * the main form and then on this dialog.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelviVan
{
    public class FormClose : FormStyle
    {
        private System.ComponentModel.IContainer components = null;
        private VelviVanMain mainForm;
        private Label lbTitle;
        private Label lbPrompt;
        private RadioButton rbNotClose;
        private RadioButton rbClose;
        private CheckBox cbSave;
        private AdmButton btnIsOk;
        private AdmButton btnCancel;
        private PictureBox btnClose;
        public FormClose()
        {
            InitializeComponent();
        }
        public FormClose(VelviVanMain form)
        {
            InitializeComponent();
            mainForm = form;
        }
        /// <summary>
        /// Any exception here ends the application, including the null reference thrown when the
        /// parameterless constructor left mainForm unset.
        /// </summary>
        private void FormClose_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (mainForm.CloseConfig == null)
                {
                    mainForm.CloseConfig = new BelriLin.Model.ConfigInfo();
                }
                if (mainForm.CloseConfig.Always == true)
                {
                    //退出系统
                    if (mainForm.CloseConfig.IsClose)
                    {
                        VelviVanMain.closeTag = false;
                        Application.Exit();

                    }
                    else
                    {
                        mainForm.Close();
                        Close();
                        return;
                    }
                }
            }
            catch
            {
                VelviVanMain.closeTag = false;
                Application.Exit();
            }
        }
        /// <summary>
        /// All three clickable controls share this handler, and it picks the image by the control
        /// Name set in InitializeComponent, so renaming a control stops its hover image from
        /// changing.
        /// </summary>
        private void btnCancel_MouseHover(object sender, System.EventArgs e)
        {
            Control btn = sender as Control;
            switch (btn.Name)
            {
                case "btnIsOk":
                    btn.BackgroundImage = Properties.Resources.close_btn_hover;
                    break;
                case "btnCancel":
                    btn.BackgroundImage = Properties.Resources.close_btn_hover;
                    break;
                case "btnClose":
                    btn.BackgroundImage = Properties.Resources.close_close_btn_hover;
                    break;
            }
        }
        private void btnCancel_MouseLeave(object sender, System.EventArgs e)
        {
            Control btn = sender as Control;
            switch (btn.Name)
            {
                case "btnIsOk":
                    btn.BackgroundImage = Properties.Resources.close_btn;
                    break;
                case "btnCancel":
                    btn.BackgroundImage = Properties.Resources.close_btn;
                    break;
                case "btnClose":
                    btn.BackgroundImage = Properties.Resources.close_close_btn;
                    break;
            }
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// IsClose is reset to false first, so if neither radio button is checked the dialog takes
        /// the non-exit path. The choice is saved before it is acted on, so it persists even though
        /// the application may exit next.
        /// </summary>
        private void btnIsOk_Click(object sender, System.EventArgs e)
        {
            if (mainForm.CloseConfig == null)
            {
                mainForm.CloseConfig = new BelriLin.Model.ConfigInfo();
            }
            if (mainForm != null)
            {
                mainForm.CloseConfig.Always = cbSave.Checked;
                mainForm.CloseConfig.IsClose = false;
                if (rbClose.Checked)
                    mainForm.CloseConfig.IsClose = true;
                mainForm.CloseConfig.SaveConfig();
                //退出系统
                if (mainForm.CloseConfig.IsClose)
                {
                    VelviVanMain.closeTag = false;
                    Application.Exit();

                }
                else
                {
                    mainForm.Close();
                    Close();
                    return;
                }
            }
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both AdmButtons register with components, which Dispose releases. The title-bar picture
        /// box reuses the Cancel click handler, so it only closes this dialog.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lbTitle = new System.Windows.Forms.Label();
            lbPrompt = new System.Windows.Forms.Label();
            rbNotClose = new System.Windows.Forms.RadioButton();
            rbClose = new System.Windows.Forms.RadioButton();
            cbSave = new System.Windows.Forms.CheckBox();
            btnIsOk = new AdmButton(components);
            btnCancel = new AdmButton(components);
            btnClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)btnClose).BeginInit();
            SuspendLayout();
            lbTitle.AutoSize = true;
            lbTitle.BackColor = System.Drawing.Color.Transparent;
            lbTitle.ForeColor = System.Drawing.Color.White;
            lbTitle.Location = new System.Drawing.Point(24, 9);
            lbTitle.Name = "lbTitle";
            lbTitle.Size = new System.Drawing.Size(29, 12);
            lbTitle.TabIndex = 99;
            this.lbTitle.Text = "提示";
            lbPrompt.AutoSize = true;
            lbPrompt.BackColor = System.Drawing.Color.Transparent;
            lbPrompt.Location = new System.Drawing.Point(92, 52);
            lbPrompt.Name = "lbPrompt";
            lbPrompt.Size = new System.Drawing.Size(149, 12);
            lbPrompt.TabIndex = 99;
            this.lbPrompt.Text = "您点击了关闭按钮,您是想:";
            rbNotClose.AutoSize = true;
            rbNotClose.BackColor = System.Drawing.Color.Transparent;
            rbNotClose.Location = new System.Drawing.Point(94, 78);
            rbNotClose.Name = "rbNotClose";
            rbNotClose.Size = new System.Drawing.Size(137, 16);
            rbNotClose.TabIndex = 0;
            rbNotClose.TabStop = true;
            this.rbNotClose.Text = "最小化到托盘,不关闭";
            rbNotClose.UseVisualStyleBackColor = false;
            rbClose.AutoSize = true;
            rbClose.BackColor = System.Drawing.Color.Transparent;
            rbClose.Location = new System.Drawing.Point(94, 99);
            rbClose.Name = "rbClose";
            rbClose.Size = new System.Drawing.Size(71, 16);
            rbClose.TabIndex = 1;
            rbClose.TabStop = true;
            this.rbClose.Text = "完全退出";
            rbClose.UseVisualStyleBackColor = false;
            cbSave.AutoSize = true;
            cbSave.BackColor = System.Drawing.Color.Transparent;
            cbSave.Location = new System.Drawing.Point(94, 127);
            cbSave.Name = "cbSave";
            cbSave.Size = new System.Drawing.Size(72, 16);
            cbSave.TabIndex = 2;
            this.cbSave.Text = "不再提示";
            cbSave.UseVisualStyleBackColor = false;
            btnIsOk.BackColor = System.Drawing.Color.Transparent;
            btnIsOk.BackgroundImage = VelviVan.Properties.Resources.close_btn;
            btnIsOk.FlatAppearance.BorderSize = 0;
            btnIsOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnIsOk.Location = new System.Drawing.Point(140, 150);
            btnIsOk.Name = "btnIsOk";
            btnIsOk.Size = new System.Drawing.Size(60, 23);
            btnIsOk.TabIndex = 3;
            this.btnIsOk.Text = "确认";
            btnIsOk.UseVisualStyleBackColor = false;
            btnIsOk.MouseLeave += new System.EventHandler(btnCancel_MouseLeave);
            btnIsOk.Click += new System.EventHandler(btnIsOk_Click);
            btnIsOk.MouseHover += new System.EventHandler(btnCancel_MouseHover);
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.BackgroundImage = VelviVan.Properties.Resources.close_btn;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.Location = new System.Drawing.Point(217, 150);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(60, 23);
            btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.MouseLeave += new System.EventHandler(btnCancel_MouseLeave);
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            btnCancel.MouseHover += new System.EventHandler(btnCancel_MouseHover);
            btnClose.BackColor = System.Drawing.Color.Transparent;
            btnClose.BackgroundImage = VelviVan.Properties.Resources.close_close_btn;
            btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnClose.Location = new System.Drawing.Point(280, 6);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(17, 15);
            btnClose.TabIndex = 100;
            btnClose.TabStop = false;
            btnClose.MouseLeave += new System.EventHandler(btnCancel_MouseLeave);
            btnClose.Click += new System.EventHandler(btnCancel_Click);
            btnClose.MouseHover += new System.EventHandler(btnCancel_MouseHover);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BackgroundImage = VelviVan.Properties.Resources.close_bj;
            base.ClientSize = new System.Drawing.Size(305, 184);
            base.ControlBoxOffset = new System.Drawing.Point(-50, -50);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnIsOk);
            base.Controls.Add(this.cbSave);
            base.Controls.Add(this.rbClose);
            base.Controls.Add(this.rbNotClose);
            base.Controls.Add(this.lbPrompt);
            base.Controls.Add(this.lbTitle);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormClose";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormClose";
            base.Load += new System.EventHandler(this.FormClose_Load);
            ((System.ComponentModel.ISupportInitialize)btnClose).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
