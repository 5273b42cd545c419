using System;
using System.ComponentModel;
using System.Net;

namespace BelriLin
{
    /// <summary>
    /// Starts an asynchronous download as soon as it is built and tracks progress, a no-data
    /// timeout and the final state.
    /// </summary>
    public class DownFile
    {
        public enum DownStatus
        {
            Start,
            Stop,
            Error,
            TimeOut,
            Finish,
        }
        //计时
        private Calculagraph calculagraph;

        //下载工具
        private WebClient Client;

        /// <summary>
        /// 下载链接
        /// </summary>
        private string url = null;

        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        /// <summary>
        /// 文件保存地址
        /// </summary>
        private string savePath = null;

        public string SavePath
        {
            get { return savePath; }
            set { savePath = value; }
        }

        /// <summary>
        /// 下载的百分比
        /// </summary>
        private int progressPercentage = 0;

        public int ProgressPercentage
        {
            get { return progressPercentage; }
            set { progressPercentage = value; }
        }

        /// <summary>
        /// 已经接收的数据
        /// </summary>
        private long bytesReceived = 0;

        public long BytesReceived
        {
            get { return bytesReceived; }
            set { bytesReceived = value; }
        }

        /// <summary>
        /// 文件的总大小
        /// </summary>
        private long totalBytesToReceive = 0;

        public long TotalBytesToReceive
        {
            get { return totalBytesToReceive; }
            set { totalBytesToReceive = value; }
        }

        /// <summary>
        /// 超时时间,默认超时时间是30S，如果没有数据返回则取消本次下载
        /// </summary>
        private int timeout = 30;

        public int Timeout
        {
            get { return timeout; }
            set
            {
                // Zero or negative values fall back to 10 seconds; the three-argument constructor
                // writes the field directly and skips this rule.
                if (value <= 0)
                    timeout = 10;
                else
                    timeout = value;
            }
        }

        /// <summary>
        /// 当前的下载状态，如果TimeOut和Error下，后面两个参数没有意义
        /// </summary>
        private DownStatus status = DownStatus.Error;

        /// <summary>
        /// Starts as Error so an object whose download never began reports failure.
        /// </summary>
        public DownStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// 错误的信息（如果Timeout和Error）
        /// </summary>
        private string error = null;

        public string Error
        {
            get { return error; }
            set { error = value; }
        }

        public DownFile()
        {
            DownFileStart();
        }

        public DownFile(string url, string savePath)
        {
            Url = url;
            SavePath = savePath;
            DownFileStart();
        }

        public DownFile(string url, string savePath, int timeout)
        {
            Url = url;
            SavePath = savePath;
            // The timeout is set before the start call because that call copies it into the timer.
            this.timeout = timeout;
            DownFileStart();
        }

        /// <summary>
        /// 开始下载
        /// </summary>
        public void DownFileStart()
        {
            if (string.IsNullOrEmpty(Url))
            {
                Status = DownStatus.Error;
                Error = "下载链接不能为空";
            }
            else if (string.IsNullOrEmpty(SavePath))
            {
                Status = DownStatus.Error;
                Error = "保存地址不能为空";
            }
            else
            {
                try
                {
                    Status = DownStatus.Start;
                    // The timer is created once; each start takes a new client, because the end of
                    // a download disposes the last one.
                    if (calculagraph == null)
                    {
                        calculagraph = new Calculagraph(this);
                        calculagraph.TimeOver += new TimeoutCaller(calculagraph_TimeOver);
                    }
                    calculagraph.Timeout = Timeout;
                    Client = new WebClient();
                    Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClintDown_DownloadProgressChanged);
                    Client.DownloadFileCompleted += new AsyncCompletedEventHandler(Client_DownloadFileCompleted);
                    // Returns at once; the outcome arrives later through progress events, the
                    // completed handler or the timer.
                    Client.DownloadFileAsync(new Uri(Url), SavePath);
                }
                catch (System.Exception e)
                {
                    Status = DownStatus.Error;
                    Error = e.Message;
                }
            }
        }

        /// <summary>
        /// 下载超时
        /// </summary>
        /// <param name="userdata"></param>
        private void calculagraph_TimeOver(object userdata)
        {
            // Sets the state only after cancelling, so TimeOut is what callers see last.
            DownFileOver();
            Status = DownStatus.TimeOut;
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // A cancelled download was ended by a stop or the timeout, which set the state.
            if (e.Cancelled) return;
            DownFileOver();
            if (e.Error != null)
            {
                Status = DownStatus.Error;
                Error = e.Error.Message;
                return;
            }
            Status = DownStatus.Finish;
        }

        /// <summary>
        /// 正在下载时检查是否超时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webClintDown_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Each progress event restarts the no-data countdown, so the timeout measures silence
            // rather than total time.
            calculagraph.Reset();
            //手工停止
            if (Status == DownStatus.Stop)
            {
                DownFileOver();
                Status = DownStatus.Stop;
            }
            ProgressPercentage = e.ProgressPercentage;
            // Sizes are kept in kilobytes, e.g. 2,560,000 bytes is stored as 2500.
            BytesReceived = e.BytesReceived / 1024;
            TotalBytesToReceive = e.TotalBytesToReceive / 1024;
            // A known length is met here; without one (-1) the completed handler ends the download.
            if (e.BytesReceived == e.TotalBytesToReceive)
            {
                DownFileOver();
                Status = DownStatus.Finish;
            }
        }

        /// <summary>
        /// 结束下载
        /// </summary>
        private void DownFileOver()
        {
            try
            {
                // Errors here are swallowed so a second call on an already disposed client does
                // nothing. The no-data timer stops too, so it cannot turn an ended download into
                // TimeOut.
                calculagraph.Stop();
                Client.CancelAsync();
                Client.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(webClintDown_DownloadProgressChanged);
                Client.DownloadFileCompleted -= new AsyncCompletedEventHandler(Client_DownloadFileCompleted);
                Client.Dispose();
            }
            catch
            {
                
            }
        }
    }
}
