/*
 * Starting form that prepares the installer and hands over to the location screen. The constructor
 * renames the running executable to the fixed installer name when needed and records whether
 * Windows is 64-bit. On Load, and again from the Install button, it asks the server whether a
 * newer installer exists. It may deploy that installer and exit; otherwise it opens
 * InstallerLocation, whose closing ends the application. The form itself is created with zero
 * opacity and no taskbar entry.
 */
using ZalsaLia.Install;
using ZalsaLia.Options;
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace ZalsaLia
{
    public partial class InstallerInit : Form
    {
        public InstallerInit()
        {
            InitializeComponent();

            string installer_path = CONSTANTS.EXEDIR + CONSTANTS.NAME_INSTALL + ".exe";

            // This is a plain string comparison with EXEPATH, so any launch under another file
            // name triggers the move.
            if (CONSTANTS.EXEPATH != installer_path)
            {
                FileHandler.MoveRenameFile(CONSTANTS.EXEPATH, installer_path);
            }

            // Is64BitSystem already returns false on its own errors. This catch covers anything
            // else and leaves OS64BIT at its default of false.
            try { CONSTANTS.OS64BIT = Is64BitSystem; } catch (Exception ex) { Logger.Write(ex.ToString()); }
        }

        private void InstallerSetup()
        {
            // Only the headers are needed: the server's Last-Modified time is compared with the
            // local file's write time. A server that can't be reached skips the check, and setup
            // continues with the current installer.
            DateTime serverInstallDate;
            try
            {
                // No request method is set, so this is a GET. Only the LastModified header is read
                // before the response is closed.
                var response = (HttpWebResponse)WebRequest.Create(new System.Uri(CONSTANTS.DOWNLOADURL + CONSTANTS.KEY_INSTALL +"/" + CONSTANTS.KEY_INSTALL + ".exe")).GetResponse();
                serverInstallDate = response.LastModified;
                response.Close();
            }
            catch (Exception ex)
            {
                Logger.Write(ex.ToString());
                return;
            }
            // The local file is looked up under the fixed installer name, the same target path the
            // constructor passes to MoveRenameFile.
            DateTime localInstallDate = new FileInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + CONSTANTS.NAME_INSTALL + ".exe").LastWriteTime;

            // The update is offered only when the server time is strictly newer. Equal times count
            // as current.
            if (serverInstallDate > localInstallDate)
            {
                DialogResult dialogResult = MessageBox.Show("A newer version of the installer is available, update now?", "GalsaVel Installer Update", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.No) 
                {
                    return;
                }

                // A successful deploy ends this installer through close. A failed deploy, like a
                // No answer, falls through to the normal flow.
                if (!new OptionInstall().Deploy())
                {
                    MessageBox.Show("GalsaVel Installer Update failed - continuing with installation");
                    return;
                }
                close();
            }
        }

        private void b_cancel_Click(object sender, EventArgs e)
        {
            close();
        }

        private void b_install_Click(object sender, EventArgs e)
        {
            InstallerSetup();
            // Runs the same update check and hand-over as the Load handler.
            continueInstall();
        }

        private void option_closed(object sender, FormClosedEventArgs e)
        {
            close();
        }

        /// <summary>
        /// Application.Exit is called while a message loop runs. Before one runs, as during Load,
        /// the process ends at once.
        /// </summary>
        private void close()
        {
            if (Application.MessageLoop)
            {
                // WinForms app
                Application.Exit();
            }
            else
            {
                Environment.Exit(0);
            }
        }

        private void continueInstall()
        {
            InstallerLocation installerLocation = new InstallerLocation();
            // The handler is attached before Show, so closing the location screen by any route
            // reaches close.
            installerLocation.FormClosed += new FormClosedEventHandler(option_closed);
            installerLocation.Show();
        }

        private void instLoaded(object sender, EventArgs e)
        {
            this.InstallerSetup();

            this.continueInstall();
        }

        private bool Is64BitSystem
        {
            get
            {
                try
                {
                    // SysWOW64 exists on 64-bit Windows, where it holds the 32-bit system files,
                    // and is absent on 32-bit Windows.
                    return Directory.Exists(Environment.ExpandEnvironmentVariables("%windir%\\SysWOW64"));
                }
                catch (Exception ex)
                {
                    Logger.Write(ex.ToString());
                    return false;
                }
            }
        }
    }
}
