using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BelriLin.Model;
using BelriLin.Properties;
using BelriLin.Utility;

using  System.Text;

namespace BelriLin.DeviceMgr
{
	/// <summary>
	/// Wraps the adb executable for device listing, app install and uninstall, port forwarding and
	/// property reads, plus devcon and msiexec launches. One shared instance holds the selected
	/// device and the last device scan.
	/// </summary>
	public class Service
	{
		public enum ADB_STATUS
		{
			HANDSET_ONLINE,
			EMULATOR_ONLINE,
			NO_DEVICES,
			ALL_DEVICES_OFFLINE
		}

		/// <summary>
		/// Assigning runs SetWorkDevice, which sleeps a second and rescans devices; an unknown or
		/// empty serial leaves this null rather than keeping the old value.
		/// </summary>
		public string WorkingDevice
		{
			get
			{
				return mWorkDevice;
			}
			set
			{
				SetWorkDevice(value);
			}
		}

		private string AdbFilePath;

		private string mWorkDevice;

		private readonly List<DeviceInfo> availableDevices;

		public readonly List<DeviceInfo> mOfflineDevices;

		private readonly List<DeviceInfo> mOnLineDevices;

		private readonly string[] ADBERRORS;

		private static Service mInstance;

		/// <summary>
		/// Lazy creation with no lock, so two threads calling this first at the same moment could
		/// each build an instance.
		/// </summary>
		public static Service GetInstance()
		{
			if (mInstance == null)
			{
				mInstance = new Service();
			}
			return mInstance;
		}

		private Service()
		{
			AdbFilePath = Config.GetAdbFile();
			availableDevices = new List<DeviceInfo>();
			mOfflineDevices = new List<DeviceInfo>();
			mOnLineDevices = new List<DeviceInfo>();
			// Each entry is both a substring searched for in adb output and the resource key for
			// its readable message, so a new code needs a matching resource string.
			string[] array = new string[33];
			array[0] = "INSTALL_FAILED_ALREADY_EXISTS";
			array[1] = "INSTALL_FAILED_INVALID_APK";
			array[2] = "INSTALL_FAILED_INVALID_URI";
			array[3] = "INSTALL_FAILED_INSUFFICIENT_STORAGE";
			array[4] = "INSTALL_FAILED_DUPLICATE_PACKAGE";
			array[5] = "INSTALL_FAILED_NO_SHARED_USER";
			array[6] = "INSTALL_FAILED_UPDATE_INCOMPATIBLE";
			array[7] = "INSTALL_FAILED_SHARED_USER_INCOMPATIBLE";
			array[8] = "INSTALL_FAILED_MISSING_SHARED_LIBRARY";
			array[9] = "INSTALL_FAILED_REPLACE_COULDNT_DELETE";
			array[10] = "INSTALL_FAILED_DEXOPT";
			array[11] = "INSTALL_FAILED_OLDER_SDK";
			array[12] = "INSTALL_FAILED_CONFLICTING_PROVIDER";
			array[13] = "INSTALL_FAILED_NEWER_SDK";
			array[14] = "INSTALL_FAILED_TEST_ONLY";
			array[15] = "INSTALL_FAILED_CPU_ABI_INCOMPATIBLE";
			array[16] = "INSTALL_FAILED_MISSING_FEATURE";
			array[17] = "INSTALL_PARSE_FAILED_NOT_APK";
			array[18] = "INSTALL_PARSE_FAILED_BAD_MANIFEST";
			array[19] = "INSTALL_PARSE_FAILED_UNEXPECTED_EXCEPTION";
			array[20] = "INSTALL_PARSE_FAILED_NO_CERTIFICATES";
			array[21] = "INSTALL_PARSE_FAILED_INCONSISTENT_CERTIFICATES";
			array[22] = "INSTALL_PARSE_FAILED_CERTIFICATE_ENCODING";
			array[23] = "INSTALL_PARSE_FAILED_BAD_PACKAGE_NAME";
			array[24] = "INSTALL_PARSE_FAILED_BAD_SHARED_USER_ID";
			array[25] = "INSTALL_PARSE_FAILED_MANIFEST_MALFORMED";
			array[26] = "INSTALL_PARSE_FAILED_MANIFEST_EMPTY";
			array[27] = "INSTALL_FAILED_INVALID_INSTALL_LOCATION";
			array[28] = "INSTALL_FAILED_CONTAINER_ERROR";
			array[29] = "INSTALL_FAILED_MEDIA_UNAVAILABLE";
			array[30] = "INSTALL_FAILED_ACWF_INCOMPATIBLE";
			array[31] = "INSTALL_FAILED_INTERNAL_ERROR";
			array[32] = "INSTALL_FAILED_PACKAGE_REJECT";
			ADBERRORS = array;
		}

