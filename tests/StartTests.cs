/*
 * Covers the installer's start-up check for a newer installer on the server. Outdate makes the
 * local executable older and deletes any earlier update download. One test answers No inside this
 * process, one starts a separate process and presses Return through xdotool, and one points the
 * download URL at a port nothing answers on.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalsaLia.Tests
{
    public class StartTests
    {
        /// <summary>Makes the server's installer the newer one, and returns where its download goes.</summary>
        static string Outdate(string folder)
        {
            string update = folder + "install.exe";
            // An older write time makes the server's copy count as newer.
            File.SetLastWriteTime(folder + CONSTANTS.NAME_INSTALL + ".exe", new DateTime(2000, 1, 1));
            // Deleting an earlier download lets a test tell whether this run fetched it.
            File.Delete(update);
            return update;
        }

        [Fact]
        public void A_newer_installer_on_the_server_is_offered_and_No_opens_the_location_screen()
        {
            string update = Outdate(CONSTANTS.EXEDIR);
            string question = null;

            Ui.Run(() =>
            {
                new InstallerInit().Show();
                Ui.WaitFor(() => Application.OpenForms.OfType<InstallerLocation>().Any(f => f.Visible));
            }, form =>
            {
                if (Ui.MessageText(form) != null)
                {
                    question = Ui.MessageText(form);
                    Ui.Answer(form, "No");
                }
                return true;
            });

            Assert.Equal("A newer version of the installer is available, update now?", question);
            Assert.True(File.Exists(CONSTANTS.EXEDIR + CONSTANTS.NAME_INSTALL + ".exe"));
            // After No the installer stays in place and the update is never downloaded.
            Assert.False(File.Exists(update));
        }

        [Fact]
        public void Yes_starts_the_newer_installer_and_ends_this_one()
        {
            string update = Outdate(Started.Folder);
            // Yes ends the process, so this runs the installer as a process of its own, not on the
            // shared UI thread.
            Started.Installer(CONSTANTS.DOWNLOADURL, installer =>
            {
                Assert.True(Started.Window("GalsaVel Installer Update", "Return"));
                Assert.True(installer.WaitForExit(30000), "the old installer went on");
            });
            // The downloaded install.exe was started with no arguments, so its logged line ends in
            // a space.
            Assert.Equal(new[] { update + " " }, Stubs.Logged(update));
        }

        [Fact]
        public void A_server_that_cannot_be_reached_skips_the_update_and_opens_the_location_screen()
        {
            // Nothing is expected to listen on port 1, so the update server cannot be reached.
            Started.Installer("http://127.0.0.1:1/software/installer/", installer =>
            {
                Assert.True(Started.Window("GalsaVel - Setup"));
                // The setup window shows while the process still runs, so the failed check did not
                // end the installer.
                Assert.False(installer.HasExited);
            });
        }
    }
}
