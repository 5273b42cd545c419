using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using BelriLin;
using Xunit;
using Phone = Standins.Phone;

namespace VelviVan.Tests
{
    [Collection("program")]
    public class WebLinkTests
    {
        private readonly ProgramFixture program;

        public WebLinkTests(ProgramFixture program)
        {
            this.program = program;
        }

        private static string Link(string url, string name, string type)
        {
            return "andos://D=" + Uri.EscapeDataString(url) + "&N=" + name + "&T=" + type;
        }

        private static string DlXml
        {
            get { return Path.Combine(ProgramFixture.ProgramDir, "DL.xml"); }
        }

        /// <summary>A task's status in DL.xml, null without its record; empty while an install thread is still writing the file.</summary>
        private static string Status(string name)
        {
            try
            {
                // SingleOrDefault throws if two records share a name, so a duplicate record fails
                // the test instead of being skipped.
                XElement record = XDocument.Load(DlXml).Root.Elements("D").SingleOrDefault(d => (string)d.Attribute("N") == name);
                return record == null ? null : (string)record.Attribute("S");
            }
            catch (XmlException)
            {
                // Returning "" matches no expected status, so a WaitFor loop keeps polling instead
                // of failing on a half-written file.
                return "";
            }
        }

        private static bool Over(TaskItem task, string message)
        {
            // A disposed task never counts as over. Otherwise the end panel must be visible and
            // its message must match exactly.
            return !task.IsDisposed && task.Get<Panel>("plDownOver").Visible && task.Get<Label>("lbDownOverMsg").Text == message;
        }

        [Fact]
        public void LinksAtStartInstallAnApkAndUninstallAnApp()
        {
            Phone phone = program.ResetPhoneWithApp();
            // The killapk link carries a package name in D rather than a URL, and its task removes
            // that package from the phone.
            VelviVanMain main = Ui.Connect(Link("http://downloads.example/apps/vvtestplayer.apk", "vvtestplayer", "apk"), "andos://D=com.example.notes&N=vvtestnotes&T=killapk");
            TaskbarForm taskbar = main.Get<TaskbarForm>("taskbarForm");
            TaskItem[] tasks = taskbar.plTaskList.Controls.OfType<TaskItem>().ToArray();
            Assert.True(taskbar.Visible);
            Assert.Equal(2, tasks.Length);
            // With two task rows the list height is 100, the same value the past-records test
            // expects for two rows.
            Assert.Equal(100, taskbar.plTaskList.Height);
            Assert.True(Ui.WaitFor(() => tasks.All(t => Over(t, "完成"))));
            Assert.Contains("com.example.vvtestplayer", phone.Packages);
            Assert.DoesNotContain("com.example.notes", phone.Packages);
            Assert.Equal("Finish", Status("vvtestplayer"));
            Assert.Equal("Finish", Status("vvtestnotes"));
            Ui.Close(main);
        }

        [Fact]
        public void SongLinkIsPushedToTheMusicFolderAndScanned()
        {
            Phone phone = program.ResetPhoneWithApp();
            VelviVanMain main = Ui.Connect();
            TaskbarForm taskbar = main.Get<TaskbarForm>("taskbarForm");
            // A task added through AddTask and ShowForm runs like one given at start. Its music
            // type sends the file to the phone instead of installing it.
            TaskItem task = new TaskItem(new WebToPC(Link("http://downloads.example/media/vvtestsong.mp3", "vvtestsong", "music")));
            taskbar.AddTask(task);
            taskbar.ShowForm(true);
            Assert.True(Ui.WaitFor(() => Over(task, "完成")));
            // The download lands under TaskDir in a "Music" folder, named from N plus the ".mp3"
            // extension.
            Assert.True(File.Exists(Path.Combine(ProgramFixture.TaskDir, "Music", "vvtestsong.mp3")));
            // Single requires exactly one pushed file. Its content starts with the URL path, and
            // scans.txt holds a "music<tab>file name" line for it.
            string pushed = Directory.GetFiles(phone.Local("/sdcard/music")).Single();
            Assert.StartsWith("/media/vvtestsong.mp3", File.ReadAllText(pushed));
            Assert.Contains("music\t" + Path.GetFileName(pushed), File.ReadAllText(Path.Combine(phone.Dir, "scans.txt")));
            Ui.Close(main);
        }

