/*
 * Tests the update window. One test sets the installer version offered in the vendor settings and
 * calls the main window's version check, while a 100 ms timer finds the update window, waits for
 * its done message, reads its log and closes it. The other test opens the window directly, with no
 * version or with an unreachable installer URL. Each test deletes the installer file first, so its
 * presence afterwards shows that a download happened. Shut closes a window without running its
 * closed handlers.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelriLin;
using Xunit;

namespace VelviVan.Tests
{
    [Collection("program")]
    public class UpdateTests
    {
        private readonly ProgramFixture program;

        public UpdateTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Theory]
        [InlineData("2.0.0.0", false)]
        [InlineData("2.0.0.1", true)]
        public void NewerVersionOpensTheUpdateWindowWhichDownloadsTheInstaller(string offered, bool update)
        {
            program.ResetPhone("usb=off");
            File.Delete(BelriLinHelper.TalvirenDesktopPath);
            // The check the window makes at load finds the same version; the test then checks itself.
            VelviVanMain main = Ui.Start();
            Assert.True(Ui.WaitFor(() => main.Get<Panel>("PlOpenDebug").Visible));
            program.SetVendor("msi_version", offered);
            string message = null;
            // Ticks are handled only while the UI thread pumps messages, so the window is found
            // and closed during the VersionCheck call. When no newer version is offered, no form
            // appears and message stays null.
            Timer watch = new Timer { Interval = 100 };
            watch.Tick += delegate
            {
                UpdateForm form = Application.OpenForms.OfType<UpdateForm>().FirstOrDefault();
                // The tick returns early until the label shows the done text, so the log is read
                // only after the download has ended.
                if (form == null || form.Get<Label>("LbMessage").Text != "下载完成") return;
                watch.Stop();
                message = form.Get<TextBox>("tbUpdateLog").Text;
                Shut(form);
            };
            watch.Start();
            main.Call("VersionCheck", new object[] { null });
            watch.Stop();
            Assert.Equal(update, message != null);
            Assert.Equal(update, File.Exists(BelriLinHelper.TalvirenDesktopPath));
            if (update)
            {
                Assert.StartsWith("2.0.0.1", message);
                // 300 * 1024 = 307200 bytes, the full size the downloaded installer must have.
                Assert.Equal(300 * 1024, new FileInfo(BelriLinHelper.TalvirenDesktopPath).Length);
            }
            // Restores the offered version so that later tests in the shared "program" collection
            // start from the default.
            program.SetVendor("msi_version", "2.0.0.0");
            Ui.Close(main);
        }

        [Theory]
        [InlineData(null, "下载完成")]
        [InlineData("http://www.talviren.example/desktop/missing.msi", "下载失败")]
        public void UpdateWindowWithoutVersionTakesTheDefaultInstallerAndShowsAFailedDownload(string url, string message)
        {
            File.Delete(BelriLinHelper.TalvirenDesktopPath);
            Ui.AsTheProgram();
            // A null url takes the parameterless constructor and its default installer; the
            // missing.msi URL must end in the failure message.
            UpdateForm form = url == null ? new UpdateForm() : new UpdateForm(new VersionInfo { MsiUrl = url });
            form.Show();
            Assert.True(Ui.WaitFor(() => form.Get<Label>("LbMessage").Text == message, 30));
            // The file exists at full size only in the default case; a failed download leaves none
            // or a short one.
            Assert.Equal(url == null, File.Exists(BelriLinHelper.TalvirenDesktopPath) && new FileInfo(BelriLinHelper.TalvirenDesktopPath).Length == 300 * 1024);
            Shut(form);
        }

        /// <summary>Closing the update window exits the program; the test only takes the window away.</summary>
        private static void Shut(Form form)
        {
            // Form's private static key for FormClosed is used to find, in the form's protected
            // Events list, the delegate stored under it. Removing that delegate means Close raises
            // no FormClosed handler.
            object closed = typeof(Form).GetField("FormClosedEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            events.RemoveHandler(closed, events[closed]);
            form.Close();
        }
    }
}
