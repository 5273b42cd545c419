namespace VelviVan
{
    partial class TaskItem
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbName = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbMsg = new System.Windows.Forms.Label();
            this.plDownOver = new System.Windows.Forms.Panel();
            this.btnDownOverClose = new System.Windows.Forms.Panel();
            this.lbDownOverMsg = new System.Windows.Forms.Label();
            this.lklReDown = new System.Windows.Forms.LinkLabel();
            this.lbDownOverName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnClose = new System.Windows.Forms.Panel();
            this.plSoildLine = new System.Windows.Forms.Panel();
            this.plico = new System.Windows.Forms.Panel();
            this.plProgressBj = new System.Windows.Forms.Panel();
            this.plProgressBar = new System.Windows.Forms.Panel();
            this.plDownOver.SuspendLayout();
            this.plProgressBj.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(57, 3);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(41, 12);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "安豆苗";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Location = new System.Drawing.Point(57, 31);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(53, 12);
            this.lbMsg.TabIndex = 3;
            this.lbMsg.Text = "正在下载";
            // 
            // plDownOver
            // 
            this.plDownOver.BackColor = System.Drawing.Color.White;
            this.plDownOver.Controls.Add(this.btnDownOverClose);
            this.plDownOver.Controls.Add(this.lbDownOverMsg);
            this.plDownOver.Controls.Add(this.lklReDown);
            this.plDownOver.Controls.Add(this.lbDownOverName);
            this.plDownOver.Location = new System.Drawing.Point(46, 0);
            this.plDownOver.Name = "plDownOver";
            this.plDownOver.Size = new System.Drawing.Size(263, 50);
            this.plDownOver.TabIndex = 8;
            this.plDownOver.Visible = false;
            // 
            // btnDownOverClose
            // 
            this.btnDownOverClose.BackgroundImage = global::VelviVan.Properties.Resources.Close;
            this.btnDownOverClose.Location = new System.Drawing.Point(233, 14);
            this.btnDownOverClose.Name = "btnDownOverClose";
            this.btnDownOverClose.Size = new System.Drawing.Size(16, 16);
            this.btnDownOverClose.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnDownOverClose, "删除任务");
            // 
            // lbDownOverMsg
            // 
            this.lbDownOverMsg.AutoSize = true;
            this.lbDownOverMsg.ForeColor = System.Drawing.Color.Gray;
            this.lbDownOverMsg.Location = new System.Drawing.Point(11, 31);
            this.lbDownOverMsg.Name = "lbDownOverMsg";
            this.lbDownOverMsg.Size = new System.Drawing.Size(53, 12);
            this.lbDownOverMsg.TabIndex = 2;
            this.lbDownOverMsg.Text = "未知错误";
            // 
            // lklReDown
            // 
            this.lklReDown.AutoSize = true;
            this.lklReDown.Location = new System.Drawing.Point(196, 17);
            this.lklReDown.Name = "lklReDown";
            this.lklReDown.Size = new System.Drawing.Size(29, 12);
            this.lklReDown.TabIndex = 3;
            this.lklReDown.TabStop = true;
            this.lklReDown.Text = "重试";
            this.lklReDown.Visible = false;
            // 
            // lbDownOverName
            // 
            this.lbDownOverName.AutoSize = true;
            this.lbDownOverName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDownOverName.Location = new System.Drawing.Point(11, 7);
            this.lbDownOverName.Name = "lbDownOverName";
            this.lbDownOverName.Size = new System.Drawing.Size(44, 12);
            this.lbDownOverName.TabIndex = 0;
            this.lbDownOverName.Text = "安豆苗";
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::VelviVan.Properties.Resources.Close;
            this.btnClose.Location = new System.Drawing.Point(280, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(16, 16);
            this.btnClose.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnClose, "删除任务");
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // plSoildLine
            // 
            this.plSoildLine.BackColor = System.Drawing.Color.Transparent;
            this.plSoildLine.BackgroundImage = global::VelviVan.Properties.Resources.SolidLine;
            this.plSoildLine.Location = new System.Drawing.Point(0, 49);
            this.plSoildLine.Name = "plSoildLine";
            this.plSoildLine.Size = new System.Drawing.Size(300, 1);
            this.plSoildLine.TabIndex = 9;
            // 
            // plico
            // 
            this.plico.BackgroundImage = global::VelviVan.Properties.Resources.app;
            this.plico.Location = new System.Drawing.Point(13, 11);
            this.plico.Name = "plico";
            this.plico.Size = new System.Drawing.Size(30, 30);
            this.plico.TabIndex = 6;
            // 
            // plProgressBj
            // 
            this.plProgressBj.BackgroundImage = global::VelviVan.Properties.Resources.progress_bj;
            this.plProgressBj.Controls.Add(this.plProgressBar);
            this.plProgressBj.Location = new System.Drawing.Point(54, 20);
            this.plProgressBj.Name = "plProgressBj";
            this.plProgressBj.Size = new System.Drawing.Size(220, 9);
            this.plProgressBj.TabIndex = 5;
            // 
            // plProgressBar
            // 
            this.plProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.plProgressBar.BackgroundImage = global::VelviVan.Properties.Resources.progress_bar;
            this.plProgressBar.Location = new System.Drawing.Point(0, 0);
            this.plProgressBar.Name = "plProgressBar";
            this.plProgressBar.Size = new System.Drawing.Size(1, 14);
            this.plProgressBar.TabIndex = 0;
            // 
            // TaskItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.plSoildLine);
            this.Controls.Add(this.plDownOver);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.plico);
            this.Controls.Add(this.plProgressBj);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.lbName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TaskItem";
            this.Size = new System.Drawing.Size(300, 50);
            this.plDownOver.ResumeLayout(false);
            this.plDownOver.PerformLayout();
            this.plProgressBj.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Panel plProgressBj;
        private System.Windows.Forms.Panel plProgressBar;
        public System.Windows.Forms.Label lbDownOverName;
        public System.Windows.Forms.Panel plDownOver;
        public System.Windows.Forms.Label lbDownOverMsg;
        public System.Windows.Forms.LinkLabel lklReDown;
        private System.Windows.Forms.Panel plSoildLine;
        public System.Windows.Forms.Panel btnClose;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Panel plico;
        public System.Windows.Forms.Panel btnDownOverClose;
    }
}