        [Fact]
        public void PushOfAFileGoneMissingFailsWithItsMessage()
        {
            program.ResetPhone();
            TaskbarForm taskbar = new TaskbarForm();
            WebToPC gone = new WebToPC(Link("http://downloads.example/media/vvtestgone.mp3", "vvtestgone", "music"));
            // The path points into a new folder where nothing was downloaded, so the push finds no
            // file.
            gone.LocalFilePath = ProgramFixture.NewFolder() + "vvtestgone.mp3";
            TaskItem task = new TaskItem();
            // Setting CurrentTask directly skips the constructor that would start a download.
            task.Set("CurrentTask", gone);
            taskbar.AddTask(task);
            taskbar.ShowForm(true);
            // The push is called directly on this thread, so the failure message is checked
            // without waiting.
            task.Call("PushFileToPhone");
            Assert.True(Over(task, "发送到手机失败!"));
            taskbar.Dispose();
        }

        [Fact]
        public void FailedTaskCanBeRetriedAndDeleted()
        {
            program.ResetPhoneWithApp();
            VelviVanMain main = Ui.Connect(Link("http://downloads.example/files/vvtestbad.apk", "vvtestbad", "apk"));
            TaskbarForm taskbar = main.Get<TaskbarForm>("taskbarForm");
            TaskItem task = taskbar.plTaskList.Controls.OfType<TaskItem>().Single();
            // The install thread writes the failure into DL.xml after it has shown it.
            Assert.True(Ui.WaitFor(() => Over(task, "安装失败!") && Status("vvtestbad") == "Error:安装失败!"));

            LinkLabel retry = task.Get<LinkLabel>("lklReDown");
            Assert.True(retry.Visible);
            // Retrying disposes the failed item, removes its record and adds a new task under the
            // numbered name "vvtestbad(1)".
            task.Call("lklReDown_Click", retry, EventArgs.Empty);
            Assert.True(task.IsDisposed);
            TaskItem again = taskbar.plTaskList.Controls.OfType<TaskItem>().Single();
            Assert.Equal("vvtestbad(1)", again.Get<Label>("lbName").Text);
            Assert.Null(Status("vvtestbad"));
            Assert.True(Ui.WaitFor(() => Over(again, "安装失败!") && Status("vvtestbad(1)") == "Error:安装失败!"));

            // DelDownItem, with the end panel's close button as sender, disposes the item and
            // removes its record.
            again.Call("DelDownItem", again.Get<Panel>("btnDownOverClose"), EventArgs.Empty);
            Assert.True(again.IsDisposed);
            Assert.Null(Status("vvtestbad(1)"));
            Ui.Close(main);
        }

