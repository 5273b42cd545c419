namespace VelviVan
{
    partial class VelviVanMain
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelviVanMain));
            this.PlMain = new System.Windows.Forms.Panel();
            this.BtnChangeDevice = new System.Windows.Forms.PictureBox();
            this.btn_ScreenShot = new System.Windows.Forms.PictureBox();
            this.PbConnWay = new System.Windows.Forms.PictureBox();
            this.lbMainPhoneName = new System.Windows.Forms.Label();
            this.plPhoneVolume = new System.Windows.Forms.Panel();
            this.lbMyPhoneDataSD = new System.Windows.Forms.Label();
            this.plSDVolumeBg = new System.Windows.Forms.Panel();
            this.plSDVolume = new System.Windows.Forms.Panel();
            this.plPhoneVolumeBg = new System.Windows.Forms.Panel();
            this.lbMyPhoneDataRom = new System.Windows.Forms.Label();
            this.lbPhoneVolumeTitle = new System.Windows.Forms.Label();
            this.lbContacts = new System.Windows.Forms.Label();
            this.lbApps = new System.Windows.Forms.Label();
            this.lbImages = new System.Windows.Forms.Label();
            this.lbEBooks = new System.Windows.Forms.Label();
            this.lbVideo = new System.Windows.Forms.Label();
            this.lbAudio = new System.Windows.Forms.Label();
            this.lbMessages = new System.Windows.Forms.Label();
            this.plPhoneInfo = new System.Windows.Forms.Panel();
            this.BtnBBS = new System.Windows.Forms.PictureBox();
            this.BtnImport = new System.Windows.Forms.PictureBox();
            this.BtnExport = new System.Windows.Forms.PictureBox();
            this.BtnMainOpenWebbrowser = new System.Windows.Forms.PictureBox();
            this.lbSDVolumeTitle = new System.Windows.Forms.Label();
            this.plPhoneUI = new System.Windows.Forms.Panel();
            this.PlRestore = new System.Windows.Forms.Panel();
            this.PbExportWaitIco = new System.Windows.Forms.PictureBox();
            this.LbExportC = new System.Windows.Forms.Label();
            this.LbExportM = new System.Windows.Forms.Label();
            this.BtnRestore = new System.Windows.Forms.Panel();
            this.LkRestorePathChange = new System.Windows.Forms.Panel();
            this.BtnRestoreClose = new System.Windows.Forms.Panel();
            this.LbRestoreName = new System.Windows.Forms.Label();
            this.TbRestorePath = new System.Windows.Forms.TextBox();
            this.PlRestoreTop = new System.Windows.Forms.Panel();
            this.LbExportA = new System.Windows.Forms.Label();
            this.LbRestoreTitle = new System.Windows.Forms.Label();
            this.CbRestoreContacts = new System.Windows.Forms.CheckBox();
            this.CbRestoreMessages = new System.Windows.Forms.CheckBox();
            this.CbRestoreApps = new System.Windows.Forms.CheckBox();
            this.LbRestoreFileName = new System.Windows.Forms.Label();
            this.PlRestoreImport = new System.Windows.Forms.Panel();
            this.PbImportWaitIco = new System.Windows.Forms.PictureBox();
            this.BtnCloseImport = new System.Windows.Forms.Panel();
            this.BtnRestoreImport = new System.Windows.Forms.Panel();
            this.LbImportM = new System.Windows.Forms.Label();
            this.LbImportC = new System.Windows.Forms.Label();
            this.LbRestoreImportName = new System.Windows.Forms.Label();
            this.PlRestoreImportTop = new System.Windows.Forms.Panel();
            this.plImportFilePath = new System.Windows.Forms.Panel();
            this.LbImportA = new System.Windows.Forms.Label();
            this.LbImportPathName = new System.Windows.Forms.Label();
            this.CbRestoreImportContacts = new System.Windows.Forms.CheckBox();
            this.CbRestoreImportMessages = new System.Windows.Forms.CheckBox();
            this.LbRestoreImportTitle = new System.Windows.Forms.Label();
            this.CbRestoreImportApps = new System.Windows.Forms.CheckBox();
            this.TbRestoreImportPath = new System.Windows.Forms.TextBox();
            this.NotifyMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMIManagerPhone = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIOpenForm = new System.Windows.Forms.ToolStripMenuItem();
            this.TaskAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMIAboutMe = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIExit = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.lbVersion = new System.Windows.Forms.Label();
            this.timerForword = new System.Windows.Forms.Timer(this.components);
            this.BtnClose = new System.Windows.Forms.PictureBox();
            this.BtnMin = new System.Windows.Forms.PictureBox();
            this.BtnProblem = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PlConnError = new System.Windows.Forms.Panel();
            this.lbConnErrorSetLast = new System.Windows.Forms.Label();
            this.lbConnErrorSet4 = new System.Windows.Forms.Label();
            this.BtnConnErrorClose = new AdmButton(this.components);
            this.lbConnErrorSet5 = new System.Windows.Forms.Label();
            this.lbConnErrorSet3 = new System.Windows.Forms.Label();
            this.lbConnErrorSet2 = new System.Windows.Forms.Label();
            this.lbConnErrorSet1 = new System.Windows.Forms.Label();
            this.lbConnErrorTitle = new System.Windows.Forms.Label();
            this.plConnErrorPhone = new System.Windows.Forms.Panel();
            this.PlConn = new System.Windows.Forms.Panel();
            this.PlNotFindDevice = new System.Windows.Forms.Panel();
            this.BtnNotFindDevice = new AdmButton(this.components);
            this.LbNotFindDeviceMsg = new System.Windows.Forms.Label();
            this.LklNotFindDevice = new System.Windows.Forms.LinkLabel();
            this.PlOpenDebug = new System.Windows.Forms.Panel();
            this.BtnOpenDebug = new AdmButton(this.components);
            this.LbOpenDebugMsg = new System.Windows.Forms.Label();
            this.LklOpenDebugExample = new System.Windows.Forms.LinkLabel();
            this.LbConnMsg = new System.Windows.Forms.Label();
            this.PbConnWait = new System.Windows.Forms.PictureBox();
            this.PbConnRight = new System.Windows.Forms.PictureBox();
            this.PbConnLeft = new System.Windows.Forms.PictureBox();
            this.PlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnChangeDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ScreenShot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbConnWay)).BeginInit();
            this.plSDVolumeBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnBBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMainOpenWebbrowser)).BeginInit();
            this.PlRestore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbExportWaitIco)).BeginInit();
            this.PlRestoreTop.SuspendLayout();
            this.PlRestoreImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbImportWaitIco)).BeginInit();
            this.PlRestoreImportTop.SuspendLayout();
            this.NotifyMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMin)).BeginInit();
            this.PlConnError.SuspendLayout();
            this.PlConn.SuspendLayout();
            this.PlNotFindDevice.SuspendLayout();
            this.PlOpenDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbConnWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbConnRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbConnLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // PlMain
            // 
            this.PlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.PlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlMain.Controls.Add(this.BtnChangeDevice);
            this.PlMain.Controls.Add(this.btn_ScreenShot);
            this.PlMain.Controls.Add(this.PbConnWay);
            this.PlMain.Controls.Add(this.lbMainPhoneName);
            this.PlMain.Controls.Add(this.plPhoneVolume);
            this.PlMain.Controls.Add(this.lbMyPhoneDataSD);
            this.PlMain.Controls.Add(this.plSDVolumeBg);
            this.PlMain.Controls.Add(this.plPhoneVolumeBg);
            this.PlMain.Controls.Add(this.lbMyPhoneDataRom);
            this.PlMain.Controls.Add(this.lbPhoneVolumeTitle);
            this.PlMain.Controls.Add(this.lbContacts);
            this.PlMain.Controls.Add(this.lbApps);
            this.PlMain.Controls.Add(this.lbImages);
            this.PlMain.Controls.Add(this.lbEBooks);
            this.PlMain.Controls.Add(this.lbVideo);
            this.PlMain.Controls.Add(this.lbAudio);
            this.PlMain.Controls.Add(this.lbMessages);
            this.PlMain.Controls.Add(this.plPhoneInfo);
            this.PlMain.Controls.Add(this.BtnBBS);
            this.PlMain.Controls.Add(this.BtnImport);
            this.PlMain.Controls.Add(this.BtnExport);
            this.PlMain.Controls.Add(this.BtnMainOpenWebbrowser);
            this.PlMain.Controls.Add(this.lbSDVolumeTitle);
            this.PlMain.Location = new System.Drawing.Point(4, 96);
            this.PlMain.Name = "PlMain";
            this.PlMain.Size = new System.Drawing.Size(515, 210);
            this.PlMain.TabIndex = 7;
            this.PlMain.Visible = false;
            this.PlMain.VisibleChanged += new System.EventHandler(this.PlMain_VisibleChanged);
            // 
            // BtnChangeDevice
            // 
            this.BtnChangeDevice.BackColor = System.Drawing.Color.Transparent;
            this.BtnChangeDevice.BackgroundImage = global::VelviVan.Properties.Resources.phone_change;
            this.BtnChangeDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnChangeDevice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnChangeDevice.Location = new System.Drawing.Point(453, 129);
            this.BtnChangeDevice.Name = "BtnChangeDevice";
            this.BtnChangeDevice.Size = new System.Drawing.Size(38, 18);
            this.BtnChangeDevice.TabIndex = 46;
            this.BtnChangeDevice.TabStop = false;
            this.BtnChangeDevice.MouseLeave += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseLeave);
            this.BtnChangeDevice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_ScreenShot_MouseMove);
            this.BtnChangeDevice.Click += new System.EventHandler(this.BtnChangeDevice_Click);
            this.BtnChangeDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ScreenShot_MouseDown);
            this.BtnChangeDevice.MouseHover += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseHover);
            this.BtnChangeDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ScreenShot_MouseUp);
            // 
            // btn_ScreenShot
            // 
            this.btn_ScreenShot.BackColor = System.Drawing.Color.Transparent;
            this.btn_ScreenShot.BackgroundImage = global::VelviVan.Properties.Resources.phone_start_screen;
            this.btn_ScreenShot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ScreenShot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ScreenShot.Location = new System.Drawing.Point(416, 129);
            this.btn_ScreenShot.Name = "btn_ScreenShot";
            this.btn_ScreenShot.Size = new System.Drawing.Size(37, 18);
            this.btn_ScreenShot.TabIndex = 45;
            this.btn_ScreenShot.TabStop = false;
            this.btn_ScreenShot.MouseLeave += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseLeave);
            this.btn_ScreenShot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_ScreenShot_MouseMove);
            this.btn_ScreenShot.Click += new System.EventHandler(this.btn_ScreenShot_Click);
            this.btn_ScreenShot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ScreenShot_MouseDown);
            this.btn_ScreenShot.MouseHover += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseHover);
            this.btn_ScreenShot.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ScreenShot_MouseUp);
            // 
            // PbConnWay
            // 
            this.PbConnWay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PbConnWay.Location = new System.Drawing.Point(3, 6);
            this.PbConnWay.Name = "PbConnWay";
            this.PbConnWay.Size = new System.Drawing.Size(35, 23);
            this.PbConnWay.TabIndex = 0;
            this.PbConnWay.TabStop = false;
            // 
            // lbMainPhoneName
            // 
            this.lbMainPhoneName.AutoSize = true;
            this.lbMainPhoneName.BackColor = System.Drawing.Color.Transparent;
            this.lbMainPhoneName.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMainPhoneName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.lbMainPhoneName.Location = new System.Drawing.Point(38, 3);
            this.lbMainPhoneName.Name = "lbMainPhoneName";
            this.lbMainPhoneName.Size = new System.Drawing.Size(207, 28);
            this.lbMainPhoneName.TabIndex = 1;
            this.lbMainPhoneName.Text = "Motorole Me525+";
            // 
            // plPhoneVolume
            // 
            this.plPhoneVolume.BackgroundImage = global::VelviVan.Properties.Resources.phone_volume;
            this.plPhoneVolume.Location = new System.Drawing.Point(33, 94);
            this.plPhoneVolume.Name = "plPhoneVolume";
            this.plPhoneVolume.Size = new System.Drawing.Size(202, 9);
            this.plPhoneVolume.TabIndex = 44;
            // 
            // lbMyPhoneDataSD
            // 
            this.lbMyPhoneDataSD.AutoSize = true;
            this.lbMyPhoneDataSD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbMyPhoneDataSD.Location = new System.Drawing.Point(73, 137);
            this.lbMyPhoneDataSD.Name = "lbMyPhoneDataSD";
            this.lbMyPhoneDataSD.Size = new System.Drawing.Size(47, 12);
            this.lbMyPhoneDataSD.TabIndex = 28;
            this.lbMyPhoneDataSD.Text = "10G/10G";
            // 
            // plSDVolumeBg
            // 
            this.plSDVolumeBg.BackgroundImage = global::VelviVan.Properties.Resources.volume;
            this.plSDVolumeBg.Controls.Add(this.plSDVolume);
            this.plSDVolumeBg.Location = new System.Drawing.Point(33, 124);
            this.plSDVolumeBg.Name = "plSDVolumeBg";
            this.plSDVolumeBg.Size = new System.Drawing.Size(348, 9);
            this.plSDVolumeBg.TabIndex = 44;
            // 
            // plSDVolume
            // 
            this.plSDVolume.BackgroundImage = global::VelviVan.Properties.Resources.sd_volume;
            this.plSDVolume.Location = new System.Drawing.Point(0, 0);
            this.plSDVolume.Name = "plSDVolume";
            this.plSDVolume.Size = new System.Drawing.Size(202, 9);
            this.plSDVolume.TabIndex = 45;
            // 
            // plPhoneVolumeBg
            // 
            this.plPhoneVolumeBg.BackgroundImage = global::VelviVan.Properties.Resources.volume;
            this.plPhoneVolumeBg.Location = new System.Drawing.Point(33, 94);
            this.plPhoneVolumeBg.Name = "plPhoneVolumeBg";
            this.plPhoneVolumeBg.Size = new System.Drawing.Size(348, 9);
            this.plPhoneVolumeBg.TabIndex = 43;
            // 
            // lbMyPhoneDataRom
            // 
            this.lbMyPhoneDataRom.AutoSize = true;
            this.lbMyPhoneDataRom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbMyPhoneDataRom.Location = new System.Drawing.Point(73, 106);
            this.lbMyPhoneDataRom.Name = "lbMyPhoneDataRom";
            this.lbMyPhoneDataRom.Size = new System.Drawing.Size(47, 12);
            this.lbMyPhoneDataRom.TabIndex = 27;
            this.lbMyPhoneDataRom.Text = "10G/10G";
            // 
            // lbPhoneVolumeTitle
            // 
            this.lbPhoneVolumeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbPhoneVolumeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbPhoneVolumeTitle.Location = new System.Drawing.Point(31, 105);
            this.lbPhoneVolumeTitle.Name = "lbPhoneVolumeTitle";
            this.lbPhoneVolumeTitle.Size = new System.Drawing.Size(30, 15);
            this.lbPhoneVolumeTitle.TabIndex = 42;
            this.lbPhoneVolumeTitle.Text = "手机";
            this.lbPhoneVolumeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbContacts
            // 
            this.lbContacts.BackColor = System.Drawing.Color.Transparent;
            this.lbContacts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbContacts.Location = new System.Drawing.Point(31, 75);
            this.lbContacts.Name = "lbContacts";
            this.lbContacts.Size = new System.Drawing.Size(30, 15);
            this.lbContacts.TabIndex = 30;
            this.lbContacts.Text = "200";
            this.lbContacts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbApps
            // 
            this.lbApps.BackColor = System.Drawing.Color.Transparent;
            this.lbApps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbApps.Location = new System.Drawing.Point(139, 75);
            this.lbApps.Name = "lbApps";
            this.lbApps.Size = new System.Drawing.Size(30, 15);
            this.lbApps.TabIndex = 37;
            this.lbApps.Text = "200";
            this.lbApps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbImages
            // 
            this.lbImages.BackColor = System.Drawing.Color.Transparent;
            this.lbImages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbImages.Location = new System.Drawing.Point(355, 75);
            this.lbImages.Name = "lbImages";
            this.lbImages.Size = new System.Drawing.Size(30, 15);
            this.lbImages.TabIndex = 0;
            this.lbImages.Text = "200";
            this.lbImages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEBooks
            // 
            this.lbEBooks.BackColor = System.Drawing.Color.Transparent;
            this.lbEBooks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbEBooks.Location = new System.Drawing.Point(302, 75);
            this.lbEBooks.Name = "lbEBooks";
            this.lbEBooks.Size = new System.Drawing.Size(30, 15);
            this.lbEBooks.TabIndex = 40;
            this.lbEBooks.Text = "200";
            this.lbEBooks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbVideo
            // 
            this.lbVideo.BackColor = System.Drawing.Color.Transparent;
            this.lbVideo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbVideo.Location = new System.Drawing.Point(248, 75);
            this.lbVideo.Name = "lbVideo";
            this.lbVideo.Size = new System.Drawing.Size(30, 15);
            this.lbVideo.TabIndex = 39;
            this.lbVideo.Text = "200";
            this.lbVideo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAudio
            // 
            this.lbAudio.BackColor = System.Drawing.Color.Transparent;
            this.lbAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbAudio.Location = new System.Drawing.Point(195, 75);
            this.lbAudio.Name = "lbAudio";
            this.lbAudio.Size = new System.Drawing.Size(30, 15);
            this.lbAudio.TabIndex = 38;
            this.lbAudio.Text = "200";
            this.lbAudio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMessages
            // 
            this.lbMessages.BackColor = System.Drawing.Color.Transparent;
            this.lbMessages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbMessages.Location = new System.Drawing.Point(85, 75);
            this.lbMessages.Name = "lbMessages";
            this.lbMessages.Size = new System.Drawing.Size(30, 15);
            this.lbMessages.TabIndex = 36;
            this.lbMessages.Text = "200";
            this.lbMessages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plPhoneInfo
            // 
            this.plPhoneInfo.BackColor = System.Drawing.Color.Transparent;
            this.plPhoneInfo.BackgroundImage = global::VelviVan.Properties.Resources.PhoneInfo;
            this.plPhoneInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plPhoneInfo.Location = new System.Drawing.Point(19, 37);
            this.plPhoneInfo.Name = "plPhoneInfo";
            this.plPhoneInfo.Size = new System.Drawing.Size(377, 47);
            this.plPhoneInfo.TabIndex = 35;
            // 
            // BtnBBS
            // 
            this.BtnBBS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnBBS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnBBS.Image = global::VelviVan.Properties.Resources.btnbbs_mouse;
            this.BtnBBS.Location = new System.Drawing.Point(362, 166);
            this.BtnBBS.Name = "BtnBBS";
            this.BtnBBS.Size = new System.Drawing.Size(109, 37);
            this.BtnBBS.TabIndex = 34;
            this.BtnBBS.TabStop = false;
            this.BtnBBS.MouseLeave += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseLeave);
            this.BtnBBS.Click += new System.EventHandler(this.BtnBBS_Click);
            this.BtnBBS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnMainOpenWebbrowser_MouseDown);
            this.BtnBBS.MouseHover += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseHover);
            this.BtnBBS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnMainOpenWebbrowser_MouseUp);
            // 
            // BtnImport
            // 
            this.BtnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnImport.Image = global::VelviVan.Properties.Resources.Import_Hover;
            this.BtnImport.Location = new System.Drawing.Point(254, 166);
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Size = new System.Drawing.Size(109, 37);
            this.BtnImport.TabIndex = 33;
            this.BtnImport.TabStop = false;
            this.BtnImport.MouseLeave += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseLeave);
            this.BtnImport.Click += new System.EventHandler(this.BtnImport_Click);
            this.BtnImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnMainOpenWebbrowser_MouseDown);
            this.BtnImport.MouseHover += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseHover);
            this.BtnImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnMainOpenWebbrowser_MouseUp);
            // 
            // BtnExport
            // 
            this.BtnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnExport.Image = global::VelviVan.Properties.Resources.Export_Hover;
            this.BtnExport.Location = new System.Drawing.Point(146, 166);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(109, 37);
            this.BtnExport.TabIndex = 32;
            this.BtnExport.TabStop = false;
            this.BtnExport.MouseLeave += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseLeave);
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            this.BtnExport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnMainOpenWebbrowser_MouseDown);
            this.BtnExport.MouseHover += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseHover);
            this.BtnExport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnMainOpenWebbrowser_MouseUp);
            // 
            // BtnMainOpenWebbrowser
            // 
            this.BtnMainOpenWebbrowser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnMainOpenWebbrowser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnMainOpenWebbrowser.Image = global::VelviVan.Properties.Resources.Phone_Hover;
            this.BtnMainOpenWebbrowser.Location = new System.Drawing.Point(39, 166);
            this.BtnMainOpenWebbrowser.Name = "BtnMainOpenWebbrowser";
            this.BtnMainOpenWebbrowser.Size = new System.Drawing.Size(109, 37);
            this.BtnMainOpenWebbrowser.TabIndex = 31;
            this.BtnMainOpenWebbrowser.TabStop = false;
            this.BtnMainOpenWebbrowser.MouseLeave += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseLeave);
            this.BtnMainOpenWebbrowser.Click += new System.EventHandler(this.BtnMainOpenWebbrowser_Click);
            this.BtnMainOpenWebbrowser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnMainOpenWebbrowser_MouseDown);
            this.BtnMainOpenWebbrowser.MouseHover += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseHover);
            this.BtnMainOpenWebbrowser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnMainOpenWebbrowser_MouseUp);
            // 
            // lbSDVolumeTitle
            // 
            this.lbSDVolumeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbSDVolumeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbSDVolumeTitle.Location = new System.Drawing.Point(30, 137);
            this.lbSDVolumeTitle.Name = "lbSDVolumeTitle";
            this.lbSDVolumeTitle.Size = new System.Drawing.Size(46, 15);
            this.lbSDVolumeTitle.TabIndex = 29;
            this.lbSDVolumeTitle.Text = "存储卡";
            this.lbSDVolumeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plPhoneUI
            // 
            this.plPhoneUI.BackColor = System.Drawing.Color.Transparent;
            this.plPhoneUI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plPhoneUI.Location = new System.Drawing.Point(416, 68);
            this.plPhoneUI.Name = "plPhoneUI";
            this.plPhoneUI.Size = new System.Drawing.Size(86, 145);
            this.plPhoneUI.TabIndex = 19;
            this.plPhoneUI.Visible = false;
            // 
            // PlRestore
            // 
            this.PlRestore.BackColor = System.Drawing.Color.Transparent;
            this.PlRestore.BackgroundImage = global::VelviVan.Properties.Resources.import_bg;
            this.PlRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlRestore.Controls.Add(this.PbExportWaitIco);
            this.PlRestore.Controls.Add(this.LbExportC);
            this.PlRestore.Controls.Add(this.LbExportM);
            this.PlRestore.Controls.Add(this.BtnRestore);
            this.PlRestore.Controls.Add(this.LkRestorePathChange);
            this.PlRestore.Controls.Add(this.BtnRestoreClose);
            this.PlRestore.Controls.Add(this.LbRestoreName);
            this.PlRestore.Controls.Add(this.TbRestorePath);
            this.PlRestore.Controls.Add(this.PlRestoreTop);
            this.PlRestore.Controls.Add(this.LbRestoreFileName);
            this.PlRestore.Location = new System.Drawing.Point(76, 55);
            this.PlRestore.Name = "PlRestore";
            this.PlRestore.Size = new System.Drawing.Size(291, 201);
            this.PlRestore.TabIndex = 10;
            this.PlRestore.Visible = false;
            // 
            // PbExportWaitIco
            // 
            this.PbExportWaitIco.BackColor = System.Drawing.Color.Transparent;
            this.PbExportWaitIco.Image = global::VelviVan.Properties.Resources.conn_driver_download;
            this.PbExportWaitIco.Location = new System.Drawing.Point(139, 54);
            this.PbExportWaitIco.Name = "PbExportWaitIco";
            this.PbExportWaitIco.Size = new System.Drawing.Size(20, 20);
            this.PbExportWaitIco.TabIndex = 14;
            this.PbExportWaitIco.TabStop = false;
            this.PbExportWaitIco.Visible = false;
            // 
            // LbExportC
            // 
            this.LbExportC.AutoSize = true;
            this.LbExportC.BackColor = System.Drawing.Color.Transparent;
            this.LbExportC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbExportC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(193)))), ((int)(((byte)(0)))));
            this.LbExportC.Location = new System.Drawing.Point(124, 59);
            this.LbExportC.Name = "LbExportC";
            this.LbExportC.Size = new System.Drawing.Size(53, 12);
            this.LbExportC.TabIndex = 22;
            this.LbExportC.Text = "备份完成";
            this.LbExportC.Visible = false;
            // 
            // LbExportM
            // 
            this.LbExportM.AutoSize = true;
            this.LbExportM.BackColor = System.Drawing.Color.Transparent;
            this.LbExportM.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbExportM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(193)))), ((int)(((byte)(0)))));
            this.LbExportM.Location = new System.Drawing.Point(124, 85);
            this.LbExportM.Name = "LbExportM";
            this.LbExportM.Size = new System.Drawing.Size(53, 12);
            this.LbExportM.TabIndex = 25;
            this.LbExportM.Text = "备份完成";
            this.LbExportM.Visible = false;
            // 
            // BtnRestore
            // 
            this.BtnRestore.BackgroundImage = global::VelviVan.Properties.Resources.export_btn;
            this.BtnRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRestore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRestore.Location = new System.Drawing.Point(109, 169);
            this.BtnRestore.Name = "BtnRestore";
            this.BtnRestore.Size = new System.Drawing.Size(73, 25);
            this.BtnRestore.TabIndex = 24;
            this.BtnRestore.MouseLeave += new System.EventHandler(this.plImportFilePath_MouseLeave);
            this.BtnRestore.Click += new System.EventHandler(this.BtnRestore_Click);
            this.BtnRestore.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plImportFilePath_MouseDown);
            this.BtnRestore.MouseHover += new System.EventHandler(this.plImportFilePath_MouseHover);
            this.BtnRestore.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plImportFilePath_MouseUp);
            // 
            // LkRestorePathChange
            // 
            this.LkRestorePathChange.BackgroundImage = global::VelviVan.Properties.Resources.file_btn;
            this.LkRestorePathChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LkRestorePathChange.Location = new System.Drawing.Point(256, 137);
            this.LkRestorePathChange.Name = "LkRestorePathChange";
            this.LkRestorePathChange.Size = new System.Drawing.Size(25, 21);
            this.LkRestorePathChange.TabIndex = 23;
            this.LkRestorePathChange.MouseLeave += new System.EventHandler(this.plImportFilePath_MouseLeave);
            this.LkRestorePathChange.Click += new System.EventHandler(this.LkRestorePathChange_Click);
            this.LkRestorePathChange.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plImportFilePath_MouseDown);
            this.LkRestorePathChange.MouseHover += new System.EventHandler(this.plImportFilePath_MouseHover);
            this.LkRestorePathChange.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plImportFilePath_MouseUp);
            // 
            // BtnRestoreClose
            // 
            this.BtnRestoreClose.BackgroundImage = global::VelviVan.Properties.Resources.taskbar_close;
            this.BtnRestoreClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRestoreClose.Location = new System.Drawing.Point(269, 1);
            this.BtnRestoreClose.Name = "BtnRestoreClose";
            this.BtnRestoreClose.Size = new System.Drawing.Size(20, 20);
            this.BtnRestoreClose.TabIndex = 22;
            this.BtnRestoreClose.MouseLeave += new System.EventHandler(this.plImportFilePath_MouseLeave);
            this.BtnRestoreClose.Click += new System.EventHandler(this.BtnCloseImport_Click);
            this.BtnRestoreClose.MouseHover += new System.EventHandler(this.plImportFilePath_MouseHover);
            // 
            // LbRestoreName
            // 
            this.LbRestoreName.AutoSize = true;
            this.LbRestoreName.BackColor = System.Drawing.Color.Transparent;
            this.LbRestoreName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbRestoreName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.LbRestoreName.Location = new System.Drawing.Point(4, 7);
            this.LbRestoreName.Name = "LbRestoreName";
            this.LbRestoreName.Size = new System.Drawing.Size(67, 14);
            this.LbRestoreName.TabIndex = 0;
            this.LbRestoreName.Text = "备份信息";
            // 
            // TbRestorePath
            // 
            this.TbRestorePath.BackColor = System.Drawing.Color.White;
            this.TbRestorePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TbRestorePath.Font = new System.Drawing.Font("宋体", 10F);
            this.TbRestorePath.Location = new System.Drawing.Point(57, 140);
            this.TbRestorePath.Name = "TbRestorePath";
            this.TbRestorePath.ReadOnly = true;
            this.TbRestorePath.Size = new System.Drawing.Size(192, 16);
            this.TbRestorePath.TabIndex = 9;
            // 
            // PlRestoreTop
            // 
            this.PlRestoreTop.Controls.Add(this.LbExportA);
            this.PlRestoreTop.Controls.Add(this.LbRestoreTitle);
            this.PlRestoreTop.Controls.Add(this.CbRestoreContacts);
            this.PlRestoreTop.Controls.Add(this.CbRestoreMessages);
            this.PlRestoreTop.Controls.Add(this.CbRestoreApps);
            this.PlRestoreTop.Location = new System.Drawing.Point(0, 27);
            this.PlRestoreTop.Name = "PlRestoreTop";
            this.PlRestoreTop.Size = new System.Drawing.Size(291, 101);
            this.PlRestoreTop.TabIndex = 12;
            // 
            // LbExportA
            // 
            this.LbExportA.AutoSize = true;
            this.LbExportA.BackColor = System.Drawing.Color.Transparent;
            this.LbExportA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbExportA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(193)))), ((int)(((byte)(0)))));
            this.LbExportA.Location = new System.Drawing.Point(124, 84);
            this.LbExportA.Name = "LbExportA";
            this.LbExportA.Size = new System.Drawing.Size(53, 12);
            this.LbExportA.TabIndex = 25;
            this.LbExportA.Text = "备份完成";
            this.LbExportA.Visible = false;
            // 
            // LbRestoreTitle
            // 
            this.LbRestoreTitle.AutoSize = true;
            this.LbRestoreTitle.BackColor = System.Drawing.Color.Transparent;
            this.LbRestoreTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbRestoreTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.LbRestoreTitle.Location = new System.Drawing.Point(20, 6);
            this.LbRestoreTitle.Name = "LbRestoreTitle";
            this.LbRestoreTitle.Size = new System.Drawing.Size(57, 12);
            this.LbRestoreTitle.TabIndex = 1;
            this.LbRestoreTitle.Text = "备份项目";
            // 
            // CbRestoreContacts
            // 
            this.CbRestoreContacts.AutoSize = true;
            this.CbRestoreContacts.FlatAppearance.BorderSize = 0;
            this.CbRestoreContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbRestoreContacts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(87)))), ((int)(((byte)(104)))));
            this.CbRestoreContacts.Location = new System.Drawing.Point(36, 30);
            this.CbRestoreContacts.Name = "CbRestoreContacts";
            this.CbRestoreContacts.Size = new System.Drawing.Size(57, 16);
            this.CbRestoreContacts.TabIndex = 2;
            this.CbRestoreContacts.Text = "联系人";
            this.CbRestoreContacts.UseVisualStyleBackColor = true;
            // 
            // CbRestoreMessages
            // 
            this.CbRestoreMessages.AutoSize = true;
            this.CbRestoreMessages.FlatAppearance.BorderSize = 0;
            this.CbRestoreMessages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbRestoreMessages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(87)))), ((int)(((byte)(104)))));
            this.CbRestoreMessages.Location = new System.Drawing.Point(36, 56);
            this.CbRestoreMessages.Name = "CbRestoreMessages";
            this.CbRestoreMessages.Size = new System.Drawing.Size(45, 16);
            this.CbRestoreMessages.TabIndex = 3;
            this.CbRestoreMessages.Text = "短信";
            this.CbRestoreMessages.UseVisualStyleBackColor = true;
            // 
            // CbRestoreApps
            // 
            this.CbRestoreApps.AutoSize = true;
            this.CbRestoreApps.FlatAppearance.BorderSize = 0;
            this.CbRestoreApps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbRestoreApps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(87)))), ((int)(((byte)(104)))));
            this.CbRestoreApps.Location = new System.Drawing.Point(36, 80);
            this.CbRestoreApps.Name = "CbRestoreApps";
            this.CbRestoreApps.Size = new System.Drawing.Size(45, 16);
            this.CbRestoreApps.TabIndex = 6;
            this.CbRestoreApps.Text = "应用";
            this.CbRestoreApps.UseVisualStyleBackColor = true;
            // 
            // LbRestoreFileName
            // 
            this.LbRestoreFileName.AutoSize = true;
            this.LbRestoreFileName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbRestoreFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.LbRestoreFileName.Location = new System.Drawing.Point(20, 141);
            this.LbRestoreFileName.Name = "LbRestoreFileName";
            this.LbRestoreFileName.Size = new System.Drawing.Size(31, 12);
            this.LbRestoreFileName.TabIndex = 8;
            this.LbRestoreFileName.Text = "目录";
            // 
            // PlRestoreImport
            // 
            this.PlRestoreImport.BackColor = System.Drawing.Color.Transparent;
            this.PlRestoreImport.BackgroundImage = global::VelviVan.Properties.Resources.export_bg;
            this.PlRestoreImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlRestoreImport.Controls.Add(this.PbImportWaitIco);
            this.PlRestoreImport.Controls.Add(this.BtnCloseImport);
            this.PlRestoreImport.Controls.Add(this.BtnRestoreImport);
            this.PlRestoreImport.Controls.Add(this.LbImportM);
            this.PlRestoreImport.Controls.Add(this.LbImportC);
            this.PlRestoreImport.Controls.Add(this.LbRestoreImportName);
            this.PlRestoreImport.Controls.Add(this.PlRestoreImportTop);
            this.PlRestoreImport.Location = new System.Drawing.Point(76, 54);
            this.PlRestoreImport.Name = "PlRestoreImport";
            this.PlRestoreImport.Size = new System.Drawing.Size(291, 201);
            this.PlRestoreImport.TabIndex = 11;
            this.PlRestoreImport.Visible = false;
            // 
            // PbImportWaitIco
            // 
            this.PbImportWaitIco.BackColor = System.Drawing.Color.Transparent;
            this.PbImportWaitIco.Image = global::VelviVan.Properties.Resources.conn_driver_download;
            this.PbImportWaitIco.Location = new System.Drawing.Point(134, 92);
            this.PbImportWaitIco.Name = "PbImportWaitIco";
            this.PbImportWaitIco.Size = new System.Drawing.Size(20, 20);
            this.PbImportWaitIco.TabIndex = 19;
            this.PbImportWaitIco.TabStop = false;
            this.PbImportWaitIco.Visible = false;
            // 
            // BtnCloseImport
            // 
            this.BtnCloseImport.BackgroundImage = global::VelviVan.Properties.Resources.taskbar_close;
            this.BtnCloseImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnCloseImport.Location = new System.Drawing.Point(268, 1);
            this.BtnCloseImport.Name = "BtnCloseImport";
            this.BtnCloseImport.Size = new System.Drawing.Size(20, 20);
            this.BtnCloseImport.TabIndex = 21;
            this.BtnCloseImport.MouseLeave += new System.EventHandler(this.plImportFilePath_MouseLeave);
            this.BtnCloseImport.Click += new System.EventHandler(this.BtnCloseImport_Click);
            this.BtnCloseImport.MouseHover += new System.EventHandler(this.plImportFilePath_MouseHover);
            // 
            // BtnRestoreImport
            // 
            this.BtnRestoreImport.BackgroundImage = global::VelviVan.Properties.Resources.import_btn;
            this.BtnRestoreImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRestoreImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRestoreImport.Location = new System.Drawing.Point(109, 173);
            this.BtnRestoreImport.Name = "BtnRestoreImport";
            this.BtnRestoreImport.Size = new System.Drawing.Size(73, 25);
            this.BtnRestoreImport.TabIndex = 21;
            this.BtnRestoreImport.MouseLeave += new System.EventHandler(this.plImportFilePath_MouseLeave);
            this.BtnRestoreImport.Click += new System.EventHandler(this.BtnRestoreImport_Click);
            this.BtnRestoreImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plImportFilePath_MouseDown);
            this.BtnRestoreImport.MouseHover += new System.EventHandler(this.plImportFilePath_MouseHover);
            this.BtnRestoreImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plImportFilePath_MouseUp);
            // 
            // LbImportM
            // 
            this.LbImportM.AutoSize = true;
            this.LbImportM.BackColor = System.Drawing.Color.Transparent;
            this.LbImportM.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbImportM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(193)))), ((int)(((byte)(0)))));
            this.LbImportM.Location = new System.Drawing.Point(119, 122);
            this.LbImportM.Name = "LbImportM";
            this.LbImportM.Size = new System.Drawing.Size(53, 12);
            this.LbImportM.TabIndex = 22;
            this.LbImportM.Text = "还原完成";
            this.LbImportM.Visible = false;
            // 
            // LbImportC
            // 
            this.LbImportC.AutoSize = true;
            this.LbImportC.BackColor = System.Drawing.Color.Transparent;
            this.LbImportC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbImportC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(193)))), ((int)(((byte)(0)))));
            this.LbImportC.Location = new System.Drawing.Point(119, 96);
            this.LbImportC.Name = "LbImportC";
            this.LbImportC.Size = new System.Drawing.Size(53, 12);
            this.LbImportC.TabIndex = 21;
            this.LbImportC.Text = "还原完成";
            this.LbImportC.Visible = false;
            // 
            // LbRestoreImportName
            // 
            this.LbRestoreImportName.AutoSize = true;
            this.LbRestoreImportName.BackColor = System.Drawing.Color.Transparent;
            this.LbRestoreImportName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbRestoreImportName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.LbRestoreImportName.Location = new System.Drawing.Point(4, 7);
            this.LbRestoreImportName.Name = "LbRestoreImportName";
            this.LbRestoreImportName.Size = new System.Drawing.Size(67, 14);
            this.LbRestoreImportName.TabIndex = 17;
            this.LbRestoreImportName.Text = "还原信息";
            // 
            // PlRestoreImportTop
            // 
            this.PlRestoreImportTop.BackColor = System.Drawing.Color.Transparent;
            this.PlRestoreImportTop.Controls.Add(this.plImportFilePath);
            this.PlRestoreImportTop.Controls.Add(this.LbImportA);
            this.PlRestoreImportTop.Controls.Add(this.LbImportPathName);
            this.PlRestoreImportTop.Controls.Add(this.CbRestoreImportContacts);
            this.PlRestoreImportTop.Controls.Add(this.CbRestoreImportMessages);
            this.PlRestoreImportTop.Controls.Add(this.LbRestoreImportTitle);
            this.PlRestoreImportTop.Controls.Add(this.CbRestoreImportApps);
            this.PlRestoreImportTop.Controls.Add(this.TbRestoreImportPath);
            this.PlRestoreImportTop.Location = new System.Drawing.Point(0, 25);
            this.PlRestoreImportTop.Name = "PlRestoreImportTop";
            this.PlRestoreImportTop.Size = new System.Drawing.Size(291, 146);
            this.PlRestoreImportTop.TabIndex = 12;
            // 
            // plImportFilePath
            // 
            this.plImportFilePath.BackgroundImage = global::VelviVan.Properties.Resources.file_btn;
            this.plImportFilePath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plImportFilePath.Location = new System.Drawing.Point(255, 9);
            this.plImportFilePath.Name = "plImportFilePath";
            this.plImportFilePath.Size = new System.Drawing.Size(25, 21);
            this.plImportFilePath.TabIndex = 20;
            this.plImportFilePath.MouseLeave += new System.EventHandler(this.plImportFilePath_MouseLeave);
            this.plImportFilePath.Click += new System.EventHandler(this.plImportFilePath_Click);
            this.plImportFilePath.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plImportFilePath_MouseDown);
            this.plImportFilePath.MouseHover += new System.EventHandler(this.plImportFilePath_MouseHover);
            this.plImportFilePath.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plImportFilePath_MouseUp);
            // 
            // LbImportA
            // 
            this.LbImportA.AutoSize = true;
            this.LbImportA.BackColor = System.Drawing.Color.Transparent;
            this.LbImportA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbImportA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(193)))), ((int)(((byte)(0)))));
            this.LbImportA.Location = new System.Drawing.Point(119, 123);
            this.LbImportA.Name = "LbImportA";
            this.LbImportA.Size = new System.Drawing.Size(53, 12);
            this.LbImportA.TabIndex = 24;
            this.LbImportA.Text = "还原完成";
            this.LbImportA.Visible = false;
            // 
            // LbImportPathName
            // 
            this.LbImportPathName.AutoSize = true;
            this.LbImportPathName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbImportPathName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.LbImportPathName.Location = new System.Drawing.Point(18, 13);
            this.LbImportPathName.Name = "LbImportPathName";
            this.LbImportPathName.Size = new System.Drawing.Size(31, 12);
            this.LbImportPathName.TabIndex = 19;
            this.LbImportPathName.Text = "目录";
            // 
            // CbRestoreImportContacts
            // 
            this.CbRestoreImportContacts.AutoSize = true;
            this.CbRestoreImportContacts.BackColor = System.Drawing.Color.Transparent;
            this.CbRestoreImportContacts.FlatAppearance.BorderSize = 0;
            this.CbRestoreImportContacts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbRestoreImportContacts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(87)))), ((int)(((byte)(104)))));
            this.CbRestoreImportContacts.Location = new System.Drawing.Point(34, 69);
            this.CbRestoreImportContacts.Name = "CbRestoreImportContacts";
            this.CbRestoreImportContacts.Size = new System.Drawing.Size(57, 16);
            this.CbRestoreImportContacts.TabIndex = 7;
            this.CbRestoreImportContacts.Text = "联系人";
            this.CbRestoreImportContacts.UseVisualStyleBackColor = false;
            // 
            // CbRestoreImportMessages
            // 
            this.CbRestoreImportMessages.AutoSize = true;
            this.CbRestoreImportMessages.BackColor = System.Drawing.Color.Transparent;
            this.CbRestoreImportMessages.FlatAppearance.BorderSize = 0;
            this.CbRestoreImportMessages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbRestoreImportMessages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(87)))), ((int)(((byte)(104)))));
            this.CbRestoreImportMessages.Location = new System.Drawing.Point(34, 95);
            this.CbRestoreImportMessages.Name = "CbRestoreImportMessages";
            this.CbRestoreImportMessages.Size = new System.Drawing.Size(45, 16);
            this.CbRestoreImportMessages.TabIndex = 8;
            this.CbRestoreImportMessages.Text = "短信";
            this.CbRestoreImportMessages.UseVisualStyleBackColor = false;
            // 
            // LbRestoreImportTitle
            // 
            this.LbRestoreImportTitle.AutoSize = true;
            this.LbRestoreImportTitle.BackColor = System.Drawing.Color.Transparent;
            this.LbRestoreImportTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbRestoreImportTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.LbRestoreImportTitle.Location = new System.Drawing.Point(18, 44);
            this.LbRestoreImportTitle.Name = "LbRestoreImportTitle";
            this.LbRestoreImportTitle.Size = new System.Drawing.Size(57, 12);
            this.LbRestoreImportTitle.TabIndex = 16;
            this.LbRestoreImportTitle.Text = "还原项目";
            // 
            // CbRestoreImportApps
            // 
            this.CbRestoreImportApps.AutoSize = true;
            this.CbRestoreImportApps.BackColor = System.Drawing.Color.Transparent;
            this.CbRestoreImportApps.FlatAppearance.BorderSize = 0;
            this.CbRestoreImportApps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbRestoreImportApps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(87)))), ((int)(((byte)(104)))));
            this.CbRestoreImportApps.Location = new System.Drawing.Point(34, 120);
            this.CbRestoreImportApps.Name = "CbRestoreImportApps";
            this.CbRestoreImportApps.Size = new System.Drawing.Size(45, 16);
            this.CbRestoreImportApps.TabIndex = 11;
            this.CbRestoreImportApps.Text = "应用";
            this.CbRestoreImportApps.UseVisualStyleBackColor = false;
            // 
            // TbRestoreImportPath
            // 
            this.TbRestoreImportPath.BackColor = System.Drawing.Color.White;
            this.TbRestoreImportPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TbRestoreImportPath.Font = new System.Drawing.Font("宋体", 10F);
            this.TbRestoreImportPath.Location = new System.Drawing.Point(55, 12);
            this.TbRestoreImportPath.Name = "TbRestoreImportPath";
            this.TbRestoreImportPath.ReadOnly = true;
            this.TbRestoreImportPath.Size = new System.Drawing.Size(192, 16);
            this.TbRestoreImportPath.TabIndex = 12;
            // 
            // NotifyMenuStrip
            // 
            this.NotifyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMIManagerPhone,
            this.TSMIOpenForm,
            this.TaskAll,
            this.toolStripSeparator1,
            this.TSMIAboutMe,
            this.TSMIExit});
            this.NotifyMenuStrip.Name = "NotifyMenuStrip";
            this.NotifyMenuStrip.Size = new System.Drawing.Size(131, 120);
            this.NotifyMenuStrip.Text = "手机管理";
            // 
            // TSMIManagerPhone
            // 
            this.TSMIManagerPhone.Name = "TSMIManagerPhone";
            this.TSMIManagerPhone.Size = new System.Drawing.Size(130, 22);
            this.TSMIManagerPhone.Text = "手机管理";
            this.TSMIManagerPhone.Click += new System.EventHandler(this.TSMIManagerPhone_Click);
            // 
            // TSMIOpenForm
            // 
            this.TSMIOpenForm.Name = "TSMIOpenForm";
            this.TSMIOpenForm.Size = new System.Drawing.Size(130, 22);
            this.TSMIOpenForm.Text = "主界面";
            this.TSMIOpenForm.Click += new System.EventHandler(this.TSMIOpenForm_Click);
            // 
            // TaskAll
            // 
            this.TaskAll.Name = "TaskAll";
            this.TaskAll.Size = new System.Drawing.Size(130, 22);
            this.TaskAll.Text = "历史记录";
            this.TaskAll.Click += new System.EventHandler(this.TaskAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(127, 6);
            // 
            // TSMIAboutMe
            // 
            this.TSMIAboutMe.Name = "TSMIAboutMe";
            this.TSMIAboutMe.Size = new System.Drawing.Size(130, 22);
            this.TSMIAboutMe.Text = "关于安豆苗";
            this.TSMIAboutMe.Click += new System.EventHandler(this.TSMIAboutMe_Click);
            // 
            // TSMIExit
            // 
            this.TSMIExit.Name = "TSMIExit";
            this.TSMIExit.Size = new System.Drawing.Size(130, 22);
            this.TSMIExit.Text = "退出";
            this.TSMIExit.Click += new System.EventHandler(this.TSMIExit_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.NotifyMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "安豆苗";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbVersion.Font = new System.Drawing.Font("宋体", 10F);
            this.lbVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbVersion.Location = new System.Drawing.Point(339, 65);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(35, 14);
            this.lbVersion.TabIndex = 14;
            this.lbVersion.Text = "V2.0";
            // 
            // timerForword
            // 
            this.timerForword.Interval = 2000;
            this.timerForword.Tick += new System.EventHandler(this.timerForword_Tick);
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.Transparent;
            this.BtnClose.BackgroundImage = global::VelviVan.Properties.Resources.taskbar_close;
            this.BtnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnClose.Location = new System.Drawing.Point(501, 1);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(20, 20);
            this.BtnClose.TabIndex = 16;
            this.BtnClose.TabStop = false;
            this.BtnClose.MouseLeave += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseLeave);
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.BtnClose.MouseHover += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseHover);
            // 
            // BtnMin
            // 
            this.BtnMin.BackColor = System.Drawing.Color.Transparent;
            this.BtnMin.BackgroundImage = global::VelviVan.Properties.Resources.taskbar_min;
            this.BtnMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnMin.Location = new System.Drawing.Point(482, 1);
            this.BtnMin.Name = "BtnMin";
            this.BtnMin.Size = new System.Drawing.Size(20, 20);
            this.BtnMin.TabIndex = 17;
            this.BtnMin.TabStop = false;
            this.BtnMin.MouseLeave += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseLeave);
            this.BtnMin.Click += new System.EventHandler(this.BtnMin_Click);
            this.BtnMin.MouseHover += new System.EventHandler(this.BtnMainOpenWebbrowser_MouseHover);
            // 
            // BtnProblem
            // 
            this.BtnProblem.AutoSize = true;
            this.BtnProblem.BackColor = System.Drawing.Color.Transparent;
            this.BtnProblem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnProblem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.BtnProblem.Location = new System.Drawing.Point(425, 5);
            this.BtnProblem.Name = "BtnProblem";
            this.BtnProblem.Size = new System.Drawing.Size(53, 12);
            this.BtnProblem.TabIndex = 18;
            this.BtnProblem.Text = "意见反馈";
            this.BtnProblem.Click += new System.EventHandler(this.BtnProblem_Click);
            // 
            // PlConnError
            // 
            this.PlConnError.BackColor = System.Drawing.Color.Transparent;
            this.PlConnError.Controls.Add(this.lbConnErrorSetLast);
            this.PlConnError.Controls.Add(this.lbConnErrorSet4);
            this.PlConnError.Controls.Add(this.BtnConnErrorClose);
            this.PlConnError.Controls.Add(this.lbConnErrorSet5);
            this.PlConnError.Controls.Add(this.lbConnErrorSet3);
            this.PlConnError.Controls.Add(this.lbConnErrorSet2);
            this.PlConnError.Controls.Add(this.lbConnErrorSet1);
            this.PlConnError.Controls.Add(this.lbConnErrorTitle);
            this.PlConnError.Controls.Add(this.plConnErrorPhone);
            this.PlConnError.Location = new System.Drawing.Point(5, 320);
            this.PlConnError.Name = "PlConnError";
            this.PlConnError.Size = new System.Drawing.Size(515, 210);
            this.PlConnError.TabIndex = 20;
            this.PlConnError.Visible = false;
            // 
            // lbConnErrorSetLast
            // 
            this.lbConnErrorSetLast.AutoSize = true;
            this.lbConnErrorSetLast.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lbConnErrorSetLast.Location = new System.Drawing.Point(63, 184);
            this.lbConnErrorSetLast.Name = "lbConnErrorSetLast";
            this.lbConnErrorSetLast.Size = new System.Drawing.Size(305, 12);
            this.lbConnErrorSetLast.TabIndex = 8;
            this.lbConnErrorSetLast.Text = "如果始终连不上您的手机，请告诉我们,我们将尽快解决.";
            // 
            // lbConnErrorSet4
            // 
            this.lbConnErrorSet4.AutoSize = true;
            this.lbConnErrorSet4.Location = new System.Drawing.Point(139, 107);
            this.lbConnErrorSet4.Name = "lbConnErrorSet4";
            this.lbConnErrorSet4.Size = new System.Drawing.Size(203, 12);
            this.lbConnErrorSet4.TabIndex = 7;
            this.lbConnErrorSet4.Text = "4、重启电脑和手机后再尝试连接一次";
            // 
            // BtnConnErrorClose
            // 
            this.BtnConnErrorClose.BackgroundImage = global::VelviVan.Properties.Resources.btn;
            this.BtnConnErrorClose.FlatAppearance.BorderSize = 0;
            this.BtnConnErrorClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnConnErrorClose.ForeColor = System.Drawing.Color.White;
            this.BtnConnErrorClose.Location = new System.Drawing.Point(216, 152);
            this.BtnConnErrorClose.Name = "BtnConnErrorClose";
            this.BtnConnErrorClose.Size = new System.Drawing.Size(73, 25);
            this.BtnConnErrorClose.TabIndex = 6;
            this.BtnConnErrorClose.Text = "重新连接";
            this.BtnConnErrorClose.UseVisualStyleBackColor = true;
            this.BtnConnErrorClose.Click += new System.EventHandler(this.BtnConnErrorClose_Click);
            // 
            // lbConnErrorSet5
            // 
            this.lbConnErrorSet5.AutoSize = true;
            this.lbConnErrorSet5.Location = new System.Drawing.Point(139, 131);
            this.lbConnErrorSet5.Name = "lbConnErrorSet5";
            this.lbConnErrorSet5.Size = new System.Drawing.Size(323, 12);
            this.lbConnErrorSet5.TabIndex = 5;
            this.lbConnErrorSet5.Text = "5、有WIFI情况下,建议使用安豆苗WIFI模式,将获得更佳体验";
            // 
            // lbConnErrorSet3
            // 
            this.lbConnErrorSet3.AutoSize = true;
            this.lbConnErrorSet3.Location = new System.Drawing.Point(139, 83);
            this.lbConnErrorSet3.Name = "lbConnErrorSet3";
            this.lbConnErrorSet3.Size = new System.Drawing.Size(281, 12);
            this.lbConnErrorSet3.TabIndex = 4;
            this.lbConnErrorSet3.Text = "3、请更换电脑主机后侧USB插口，然后点击重新连接";
            // 
            // lbConnErrorSet2
            // 
            this.lbConnErrorSet2.AutoSize = true;
            this.lbConnErrorSet2.Location = new System.Drawing.Point(139, 59);
            this.lbConnErrorSet2.Name = "lbConnErrorSet2";
            this.lbConnErrorSet2.Size = new System.Drawing.Size(275, 12);
            this.lbConnErrorSet2.TabIndex = 3;
            this.lbConnErrorSet2.Text = "2、如果您的手机未打开\"USB调试模式\",请重新打开";
            // 
            // lbConnErrorSet1
            // 
            this.lbConnErrorSet1.AutoSize = true;
            this.lbConnErrorSet1.Location = new System.Drawing.Point(139, 36);
            this.lbConnErrorSet1.Name = "lbConnErrorSet1";
            this.lbConnErrorSet1.Size = new System.Drawing.Size(215, 12);
            this.lbConnErrorSet1.TabIndex = 2;
            this.lbConnErrorSet1.Text = "1、拔出手机，重新插上后重新连接一次";
            // 
            // lbConnErrorTitle
            // 
            this.lbConnErrorTitle.AutoSize = true;
            this.lbConnErrorTitle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbConnErrorTitle.ForeColor = System.Drawing.Color.Peru;
            this.lbConnErrorTitle.Location = new System.Drawing.Point(136, 4);
            this.lbConnErrorTitle.Name = "lbConnErrorTitle";
            this.lbConnErrorTitle.Size = new System.Drawing.Size(245, 26);
            this.lbConnErrorTitle.TabIndex = 1;
            this.lbConnErrorTitle.Text = "无法连接上您的手机,请重试";
            // 
            // plConnErrorPhone
            // 
            this.plConnErrorPhone.BackgroundImage = global::VelviVan.Properties.Resources.DefaultPhone;
            this.plConnErrorPhone.Location = new System.Drawing.Point(18, 25);
            this.plConnErrorPhone.Name = "plConnErrorPhone";
            this.plConnErrorPhone.Size = new System.Drawing.Size(88, 147);
            this.plConnErrorPhone.TabIndex = 0;
            // 
            // PlConn
            // 
            this.PlConn.BackColor = System.Drawing.Color.Transparent;
            this.PlConn.Controls.Add(this.PlNotFindDevice);
            this.PlConn.Controls.Add(this.PlOpenDebug);
            this.PlConn.Controls.Add(this.LbConnMsg);
            this.PlConn.Controls.Add(this.PbConnWait);
            this.PlConn.Controls.Add(this.PbConnRight);
            this.PlConn.Controls.Add(this.PbConnLeft);
            this.PlConn.Location = new System.Drawing.Point(5, 97);
            this.PlConn.Name = "PlConn";
            this.PlConn.Size = new System.Drawing.Size(515, 210);
            this.PlConn.TabIndex = 21;
            // 
            // PlNotFindDevice
            // 
            this.PlNotFindDevice.Controls.Add(this.BtnNotFindDevice);
            this.PlNotFindDevice.Controls.Add(this.LbNotFindDeviceMsg);
            this.PlNotFindDevice.Controls.Add(this.LklNotFindDevice);
            this.PlNotFindDevice.Location = new System.Drawing.Point(525, 36);
            this.PlNotFindDevice.Name = "PlNotFindDevice";
            this.PlNotFindDevice.Size = new System.Drawing.Size(206, 131);
            this.PlNotFindDevice.TabIndex = 100;
            this.PlNotFindDevice.Visible = false;
            // 
            // BtnNotFindDevice
            // 
            this.BtnNotFindDevice.BackgroundImage = global::VelviVan.Properties.Resources.phone_conn;
            this.BtnNotFindDevice.FlatAppearance.BorderSize = 0;
            this.BtnNotFindDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNotFindDevice.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.BtnNotFindDevice.ForeColor = System.Drawing.Color.White;
            this.BtnNotFindDevice.Location = new System.Drawing.Point(50, 78);
            this.BtnNotFindDevice.Name = "BtnNotFindDevice";
            this.BtnNotFindDevice.Size = new System.Drawing.Size(93, 28);
            this.BtnNotFindDevice.TabIndex = 6;
            this.BtnNotFindDevice.Text = "重新检测";
            this.BtnNotFindDevice.UseVisualStyleBackColor = true;
            this.BtnNotFindDevice.Click += new System.EventHandler(this.BtnNotFindDevice_Click);
            // 
            // LbNotFindDeviceMsg
            // 
            this.LbNotFindDeviceMsg.AutoSize = true;
            this.LbNotFindDeviceMsg.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.LbNotFindDeviceMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(133)))), ((int)(((byte)(202)))));
            this.LbNotFindDeviceMsg.Location = new System.Drawing.Point(4, 27);
            this.LbNotFindDeviceMsg.Name = "LbNotFindDeviceMsg";
            this.LbNotFindDeviceMsg.Size = new System.Drawing.Size(192, 15);
            this.LbNotFindDeviceMsg.TabIndex = 5;
            this.LbNotFindDeviceMsg.Text = "确定手机正确连接到手机?";
            this.LbNotFindDeviceMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LklNotFindDevice
            // 
            this.LklNotFindDevice.AutoSize = true;
            this.LklNotFindDevice.Location = new System.Drawing.Point(41, 56);
            this.LklNotFindDevice.Name = "LklNotFindDevice";
            this.LklNotFindDevice.Size = new System.Drawing.Size(119, 12);
            this.LklNotFindDevice.TabIndex = 99;
            this.LklNotFindDevice.TabStop = true;
            this.LklNotFindDevice.Text = "一直无法连接到手机?";
            this.LklNotFindDevice.VisitedLinkColor = System.Drawing.Color.Blue;
            this.LklNotFindDevice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LklNotFindDevice_LinkClicked);
            // 
            // PlOpenDebug
            // 
            this.PlOpenDebug.Controls.Add(this.BtnOpenDebug);
            this.PlOpenDebug.Controls.Add(this.LbOpenDebugMsg);
            this.PlOpenDebug.Controls.Add(this.LklOpenDebugExample);
            this.PlOpenDebug.Location = new System.Drawing.Point(528, 8);
            this.PlOpenDebug.Name = "PlOpenDebug";
            this.PlOpenDebug.Size = new System.Drawing.Size(206, 131);
            this.PlOpenDebug.TabIndex = 5;
            this.PlOpenDebug.Visible = false;
            // 
            // BtnOpenDebug
            // 
            this.BtnOpenDebug.BackgroundImage = global::VelviVan.Properties.Resources.phone_conn;
            this.BtnOpenDebug.FlatAppearance.BorderSize = 0;
            this.BtnOpenDebug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOpenDebug.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.BtnOpenDebug.ForeColor = System.Drawing.Color.White;
            this.BtnOpenDebug.Location = new System.Drawing.Point(50, 78);
            this.BtnOpenDebug.Name = "BtnOpenDebug";
            this.BtnOpenDebug.Size = new System.Drawing.Size(93, 28);
            this.BtnOpenDebug.TabIndex = 6;
            this.BtnOpenDebug.Text = "确定";
            this.BtnOpenDebug.UseVisualStyleBackColor = true;
            this.BtnOpenDebug.Click += new System.EventHandler(this.BtnOpenDebug_Click);
            // 
            // LbOpenDebugMsg
            // 
            this.LbOpenDebugMsg.AutoSize = true;
            this.LbOpenDebugMsg.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.LbOpenDebugMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(133)))), ((int)(((byte)(202)))));
            this.LbOpenDebugMsg.Location = new System.Drawing.Point(-3, 27);
            this.LbOpenDebugMsg.Name = "LbOpenDebugMsg";
            this.LbOpenDebugMsg.Size = new System.Drawing.Size(208, 15);
            this.LbOpenDebugMsg.TabIndex = 5;
            this.LbOpenDebugMsg.Text = "确定手机调试模式已经打开?";
            this.LbOpenDebugMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LklOpenDebugExample
            // 
            this.LklOpenDebugExample.AutoSize = true;
            this.LklOpenDebugExample.Location = new System.Drawing.Point(46, 56);
            this.LklOpenDebugExample.Name = "LklOpenDebugExample";
            this.LklOpenDebugExample.Size = new System.Drawing.Size(107, 12);
            this.LklOpenDebugExample.TabIndex = 99;
            this.LklOpenDebugExample.TabStop = true;
            this.LklOpenDebugExample.Text = "如何打开调试模式?";
            this.LklOpenDebugExample.VisitedLinkColor = System.Drawing.Color.Blue;
            this.LklOpenDebugExample.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LklOpenDebugExample_LinkClicked);
            // 
            // LbConnMsg
            // 
            this.LbConnMsg.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.LbConnMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(133)))), ((int)(((byte)(202)))));
            this.LbConnMsg.Location = new System.Drawing.Point(141, 95);
            this.LbConnMsg.Name = "LbConnMsg";
            this.LbConnMsg.Size = new System.Drawing.Size(200, 44);
            this.LbConnMsg.TabIndex = 3;
            this.LbConnMsg.Text = "正在连接手机,请稍后...";
            this.LbConnMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PbConnWait
            // 
            this.PbConnWait.Image = global::VelviVan.Properties.Resources.conn_wait;
            this.PbConnWait.Location = new System.Drawing.Point(186, 64);
            this.PbConnWait.Name = "PbConnWait";
            this.PbConnWait.Size = new System.Drawing.Size(100, 20);
            this.PbConnWait.TabIndex = 2;
            this.PbConnWait.TabStop = false;
            // 
            // PbConnRight
            // 
            this.PbConnRight.BackgroundImage = global::VelviVan.Properties.Resources.conn_pc;
            this.PbConnRight.Location = new System.Drawing.Point(343, 39);
            this.PbConnRight.Name = "PbConnRight";
            this.PbConnRight.Size = new System.Drawing.Size(142, 131);
            this.PbConnRight.TabIndex = 1;
            this.PbConnRight.TabStop = false;
            // 
            // PbConnLeft
            // 
            this.PbConnLeft.BackgroundImage = global::VelviVan.Properties.Resources.conn_phone;
            this.PbConnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PbConnLeft.Location = new System.Drawing.Point(34, 36);
            this.PbConnLeft.Name = "PbConnLeft";
            this.PbConnLeft.Size = new System.Drawing.Size(113, 125);
            this.PbConnLeft.TabIndex = 0;
            this.PbConnLeft.TabStop = false;
            // 
            // VelviVanMain
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::VelviVan.Properties.Resources.Main;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BorderWidth = 1;
            this.CaptionHeight = 322;
            this.ClientSize = new System.Drawing.Size(524, 320);
            this.CloseBoxSize = new System.Drawing.Size(-10, -10);
            this.ControlBoxOffset = new System.Drawing.Point(-10, -10);
            this.Controls.Add(this.PlConnError);
            this.Controls.Add(this.PlRestore);
            this.Controls.Add(this.plPhoneUI);
            this.Controls.Add(this.PlRestoreImport);
            this.Controls.Add(this.PlMain);
            this.Controls.Add(this.BtnMin);
            this.Controls.Add(this.BtnProblem);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.PlConn);
            this.Controls.Add(this.lbVersion);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(524, 320);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(524, 320);
            this.Name = "VelviVanMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "安豆苗";
            this.Load += new System.EventHandler(this.VelviVanMain_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.VelviVanMain_DragDrop);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VelviVanMain_FormClosing);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.VelviVanMain_DragOver);
            this.PlMain.ResumeLayout(false);
            this.PlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnChangeDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ScreenShot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbConnWay)).EndInit();
            this.plSDVolumeBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnBBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMainOpenWebbrowser)).EndInit();
            this.PlRestore.ResumeLayout(false);
            this.PlRestore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbExportWaitIco)).EndInit();
            this.PlRestoreTop.ResumeLayout(false);
            this.PlRestoreTop.PerformLayout();
            this.PlRestoreImport.ResumeLayout(false);
            this.PlRestoreImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbImportWaitIco)).EndInit();
            this.PlRestoreImportTop.ResumeLayout(false);
            this.PlRestoreImportTop.PerformLayout();
            this.NotifyMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMin)).EndInit();
            this.PlConnError.ResumeLayout(false);
            this.PlConnError.PerformLayout();
            this.PlConn.ResumeLayout(false);
            this.PlNotFindDevice.ResumeLayout(false);
            this.PlNotFindDevice.PerformLayout();
            this.PlOpenDebug.ResumeLayout(false);
            this.PlOpenDebug.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbConnWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbConnRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbConnLeft)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel PlMain;
        private System.Windows.Forms.Label lbMainPhoneName;
        private System.Windows.Forms.Panel PlRestore;
        private System.Windows.Forms.Label LbRestoreName;
        private System.Windows.Forms.Label LbRestoreTitle;
        private System.Windows.Forms.CheckBox CbRestoreContacts;
        private System.Windows.Forms.CheckBox CbRestoreApps;
        private System.Windows.Forms.CheckBox CbRestoreMessages;
        private System.Windows.Forms.Label LbRestoreFileName;
        private System.Windows.Forms.TextBox TbRestorePath;
        private System.Windows.Forms.Panel PlRestoreImport;
        private System.Windows.Forms.TextBox TbRestoreImportPath;
        private System.Windows.Forms.CheckBox CbRestoreImportApps;
        private System.Windows.Forms.CheckBox CbRestoreImportMessages;
        private System.Windows.Forms.CheckBox CbRestoreImportContacts;
        private System.Windows.Forms.Label LbRestoreImportTitle;
        private System.Windows.Forms.Label LbRestoreImportName;
        private System.Windows.Forms.ContextMenuStrip NotifyMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem TSMIManagerPhone;
        private System.Windows.Forms.ToolStripMenuItem TSMIOpenForm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TSMIAboutMe;
        private System.Windows.Forms.ToolStripMenuItem TSMIExit;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.PictureBox PbExportWaitIco;
        private System.Windows.Forms.PictureBox PbImportWaitIco;
        private System.Windows.Forms.Panel PlRestoreImportTop;
        private System.Windows.Forms.Panel PlRestoreTop;
        private System.Windows.Forms.PictureBox PbConnWay;
        private System.Windows.Forms.Label LbImportPathName;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Timer timerForword;
        private System.Windows.Forms.ToolStripMenuItem TaskAll;
        private System.Windows.Forms.Label lbMyPhoneDataRom;
        private System.Windows.Forms.Label lbMyPhoneDataSD;
        private System.Windows.Forms.Label lbSDVolumeTitle;
        private System.Windows.Forms.Label lbPhoneVolumeTitle;
        private System.Windows.Forms.Label lbContacts;
        private System.Windows.Forms.Label lbApps;
        private System.Windows.Forms.Label lbImages;
        private System.Windows.Forms.Label lbEBooks;
        private System.Windows.Forms.Label lbVideo;
        private System.Windows.Forms.Label lbAudio;
        private System.Windows.Forms.Label lbMessages;
        private System.Windows.Forms.Panel plPhoneInfo;
        private System.Windows.Forms.PictureBox BtnBBS;
        private System.Windows.Forms.PictureBox BtnImport;
        private System.Windows.Forms.PictureBox BtnExport;
        private System.Windows.Forms.PictureBox BtnMainOpenWebbrowser;
        private System.Windows.Forms.Panel plPhoneVolumeBg;
        private System.Windows.Forms.Panel plSDVolumeBg;
        private System.Windows.Forms.Panel plPhoneVolume;
        private System.Windows.Forms.Panel plSDVolume;
        private System.Windows.Forms.PictureBox BtnClose;
        private System.Windows.Forms.PictureBox BtnMin;
        private System.Windows.Forms.Label BtnProblem;
        private System.Windows.Forms.Panel plImportFilePath;
        private System.Windows.Forms.Panel BtnRestoreImport;
        private System.Windows.Forms.Panel BtnCloseImport;
        private System.Windows.Forms.Panel BtnRestore;
        private System.Windows.Forms.Panel LkRestorePathChange;
        private System.Windows.Forms.Panel BtnRestoreClose;
        private System.Windows.Forms.Label LbImportC;
        private System.Windows.Forms.Label LbImportM;
        private System.Windows.Forms.Label LbImportA;
        private System.Windows.Forms.Label LbExportC;
        private System.Windows.Forms.Label LbExportM;
        private System.Windows.Forms.Label LbExportA;
        private System.Windows.Forms.Panel plPhoneUI;
        private System.Windows.Forms.PictureBox BtnChangeDevice;
        private System.Windows.Forms.PictureBox btn_ScreenShot;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel PlConnError;
        private System.Windows.Forms.Panel plConnErrorPhone;
        private System.Windows.Forms.Label lbConnErrorTitle;
        private System.Windows.Forms.Label lbConnErrorSet1;
        private System.Windows.Forms.Label lbConnErrorSet2;
        private System.Windows.Forms.Label lbConnErrorSet3;
        private System.Windows.Forms.Label lbConnErrorSet5;
        private AdmButton BtnConnErrorClose;
        private System.Windows.Forms.Label lbConnErrorSet4;
        private System.Windows.Forms.Label lbConnErrorSetLast;
        private System.Windows.Forms.Panel PlConn;
        private System.Windows.Forms.PictureBox PbConnLeft;
        private System.Windows.Forms.PictureBox PbConnRight;
        private System.Windows.Forms.PictureBox PbConnWait;
        private System.Windows.Forms.Label LbConnMsg;
        private System.Windows.Forms.LinkLabel LklOpenDebugExample;
        private System.Windows.Forms.Panel PlOpenDebug;
        private System.Windows.Forms.Label LbOpenDebugMsg;
        private AdmButton BtnOpenDebug;
        private System.Windows.Forms.Panel PlNotFindDevice;
        private AdmButton BtnNotFindDevice;
        private System.Windows.Forms.Label LbNotFindDeviceMsg;
        private System.Windows.Forms.LinkLabel LklNotFindDevice;
    }
}
