// Stand-in for the vendor's web server (www.talviren.example, downloads.example), reached through
// http_proxy=http://127.0.0.1:18080 with no_proxy=127.0.0.1,localhost. What it serves it builds
// here or holds under STANDIN_DIR/vendor: msi_version (the desktop version on offer, 2.0.0.0 when
// absent) and stats.txt (the start statistics posted to it).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Drawing;
using System.Drawing.Imaging;

namespace Standins
{
    public static class VendorServer
    {
        public const string Proxy = "http://127.0.0.1:18080";
        private const string Inf = "usb_driver/android_winusb.inf";

        private static string Dir
        {
            get { return Path.Combine(Phone.Root, "vendor"); }
        }

        public static void Start()
        {
            Directory.CreateDirectory(Dir);
            Http.Start("http://+:18080/", Handle);
        }

        private static void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            string name = Path.GetFileNameWithoutExtension(path);
            if (path == "/desktop/versionupdate.txt")
            {
                string version = File.Exists(Path.Combine(Dir, "msi_version")) ? File.ReadAllText(Path.Combine(Dir, "msi_version")).Trim() : "2.0.0.0";
                Http.Reply(ctx, new JavaScriptSerializer().Serialize(new
                {
                    msi_url = "http://downloads.example/desktop/client.pc.msi",
                    msi_version = version,
                    msi_size = (Msi().Length / 1024).ToString(),
                    apk_url = "http://www.talviren.example/phone/talviren.apk",
                    apk_version = "1.0",
                    apk_size = Phone.BuildApk(Phone.AppPackage).Length.ToString(),
                    apk_update = "0"
                }));
            }
            else if (path == "/desktop/FormUpdateLog.txt")
                Http.Reply(ctx, "2.0.0.1\r\n- 修正连接手机时的问题\r\n");
            else if (path == "/desktop/client.pc.msi")
                Http.Reply(ctx, Msi());
            else if (path == "/desktop/webapi.zip")
                Http.Reply(ctx, Zip(z => Add(z, "wallpapers.xml", Resource("wallpapers"))));
            else if (path == "/phone/talviren.apk")
                Http.Reply(ctx, Phone.BuildApk(Phone.AppPackage));
            else if (path.StartsWith("/phoneui/"))
                Http.Reply(ctx, Png(120, 240));
            else if (path.StartsWith("/driver/"))
                Http.Reply(ctx, Driver());
            else if (path == "/StartFormMain.aspx" && ctx.Request.HttpMethod == "POST")
            {
                File.AppendAllText(Path.Combine(Dir, "stats.txt"), Encoding.UTF8.GetString(Http.Body(ctx.Request)) + "\n");
                Http.Reply(ctx, "1");
            }
            else if (path.StartsWith("/res/") && path.EndsWith(".xml"))
                Http.Reply(ctx, Resource(name));
            else if (path.StartsWith("/res/") && path.EndsWith(".jpg"))
                Http.Reply(ctx, Png(90, 160));
            else if (ctx.Request.Url.Host == "downloads.example" && path.StartsWith("/apps/") && path.EndsWith(".apk"))
                Http.Reply(ctx, Phone.BuildApk("com.example." + name));
            else if (ctx.Request.Url.Host == "downloads.example")
                Http.Reply(ctx, Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat(path + "\n", 2000))));
            else
                Http.Reply(ctx, "not found", 404);
        }

        private static string Resource(string name)
        {
            if (name == "wallpapers")
                return "<wallpapers>\n  <item type=\"wallpaper\" file=\"sea.jpg\" url=\"http://www.talviren.example/res/sea.jpg\" />\n  <item type=\"ringtone\" file=\"bell.mp3\" url=\"http://www.talviren.example/res/bell.mp3\" />\n</wallpapers>\n";
            return "<" + name + " />\n";
        }

        /// <summary>An installer of 300 KB.</summary>
        private static byte[] Msi()
        {
            return Enumerable.Range(0, 300 * 1024).Select(i => (byte)(i * 31 % 251)).ToArray();
        }

        /// <summary>A driver package of over 100,000 bytes whose .inf (over 1,000 bytes) names the phone's ADB interface.</summary>
        private static byte[] Driver()
        {
            StringBuilder inf = new StringBuilder("[Version]\r\nSignature=\"$Windows NT$\"\r\nClass=AndroidUsbDeviceClass\r\n\r\n[Google.NTx86]\r\n");
            inf.Append("%CompositeAdbInterface% = USB_Install, USB\\VID_18D1&PID_4EE2&MI_01\r\n");
            while (inf.Length < 2000) inf.Append("; WinUSB-based driver for the Android debug bridge interface\r\n");
            byte[] payload = new byte[120000];
            new Random(7).NextBytes(payload);
            return Zip(z =>
            {
                Add(z, Inf, inf.ToString());
                using (Stream s = z.CreateEntry("usb_driver/WinUSBCoInstaller2.dll").Open()) s.Write(payload, 0, payload.Length);
            });
        }

        private static byte[] Zip(Action<ZipArchive> fill)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create)) fill(zip);
                return ms.ToArray();
            }
        }

        private static void Add(ZipArchive zip, string name, string text)
        {
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(text);
        }

        private static byte[] Png(int width, int height)
        {
            using (Bitmap picture = new Bitmap(width, height))
            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(picture)) g.Clear(Color.White);
                picture.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
