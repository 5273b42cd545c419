// Stand-in for the HTTP API of the app on the phone, at 127.0.0.1:2012 where VelviVan reaches it
// through adb's forward. It answers only while the app runs and the forward is set, and reads and
// changes the emulated phone of Phone.cs.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Standins
{
    /// <summary>
    /// Answers the phone app's HTTP paths from the emulated phone's files, building a new Phone for
    /// each request so that it reads the current state. While the app or the forward is off, it
    /// aborts the connection instead of replying, so the caller sees a network failure. Imports
    /// append only the contacts or message lines not already present. Install replaces an existing
    /// package and answers 1 or 0. The stat reply gives free SD and ROM space in MB: bytes used are
    /// shifted right by 20 and taken from totals of 4096 and 1024, with a further 300 taken off
    /// ROM.
    /// </summary>
    public static class PhoneApp
    {
        private static readonly string[] Images = { ".jpg", ".gif", ".bmp", ".png" };
        private static readonly string[] Audio = { ".mp3", ".flac", ".mid", ".ogg", ".wav" };
        private static readonly string[] Video = { ".3gp", ".mp4", ".m4a", ".aac", ".ts", ".mkv" };

        public static void Start()
        {
            Http.Start("http://127.0.0.1:2012/", Handle);
        }

        private static void Handle(HttpListenerContext ctx)
        {
            Phone phone = new Phone();
            if (!phone.On("app") || !phone.On("forward"))
            {
                ctx.Response.Abort();
                return;
            }
            HttpListenerRequest request = ctx.Request;
            string dir = phone.Dir;
            switch (request.Url.AbsolutePath)
            {
                case "/waiter/ping":
                    Http.Reply(ctx, "1");
                    return;
                case "/waiter/stat":
                    Http.Reply(ctx, Stat(phone));
                    return;
                case "/waiter/webapi":
                    Http.Reply(ctx, WebApi);
                    return;
                case "/waiter/mediasan":
                    File.AppendAllText(Path.Combine(dir, "scans.txt"), request.QueryString["type"] + "\t" + request.QueryString["filename"] + "\n");
                    Http.Reply(ctx, "1");
                    return;
                case "/contacts/export":
                    Http.Reply(ctx, File.ReadAllBytes(Path.Combine(dir, "contacts.vcf")));
                    return;
                case "/contacts/import":
                    string cards = Encoding.UTF8.GetString(Http.UploadedFile(request));
                    foreach (string card in phone.Contacts) cards = cards.Replace(card, "");
                    File.AppendAllText(Path.Combine(dir, "contacts.vcf"), cards.Trim() + "\r\n");
                    Http.Reply(ctx, "1");
                    return;
                case "/messages/export":
                    Http.Reply(ctx, File.ReadAllBytes(Path.Combine(dir, "messages.txt")));
                    return;
                case "/messages/import":
                    string[] lines = Encoding.UTF8.GetString(Http.UploadedFile(request)).Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToArray();
                    File.AppendAllLines(Path.Combine(dir, "messages.txt"), lines.Except(phone.Messages), Encoding.UTF8);
                    Http.Reply(ctx, "1");
                    return;
                case "/apps/appbackuplistonpc":
                    Http.Reply(ctx, new JavaScriptSerializer().Serialize(phone.Packages.Select(p => new { app_name = p, apk_url = p })));
                    return;
                case "/apps/download":
                    string package = System.Web.HttpUtility.ParseQueryString(Encoding.UTF8.GetString(Http.Body(request)))["apk"] ?? "";
                    bool known = phone.Packages.Contains(package);
                    Http.Reply(ctx, known ? File.ReadAllBytes(phone.PackageFile(package)) : new byte[0], known ? 200 : 404);
                    return;
                case "/apps/install":
                    string apk = Path.GetTempFileName();
                    File.WriteAllBytes(apk, Http.UploadedFile(request));
                    Http.Reply(ctx, phone.Install(apk, true) == "Success" ? "1" : "0");
                    File.Delete(apk);
                    return;
                case "/index.html":
                    Http.Reply(ctx, "<html><head><meta charset=\"utf-8\"><title>手机管理</title></head><body><h1>" + phone.Model + "</h1><p>" + phone.Packages.Count() + " apps</p></body></html>");
                    return;
            }
            Http.Reply(ctx, "not found", 404);
        }

        /// <summary>The counts Phone.GetPhoneInfo reads; SDCARD and ROM are "free,total" in MB.</summary>
        private static string Stat(Phone phone)
        {
            string[] files = Directory.GetFiles(Path.Combine(phone.Dir, "sdcard"), "*", SearchOption.AllDirectories);
            Func<string[], string> count = exts => files.Count(f => exts.Contains(Path.GetExtension(f).ToLower())).ToString();
            long sdUsed = files.Sum(f => new FileInfo(f).Length) >> 20;
            long romUsed = phone.Packages.Sum(p => new FileInfo(phone.PackageFile(p)).Length) >> 20;
            return new JavaScriptSerializer().Serialize(new
            {
                device_name = phone.Model,
                contacts = phone.Contacts.Length.ToString(),
                messages = phone.Messages.Length.ToString(),
                call = "0",
                bookmarks = "0",
                calendar = "0",
                ebooks = count(new[] { ".txt", ".epub" }),
                apps = phone.Packages.Count().ToString(),
                images = count(Images),
                audio = count(Audio),
                video = count(Video),
                SDCARD = (4096 - sdUsed) + ",4096",
                ROM = (1024 - 300 - romUsed) + ",1024",
                apk_version = "1.0",
                os_version = "4.0.4",
                device_pic = phone.Model + ".png",
                who_market = "talviren"
            });
        }

        /// <summary>The resource list in ResourceInterface's format.</summary>
        private const string WebApi =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<webapi>\n" +
            "  <common>\n    <push name=\"wallpapers\" url=\"http://www.talviren.example/res/wallpapers.xml\" phonepath=\"/sdcard/talviren/wallpapers.xml\" child=\"1\" childwhere=\"type=wallpaper\" childfilename=\"file\" />\n  </common>\n" +
            "  <market id=\"talviren\">\n    <push name=\"bookmarks\" url=\"http://www.talviren.example/res/bookmarks.xml\" phonepath=\"/sdcard/talviren/bookmarks.xml\" child=\"0\" childwhere=\"\" childfilename=\"\" />\n  </market>\n" +
            "  <market id=\"other\">\n    <push name=\"other\" url=\"http://www.talviren.example/res/other.xml\" phonepath=\"/sdcard/talviren/other.xml\" child=\"0\" childwhere=\"\" childfilename=\"\" />\n  </market>\n" +
            "</webapi>\n";
    }
}
