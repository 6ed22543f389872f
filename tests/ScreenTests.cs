/*
 * Drives the installer's screens as a user would. InstallerLocation leads to InstallerOptions,
 * whose tree is clicked step by step, and the Installer form then deploys the chosen options while
 * message boxes are answered. A second test gives Installer its own options to check that an
 * installed one is skipped, a failing one is reported and the rest still install. Both run through
 * Ui.Run, where an act returning false is called again on a later timer tick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalsaLia.Options;

namespace ZalsaLia.Tests
{
    public class ScreenTests
    {
        /// <summary>
        /// Size in bytes of a served file, in the folder named by the option's key.
        /// </summary>
        static long Served(string key, string file) => new FileInfo(Path.Combine(Stubs.Served, key, file)).Length;

        /// <summary>
        /// Bytes to the label's MB text, rounded to two decimals; 5,242,880 bytes gives "Disk space
        /// required: 5MB".
        /// </summary>
        static string Space(double bytes) => "Disk space required: " + Math.Round(bytes / 1024 / 1024, 2) + "MB";

        /// <summary>
        /// Answers each message box with the button given, keeping its text, and hides the
        /// Installer form once it reports completion (Close would end the process, as it does for
        /// the user). True when done with the form.
        /// </summary>
        static bool FinishInstall(Form form, List<string> messages, string answer)
        {
            // Returning false until the status reads complete makes the timer offer the form
            // again. It is then hidden, not closed.
            if (form is Installer installer)
            {
                if (Ui.Get<Label>(installer, "t_status").Text != "Installation complete!")
                    return false;
                installer.Hide();
            }
            if (Ui.MessageText(form) != null)
            {
                messages.Add(Ui.MessageText(form));
                Ui.Answer(form, answer);
            }
            return true;
        }

        [Fact]
        public void Location_and_options_screens_lead_to_the_install_of_the_checked_options()
        {
            // The location is a folder that does not exist yet. The location screen is expected to
            // show it as the default.
            string folder = Stubs.NewInstallLocation() + "chosen" + Path.DirectorySeparatorChar;
            CONSTANTS.INSTALL_LOCATION = folder;
            CONSTANTS.OS64BIT = false;
            // With 32-bit, the database download is mariadb32.msi. all is the sum of every served
            // download, shown while every option is checked.
            double database = Served("mariadb", "mariadb32.msi");
            double all = database + Served("cloud", "cloud.zip") + Served("java", "java.exe") + Served("net", "net.exe")
                + Served("auto", "auto.exe") + Served("pos", "pos.exe");
            var tree = new List<string>();
            var messages = new List<string>();
            bool complete = false;
            int ticks = 0, step = 0;

            Ui.Run(() =>
            {
                // Show, not ShowDialog, so this body can go on and wait through WaitFor while the
                // timer handles the forms.
                var location = new InstallerLocation();
                location.Show();
                Assert.Equal(folder, Ui.Get<TextBox>(location, "t_install_folder").Text);
                // Click posts the press to the message loop, because pressing may open the options
                // screen modally.
                Ui.Click(location, "b_install");
                Ui.WaitFor(() => complete);
                Assert.False(location.Visible);
            }, form =>
            {
                if (form is InstallerOptions options)
                {
                    var view = Ui.Get<TreeView>(options, "tree_option");
                    string space = Ui.Get<Label>(options, "t_space_required").Text;
                    // One step at a time, each after the last sum is shown: every click sums anew.
                    if (++ticks < 5 || step == 1 && space != Space(all) || step == 4 && space != Space(database))
                        return false;
                    // ticks restarts, so the next step also waits at least five ticks, about 250
                    // ms at the 50 ms interval.
                    ticks = 0;
                    // Step 0 picks custom so the tree shows. Step 1 records the tree with all
                    // checked and unchecks group 0, Integrations. Steps 2 and 3 uncheck
                    // Prerequisites and GalsaVel, leaving Applications. The last step runs once
                    // the sum equals the database alone.
                    switch (step++)
                    {
                        case 0:
                            Ui.Get<RadioButton>(options, "radio_custom").Checked = true;
                            return false;
                        case 1:
                            Assert.True(view.Visible);
                            tree.AddRange(view.Nodes.Cast<TreeNode>().Select(group => group.Text + ": "
                                + string.Join(", ", group.Nodes.Cast<TreeNode>().Select(o => o.Text + (o.Checked ? " +" : " -")))));
                            Ui.ClickCheckBox(view, view.Nodes[0]);
                            return false;
                        case 2:
                            Ui.ClickCheckBox(view, view.Nodes[2]);
                            return false;
                        case 3:
                            Ui.ClickCheckBox(view, view.Nodes[3]);
                            return false;
                        default:
                            // Flattened in tree order, only the second option, Local SQL Database,
                            // stays checked.
                            Assert.Equal(new[] { false, true, false, false, false, false },
                                view.Nodes.Cast<TreeNode>().SelectMany(group => group.Nodes.Cast<TreeNode>()).Select(o => o.Checked));
                            Ui.Click(options, "b_install");
                            return true;
                    }
                }
                // Message boxes get Yes here, so the remote-access question adds
                // ALLOWREMOTEROOTACCESS=true.
                bool finished = FinishInstall(form, messages, "Yes");
                complete |= finished && form is Installer;
                return finished;
            });

            Assert.Equal(new[] {
                "Integrations: Cloud Synchronisation +",
                "Applications: Local SQL Database +",
                "Prerequisites: Java +, .Net Framework +",
                "GalsaVel: GalsaVel Auto updater +, GalsaVel +" }, tree);
            Assert.Equal(new[] { "Allow remote connections to the database?" }, messages);
            // Only the msi is in the chosen folder, so nothing else was downloaded.
            Assert.Equal(new[] { folder + "mariadb32.msi" }, Directory.GetFiles(folder));
            Assert.EndsWith(" ALLOWREMOTEROOTACCESS=true", Stubs.Logged(folder + "mariadb32.msi").Single());
        }

        [Fact]
        public void Installer_skips_what_is_installed_reports_a_failure_and_installs_the_rest()
        {
            string folder = Stubs.NewInstallLocation();
            // Key auto names a real download, but Installed makes the Installer skip it without
            // calling Deploy.
            var installed = new TestOption { Key = "auto", PrettyName = "Installed", Installed = true };
            // Key none names a download the server lacks, so this option's Deploy fails.
            var missing = new TestOption { Key = "none", PrettyName = "Missing" };
            var messages = new List<string>();
            ProgressBar progress = null;

            // ShowDialog blocks this body in a modal loop where the timer still ticks, until
            // FinishInstall hides the form.
            Ui.Run(() => new Installer(new List<IOption> { installed, missing, new OptionAuto() }).ShowDialog(), form =>
            {
                if (form is Installer installer)
                    progress = Ui.Get<ProgressBar>(installer, "p_progress");
                return FinishInstall(form, messages, "OK");
            });

            Assert.False(installed.Deployed);
            Assert.True(missing.Deployed);
            Assert.Equal(new[] { "Installation failed (Missing)" }, messages);
            Assert.True(File.Exists(folder + "GalsaVelUpdater.exe"));
            // The bar moves one step for each option, the skipped and failed ones included, so
            // three options give 3.
            Assert.Equal(3, progress.Value);
        }
    }
}
