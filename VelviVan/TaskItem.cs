/*
 * Runs one task from a WebToPC as a list row: either downloading a file and then installing it as
 * an app or pushing it to the phone, or, when FileType contains "killapk", uninstalling an app
 * from the first connected device. StartDownFile picks the branch, builds the DownFile in df and
 * adds a record for the task to DL.xml in the startup folder. timer1 then polls df on the UI
 * thread to draw the bar and text, and on an end status writes that status back to DL.xml. A
 * finished download hands off to a background thread, which reports through Invoke to ShowMsg.
 * Worker threads share df, CurrentTask, UsbPhoneDevices and IsOk with the UI thread.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Threading;

using System.Xml;
using BelriLin;
using BelriLin.DeviceMgr;
using BelriLin.Model;
using BelriLin.Utility;

namespace VelviVan
{
    public partial class TaskItem : UserControl
    {

        /// <summary>
        /// The timer reads this object's Status, ProgressPercentage and byte counts. For an
        /// uninstall it is built with no arguments, and only its Status is written, by the
        /// UnInstallApk thread.
        /// </summary>
        DownFile df;
        /// <summary>
        /// 当前任务
        /// </summary>
        WebToPC CurrentTask;

        /// <summary>
        /// USB 连接的设备创建序列号
        /// </summary>
        string UsbPhoneDevices = "";
        /// <summary>
        /// 操作是否成功
        /// </summary>
        bool IsOk = false;
        /// <summary>
        /// 卸载进度计数
        /// </summary>
        int uninstallStep = 0;

        /// <summary>
        /// Builds the controls but starts no task; timer1 is enabled by the designer, but each tick
        /// returns at once while df is null.
        /// </summary>
        public TaskItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 任务构造
        /// </summary>
        /// <param name="wp"></param>
        public TaskItem(WebToPC wp)
        {
            // InitializeComponent must run first, because StartDownFile writes to lbName, lbMsg
            // and plico.
            InitializeComponent();
            // Runs the task at once, so a new item starts working as soon as it is constructed.
            StartDownFile(wp);

        }
        /// <summary>
        /// 重名文件序号
        /// </summary>
        int FileNameIndex = 0;
        /// <summary>
        /// 开始下载文件
        /// </summary>
        private void StartDownFile(WebToPC Task)
        {
            // DoubleFileDownFile counts up from this field, so it is reset here; a retried task
            // would otherwise start at the old suffix.
            FileNameIndex = 0;
            // The timer only advances the simulated uninstall bar while this counter is below 100,
            // so a new task must start it from zero.
            uninstallStep = 0;
            // Kept for the timer, the install threads and the completion panel, which all read the
            // task from here.
            CurrentTask = Task;

            
            // Matched with Contains, so any FileType that holds "killapk" is handled as an
            // uninstall, with no download.
            if (Task.FileType.Contains("killapk"))
            {
                df = new DownFile();
                lbName.Text = Task.FileName;
                lbMsg.Text = "正在卸载… ";

                //卸载
                Thread threadUninstallApk = new Thread(new ParameterizedThreadStart(UnInstallApk));
                // As a background thread, it does not keep the process alive if the window closes
                // mid-uninstall.
                threadUninstallApk.IsBackground = true;
                // The task is passed as the thread argument, and UnInstallApk casts it back to
                // WebToPC.
                threadUninstallApk.Start(Task);
                // Adds the record with status "Start"; later calls to UpdateXmlData find it by
                // Task.FileName.
                InsertXmlData(Task);
            }
            else
            {
                //文件存储路径
                string FileSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Talviren\\";
                // ShowIco returns the subfolder name and also sets the item icon. For example,
                // ".mp3" gives Documents\Talviren\Music.
                BelriLin.Utility.FileUtil.CreateDirectory(FileSaveDirectory);
                // FileExt must not be null here, because ShowIco lowercases it. Any extension
                // outside its list maps to the "File" subfolder.
                FileSaveDirectory += ShowIco(Task.FileExt) + "";
                BelriLin.Utility.FileUtil.CreateDirectory(FileSaveDirectory);                //文件类型为mp3、png等时单独分开存贮到各自文件夹

                //文件名和存储路径
                string FileExt = ToFileNamePart(Task.FileExt);
                // The returned name has no extension but may carry a suffix. For example, if
                // Song.mp3 and Song(1).mp3 exist, FileName becomes "Song(2)".
                Task.FileName = DoubleFileDownFile(FileSaveDirectory, ToFileNamePart(Task.FileName), FileExt);
                // Uses the adjusted name, so the file saved to disk, the XML record and the label
                // all agree.
                Task.LocalFilePath = FileSaveDirectory + "\\" + Task.FileName + FileExt;

                //构造下载类
                df = new DownFile(Task.DownUrl, Task.LocalFilePath);
                // Shows the name after any "(n)" suffix was added, so the row matches the file on
                // disk.
                lbName.Text = Task.FileName;
                lbMsg.Text = "正在连接服务器……";
                // Inserted after FileName and LocalFilePath are set, so the record stores the
                // final name and path.
                InsertXmlData(Task);
            }
        }

        /// <summary>
        /// 将名称中不能用于文件名的字符（含路径分隔符）替换为下划线
        /// </summary>
        private static string ToFileNamePart(string name)
        {
            // Null or empty input is returned unchanged rather than replaced.
            if (string.IsNullOrEmpty(name)) return name;
            // Each character that is invalid in a file name, path separators included, becomes
            // '_'; for example "a/b" gives "a_b".
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        /// <summary>
        /// 处理重名文件
        /// </summary>
        /// <param name="Directory"></param>
        /// <param name="FileName"></param>
        /// <param name="FileExt"></param>
        private string DoubleFileDownFile(string Directory, string FileName, string FileExt)
        {
            // With FileNameIndex 0 the candidate is Dir\Name.ext; after that it is
            // Dir\Name(1).ext, Dir\Name(2).ext and so on.
            string FilePath = Directory + "\\" + FileName + (FileNameIndex == 0 ? "" : "(" + FileNameIndex.ToString() + ")") + FileExt;

            if (File.Exists(FilePath))
            {
                // The index is a field, so each recursive call tries the next suffix until a path
                // that does not exist is found.
                FileNameIndex++;
                return DoubleFileDownFile(Directory, FileName, FileExt);
            }
            else
            {
                // Returns only the name plus any suffix; the caller adds the directory and the
                // extension.
                return FileName + (FileNameIndex == 0 ? "" : "(" + FileNameIndex.ToString() + ")");
            }
        }



        /// <summary>
        /// 显示下载栏颜色，获取信息
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Guards the parameterless constructor, where no task was started and df stays null.
            if (df == null) return;
            // Uninstall rows advance a simulated bar, while download rows take their progress from
            // df.
            if (CurrentTask.FileType.Contains("killapk"))
            {
                // Uninstall progress is simulated: one step per tick up to step 99, so about 9.9 s
                // at the default 100 ms interval.
                if (uninstallStep < 99) uninstallStep++;
                // At step 99 the bar holds while the worker still reports Start. Any other
                // status jumps the counter to 100 so the result is shown.
                if (uninstallStep == 99)
                {
                    if (df.Status == DownFile.DownStatus.Start)
                    {
                        return;
                    }
                    else
                    {
                        uninstallStep = 100;
                    }
                }
                // Width is (ProgressPercentage + uninstallStep) × 2.2; at step 100 with a zero
                // percentage this gives 220, the full width of plProgressBj.
                plProgressBar.Width = Convert.ToInt32(Convert.ToDouble(df.ProgressPercentage + uninstallStep) * 2.2);
                // Until step 100 the status switch is skipped, so the uninstall result is shown
                // only after the bar completes.
                if (uninstallStep < 100)
                {
                    return;
                }
            }
            else
            {
                // For downloads uninstallStep stays 0, so the width is ProgressPercentage × 2.2.
                plProgressBar.Width = Convert.ToInt32(Convert.ToDouble(df.ProgressPercentage + uninstallStep) * 2.2);
            }

            // Start updates the text on each tick. Stop, Error, TimeOut and Finish disable the
            // timer here or in ShowUninstallMsg, so each end status is handled once.
            switch (df.Status)
            {
                case DownFile.DownStatus.Start:
                    // Shows received and total amounts from df with a "KB" unit.
                    lbMsg.Text = df.BytesReceived + "KB/" + df.TotalBytesToReceive + "KB";

                    break;
                case DownFile.DownStatus.Stop:
                    // A stopped download only updates its record; the completion panel is not
                    // shown.
                    timer1.Enabled = false;
                    UpdateXmlData(CurrentTask, "Stop");
                    break;
                case DownFile.DownStatus.Error:
                    // For an uninstall, ShowUninstallMsg shows the failure instead of df.Error.
                    if (CurrentTask.FileType.Contains("killapk"))
                    {
                        ShowUninstallMsg();
                        break;
                    }
                    lbMsg.Text = df.Error;
                    timer1.Enabled = false;
                    // The record's status becomes "Error:" followed by the same text shown in
                    // lbMsg.
                    UpdateXmlData(CurrentTask, "Error:" + df.Error);
                    break;
                case DownFile.DownStatus.TimeOut:
                    // A timeout is recorded as an "Error:" status with the same text that is
                    // shown.
                    lbMsg.Text = "下载超时";
                    timer1.Enabled = false;
                    UpdateXmlData(CurrentTask, "Error:下载超时");
                    break;
                case DownFile.DownStatus.Finish:
                    //下载完成后进行安装，显示安装状态等
                    UpdateXmlData(CurrentTask, "Finish");
                    if (CurrentTask.FileType.Contains("killapk"))
                    {
                        ShowUninstallMsg();
                        break;
                    }
                    // 220 is the width of plProgressBj, so the bar shows full even if the last
                    // polled percentage was lower.
                    plProgressBar.Width = 220;
                    // Disabling the timer in the same tick means only one install thread is ever
                    // started for this task.
                    lbMsg.Text = "下载完成,开始安装…"; timer1.Enabled = false;
                    // Installing or pushing talks to the device and may block, so it runs off the
                    // UI thread.
                    Thread th = new Thread(InstallTask);
                    th.IsBackground = true;
                    th.Start();
                    break;
            }
        }

        /// <summary>
        /// 安装任务
        /// </summary>
        private void InstallTask()
        {
            // Matched with Contains, so any FileType containing "apk" is installed as an app;
            // every other type is copied to the phone.
            if (CurrentTask.FileType.Contains("apk"))
            {
                InstallApk();
            }
            else
            {
                PushFileToPhone();
            }
        }

        /// <summary>
        /// 卸载APK
        /// </summary>
        /// <param name="obj"></param>
        private void UnInstallApk(object obj)
        {
            // Setting Start first keeps the timer holding at step 99 until this thread sets
            // Finish or Error.
            df.Status = DownFile.DownStatus.Start;
            // The cast yields null for anything other than a WebToPC, and the method then ends
            // with Status still Start.
            WebToPC Task = obj as WebToPC;
            if (Task == null) return;
            // GetUsbConn also stores the device name in UsbPhoneDevices, which the next call uses.
            if (!string.IsNullOrEmpty(GetUsbConn()))
            {
                Service service = Service.GetInstance();
                // For uninstall tasks, DownUrl carries what is passed to UnInstallApp.
                string str = service.UnInstallApp(UsbPhoneDevices, Task.DownUrl, false);
                // Both an empty reply and "success" count as success.
                if (str == "" || str == "success")
                {
                    df.Status = DownFile.DownStatus.Finish;
                    return;
                }
            }
            // Reached when no device is found or the reply is anything else, so the timer shows
            // the failure message.
            df.Status = DownFile.DownStatus.Error;
        }

        /// <summary>
        /// 显示卸载的消息
        /// </summary>
        private void ShowUninstallMsg()
        {
            // Fills the bar and stops polling, whatever the result.
            plProgressBar.Width = 220;
            timer1.Enabled = false;
            IsOk = true;

            // Only a Finish status counts as success; an Error status sets the failure text.
            if (df.Status != DownFile.DownStatus.Finish)
            {
                IsOk = false;
                lbMsg.Text = "卸载失败,请重新连接手机后再试!";
            }
            // A finished uninstall already has its Finish record; a failure records the text lbMsg
            // shows.
            if (!IsOk) UpdateXmlData(CurrentTask, lbMsg.Text);
            //显示完成页
            plDownOver.Visible = true;
            lbDownOverName.Text = CurrentTask.FileName;
            // Lets the close button delete this row and its record.
            btnDownOverClose.Click += DelDownItem;
            // DelDownItem reads this Tag to find the XML record to delete.
            btnDownOverClose.Tag = CurrentTask.FileName;

            // The retry handler rebuilds a new item from the task stored here.
            lklReDown.Tag = CurrentTask;
            if (IsOk)
            {
                lbDownOverMsg.Text = "完成";
                ShowIco(CurrentTask.FileExt, plico, true);
            }
            else
            {
                ShowIco(CurrentTask.FileExt, plico, false);
                lbDownOverMsg.Text = lbMsg.Text.ToString();
                // Compared after lowercasing, so the retry link never appears for an extension of
                // "killapk" in any case.
                if (CurrentTask.FileExt.ToLower() != "killapk")
                {
                    lklReDown.Visible = true;
                    lklReDown.Click += lklReDown_Click;
                }
            }
        }

        /// <summary>
        /// 传文件到手机
        /// </summary>
        private void PushFileToPhone()
        {
            // Runs on the install thread, so a missing task ends it before any device work.
            if (CurrentTask == null) return;
            string str = "发送到手机失败!";
            if (!string.IsNullOrEmpty(GetUsbConn()))
            {
                // A timestamp down to ten-thousandths of a second makes the temporary name; the
                // original extension is kept.
                string tempPath = Path.GetTempPath() + DateTime.Now.ToString("yyyyMMddHHmmssffff") + Path.GetExtension(CurrentTask.LocalFilePath);
                // A missing or locked file leaves no copy, so adb's push of it fails.
                try
                {
                    File.Copy(CurrentTask.LocalFilePath, tempPath);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }

                // Sends the temporary copy, not the original download, to PhoneFilePath on the
                // device found by GetUsbConn.
                if (TalvirenAdbHelper.PushData(UsbPhoneDevices, tempPath, CurrentTask.PhoneFilePath, false))
                {
                    // The scan request is built from the BelriLinHelper.ScanFile format with the
                    // file type and the temporary file's name.
                    DeviceHelper.ScanFile(string.Format(BelriLinHelper.ScanFile, CurrentTask.FileType, Path.GetFileName(tempPath)));
                    str = "成功发送到手机!";
                    IsOk = true;
                }
                // Runs whether or not the push succeeded, so no temporary copy is left behind.
                File.Delete(tempPath);
            }
            else
            {
                str = "请启动安豆苗尝试连接手机.";
                IsOk = false;
            }
            // This runs on the worker thread, so control updates must go through Invoke; an item
            // closed meanwhile has nothing left to show.
            try
            {
                Invoke(new InvokeDelegateObject(ShowMsg), new object[] { str });
            }
            catch (InvalidOperationException) { }

            // Only failures are written here; a successful push keeps the Finish status recorded
            // in timer1_Tick.
            if (!IsOk)
            {
                UpdateXmlData(CurrentTask, "Error:" + str);
            }
        }
        /// <summary>
        /// 显示消息类
        /// </summary>
        /// <param name="msg"></param>
        private void ShowMsg(object msg)
        {
            // Runs on the UI thread through Invoke from InstallApk or PushFileToPhone, and covers
            // the progress row with the completion panel.
            plDownOver.Visible = true;
            lbDownOverName.Text = CurrentTask.FileName;
            btnDownOverClose.Click += DelDownItem;
            // DelDownItem reads this Tag to delete the XML record.
            btnDownOverClose.Tag = CurrentTask.FileName;

            lklReDown.Tag = CurrentTask;
            if (IsOk)
            {
                lbDownOverMsg.Text = "完成";
                ShowIco(CurrentTask.FileExt, plico, true);
            }
            else
            {
                ShowIco(CurrentTask.FileExt, plico, false);
                lbDownOverMsg.Text = msg.ToString();
                // After a failed install or push, a retry is always offered.
                lklReDown.Visible = true;
                lklReDown.Click += lklReDown_Click;
            }
        }

        /// <summary>
        /// 重试
        /// </summary>

        void lklReDown_Click(object sender, EventArgs e)
        {
            // The Tag was set to the task when the completion panel was shown.
            LinkLabel cb = sender as LinkLabel;
            WebToPC Task = cb.Tag as WebToPC;

            // The old record is removed by name before the new item adds its own record.
            XmlHelper.DelXmlElement(Application.StartupPath + "\\DL.xml", "DL", "N", Task.FileName);

            if (Task != null)
            {
                // The new item runs StartDownFile again, so it may choose a different name if the
                // earlier file now exists.
                TaskItem ti = new TaskItem(Task);
                //父级高度判断
                if (Parent.Controls.Count < 4)
                {
                    if (Parent.Height < 150)
                    {
                        Parent.Height += 50;
                        Parent.Parent.Height += 50;
                    }
                }
                //父级宽度判断
                if (Parent.Controls.Count > 3)
                {
                    // With more than three rows, both containers widen by 16 only while the parent
                    // is exactly 300 wide, so this happens once.
                    if (Parent.Width == 300)
                    {
                        Parent.Parent.Width += 16;
                        Parent.Width += 16;
                    }
                }
                //添加
                Parent.Controls.Add(ti);
                ti.Focus();

            }
            // Disposing removes this row from its parent.
            Dispose();
        }

        /// <summary>
        /// 删除下载项
        /// </summary>
        void DelDownItem(object sender, EventArgs e)
        {
            Control btn = sender as Control;

            // The button's Tag holds the task's FileName, which keys the XML record.
            XmlHelper.DelXmlElement(Application.StartupPath + "\\DL.xml", "DL", "N", btn.Tag.ToString());
            Dispose();
        }

        /// <summary>
        /// 安装APK
        /// </summary>
        private void InstallApk()
        {
            try
            {
                string str = "";
                string result = "";
                if (!string.IsNullOrEmpty(GetUsbConn()))
                {
                    // The result is a text reply from the device, and the checks below look for
                    // known words in it without regard to case.
                    result = Apps.AppsInstallRS(UsbPhoneDevices, CurrentTask.LocalFilePath.Trim(), false, false);
                    // A reply containing "success" anywhere counts as a successful install.
                    if (result.ToLower().Contains("success"))
                    {
                        str = "成功安装！";
                        IsOk = true;
                    }
                    else
                    {
                        // Known failure words pick a specific message; any other reply gets the
                        // general failure text.
                        if (result.ToLower().Contains("already_exists"))
                        {
                            str = "安装失败!应用已经存在!";
                        }
                        else if (result.ToUpper().Contains("INVALID_APK"))
                        {
                            str = "安装失败!无效的应用!";
                        }
                        else if (result.ToLower().Contains("no space left"))
                        {
                            str = "安装失败!没有足够的空间!";
                        }
                        else
                        {
                            str = "安装失败!";
                        }
                        IsOk = false;
                    }
                }
                else
                {
                    str = "请启动安豆苗尝试连接手机.";
                    IsOk = false;

                    // Logged only when no device is connected, so result is still empty at this
                    // point.
                    BelriLin.Utility.Log.WriteLog("TaskItem安装失败：" + result);
                }
                // Invoke blocks the thread until ShowMsg has updated the controls on the UI
                // thread.
                Invoke(new InvokeDelegateObject(ShowMsg), new object[] { str });

                if (!IsOk)
                {
                    // The failure overwrites the Finish status written when the download
                    // completed.
                    UpdateXmlData(CurrentTask, "Error:" + str);
                }
            }
            catch { }
        }
        /// <summary>
        /// 获取USB连接
        /// </summary>
        /// <returns></returns>
        private string GetUsbConn()
        {
            // The first device's name is returned and kept in UsbPhoneDevices, which the install,
            // push and uninstall commands name.
            DeviceMgr DM = DeviceMgr.GetInstance();
            // Asks the shared DeviceMgr instance for the devices it can see now.
            List<DeviceInfo> devs = DM.mService.GetAvailableDevices();

            // A null list and an empty list both mean no device; UsbPhoneDevices keeps its last
            // value.
            if (devs == null)
            {
                return "";
            }
            else if (devs.Count == 0)
            {
                return "";
            }
            // Only the first device is used when several are connected.
            return UsbPhoneDevices = devs[0].Name;
        }

        /// <summary>
        /// Matches ShowMsg, so worker threads can pass it to Invoke.
        /// </summary>
        private delegate void InvokeDelegateObject(object txt);



        private void btnClose_Click(object sender, EventArgs e)
        {
            // Removes the record by CurrentTask.FileName, then disposes the row.
            XmlHelper.DelXmlElement(Application.StartupPath + "\\DL.xml", "DL", "N", CurrentTask.FileName);
            this.Dispose();
        }

        /// <summary>
        /// 插入XML数据
        /// </summary>
        /// <param name="Task"></param>
        private void InsertXmlData(WebToPC Task)
        {
            // Creates the file with an empty DL root, so Load below has a document with a DL
            // element.
            if (!File.Exists(Application.StartupPath + "\\DL.xml"))
            {
                File.AppendAllText(Application.StartupPath + "\\DL.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><DL></DL>");
            }

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading the file does not fetch any external entities or DTDs.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(Application.StartupPath + "\\DL.xml");
                // New records go under the root DL element.
                XmlNode man = xmlDoc.SelectSingleNode("DL");
                XmlElement ele = xmlDoc.CreateElement("D");
                // N holds the file name, and UpdateXmlData and DelXmlElement use it as the key.
                ele.SetAttribute("N", Task.FileName);
                ele.SetAttribute("D", Task.DownUrl);
                ele.SetAttribute("T", Task.FileType);
                ele.SetAttribute("SL", Task.LocalFilePath);
                ele.SetAttribute("SP", Task.PhoneFilePath);
                // Every new record starts as "Start", and UpdateXmlData replaces it later.
                ele.SetAttribute("S", "Start");
                man.AppendChild(ele);
                // The whole document is written back for each record added.
                xmlDoc.Save(Application.StartupPath + "\\DL.xml");
            }
            catch { }

        }

        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="task"></param>
        /// <param name="Status"></param>
        private void UpdateXmlData(WebToPC task, string Status)
        {
            // Status values written are "Start", "Stop", "Finish", "Error:" plus a message, or the
            // uninstall failure text.
            XmlHelper.UpdXmlElement(Application.StartupPath + "\\DL.xml", "DL", "N", task.FileName, "S", Status);
        }

        /// <summary>
        /// 显示图标
        /// </summary>
        /// <param name="FileExt"></param>
        private string ShowIco(string FileExt)
        {
            // Sets the pending icon and returns the subfolder name. For example, ".jpg", ".gif"
            // and ".bmp" give "Photo", and any value not listed gives "File".
            switch (FileExt.ToLower())
            {
                case "killapp":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.app;
                    return "APP";
                case ".apk":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.app;
                    return "APP";
                case ".jpg":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.photo;
                    return "Photo";
                case ".gif":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.photo;
                    return "Photo";
                case ".bmp":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.photo;
                    return "Photo";
                case ".flac":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.music;
                    return "Music";
                case ".mp3":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.music;
                    return "Music";
                case ".mid":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.music;
                    return "Music";
                case ".ogg":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.music;
                    return "Music";
                case ".wav":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.music;
                    return "Music";
                case ".3gp":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.video;
                    return "Video";
                case ".mp4":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.video;
                    return "Video";
                case ".m4a":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.video;
                    return "Video";
                case ".aac":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.video;
                    return "Video";
                case ".ts":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.video;
                    return "Video";
                case ".mkv":
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.video;
                    return "Video";
                default:
                    this.plico.BackgroundImage = VelviVan.Properties.Resources.file;
                    return "File";
            }
        }

        /// <summary>
        ///显示图标
        /// </summary>
        /// <param name="FileExt"></param>
        private void ShowIco(string FileExt, Panel plico, bool OverOrError)
        {
            // True picks the "_over" done icon and false picks the "_error" icon; the extension
            // groups are the same as in the one-argument overload.
            if (OverOrError)
            {
                switch (FileExt.ToLower())
                {
                    case "killapk":
                        plico.BackgroundImage = VelviVan.Properties.Resources.app_over;
                        break;
                    case ".apk":
                        plico.BackgroundImage = VelviVan.Properties.Resources.app_over;
                        break;
                    case ".jpg":
                        plico.BackgroundImage = VelviVan.Properties.Resources.photo_over;
                        break;
                    case ".gif":
                        plico.BackgroundImage = VelviVan.Properties.Resources.photo_over;
                        break;
                    case ".bmp":
                        plico.BackgroundImage = VelviVan.Properties.Resources.photo_over;
                        break;
                    case ".flac":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_over;
                        break;
                    case ".mp3":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_over;
                        break;
                    case ".mid":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_over;
                        break;
                    case ".ogg":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_over;
                        break;
                    case ".wav":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_over;
                        break;
                    case ".3gp":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_over;
                        break;
                    case ".mp4":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_over;
                        break;
                    case ".m4a":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_over;
                        break;
                    case ".aac":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_over;
                        break;
                    case ".ts":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_over;
                        break;
                    case ".mkv":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_over;
                        break;
                    default:
                        // Compared without lowercasing, so this matches only the exact lowercase
                        // "killapk".
                        if (FileExt == "killapk")
                        {
                            plico.BackgroundImage = VelviVan.Properties.Resources.app_over;
                            break;
                        }
                        plico.BackgroundImage = VelviVan.Properties.Resources.file_over;
                        break;
                }
            }
            else
            {
                switch (FileExt.ToLower())
                {
                    case ".apk":
                        plico.BackgroundImage = VelviVan.Properties.Resources.app_error;
                        break;
                    case ".jpg":
                        plico.BackgroundImage = VelviVan.Properties.Resources.photo_error;
                        break;
                    case ".gif":
                        plico.BackgroundImage = VelviVan.Properties.Resources.photo_error;
                        break;
                    case ".bmp":
                        plico.BackgroundImage = VelviVan.Properties.Resources.photo_error;
                        break;
                    case ".flac":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_error;
                        break;
                    case ".mp3":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_error;
                        break;
                    case ".mid":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_error;
                        break;
                    case ".ogg":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_error;
                        break;
                    case ".wav":
                        plico.BackgroundImage = VelviVan.Properties.Resources.music_error;
                        break;
                    case ".3gp":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_error;
                        break;
                    case ".mp4":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_error;
                        break;
                    case ".m4a":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_error;
                        break;
                    case ".aac":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_error;
                        break;
                    case ".ts":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_error;
                        break;
                    case ".mkv":
                        plico.BackgroundImage = VelviVan.Properties.Resources.video_error;
                        break;
                    default:
                        // Only the exact lowercase "killapk" gets the app error icon; other
                        // casings fall through to the file error icon.
                        if (FileExt == "killapk")
                        {
                            plico.BackgroundImage = VelviVan.Properties.Resources.app_error;
                            break;
                        }
                        plico.BackgroundImage = VelviVan.Properties.Resources.file_error;
                        break;
                }
            }
        }

    }
}
