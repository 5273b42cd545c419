using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Xml;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using BelriLin;
using BelriLin.Model;
using BelriLin.Utility;
using BelriLin.DelegatesAndEvent;
using BelriLin.DeviceMgr;
using VelviVan.Properties;

namespace VelviVan
{
    public partial class VelviVanMain : FormStyle
    {
        /// <summary>
        /// Container the designer's Dispose releases; the timer, tray icon, context menu and
        /// tooltip are created with it and are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Static switch read by VelviVanMain_FormClosing. While it is true a close request is
        /// cancelled and the window hides to the tray. The exit menu, a saved close preference and
        /// WM_QUERYENDSESSION set it false, so the next close really ends the application.
        /// </summary>
        public static bool closeTag = true;
        /// <summary>
        /// True once a backup or restore run has finished; ShowText and ShowImportText set it.
        /// While it holds, BtnRestore_Click and BtnRestoreImport_Click close the report instead of
        /// starting a new run, and the panel mouse handlers show report-close images. Opening
        /// either panel resets it to false.
        /// </summary>
        public bool IsReport = false;
        /// <summary>
        /// Set when the user confirms in the debug prompt that USB debugging is on. SelectDevices
        /// then checks the USB driver through SelectDriver instead of asking again when adb lists
        /// no device. The retry buttons on the not-found and error panels clear it.
        /// </summary>
        private bool IsOpenDebug = false;
        
        /// <summary>
        /// Result of the last VersionCheck, stored by the pool thread so that DownDesktop and
        /// InstallDeskTop can read it later on the UI thread.
        /// </summary>
        private VersionInfo VersionInformation;
        TaskbarForm taskbarForm;

        /// <summary>
        /// Counts every readiness probe StartPhoneTalviren makes, across all of its calls; nothing
        /// here resets it.
        /// </summary>
        private int StartCount = 0;
        /// <summary>
        /// Connection mode. The code compares it with ConnectMode.Usb to choose port mapping,
        /// screenshots, resource pushes and the apk install path; BtnWifiConn_Click is the only
        /// place here that sets it to Wifi.
        /// </summary>
        private BelriLin.Model.ConnectMode mConnMode;
        /// <summary>
        /// Close-choice dialog, created on the first BtnClose_Click and reused after that.
        /// </summary>
        private FormClose formClose;

        /// <summary>
        /// Announcement strings collected by ReceiveToMulticast. Entries containing "online" are
        /// added once, and other texts remove an exact matching entry.
        /// </summary>
        public List<string> MulticastList;
        /// <summary>
        /// Socket that ReceiveToMulticast listens on. FormClosing closes it, which makes a blocked
        /// Receive return with an error.
        /// </summary>
        public UdpClient udpS;
        /// <summary>
        /// Loop condition for ReceiveToMulticast; it is cleared only on a real exit.
        /// </summary>
        public bool udpIsReceive = true;

        /// <summary>
        /// True when adb lists more than one device and a work device has been selected. It is
        /// passed to every helper and adb call (port mapping, installs, pushes, starting the
        /// helper) so that those calls address that device.
        /// </summary>
        private bool IsMorePhone;
        /// <summary>
        /// Device manager singleton, set in VelviVanMain_Load. Detection, adb restarts, installs
        /// and port mapping all go through it or its mService.
        /// </summary>
        private BelriLin.DeviceMgr.DeviceMgr mDeviceMgr;
        /// <summary>
        /// USB-level Android devices from GetAndroidDevices; SelectDriver looks up their driver
        /// properties by deviceID.
        /// </summary>
        private List<AndroidDevice> AndroidList;
        /// <summary>
        /// USB device chosen in SelectDriver. DownDriver and InstallDriver read the driver path and
        /// start file from its physicalDevice.
        /// </summary>
        private AndroidDevice CurrentAndroidDevice;
        /// <summary>
        /// adb device picked by SelectDevices, SelectDriver or InstallDriver. Its Address is pinged
        /// to see whether the helper runs, and its Name becomes the adb name of CurrentPhone.
        /// </summary>
        private DeviceInfo currentDevice;
        /// <summary>
        /// Phone data loaded by GetPhoneData. It stays null until that step runs, which is why
        /// several handlers check it before acting.
        /// </summary>
        private Phone CurrentPhone;
        /// <summary>
        /// Most recent thread started by timerForword_Tick.
        /// </summary>
        private Thread ThreadPortDetection;

