using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ZalsaLia.Downloader
{
    /// <summary>
    /// Downloads one file into a folder while showing its progress, then closes itself. Once it
    /// has closed, exactly one of isDownloaded and isError is set; closing it early cancels the
    /// download and counts as an error.
    /// </summary>
    public partial class DownloadSplash : Form
    {
        public bool isDownloaded { get; private set; }
        public bool isError { get; private set; }

        private readonly Uri url;
        private readonly string downloadlocation;
        private readonly WebClient client = new WebClient();

        /// <summary>
        /// downloadlocation is a folder ending with a separator; the file keeps the URL's name.
        /// </summary>
        public DownloadSplash(Uri url, string downloadlocation)
        {
            InitializeComponent();
            this.url = url;
            this.downloadlocation = downloadlocation;
            t_status.Text = "Downloading " + Path.GetFileName(url.LocalPath);
            client.DownloadProgressChanged += download_progress;
            client.DownloadFileCompleted += download_completed;
        }

        private void splash_shown(object sender, EventArgs e)
        {
            client.DownloadFileAsync(url, downloadlocation + Path.GetFileName(url.LocalPath));
        }

        private void download_progress(object sender, DownloadProgressChangedEventArgs e)
        {
            p_progress.Value = e.ProgressPercentage;
        }

        private void download_completed(object sender, AsyncCompletedEventArgs e)
        {
            // Already closed by the user: this is the cancelled download.
            if (isError)
                return;

            if (e.Error != null)
            {
                Logger.Write(e.Error.ToString());
                isError = true;
            }
            else
            {
                isDownloaded = true;
            }
            Close();
        }

        private void splash_closing(object sender, FormClosingEventArgs e)
        {
            if (!isDownloaded && !isError)
            {
                isError = true;
                client.CancelAsync();
            }
        }
    }
}