		/// <summary>
		/// Kills every adb process before restarting the server so a stale or foreign adb server
		/// cannot keep holding the port.
		/// </summary>
		public bool RestartAdb()
		{
			KillADBs();
			Execute("kill-server", false, 100);
			Execute("start-server", false, 500);
			return true;
		}

		public void KillADBs()
		{
			// Asks the server to stop cleanly first; any adb process still alive after the short
			// pause is killed by name.
			Execute("kill-server", false, 1000);
			Thread.Sleep(100);
			try
			{
				Process[] processes = Process.GetProcesses();

				foreach (Process process in processes)
				{
					if (process.ProcessName == "adb")
					{
						try
						{
							process.Kill();
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public bool SetWorkDevice(string device)
		{
			// The one-second pause comes before any validation, so even a null or empty device
			// costs a second.
			Thread.Sleep(1000);
			if (string.IsNullOrEmpty(device))
			{
				mWorkDevice = null;
				return false;
			}
			GetAvailableDevices();
			if (availableDevices.Count < 1)
			{
				mWorkDevice = null;
				return false;
			}
			bool flag = false;
			string text = null;
			foreach (DeviceInfo availableDevice in availableDevices)
			{
				// Serials are matched case-insensitively, but the stored value keeps the casing
				// adb reported.
				if (!string.IsNullOrEmpty(device) && availableDevice.Name.ToLower() == device.ToLower())
				{
					flag = true;
					text = availableDevice.Name;
					break;
				}
			}
			if (flag)
			{
				mWorkDevice = text;
				return true;
			}
			mWorkDevice = null;
			return false;
		}

		public string GetWorkDevice()
		{
			return mWorkDevice;
		}

		public bool RunPortMap(bool IsUserDevice)
		{
			// Both local and remote specs are built from the same Config.RunPort() value. A null
			// from Execute (adb missing, timeout or failure) is the only false result; any adb
			// error text still counts as success.
			if (Execute("forward tcp" + Config.RunPort() + " tcp" + Config.RunPort(), IsUserDevice, 100) == null)
			{
				return false;
			}
			Thread.Sleep(200);
			return true;
		}

		public List<DeviceInfo> GetAvailableDevices()
		{
			GetDeviceStatus();
			return availableDevices;
		}

		/// <summary>
		/// Rebuilds all three lists from a fresh "adb devices" run, so references handed out
		/// earlier see the new contents. Recovery devices go into the offline list too, so only
		/// "device" lines make a device usable.
		/// </summary>
		private ADB_STATUS GetDeviceStatus()
		{
			availableDevices.Clear();
			mOnLineDevices.Clear();
			mOfflineDevices.Clear();
			string str2 = Execute("devices", false, 2000);
            Log.WriteLog(str2);

			string[] deviceString = MatchDeviceString(str2);

			// Fewer than two lines means only the "List of devices attached" header, or nothing,
			// came back.
			if (deviceString == null || deviceString.Length < 2)
			{
                return ADB_STATUS.NO_DEVICES;
			}
            
            // The optional trailing \r covers output whose line endings survive the split. "\t*"
            // allows zero tabs, so a line that only ends in "device" also matches.
            Regex regex = new Regex("\\t*device[\\r]?$");
            Regex regex2 = new Regex("\\toffline[\\r]?$");
            Regex regex3 = new Regex("\\trecovery[\\r]?$");
            int j;
            DeviceInfo item;
            string text2;
            string text3;
            string text4;
            // Starts at 1 to skip the header line.
            for (j = 1; j < deviceString.Length; j++)
            {
                item = new DeviceInfo();
                if (regex.IsMatch(deviceString[j]))
                {
                    text2 = regex.Replace(deviceString[j], "");
                    if (!string.IsNullOrEmpty(text2))
                    {
                        item.Name = text2;
                        item.State = DeviceInfo.STATE.ONLINE;
                        item.Type = DeviceInfo.TYPE.HANDSET;
                        availableDevices.Add(item);
                        mOnLineDevices.Add(item);
                    }
                }
                else if (regex2.IsMatch(deviceString[j]))
                {
                    text3 = regex2.Replace(deviceString[j], "");
                    if (!string.IsNullOrEmpty(text3))
                    {
                        item.Name = text3;
                        item.State = DeviceInfo.STATE.OFFLINE;
                        item.Type = DeviceInfo.TYPE.HANDSET;
                        availableDevices.Add(item);
                        mOfflineDevices.Add(item);
                    }
                }
                else if (regex3.IsMatch(deviceString[j]))
                {
                    text4 = regex3.Replace(deviceString[j], "");
                    if (!string.IsNullOrEmpty(text4))
                    {
                        item.Name = text4;
                        item.State = DeviceInfo.STATE.RECOVERY;
                        item.Type = DeviceInfo.TYPE.HANDSET;
                        availableDevices.Add(item);
                        mOfflineDevices.Add(item);
                    }
                }
            }
            // All entries are added as HANDSET, so any online entry yields HANDSET_ONLINE;
            // EMULATOR_ONLINE is never returned here.
            if (mOnLineDevices.Count >= 1)
            {
                for (int i = 0; i < mOnLineDevices.Count; i++)
                {
                    if (mOnLineDevices[i].Type == DeviceInfo.TYPE.HANDSET)
                    {
                        return ADB_STATUS.HANDSET_ONLINE;
                    }
                }
            }
            if (mOfflineDevices.Count > 0)
            {
                return ADB_STATUS.ALL_DEVICES_OFFLINE;
            }

            return ADB_STATUS.NO_DEVICES;
        }
        private string[] MatchDeviceString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
            }
            string[] array = new string[] {
				"\r\n"
			};
			// Splits on CRLF only; Execute joins lines with CRLF, so empty entries from blank
			// lines are dropped.
			return text.Split(array, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// True with a readable message when the adb output contains a known failure, or with the
		/// unknown-error text when there is no output (missing file, timeout); false with error
		/// set to null otherwise.
		/// </summary>
		private bool FindInstallError(string result, ref string error)
		{
			error = Resources.INSTALL_FAILED_UNKOWNED_ERROR + result;
			bool result2 = false;
			if (result == null)
			{
				result2 = true;
			}
			else
			{
				string[] array = ADBERRORS;
				foreach (string value in array)
				{
					// First match in array order wins, and matching is by substring, so a code
					// that contains another code would need to come before it.
					if (result.Contains(value))
					{
						error = Resources.ResourceManager.GetString(value);
						result2 = true;
						break;
					}
				}
				if (!result2)
				{
					result2 = InstallErrorItem(result, ref error);
				}
			}
			if (!result2)
			{
				error = null;
			}
			return result2;
		}

		/// <summary>
		/// Fallback for failures adb reports as plain text instead of an INSTALL_ code. Returns
		/// true and sets error for a recognised phrase; otherwise returns false and sets error to
		/// null.
		/// </summary>
		private bool InstallErrorItem(string text, ref string error)
		{
			if (text == null)
			{
				return false;
			}
			bool result = true;
			if (text.Contains("EOCD not found, not Zip"))
			{
				error = Resources.INSTALL_FAILED_INVALID_APK;
			}
			else if (text.Contains("No space left on device"))
			{
				error = Resources.INSTALL_FAILED_INSUFFICIENT_STORAGE;
			}
			else if (text.Contains("Permission denied") || text.Contains("Read-only file system") || text.Contains("No such file or directory") || text.Contains("I/O error"))
			{
				error = Resources.INSTALL_FAILED_MEDIA_UNAVAILABLE;
			}
			else if (text.Contains("error: device offline"))
			{
				error = Resources.INSTALL_FAILED_DEVICE_OFFLINE;
			}
			else if (text.Contains("is not a valid zip file"))
			{
				error = Resources.INSTALL_FAILED_INVALID_APK;
			}
			else if (text.Contains("error: device not found") || text.Contains("does not contain AndroidManifest.xml"))
			{
				error = Resources.INSTALL_FAILED_DEVICE_NOTFOUND;
			}
			else if (text.Contains("protocol failure") || text.Contains("protocol fault"))
			{
				error = Resources.INSTALL_FAILED_ERROR_PROTOCOL_FAILURE;
			}
			else if (text.Contains("Error: Could not access the Package Manager") || text.Contains("ADB server didn't ACK"))
			{
				error = Resources.INSTALL_FAILED_DEVICE_NOTRESPONSE;
			}
			else if (text.Contains("Error: Unknown option: -s") && text.Contains("usage: pm [list|path|install|uninstall]") && text.Contains("pm list packages [-f]"))
			{
				error = Resources.INSTALL_FAILED_PACKAGE_USAGE_FAILED;
			}
			else
			{
				result = false;
				error = null;
			}
			return result;
		}

		/// <summary>
		/// Copies the package to a timestamped name under the APK directory before installing, so
		/// the adb command never sees the user's original path.
		/// </summary>
		public string InstallApk(string pkg, bool overwrite, bool isUseDevice)
		{
            string res = "";
            string status = "";

            if (Path.GetExtension(pkg) != ".apk")
                return "不是有效的APK文件";


			// "hh" is a 12-hour clock, so the name repeats across AM and PM; with four fractional
			// digits a clash is unlikely, and File.Copy throws if the name already exists.
			string tempApk = Config.GetAPKDir() + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".apk";
			
			File.Copy(pkg, tempApk);

            res = Install(tempApk, overwrite, isUseDevice);

            status = "success";
			string error = "";
			// A null result from Install (missing file, timeout) reports the unknown error.
			bool flag = FindInstallError(res, ref error);
			if (flag)
			{
				if (string.IsNullOrEmpty(error))
				{
					status = "success";
				}
				else
				{
					status = error;
				}
			}
			else
			{
				status = "success";
			}
			return status;
		}

		/// <summary>
		/// Returns the raw adb output, or null when the file is missing, adb times out or an
		/// exception occurs.
		/// </summary>
		public string Install(string pkg, bool overwrite, bool isUseDevice)
		{
			string result;
			try
			{
				string text = "install";
				if (overwrite)
				{
					text += " -r";
				}
				text = text + " \"" + pkg + "\"";
				long num = 0L;
				FileInfo fileInfo;
				if (!File.Exists(pkg))
				{
					result = null;
				}
				else
				{
					try
					{
						fileInfo = new FileInfo(pkg);
						num = fileInfo.Length;
					}
					catch
					{
						result = null;
					}
					// Timeout is 10 s per whole 1,000,000 bytes with a 45 s floor. Example: a 12
					// MB file gives 120 s, and a 3 MB file gives 30 s, raised to 45 s.
					int num2 = 30;
					int num3 = (int)(num / 1000000);
					num2 = num3 * 10;
					if (num2 < 45)
					{
						num2 = 45;
					}
					result = Execute(text, isUseDevice, num2 * 1000);
				}
			}
			catch
			{
				result = null;
			}
			return result;
		}

		public string UnInstallApp(string UserDevice, string pkgName, bool isUseDevice)
		{
			string text = null;
			bool flag = false;
			// Only letters, digits, underscores and dots are accepted, which keeps shell and
			// quoting characters out of the command line. An empty name passes this check.
			if (!string.IsNullOrEmpty(pkgName) && !Regex.IsMatch(pkgName, "^[A-Za-z0-9_.]+$"))
			{
				return "";
			}
			// A given device is selected before the command runs and stays selected afterwards.
			if (!string.IsNullOrEmpty(UserDevice))
			{
				flag = true;
				SetWorkDevice(UserDevice);
			}
			try
			{
				string cmd = "uninstall " + pkgName;
				text = Execute(cmd, flag, 10000);
				// A null result (timeout, adb missing) throws at ToLower and is caught below, so the
				// method then returns the unknown error.
				if (text == "" || text.ToLower() == "success")
				{
					return "success";
				}
				string error = "";
				bool flag2 = FindInstallError(text, ref error);
				if (flag2)
				{
					if (string.IsNullOrEmpty(text))
					{
						text = "success";
					}
					else
					{
						text = error;
					}
				}
				else
				{
					text = "success";
				}
			}
			catch
			{
				text = Resources.INSTALL_FAILED_UNKOWNED_ERROR;
			}
			return text;
		}

		/// <summary>
		/// Runs adb and returns stdout, at most 100 lines each ending in CRLF. Stderr is returned
		/// only when stdout is empty. Returns null when the command is empty, adb is missing, the
		/// timeout elapses or an exception occurs.
		/// </summary>
		public string Execute(string cmd, bool IsUserDevice, int mDefaultTimeout)
		{
			if (string.IsNullOrEmpty(cmd))
			{
				return null;
			}
			if (!File.Exists(AdbFilePath))
			{
				return null;
			}
			string result;
			try
			{
				string arguments = cmd;
				if (IsUserDevice)
				{
					// Without a selected device the -s option is left out and adb picks its own
					// default target.
					if (!string.IsNullOrEmpty(mWorkDevice))
					{
						arguments = "-s \"" + mWorkDevice + "\" " + arguments;
					}
				}
				ProcessStartInfo processStartInfo = new ProcessStartInfo(AdbFilePath, arguments);
				processStartInfo.ErrorDialog = false;
				processStartInfo.CreateNoWindow = true;
				processStartInfo.UseShellExecute = false;
				processStartInfo.RedirectStandardError = true;
				processStartInfo.RedirectStandardOutput = true;
				Process process = new Process();
				process.StartInfo = processStartInfo;
				if (process.Start())
				{
					int num = 0;
					string str = "";
					// On timeout the process is killed and closed; the catch below keeps the null
					// result if it has just exited.
					if (!process.WaitForExit(mDefaultTimeout))
					{
						result = null;
						process.Kill();
						process.Close();
						return result;
					}
					// Output is read only after exit, so a process whose output fills the pipe
					// buffer can block until the timeout.
					while (process.StandardOutput.Peek() >= 0)
					{
						str = str + process.StandardOutput.ReadLine() + "\r\n";
						num++;
						if (num >= 100)
						{
							break;
						}
					}
					if (string.IsNullOrEmpty(str))
					{
						str = process.StandardError.ReadToEnd();
					}
					process.Close();
					result = str;
				}
				else
				{
					result = null;
				}
			}
			catch
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Reads ro.product.model and ro.product.brand, falling back to placeholder text when a
		/// read is empty. The brand becomes "Android" when the model already contains it, so the
		/// pair is not shown twice.
		/// </summary>
		public void GetModelBrand(string adbName, ref string model, ref string brand)
		{
			int num = 1000;
			if (string.IsNullOrEmpty(adbName))
			{
				return;
			}
			if (!File.Exists(AdbFilePath))
			{
				return;
			}
			try
			{
				string arguments = "-s \"" + adbName + "\" shell getprop ro.product.model";
				// This launches adb.exe from the startup folder, not AdbFilePath, which is only
				// checked for existence.
				ProcessStartInfo processStartInfo = new ProcessStartInfo(Application.StartupPath + "\\adb.exe ");
				processStartInfo.Arguments = arguments;
				processStartInfo.ErrorDialog = false;
				processStartInfo.CreateNoWindow = true;
				processStartInfo.UseShellExecute = false;
				processStartInfo.RedirectStandardError = true;
				processStartInfo.RedirectStandardOutput = true;
				Process process = new Process();
				process.StartInfo = processStartInfo;
				if (process.Start())
				{
					if (!process.WaitForExit(num))
					{
						model = "设备";
					}
					// The read happens even after a timeout, so the fallback set just above is
					// overwritten.
					model = process.StandardOutput.ReadLine();
					if (string.IsNullOrEmpty(model))
					{
						model = "设备";
					}
					process.Close();
				}
				arguments = "-s \"" + adbName + "\" shell getprop ro.product.brand";
				process.StartInfo.Arguments = arguments;
				if (process.Start())
				{
					if (!process.WaitForExit(num))
					{
						brand = "Android";
					}
					brand = process.StandardOutput.ReadLine();
					if (string.IsNullOrEmpty(brand))
					{
						brand = "Android";
					}
					process.Close();
				}
				// An exception here, for example a null brand, is swallowed and leaves model and
				// brand as already set.
				if (model.ToLower().Contains(brand.ToLower()))
				{
					brand = "Android";
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Waits without a time limit and returns true only for exit code 0. A declined elevation
		/// prompt throws and is caught, so it returns false.
		/// </summary>
		public static bool StartupProcess(bool needAdminstartor, string filePath, string arguments)
		{
			bool result = false;
			try
			{
				ProcessStartInfo processStartInfo = new ProcessStartInfo();
				processStartInfo.FileName = filePath;
				processStartInfo.CreateNoWindow = true;
				processStartInfo.UseShellExecute = true;
				processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				processStartInfo.Arguments = arguments;
				if (needAdminstartor)
				{
					// XP and Server 2003 get no "runas" verb, so nothing is elevated there.
					if (WindowsHelper.GetWindowsVersion() == OSVersion.XP || WindowsHelper.GetWindowsVersion() == OSVersion.Server2003)
					{
						processStartInfo.Verb = null;
					}
					else
					{
						processStartInfo.Verb = "runas";
					}
				}
				Process process = new Process();
				process.StartInfo = processStartInfo;
				process.Start();
				process.WaitForExit();
				if (process.ExitCode == 0)
				{
					result = true;
				}
			}
			catch
			{
			}
			return result;
		}

		public string UpdateDrive(string DriveInfFilePath, string DeviceID)
		{
			string cmd = " update \"" + DriveInfFilePath + "\"  \"" + DeviceID + "\" ";
			return DevconExecute(cmd, 60000);
		}

        /// <summary>
        /// Same capture rules as Execute, but a timeout or any exception returns "error" and a
        /// failed start returns an empty string.
        /// </summary>
        public string DevconExecute(string cmd, int TimeOut)
		{
			string result;
			try
			{
				string devconFile = Config.GetDevconFile();
				ProcessStartInfo processStartInfo = new ProcessStartInfo(devconFile, cmd);
				processStartInfo.ErrorDialog = false;
				processStartInfo.CreateNoWindow = true;
				processStartInfo.UseShellExecute = false;
				processStartInfo.RedirectStandardError = true;
				processStartInfo.RedirectStandardOutput = true;
				Process process = new Process();
				process.StartInfo = processStartInfo;
				if (process.Start())
				{
					int num = 0;
					string str = "";
					if (!process.WaitForExit(TimeOut))
					{
						throw new Exception();
					}
					while (process.StandardOutput.Peek() >= 0)
					{
						str = str + process.StandardOutput.ReadLine() + "\r\n";
						num++;
						if (num >= 100)
						{
							break;
						}
					}
					if (string.IsNullOrEmpty(str))
					{
						str = process.StandardError.ReadToEnd();
					}
					process.Close();
					result = str;
				}
				else
				{
					result = "";
				}
			}
			catch
			{
				result = "error";
			}
			return result;
		}

		public string InstallMSI(string msiPath, int TimeOut)
		{
			string result;
			try
			{
				// /qn runs msiexec with no user interface, so a failure shows up only in the
				// returned text.
				ProcessStartInfo processStartInfo = new ProcessStartInfo("msiexec", " /i \"" + msiPath + "\" /qn");
				processStartInfo.ErrorDialog = false;
				processStartInfo.CreateNoWindow = true;
				processStartInfo.UseShellExecute = false;
				processStartInfo.RedirectStandardError = true;
				processStartInfo.RedirectStandardOutput = true;
				Process process = new Process();
				process.StartInfo = processStartInfo;
				if (process.Start())
				{
					int num = 0;
					string str = "";
					if (!process.WaitForExit(TimeOut))
					{
						throw new Exception();
					}
					while (process.StandardOutput.Peek() >= 0)
					{
						str = str + process.StandardOutput.ReadLine() + "\r\n";
						num++;
						if (num >= 100)
						{
							break;
						}
					}
					if (string.IsNullOrEmpty(str))
					{
						str = process.StandardError.ReadToEnd();
					}
					process.Close();
					result = str;
				}
				else
				{
					result = "";
				}
			}
			catch
			{
				result = "error";
			}
			return result;
		}
	}
}
