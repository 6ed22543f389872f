/*
 * Shows progress while the chosen options are installed, then marks the run complete. The
 * constructor only stores the list. Work starts in the Shown handler, so the window is already on
 * screen, and runs InstallSelectedOptions and then FinalizeInstallation on the UI thread. Closing
 * the window, by button or frame, ends the process.
 */
using ZalsaLia.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalsaLia
{
    public partial class Installer : Form
    {
        private List<IOption> SelectedOptions;
        public Installer(List<IOption> SelectedOptions)
        {
            InitializeComponent();
            this.SelectedOptions = SelectedOptions;
        }

        private void InstallSelectedOptions()
        {
            p_progress.Maximum = SelectedOptions.Count();
            foreach (IOption option in SelectedOptions)
            {
                t_status.Text = "Installing " + option.PrettyName;
                    // IsAlreadyInstalled is asked first, so Deploy runs only when it returns
                    // false. A failed option shows a message and leaves the bar where it was.
                    if(option.IsAlreadyInstalled() || option.Deploy())
                    p_progress.Value += 1;
                else
                    MessageBox.Show("Installation failed (" + option.PrettyName + ")");
            }
            // The bar is filled regardless of failures: with 3 options and one failing, Value is 2
            // after the loop and is set to 3 here.
            p_progress.Value = p_progress.Maximum;
            picture_load.Image = ZalsaLia.Properties.Resources.complete;
        }

        private void FinalizeInstallation()
        {
            t_status.Text = "Installation complete!";
            Height += 20;
        }

        private void Installer_Shown(object sender, EventArgs e)
        {
            this.InstallSelectedOptions();

            this.FinalizeInstallation();
        }

        private void b_close_Click(object sender, EventArgs e)
        {
            this.close();
        }

        private void formClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window goes through close as well, so it ends the process, not just this
            // dialog.
            this.close();
        }

        /// <summary>
        /// Closing this form ends the application. It runs inside the dialogs of the location and
        /// options screens, whose loops Application.Exit leaves waiting under Mono, so the process
        /// is ended directly.
        /// </summary>
        private void close()
        {
            // When no message loop is running, this does nothing.
            if (Application.MessageLoop)
            {
                // WinForms app
                Environment.Exit(0);
            }
        }
    }
}
