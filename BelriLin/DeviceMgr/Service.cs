/*
 * Wraps the adb command-line tool in one lazily created instance. Every adb call goes through
 * Execute, which runs the executable from Config.GetAdbFile, adds -s and the selected serial when
 * asked, and returns the captured text or null. GetDeviceStatus parses "adb devices" output into
 * three shared lists, and SetWorkDevice refreshes those lists before it accepts a serial, so the
 * chosen device must be listed at that moment. FindInstallError and InstallErrorItem map install
 * and uninstall output to resource messages. Separate helpers run the executable from
 * Config.GetDevconFile, msiexec and optionally elevated processes, capturing their output in a
 * similar way.
 */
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
	public class Service
	{
		/// <summary>
		/// Status summary built by GetDeviceStatus, whose parsing in this class yields only
		/// HANDSET_ONLINE, ALL_DEVICES_OFFLINE or NO_DEVICES.
		/// </summary>
		public enum ADB_STATUS
		{
			HANDSET_ONLINE,
			EMULATOR_ONLINE,
			NO_DEVICES,
			ALL_DEVICES_OFFLINE
		}

		/// <summary>
		/// Setting this property calls SetWorkDevice, so it blocks for at least one second and runs
		/// "adb devices"; a serial that is not listed leaves the property null rather than the
		/// given value.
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

		/// <summary>
		/// Serial that Execute passes with -s when isUseDevice is true; while it is null, commands
		/// run without a serial.
		/// </summary>
		private string mWorkDevice;

		/// <summary>
		/// Every device parsed from the last "adb devices" run, whatever its state; cleared and
		/// refilled in place on each GetDeviceStatus call.
		/// </summary>
		private readonly List<DeviceInfo> availableDevices;

		/// <summary>
		/// Holds offline and recovery entries alike; callers holding this list see each refresh,
		/// because it is cleared and refilled rather than replaced.
		/// </summary>
		public readonly List<DeviceInfo> mOfflineDevices;

		private readonly List<DeviceInfo> mOnLineDevices;

		/// <summary>
		/// Known install failure codes; FindInstallError scans them in index order, takes the first
		/// one found in the adb output and looks up the resource string with the same name.
		/// </summary>
		private readonly string[] ADBERRORS;

		private static Service mInstance;

		/// <summary>
		/// Creates the instance on the first call and returns that same one afterwards; there is no
		/// locking around the null check.
		/// </summary>
		public static Service GetInstance()
		{
			if (mInstance == null)
			{
				mInstance = new Service();
			}
			return mInstance;
		}

		/// <summary>
		/// The adb path is read once here and the field is not reassigned, so every later Execute
		/// uses this value.
		/// </summary>
		private Service()
		{
			AdbFilePath = Config.GetAdbFile();
			availableDevices = new List<DeviceInfo>();
			mOfflineDevices = new List<DeviceInfo>();
			mOnLineDevices = new List<DeviceInfo>();
			ADBERRORS = new string[33];
			ADBERRORS[0] = "INSTALL_FAILED_ALREADY_EXISTS";
			ADBERRORS[1] = "INSTALL_FAILED_INVALID_APK";
			ADBERRORS[2] = "INSTALL_FAILED_INVALID_URI";
			ADBERRORS[3] = "INSTALL_FAILED_INSUFFICIENT_STORAGE";
			ADBERRORS[4] = "INSTALL_FAILED_DUPLICATE_PACKAGE";
			ADBERRORS[5] = "INSTALL_FAILED_NO_SHARED_USER";
			ADBERRORS[6] = "INSTALL_FAILED_UPDATE_INCOMPATIBLE";
			ADBERRORS[7] = "INSTALL_FAILED_SHARED_USER_INCOMPATIBLE";
			ADBERRORS[8] = "INSTALL_FAILED_MISSING_SHARED_LIBRARY";
			ADBERRORS[9] = "INSTALL_FAILED_REPLACE_COULDNT_DELETE";
			ADBERRORS[10] = "INSTALL_FAILED_DEXOPT";
			ADBERRORS[11] = "INSTALL_FAILED_OLDER_SDK";
			ADBERRORS[12] = "INSTALL_FAILED_CONFLICTING_PROVIDER";
			ADBERRORS[13] = "INSTALL_FAILED_NEWER_SDK";
			ADBERRORS[14] = "INSTALL_FAILED_TEST_ONLY";
			ADBERRORS[15] = "INSTALL_FAILED_CPU_ABI_INCOMPATIBLE";
			ADBERRORS[16] = "INSTALL_FAILED_MISSING_FEATURE";
			ADBERRORS[17] = "INSTALL_PARSE_FAILED_NOT_APK";
			ADBERRORS[18] = "INSTALL_PARSE_FAILED_BAD_MANIFEST";
			ADBERRORS[19] = "INSTALL_PARSE_FAILED_UNEXPECTED_EXCEPTION";
			ADBERRORS[20] = "INSTALL_PARSE_FAILED_NO_CERTIFICATES";
			ADBERRORS[21] = "INSTALL_PARSE_FAILED_INCONSISTENT_CERTIFICATES";
			ADBERRORS[22] = "INSTALL_PARSE_FAILED_CERTIFICATE_ENCODING";
			ADBERRORS[23] = "INSTALL_PARSE_FAILED_BAD_PACKAGE_NAME";
			ADBERRORS[24] = "INSTALL_PARSE_FAILED_BAD_SHARED_USER_ID";
			ADBERRORS[25] = "INSTALL_PARSE_FAILED_MANIFEST_MALFORMED";
			ADBERRORS[26] = "INSTALL_PARSE_FAILED_MANIFEST_EMPTY";
			ADBERRORS[27] = "INSTALL_FAILED_INVALID_INSTALL_LOCATION";
			ADBERRORS[28] = "INSTALL_FAILED_CONTAINER_ERROR";
			ADBERRORS[29] = "INSTALL_FAILED_MEDIA_UNAVAILABLE";
			ADBERRORS[30] = "INSTALL_FAILED_ACWF_INCOMPATIBLE";
			ADBERRORS[31] = "INSTALL_FAILED_INTERNAL_ERROR";
			ADBERRORS[32] = "INSTALL_FAILED_PACKAGE_REJECT";
		}

		/// <summary>
		/// adb is stopped twice, once inside KillADBs and once here, before start-server; the
		/// Execute results are ignored, so the method returns true whatever adb reports.
		/// </summary>
		public bool RestartAdb()
		{
			KillADBs();
			Execute("kill-server", false, 100);
			Execute("start-server", false, 500);
			return true;
		}

		/// <summary>
		/// Asks the server to stop, waits 100 ms, then kills every running process named "adb";
		/// failures to list or kill processes are swallowed.
		/// </summary>
		public void KillADBs()
		{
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

		/// <summary>
		/// Waits one second, refreshes the device lists, then looks for a case-insensitive serial
		/// match in any state, including offline and recovery. Example: asking for "abc123" while
		/// adb lists "ABC123" stores "ABC123". A null or empty serial, an empty device list or no
		/// match clears the selection and returns false.
		/// </summary>
		public bool SetWorkDevice(string device)
		{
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
			bool found = false;
			string name = null;
			foreach (DeviceInfo availableDevice in availableDevices)
			{
				if (!string.IsNullOrEmpty(device) && availableDevice.Name.ToLower() == device.ToLower())
				{
					found = true;
					name = availableDevice.Name;
					break;
				}
			}
			if (found)
			{
				mWorkDevice = name;
				return true;
			}
			mWorkDevice = null;
			return false;
		}

		public string GetWorkDevice()
		{
			return mWorkDevice;
		}

		/// <summary>
		/// Forwards the port from Config.RunPort on both sides. Returns false only when Execute
		/// returns null (adb missing, failed start, timeout or exception); otherwise it waits 200
		/// ms and returns true without reading the output.
		/// </summary>
		public bool RunPortMap(bool isUseDevice)
		{
			if (Execute("forward tcp" + Config.RunPort() + " tcp" + Config.RunPort(), isUseDevice, 100) == null)
			{
				return false;
			}
			Thread.Sleep(200);
			return true;
		}

		/// <summary>
		/// Refreshes the three lists and returns the shared availableDevices list itself, which the
		/// next refresh clears.
		/// </summary>
		public List<DeviceInfo> GetAvailableDevices()
		{
			GetDeviceStatus();
			return availableDevices;
		}

		/// <summary>
		/// The lists are cleared before adb runs, so a failed run leaves them empty.
		/// </summary>
		private ADB_STATUS GetDeviceStatus()
		{
			availableDevices.Clear();
			mOnLineDevices.Clear();
			mOfflineDevices.Clear();
			string output = Execute("devices", false, 2000);
            Log.WriteLog(output);

			string[] deviceString = MatchDeviceString(output);

			if (deviceString == null || deviceString.Length < 2)
			{
                return ADB_STATUS.NO_DEVICES;
			}
            
            // Each pattern matches the state word at the end of the line, and Replace removes it
            // to leave the serial. Example: "emulator-5554\tdevice" gives the name
            // "emulator-5554". The online pattern also accepts zero tabs, and the other two
            // patterns are tried only for lines that do not end in "device".
            Regex onlineLine = new Regex("\\t*device[\\r]?$");
            Regex offlineLine = new Regex("\\toffline[\\r]?$");
            Regex recoveryLine = new Regex("\\trecovery[\\r]?$");
            int j;
            DeviceInfo item;
            string name;
            // A line whose state matches none of the three patterns, such as "unauthorized", adds
            // nothing to any list.
            for (j = 1; j < deviceString.Length; j++)
            {
                item = new DeviceInfo();
                if (onlineLine.IsMatch(deviceString[j]))
                {
                    name = onlineLine.Replace(deviceString[j], "");
                    // A line made only of the state word leaves an empty name and is skipped.
                    if (!string.IsNullOrEmpty(name))
                    {
                        item.Name = name;
                        item.State = DeviceInfo.STATE.ONLINE;
                        item.Type = DeviceInfo.TYPE.HANDSET;
                        availableDevices.Add(item);
                        mOnLineDevices.Add(item);
                    }
                }
                else if (offlineLine.IsMatch(deviceString[j]))
                {
                    name = offlineLine.Replace(deviceString[j], "");
                    if (!string.IsNullOrEmpty(name))
                    {
                        item.Name = name;
                        item.State = DeviceInfo.STATE.OFFLINE;
                        item.Type = DeviceInfo.TYPE.HANDSET;
                        availableDevices.Add(item);
                        mOfflineDevices.Add(item);
                    }
                }
                else if (recoveryLine.IsMatch(deviceString[j]))
                {
                    name = recoveryLine.Replace(deviceString[j], "");
                    if (!string.IsNullOrEmpty(name))
                    {
                        item.Name = name;
                        item.State = DeviceInfo.STATE.RECOVERY;
                        item.Type = DeviceInfo.TYPE.HANDSET;
                        availableDevices.Add(item);
                        // Recovery devices go into the offline list, so ALL_DEVICES_OFFLINE also
                        // covers a device in recovery.
                        mOfflineDevices.Add(item);
                    }
                }
            }
            // Every entry above is typed HANDSET, so any online device yields HANDSET_ONLINE.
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
        /// <summary>
        /// Splits on CRLF, the line ending that Execute appends, and drops blank lines; null or
        /// empty text gives null.
        /// </summary>
        private string[] MatchDeviceString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
            }
			return text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// True with a readable message when the adb output contains a known failure, or with the
		/// unknown-error text when there is no output (missing file, timeout); false with error
		/// set to null otherwise.
		/// </summary>
		private bool FindInstallError(string result, ref string error)
		{
			// The unknown-error text with the raw output appended survives only for null output: a
			// later match replaces it, and no match clears it to null.
			error = Resources.INSTALL_FAILED_UNKOWNED_ERROR + result;
			bool found = false;
			if (result == null)
			{
				found = true;
			}
			else
			{
				foreach (string value in ADBERRORS)
				{
					// This is a substring test, so a code anywhere in the output, as in "Failure
					// [INSTALL_FAILED_OLDER_SDK]", matches.
					if (result.Contains(value))
					{
						error = Resources.ResourceManager.GetString(value);
						found = true;
						break;
					}
				}
				if (!found)
				{
					// Falls back to free-text phrases from adb and the device shell.
					found = InstallErrorItem(result, ref error);
				}
			}
			if (!found)
			{
				error = null;
			}
			return found;
		}

		/// <summary>
		/// Checks the phrases in order and the first hit wins; the last branch needs all three
		/// usage phrases together. Null text returns false without touching error.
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
		/// Copies the APK to a time-named file under Config.GetAPKDir and installs that copy,
		/// returning "success" or a readable message. The copy is outside any try, so a copy
		/// failure throws to the caller.
		/// </summary>
		public string InstallApk(string pkg, bool overwrite, bool isUseDevice)
		{
            string res = "";
            string status = "";

            // The extension test is exact and case-sensitive: "app.APK" yields ".APK" and is
            // refused with a fixed message.
            if (Path.GetExtension(pkg) != ".apk")
                return "不是有效的APK文件";


			// The file name is built from the current time down to ten-thousandths of a second.
			string tempApk = Config.GetAPKDir() + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".apk";
			
			File.Copy(pkg, tempApk);

            res = Install(tempApk, overwrite, isUseDevice);

            status = "success";
			string error = "";
			// A null result from Install (missing file, timeout) reports the unknown error.
			if (FindInstallError(res, ref error))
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
		/// Builds the arguments "install", optionally "-r", then the quoted path, and returns adb's
		/// text, or null when the file is missing or anything throws.
		/// </summary>
		public string Install(string pkg, bool overwrite, bool isUseDevice)
		{
			string result;
			try
			{
				string arguments = "install";
				if (overwrite)
				{
					arguments += " -r";
				}
				arguments = arguments + " \"" + pkg + "\"";
				long length = 0L;
				if (!File.Exists(pkg))
				{
					result = null;
				}
				else
				{
					try
					{
						length = new FileInfo(pkg).Length;
					}
					catch
					{
						result = null;
					}
					// Allows ten seconds per whole million bytes, with a minimum of 45 s. Example:
					// 120,000,000 bytes gives 120 × 10 = 1200 s, while 3,000,000 bytes gives 30,
					// which is raised to 45, so Execute waits 45,000 ms.
					int timeout = (int)(length / 1000000) * 10;
					if (timeout < 45)
					{
						timeout = 45;
					}
					result = Execute(arguments, isUseDevice, timeout * 1000);
				}
			}
			catch
			{
				result = null;
			}
			return result;
		}

		public string UnInstallApp(string deviceName, string pkgName, bool isUseDevice)
		{
			string output = null;
			bool useDevice = false;
			// Only letters, digits, underscore and dot may reach the adb argument string; a
			// refused name returns an empty string, and a null or empty name skips the check.
			if (!string.IsNullOrEmpty(pkgName) && !Regex.IsMatch(pkgName, "^[A-Za-z0-9_.]+$"))
			{
				return "";
			}
			// SetWorkDevice clears the selection when the serial is not listed, and Execute then
			// runs without -s.
			if (!string.IsNullOrEmpty(deviceName))
			{
				useDevice = true;
				SetWorkDevice(deviceName);
			}
			try
			{
				string cmd = "uninstall " + pkgName;
				output = Execute(cmd, useDevice, 10000);
				// A null result (timeout, adb missing) throws at ToLower and is caught below, so the
				// method then returns the unknown error.
				if (output == "" || output.ToLower() == "success")
				{
					return "success";
				}
				string error = "";
				if (FindInstallError(output, ref error))
				{
					if (string.IsNullOrEmpty(output))
					{
						output = "success";
					}
					else
					{
						output = error;
					}
				}
				else
				{
					output = "success";
				}
			}
			catch
			{
				output = Resources.INSTALL_FAILED_UNKOWNED_ERROR;
			}
			return output;
		}

		/// <summary>
		/// Runs adb with the given arguments and returns the captured text, or null for an empty
		/// cmd, a missing adb file, a failed start, a timeout or an exception.
		/// </summary>
		public string Execute(string cmd, bool isUseDevice, int timeout)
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
				// -s is added only when isUseDevice is set and a device is selected; otherwise the
				// command goes without a serial.
				if (isUseDevice)
				{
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
					int lines = 0;
					string output = "";
					// On timeout the process is killed and closed; the catch below keeps the null
					// result if it has just exited.
					if (!process.WaitForExit(timeout))
					{
						result = null;
						process.Kill();
						process.Close();
						return result;
					}
					// Reads at most 100 stdout lines, each ending in CRLF, which MatchDeviceString
					// relies on when it splits.
					while (process.StandardOutput.Peek() >= 0)
					{
						output = output + process.StandardOutput.ReadLine() + "\r\n";
						lines++;
						if (lines >= 100)
						{
							break;
						}
					}
					// stderr is read only when stdout produced nothing, so in that case adb's
					// error text, such as "error: device not found", reaches FindInstallError.
					if (string.IsNullOrEmpty(output))
					{
						output = process.StandardError.ReadToEnd();
					}
					process.Close();
					result = output;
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
		/// Queries ro.product.model and then ro.product.brand for the given serial, with a
		/// one-second wait each, reusing one Process object with new arguments; empty output falls
		/// back to fixed text. If the model already contains the brand, ignoring case, the brand
		/// becomes "Android". Example: model "Nokia 7" with brand "nokia" gives brand "Android".
		/// Exceptions are swallowed, leaving whatever was already set.
		/// </summary>
		public void GetModelBrand(string adbName, ref string model, ref string brand)
		{
			int timeout = 1000;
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
					if (!process.WaitForExit(timeout))
					{
						model = "设备";
					}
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
					if (!process.WaitForExit(timeout))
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
		/// Launches through the shell with a hidden window and waits with no time limit; returns
		/// true only for exit code 0. With needAdministrator, the runas verb requests elevation
		/// unless the version is reported as XP or Server2003. Any exception, such as a declined
		/// elevation prompt, gives false.
		/// </summary>
		public static bool StartupProcess(bool needAdministrator, string filePath, string arguments)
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
				if (needAdministrator)
				{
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

		/// <summary>
		/// Passes the quoted INF path and device ID to DevconExecute with a 60-second limit.
		/// </summary>
		public string UpdateDriver(string DriverInfFilePath, string DeviceID)
		{
			string cmd = " update \"" + DriverInfFilePath + "\"  \"" + DeviceID + "\" ";
			return DevconExecute(cmd, 60000);
		}

        /// <summary>
        /// Captures output the same way Execute does but reports failures differently: "error" on
        /// timeout or exception and an empty string when the process fails to start. Callers must
        /// test for these strings, not for null.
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
					int lines = 0;
					string output = "";
					// Throwing sends a timeout into the catch below, so it returns "error".
					if (!process.WaitForExit(TimeOut))
					{
						throw new Exception();
					}
					while (process.StandardOutput.Peek() >= 0)
					{
						output = output + process.StandardOutput.ReadLine() + "\r\n";
						lines++;
						if (lines >= 100)
						{
							break;
						}
					}
					if (string.IsNullOrEmpty(output))
					{
						output = process.StandardError.ReadToEnd();
					}
					process.Close();
					result = output;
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

		/// <summary>
		/// Installs an MSI with msiexec /i in quiet mode (/qn), capturing output like
		/// DevconExecute, with the same "error" and empty-string results.
		/// </summary>
		public string InstallMSI(string msiPath, int TimeOut)
		{
			string result;
			try
			{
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
					int lines = 0;
					string output = "";
					if (!process.WaitForExit(TimeOut))
					{
						throw new Exception();
					}
					while (process.StandardOutput.Peek() >= 0)
					{
						output = output + process.StandardOutput.ReadLine() + "\r\n";
						lines++;
						if (lines >= 100)
						{
							break;
						}
					}
					if (string.IsNullOrEmpty(output))
					{
						output = process.StandardError.ReadToEnd();
					}
					process.Close();
					result = output;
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
