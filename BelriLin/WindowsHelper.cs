/*
 * Static Windows queries for the rest of the program. OS version and bitness are detected once and
 * cached in static fields, where None means not yet known. IE version, local IP and MAC address
 * are read fresh on each call from the registry, DNS and the network interfaces. Refresh repaints
 * the taskbar and its notification area through user32 calls.
 */
using BelriLin.Properties;
using BelriLin.Utility;
using Microsoft.Win32;
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace BelriLin
{
	public class WindowsHelper
	{
		/// <summary>
		/// None marks a version not yet detected; GetWindowsVersion fills this field.
		/// </summary>
		protected static OSVersion version;

		private static OSBit bit;

		[DllImport("user32.dll")]
		public static extern int UpdateWindow(int hwnd);

		[DllImport("user32.dll")]
		public static extern int FindWindowEx(int hWnd1, int hWnd2, string lpsz1, string lpsz2);

		[DllImport("user32.dll")]
		public static extern int FindWindow(string lpClassName, string lpWindowName);

		/// <summary>
		/// Reads the Version value under HKLM Software\Microsoft\Internet Explorer; returns null
		/// when the key or value is missing or access throws.
		/// </summary>
		public static string GetIEVersion()
		{
			string result;
			try
			{
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Internet Explorer");
				if (registryKey == null)
				{
					result = null;
				}
				else
				{
					object value = registryKey.GetValue("Version");
					registryKey.Close();
					if (value == null)
					{
						result = null;
					}
					else
					{
						result = value.ToString();
					}
				}
			}
			catch
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Caches the result: version 6.1 gives Win7, 6.0 gives Vista and any 5.x gives XP. A
		/// version such as 6.2 matches no branch, stays None and is detected again on the next
		/// call.
		/// </summary>
		public static OSVersion GetWindowsVersion()
		{
			if (version != OSVersion.None)
			{
				return version;
			}
			OperatingSystem operatingSystem = Environment.OSVersion;
			if (operatingSystem.Version.Major == 6)
			{
				if (operatingSystem.Version.Minor == 1)
				{
					version = OSVersion.Win7;
				}
				else if (operatingSystem.Version.Minor == 0)
				{
					version = OSVersion.Vista;
				}
			}
			else if (operatingSystem.Version.Major == 5)
			{
				version = OSVersion.XP;
			}
			return version;
		}

		/// <summary>
		/// Uses the native system info, so a 32-bit process on 64-bit Windows still reports 64
		/// bits. Architecture values 6 and 9 count as 64-bit and every other value as 32-bit; the
		/// result is cached.
		/// </summary>
		public static OSBit GetWindowsBit()
		{
			if (bit != OSBit.None)
			{
				return bit;
			}
			Win32Api.SYSTEM_INFO SystemInfo;
			Win32Api.GetNativeSystemInfo(out SystemInfo);
			switch (SystemInfo.wProcessorArchitecture)
			{
			case 6:
			case 9:
				bit = OSBit.OS64Bits;
				return bit;
			}
			bit = OSBit.OS32Bits;
			return bit;
		}

		public static IPAddress[] GetLocalIP()
		{
			return Dns.GetHostEntry(Dns.GetHostName()).AddressList;
		}

		/// <summary>
		/// Prefers the first address that is not IPv6; if every address is IPv6 it returns the
		/// first one, and with no addresses it returns 0.0.0.0.
		/// </summary>
		public static IPAddress GetFirstIP()
		{
			IPAddress[] localIP = GetLocalIP();
			foreach (IPAddress address in localIP)
			{
				if (address.AddressFamily != AddressFamily.InterNetworkV6)
				{
					return address;
				}
			}
			return (localIP != null && localIP.Length > 0) ? localIP[0] : new IPAddress(0L);
		}

		/// <summary>
		/// Picks the first interface that is up and is neither tunnel nor loopback, and whose
		/// registry Connection key shows a PnpInstanceID starting with "PCI" or a MediaSubType of
		/// 2. The address comes back as hex digits without separators; the result is empty when no
		/// interface qualifies, and empty at once if reading a key throws.
		/// </summary>
		public static string GetMacAddress()
		{
			string macAddress = "";
			foreach (System.Net.NetworkInformation.NetworkInterface networkInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
			{
				if (networkInterface.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up && networkInterface.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Tunnel && networkInterface.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
				{
					try
					{
						string name = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + networkInterface.Id + "\\Connection";
						RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(name, false);
						if (registryKey != null)
						{
							string pnpInstanceId = registryKey.GetValue("PnpInstanceID", "").ToString();
							int mediaSubType = Convert.ToInt32(registryKey.GetValue("MediaSubType", 0));
							if (pnpInstanceId.Length > 3 && pnpInstanceId.Substring(0, 3) == "PCI")
							{
								macAddress = networkInterface.GetPhysicalAddress().ToString();
								break;
							}
							if (mediaSubType != 1 && mediaSubType == 2)
							{
								macAddress = networkInterface.GetPhysicalAddress().ToString();
								break;
							}
						}
					}
					catch
					{
						return "";
					}
				}
			}
			return macAddress;
		}

		/// <summary>
		/// Finds the taskbar window by class name and then its notification child, and asks each to
		/// repaint; handles are passed as int, as the imports declare.
		/// </summary>
		public static void Refresh()
		{
			int wnd = FindWindow("Shell_TrayWnd", null);
			UpdateWindow(wnd);
			wnd = FindWindowEx(wnd, 0, "TrayNotifyWnd", null);
			UpdateWindow(wnd);
		}
	}
}
