using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalsaLia.Tests
{
    public class StartTests
    {
        [Theory]
        [InlineData("Yes")]
        [InlineData("No")]
        public void A_newer_installer_on_the_server_is_offered_then_the_location_screen_opens(string answer)
        {
            string exe = CONSTANTS.EXEDIR + CONSTANTS.NAME_INSTALL + ".exe";
            string update = CONSTANTS.EXEDIR + "install.exe";
            File.SetLastWriteTime(exe, new DateTime(2000, 1, 1));
            File.Delete(update);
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
                    Ui.Answer(form, answer);
                }
                return true;
            });

            Assert.Equal("A newer version of the installer is available, update now?", question);
            Assert.True(File.Exists(exe));
            if (answer == "Yes")
                Assert.Equal(new[] { update + " " }, Stubs.Logged(update));
            else
                Assert.False(File.Exists(update));
        }
    }
}
