/*
 * Shows a modal download dialog for one URL and target folder, then reports the outcome by reading
 * the dialog's isDownloaded and isError flags after it has closed.
 */
using System;

namespace ZalsaLia.Downloader
{
    internal static class DownloadController
    {
        public static bool Download(string url, string downloadlocation)
        {
            DownloadSplash splash = new DownloadSplash(new Uri(url), downloadlocation);
            splash.ShowDialog();
            do {
                if (splash.isDownloaded)
                {
                    return true;
                }
                else if (splash.isError)
                {
                    return false;
                }
            } while (true);
        }
    }
}