        /// <summary>
        /// Win32 ShowWindowAsync, used by BtnMin_Click to change the window state without waiting
        /// for the window to process the request.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        
        #region WindowsMsn
        /// <summary>
        /// Entry point for every flow message, callable from any thread. Off the UI thread it uses
        /// BeginInvoke, which queues Message and returns at once, so a worker posting the next step
        /// does not wait for the UI. A disposed form drops the message, and any exception raised
        /// while posting is swallowed.
        /// </summary>
        public void MulticastMsg(CallbackMessageEventArgs e)
        {
            try
            {
                if (this != null)
                {
                    if (!this.IsDisposed)
                    {
                        if (this.InvokeRequired)
                        {
                            MessageHandler mess = new MessageHandler(Message);
                            this.BeginInvoke(mess, new object[] { e });
                        }
                        else
                        {
                            Message(e);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Dispatcher that runs on the UI thread. It records the step in currentTask and then
        /// either calls a ...UI method that updates the panels or queues the matching worker on the
        /// thread pool, passing e or e.obj. CheckVersion and DeviceChange leave currentTask alone.
        /// Unknown operations are ignored.
        /// </summary>
        public void Message(CallbackMessageEventArgs e)
        {
            try
            {
                #region Message
                switch (e.Operation)
                {
                    case "CheckVersion":
                        // The version check needs the network, so it runs on the pool;
                        // VersionCheck uses Invoke to bring any update dialog back to the UI
                        // thread.
                        ThreadPool.QueueUserWorkItem(VersionCheck, e);
                        break;
                    case "SelectDevicesUI":
                        this.currentTask = CurrentTask.SelectDevices;
                        SelectDevicesUI();
                        break;
                    case "SelectDevices":
                        this.currentTask = CurrentTask.SelectDevices;
                        ThreadPool.QueueUserWorkItem(SelectDevices, e);
                        break;
                    case "TestTalvirenUI":
                        this.currentTask = CurrentTask.TestTalviren;
                        TestTalvirenUI();
                        break;
                    case "TestTalviren":
                        this.currentTask = CurrentTask.TestTalviren;
                        ThreadPool.QueueUserWorkItem(TestTalviren, e.obj);
                        break;
                    case "TestPhoneStatusUI":
                        this.currentTask = CurrentTask.TestPhoneStatus;
                        TestPhoneStatusUI();
                        break;
                    case "TestPhoneStatus":
                        this.currentTask = CurrentTask.TestPhoneStatus;
                        ThreadPool.QueueUserWorkItem(TestPhoneStatus, e.obj);
                        break;
                    case "GetPhoneDataUI":
                        this.currentTask = CurrentTask.GetPhoneData;
                        GetPhoneDataUI();
                        break;
                    case "GetPhoneData":
                        this.currentTask = CurrentTask.GetPhoneData;
                        ThreadPool.QueueUserWorkItem(GetPhoneData, e.obj);
                        break;
                    case "StartPhoneTalvirenUI":
                        this.currentTask = CurrentTask.StartPhoneTalviren;
                        StartPhoneTalvirenUI();
                        break;
                    case "StartPhoneTalviren":
                        this.currentTask = CurrentTask.StartPhoneTalviren;
                        ThreadPool.QueueUserWorkItem(StartPhoneTalviren, e.obj);
                        break;
                    // No worker message exists for this step: DownTalvirenUI starts the download
                    // itself, and the downloader's events carry the flow on.
                    case "DownTalvirenUI":
                        this.currentTask = CurrentTask.DownTalviren;
                        DownTalvirenUI();
                        break;
                    case "InstallTalvirenUI":
                        this.currentTask = CurrentTask.InstallTalviren;
                        InstallTalvirenUI();
                        break;
                    case "InstallTalviren":
                        this.currentTask = CurrentTask.InstallTalviren;
                        ThreadPool.QueueUserWorkItem(InstallTalviren, e.obj);
                        break;
                    case "OpenDebugUI":
                        this.currentTask = CurrentTask.OpenDebug;
                        OpenDebugUI();
                        break;
                    case "SelectDriver":
                        this.currentTask = CurrentTask.SelectDriver;
                        ThreadPool.QueueUserWorkItem(SelectDriver, e.obj);
                        break;
                    case "DownDriverUI":
                        this.currentTask = CurrentTask.DownDriver;
                        DownDriverUI();
                        break;
                    case "InstallDriverUI":
                        this.currentTask = CurrentTask.InstallDriver;
                        InstallDriverUI();
                        break;
                    case "InstallDriver":
                        this.currentTask = CurrentTask.InstallDriver;
                        ThreadPool.QueueUserWorkItem(InstallDriver, e.obj);
                        break;
                    case "NotFindDeviceUI":
                        this.currentTask = CurrentTask.NotFindDevice;
                        NotFindDeviceUI();
                        break;
                    case "ConnectErrorUI":
                        this.currentTask = CurrentTask.ConnectError;
                        ConnectErrorUI();
                        break;
                    case "ShowMainUI":
                        this.currentTask = CurrentTask.ShowMain;
                        ShowMainUI();
                        break;
                    case "ExportUI":
                        this.currentTask = CurrentTask.Export;
                        ExportUI(e);
                        break;
                    case "ImportUI":
                        this.currentTask = CurrentTask.Import;
                        ImportUI(e);
                        break;
                    // DeviceChange is queued without changing currentTask, because DeviceChange
                    // reads currentTask to decide whether detection may restart.
                    case "DeviceChange":
                        ThreadPool.QueueUserWorkItem(DeviceChange, e.obj);
                        break;
                    default:
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. The flow then stays on its current screen until
                // another message arrives.
                BelriLin.Utility.Log.WriteLog("[Message]:Exception:" + ex.Message);
            }          
        }
        #endregion

        /// <summary>
        /// 启动参数：网页上的 andos:// 下载链接
        /// </summary>
        private string[] Args;

        /// <summary>
        /// Keeps the command-line arguments for VelviVanMain_Load, which turns them into download
        /// tasks. InitializeComponent only builds controls; detection starts later, in Load.
        /// </summary>
        public VelviVanMain(string[] args)
        {
            Args = args;
            InitializeComponent();           
        }

        /// <summary>
        /// Probes the phone helper and refreshes the phone's data outside the main message chain.
        /// In USB mode it stops when DetectTalviren fails and otherwise maps ports first. In other
        /// modes it pings the address already stored in CurrentPhone, so CurrentPhone has to be set
        /// before this runs. When the helper answers, it downloads the web API data and caches the
        /// phone picture.
        /// </summary>
        private void DetectADM(object obj)
        {
            try
            {
                BelriLin.Utility.Log.WriteLog("[DetectADM]:Start DetectADM");
                // The early return applies only to USB. In WiFi mode an adb detection failure is
                // ignored and the ping below decides.
                if (!mDeviceMgr.DetectTalviren(IsMorePhone) && mConnMode == ConnectMode.Usb)
                
                return;              

                // Stays empty in USB mode, where RunPortMap has just set up forwarding. GetPing
                // builds the probe from whatever address it is given.
                string PhoneAddress = "";

                //使用USB需要转发端口
                if (mConnMode == ConnectMode.Usb)
                {
                    mDeviceMgr.mService.RunPortMap(IsMorePhone);
                //使用WIFI方式需要提供手机段IP
                }
                else
                {
                    // A phone with no address leaves PhoneAddress empty, so the ping matches the
                    // USB case.
                    if (!string.IsNullOrEmpty(CurrentPhone.Address))
                    {
                        PhoneAddress = CurrentPhone.Address;
                    }
                }
                
                if(mDeviceMgr.TalvirenIsRun(BelriLin.Utility.Config.GetPing(PhoneAddress)))
                {
                    if (mConnMode == ConnectMode.Usb)
                    {
                        
                    }
                    else
                    {
                        CurrentPhone = new Phone(CurrentPhone.Address, CurrentPhone.AdbName);
                    }
                    //获取手机信息
                    WebClient wc = new WebClient();
                    // Overwrites the shared web API file. LoadResource later reads its resource
                    // list from this file and keeps resource files in the same folder.
                    wc.DownloadFile(new Uri(BelriLin.Utility.Config.GetWebApi(CurrentPhone.Address)), BelriLin.Utility.Config.GetWebApiFile());
                    wc.Dispose();
                    //获取手机界面
                    try
                    {
                        // DevicePicUrl begins as a relative name. It is looked up in the local
                        // picture folder and downloaded from the picture server only when missing.
                        // It is then replaced by the full local path, or by the default picture if
                        // anything fails, so ShowMainUI can load it with Image.FromFile.
                        string pp = BelriLin.Utility.Config.GetPhoneUiDir() + CurrentPhone.DevicePicUrl;
                        if (!File.Exists(pp))
                        {
                            WebClient wp = new WebClient();
                            wp.DownloadFile(new Uri(BelriLin.Utility.Config.GetPhoneUiServerAddr() + CurrentPhone.DevicePicUrl), pp);
                            wp.Dispose();
                        }
                        CurrentPhone.DevicePicUrl = pp;
                    }
                    catch
                    { CurrentPhone.DevicePicUrl = BelriLin.Utility.Config.GetPhoneUiDefault(); }
                    
                }
                else
                {
                    if (mConnMode == ConnectMode.Usb)
                    {
                        
                    }
                    else
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure here, including the web API download, is only logged. No message is
                // posted, so the screen stays as it was.
                BelriLin.Utility.Log.WriteLog("DetectConn:" + ex.Message + "\r\nStackTrace" + ex.StackTrace);
            }
        }
        
        #region 省略项
        /// <summary>
        /// Form start-up. It shows the version and takes the device manager singleton. It prepares
        /// the task window and queues one task per launch argument that carries a download URL. It
        /// registers in the registry on a background thread. Finally it posts CheckVersion and
        /// SelectDevicesUI, which starts the connection chain. Because Load runs on the UI thread,
        /// both posts go straight into Message.
        /// </summary>
        private void VelviVanMain_Load(object sender, EventArgs e)
        {
            this.lbVersion.Text="v"+BelriLin.Utility.Config.GetApplicationVersion();
            #region 程序启动敕
            IsMorePhone = false;
            mDeviceMgr = DeviceMgr.GetInstance();
            // Marks detection as running, so a WM_DEVICECHANGE that arrives this early is ignored
            // by DeviceChange.
            this.currentTask = CurrentTask.SelectDevices;           
            this.CurrentAndroidDevice = new BelriLin.Model.AndroidDevice();
            AndroidList = new List<AndroidDevice>();
            //界面初始始化
            taskbarForm = new TaskbarForm();
            // Each argument is parsed by WebToPC. Arguments without a DownUrl are skipped, and the
            // task window is shown again for every accepted task.
            foreach (string arg in Args)
            {
                WebToPC wp = new WebToPC(arg);
                if (string.IsNullOrEmpty(wp.DownUrl)) continue;
                taskbarForm.AddTask(new TaskItem(wp));
                taskbarForm.ShowForm(true);
            }
            //登入注册表
            Thread threadLoadRegedit = new Thread(RegeditHelper.Regedit);
            // A background thread, so a slow registry write cannot keep the process alive after
            // exit.
            threadLoadRegedit.IsBackground = true;
            threadLoadRegedit.Start();
            #endregion

            // CheckVersion is posted first, so the version request is queued before device
            // detection begins.
            MulticastMsg(new CallbackMessageEventArgs("CheckVersion"));
            MulticastMsg(new CallbackMessageEventArgs("SelectDevicesUI"));

            
        }

        
        
        #region WindowUI
        /// <summary>
        /// Restores the window from the tray: it is made visible first and then set to Normal, so
        /// it comes back at its normal size.
        /// </summary>
        private void MinimizedToNormal()
        {
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Minimizes, hides the window so only the tray icon remains, and shows a three-second
        /// balloon telling the user how to bring it back.
        /// </summary>
        private void NormalToMinimized()
        {
            this.WindowState = FormWindowState.Minimized;
            this.Visible = false;
            notifyIcon.ShowBalloonTip(3000, "程序最小化提示", "图标已经缩小到托盘，双击或者右击可以恢复。", ToolTipIcon.Info);
        }

        /// <summary>
        /// Handles every close request. While closeTag is true the close is cancelled and the
        /// window goes to the tray. Otherwise the adb processes are killed, the UDP listener is
        /// stopped and its socket closed, and the application ends.
        /// </summary>
        private void VelviVanMain_FormClosing(object sender, FormClosingEventArgs e)
        {
                if (closeTag)
                {
                    e.Cancel = true;
                    NormalToMinimized();
                }
                else
                {
                    mDeviceMgr.mService.KillADBs();
                    // The flag is cleared before the socket is closed. When the blocked Receive
                    // fails on the closed socket, ReceiveToMulticast then finds the flag false and
                    // leaves its loop.
                    udpIsReceive = false;
                    if (udpS != null) udpS.Close();
                    Application.Exit();
                }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click restores the window; the right button is left to the tray
            // context menu.
            if (e.Button == MouseButtons.Left)
            {
                MinimizedToNormal();
            }
        }

        #region NotifyMenu
        private void TSMIExit_Click(object sender, EventArgs e)
        {
            // Cleared first, so the FormClosing raised by Application.Exit lets the form close
            // instead of hiding it.
            closeTag = false;
            System.Windows.Forms.Application.Exit();
        }

        private void TSMIAboutMe_Click(object sender, EventArgs e)
        {
            
            // Opens the fixed about page in the browser chosen by BrowserHelper.
            BrowserHelper.BrowserOpen(@"http://www.phonekit.example/");
            
        }

        private void TSMIOpenForm_Click(object sender, EventArgs e)
        {
            this.MinimizedToNormal();
        }

        /// <summary>
        /// Tray item for managing the phone. With no phone connected it only shows the window.
        /// Otherwise it refreshes adb port mapping and opens the helper's address in the browser.
        /// </summary>
        private void TSMIManagerPhone_Click(object sender, EventArgs e)
        {
            if (CurrentPhone == null)
            {
                this.MinimizedToNormal();
            }
            else
            {
                TalvirenAdbHelper.RunPortMap(CurrentPhone.AdbName,IsMorePhone);

                BrowserHelper.GetBrowser();
                if (BrowserHelper.BrowserType.ToLower().Contains("ie"))
                {
                    // The first three characters of the IE version are parsed as a number.
                    // "7.0.5730" gives "7.0", which is 7 and below 8, so a warning box appears
                    // before the page opens anyway. "10.0…" gives "10.", which parses as 10. Both
                    // branches open the same address.
                    if (Convert.ToDouble(WindowsHelper.GetIEVersion().Substring(0, 3)) < 8)
                    {
                        MessageBox.Show("" + WindowsHelper.GetIEVersion().Substring(0, 3) + "您的IE版本过低，请安装谷歌浏览器或者IE8以达到更好的体验!");
                        BrowserHelper.BrowserOpen(CurrentPhone.Address);
                    }
                    else
                    {
                        BrowserHelper.BrowserOpen(CurrentPhone.Address);
                    }
                }
                else 
                {
                    BrowserHelper.BrowserOpen(CurrentPhone.Address);
                }
            }
        }
        #endregion

        /// <summary>
        /// Close preference, read again from its store on every click of the close button.
        /// </summary>
        public ConfigInfo CloseConfig;
        /// <summary>
        /// Close button. If the saved preference has Always and IsClose set, the application exits
        /// at once. Otherwise the FormClose dialog is shown modally; it is built on the first click
        /// with this form passed in and reused after that.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            CloseConfig = new ConfigInfo();
            if (CloseConfig.Always)
            {
                if (CloseConfig.IsClose)
                {
                    closeTag = false;
                    System.Windows.Forms.Application.Exit();
                    return;
                }
            }
            if (formClose == null)
            {
                formClose = new FormClose(this);
                formClose.ShowDialog();
            }
            else
            {
                formClose.ShowDialog();
            }
        }

        private void BtnMin_Click(object sender, EventArgs e)
        {
            // Passes show command 2, the Win32 show-minimized value. Unlike NormalToMinimized,
            // this keeps the window in the taskbar and shows no balloon.
            ShowWindowAsync(this.Handle, 2);
        }
        #endregion

        /// <summary>
        /// Resets the connection panel for a fresh detection. It hides the debug prompt and moves
        /// it to x 525, past the 524-pixel-wide client area. It hides the main panel, restores the
        /// phone picture, wait animation and status text, and posts SelectDevices to start the
        /// worker.
        /// </summary>
        private void SelectDevicesUI()
        {
            PlOpenDebug.Visible = false;
            // Side panels are hidden in two ways, by Visible and by moving them off the form.
            // OpenDebugUI and NotFindDeviceUI bring them back to (135, 40).
            PlOpenDebug.Location = new Point(525, 36);
            PlMain.Visible = false;
            PbConnLeft.BackgroundImage = Properties.Resources.conn_phone;
            PbConnWait.Visible = true;
            LbConnMsg.Text = "正在连接手机,请稍后...";
            MulticastMsg(new CallbackMessageEventArgs("SelectDevices"));
        }

        #region OpenDebugUI
        /// <summary>
        /// Shown when adb finds no device and the user has not yet confirmed debugging. The flow
        /// pauses here until BtnOpenDebug_Click.
        /// </summary>
        private void OpenDebugUI()
        {
            PlOpenDebug.Visible = true;
            PlOpenDebug.Location = new Point(135, 40);
        }

        /// <summary>
        /// The user confirms that debugging is on. The flag sends the next empty adb result to
        /// SelectDriver, and detection starts again.
        /// </summary>
        private void BtnOpenDebug_Click(object sender, EventArgs e)
        {
            IsOpenDebug = true;
            this.PlOpenDebug.Visible = false;
            PlOpenDebug.Location = new Point(525, 36);
            MulticastMsg(new CallbackMessageEventArgs("SelectDevicesUI"));
        }
        #endregion

        /// <summary>
        /// Each of these step screens sets the phone picture, the wait animation and a status line,
        /// then posts the worker with the same name minus the UI suffix, so the label changes
        /// before the worker starts.
        /// </summary>
        private void TestTalvirenUI()
        {
            this.PbConnLeft.BackgroundImage = Properties.Resources.conn_phone;
            this.PbConnWait.Visible = true;
            this.LbConnMsg.Text = "正在检测安豆苗...";
            MulticastMsg(new CallbackMessageEventArgs("TestTalviren"));
        }
        private void TestPhoneStatusUI()
        {
            this.PbConnLeft.BackgroundImage = Properties.Resources.conn_phone;
            this.PbConnWait.Visible = true;
            this.LbConnMsg.Text = "正在检测安豆苗状态...";
            MulticastMsg(new CallbackMessageEventArgs("TestPhoneStatus"));
        }

        /// <summary>
        /// Unlike the other step screens, this one starts the download directly. Progress and
        /// completion come back through the Downloader events.
        /// </summary>
        private void DownTalvirenUI()
        {
            this.PbConnLeft.BackgroundImage = Properties.Resources.conn_phone;
            this.PbConnWait.Visible = true;
            this.LbConnMsg.Text = "下载手机安豆苗...";
            DownTalviren();
        }
        private void InstallTalvirenUI()
        {
            this.PbConnLeft.BackgroundImage = Properties.Resources.conn_phone;
            this.PbConnWait.Visible = true;
            this.LbConnMsg.Text = "正在安装手机安豆苗...";
            MulticastMsg(new CallbackMessageEventArgs("InstallTalviren"));
        }
        private void StartPhoneTalvirenUI()
        {
            this.PbConnLeft.BackgroundImage = Properties.Resources.conn_phone;
            this.PbConnWait.Visible = true;
            this.LbConnMsg.Text = "正在启动手机安豆苗...";
            MulticastMsg(new CallbackMessageEventArgs("StartPhoneTalviren"));
        }
        private void GetPhoneDataUI()
        {
            this.PbConnLeft.BackgroundImage = Properties.Resources.conn_phone;
            this.PbConnWait.Visible = true;
            this.LbConnMsg.Text = "正在获取手机信息...";
            MulticastMsg(new CallbackMessageEventArgs("GetPhoneData"));
        }

        #region NotFindDeviceUI
        /// <summary>
        /// Shown when no USB Android device is found at all; the flow waits here for the retry
        /// button.
        /// </summary>
        private void NotFindDeviceUI()
        {
            PlNotFindDevice.Visible = true;
            PlNotFindDevice.Location = new Point(135, 40);
        }

        /// <summary>
        /// Retry from the not-found panel. It clears IsOpenDebug so the debug prompt appears again
        /// if adb still lists nothing, moves the panel off the form, and restarts detection.
        /// </summary>
        private void BtnNotFindDevice_Click(object sender, EventArgs e)
        {
            IsOpenDebug = false;
            PlNotFindDevice.Visible = false;
            PlNotFindDevice.Location = new Point(525, 36);
            MulticastMsg(new CallbackMessageEventArgs("SelectDevicesUI"));
        }
        #endregion

        /// <summary>
        /// The error panel normally sits at y 320, below the 320-pixel-high client area, and is
        /// moved into view at (5, 97) over the connection panel.
        /// </summary>
        private void ConnectErrorUI()
        {
            PlConnError.Visible = true;
            PlConnError.Location = new Point(5, 97);
        }

        /// <summary>
        /// Retry from the error panel. It does the same reset as the not-found retry and moves the
        /// panel back to y 320.
        /// </summary>
        private void BtnConnErrorClose_Click(object sender, EventArgs e)
        {
            IsOpenDebug = false;
            PlConnError.Visible = false;
            PlConnError.Location = new Point(5, 320);
            MulticastMsg(new CallbackMessageEventArgs("SelectDevicesUI"));
        }

        /// <summary>
        /// Driver steps show the driver picture instead of the phone. DownDriver runs on the UI
        /// thread and may show a message box before posting ConnectErrorUI.
        /// </summary>
        private void DownDriverUI()
        {
            this.PbConnLeft.BackgroundImage = Properties.Resources.conn_driver;
            this.PbConnWait.Visible = true;
            this.LbConnMsg.Text = "下载手机驱动中...";
            DownDriver();
        }
        private void InstallDriverUI()
        {
            this.PbConnLeft.BackgroundImage = Properties.Resources.conn_driver;
            this.PbConnWait.Visible = true;
            this.LbConnMsg.Text = "安装手机驱动中...";
            MulticastMsg(new CallbackMessageEventArgs("InstallDriver"));
        }       

        /// <summary>
        /// Opens a fixed help page on enabling debugging.
        /// </summary>
        private void LklOpenDebugExample_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BrowserHelper.BrowserOpen(@"http://bbs.phonekit.example/forum.php?mod=viewthread&tid=889");
        }

        /// <summary>
        /// Opens a fixed help page for phones that cannot be found.
        /// </summary>
        private void LklNotFindDevice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BrowserHelper.BrowserOpen(@"http://bbs.phonekit.example/forum.php?mod=viewthread&tid=154");
        }

        
        /// <summary>
        /// Fills the main panel from CurrentPhone after GetPhoneData posts ShowMainUI. In USB mode
        /// it also starts LoadResource on a background thread to push resource files to the phone.
        /// The phone picture falls back to File\default.png under the start-up folder when the
        /// cached picture cannot be loaded.
        /// </summary>
        private void ShowMainUI()
        {
            this.PlMain.Visible = true;
            this.lbMainPhoneName.Text = CurrentPhone.DeviceName;

            if (mConnMode == ConnectMode.Usb)
            {
                this.PbConnWay.Image = Properties.Resources.usb_conn;
                
                ThreadResource = new Thread(LoadResource);
                ThreadResource.IsBackground = true;
                ThreadResource.Start();
            }
            else
            {
                PbConnWay.Image = Properties.Resources.wifi_conn;
            }
            if (CurrentPhone != null)
            {
                this.lbContacts.Text = CurrentPhone.Contacts;
                this.lbMessages.Text = CurrentPhone.Messages;
                this.lbApps.Text = CurrentPhone.Apps;
                this.lbAudio.Text = CurrentPhone.Audio;
                this.lbVideo.Text = CurrentPhone.Video;
                this.lbEBooks.Text = CurrentPhone.Ebooks;
                this.lbImages.Text = CurrentPhone.Images;
                // The tray menu captions carry the phone's market name and the helper apk version,
                // so the menu shows which phone is connected.
                this.TSMIAboutMe.Text = "关于我们(" + CurrentPhone.WhoMarket + ")";
			    this.TSMIManagerPhone.Text="手机管理("+CurrentPhone.Apk_Version+")";
			    
                try
                {
                    plPhoneUI.BackgroundImage = Image.FromFile(CurrentPhone.DevicePicUrl);
                }
                catch
                { 
                    this.plPhoneUI.BackgroundImage = Image.FromFile(Application.StartupPath + "\\File\\default.png"); 
                }
                this.plPhoneUI.Visible = true;
                this.plPhoneUI.BringToFront();
                
                // Rom and Sdcard are "free,total" pairs in megabytes: field 0 is free, field 1 is
                // total, and used is total minus free. For Rom "1000,4000", total is 4000, used is
                // 3000, and the label shows 4000M total, 3000M used and 1000M free.
                double rom_total = Convert.ToDouble(CurrentPhone.Rom.Split(',')[1]);
                double rom_user = Convert.ToDouble(CurrentPhone.Rom.Split(',')[1]) - Convert.ToDouble(CurrentPhone.Rom.Split(',')[0]);
                double sd_total = Convert.ToDouble(CurrentPhone.Sdcard.Split(',')[1]);
                double sd_user = Convert.ToDouble(CurrentPhone.Sdcard.Split(',')[1]) - Convert.ToDouble(CurrentPhone.Sdcard.Split(',')[0]);
                this.lbMyPhoneDataRom.Text = "共" + rom_total + "M，已用" + rom_user + "M,剩余" + CurrentPhone.Rom.Split(',')[0] + "M";
                this.lbMyPhoneDataSD.Text = "共" + sd_total + "M，已用" + sd_user + "M,剩余" + CurrentPhone.Sdcard.Split(',')[0] + "M";

                // Bar width is the used share of the 348-pixel background bar. Continuing the
                // example, 3000 / 4000 × 348 gives 261 pixels.
                this.plPhoneVolume.Width = Convert.ToInt32((rom_user / rom_total) * 348);
                this.plSDVolume.Width = Convert.ToInt32((sd_user / sd_total) * 348);
            }
        }

        #region  Resource
        /// <summary>
        /// Thread that runs LoadResource for the phone being shown.
        /// </summary>
        System.Threading.Thread ThreadResource;
        /// <summary>
        /// Reads the resource list for the phone's market from the web API file. For each entry it
        /// takes the content from a local copy next to that file, or downloads and saves it, then
        /// pushes the file to the phone over adb. An entry with children gets its own PushResource
        /// thread once its push succeeds. A failing entry is logged and skipped, while a failure
        /// reading the list ends the whole run.
        /// </summary>
        private void LoadResource()
        {
            try
            {
                List<ResourceInterface> list = ResourceInterface.GetListRI(Config.GetWebApiFile(), CurrentPhone.WhoMarket);
                foreach (ResourceInterface ri in list)
                {
                    try
                    {
                        string FilePath = Path.GetDirectoryName(Config.GetWebApiFile()) + "\\" + ri.ResourceFileName;
                        // Resource names come from downloaded data. A name that resolves outside
                        // the web API file's folder, for example one containing ..\ segments, is
                        // logged and skipped.
                        if (!IsInResourceDir(FilePath))
                        {
                            Log.WriteLog("[ResourceContext]:Invalid resource file name:" + ri.ResourceFileName);
                            continue;
                        }
                        if (File.Exists(FilePath))
                        {
                            ri.ResourceContect = File.ReadAllText(FilePath, Encoding.UTF8);
                        }
                        else
                        {
                            // An empty download is skipped before anything is written, so nothing
                            // empty is cached or pushed.
                            string DownLoadString = HttpData.GetStringToUrl(ri.ResourceUrl);
                            if (string.IsNullOrEmpty(DownLoadString))
                            {
                                continue;
                            }
                            // Deleting first makes AppendAllText write a new file instead of
                            // adding to an old one. File.Delete does nothing when the file is
                            // absent.
                            File.Delete(FilePath);
                            File.AppendAllText(FilePath, DownLoadString);
                            ri.ResourceContect = DownLoadString;
                        }
                        if (TalvirenAdbHelper.PushData(CurrentPhone.AdbName, FilePath, ri.PhonePath, IsMorePhone))
                        {
                            if (ri.HasChild)
                            {
                                Thread tt = new Thread(PushResource);
                                tt.IsBackground = true;
                                tt.Start(ri);
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        Log.WriteLog("[ResourceContext]:Message:+"+ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("[ResourceInterface]:Message:+" + ex.Message);
            }
        }

        /// <summary>
        /// Resolves both paths with GetFullPath and requires the file path to start with the folder
        /// path plus a trailing backslash, ignoring case. Because of the trailing separator, a
        /// sibling folder whose name only begins with the same text does not match.
        /// </summary>
        private static bool IsInResourceDir(string filePath)
        {
            string baseDir = Path.GetFullPath(Path.GetDirectoryName(Config.GetWebApiFile()) + "\\");
            return Path.GetFullPath(filePath).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Pushes the children of one resource. StringToRSI turns the resource into child items.
        /// Each is stored next to the web API file under its ID, downloaded only when missing, and
        /// pushed to its phone Path. Failures are ignored per item, so one bad child does not stop
        /// the rest.
        /// </summary>
        private void PushResource(Object obj)
        {
            List<ResourceSortInterface> list = new List<ResourceSortInterface>();
            ResourceInterface RI = obj as ResourceInterface;
            if (RI == null) return;
            list = ResourceSortInterface.StringToRSI(RI);
            if (list == null) return;
            foreach (ResourceSortInterface rsi in list)
            {
                try
                {
                    string FilePath = Path.GetDirectoryName(Config.GetWebApiFile()) + "\\" + rsi.ID;
                    if (!IsInResourceDir(FilePath))
                        continue;
                    if (!File.Exists(FilePath))
                    {
                        string DownLoadString = HttpData.GetStringToUrl(rsi.Url);
                        File.Delete(FilePath);
                        File.AppendAllText(FilePath, DownLoadString);
                    }
                    if (!TalvirenAdbHelper.PushData(CurrentPhone.AdbName, FilePath, rsi.Path, IsMorePhone))
                        continue;
                }
                catch { }
            }
        }
        #endregion

        #region MainForm Event
        /// <summary>
        /// Opens the helper's index page for the phone after refreshing adb port mapping, with the
        /// same IE version warning as the tray item. Any exception, including a failed browser
        /// lookup, shows a box asking the user to install a browser.
        /// </summary>
        private void BtnMainOpenWebbrowser_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPhone == null)
                {
                    return;
                }               
                TalvirenAdbHelper.RunPortMap(CurrentPhone.AdbName,IsMorePhone);
                BrowserHelper.GetBrowser();
                if (BrowserHelper.BrowserType.ToLower().Contains("ie"))
                {
                   
                    if (Convert.ToDouble(WindowsHelper.GetIEVersion().Substring(0, 3)) < 8)
                    {
                        MessageBox.Show("" + WindowsHelper.GetIEVersion().Substring(0, 3) + "您的IE版本过低，请安装谷歌浏览器或者IE8以达到更好的体验!");
                        BrowserHelper.BrowserOpen(CurrentPhone.Address + "/index.html");
                    }
                    else
                    {
                        BrowserHelper.BrowserOpen(CurrentPhone.Address + "/index.html");
                    }
                }
                else
                {
                    BrowserHelper.BrowserOpen(CurrentPhone.Address + "/index.html");
                }
            }
            catch { MessageBoxAdm.ShowBox("未检测到系统浏览器，请安装Chrome(谷歌)浏览器"); }
        }

        /// <summary>
        /// Opens the task list file under the start-up folder in Notepad. While no phone is
        /// connected it shows a message instead.
        /// </summary>
        private void TaskAll_Click(object sender, EventArgs e)
        {
            if (CurrentPhone == null)
            {
                MessageBoxAdm.ShowBox("请先连接手机!");
                return;
            }
            // The path mixes / and \, and Windows accepts both.
            String log = Application.StartupPath + "/File/TaskList.txt";
            Process.Start("notepad.exe ", log);
        }

        /// <summary>
        /// A file dropped on the phone picture is pushed to the phone on a background thread. Drops
        /// are ignored while the main panel is hidden or when they land outside the target box. If
        /// several files are dropped, only the first is used.
        /// </summary>
        private void VelviVanMain_DragDrop(object sender, DragEventArgs e)
        {
            this.plPhoneUI.BorderStyle = BorderStyle.None;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if (!this.PlMain.Visible) return;
                // e.X and e.Y are screen coordinates, so subtracting the form's Left and Top gives
                // a position inside the window, border included. The box spans 418 to 504 across
                // and 75 to 220 down, both exclusive, around the phone picture. A drop at
                // Left+450, Top+100 falls inside.
                int X = e.X - this.Left;
                int Y = e.Y - this.Top;
                if (418 < X && X < 504 && 75 < Y && Y < 220)
                {
                    string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                    if (fileNames.Length == 0) return;
                    Thread thread = new Thread(DataToPhone);
                    thread.IsBackground = true;
                    thread.Start(fileNames[0]);
                }
            }
        }

        /// <summary>
        /// Accepts any file drag as a move. While the pointer is inside the same box DragDrop uses,
        /// the phone picture gets an outline, which DragDrop removes.
        /// </summary>
        private void VelviVanMain_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
                int X = e.X - this.Left;
                int Y = e.Y - this.Top;
                if (418 < X && X < 504 && 75 < Y && Y < 220)
                {
                    this.plPhoneUI.BorderStyle = BorderStyle.FixedSingle; 
                }
                else
                {
                    this.plPhoneUI.BorderStyle = BorderStyle.None;
                }
            }
        }

        /// <summary>
        /// Opens the fixed forum page.
        /// </summary>
        private void BtnBBS_Click(object sender, EventArgs e)
        {
            string url = "http://bbs.phonekit.example";
            BrowserHelper.BrowserOpen(url);
        }

        /// <summary>
        /// On each tick (every 2000 ms, as set in the designer) adb port mapping is re-run on a new
        /// background thread, so forwarding stays up while a USB phone is shown. Ticks do nothing
        /// without a phone or in a non-USB mode.
        /// </summary>
        private void timerForword_Tick(object sender, EventArgs e)
        {
            if (CurrentPhone == null) return;
            if (!(mConnMode == ConnectMode.Usb)) return;
            ThreadPortDetection = new Thread(PortDetectionThread);
            ThreadPortDetection.IsBackground = true;
            ThreadPortDetection.Start();
        }

        private void PortDetectionThread()
        {
            TalvirenAdbHelper.RunPortMap(CurrentPhone.AdbName,IsMorePhone);
        }

        /// <summary>
        /// The phone picture sits on the form, not inside PlMain, so it has to be hidden separately
        /// when the main panel is hidden.
        /// </summary>
        private void PlMain_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.PlMain.Visible)
            {
                this.plPhoneUI.Visible = false;
            }
        }

        /// <summary>
        /// Hover look for the PictureBox buttons. Every box first gets the generic hover
        /// background, and the four named boxes then swap in their own hover image. The large
        /// buttons keep their Image in front, so only the background behind it changes.
        /// </summary>
        private void BtnMainOpenWebbrowser_MouseHover(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;

            pb.BackgroundImage = Properties.Resources.btn_hover;
            switch (pb.Name)
            {
                case "BtnClose":
                    pb.BackgroundImage = Properties.Resources.taskbar_close_mouse;
                    break;
                case "BtnMin":
                    pb.BackgroundImage = Properties.Resources.taskbar_min_mouse;
                    break;
                case "BtnChangeDevice":
                    pb.BackgroundImage = Properties.Resources.phone_change_hover;
                    break;
                case "btn_ScreenShot":
                    pb.BackgroundImage = Properties.Resources.phone_start_screen_hover;
                    break;  
                default:
                    break;
            }
        }

        /// <summary>
        /// Restores the resting look. The background is cleared, and the four boxes with a normal
        /// image get it back; all other boxes rest with no background.
        /// </summary>
        private void BtnMainOpenWebbrowser_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;
            pb.BackgroundImage = null; 
            switch (pb.Name)
            {
                case "BtnClose":
                    pb.BackgroundImage = Properties.Resources.taskbar_close;
                    break;
                case "BtnMin":
                    pb.BackgroundImage = Properties.Resources.taskbar_min;
                    break;
                case "BtnChangeDevice":
                    pb.BackgroundImage = Properties.Resources.phone_change;
                    break;
                case "btn_ScreenShot":
                    pb.BackgroundImage = Properties.Resources.phone_start_screen;
                    break;  
                default:
                    break;
            }
        }

        /// <summary>
        /// The pressed look applies only to the left button; other buttons keep the hover image.
        /// </summary>
        private void BtnMainOpenWebbrowser_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;
            pb.BackgroundImage = Properties.Resources.btn_chick;
        }

        /// <summary>
        /// Clears the background on release. The pointer is still over the control, so the hover
        /// look returns only on the next MouseHover.
        /// </summary>
        private void BtnMainOpenWebbrowser_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;
            pb.BackgroundImage = null;
        }
        #region Phone
        /// <summary>
        /// Pressed look for the two small phone buttons. The generic image set first is replaced
        /// for both named boxes.
        /// </summary>
        private void btn_ScreenShot_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;
            pb.BackgroundImage = Properties.Resources.btn_hover;
            switch (pb.Name)
            {
                case "BtnChangeDevice":
                    pb.BackgroundImage = Properties.Resources.phone_change_click;
                    break;
                case "btn_ScreenShot":
                    pb.BackgroundImage = Properties.Resources.phone_start_screen_click;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// On release the two small phone buttons return to their normal images.
        /// </summary>
        private void btn_ScreenShot_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;
            pb.BackgroundImage = Properties.Resources.btn_hover;
            switch (pb.Name)
            {
                case "BtnChangeDevice":
                    pb.BackgroundImage = Properties.Resources.phone_change;
                    break;
                case "btn_ScreenShot":
                    pb.BackgroundImage = Properties.Resources.phone_start_screen;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Refreshes the tooltip on every mouse move. The screenshot tooltip depends on mConnMode,
        /// because btn_ScreenShot_Click works only over USB. Each move also resets the background
        /// to the normal image.
        /// </summary>
        private void btn_ScreenShot_MouseMove(object sender, MouseEventArgs e)
        {
            Control pb = sender as Control;
            switch (pb.Name)
            {
                case "BtnChangeDevice":
                    toolTip1.SetToolTip(pb, "重新连接");
                    pb.BackgroundImage = Properties.Resources.phone_change;
                    break;
                case "btn_ScreenShot":
                    if (mConnMode == ConnectMode.Usb)
                    {
                        toolTip1.SetToolTip(pb, "设备截图");
                    }
                    else
                    {
                        toolTip1.SetToolTip(pb, "截图暂时只支持USB模式");
                    }
                    pb.BackgroundImage = Properties.Resources.phone_start_screen;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Opens the help page whose address comes from Config.
        /// </summary>
        private void BtnProblem_Click(object sender, EventArgs e)
        {
            
            BrowserHelper.BrowserOpen(Config.GetTalvirenQA());
        }

        /// <summary>
        /// Restarts device detection from the main panel. It does nothing while a backup or restore
        /// panel is open, because those runs use the current phone.
        /// </summary>
        private void BtnChangeDevice_Click(object sender, EventArgs e)
        {
            if (PlRestore.Visible) return;
            if (PlRestoreImport.Visible) return;
            PlMain.Visible = false;
            plPhoneUI.Visible = false;
            MulticastMsg(new CallbackMessageEventArgs("SelectDevicesUI"));
        }

        /// <summary>
        /// Opens a screenshot window for the phone's adb name, only in USB mode and with a phone
        /// connected. Failures are logged.
        /// </summary>
        private void btn_ScreenShot_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPhone == null) return;
                if (!(mConnMode == ConnectMode.Usb)) return;
                PhoneScreen ps = new PhoneScreen(CurrentPhone.AdbName);
                ps.Show();
            }
            catch(Exception ex){
                BelriLin.Utility.Log.WriteLog("[btn_ScreenShot_Click]:" + ex.Message);
            }
        }
        #endregion

        #endregion
        #endregion
        #region Export
        /// <summary>
        /// Opens the backup panel with all three items ticked and labelled with the phone's counts.
        /// The first time, the folder defaults to a new subfolder of the start-up folder named from
        /// the device name without spaces, an underscore and a yyyyMMddhhmmss stamp (12-hour hh),
        /// ending in a backslash; later openings keep the previous text. Nothing happens while
        /// either panel is open.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            if (PlRestore.Visible) return;
            if (PlRestoreImport.Visible) return;

            if (string.IsNullOrEmpty(TbRestorePath.Text))
            {
                TbRestorePath.Text = Application.StartupPath + "\\" + CurrentPhone.DeviceName.Replace(" ", "") + "_" + DateTime.Now.ToString("yyyyMMddhhmmss") + "\\";
            }
            this.IsReport = false;
            this.PlRestore.Visible = true;
            this.PlRestore.BringToFront();
            CbRestoreApps.Checked = true;
            CbRestoreContacts.Checked = true;
            CbRestoreMessages.Checked = true;
            CbRestoreContacts.Text = "联系人(" + CurrentPhone.Contacts + ")";
            CbRestoreMessages.Text = "短信(" + CurrentPhone.Messages + ")";
            CbRestoreApps.Text = "应用(" + CurrentPhone.Apps + ")";
        }


