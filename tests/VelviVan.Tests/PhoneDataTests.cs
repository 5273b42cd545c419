/*
 * Exercises backup, restore, drag-and-drop install, screenshot, the browser page and the close
 * choice of the main window against the phone set up by ProgramFixture. Backup and restore folders
 * come from NewFolder, whose trailing slash lets file names be appended directly, and the tests
 * read back both the folder and the phone's files afterwards. Finished background work is awaited
 * through main.IsReport or the taskbar message, and addresses handed to the desktop's opener are
 * read from program.Opened. Settings that the program saves are reset at the end, so later tests
 * start from the defaults.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelriLin;
using BelriLin.Model;
using BelriLin.Utility;
using Xunit;
using Phone = Standins.Phone;

namespace VelviVan.Tests
{
    [Collection("program")]
    public class PhoneDataTests
    {
        /// <summary>
        /// These are the exact names the program uses for its backup files: backup writes them, and
        /// restore and ImportCheck look for them.
        /// </summary>
        private const string ContactsFile = "安豆苗备份的联系人.vcf";
        private const string MessagesFile = "安豆苗备份的短信.txt";
        private readonly ProgramFixture program;

        public PhoneDataTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void BackupWritesContactsMessagesAndAppsToTheFolder()
        {
            Phone phone = program.ResetPhoneWithApp();
            VelviVanMain main = Ui.Connect();
            string folder = ProgramFixture.NewFolder();
            main.Get<TextBox>("TbRestorePath").Text = folder;
            main.Press("BtnExport_Click");
            main.Press("BtnRestore_Click");
            // The backup runs in the background, and IsReport turning true is the signal that it
            // has ended.
            Assert.True(Ui.WaitFor(() => main.IsReport));
            Ui.Close(main);

            // Contacts must match the phone's file text for text and messages line for line, and
            // the apk folder must hold one file named after each package plus .apk, sorted by name
            // before the comparison.
            Assert.Equal(File.ReadAllText(Path.Combine(phone.Dir, "contacts.vcf")), File.ReadAllText(folder + ContactsFile));
            Assert.Equal(phone.Messages, File.ReadAllLines(folder + MessagesFile));
            Assert.Equal(phone.Packages.Select(p => p + ".apk"), Directory.GetFiles(folder + "apk").Select(Path.GetFileName).OrderBy(f => f));
            Assert.Contains("联系人备份成功", File.ReadAllText(Config.GetImportLogFile()));
            // The chosen folder is also stored as the value of RestoreFilePath in config.xml,
            // which ConfigXml reads back.
            Assert.Equal(folder, new ConfigXml().RestoreFilePath);
        }

        [Fact]
        public void RestoreImportsContactsMessagesAndAppsFromTheFolder()
        {
            Phone phone = program.ResetPhoneWithApp();
            string folder = ProgramFixture.NewFolder();
            // The folder holds one new contact, one message line made of number, tab and text, and
            // two apks. Notes is already on the phone, so its install fails, which gives 2 apps
            // with 1 failure in LbImportA.
            File.WriteAllText(folder + ContactsFile, Phone.VCard("Wang Wu", "13800000003"));
            File.WriteAllText(folder + MessagesFile, "13800000003\t你好\n");
            Directory.CreateDirectory(folder + "apk");
            File.WriteAllBytes(folder + "apk/extra.apk", Phone.BuildApk("com.example.extra"));
            File.WriteAllBytes(folder + "apk/notes.apk", Phone.BuildApk("com.example.notes"));
            VelviVanMain main = Ui.Connect();
            main.Get<TextBox>("TbRestoreImportPath").Text = folder;
            main.Press("BtnImport_Click");
            main.Press("BtnRestoreImport_Click");
            Assert.True(Ui.WaitFor(() => main.IsReport));
            Assert.Equal("共2个应用,还原失败1个应用", main.Get<Label>("LbImportA").Text);
            Ui.Close(main);

            // The phone already has notes: its failure is logged and the log handed to the desktop's opener.
            Assert.True(Ui.WaitFor(() => File.Exists(program.Opened), 10));
            Assert.Contains(Config.GetImportLogFile(), File.ReadAllText(program.Opened));

            // The restored contact joins the phone's two existing ones, which gives 3.
            Assert.Equal(3, phone.Contacts.Length);
            Assert.Contains("13800000003\t你好", phone.Messages);
            Assert.Contains("com.example.extra", phone.Packages);
        }

        [Theory]
        [InlineData(new[] { ContactsFile, "apk/" }, true, false, false, "还原项目")]
        [InlineData(new[] { MessagesFile, "apk/a.apk" }, false, true, true, "还原项目")]
        [InlineData(new string[0], false, false, false, "该目录下没有还原文件")]
        public void ImportCheckEnablesOnlyWhatTheFolderHolds(string[] files, bool contacts, bool messages, bool apps, string title)
        {
            // With usb=off no phone is found, so only the folder's contents decide what
            // ImportCheck enables.
            program.ResetPhone("usb=off");
            string folder = ProgramFixture.NewFolder();
            foreach (string file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(folder + file));
                // Entries ending in / are created as folders only; the others get a one-character
                // file, because their content plays no part here.
                if (!file.EndsWith("/")) File.WriteAllText(folder + file, "x");
            }
            VelviVanMain main = Ui.Start();
            main.Get<TextBox>("TbRestoreImportPath").Text = folder;
            main.Call("ImportCheck");
            Assert.Equal(contacts, main.Get<CheckBox>("CbRestoreImportContacts").Enabled);
            Assert.Equal(messages, main.Get<CheckBox>("CbRestoreImportMessages").Enabled);
            Assert.Equal(apps, main.Get<CheckBox>("CbRestoreImportApps").Checked);
            Assert.Equal(title, main.Get<Label>("LbRestoreImportTitle").Text);
            Ui.Close(main);
        }

        [Theory]
        [InlineData("on", true)]
        [InlineData("off", false)]
        public void RestoreCountsOnlyThePhoneAppsReplyOne(string appRunning, bool imported)
        {
            program.ResetPhoneWithApp("app=" + appRunning, "forward=on");
            string file = ProgramFixture.NewFolder() + ContactsFile;
            File.WriteAllText(file, Phone.VCard("Zhao Liu", "13800000004"));
            Assert.Equal(imported, Restore.ContactsImport("http://127.0.0.1:2012", file));
        }

        [Fact]
        public void DroppedApkIsInstalledAndDroppedSongPushedAndScanned()
        {
            Phone phone = program.ResetPhoneWithApp();
            VelviVanMain main = Ui.Connect();
            string folder = ProgramFixture.NewFolder();
            File.WriteAllBytes(folder + "drop.apk", Phone.BuildApk("com.example.drop"));
            File.WriteAllText(folder + "song.mp3", "ID3 song");
            // taskbarForm is the notice window whose lbMsg shows the result of each drop.
            Form taskbar = main.Get<Form>("taskbarForm");

            Drop(main, folder + "drop.apk");
            Assert.True(Ui.WaitFor(() => taskbar.Visible && taskbar.Get<Label>("lbMsg").Text == "【drop】 安装成功!"));
            Assert.Contains("com.example.drop", phone.Packages);

            Drop(main, folder + "song.mp3");
            Assert.True(Ui.WaitFor(() => taskbar.Get<Label>("lbMsg").Text == "【song】 安装成功!"));
            string pushed = Directory.GetFiles(phone.Local("/sdcard/music")).Single();
            Assert.Equal("ID3 song", File.ReadAllText(pushed));
            // The pushed song must appear in scans.txt as music, a tab and its file name, which
            // shows that a media scan was requested for it.
            Assert.Contains("music\t" + Path.GetFileName(pushed), File.ReadAllText(Path.Combine(phone.Dir, "scans.txt")));
            // The copy pushed under a time-stamped name is gone from the temp folder.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), Path.GetFileName(pushed))));
            Ui.Close(main);
        }

        private static void Drop(VelviVanMain main, string file)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
            // The drop point is 450,100 inside the window, turned into screen coordinates by
            // adding main's Left and Top. The drag allows all effects and reports Move.
            main.Call("VelviVanMain_DragDrop", main, new DragEventArgs(data, 0, main.Left + 450, main.Top + 100, DragDropEffects.All, DragDropEffects.Move));
        }

        [Fact]
        public void ScreenshotWindowShowsThePhoneScreen()
        {
            program.ResetPhoneWithApp();
            VelviVanMain main = Ui.Connect();
            main.Press("btn_ScreenShot_Click");
            // The screen window is looked up among Application.OpenForms, and Single fails if the
            // button opened none or several.
            PhoneScreen screen = Application.OpenForms.OfType<PhoneScreen>().Single();
            Assert.Equal(new System.Drawing.Size(180, 320), screen.pbScreen.Image.Size);
            screen.Dispose();
            Ui.Close(main);
        }

        [Fact]
        public void PhoneManagerPageOpensInTheBrowser()
        {
            program.ResetPhoneWithApp();
            VelviVanMain main = Ui.Connect();
            main.Press("BtnMainOpenWebbrowser_Click");
            Assert.True(Ui.WaitFor(() => File.Exists(program.Opened), 10));
            // The opener script appends each address as a line, so Trim drops the newline. A
            // single matching address works only because ResetPhone deleted the log beforehand.
            Assert.Equal("http://127.0.0.1:2012/index.html", File.ReadAllText(program.Opened).Trim());
            Assert.Contains("VP-100", HttpData.GetStringToUrl("http://127.0.0.1:2012/index.html"));
            Ui.Close(main);
        }

        [Fact]
        public void CloseChoiceIsSavedAndTheWindowGoesToTheTray()
        {
            program.ResetPhone("usb=off");
            VelviVanMain main = Ui.Start();
            // A one-second wait that only pumps messages lets the window finish starting before
            // the close dialog is built.
            Ui.WaitFor(() => false, 1);
            FormClose formClose = new FormClose(main);
            formClose.Get<CheckBox>("cbSave").Checked = true;
            formClose.Get<RadioButton>("rbNotClose").Checked = true;
            formClose.Press("btnIsOk_Click");
            // A fresh ConfigInfo reads back what btnIsOk_Click saved.
            ConfigInfo saved = new ConfigInfo();
            Assert.True(saved.Always);
            Assert.False(saved.IsClose);
            Assert.False(main.Visible);
            // Always is switched back off and saved, so the stored choice doesn't carry over to
            // later tests.
            saved.Always = false;
            saved.SaveConfig();
            formClose.Dispose();
            Ui.Close(main);
        }

        /// <summary>The backup folder as VelviVanMain keeps it in config.xml.</summary>
        private class ConfigXml
        {
            public readonly string RestoreFilePath;

            public ConfigXml()
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(Path.Combine(ProgramFixture.ProgramDir, "config.xml"));
                // The value attribute of the RestoreFilePath element under the root is read; if
                // that element is missing, the indexer gives null and GetAttribute throws
                // NullReferenceException.
                RestoreFilePath = doc.DocumentElement["RestoreFilePath"].GetAttribute("value");
            }
        }
    }
}
