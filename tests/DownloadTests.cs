/*
 * Checks DownloadController.Download against the download server. The cases are a fetched file, a
 * missing file that fails with a 404 written to the log, a log file that refuses writes, and a
 * window closed before the server answers. Each call runs inside Ui.Run because Download shows its
 * DownloadSplash window on the UI thread.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;
using ZalsaLia.Downloader;

namespace ZalsaLia.Tests
{
    public class DownloadTests
    {
        [Fact]
        public void Download_fetches_into_the_folder_and_a_file_the_server_lacks_fails_and_is_logged()
        {
            string folder = Stubs.NewInstallLocation();
            // This is the log's length before the test, so the later count reads only lines this
            // test adds. It is zero when there is no log yet.
            long logged = File.Exists(CONSTANTS.LOG_LOCATION) ? new FileInfo(CONSTANTS.LOG_LOCATION).Length : 0;
            // Each flag starts opposite to its expected value, so no assertion can pass by
            // default.
            bool fetched = false, missing = true, deployed = true;

            Ui.Run(() =>
            {
                fetched = DownloadController.Download(CONSTANTS.DOWNLOADURL + "auto/auto.exe", folder);
                missing = DownloadController.Download(CONSTANTS.DOWNLOADURL + "auto/none.exe", folder);
                // This option's download of the missing file is expected to give the second 404
                // line.
                deployed = new TestOption { Key = "none", PrettyName = "None" }.Deploy();
            }, form => true);

            Assert.True(fetched);
            Assert.Equal(new FileInfo(Path.Combine(Stubs.Served, "auto", "auto.exe")).Length, new FileInfo(folder + "auto.exe").Length);
            Assert.False(missing);
            Assert.False(deployed);
            // FileShare.ReadWrite lets the test read while the Logger may still hold the file open
            // for writing.
            using (var log = new StreamReader(new FileStream(CONSTANTS.LOG_LOCATION, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                log.BaseStream.Seek(logged, SeekOrigin.Begin);
                Assert.Equal(2, log.ReadToEnd().Split('\n').Count(line => line.Contains("(404)")));
            }
        }

        [Fact]
        public void A_log_file_that_cannot_be_written_keeps_the_messages_and_the_failures_reported()
        {
            // tw is the Logger's private static writer. It is swapped through reflection and
            // restored in finally, so later tests log to the real file.
            FieldInfo writer = typeof(Logger).GetField("tw", BindingFlags.NonPublic | BindingFlags.Static);
            object file = writer.GetValue(null);
            int logged = Logger.logOutput.Length;
            var results = new List<bool>();
            // /dev/full opens and then refuses every write, as a full disk does.
            writer.SetValue(null, TextWriter.Synchronized(new StreamWriter(new FileStream("/dev/full", FileMode.Open, FileAccess.Write))));
            try
            {
                Ui.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                        results.Add(DownloadController.Download(CONSTANTS.DOWNLOADURL + "auto/none.exe", Stubs.NewInstallLocation()));
                }, form => true);
            }
            finally
            {
                writer.SetValue(null, file);
            }

            Assert.Equal(new[] { false, false }, results);
            // logOutput keeps the messages in memory, so both 404 failures are still counted
            // though the file refused them.
            Assert.Equal(2, Logger.logOutput.Substring(logged).Split('\n').Count(line => line.Contains("(404)")));
        }

        [Fact]
        public void Closing_the_download_window_first_stops_the_download_as_a_failure()
        {
            // A server that takes the connection and never answers.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // Port 0 made the system choose a free port. The connection is taken by the listen
                // queue but never answered, so only closing the window ends the download.
                string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/slow/slow.exe";
                bool result = true;
                Ui.Run(() => result = DownloadController.Download(url, Stubs.NewInstallLocation()), form =>
                {
                    // Closing the splash as it shows runs splash_closing, which sets isError and
                    // cancels the client. download_completed then returns without touching the
                    // flags.
                    form.Close();
                    return true;
                });
                Assert.False(result);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
