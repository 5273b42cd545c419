// Stand-ins for the hosts VelviVan drives that cannot be had here: one program, three roles.
//   adb.exe     copied beside VelviVan.exe: Android's adb, over the emulated phone (Adb.cs)
//   devcon.exe  copied beside VelviVan.exe: Windows' device console, the phone's USB side (Devcon.cs)
//   standin.exe serve: the phone app's HTTP API on 127.0.0.1:2012 (PhoneApp.cs) and the vendor's
//               web server behind http_proxy on 127.0.0.1:18080 (VendorServer.cs)
// All of them keep their state in files under STANDIN_DIR (Phone.cs), so they work on one phone.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Standins
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string role = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location).ToLower();
            if (role == "adb") return Adb.Run(args);
            if (role == "devcon") return Devcon.Run(args);
            if (args.Length > 0 && args[0] == "serve")
            {
                PhoneApp.Start();
                VendorServer.Start();
                Console.WriteLine("stand-ins listening");
                Thread.Sleep(Timeout.Infinite);
            }
            Console.Error.WriteLine("usage: standin.exe serve (or run it as adb.exe / devcon.exe)");
            return 2;
        }
    }
}
