/*
 * Entry point that keeps a single copy of the program running. Main installs exception loggers,
 * then asks RunningInstance for another process of the same executable. If none exists it runs
 * VelviVanMain with the command-line arguments. Otherwise it brings that process's window forward
 * through the User32 calls and ends without opening a window.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VelviVan
{
    public static class Program
    {
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(System.IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(System.IntPtr hWnd);
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern System.IntPtr FindWindow(string lpClassName, string lpWindowName); 
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //设置应用程序处理异常方式：ThreadException处理  
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            //处理非UI线程异常  
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // The handlers are attached before Application.Run, so exceptions raised while the
            // main form runs are logged. A UI-thread exception routed to ThreadException lets the
            // message loop keep going.
            System.Diagnostics.Process instance = RunningInstance();
           if (instance == null)
           {
               Application.Run(new VelviVanMain(args));
           }
           else
           {
               HandleRunningInstance(instance);
           }

        }
        //处理未捕获的异常  
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logging here does not stop the runtime from ending the process after an unhandled
            // exception on a non-UI thread, and only the message is written, not the stack trace.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                BelriLin.Utility.Log.WriteLog("[Application_ThreadException]：" + ex.Message);
            }
        }
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            BelriLin.Utility.Log.WriteLog("[Application_ThreadException]：" + e.Exception.Message);
        }

        /// <summary>
        /// Returns the first other process with the same process name whose main module path equals
        /// this assembly's location, with forward slashes turned into backslashes. A same-named
        /// program elsewhere on disk is therefore not matched. Returns null when nothing matches.
        /// </summary>
        public static System.Diagnostics.Process RunningInstance()
        {
            System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(current.ProcessName);
            //遍历正在有相同名字运行的例程  
            foreach (System.Diagnostics.Process process in processes)
            {
                //忽略现有的例程而已  
                if (process.Id != current.Id)
                {
                    //确保例程从EXE文件运行  
                    if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/","\\") == process.MainModule.FileName)
                    {
                        //返回另一个例程实例  
                        return process;
                      
                    }
                }
            }
            //没有其他的例程 返回null  
            return null;
        }
        public static void HandleRunningInstance(System.Diagnostics.Process instance)
        {
            // When the other copy has no main window handle, the window is looked up by the
            // caption 安豆苗, the same text TaskbarForm uses. The value 1 is the show-normal command,
            // which restores a minimized window.
            if (instance.MainWindowHandle == System.IntPtr.Zero)
            {
                System.IntPtr tag = FindWindow(null, "安豆苗");
                ShowWindowAsync(tag, 1);
                SetForegroundWindow(tag); 
            }
            else
            { 
                //显示  
                ShowWindowAsync(instance.MainWindowHandle, 1);
                //放到前端  
                SetForegroundWindow(instance.MainWindowHandle);
            }
        }
    }
}
