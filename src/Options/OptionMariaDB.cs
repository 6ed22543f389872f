/*
 * Application option installed from an msi through msiexec: PreInstall asks whether remote root
 * access is allowed, and Install passes that choice along with a fixed root user, UTF8 and service
 * name, then waits for msiexec to finish.
 */
using ZalsaLia.Install;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static ZalsaLia.CONSTANTS;

namespace ZalsaLia.Options
{
    class OptionMariaDB : AbstractGeneralOption
    {
        public override OptionGroupEnum Group { get; set; } = OptionGroupEnum.Applications;
        public override string Key { get; set; } = KEY_MARIADB;
        /// <summary>
        /// Reads "32" on a 32-bit OS and empty otherwise, so the file there is Key + "32.msi"; only
        /// get is overridden, so a value given to the setter is never read back.
        /// </summary>
        public override string ArchitectureSuffix {
            get
            {
                if (!OS64BIT)
                {
                    return "32";
                }
                else
                {
                    return "";
                }
            }
        }
        public override string PrettyName { get; set; } = PRETTY_MARIADB;
        public override string Type { get; set; } = "msi";

        /// <summary>
        /// Stays false unless the user answers Yes.
        /// </summary>
        private bool allowRemote;

        public override bool PreInstall()
        {
            if (MessageBox.Show("Allow remote connections to the database?", "MariaDB Options", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                allowRemote = true;
            }
            return true;
        }



        protected override bool Install()
        {
            List<string> parameters = new List<string>();
            parameters.Add("/i");
            // Same file name as the download: Key, suffix and Type.
            parameters.Add(INSTALL_LOCATION + this.Key + this.ArchitectureSuffix + "." + this.Type);
            parameters.Add("/passive");
            parameters.Add("DEFAULTUSER=root");
            parameters.Add("PASSWORD=YOUR_DB_PASSWORD");
            parameters.Add("UTF8=true");
            parameters.Add("SERVICENAME=GalsavelMySQL");
            if (allowRemote)
            {
                parameters.Add("ALLOWREMOTEROOTACCESS=true");
            }
            try
            {
                // Waiting keeps Deploy from running Configure before msiexec exits.
                LauncherTool.LaunchProcess("MSIEXEC", parameters.ToArray()).WaitForExit();
                return true;
            }
            catch(Exception e)
            {
                Logger.Write(e.ToString());
                return false;
            }
        }
    }
}
