using System;
using System.ComponentModel;
using System.Net;

namespace BelriLin
{
    /// <summary>
    /// Downloads url to path as soon as it is built; StateListener is raised when the download
    /// has ended, whether or not it succeeded.
    /// </summary>
    public class Downloader
    {
        public event EventHandler DownLoadProgressListener;
        public event EventHandler StateListener;

        public int ProgressPercentage { get; private set; }

        public Downloader(string url, string path)
        {
            WebClient client = new WebClient();
            client.DownloadProgressChanged += delegate(object sender, DownloadProgressChangedEventArgs e)
            {
                ProgressPercentage = e.ProgressPercentage;
                if (DownLoadProgressListener != null) DownLoadProgressListener(this, EventArgs.Empty);
            };
            client.DownloadFileCompleted += delegate(object sender, AsyncCompletedEventArgs e)
            {
                client.Dispose();
                if (StateListener != null) StateListener(this, EventArgs.Empty);
            };
            client.DownloadFileAsync(new Uri(url), path);
        }
    }
}