        /// <summary>
        /// Backup button. An empty folder puts a prompt in the title. After a finished run
        /// (IsReport) the click closes the report. Otherwise the button and options are locked, the
        /// wait icon is shown, and Export starts on ThreadRestore; the controls stay locked until
        /// ShowText or CloseReport releases them.
        /// </summary>
        private void BtnRestore_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TbRestorePath.Text.Trim()))
            {
                LbRestoreTitle.Text = "请先选择备份的目录";
                return;
            }
            if (IsReport)
            {
                this.PlRestore.Visible = false;
                CloseReport();
            }
            else
            {
                PbExportWaitIco.Visible = true;
                BtnRestore.BackgroundImage = Properties.Resources.export_btn_enable;
                BtnRestore.Enabled = false;
                PlRestoreTop.Enabled = false;
                ThreadRestore = new Thread(Export);
                ThreadRestore.IsBackground = true;
                ThreadRestore.Start();
            }
        }
        #region UI
        /// <summary>
        /// Lets the user pick the backup folder. A trailing backslash is added because the code
        /// that uses the path appends names straight onto it. Moving the caret to the end keeps the
        /// tail of a long path visible in the read-only box.
        /// </summary>
        private void LkRestorePathChange_Click(object sender, EventArgs e)
        {
            FolderDialog fd = new FolderDialog();
            if (fd.DisplayDialog() == DialogResult.OK)
            {
                this.TbRestorePath.Text = fd.Path + "\\";
            }
            TbRestorePath.SelectionStart = TbRestorePath.Text.Length;
        }

        /// <summary>
        /// Thread of the running backup or restore; CloseReport aborts it when a panel is closed.
        /// </summary>
        System.Threading.Thread ThreadRestore;
        /// <summary>
        /// Applies backup progress. e.obj names the item and phase. Start moves the wait icon
        /// beside the contacts, messages or apps row (y 54, 80, 106). Msg writes e.Msg into that
        /// row's label, and End shows the label. For apps, Msg also shows the label so the running
        /// count is visible.
        /// </summary>
        private void ExportUI(CallbackMessageEventArgs e)
        {
            string str = e.Msg;
            switch (e.obj.ToString())
            {
                case "StartC":
                    PbExportWaitIco.Location = new Point(126, 54);
                    break;
                case "MsgC":
                    this.LbExportC.Text = str;
                    break;
                case "EndC":
                    LbExportC.Visible = true;
                    break;
                case "StartM":
                    PbExportWaitIco.Location = new Point(126, 80);
                    break;
                case "MsgM":
                    this.LbExportM.Text = str;
                    break;
                case "EndM":
                    LbExportM.Visible = true;
                    break;
                case "StartA":
                    PbExportWaitIco.Location = new Point(126, 106);
                    break;
                case "MsgA":
                    this.LbExportA.Visible = true;
                    this.LbExportA.Text = str;
                    break;
                case "EndA":
                    LbExportA.Visible = true;
                    break;
            }
        }
        #region ReportUI
        /// <summary>
        /// Shared by the close buttons of both the backup and the restore panel.
        /// </summary>
        private void BtnCloseImport_Click(object sender, EventArgs e)
        {
            CloseReport();
        }

        /// <summary>
        /// Returns both panels to idle, whichever one is open. It aborts the worker, hides the
        /// result labels and wait icons, re-enables buttons and options, and restores the normal
        /// button images. IsReport is left as it is; the export and import buttons clear it when a
        /// panel opens again.
        /// </summary>
        private void CloseReport()
        {
            // Stops a run that is still going; aborting a thread that has already ended has no
            // effect.
            if(ThreadRestore != null)ThreadRestore.Abort();

            this.PlRestoreTop.Enabled = true;
            this.PlRestore.Visible = false;
            BtnRestore.Visible = true;

            this.LbExportA.Visible = false;
            this.LbExportC.Visible = false;
            this.LbExportM.Visible = false;
            this.PbExportWaitIco.Visible = false;
            this.BtnRestore.BackgroundImage = Properties.Resources.export_btn;
            this.BtnRestore.Enabled = true;
            this.LbImportA.Visible = false;
            this.LbImportC.Visible = false;
            this.LbImportM.Visible = false;
            BtnRestoreImport.Enabled = true;
            this.PlRestoreImport.Visible = false;
            this.PlRestoreImportTop.Enabled = true;
            
            this.PbImportWaitIco.Visible = false;
            BtnRestoreImport.BackgroundImage = Properties.Resources.import_btn;
        }
        /// <summary>
        /// Pressed look for the Panel buttons of both panels. When IsReport holds, the backup and
        /// restore buttons show report-close images, because a click then closes the report.
        /// </summary>
        private void plImportFilePath_MouseDown(object sender, MouseEventArgs e)
        {
            Panel pb = sender as Panel;
            if (pb == null) return;
            switch (pb.Name)
            {
                case "plImportFilePath":
                    pb.BackgroundImage = Properties.Resources.file_btn_click;
                    break;
                case "LkRestorePathChange":
                    pb.BackgroundImage = Properties.Resources.file_btn_click;
                    break;
                case "BtnRestoreImport":
                    if (!IsReport)
                    {         
                        pb.BackgroundImage = Properties.Resources.import_btn_click; 
                    }
                    else
                    {
                        pb.BackgroundImage = Properties.Resources.report_close_click; 
                    }
                    break;
                case "BtnRestore":
                    if (IsReport)
                    {
                        pb.BackgroundImage = Properties.Resources.report_close;
                    }
                    else
                    {
                        pb.BackgroundImage = Properties.Resources.export_btn_click;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Release look: the file buttons return to normal, and the backup and restore buttons
        /// follow IsReport as on press.
        /// </summary>
        private void plImportFilePath_MouseUp(object sender, MouseEventArgs e)
        {   
            Panel pb = sender as Panel;
            if (pb == null) return;
            switch (pb.Name)
            {
                case "plImportFilePath":
                    pb.BackgroundImage = Properties.Resources.file_btn;
                    break;
                case "LkRestorePathChange":
                    pb.BackgroundImage = Properties.Resources.file_btn;
                    break;
                case "BtnRestoreImport":
                    if (!IsReport)
                    {         
                        pb.BackgroundImage = Properties.Resources.import_btn; 
                    }
                    else
                    {
                        pb.BackgroundImage = Properties.Resources.report_close;
                    }
                    break;
                case "BtnRestore":
                    if (IsReport)
                    {
                        pb.BackgroundImage = Properties.Resources.report_close;
                    }
                    else
                    {
                        pb.BackgroundImage = Properties.Resources.export_btn;
                    }
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Hover look for the Panel buttons; the two close buttons get the highlighted close image.
        /// </summary>
        private void plImportFilePath_MouseHover(object sender, EventArgs e)
        {
            Panel pb = sender as Panel;
            if (pb == null) return;
            switch (pb.Name)
            {
                case "plImportFilePath":
                    pb.BackgroundImage = Properties.Resources.file_btn_hover;
                    break;
                case "LkRestorePathChange":
                    pb.BackgroundImage = Properties.Resources.file_btn_hover;
                    break;
                case "BtnRestoreImport":
                    if (!IsReport)
                    {         
                        pb.BackgroundImage = Properties.Resources.import_btn_hover; 
                    }
                    else
                    {
                        pb.BackgroundImage = Properties.Resources.report_close_hover;
                    }
                    break;
                case "BtnRestore":
                    if (IsReport)
                    {
                        pb.BackgroundImage = Properties.Resources.report_close_hover;
                    }
                    else
                    {
                        pb.BackgroundImage = Properties.Resources.export_btn_hover;
                    }
                    break;
                case "BtnCloseImport":
                    pb.BackgroundImage = Properties.Resources.taskbar_close_mouse;
                    break;
                case "BtnRestoreClose":
                    pb.BackgroundImage = Properties.Resources.taskbar_close_mouse;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Resting look for the Panel buttons, using the same IsReport rule as the other handlers.
        /// </summary>
        private void plImportFilePath_MouseLeave(object sender, EventArgs e)
        {
            Panel pb = sender as Panel;
            if (pb == null) return;
            switch (pb.Name)
            {
                case "plImportFilePath":
                    pb.BackgroundImage = Properties.Resources.file_btn;
                    break;
                case "LkRestorePathChange":
                    pb.BackgroundImage = Properties.Resources.file_btn;
                    break;
                case "BtnRestoreImport":
                    if (!IsReport)
                    {         
                        pb.BackgroundImage = Properties.Resources.import_btn; 
                    }
                    else
                    {
                        pb.BackgroundImage = Properties.Resources.report_close; 
                    }
                    break;
                case "BtnRestore":
                    if (IsReport)
                    {
                        pb.BackgroundImage = Properties.Resources.report_close;
                    }
                    else
                    {
                        pb.BackgroundImage = Properties.Resources.export_btn;
                    }
                    break;
                case "BtnCloseImport":
                    pb.BackgroundImage = Properties.Resources.taskbar_close;
                    break;
                case "BtnRestoreClose":
                    pb.BackgroundImage = Properties.Resources.taskbar_close;
                    break;
                default:
                    break;
            }
        }

                #endregion
        #endregion
        #region Import
        /// <summary>
        /// Opens the restore panel. An empty folder box is filled from RestoreFilePath in
        /// config.xml, which Export writes, so the last backup folder is offered first. ImportCheck
        /// then ticks only the items found there.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            if (PlRestore.Visible) return;
            if (PlRestoreImport.Visible) return;
            if (string.IsNullOrEmpty(TbRestoreImportPath.Text)) TbRestoreImportPath.Text = ReadConfig("RestoreFilePath");
            this.PlRestoreImport.Visible = true;
            this.PlRestoreImport.BringToFront();
            IsReport = false;
            this.LbRestoreImportTitle.Text = "还原项目";
            ImportCheck();
        }

        /// <summary>
        /// Restore button, mirroring BtnRestore_Click: after a finished run it closes the report,
        /// otherwise it locks the panel and starts Import on ThreadRestore. An empty path does
        /// nothing.
        /// </summary>
        private void BtnRestoreImport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TbRestoreImportPath.Text.Trim()))
            {
                return;
            }
            if (IsReport)
            {
                PlRestoreImport.Visible = false;
                CloseReport();
            }
            else
            {
                BtnRestoreImport.BackgroundImage = Properties.Resources.import_btn_enable;
                PlRestoreImportTop.Enabled = false;
                BtnRestoreImport.Enabled = false;
                PbImportWaitIco.Visible = true;
                ThreadRestore = new Thread(Import);
                ThreadRestore.IsBackground = true;
                ThreadRestore.Start();
            }
        }

        /// <summary>
        /// Picks the folder to restore from and adds the trailing backslash. When fd.Path is empty,
        /// ImportCheck is not run again.
        /// </summary>
        private void plImportFilePath_Click(object sender, EventArgs e)
        {
            FolderDialog fd = new FolderDialog();
            if (fd.DisplayDialog() == DialogResult.OK)
            {
                TbRestoreImportPath.Text = fd.Path + "\\";
            }
            if (string.IsNullOrEmpty(fd.Path)) return;
            ImportCheck();
        }     

        #region UI
        /// <summary>
        /// Restore counterpart of ExportUI, with the wait icon rows at y 92, 118 and 144.
        /// </summary>
        private void ImportUI(CallbackMessageEventArgs e)
        {
            string str = e.Msg;
            switch(e.obj.ToString())
            {                
                case "StartC":
                    PbImportWaitIco.Location = new Point(104, 92);
                    break;
                case "MsgC":
                    this.LbImportC.Text = str;
                    break;
                case "EndC":
                    LbImportC.Visible = true;
                    break;
                case "StartM":
                    PbImportWaitIco.Location = new Point(104, 118);
                    break;
                case "MsgM":
                    this.LbImportM.Text = str;
                    break;
                case "EndM":
                    LbImportM.Visible = true;
                    break;
                case "StartA":
                    PbImportWaitIco.Location = new Point(104, 144);
                    break;
                case "MsgA":
                    this.LbImportA.Visible = true;
                    this.LbImportA.Text = str;
                    break;
                case "EndA":
                    LbImportA.Visible = true;
                    break;                
            }
        }

        #endregion
        #endregion

        #region Export
        /// <summary>
        /// Step last dispatched by Message. DeviceChange reads it to decide whether a device change
        /// may restart detection.
        /// </summary>
        private CurrentTask currentTask;
        
        /// <summary>
        /// Worker that picks the adb device to use. When devices are listed, it takes the first
        /// one, or with several the first that SetWorkDevice accepts, then goes to ConnectErrorUI
        /// if that device is offline or to TestTalvirenUI. With no devices it asks the user to
        /// enable debugging, or, once IsOpenDebug is set, checks the USB driver in SelectDriver.
        /// </summary>
        private void SelectDevices(object obj)
        {
            //重启ADB获取手机列表
            mDeviceMgr.mService.RestartAdb();
            // Restarting adb first makes the device list fresh, so a phone plugged in since the
            // last attempt shows up.
            AndroidList = mDeviceMgr.GetAndroidDevices(true);
            List<DeviceInfo> deviceInfoList = mDeviceMgr.mService.GetAvailableDevices();
            if (deviceInfoList.Count > 0)
            {
                currentDevice = deviceInfoList[0];
                // With two or more devices, adb needs a work device. The first is tried; if it is
                // refused, every device is tried in turn, and each refusal sets IsMorePhone false
                // while a match sets it true and stops. With devices A and B where only B is
                // accepted: A fails, B succeeds, and currentDevice becomes B with IsMorePhone
                // true.
                if (deviceInfoList.Count > 1)
                {
                    IsMorePhone = true;
                    if (!mDeviceMgr.mService.SetWorkDevice(deviceInfoList[0].Name))
                    {
                        foreach (DeviceInfo info in deviceInfoList)
                        {
                            if (mDeviceMgr.mService.SetWorkDevice(info.Name))
                            {
                                currentDevice = info;
                                IsMorePhone = true;
                                break;
                            }
                            IsMorePhone = false;
                        }
                    }
                }
                // The chosen device is looked up in the service's offline list.
                if (mDeviceMgr.mService.mOfflineDevices.Contains(currentDevice))
                {
                    Log.WriteLog("[SelectDevices]:AndroidDevice is Offline");
                    MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                }
                else
                {
                    Log.WriteLog("[SelectDevices]:a few deviceInfoList");
                    MulticastMsg(new CallbackMessageEventArgs("TestTalvirenUI"));
                }
            }
            else
            {
                Log.WriteLog("[SelectDevices]:not have deviceInfoList");
                if (!IsOpenDebug)
                {
                    Log.WriteLog("[SelectDevices]:Debug Not Open");
                    MulticastMsg(new CallbackMessageEventArgs("OpenDebugUI"));
                }
                else
                {
                    MulticastMsg(new CallbackMessageEventArgs("SelectDriver"));
                }
            }
        }

        /// <summary>
        /// Worker for the case where adb sees no device but debugging is said to be on. It inspects
        /// the USB device and its driver to choose between a driver download, the error screen, or
        /// continuing with TestTalvirenUI. Any exception, including a device missing from the
        /// properties list, ends in ConnectErrorUI.
        /// </summary>
        private void SelectDriver(object obj)
        {
            mDeviceMgr.IsInstallingDriver();
            try
            {
                 AndroidList = mDeviceMgr.GetAndroidDevices(true);
                if (AndroidList.Count == 0)
                {
                   Log.WriteLog("[SelectDriver]:not have AndroidList");
                    MulticastMsg(new CallbackMessageEventArgs("NotFindDeviceUI"));
                    return; 
                }
                Dictionary<string, DeviceProperties> lists = DeviceHelper.GetDevicePropertiesList();
                // The first USB device is tried. If it has no properties entry, the list is read
                // again after one second and the last device that has an entry is used. If none
                // has one, the lookup below throws and the catch shows the error screen.
                CurrentAndroidDevice = AndroidList[0];
                if (!lists.ContainsKey(CurrentAndroidDevice.deviceID))
                {
                    Thread.Sleep(1000);
                    lists.Clear();
                    lists = DeviceHelper.GetDevicePropertiesList();
                    foreach (AndroidDevice AD in AndroidList)
                    {
                        if (lists.ContainsKey(AD.deviceID))
                        {
                            CurrentAndroidDevice = AD;
                        }
                    }
                }
                DeviceProperties deviceProper = lists[CurrentAndroidDevice.deviceID];
                DeviceProperties.CompatibleIdItem.DriverState adbState = deviceProper.adbDriverState;

                bool isCheckDriver = false;
                DeviceInfo.STATE state = mDeviceMgr.DetectDeviceState(CurrentAndroidDevice, ref isCheckDriver);
                // A device that is offline, or not connected with an adb driver that failed to
                // install, gets one adb restart and a fresh state check before the decision.
                if (state == DeviceInfo.STATE.OFFLINE || (state == DeviceInfo.STATE.NOTCONNECTED && adbState == DeviceProperties.CompatibleIdItem.DriverState.FailedInstall))
                {
                    mDeviceMgr.mService.RestartAdb();
                    state = mDeviceMgr.DetectDeviceState(CurrentAndroidDevice, ref isCheckDriver);
                }
                // Both ONLINE and OFFLINE lead to the error screen here; only the other states go
                // on to the debug and driver checks.
                if (state == DeviceInfo.STATE.ONLINE)
                {
                    Log.WriteLog("[SelectDriver]:DeviceInfo STATE ONLINE");
                    MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                    return;
                }
                else if (state == DeviceInfo.STATE.OFFLINE)
                {
                    Log.WriteLog("[SelectDriver]:DeviceInfo STATE OFFLINE");
                    MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                    return;
                }
                // The debug state is read once more after one second. If debugging is still off,
                // three specific vendor IDs (one also checked for a product ID) lead to a driver
                // download, and any other device ends on the error screen.
                if (!deviceProper.isAdbDebugEnabled)
                {
                    Thread.Sleep(1000);
                    lists = DeviceHelper.GetDevicePropertiesList();
                    if (lists.ContainsKey(CurrentAndroidDevice.deviceID))
                    {
                        deviceProper = lists[CurrentAndroidDevice.deviceID];
                        adbState = deviceProper.adbDriverState;
                    }
                    if (!deviceProper.isAdbDebugEnabled)
                    {
                        if (DeviceHelper.GetVid(CurrentAndroidDevice.deviceID).ToLower() == "19d2" && DeviceHelper.GetPid(CurrentAndroidDevice.deviceID).ToLower() == "0250")
                        {
                            Log.WriteLog("[SelectDriver]:ZTE is not Open");
                            MulticastMsg(new CallbackMessageEventArgs("DownDriverUI"));
                            return;
                        }
                        else if (DeviceHelper.GetVid(CurrentAndroidDevice.deviceID).ToLower() == "22b8")
                        {
                            Log.WriteLog("[SelectDriver]:Motorola is not Open");
                            MulticastMsg(new CallbackMessageEventArgs("DownDriverUI"));
                            return;
                        }
                        else if (DeviceHelper.GetVid(CurrentAndroidDevice.deviceID).ToLower() == "04e8")
                        {
                            Log.WriteLog("[SelectDriver]:Samsung is not Open");
                            MulticastMsg(new CallbackMessageEventArgs("DownDriverUI"));
                            return;
                        }
                        else
                        {
                            Log.WriteLog("[SelectDriver]:Debug is not Open");
                            MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                            return;
                        }
                    }
                }
                // Finally adb is restarted and asked again. Any listed device goes on to
                // TestTalvirenUI, using the same work-device choice as SelectDevices; an empty
                // list leads to a driver download.
                mDeviceMgr.mService.RestartAdb();
                List<DeviceInfo> deviceInfoList = mDeviceMgr.mService.GetAvailableDevices();
                if (deviceInfoList.Count > 0)
                {
                    currentDevice = deviceInfoList[0];
                    if (deviceInfoList.Count > 1)
                    {
                        IsMorePhone = true;
                        if (!mDeviceMgr.mService.SetWorkDevice(deviceInfoList[0].Name))
                        {
                            foreach (DeviceInfo info in deviceInfoList)
                            {
                                if (mDeviceMgr.mService.SetWorkDevice(info.Name))
                                {
                                    currentDevice = info;
                                    break;
                                }
                                IsMorePhone = false;
                            }
                        }
                    }
                    Log.WriteLog("[SelectDriver]:a few AndroidDevice");
                    MulticastMsg(new CallbackMessageEventArgs("TestTalvirenUI"));
                }
                else
                {
                    MulticastMsg(new CallbackMessageEventArgs("DownDriverUI"));
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("[SelectDriver]:" + ex.Message);
                MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
            }
        }

        /// <summary>
        /// Worker: with a device chosen, DetectTalviren decides whether the helper app is
        /// installed. Installed leads to the status check, missing leads to a download, and with no
        /// device nothing is posted.
        /// </summary>
        private void TestTalviren(object obj)
        {
            if (currentDevice != null)
            {
                if (mDeviceMgr.DetectTalviren(IsMorePhone))
                {
                    Log.WriteLog("[TestTalviren]:AndroidDevice is hava Talviren");
                    MulticastMsg(new CallbackMessageEventArgs("TestPhoneStatusUI"));
                }
                else
                {
                    Log.WriteLog("[TestTalviren]:AndroidDevice not has Talviren");
                    MulticastMsg(new CallbackMessageEventArgs("DownTalvirenUI"));
                }
            }
        }

        /// <summary>
        /// Sets up the download of the helper apk to Config.GetAdmFile on the UI thread. Only event
        /// wiring happens here: progress updates the status text, and the state event moves the
        /// flow on.
        /// </summary>
        private void DownTalviren()
        {
            BelriLin.Utility.Log.WriteLog("[DownTalviren]:DownLoad Talviren");
            Downloader dl = new Downloader(Config.GetAdmDownAddress(), Config.GetAdmFile());
            dl.DownLoadProgressListener += new EventHandler(downloader_DownLoadProgressListener);
            dl.StateListener += new EventHandler(downloader_StateListener);
        }

        /// <summary>
        /// Every state event posts InstallTalvirenUI, and InstallTalviren then reads the downloaded
        /// file.
        /// </summary>
        private void downloader_StateListener(object sender, EventArgs e)
        {
            MulticastMsg(new CallbackMessageEventArgs("InstallTalvirenUI"));
        }

        /// <summary>
        /// Puts the download percentage into the status line: a ProgressPercentage of 37 shows as
        /// (37%).
        /// </summary>
        private void downloader_DownLoadProgressListener(object sender, EventArgs e)
        {
            Downloader d = sender as Downloader;
            if (d != null)
            {
                this.LbConnMsg.Text = "下载手机安豆苗(" + d.ProgressPercentage.ToString() + "%)...";
            }

        }

        /// <summary>
        /// Worker that installs the downloaded apk through adb. The result counts as success when
        /// it contains "success" or contains none of "error", "failed" and "failure", so an empty
        /// result passes and "Failure [...]" does not. After a failure: if the helper is already
        /// there the flow goes back to TestTalvirenUI; if it answers after port mapping it goes to
        /// GetPhoneDataUI; otherwise it goes to the error screen.
        /// </summary>
        private void InstallTalviren(object obj)
        {
           BelriLin.Utility.Log.WriteLog("[InstallTalviren]:Install Talviren");
            string result = mDeviceMgr.mService.Install(Config.GetAdmFile(), true, IsMorePhone);
            if (result.ToLower().Contains("success") || (!result.ToLower().Contains("error") && !result.ToLower().Contains("failed") && !result.ToLower().Contains("failure")))
            {
               BelriLin.Utility.Log.WriteLog("[InstallTalviren]:Install Talviren Success");
                MulticastMsg(new CallbackMessageEventArgs("TestPhoneStatusUI"));
            }
            else
            {
               BelriLin.Utility.Log.WriteLog("[InstallTalviren]:Install Talviren Failure:"+result);
                if (mDeviceMgr.DetectTalviren(IsMorePhone))
                {
                    MulticastMsg(new CallbackMessageEventArgs("TestTalvirenUI"));
                }
                else
                {
                    mDeviceMgr.mService.RunPortMap(IsMorePhone);
                    if (mDeviceMgr.TalvirenIsRun(BelriLin.Utility.Config.GetPing(currentDevice.Address)))
                    {
                        MulticastMsg(new CallbackMessageEventArgs("GetPhoneDataUI"));
                    }
                    else
                    {
                        MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the USB driver package for CurrentAndroidDevice. On 64-bit Windows it shows a
        /// message box and then the error screen; a device with no DriverPath goes straight to the
        /// error screen. Otherwise the package is downloaded into the local driver folder under its
        /// own file name, and the state event later posts InstallDriverUI.
        /// </summary>
        public void DownDriver()
        {
            BelriLin.Utility.Log.WriteLog("[DownDriver]:DownLoad Driver");
            //检测是否为64位系统
            if (WindowsHelper.GetWindowsBit() == OSBit.OS64Bits)
            {
                BelriLin.Utility.Log.WriteLog("[DownDriver]:Don't support 64Bits ");
                MessageBox.Show("安豆苗当前暂时只支持32位系统自动安装驱动", "安豆苗提示");
                MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
            }
            else
            {
                string path = CurrentAndroidDevice.physicalDevice.DriverPath;
                if (string.IsNullOrEmpty(path))
                {
                    BelriLin.Utility.Log.WriteLog("[DownDriver]:Is not DriverPath");
                    MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                    return;
                }
                Downloader dl = new Downloader(BelriLin.Utility.Config.GetDriverServerPath(path), BelriLin.Utility.Config.GetDriverLocalPath(Path.GetFileName(path)));
                dl.StateListener += new EventHandler(dl_StateListener);
                dl.DownLoadProgressListener += new EventHandler(dl_DownLoadProgressListener);
            }
        }

        /// <summary>
        /// Puts the driver download percentage into the status line.
        /// </summary>
        private void dl_DownLoadProgressListener(object sender, EventArgs e)
        {
            Downloader d = sender as Downloader;
            if (d != null)
            {
                this.LbConnMsg.Text = "下载手机驱动(" + d.ProgressPercentage.ToString() + "%)...";
            }
        }

        private void dl_StateListener(object sender, EventArgs e)
        {
            MulticastMsg(new CallbackMessageEventArgs("InstallDriverUI"));
        }

        /// <summary>
        /// Worker that installs the downloaded driver. The package must exist and be at least
        /// 100000 bytes. A zip is unpacked, and its start file must then exist and be at least 1000
        /// bytes. An .inf start file is installed with UpdateDriver against the device's instance
        /// ID; any other start file is launched as a program after a notice, and the flow waits on
        /// the not-found screen. Exceptions end on the error screen.
        /// </summary>
        private void InstallDriver(object obj)
        {
            try
            {
                BelriLin.Utility.Log.WriteLog("[InstallDriver]:Install Driver");
                // packagePath is the downloaded archive; driverFile is the start file expected
                // after unpacking. Both are in the local driver folder.
                string packagePath = BelriLin.Utility.Config.GetDriverLocalPath(Path.GetFileName(CurrentAndroidDevice.physicalDevice.DriverPath));
                string driverFile = BelriLin.Utility.Config.GetDriverLocalPath(CurrentAndroidDevice.physicalDevice.DriverFile);
                
                //无效地文件判断
                if (!File.Exists(packagePath))
                {
                    BelriLin.Utility.Log.WriteLog("[InstallDriver]:Device File exists");
                    MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                    return;
                }
                String instanceID = "";
                FileInfo packageInfo = new FileInfo(packagePath);
                if (packageInfo.Length < 100000)
                {
                    BelriLin.Utility.Log.WriteLog("[InstallDriver]:Device File length less than 100k");
                    MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                    return;
                }
                if (Path.GetExtension(packagePath) == ".zip")
                {
                    //解压缩安装包
                    BelriLin.Utility.Log.WriteLog("[InstallDriver]: Unzip device file");
                    BelriLin.UnZipClass.UnZipFiles(packagePath, false);
                    //解压缩后无效文件判断
                    if (!File.Exists(driverFile))
                    {
                        BelriLin.Utility.Log.WriteLog("[InstallDriver]: Unzip device start file");
                        MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                        return;
                    }
                    FileInfo driverFileInfo = new FileInfo(driverFile);
                    if (driverFileInfo.Length < 1000)
                    {
                        BelriLin.Utility.Log.WriteLog("[InstallDriver]:Device start file length less than 1k");
                        MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                        return;
                    }
                    //获取解压缩地址成功，并验证有效性
                    if (Path.GetExtension(driverFile).ToLower() == ".inf")
                    {
                        //获取驱动列表
                        BelriLin.Utility.Log.WriteLog("[InstallDriver]:Device start file is INF");
                        Dictionary<string, DeviceProperties> lists = DeviceHelper.GetDevicePropertiesList();
                        DeviceProperties deviceProper = lists[CurrentAndroidDevice.deviceID];
                        //获取驱动id
                        foreach (DeviceProperties.CompatibleIdItem item in deviceProper.compatibleIdList)
                        {
                            // The instance ID comes from the last compatible ID whose driver is
                            // neither installed nor failed, cut at its last backslash, so "A\B\C"
                            // gives "A\B". If no item qualifies, instanceID stays empty.
                            if (item.installedState != DeviceProperties.CompatibleIdItem.DriverState.Installed && item.installedState != DeviceProperties.CompatibleIdItem.DriverState.FailedInstall)
                            {
                                instanceID = item.instanceId.Substring(0, item.instanceId.LastIndexOf('\\'));
                            }
                        }                       
                        //安装驱动
                        string upResult = mDeviceMgr.mService.UpdateDriver(driverFile, instanceID);
                        mDeviceMgr.IsInstallingDriver();
                        // Success means the result contains "successfully". The driver folder is
                        // then deleted, and after a two-second wait for the device to come up,
                        // detection restarts from SelectDevicesUI.
                        if (upResult.ToLower().Contains("successfully"))
                        {
                            BelriLin.Utility.Log.WriteLog("[InstallDriver]:Device Install successfully");
                            if (Directory.Exists(Config.GetDriverDir())) Directory.Delete(Config.GetDriverDir(), true);

                            Thread.Sleep(2000);
                            MulticastMsg(new CallbackMessageEventArgs("SelectDevicesUI"));
                        }
                        else
                        {
                            BelriLin.Utility.Log.WriteLog("[InstallDriver]:Device Install Failure:" + upResult);
                            // adb may still see the phone after a failed update, so the device
                            // list is rebuilt as in SelectDevices, and the flow continues with
                            // TestTalvirenUI if any device is listed.
                            mDeviceMgr.mService.RestartAdb();
                            List<DeviceInfo> deviceInfoList = mDeviceMgr.mService.GetAvailableDevices();
                            if (deviceInfoList.Count > 0)
                            {
                                currentDevice = deviceInfoList[0];
                                if (deviceInfoList.Count > 1)
                                {
                                    IsMorePhone = true;
                                    if (!mDeviceMgr.mService.SetWorkDevice(deviceInfoList[0].Name))
                                    {
                                        foreach (DeviceInfo info in deviceInfoList)
                                        {
                                            if (mDeviceMgr.mService.SetWorkDevice(info.Name))
                                            {
                                                currentDevice = info;
                                                IsMorePhone = true;
                                                break;
                                            }
                                            IsMorePhone = false;
                                        }
                                    }
                                }
                                MulticastMsg(new CallbackMessageEventArgs("TestTalvirenUI"));
                            }
                            else
                            {
                                MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                            }
                        }
                        return;
                    }
                }
                //所安装的文件为可执行文件
                BelriLin.Utility.Log.WriteLog("[InstallDriver]:Device start file is exe");
                // The notice is shown before the program starts, telling the user to finish the
                // driver installer and replug the phone if needed.
                MessageBoxAdm.ShowBox("安豆苗提示", "请按照驱动软件提示完成安装驱动过程,安装成功后如无法连接，请重新插拔下手机！", true);
                Process.Start(driverFile);
                MulticastMsg(new CallbackMessageEventArgs("NotFindDeviceUI"));
            }
            catch (Exception e)
            {
                BelriLin.Utility.Log.WriteLog("[InstallDriver]:Exception:" + e.Message);
                MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
                return;
            }
        }

        /// <summary>
        /// Worker: maps ports and pings the helper at the device address. If it answers, the flow
        /// goes to GetPhoneDataUI; if not, to StartPhoneTalvirenUI.
        /// </summary>
        private void TestPhoneStatus(object obj)
        {
            if(currentDevice !=null)
            {
                mDeviceMgr.mService.RunPortMap(IsMorePhone);
                if(mDeviceMgr.TalvirenIsRun(BelriLin.Utility.Config.GetPing(currentDevice.Address)))
                {
                    BelriLin.Utility.Log.WriteLog("[TestPhoneStatus]:Talviren is Running");
                    MulticastMsg(new CallbackMessageEventArgs("GetPhoneDataUI"));
                }
                else
                {
                    BelriLin.Utility.Log.WriteLog("[TestPhoneStatus]:Talviren is not Run");
                    MulticastMsg(new CallbackMessageEventArgs("StartPhoneTalvirenUI"));
                }
            }
        }

        /// <summary>
        /// Worker: asks adb to start the helper, then pings it up to 20 times, two seconds apart,
        /// about 40 seconds at most, before showing the error screen. A start command that fails
        /// goes to the error screen without pinging.
        /// </summary>
        private void StartPhoneTalviren(object obj)
        {
            if(currentDevice!=null)
            {
                BelriLin.Utility.Log.WriteLog("[TestPhoneStatus]:Start Talviren");
                if (mDeviceMgr.StartTalviren(IsMorePhone))
                {
                    for (int i = 0; i < 20; i++)
                    {
                        StartCount++;
                        if (mDeviceMgr.TalvirenIsRun(BelriLin.Utility.Config.GetPing(currentDevice.Address)))
                        {
                            MulticastMsg(new CallbackMessageEventArgs("GetPhoneDataUI"));
                            return;
                        }
                        Thread.Sleep(2000);
                    }
                }
                MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
            }
        }

        /// <summary>
        /// Worker: builds CurrentPhone from the device's address and adb name, downloads its web
        /// API data and picture in the same way as DetectADM, queues a model statistics report, and
        /// posts ShowMainUI. Any exception, such as a failed web API download, ends on the error
        /// screen.
        /// </summary>
        private void GetPhoneData(object obj)
        {
            try
            {
                BelriLin.Utility.Log.WriteLog("[GetPhoneData]:Get Phone Data");
                if (currentDevice != null)
                {
                    CurrentPhone = new Phone(currentDevice.Address, currentDevice.Name);
                    //获取手机信息
                    WebClient wc = new WebClient();
                    wc.DownloadFile(new Uri(BelriLin.Utility.Config.GetWebApi(CurrentPhone.Address)), BelriLin.Utility.Config.GetWebApiFile());
                    wc.Dispose();
                    //获取手机界面
                    try
                    {
                        string pp = BelriLin.Utility.Config.GetPhoneUiDir() + CurrentPhone.DevicePicUrl;
                        if (!File.Exists(pp))
                        {
                            WebClient wp = new WebClient();
                            wp.DownloadFile(new Uri(BelriLin.Utility.Config.GetPhoneUiServerAddr()+CurrentPhone.DevicePicUrl), pp);
                            wp.Dispose();
                        }
                        CurrentPhone.DevicePicUrl = pp;
                    }
                    catch
                    { CurrentPhone.DevicePicUrl = BelriLin.Utility.Config.GetPhoneUiDefault(); }

                    //向服务器提交机型统计
                    Dictionary<string, DeviceProperties> lists = DeviceHelper.GetDevicePropertiesList();
                    // The keys of all known USB devices are joined, each followed by "|*|*|": keys
                    // "X" and "Y" give "X|*|*|Y|*|*|".
                    string DeviceInfoList = "";
                    foreach (KeyValuePair<string, DeviceProperties> pair in lists)
                    {
                        DeviceInfoList += pair.Key + "|*|*|";
                    }
                    // Report fields are separated by three spaces: the device name with spaces
                    // turned into underscores, the key list, the MAC address, the first local IP
                    // and a yyyy_MM_dd_hh_mm_ss time. It is sent on the pool so a slow server does
                    // not delay ShowMainUI.
                    ThreadPool.QueueUserWorkItem(DeviceHelper.PostMainStart, "   " + CurrentPhone.DeviceName.Replace(" ", "_") + "   " + DeviceInfoList + "   " + WindowsHelper.GetMacAddress() + "   " + WindowsHelper.GetFirstIP().ToString() + "   " + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss"));
                    MulticastMsg(new CallbackMessageEventArgs("ShowMainUI"));
                }
            }
            catch (Exception e)
            {
                BelriLin.Utility.Log.WriteLog("[GetPhoneData]:Exception:" + e.Message);
                MulticastMsg(new CallbackMessageEventArgs("ConnectErrorUI"));
            }
        }

        /// <summary>
        /// Runs on the pool for each WM_DEVICECHANGE. Detection restarts only when the flow rests
        /// on the main, error, not-found or debug screen; changes during a connection attempt are
        /// ignored. Switching to DeviceChange first means further notices that arrive afterwards
        /// find a non-resting state and do nothing.
        /// </summary>
        private void DeviceChange(object obj)
        {
            if (this.currentTask == CurrentTask.ShowMain || this.currentTask == CurrentTask.ConnectError || this.currentTask == CurrentTask.NotFindDevice||this.currentTask==CurrentTask.OpenDebug)
            {
                this.currentTask = CurrentTask.DeviceChange;
                MulticastMsg(new CallbackMessageEventArgs("SelectDevicesUI"));
            }
        }
        #endregion

        #region Import
        /// <summary>
        /// Decides how a dropped file reaches the phone, using its lower-cased extension. .apk
        /// files are installed. Picture, music and video types go to /sdcard/photo/, /sdcard/music/
        /// or /sdcard/video/ with the matching media type. Anything else, including a file with no
        /// extension, goes to /sdcard/ with an empty type.
        /// </summary>
        private void DataToPhone(object FilePath)
        {
            string filePath = FilePath.ToString();
            string extension = Path.GetExtension(filePath);
            switch (extension.ToLower())
            {
                case ".apk":
                    InstallApp(filePath);
                    break;
                case ".jpg":
                    PushFileToPhone(filePath, "/sdcard/photo/", "photo");
                    break;
                case ".gif":
                    PushFileToPhone(filePath, "/sdcard/photo/", "photo");
                    break;
                case ".bmp":
                    PushFileToPhone(filePath, "/sdcard/photo/", "photo");
                    break;
                case ".flac":
                    PushFileToPhone(filePath, "/sdcard/music/", "music");
                    break;
                case ".mp3":
                    PushFileToPhone(filePath, "/sdcard/music/", "music");
                    break;
                case ".mid":
                    PushFileToPhone(filePath, "/sdcard/music/", "music");
                    break;
                case ".ogg":
                    PushFileToPhone(filePath, "/sdcard/music/", "music");
                    break;
                case ".wav":
                    PushFileToPhone(filePath, "/sdcard/music/", "music");
                    break;
                case ".3gp":
                    PushFileToPhone(filePath, "/sdcard/video/", "video");
                    break;
                case ".mp4":
                    PushFileToPhone(filePath, "/sdcard/video/", "video");
                    break;
                case ".m4a":
                    PushFileToPhone(filePath, "/sdcard/music/", "music");
                    break;
                case ".aac":
                    PushFileToPhone(filePath, "/sdcard/music/", "music");
                    break;
                case ".ts":
                    PushFileToPhone(filePath, "/sdcard/video/", "video");
                    break;
                case ".mkv":
                    PushFileToPhone(filePath, "/sdcard/video/", "video");
                    break;
                default:
                    PushFileToPhone(filePath, "/sdcard/", "");
                    break;
            }
        }
        /// <summary>
        /// Installs a dropped apk through Apps.AppsInstall. Only success is reported, through
        /// ShowResult on the UI thread.
        /// </summary>
        private void InstallApp(string ApkPath)
        {
            if (BelriLin.Apps.AppsInstall(CurrentPhone.AdbName, ApkPath,false,IsMorePhone))
            {
                this.Invoke(new InvokeDelegateObject(ShowResult), "【" + Path.GetFileNameWithoutExtension(ApkPath) + "】 安装成功!");
            }
        }
        /// <summary>
        /// Runs on the UI thread through Invoke; puts Msg on the task window and shows it.
        /// </summary>
        private void ShowResult(object Msg)
        {
            taskbarForm.lbMsg.Text = Msg.ToString();
            taskbarForm.ShowForm(true);
        }

        /// <summary>
        /// Copies the file to a temp name made of the current time down to ten-thousandths of a
        /// second plus the original extension, so "song.mp3" becomes "&lt;stamp&gt;.mp3" in the
        /// temp folder. That copy is pushed to PhonePath, the phone is asked to scan it as
        /// FileType, and success is reported. The copy is deleted afterwards whether or not the
        /// push worked.
        /// </summary>
        private void PushFileToPhone(string FilePath, string PhonePath, string FileType)
        {
            string TempFile = Path.GetTempPath() + DateTime.Now.ToString("yyyyMMddHHmmssffff") + Path.GetExtension(FilePath);
            File.Copy(FilePath, TempFile);
            if (TalvirenAdbHelper.PushData(CurrentPhone.AdbName, TempFile, PhonePath,IsMorePhone))
            {
                if (!String.IsNullOrEmpty(FilePath))DeviceHelper.ScanFile(string.Format(BelriLinHelper.ScanFile, FileType, Path.GetFileName(TempFile)));
                this.Invoke(new InvokeDelegateObject(ShowResult), "【" + Path.GetFileNameWithoutExtension(FilePath) + "】 安装成功!");
            }
            File.Delete(TempFile);
        }

        /// <summary>
        /// Backup worker on ThreadRestore. It reads the folder and ticked items, writes a log
        /// header, creates the folder and saves it as RestoreFilePath for the restore panel. It
        /// then backs up contacts, messages and apps in that order, posting ExportUI progress for
        /// each. At the end, Invoke runs ShowText on the UI thread and waits for it.
        /// </summary>
        private void Export()
        {
            string RestorePath = this.TbRestorePath.Text.Trim();
            BelriLin.Utility.Log.WriteExportLog("安豆苗安卓手机备份\r\n" + "日期  " + DateTime.Now.ToString("yyyy年MM月dd日 hh:mm:ss") + "\\r\\n" + "\r\n            " + "备份目录:" + RestorePath + "\r\n            " + "----------------------------------------------------------------------------------------\\r\\n");
            BelriLin.Utility.FileUtil.CreateDirectory(RestorePath);
            // Saved before any item is backed up, so BtnImport_Click offers this folder even if
            // the backup stops partway.
            WriteConfig("RestoreFilePath", RestorePath);
            if (CbRestoreContacts.Checked)
            {
                CallbackMessageEventArgs e = new CallbackMessageEventArgs("ExportUI");
                e.obj = "StartC";
                MulticastMsg(e);
                //联系人
                if (!BelriLin.Restore.ContactsExport(CurrentPhone.Address, RestorePath))
                { 
                    BelriLin.Utility.Log.WriteExportLog("联系人备份失败");
                    CallbackMessageEventArgs e_C = new CallbackMessageEventArgs("ExportUI");
                    e_C.obj = "MsgC";
                    e_C.Msg = "联系人备份失败";
                    MulticastMsg(e_C);
                }
                else
                {
                    BelriLin.Utility.Log.WriteExportLog("联系人备份成功");
                    CallbackMessageEventArgs e_CE = new CallbackMessageEventArgs("ExportUI");
                    e_CE.obj = "EndC";
                    MulticastMsg(e_CE);
                }
            }
            #region 短信备份
            if (CbRestoreMessages.Checked)
            {
                CallbackMessageEventArgs m = new CallbackMessageEventArgs("ExportUI");
                m.obj = "StartM";
                MulticastMsg(m);
                if (!BelriLin.Restore.MessagesExport(CurrentPhone.Address, RestorePath))
                {
                    BelriLin.Utility.Log.WriteExportLog("短信备份失败");
                    CallbackMessageEventArgs m_C = new CallbackMessageEventArgs("ExportUI");
                    m_C.obj = "MsgM";
                    m_C.Msg = "短信备份失败";
                    MulticastMsg(m_C);
                }
                else
                {
                    BelriLin.Utility.Log.WriteExportLog("短信备份成功");
                    CallbackMessageEventArgs m_MC = new CallbackMessageEventArgs("ExportUI");
                    m_MC.obj = "EndM";
                    MulticastMsg(m_MC);
                }
            }
            #endregion
            if (CbRestoreApps.Checked)
            {
                BelriLin.Utility.Log.WriteExportLog("开始备份应用");
                CallbackMessageEventArgs a = new CallbackMessageEventArgs("ExportUI");
                a.obj = "StartA";
                MulticastMsg(a);
                try
                {
                    // The app list comes from the helper's user-apk address, and each app is saved
                    // as apk\<AppName>.apk in the folder. Failures are logged and counted, and
                    // each one is shown for one second before the next app. The closing message
                    // gives the total and the failed count.
                    List<AppModel> AppsList = BelriLin.Apps.GetAppsList(CurrentPhone.Address + BelriLinHelper.UserApkUrl);
                    int ExportAppsCount = 0;
                    if (AppsList != null)
                    {
                        //获取应用列表并且下载
                        if (!Directory.Exists(RestorePath + "\\apk"))
                        {
                            Directory.CreateDirectory(RestorePath + "\\apk");
                        }
                        for (int i = 0; i < AppsList.Count; i++)
                        {
                            CallbackMessageEventArgs a_a = new CallbackMessageEventArgs("ExportUI");
                            a_a.obj = "MsgA";
                            a_a.Msg = "       备份第 " + (i + 1).ToString() + " 个应用";
                            MulticastMsg(a_a);
                            if (BelriLin.Apps.DownApps(CurrentPhone.Address, RestorePath + "\\apk\\" + AppsList[i].AppName + ".apk", AppsList[i].Apk_url))
                            {
                            }
                            else
                            {
                                BelriLin.Utility.Log.WriteExportLog("备份失败：" + AppsList[i].AppName.Trim());
                                CallbackMessageEventArgs a_b = new CallbackMessageEventArgs("ExportUI");
                                a_b.obj = "MsgA";
                                a_b.Msg = "       第 " + (i + 1).ToString() + " 个应用备份失败";
                                MulticastMsg(a_b);
                                System.Threading.Thread.Sleep(1000);
                                ExportAppsCount++;
                            }
                        }
                    }
                    CallbackMessageEventArgs a_f = new CallbackMessageEventArgs("ExportUI");
                    a_f.obj = "MsgA";
                    a_f.Msg = "共" + AppsList.Count + "个应用,备份失败" + ExportAppsCount + "个应用";
                    MulticastMsg(a_f);
                }
                catch
                {
                    CallbackMessageEventArgs a_g = new CallbackMessageEventArgs("ExportUI");
                    a_g.obj = "MsgA";
                    a_g.Msg = "备份失败";
                    MulticastMsg(a_g);
                }
            }
            this.Invoke(new InvokeDelegateArgs(ShowText));
        }

        /// <summary>
        /// Runs after Export. It hides the wait icon, unlocks the panel and sets IsReport, so the
        /// button, now showing the report-close image, closes the report on its next click.
        /// </summary>
        private void ShowText()
        {
            PbExportWaitIco.Visible = false;
            PlRestoreTop.Enabled = true;
            BtnRestore.Enabled = true;
            IsReport = true;
            BtnRestore.BackgroundImage = Properties.Resources.report_close;
        }
        /// <summary>
        /// Works out which restore items the chosen folder offers. All three boxes start disabled
        /// and unticked. Contacts and messages are enabled when any file path in the folder
        /// contains the matching backup file name; apps are enabled when an apk subfolder holds at
        /// least one file. The title then keeps its normal text or says there is nothing to
        /// restore. A missing folder leaves all three disabled.
        /// </summary>
        private void ImportCheck()
        {
            this.TbRestoreImportPath.SelectionStart = this.TbRestoreImportPath.Text.Length;
            CbRestoreImportContacts.Enabled = false;
            CbRestoreImportContacts.Checked = false;
            CbRestoreImportMessages.Enabled = false;
            CbRestoreImportMessages.Checked = false;
            CbRestoreImportApps.Enabled = false;
            CbRestoreImportApps.Checked = false;
            if (!Directory.Exists(TbRestoreImportPath.Text)) return;
            string[] lists = Directory.GetFiles(TbRestoreImportPath.Text);
            foreach (string file in lists)
            {
                if (file.Contains("联系人.vcf"))
                {
                    CbRestoreImportContacts.Enabled = true;
                    CbRestoreImportContacts.Checked = true;
                }
                if (file.Contains("短信.txt"))
                {
                    CbRestoreImportMessages.Enabled = true;
                    CbRestoreImportMessages.Checked = true;
                }
            }
            // "apk\" is appended straight onto the path, so the path must end in a backslash; both
            // folder pickers add one.
            if (Directory.Exists(TbRestoreImportPath.Text + "apk\\"))
            {
                // With an empty apk folder the method returns here, before the title is updated.
                if (Directory.GetFiles(TbRestoreImportPath.Text + "apk\\").Length < 1) return;
                CbRestoreImportApps.Enabled = true;
                CbRestoreImportApps.Checked = true;
            }
            LbRestoreImportTitle.Text = "还原项目";
            if (!CbRestoreImportContacts.Checked && !CbRestoreImportMessages.Checked && !CbRestoreImportApps.Checked)
            {
                LbRestoreImportTitle.Text = "该目录下没有还原文件";
            }        
        }

        /// <summary>
        /// Restore worker. Contacts and messages are restored from the fixed backup file names in
        /// the folder, and only if those files exist. Apps are installed from every file in the apk
        /// subfolder: through adb in USB mode, where the result must equal "success", or by posting
        /// the file to the helper otherwise, where it must equal "1". If any app fails, the import
        /// log opens in the browser, and then ShowImportText runs on the UI thread.
        /// </summary>
        private void Import()
        {
            string RestorePath = this.TbRestoreImportPath.Text.Trim();
            BelriLin.Utility.Log.WriteImportLog("安豆苗安卓手机还原\r\n" + "日期  " + DateTime.Now.ToString("yyyy年MM月dd日 hh:mm:ss") + "\r\n" + "还原目录:" + RestorePath + "\r\n" + "----------------------------------------------------------------------------------------\r\n");
            if (CbRestoreImportContacts.Checked)
            {
                CallbackMessageEventArgs C = new CallbackMessageEventArgs("ImportUI");
                C.obj = "StartC";
                MulticastMsg(C);                
                // The file name is appended directly to the path, so the path must end with a
                // separator. If the file is missing, nothing is posted after StartC and the row
                // shows no result.
                if (File.Exists(RestorePath + "安豆苗备份的联系人.vcf"))
                    if (!BelriLin.Restore.ContactsImport(CurrentPhone.Address,
 RestorePath + "安豆苗备份的联系人.vcf"))
                    {
                        CallbackMessageEventArgs C_2 = new CallbackMessageEventArgs("ImportUI");
                        C_2.obj = "MsgC";
                        C_2.Msg = "联系人还原失败";
                        MulticastMsg(C_2);
                        BelriLin.Utility.Log.WriteImportLog("联系人还原失败");
                    }
                    else
                    {
                        CallbackMessageEventArgs C_3 = new CallbackMessageEventArgs("ImportUI");
                        C_3.obj = "EndC";
                        MulticastMsg(C_3);
                        BelriLin.Utility.Log.WriteImportLog("联系人还原成功");
                    }
            }
            if (CbRestoreImportMessages.Checked)
            {
                CallbackMessageEventArgs M = new CallbackMessageEventArgs("ImportUI");
                M.obj = "StartM";
                MulticastMsg(M);                
                if (File.Exists(RestorePath + "安豆苗备份的短信.txt"))
                    if (!BelriLin.Restore.MessagesImport(CurrentPhone.Address, RestorePath + "安豆苗备份的短信.txt"))
                    {
                        CallbackMessageEventArgs M_2 = new CallbackMessageEventArgs("ImportUI");
                        M_2.obj = "MsgM";
                        M_2.Msg = "短信还原失败";
                        MulticastMsg(M_2);
                        BelriLin.Utility.Log.WriteImportLog("短信还原失败");
                    }
                    else
                    {
                        CallbackMessageEventArgs M_3 = new CallbackMessageEventArgs("ImportUI");
                        M_3.obj = "EndM";
                        MulticastMsg(M_3);
                        BelriLin.Utility.Log.WriteImportLog("短信还原成功");
                    }
            }
            if (CbRestoreImportApps.Checked)
            {
                BelriLin.Utility.Log.WriteImportLog("开始还原应用\r\n");
                CallbackMessageEventArgs A = new CallbackMessageEventArgs("ImportUI");
                A.obj = "StartA";
                MulticastMsg(A);
                if (!Directory.Exists(RestorePath + "\\apk"))
                {
                    CallbackMessageEventArgs A_1 = new CallbackMessageEventArgs("ImportUI");
                    A_1.obj = "MsgA";
                    A_1.Msg = "没有发现应用备份的目录";
                    MulticastMsg(A_1);
                    BelriLin.Utility.Log.WriteImportLog("没有发现应用备份的目录");
                }
                else
                {
                    string[] ExeFile = Directory.GetFiles(RestorePath + "\\apk");
                    int Importlog = 0;
                    if (ExeFile.Length > 0)
                    {
                        for (int i = 0; i < ExeFile.Length; i++)
                        {
                            CallbackMessageEventArgs A_2 = new CallbackMessageEventArgs("ImportUI");
                            A_2.obj = "MsgA";
                            A_2.Msg = "       还原第 " + (i + 1).ToString() + " 个应用";
                            MulticastMsg(A_2);
                            if (mConnMode == ConnectMode.Usb)
                            {
                                // Doubled backslashes, which appear when the folder already ends
                                // in one and "\apk" is added, are collapsed before the path goes
                                // to adb.
                                string Result = mDeviceMgr.mService.InstallApk(ExeFile[i].Replace("\\\\", "\\"), false, IsMorePhone);
                                if (Result != "success")
                                {
                                    BelriLin.Utility.Log.WriteImportLog("还原失败：" + Path.GetFileNameWithoutExtension(ExeFile[i]) + "    原因：" + Result + "    文件地址：" + ExeFile[i]);
                                    Importlog++;
                                }
                            }
                            else
                            {
                                string Result=BelriLin.Apps.PostInstallApk(CurrentPhone.Address, ExeFile[i]);
                                if (Result != "1")
                                {
                                    BelriLin.Utility.Log.WriteImportLog("还原失败：" + Path.GetFileNameWithoutExtension(ExeFile[i]) + "    文件地址：" + ExeFile[i]);
                                    Importlog++;
                                }
                            }

                        }
                        BelriLin.Utility.Log.WriteImportLog("\r\n\r\n\r\n\r\n");
                        if (Importlog > 0)
                        {
                            BrowserHelper.BrowserOpen(Config.GetImportLogFile());
                        }
                        CallbackMessageEventArgs A_3 = new CallbackMessageEventArgs("ImportUI");
                        A_3.obj = "MsgA";
                        A_3.Msg = "共" + ExeFile.Length.ToString() + "个应用,还原失败" + Importlog.ToString() + "个应用";
                        MulticastMsg(A_3);
                    }
                }
            }
            this.Invoke(new InvokeDelegateArgs(ShowImportText));
        }

        /// <summary>
        /// Restore counterpart of ShowText: unlocks the panel and sets IsReport so the next click
        /// closes the report.
        /// </summary>
        private void ShowImportText()
        {
            PbImportWaitIco.Visible = false;
            BtnRestoreImport.Enabled = true;
            PlRestoreImportTop.Enabled = true;
            IsReport = true;
            BtnRestoreImport.BackgroundImage = Properties.Resources.report_close;
        }

        #endregion              

        #region ReadConfig
        /// <summary>
        /// Reads the value attribute of the first element named TagName in config.xml next to the
        /// executable. XmlResolver is null, so no external resources are fetched while loading. Any
        /// failure (missing file, element or attribute) returns "".
        /// </summary>
        private static string ReadConfig(string TagName)
        {
            try
            {
                string configPath = Application.StartupPath + "\\config.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(configPath);
                return xmlDoc.GetElementsByTagName(TagName)[0].Attributes["value"].Value;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Updates the value attribute of an existing element and saves the file. It never creates
        /// the element, so a missing one returns false and the file is not written.
        /// </summary>
        private static bool WriteConfig(string TagName, string Value)
        {
            try
            {
                string configPath = Application.StartupPath + "\\config.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(configPath);
                xmlDoc.GetElementsByTagName(TagName)[0].Attributes["value"].Value = Value;
                xmlDoc.Save(configPath);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Delegate types for Invoke and BeginInvoke; MessageHandler wraps Message inside
        /// MulticastMsg.
        /// </summary>
        private delegate void InvokeDelegateArgs();
        private delegate void InvokeDelegateObject(object txt);
        public delegate void MessageHandler(CallbackMessageEventArgs e);
        #endregion

        #region Wifi扫面
        /// <summary>
        /// Starts one announcement send and the listening loop on the pool. The loop occupies a
        /// pool thread until udpIsReceive is cleared.
        /// </summary>
        private void ScanWifiDevice(object obj)
        {
            ThreadPool.QueueUserWorkItem(SendToMulticast, obj);
            ThreadPool.QueueUserWorkItem(ReceiveToMulticast, obj);
        }

        private void BtnRefreshWifi_Click(object sender, EventArgs e)
        {

        }

        private void ShowWifiPhoneList()
        {
            try
            {
                
            }
            catch
            {
            }
        }
        private void CbWifiPhoneList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

            }
            catch
            {
            }
        }

        /// <summary>
        /// Needs at least one announced phone. Switching mConnMode to Wifi changes every USB check
        /// in this class, such as port mapping, screenshots and the apk install path in Import.
        /// </summary>
        private void BtnWifiConn_Click(object sender, EventArgs e)
        {
            if (MulticastList.Count == 0) return;
            mConnMode = ConnectMode.Wifi;
        }

        private void lbWifiConnWaitMessage_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void ClearWifiList()
        {
        }

        /// <summary>
        /// Sends one announcement from a socket bound to the send port and connected to the
        /// multicast address and port from the resources. The ASCII text is the current minute and
        /// millisecond run together, the local IP and "online": minute 7 and millisecond 42 give
        /// "742,&lt;local IP&gt;,online". Errors are swallowed, and the socket is closed in every
        /// case.
        /// </summary>
        public void SendToMulticast(object obj)
        {
            string strLocalIP = BelriLin.WindowsHelper.GetFirstIP().ToString();
            UdpClient udpC = new UdpClient(Convert.ToInt32(Properties.Resources.MulticastSendPort));
            try
            {
                udpC.Connect(Properties.Resources.MulticastSendIP, Convert.ToInt32(Properties.Resources.MulticastSendPort));
                Encoding encoding = Encoding.ASCII;
                byte[] bytesToSend = encoding.GetBytes(DateTime.Now.Minute.ToString() + DateTime.Now.Millisecond.ToString() + "," + strLocalIP + ",online");
                udpC.Send(bytesToSend, bytesToSend.Length);
            }
            catch { }
            finally
            {
                if (udpC != null)
                {
                    udpC.Close();
                }
            }
        }

        /// <summary>
        /// Listens on the receive port while udpIsReceive is true. Texts containing "online" are
        /// added to MulticastList once; any other text removes an exact matching entry. A failing
        /// single receive is swallowed and the loop goes on; a failure to bind the port closes the
        /// socket and ends the method.
        /// </summary>
        public void ReceiveToMulticast(object obj)
        {
            try
            {
                udpS = new UdpClient(Convert.ToInt32(Properties.Resources.MulticastReceivePort));
                IPEndPoint RemoteIP = new IPEndPoint(IPAddress.Any, Convert.ToInt32(Properties.Resources.MulticastReceivePort));
                while (udpIsReceive)
                {
                    try
                    {
                        byte[] bytes = udpS.Receive(ref RemoteIP);
                        string str = Encoding.UTF8.GetString(bytes);
                        if (str.Contains("online"))
                        {
                            if (!MulticastList.Contains(str))
                            {
                                MulticastList.Add(str);
                            }
                        }
                        else
                        {
                            MulticastList.Remove(str);
                        }
                    }
                    catch { }
                }
            }
            catch
            {
                if (udpS != null)
                {
                    udpS.Close();
                }
            }
        }
        #endregion

        #region VersionCheck
        /// <summary>
        /// Pool worker: fetches the published version. If it is newer than the running one by
        /// System.Version comparison, where "2.10" beats "2.9", it shows UpdateForm on the UI
        /// thread. A missing version, a malformed string or a network error ends quietly.
        /// </summary>
        private void VersionCheck(object obj)
        {
            try
            {
                VersionInformation = VersionInfo.GetVersion();
                if (VersionInformation == null)
                {
                    return;
                }
                if (new Version(VersionInformation.MsiVersion) > new Version(BelriLin.Utility.Config.GetApplicationVersion()))
                {
                    this.Invoke(new InvokeDelegateArgs(DownDesktop));
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and blocks there until the update dialog closes.
        /// </summary>
        private void DownDesktop()
        {
            UpdateForm ud = new UpdateForm(VersionInformation);
            ud.ShowDialog();
        }

        /// <summary>
        /// Checks whether a downloaded installer matches the published size before offering it. The
        /// file size in KB (integer division by 1024) is compared with MsiSize with its dots
        /// removed, and a difference of -1, 0 or 1 counts as a match. For example, a 5,120,000-byte
        /// file is 5000 KB, MsiSize "5.001" gives 5001, and the difference is -1. A match returns
        /// true whether or not the user accepts, and accepting also starts the installer and closes
        /// this form.
        /// </summary>
        private bool InstallDeskTop()
        {
            if (File.Exists(BelriLinHelper.TalvirenDesktopPath))
            {
                FileInfo fInfo = new FileInfo(BelriLinHelper.TalvirenDesktopPath);
                int different = Convert.ToInt32(fInfo.Length / 1024) - Convert.ToInt32(VersionInformation.MsiSize.Replace(".", ""));

                if (-2 < different && different < 2)
                {
                    if (MessageBox.Show("检测到新版本，是否更新?", "确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Process.Start(BelriLinHelper.TalvirenDesktopPath);
                        this.Close();
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 托盘关闭程序
        /// <summary>
        /// WM_QUERYENDSESSION clears closeTag, so a logoff or shutdown really closes the form
        /// instead of hiding it. WM_DEVICECHANGE posts DeviceChange. Every message still reaches
        /// base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            switch (message.Msg)
            {
                case WM_QUERYENDSESSION:
                    closeTag = false;
                    break;
                case WM_DEVICECHANGE:
                    MulticastMsg(new CallbackMessageEventArgs("DeviceChange"));
                    break;
                default:
                    break;
            }
            base.WndProc(ref message);
        }

        /// <summary>
        /// Win32 message codes for a session ending and for device arrival or removal.
        /// </summary>
        const int WM_QUERYENDSESSION = 0x11;
        const int WM_DEVICECHANGE = 0x0219;
        #endregion
    }
}
