// Stand-in for Android's adb (run as adb.exe beside VelviVan.exe): answers the commands VelviVan
// sends, with an optional "-s serial" first, working on the emulated phone of Phone.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Standins
{
    public static class Adb
    {
        public static int Run(string[] argv)
        {
            Phone phone = new Phone();
            List<string> args = new List<string>(argv);
            string serial = null;
            if (args.Count > 1 && args[0] == "-s")
            {
                serial = args[1];
                args.RemoveRange(0, 2);
            }
            string cmd = args.Count > 0 ? args[0] : "";
            switch (cmd)
            {
                case "devices":
                    Console.WriteLine("List of devices attached");
                    if (phone.VisibleToAdb) Console.WriteLine(phone.Serial + "\t" + phone.Get("mode", "device"));
                    Console.WriteLine();
                    return 0;
                case "kill-server":
                    phone.Set("forward", "off");
                    return 0;
                case "start-server":
                    return 0;
            }
            if (!phone.VisibleToAdb || (serial != null && serial != phone.Serial))
            {
                Console.Error.WriteLine(serial == null ? "error: no devices/emulators found" : "error: device '" + serial + "' not found");
                return 1;
            }
            if (phone.Get("mode", "device") != "device")
            {
                Console.Error.WriteLine("error: device " + phone.Get("mode", "device"));
                return 1;
            }
            switch (cmd)
            {
                case "forward":
                    // Any arguments only turn the forward flag on, whereas real adb sets up the
                    // exact port mapping it is given.
                    phone.Set("forward", "on");
                    return 0;
                case "install":
                    return Say(phone.Install(args[args.Count - 1], args.Contains("-r")));
                case "uninstall":
                    return Say(phone.Uninstall(args[1]) ? "Success" : "Failure [DELETE_FAILED_INTERNAL_ERROR]");
                case "push":
                    return Push(phone, args[1], args[2]);
                case "pull":
                    return Pull(phone, args[1], args[2]);
                case "shell":
                    return Shell(phone, args.Skip(1).ToList());
            }
            Console.Error.WriteLine("adb: unknown command " + cmd);
            return 1;
        }

        private static int Say(string result)
        {
            Console.WriteLine(result);
            return result == "Success" ? 0 : 1;
        }

        private static int Push(Phone phone, string local, string remote)
        {
            string target = phone.Local(remote);
            if (target != null && (remote.EndsWith("/") || Directory.Exists(target))) target = Path.Combine(target, Path.GetFileName(local));
            // Paths outside /sdcard are refused here, though real adb can push to other writable
            // places such as /data/local/tmp.
            if (target == null || !File.Exists(local))
            {
                Console.Error.WriteLine("adb: error: failed to copy '" + local + "' to '" + remote + "': Read-only file system");
                return 1;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(local, target, true);
            Console.WriteLine(local + ": 1 file pushed. (" + new FileInfo(local).Length + " bytes in 0.001s)");
            return 0;
        }

        private static int Pull(Phone phone, string remote, string local)
        {
            string source = phone.Local(remote);
            if (source == null || !File.Exists(source))
            {
                Console.Error.WriteLine("adb: error: failed to stat remote object '" + remote + "': No such file or directory");
                return 1;
            }
            File.Copy(source, local, true);
            Console.WriteLine(remote + ": 1 file pulled. (" + new FileInfo(source).Length + " bytes in 0.001s)");
            return 0;
        }

        private static int Shell(Phone phone, List<string> args)
        {
            string line = string.Join(" ", args);
            if (line == "pm list packages")
            {
                foreach (string package in phone.Packages) Console.WriteLine("package:" + package);
                return 0;
            }
            if (args.Count == 4 && args[0] == "am" && args[1] == "start" && args[2] == "-n")
            {
                string package = args[3].Split('/')[0];
                // Only the package is checked, so any activity name within it starts, whereas the
                // real am rejects an unknown activity class.
                if (!phone.Packages.Contains(package))
                {
                    Console.WriteLine("Error: Activity class {" + args[3] + "} does not exist.");
                    return 1;
                }
                if (package == Phone.AppPackage)
                {
                    phone.Set("app", "on");
                    Directory.CreateDirectory(phone.Local("/sdcard/talviren"));
                }
                Console.WriteLine("Starting: Intent { cmp=" + args[3] + " }");
                return 0;
            }
            if (args.Count == 3 && args[0] == "screencap" && args[1] == "-p" && phone.Local(args[2]) != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(phone.Local(args[2])));
                // Saves a blank white 180x320 image, not what the screen shows.
                using (Bitmap screen = new Bitmap(180, 320))
                {
                    using (Graphics g = Graphics.FromImage(screen)) g.Clear(Color.White);
                    screen.Save(phone.Local(args[2]), ImageFormat.Png);
                }
                return 0;
            }
            if (line == "getprop ro.product.model")
            {
                Console.WriteLine(phone.Model);
                return 0;
            }
            // Any other command is reported as not found, where a real device shell would run it.
            Console.WriteLine("/system/bin/sh: " + (args.Count > 0 ? args[0] : "") + ": not found");
            return 127;
        }
    }
}
