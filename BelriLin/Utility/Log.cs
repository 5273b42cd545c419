/*
 * Appends one line per call to text files under the program's folder: a time-stamped run log, and
 * the backup and restore records, which share one file. Append serializes writes within the
 * process through one lock, creates the folder first and swallows errors from writing, so a failed
 * write is lost without notice.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BelriLin.Utility
{
    public static class Log
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 写运行日志
        /// </summary>
        public static void WriteLog(string msg)
        {
            // The time stamp is local time to the second, followed by a space and the message.
            Append(Path.Combine(Application.StartupPath, "File", "Log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + msg);
        }

        /// <summary>
        /// 写备份记录
        /// </summary>
        public static void WriteExportLog(string msg)
        {
            Append(Config.GetImportLogFile(), msg);
        }

        /// <summary>
        /// 写还原记录，与备份记录同一个文件
        /// </summary>
        public static void WriteImportLog(string msg)
        {
            Append(Config.GetImportLogFile(), msg);
        }

        private static void Append(string file, string msg)
        {
            try
            {
                lock (locker)
                {
                    FileUtil.CreateDirectory(Path.GetDirectoryName(file));
                    File.AppendAllText(file, msg + "\r\n", Encoding.UTF8);
                }
            }
            catch
            {
            }
        }
    }
}