        [Fact]
        public void PastTasksShowFromTheRecordsAndCanBeDownloadedAgainOrDeleted()
        {
            Phone phone = program.ResetPhoneWithApp();
            string done = Path.Combine(ProgramFixture.TaskDir, "APP", "vvtestold.apk");
            // N is the name, D the URL, T the type, SL the local file, SP the phone target and S
            // the status. The first record is finished with a file, and the second failed with no
            // file.
            new XDocument(new XElement("DL",
                new XElement("D", new XAttribute("N", "vvtestold"), new XAttribute("D", "http://downloads.example/apps/vvtestold.apk"), new XAttribute("T", "apk"), new XAttribute("SL", done), new XAttribute("SP", "apk"), new XAttribute("S", "Finish")),
                new XElement("D", new XAttribute("N", "vvtestagain"), new XAttribute("D", "http://downloads.example/apps/vvtestagain.apk"), new XAttribute("T", "apk"), new XAttribute("SL", ""), new XAttribute("SP", "apk"), new XAttribute("S", "Error:下载超时")))).Save(DlXml);

            Ui.AsTheProgram();
            TaskbarForm taskbar = new TaskbarForm();
            taskbar.ShowForm(true);
            Application.DoEvents();
            // Rows appear in record order, and the link text of a finished record differs from
            // that of a failed one.
            TaskItemOver[] past = taskbar.plTaskList.Controls.OfType<TaskItemOver>().ToArray();
            Assert.Equal(new[] { "vvtestold", "vvtestagain" }, past.Select(p => p.Get<Label>("lbName").Text));
            Assert.Equal(new[] { "打开文件夹", "重新下载" }, past.Select(p => p.Get<LinkLabel>("llbOpen").Text));
            Assert.Equal(100, taskbar.plTaskList.Height);

            // The failed row's link starts a new TaskItem that downloads and installs the app
            // again.
            past[1].Call("llbOpen_LinkClicked", past[1].Get<LinkLabel>("llbOpen"), new LinkLabelLinkClickedEventArgs(null));
            TaskItem task = taskbar.plTaskList.Controls.OfType<TaskItem>().Single();
            Assert.True(Ui.WaitFor(() => Over(task, "完成")));
            Assert.Contains("com.example.vvtestagain", phone.Packages);

            past[0].Call("llbDel_LinkClicked", past[0].Get<LinkLabel>("llbDel"), new LinkLabelLinkClickedEventArgs(null));
            Assert.True(past[0].IsDisposed);
            Assert.Null(Status("vvtestold"));
            taskbar.Dispose();
        }

        [Fact]
        public void TaskNameTakesTheNextFreeNumber()
        {
            program.ResetPhone("usb=off");
            string folder = Path.Combine(ProgramFixture.TaskDir, "APP");
            Directory.CreateDirectory(folder);
            // Empty files already take the plain and "(1)" names, so the new task moves on to
            // "vvtestgame(2)".
            File.WriteAllText(Path.Combine(folder, "vvtestgame.apk"), "");
            File.WriteAllText(Path.Combine(folder, "vvtestgame(1).apk"), "");
            Ui.AsTheProgram();
            TaskItem task = new TaskItem(new WebToPC(Link("http://downloads.example/apps/vvtestgame.apk", "vvtestgame", "apk")));
            Assert.Equal("vvtestgame(2)", task.Get<Label>("lbName").Text);
            // The test waits for the download to finish before disposing the task, so no transfer
            // is left running.
            Assert.True(Ui.WaitFor(() => task.Get<DownFile>("df").Status == DownFile.DownStatus.Finish));
            task.Dispose();
        }

        /// <summary>
        /// The type is lower-cased and the URL unescaped. A music link gets ".mp3" and
        /// "/sdcard/music/", an apk gets ".apk" and "apk", and a zip gets "zip" and
        /// "/sdcard/talviren/". An empty N gives an empty URL, and a plain http link yields nulls
        /// yet still counts as a web start; only null does not.
        /// </summary>
        [Theory]
        [InlineData("andos://D=http%3A%2F%2Fdownloads.example%2Fa.mp3&N=song&T=Music", "http://downloads.example/a.mp3", "music", ".mp3", "/sdcard/music/")]
        [InlineData("andos://D=http://downloads.example/a.apk&N=game&T=apk", "http://downloads.example/a.apk", "apk", ".apk", "apk")]
        [InlineData("andos://D=http://downloads.example/a.zip&N=pack&T=zip", "http://downloads.example/a.zip", "zip", "zip", "/sdcard/talviren/")]
        [InlineData("andos://D=http://downloads.example/a.zip&N=&T=zip", "", "zip", "zip", "/sdcard/talviren/")]
        [InlineData("http://downloads.example/a.zip", "", null, null, null)]
        public void LinkGivesUrlTypeExtensionAndPhoneFolder(string link, string url, string type, string ext, string phonePath)
        {
            WebToPC wp = new WebToPC(link);
            Assert.Equal(url, wp.DownUrl);
            Assert.Equal(type, wp.FileType);
            Assert.Equal(ext, wp.FileExt);
            Assert.Equal(phonePath, wp.PhoneFilePath);
            Assert.True(wp.IsWebStart);
            Assert.False(new WebToPC(null).IsWebStart);
        }
    }
}
