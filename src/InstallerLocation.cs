/*
 * First setup window: lets the user pick an install folder, stores it in the shared
 * CONSTANTS.INSTALL_LOCATION and then opens the options dialog.
 */
using System;
using System.Windows.Forms;

namespace ZalsaLia
{
    public partial class InstallerLocation : Form
    {
        public InstallerLocation()
        {
            InitializeComponent();
            // Shows the current INSTALL_LOCATION as the starting choice.
            t_install_folder.Text = CONSTANTS.INSTALL_LOCATION;
        }
        private void b_install_loc_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Cancelling, or an empty selection, keeps the folder already shown.
                if (dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dialog.SelectedPath))
                {
                    t_install_folder.Text = dialog.SelectedPath;
                }
            }
        }

        private void b_install_Click(object sender, EventArgs e)
        {
            // Every option builds its paths from INSTALL_LOCATION, so it is set and created before
            // the options dialog opens; CreateDirectory does nothing when the folder exists.
            CONSTANTS.INSTALL_LOCATION = t_install_folder.Text;
            System.IO.Directory.CreateDirectory(CONSTANTS.INSTALL_LOCATION);
            Hide();

            // ShowDialog blocks this handler until the options dialog closes, and this window
            // stays hidden meanwhile.
            InstallerOptions popup = new InstallerOptions();
            popup.ShowDialog();
        }

        private void b_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void location_load(object sender, EventArgs e)
        {
            this.Focus();
        }
    }
}
