/*
 * Builds one program environment, shared by every test class in the "program" collection, and
 * removes it at the end. The constructor copies standin.exe as adb.exe and devcon.exe, together
 * with the data files, into Application.StartupPath and records each added path. It puts a logging
 * opener script first on PATH, starts standin.exe serve, waits for ports 18080 and 2012, routes
 * web requests through VendorServer.Proxy and forces WindowsHelper's bit field to 32 bits.
 * ResetPhone gives each test a fresh phone folder, and Dispose kills the server and deletes the
 * recorded paths and StandinDir. Ui holds the reflection and message-pumping helpers the tests use
 * to drive forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelriLin;
using Standins;
using Phone = Standins.Phone;
using Xunit;

namespace VelviVan.Tests
{
    /// <summary>
    /// ICollectionFixture makes xunit build one ProgramFixture for this collection, pass it to each
    /// class's constructor and dispose it after the last test.
    /// </summary>
    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }

    /// <summary>
    /// Lays out the program's folder where WinForms says the program runs (Application.StartupPath,
    /// the test host's folder): the data files beside VelviVan.exe, and the stand-ins as adb.exe
    /// and devcon.exe. Starts the phone app and vendor server stand-ins, reached as the program
    /// reaches them (the vendor through the proxy), and removes all it added when done.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public static readonly string ProgramDir = Application.StartupPath;
        /// <summary>
        /// A new GUID per fixture gives each run its own folder for phone and vendor files.
        /// </summary>
        public readonly string StandinDir = Path.Combine(Path.GetTempPath(), "velvivan-test-" + Guid.NewGuid().ToString("N"));
        public string Opened { get { return Path.Combine(StandinDir, "opened"); } }
        public static string TaskDir { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Talviren"); } }

        /// <summary>
        /// Every path the fixture created in the program folder, which Dispose deletes again; it
        /// also lists the File and bin folders and DL.xml.
        /// </summary>
        private readonly List<string> added = new List<string>();
        private readonly Process server;

        public ProgramFixture()
        {
            Directory.CreateDirectory(StandinDir);
            // STANDIN_DIR is set in this process, so the processes it starts, the adb.exe and
            // devcon.exe copies and the server, inherit it.
            Environment.SetEnvironmentVariable("STANDIN_DIR", StandinDir);
            string built = AppDomain.CurrentDomain.BaseDirectory;
            Place(Path.Combine(built, "standin.exe"), "adb.exe");
            Place(Path.Combine(built, "standin.exe"), "devcon.exe");
            Place(Path.Combine(built, "config.xml"), "config.xml");
            Place(Path.Combine(built, "DriverList.xml"), "DriverList.xml");
            Place(Path.Combine(built, "File", "default.png"), Path.Combine("File", "default.png"));
            // File and bin are listed after the files inside them, so Dispose deletes the copied
            // files first and then the whole folder trees.
            foreach (string dir in new[] { "File", "bin" }) added.Add(Path.Combine(ProgramDir, dir));
            Directory.CreateDirectory(Path.Combine(ProgramDir, "bin"));
            // DL.xml is not copied, but the program may write it, so it is recorded for deletion.
            added.Add(Path.Combine(ProgramDir, "DL.xml"));

            // The desktop's browser: records what it was asked to open.
            string browser = Path.Combine(StandinDir, "xdg-open");
            // Each run of the script appends its first argument as a line to Opened, so a test can
            // read every address the program asked to open.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> '" + Opened + "'\n");
            // The script has to be executable to be found through PATH, and the wait makes sure
            // chmod has finished before any test runs.
            Process.Start("chmod", "+x '" + browser + "'").WaitForExit();
            // StandinDir goes first, so this script is found before any opener of the same name
            // elsewhere on PATH; the colon separator is the Unix form.
            Environment.SetEnvironmentVariable("PATH", StandinDir + ":" + Environment.GetEnvironmentVariable("PATH"));

            // A server already holding either port would answer in place of the new one, so the
            // fixture refuses to start.
            Assert.False(Listening(18080) || Listening(2012), "another stand-in server holds port 18080 or 2012");
            server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(built, "standin.exe") + "\" serve") { UseShellExecute = false });
            WebRequest.DefaultWebProxy = new WebProxy(VendorServer.Proxy, true, new[] { "127.0.0.1", "localhost" });
            Assert.True(Ui.WaitFor(() => Listening(18080) && Listening(2012), 30), "stand-in server did not start");
            // WindowsHelper's private static bit field is set to OS32Bits, so any code reading it
            // sees a 32-bit system.
            typeof(WindowsHelper).GetField("bit", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, OSBit.OS32Bits);
            CleanTasks();
        }

        private void Place(string from, string name)
        {
            string to = Path.Combine(ProgramDir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            // Overwrite is on, so files left behind by an interrupted run are replaced.
            File.Copy(from, to, true);
            added.Add(to);
        }

        private static bool Listening(int port)
        {
            try
            {
                // A completed connect means something is listening; a refused connect throws
                // SocketException and gives false.
                using (TcpClient client = new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>A new phone with its defaults, then settings such as "debug=off".</summary>
        public Phone ResetPhone(params string[] settings)
        {
            DeleteTree(Path.Combine(StandinDir, "phone"));
            Phone phone = new Phone();
            // Each setting is split at '='; for example, "mode=offline" gives key mode and value
            // offline. A setting without '=' throws IndexOutOfRangeException, and anything after a
            // second '=' is dropped.
            foreach (string setting in settings) phone.Set(setting.Split('=')[0], setting.Split('=')[1]);
            // DL.xml and the Opened log are removed so that downloads and opened addresses from
            // the previous test don't leak into the next; File.Delete does nothing when the file
            // is absent.
            File.Delete(Path.Combine(ProgramDir, "DL.xml"));
            File.Delete(Opened);
            return phone;
        }

        /// <summary>A phone that already has the phone app.</summary>
        public Phone ResetPhoneWithApp(params string[] settings)
        {
            Phone phone = ResetPhone(settings);
            // Writing the apk into the package file is what makes the app count as installed;
            // ConnectTests removes the app by deleting this same file.
            File.WriteAllBytes(phone.PackageFile(Phone.AppPackage), Phone.BuildApk(Phone.AppPackage));
            return phone;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "vvtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The path ends with '/', so callers append names by plain concatenation, for example
            // folder + "DL.xml".
            return folder + "/";
        }

        /// <summary>A push the last test's window started may still be writing into the folder.</summary>
        private static void DeleteTree(string folder)
        {
            // While the folder exists, an IOException on any of the first ten tries waits 200 ms
            // and tries again. From the eleventh try the filter no longer matches and the
            // exception propagates, which bounds the wait at about two seconds.
            for (int i = 0; Directory.Exists(folder); i++)
            {
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (IOException) when (i < 10)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void SetVendor(string key, string value)
        {
            Directory.CreateDirectory(Path.Combine(StandinDir, "vendor"));
            // Each vendor setting is one file, named by its key under StandinDir/vendor, that
            // holds the value.
            File.WriteAllText(Path.Combine(StandinDir, "vendor", key), value);
        }

        /// <summary>Web-link tasks of the tests are named vvtest...; their files go.</summary>
        public static void CleanTasks()
        {
            if (!Directory.Exists(TaskDir)) return;
            // Only files matching vvtest* are deleted, in all subfolders; folders and other files
            // stay.
            foreach (string file in Directory.GetFiles(TaskDir, "vvtest*", SearchOption.AllDirectories)) File.Delete(file);
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException once the server has already exited; that is
            // ignored so the rest of the cleanup still runs.
            try { server.Kill(); } catch (InvalidOperationException) { }
            CleanTasks();
            foreach (string path in added)
            {
                // Each path may be a file or a folder: a file is deleted, and DeleteTree does
                // nothing when no folder of that name exists.
                if (File.Exists(path)) File.Delete(path);
                DeleteTree(path);
            }
            DeleteTree(StandinDir);
        }
    }

    /// <summary>Drives the forms: pumps messages while waiting, and reaches their private parts.</summary>
    public static class Ui
    {
        /// <summary>
        /// As under Application.Run, events of asynchronous work come back on the window's thread,
        /// not through xunit's own context.
        /// </summary>
        public static void AsTheProgram()
        {
            // The WinForms context is installed at most once per thread, and it must be in place
            // before async work starts so that callbacks are posted to this thread.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 60)
        {
            AsTheProgram();
            // Messages are pumped and the condition polled about every 20 ms until it holds or
            // time runs out. For example, WaitFor(() => false, 1) just pumps for one second and
            // returns false.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                // DoEvents runs queued window messages and posted callbacks, so work sent back to
                // this thread can complete while the test waits.
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        private static FieldInfo FieldOf(Type type, string name)
        {
            // The loop walks up the base types because GetField doesn't return private fields
            // declared in a base class; a name found nowhere throws MissingFieldException.
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (field != null) return field;
            }
            throw new MissingFieldException(name);
        }

        public static T Get<T>(this object o, string name)
        {
            // The cast throws InvalidCastException when the field's value isn't a T.
            return (T)FieldOf(o.GetType(), name).GetValue(o);
        }

        public static void Set(this object o, string name, object value)
        {
            FieldOf(o.GetType(), name).SetValue(o, value);
        }

        public static object Call(this object o, string name, params object[] args)
        {
            // GetMethod looks only at the name, so an overloaded name throws
            // AmbiguousMatchException, and an unknown one gives null, which fails at Invoke.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(o, args);
        }

        public static void Press(this object form, string handler)
        {
            // Handlers receive the form as sender and EventArgs.Empty, as a button click would
            // supply them.
            form.Call(handler, form, EventArgs.Empty);
        }

        /// <summary>Starts the program's main window with these arguments.</summary>
        public static VelviVanMain Start(params string[] args)
        {
            // The context is set before the window is built, so its asynchronous callbacks come
            // back to this thread.
            AsTheProgram();
            VelviVanMain main = new VelviVanMain(args);
            main.Show();
            return main;
        }

        /// <summary>Starts the main window and waits until it shows the phone.</summary>
        public static VelviVanMain Connect(params string[] args)
        {
            VelviVanMain main = Start(args);
            Assert.True(WaitFor(() => main.Get<Panel>("PlMain").Visible && main.Get<Label>("lbMainPhoneName").Text == "VP-100"), "the phone was not shown");
            return main;
        }

        public static void Close(VelviVanMain main)
        {
            // The notice window is a separate form, so it is disposed on its own before the main
            // window.
            main.Get<Form>("taskbarForm").Dispose();
            main.Dispose();
        }
    }
}
