/*
 * Checks single rules of the program's classes without the main window. These cover mapping adb
 * install output to messages, refusing non-apk files and package names with extra text, reading
 * the resource list, updating XML records by key, and DownFile's status for empty input, a silent
 * server and finished downloads. Expected messages come from the program's own resources through
 * Messages, so the tests follow the resource text instead of copying it. Tests that start
 * asynchronous work first call Ui.AsTheProgram and then wait with Ui.WaitFor, which pumps the
 * messages their callbacks need.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Xml.Linq;
using BelriLin;
using BelriLin.DeviceMgr;
using Xunit;
using Phone = Standins.Phone;

namespace VelviVan.Tests
{
    [Collection("program")]
    public class RuleTests
    {
        /// <summary>
        /// The program assembly's resource table BelriLin.Properties.Resources, in which each
        /// install error code names a message.
        /// </summary>
        private static readonly ResourceManager Messages = new ResourceManager("BelriLin.Properties.Resources", typeof(Service).Assembly);
        private readonly ProgramFixture program;

        public RuleTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Theory]
        [InlineData("Failure [INSTALL_PARSE_FAILED_NOT_APK]", "INSTALL_PARSE_FAILED_NOT_APK")]
        [InlineData("Failure [INSTALL_FAILED_DUPLICATE_PACKAGE] after INSTALL_FAILED_ALREADY_EXISTS", "INSTALL_FAILED_ALREADY_EXISTS")]
        [InlineData("adb: error: No space left on device", "INSTALL_FAILED_INSUFFICIENT_STORAGE")]
        [InlineData("error: device offline", "INSTALL_FAILED_DEVICE_OFFLINE")]
        [InlineData("Success", null)]
        [InlineData(null, "INSTALL_FAILED_UNKOWNED_ERROR")]
        public void InstallOutputMapsToTheFirstKnownFailure(string output, string code)
        {
            // FindInstallError writes its message into its second parameter, which is by
            // reference, and reflection copies that value back into args[1].
            object[] args = { output, "" };
            bool found = (bool)Service.GetInstance().Call("FindInstallError", args);
            Assert.Equal(code != null, found);
            Assert.Equal(code == null ? null : Messages.GetString(code), args[1]);
        }

        [Fact]
        public void InstallApkRefusesOtherFilesAndReportsAdbsFailure()
        {
            Phone phone = program.ResetPhone();
            string folder = ProgramFixture.NewFolder();
            // The notes apk is copied from the phone's own package, so installing it again hits
            // ALREADY_EXISTS; with true as the second argument, the same file installs.
            File.WriteAllBytes(folder + "notes.apk", File.ReadAllBytes(phone.PackageFile("com.example.notes")));
            File.WriteAllText(folder + "notes.txt", "");
            Service service = Service.GetInstance();
            Assert.Equal("不是有效的APK文件", service.InstallApk(folder + "notes.txt", false, false));
            Assert.Equal(Messages.GetString("INSTALL_FAILED_ALREADY_EXISTS"), service.InstallApk(folder + "notes.apk", false, false));
            Assert.Equal("success", service.InstallApk(folder + "notes.apk", true, false));
        }

        [Theory]
        [InlineData("com.example.notes", "success", false)]
        [InlineData("com.example.notes;reboot", "", true)]
        public void UninstallTakesOnlyAPackageName(string package, string result, bool kept)
        {
            Phone phone = program.ResetPhone();
            // With ";reboot" appended, the result is an empty string and the package stays
            // installed.
            Assert.Equal(result, Service.GetInstance().UnInstallApp(phone.Serial, package, false));
            Assert.Equal(kept, phone.Packages.Contains("com.example.notes"));
        }

        [Theory]
        [InlineData("drop.apk", true)]
        [InlineData("drop.APK", false)]
        public void AppsInstallTakesOnlyTheApkExtension(string name, bool installed)
        {
            Phone phone = program.ResetPhone();
            string file = ProgramFixture.NewFolder() + name;
            File.WriteAllBytes(file, Phone.BuildApk("com.example.drop"));
            Assert.Equal(installed, Apps.AppsInstall(phone.Serial, file, false, false));
            Assert.Equal(installed, phone.Packages.Contains("com.example.drop"));
        }

        [Fact]
        public void ResourceListKeepsCommonEntriesAndTheMarketsOwnButNoNullChildren()
        {
            string file = ProgramFixture.NewFolder() + "webapi.xml";
            // The list holds a common entry that is kept, a common entry with child null that is
            // skipped, the entry of market mine, and the entry of market other, which is not
            // requested; a comment sits between them.
            File.WriteAllText(file, "<webapi><common><push name=\"all\" url=\"http://r.example/a?x=1@y=2\" phonepath=\"/sdcard/a/all.xml\" child=\"0\" />"
                + "<push name=\"skipped\" url=\"u\" phonepath=\"/sdcard/a/s.xml\" child=\"null\" /></common>"
                + "<!-- markets --><market id=\"mine\"><push name=\"mine\" url=\"u\" phonepath=\"/sdcard/b/mine.xml\" child=\"1\" childwhere=\"type=w@size=s\" /></market>"
                + "<market id=\"other\"><push name=\"other\" url=\"u\" phonepath=\"/sdcard/c/other.xml\" child=\"0\" /></market></webapi>");
            // GetListRI also fetches a fresh webapi.zip for the next run: the test waits for it.
            string stored = Path.Combine(ProgramFixture.ProgramDir, "File", "webapi.zip");
            File.Delete(stored);
            Ui.AsTheProgram();
            ResourceInterface[] list = ResourceInterface.GetListRI(file, "mine").ToArray();
            Assert.True(Ui.WaitFor(() => File.Exists(stored), 30));
            Assert.Equal(new[] { "all", "mine" }, list.Select(r => r.ResourceName));
            // '@' in url and childwhere is read as '&', which can't stand unescaped in an XML
            // attribute: x=1@y=2 becomes x=1&y=2.
            Assert.Equal("http://r.example/a?x=1&y=2", list[0].ResourceUrl);
            // The phonepath /sdcard/b/mine.xml splits into the folder /sdcard/b and the file name
            // mine.xml, and child 1 sets HasChild.
            Assert.Equal("/sdcard/b", list[1].PhonePath);
            Assert.Equal("mine.xml", list[1].ResourceFileName);
            Assert.True(list[1].HasChild);
            Assert.Equal("type=w&size=s", list[1].ChildWhere);
        }

        [Fact]
        public void XmlRecordsAreUpdatedAndDeletedByTheirKey()
        {
            string file = ProgramFixture.NewFolder() + "DL.xml";
            // Updating a file that doesn't exist adds no record: the file ends up with an empty DL
            // root.
            XmlHelper.UpdXmlElement(file, "DL", "N", "a", "S", "Finish");
            Assert.Empty(XDocument.Load(file).Root.Elements());
            File.WriteAllText(file, "<DL><D N=\"a\" S=\"Start\" /><!-- note --><D N=\"b\" S=\"Start\" /><D N=\"a\" S=\"Start\" /></DL>");
            XmlHelper.UpdXmlElement(file, "DL", "N", "a", "S", "Finish");
            // Both D elements whose N is a, the first and the third, get S Finish, and the comment
            // between elements leaves the order as it was.
            Assert.Equal(new[] { "Finish", "Start", "Finish" }, XDocument.Load(file).Root.Elements().Select(e => (string)e.Attribute("S")));
            XmlHelper.DelXmlElement(file, "DL", "N", "a");
            // Delete removes every element whose N is a, leaving only b.
            Assert.Equal(new[] { "b" }, XDocument.Load(file).Root.Elements().Select(e => (string)e.Attribute("N")));
        }

        [Fact]
        public void DownloadNeedsAnAddressAndAPathAndTimesOutWithoutData()
        {
            string file = ProgramFixture.NewFolder() + "file";
            // An empty address sets the Error status at once, with its own message; an empty save
            // path gives a different message.
            DownFile noUrl = new DownFile("", file);
            Assert.Equal(DownFile.DownStatus.Error, noUrl.Status);
            Assert.Equal("下载链接不能为空", noUrl.Error);
            Assert.Equal("保存地址不能为空", new DownFile("http://127.0.0.1:1/", "").Error);

            // A listener on port 0 gets a free port from the system but never answers, so no data
            // arrives and the last argument, 1, lets the status reach TimeOut.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            Ui.AsTheProgram();
            DownFile quiet = new DownFile("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/file", file, 1);
            // The status is Start right after construction, so the download runs in the
            // background.
            Assert.Equal(DownFile.DownStatus.Start, quiet.Status);
            Assert.True(Ui.WaitFor(() => quiet.Status == DownFile.DownStatus.TimeOut, 10));
            silent.Stop();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DownloadFinishesWithOrWithoutALengthAndStaysFinishedPastTheTimeout(bool length)
        {
            string file = ProgramFixture.NewFolder() + "file";
            // This address isn't local, so the request goes through the fixture's proxy, and the
            // file it returns has 2000 lines.
            string url = "http://downloads.example/files/vvtestlength";
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            if (!length)
            {
                // Answers once with no Content-Length: the end of the data is the end of the connection.
                server.Start();
                url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/file";
                server.AcceptSocketAsync().ContinueWith(accepted =>
                {
                    using (Socket socket = accepted.Result)
                    {
                        // The request is read once, up to 4096 bytes, before the reply is sent;
                        // disposing the socket then closes the connection, which marks the end of
                        // the body.
                        socket.Receive(new byte[4096]);
                        socket.Send(System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nConnection: close\r\n\r\nno length"));
                    }
                });
            }
            Ui.AsTheProgram();
            DownFile download = new DownFile(url, file, 1);
            Assert.True(Ui.WaitFor(() => download.Status != DownFile.DownStatus.Start, 10));
            Assert.Equal(DownFile.DownStatus.Finish, download.Status);
            // Pumping two more seconds, past the timeout of 1, shows that a finished download
            // isn't turned into TimeOut afterwards.
            Ui.WaitFor(() => false, 2);
            Assert.Equal(DownFile.DownStatus.Finish, download.Status);
            // The body "no length" has no line break, so it reads as exactly one line.
            Assert.Equal(length ? 2000 : 1, File.ReadAllLines(file).Length);
            server.Stop();
        }
    }
}
