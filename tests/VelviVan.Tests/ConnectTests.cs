/*
 * Drives the main window through connecting to the phone that ProgramFixture sets up: a phone
 * without the phone app gets it installed, started and shown, while an app that won't start,
 * debugging or USB off, or a missing driver each lead to their own panel. Device list lines are
 * also mapped to device states. Each test begins with ResetPhone or ResetPhoneWithApp, so no phone
 * state carries over between tests, and each window opened is closed through Ui.Close.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelriLin.DeviceMgr;
using BelriLin.Model;
using Standins;
using Xunit;
using Phone = Standins.Phone;

namespace VelviVan.Tests
{
    /// <summary>
    /// The collection name gives this class the single shared ProgramFixture, and xunit runs the
    /// classes of one collection one after another, which the shared program folder and ports
    /// require.
    /// </summary>
    [Collection("program")]
    public class ConnectTests
    {
        private readonly ProgramFixture program;

        public ConnectTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void UsbPhoneWithoutThePhoneAppGetsItInstalledStartedAndShown()
        {
            // ResetPhone with no settings gives a phone without the phone app, so Connect has to
            // install and start it before the main panel can show.
            Phone phone = program.ResetPhone();
            VelviVanMain main = Ui.Connect();
            Assert.Contains(Phone.AppPackage, phone.Packages);
            Assert.True(phone.On("app"));
            Assert.Equal("3", main.Get<Label>("lbApps").Text);
            Assert.Equal("2", main.Get<Label>("lbContacts").Text);
            Assert.StartsWith("共1024M", main.Get<Label>("lbMyPhoneDataRom").Text);
            Assert.Equal("共4096M，已用0M,剩余4096M", main.Get<Label>("lbMyPhoneDataSD").Text);
            Assert.NotNull(main.Get<Panel>("plPhoneUI").BackgroundImage);
            // The resources of the phone app's list are pushed, with the child entries the filter keeps.
            Assert.True(Ui.WaitFor(() => File.Exists(phone.Local("/sdcard/talviren/sea.jpg")), 30));
            Assert.False(File.Exists(phone.Local("/sdcard/talviren/bell.mp3")));
            Ui.Close(main);
        }

        [Fact]
        public void PhoneAppThatDoesNotStartIsAConnectError()
        {
            Phone phone = program.ResetPhoneWithApp();
            VelviVanMain main = Ui.Connect();
            File.Delete(phone.PackageFile(Phone.AppPackage));
            phone.Set("app", "off");
            // The handler takes one parameter, so null goes inside an object array; a bare null
            // would be taken as the whole argument list, and Invoke would then find a count
            // mismatch.
            main.Call("StartPhoneTalviren", new object[] { null });
            Assert.True(main.Get<Panel>("PlConnError").Visible);
            Ui.Close(main);
        }

        [Fact]
        public void DebuggingOffAndNoPhoneShowTheirPanels()
        {
            program.ResetPhone("debug=off");
            VelviVanMain main = Ui.Start();
            Assert.True(Ui.WaitFor(() => main.Get<Panel>("PlOpenDebug").Visible));
            // Debugging still off after the user says it is on: a phone of an unlisted maker is a connect error.
            main.Press("BtnOpenDebug_Click");
            Assert.True(Ui.WaitFor(() => main.Get<Panel>("PlConnError").Visible));
            Ui.Close(main);

            // usb=off differs from debug=off here: pressing the debug button leads to the
            // no-device panel instead of the connect error.
            program.ResetPhone("usb=off");
            main = Ui.Start();
            Assert.True(Ui.WaitFor(() => main.Get<Panel>("PlOpenDebug").Visible));
            main.Press("BtnOpenDebug_Click");
            Assert.True(Ui.WaitFor(() => main.Get<Panel>("PlNotFindDevice").Visible));
            Ui.Close(main);
        }

        [Fact]
        public void MissingDriverIsDownloadedAndInstalledThenThePhoneConnects()
        {
            Phone phone = program.ResetPhone("driver=off");
            VelviVanMain main = Ui.Start();
            Assert.True(Ui.WaitFor(() => main.Get<Panel>("PlOpenDebug").Visible));
            main.Press("BtnOpenDebug_Click");
            // Downloading and installing the driver takes longer, so this wait gets 90 seconds
            // instead of the default 60.
            Assert.True(Ui.WaitFor(() => main.Get<Panel>("PlMain").Visible && main.Get<Label>("lbMainPhoneName").Text == "VP-100", 90));
            Assert.True(phone.On("driver"));
            Ui.Close(main);
        }

        [Theory]
        [InlineData("device", DeviceInfo.STATE.ONLINE, false)]
        [InlineData("offline", DeviceInfo.STATE.OFFLINE, true)]
        [InlineData("recovery", DeviceInfo.STATE.RECOVERY, true)]
        public void DeviceListLinesGiveTheDeviceState(string mode, DeviceInfo.STATE state, bool offline)
        {
            // A device line gives ONLINE and is kept out of mOfflineDevices, while both offline
            // and recovery lines go into it.
            Phone phone = program.ResetPhone("mode=" + mode);
            // The Service singleton is used directly, without a window, so the device list comes
            // straight from the adb.exe that the fixture placed.
            Service service = Service.GetInstance();
            List<DeviceInfo> devices = service.GetAvailableDevices();
            Assert.Equal(phone.Serial, devices.Single().Name);
            Assert.Equal(state, devices[0].State);
            Assert.Equal(offline, service.mOfflineDevices.Contains(devices[0]));
        }
    }
}
