namespace VelviVan
{
    partial class PermissionItem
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPermissionName = new System.Windows.Forms.Label();
            this.pbPermissionIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbPermissionIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPermissionName
            // 
            this.lbPermissionName.AutoSize = true;
            this.lbPermissionName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPermissionName.Location = new System.Drawing.Point(50, 4);
            this.lbPermissionName.Name = "lbPermissionName";
            this.lbPermissionName.Size = new System.Drawing.Size(0, 12);
            this.lbPermissionName.TabIndex = 0;
            // 
            // pbPermissionIcon
            // 
            this.pbPermissionIcon.BackgroundImage = global::VelviVan.Properties.Resources.Perwarning;
            this.pbPermissionIcon.Location = new System.Drawing.Point(14, 2);
            this.pbPermissionIcon.Name = "pbPermissionIcon";
            this.pbPermissionIcon.Size = new System.Drawing.Size(16, 16);
            this.pbPermissionIcon.TabIndex = 1;
            this.pbPermissionIcon.TabStop = false;
            // 
            // PermissionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.Controls.Add(this.pbPermissionIcon);
            this.Controls.Add(this.lbPermissionName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PermissionItem";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.Size = new System.Drawing.Size(385, 20);
            ((System.ComponentModel.ISupportInitialize)(this.pbPermissionIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lbPermissionName;
        public System.Windows.Forms.PictureBox pbPermissionIcon;
    }
}
