/*
 * Tests each installable option on its own against the download server. A test points
 * INSTALL_LOCATION at a fresh folder through Stubs and runs PreInstall and Deploy on the shared UI
 * thread through Ui.Run, answering any dialog that opens. It then checks the folder's files and
 * the command lines the served programs logged. Those programs only append their own path and
 * arguments to the log, so a command line is found by the installed file's path. Tests share
 * static state (CONSTANTS.INSTALL_LOCATION, CONSTANTS.OS64BIT, PATH, registry keys), so each test
 * sets what it needs and puts back what it changed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZalsaLia.Install;
using ZalsaLia.Options;
using ZalsaLia.Pre_Install;

namespace ZalsaLia.Tests
{
    public class ComponentTests
    {
        /// <summary>
        /// Deploy runs on the UI thread because it may show a download window. An act that returns
        /// true for every form leaves each window to finish and close on its own. The result is
        /// read from the closure after Run returns.
        /// </summary>
        static bool Deploy(IOption option)
        {
            bool deployed = false;
            Ui.Run(() => deployed = option.Deploy(), form => true);
            return deployed;
        }

        [Fact]
        public void Java_that_is_missing_is_downloaded_and_run_silently()
        {
            string folder = Stubs.NewInstallLocation();
            var java = new OptionJava();

            Assert.False(java.IsAlreadyInstalled());
            Assert.True(Deploy(java));
            // A logged line is the program's path, a space and its arguments joined by spaces, so
            // "java.exe /s" means /s was the only argument.
            Assert.Equal(new[] { folder + "java.exe /s" }, Stubs.Logged(folder + "java.exe"));
        }

        /// <summary>
        /// In these cases only the version 1.8 line counts as installed; the openjdk 17 line does
        /// not.
        /// </summary>
        [Theory]
        [InlineData("java version \"1.8.0_301\"", true)]
        [InlineData("openjdk version \"17.0.2\" 2022-01-18", false)]
        public void Java_counts_as_installed_by_the_version_that_java_exe_reports(string version, bool installed)
        {
            string bin = Stubs.NewInstallLocation();
            // The script writes the version line to stderr, where java -version prints it.
            File.WriteAllText(bin + "java.exe", "#!/bin/sh\necho '" + version + "' >&2\n");
            // Both chmod and the ':' PATH separator assume a Unix host.
            Process.Start("chmod", "+x " + bin + "java.exe").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first makes this java.exe win over any other on PATH. The finally
            // block restores PATH for later tests.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Assert.Equal(installed, new OptionJava().IsAlreadyInstalled());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void Net_is_installed_by_the_registry_else_net_exe_runs_passively()
        {
            string folder = Stubs.NewInstallLocation();
            // The key is created with no values, so its presence alone must make .Net count as
            // installed.
            const string version = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4";
            var net = new OptionNet();
            Registry.LocalMachine.CreateSubKey(version).Dispose();
            try
            {
                Assert.True(net.IsAlreadyInstalled());
            }
            finally
            {
                // Deleting the key in finally keeps it out of other tests even when the assertion
                // fails. The rest of the test then sees no key.
                Registry.LocalMachine.DeleteSubKeyTree(version);
            }

            Assert.False(net.IsAlreadyInstalled());
            Assert.True(Deploy(net));
            Assert.Equal(new[] { folder + "net.exe /passive /norestart" }, Stubs.Logged(folder + "net.exe"));
        }

        [Fact]
        public void Database_on_32_bit_installs_mariadb32_msi_without_remote_access_after_No()
        {
            string folder = Stubs.NewInstallLocation();
            // OS64BIT is shared and static, so the test sets it. With false, the 32-bit msi is the
            // one expected.
            CONSTANTS.OS64BIT = false;
            var database = new OptionMariaDB();
            bool deployed = false;

            // With &&, Deploy runs only when PreInstall returns true.
            Ui.Run(() => deployed = database.PreInstall() && database.Deploy(), form =>
            {
                // Only a MessageBox has text here, and it gets No. Other forms, such as the
                // download window, are just marked done.
                if (Ui.MessageText(form) != null)
                    Ui.Answer(form, "No");
                return true;
            });

            Assert.True(deployed);
            // Answering No leaves ALLOWREMOTEROOTACCESS off the line. The msi is passed to MSIEXEC
            // with /i, not started itself.
            Assert.Equal(new[] { "MSIEXEC /i " + folder + "mariadb32.msi /passive DEFAULTUSER=root PASSWORD=YOUR_DB_PASSWORD UTF8=true SERVICENAME=GalsavelMySQL" },
                Stubs.Logged(folder + "mariadb32.msi"));
        }

        [Fact]
        public void Auto_updater_is_downloaded_as_GalsaVelUpdater_exe()
        {
            string folder = Stubs.NewInstallLocation();

            Assert.True(Deploy(new OptionAuto()));
            // The server names this download auto.exe. After Deploy only the renamed file is left
            // in the folder.
            Assert.Equal(new[] { folder + "GalsaVelUpdater.exe" }, Directory.GetFiles(folder));
        }

        [Fact]
        public void A_file_that_stays_empty_is_still_moved()
        {
            string folder = Stubs.NewInstallLocation();
            // The file is written empty and stays empty for the whole move.
            File.WriteAllText(folder + "auto.exe", "");

            // The move runs on its own background thread. A MoveRenameFile that never returns then
            // fails the 30-second Join instead of hanging the run, and it does not keep the
            // process alive.
            var move = new Thread(() => FileHandler.MoveRenameFile(folder + "auto.exe", folder + "GalsaVelUpdater.exe")) { IsBackground = true };
            move.Start();

            Assert.True(move.Join(TimeSpan.FromSeconds(30)));
            Assert.Equal(new[] { folder + "GalsaVelUpdater.exe" }, Directory.GetFiles(folder));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void GalsaVel_unpacks_its_libraries_for_the_Java_in_the_registry_and_makes_a_shortcut(bool java)
        {
            string folder = Stubs.NewInstallLocation();
            const string runtime = @"SOFTWARE\JavaSoft\Java Runtime Environment";
            // CurrentVersion 1.8 is expected to pick the 64-bit library; with no key, the 32-bit
            // one.
            if (java)
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(runtime))
                    key.SetValue("CurrentVersion", "1.8");
            try
            {
                Assert.True(Deploy(new OptionPos()));
            }
            finally
            {
                if (java)
                    Registry.LocalMachine.DeleteSubKeyTree(runtime);
            }

            // Only these two files and the lib folder remain, so no downloaded package is left
            // beside them.
            Assert.Equal(new[] { "GalsaVel.exe", "settings.properties" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal(new[] { "lib" }, Directory.GetDirectories(folder).Select(Path.GetFileName));
            Assert.Equal(new[] { "galsavel.jar", java ? "galsavel64.dll" : "galsavel32.dll" },
                Directory.GetFiles(folder + "lib").Select(Path.GetFileName).OrderBy(f => f));
            // The shortcut is made by running temppos.vbs through wscript.
            Assert.Equal(new[] { "wscript " + folder + "temppos.vbs" }, Stubs.Logged(folder + "temppos.vbs"));
        }

        [Fact]
        public void CloudSync_asks_for_a_key_refusing_none_and_writes_it_then_starts()
        {
            string folder = Stubs.NewInstallLocation();
            var cloud = new OptionCloud();
            bool refused = false, deployed = false;

            // The first click, with an empty box, must be refused; the second, after KEY-1 is
            // typed, is accepted.
            Ui.Run(() => deployed = cloud.PreInstall() && cloud.Deploy(), form =>
            {
                if (form is InputDialog dialog)
                {
                    var ok = Ui.Get<Button>(dialog, "b_ok");
                    ok.PerformClick();
                    // This is read right after the first click on the UI thread. A dialog that is
                    // still visible with a PaleVioletRed description means the empty key was
                    // refused.
                    refused = dialog.Visible && Ui.Get<Label>(dialog, "t_description").BackColor == System.Drawing.Color.PaleVioletRed;
                    Ui.Get<TextBox>(dialog, "t_input").Text = "KEY-1";
                    ok.PerformClick();
                }
                return true;
            });

            Assert.True(refused);
            Assert.True(deployed);
            // The key is written as a one-field JSON object under cloud/www/cloudsync.
            Assert.Equal("{\"apikey\":\"KEY-1\"}", File.ReadAllText(folder + "cloud/www/cloudsync/config.json"));
            Assert.Equal(new[] { "wscript " + folder + "temppos.vbs" }, Stubs.Logged(folder + "temppos.vbs"));
            // The program gets no arguments, so joining them gives an empty string and the line
            // ends in a single space.
            Assert.Equal(new[] { folder + "cloud\\GalsaVel CloudSync.exe " }, Stubs.Logged(folder + "cloud"));
        }
    }
}
