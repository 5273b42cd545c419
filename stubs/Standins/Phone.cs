// Stand-in: the emulated Android phone's state, kept as files under STANDIN_DIR/phone so that the
// adb, devcon and phone-app stand-ins all see one phone.
//   usb, debug, driver, app, forward  "on" or "off": plugged in, USB debugging, ADB driver
//                                      installed on the PC, phone app running, adb forward set
//   serial, model                      text
//   mode                               what adb says of the phone: device (default), offline, recovery
//   packages/<name>.apk                installed apps;  sdcard/  the phone's /sdcard
//   contacts.vcf, messages.txt         contacts (vCards) and messages (a line each)
//   scans.txt                          media scans the phone app was asked for
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Standins
{
    public class Phone
    {
        public const string AppPackage = "cn.talviren.phone";

        public readonly string Dir;

        public static string Root
        {
            get { return Environment.GetEnvironmentVariable("STANDIN_DIR") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin-data"); }
        }

        public Phone()
        {
            Dir = Path.Combine(Root, "phone");
            if (Directory.Exists(Path.Combine(Dir, "packages"))) return;
            Directory.CreateDirectory(Path.Combine(Dir, "packages"));
            Directory.CreateDirectory(Path.Combine(Dir, "sdcard"));
            File.WriteAllText(Path.Combine(Dir, "contacts.vcf"), VCard("Li Lei", "13800000001") + VCard("Han Meimei", "13800000002"));
            File.WriteAllText(Path.Combine(Dir, "messages.txt"), "13800000001\t明天见\n13800000002\t收到\n");
            File.WriteAllBytes(PackageFile("com.example.notes"), BuildApk("com.example.notes"));
            File.WriteAllBytes(PackageFile("com.example.clock"), BuildApk("com.example.clock"));
        }

        public static string VCard(string name, string tel)
        {
            return "BEGIN:VCARD\r\nVERSION:3.0\r\nFN:" + name + "\r\nTEL:" + tel + "\r\nEND:VCARD\r\n";
        }

        public string Get(string key, string otherwise)
        {
            string file = Path.Combine(Dir, key);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : otherwise;
        }

        public void Set(string key, string value)
        {
            File.WriteAllText(Path.Combine(Dir, key), value);
        }

        /// <summary>usb, debug and driver default to on; app and forward to off.</summary>
        public bool On(string key)
        {
            bool otherwise = key == "usb" || key == "debug" || key == "driver";
            return Get(key, otherwise ? "on" : "off") == "on";
        }

        public string Serial { get { return Get("serial", "VV0123456789"); } }
        public string Model { get { return Get("model", "VP-100"); } }

        /// <summary>adb lists the phone only when it is plugged in with debugging on and the driver installed.</summary>
        public bool VisibleToAdb { get { return On("usb") && On("debug") && On("driver"); } }

        public string PackageFile(string package)
        {
            return Path.Combine(Dir, "packages", package + ".apk");
        }

        public IEnumerable<string> Packages
        {
            get { return Directory.GetFiles(Path.Combine(Dir, "packages"), "*.apk").Select(Path.GetFileNameWithoutExtension).OrderBy(p => p); }
        }

        /// <summary>An APK is a zip holding AndroidManifest.xml; these carry it as text.</summary>
        public static byte[] BuildApk(string package)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create))
                {
                    Write(zip, "AndroidManifest.xml", "<manifest package=\"" + package + "\" />");
                    Write(zip, "classes.dex", "dex\n035 " + package);
                }
                return ms.ToArray();
            }
        }

        private static void Write(ZipArchive zip, string name, string text)
        {
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(text);
        }

        /// <summary>Installs the APK at path; returns adb's last line.</summary>
        public string Install(string path, bool replace)
        {
            string package;
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(path))
                {
                    ZipArchiveEntry manifest = zip.GetEntry("AndroidManifest.xml");
                    if (manifest == null) return "Failure [INSTALL_PARSE_FAILED_BAD_MANIFEST]";
                    using (StreamReader r = new StreamReader(manifest.Open()))
                        package = Regex.Match(r.ReadToEnd(), "package=\"([A-Za-z0-9_.]+)\"").Groups[1].Value;
                }
            }
            catch (InvalidDataException)
            {
                return "Failure [INSTALL_PARSE_FAILED_NOT_APK]";
            }
            if (package == "") return "Failure [INSTALL_PARSE_FAILED_BAD_MANIFEST]";
            if (File.Exists(PackageFile(package)) && !replace) return "Failure [INSTALL_FAILED_ALREADY_EXISTS]";
            File.Copy(path, PackageFile(package), true);
            return "Success";
        }

        public bool Uninstall(string package)
        {
            if (!File.Exists(PackageFile(package))) return false;
            File.Delete(PackageFile(package));
            if (package == AppPackage) Set("app", "off");
            return true;
        }

        /// <summary>Where a /sdcard path lives; null for any other phone path.</summary>
        public string Local(string phonePath)
        {
            string path = phonePath.Replace('\\', '/');
            if (path != "/sdcard" && !path.StartsWith("/sdcard/")) return null;
            return Path.Combine(Dir, "sdcard") + path.Substring("/sdcard".Length);
        }

        public string[] Contacts
        {
            get { return Regex.Matches(File.ReadAllText(Path.Combine(Dir, "contacts.vcf")), "BEGIN:VCARD.*?END:VCARD\r?\n?", RegexOptions.Singleline).Cast<Match>().Select(m => m.Value).ToArray(); }
        }

        public string[] Messages
        {
            get { return File.ReadAllLines(Path.Combine(Dir, "messages.txt"), Encoding.UTF8).Where(l => l.Length > 0).ToArray(); }
        }
    }
}
