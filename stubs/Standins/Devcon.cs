// Stand-in for Windows' device console (run as devcon.exe beside VelviVan.exe): the emulated
// phone's USB side. "hwids" and "status" list the phone and its interfaces (an MTP interface, and
// the ADB interface while USB debugging is on); "update <inf> <hardware id>" installs the ADB
// driver when the .inf names that interface, after which adb lists the phone.
using System;
using System.Collections.Generic;
using System.IO;

namespace Standins
{
    public static class Devcon
    {
        private const string Device = @"USB\VID_18D1&PID_4EE2";
        private const string AdbInterface = Device + "&MI_01";

        public static int Run(string[] args)
        {
            Phone phone = new Phone();
            const string running = "Driver is running.";
            List<string[]> devices = new List<string[]>();
            if (phone.On("usb"))
            {
                devices.Add(new[] { Device + "\\" + phone.Serial, phone.Model, @"USB\COMPOSITE", running });
                devices.Add(new[] { Device + @"&MI_00\6&1A2B3C4D&0&0000", "MTP USB Device", @"USB\Class_06&SubClass_01&Prot_01", running });
                if (phone.On("debug"))
                {
                    devices.Add(new[] { AdbInterface + @"\6&1A2B3C4D&0&0001", "Android ADB Interface", @"USB\Class_ff&SubClass_42&Prot_01",
                        phone.On("driver") ? running : "The device has the following problem: 28" });
                }
            }
            string cmd = args.Length > 0 ? args[0] : "";
            if (cmd == "update" && args.Length == 3)
            {
                bool ok = args[2] == AdbInterface && devices.Count == 3 && File.Exists(args[1]) && File.ReadAllText(args[1]).Contains(AdbInterface);
                Console.WriteLine("Updating drivers for " + args[2] + " from " + args[1] + ".");
                if (ok) phone.Set("driver", "on");
                Console.WriteLine(ok ? "Drivers installed successfully." : "devcon failed.");
                return ok ? 0 : 1;
            }
            if (cmd != "hwids" && cmd != "status")
            {
                Console.WriteLine("devcon failed.");
                return 1;
            }
            foreach (string[] device in devices)
            {
                Console.WriteLine(device[0]);
                Console.WriteLine("    Name: " + device[1]);
                if (cmd == "status")
                {
                    Console.WriteLine("    " + device[3]);
                    continue;
                }
                Console.WriteLine("    Hardware IDs:");
                Console.WriteLine("        " + device[0].Substring(0, device[0].LastIndexOf('\\')));
                Console.WriteLine("    Compatible IDs:");
                Console.WriteLine("        " + device[2]);
            }
            Console.WriteLine(devices.Count + " matching device(s) found.");
            return 0;
        }
    }
}
