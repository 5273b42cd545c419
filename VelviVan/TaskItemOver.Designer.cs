namespace VelviVan
{
    partial class TaskItemOver
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.lbName = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.plico = new System.Windows.Forms.Panel();
            this.llbOpen = new System.Windows.Forms.LinkLabel();
            this.llbDel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(51, 20);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(41, 12);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "示例文件";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            // 
            // plico
            // 
            this.plico.BackgroundImage = global::VelviVan.Properties.Resources.app;
            this.plico.Location = new System.Drawing.Point(5, 11);
            this.plico.Name = "plico";
            this.plico.Size = new System.Drawing.Size(30, 30);
            this.plico.TabIndex = 6;
            // 
            // llbOpen
            // 
            this.llbOpen.AutoSize = true;
            this.llbOpen.Location = new System.Drawing.Point(245, 20);
            this.llbOpen.Name = "llbOpen";
            this.llbOpen.Size = new System.Drawing.Size(65, 12);
            this.llbOpen.TabIndex = 9;
            this.llbOpen.TabStop = true;
            this.llbOpen.Text = "打开文件夹";
            this.llbOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbOpen_LinkClicked);
            // 
            // llbDel
            // 
            this.llbDel.AutoSize = true;
            this.llbDel.Location = new System.Drawing.Point(316, 20);
            this.llbDel.Name = "llbDel";
            this.llbDel.Size = new System.Drawing.Size(53, 12);
            this.llbDel.TabIndex = 10;
            this.llbDel.TabStop = true;
            this.llbDel.Text = "删除任务";
            this.llbDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbDel_LinkClicked);
            // 
            // TaskItemOver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.llbDel);
            this.Controls.Add(this.llbOpen);
            this.Controls.Add(this.plico);
            this.Controls.Add(this.lbName);
            this.Name = "TaskItemOver";
            this.Size = new System.Drawing.Size(370, 50);
            this.Load += new System.EventHandler(this.TaskItemOver_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.LinkLabel llbOpen;
        private System.Windows.Forms.LinkLabel llbDel;
        public System.Windows.Forms.Panel plico;
    }
}
