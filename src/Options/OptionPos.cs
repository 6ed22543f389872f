/*
 * GalsaVel-group option built from four downloads: the program, a library zip, a DLL zip and a
 * settings zip. Download unpacks the library and DLL zips into cleared folders and the settings
 * straight into the install folder, moves the 32- or 64-bit DLLs into the library folder and
 * deletes the DLL folder. Install renames pos.exe to GalsaVel.exe, and Configure puts a desktop
 * shortcut to it.
 */
using ZalsaLia.Install;
using System;
using Microsoft.Win32;
using static ZalsaLia.CONSTANTS;

namespace ZalsaLia.Options
{
    class OptionPos : AbstractGeneralOption
    {
        public override string Key { get; set; } = KEY_POS;
        public override string PrettyName { get; set; } = PRETTY_POS;
        public override OptionGroupEnum Group { get; set; } = OptionGroupEnum.GalsaVel;

        protected override bool Install()
        {
            try
            {
                FileHandler.MoveRenameFile(INSTALL_LOCATION + "pos.exe", INSTALL_LOCATION + "GalsaVel.exe");
            }
            catch(Exception e)
            {
                Logger.Write(e.ToString());
                return false;
            }
            return true;
        }

        protected override bool Download()
        {
            // Each download runs even after an earlier one fails; the results are combined at the
            // end.
            bool posDownload = this.DownloadFile(this.Key, this.Type);
            bool posLibDownload = this.DownloadFile(KEY_POS_LIB, "zip");
            bool posDlls = this.DownloadFile(KEY_POS_DLL, "zip");
            bool posSettings = this.DownloadFile(KEY_POS_SETTINGS, "zip");

            string posLib = INSTALL_LOCATION + KEY_POS_LIB;
            FileHandler.Unzip(posLib + ".zip", posLib, true, true);
            // Settings unzip into the install folder itself without clearing it, and files already
            // there are kept.
            FileHandler.Unzip(INSTALL_LOCATION + KEY_POS_SETTINGS + ".zip", INSTALL_LOCATION, false, false);
            string posDll = INSTALL_LOCATION + KEY_POS_DLL;
            FileHandler.Unzip(posDll + ".zip", posDll, true, true);

            // Java found in the 64-bit registry view selects the 64 folder; otherwise, including
            // when no Java is found, the 32 folder is used.
            if (HasJava(RegistryView.Registry64))
            {
                FileHandler.MoveAllFilesFromDir(posDll + "\\64", posLib);
            }
            else
            {
                FileHandler.MoveAllFilesFromDir(posDll + "\\32", posLib);
            }
            FileHandler.RemoveFolder(posDll);

            // Non-short-circuit &: true only when all four downloads succeeded.
            return posDownload & posLibDownload & posDlls & posSettings;
        }

        /// <summary>
        /// Any failure, such as a missing key or value, gives false.
        /// </summary>
        private bool HasJava(RegistryView view)
        {
            try
            {
                RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view);
                string version = localKey.OpenSubKey(@"SOFTWARE\JavaSoft\Java Runtime Environment").GetValue("CurrentVersion").ToString();

                return (!(version == null || "".Equals(version)));
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool DownloadFile(string key, string type)
        {
            // This URL carries no architecture suffix.
            return Downloader.DownloadController.Download(DOWNLOADURL + key + "/" + key + "." + type, INSTALL_LOCATION);
        }

        public override bool Configure()
        {
            try
            {
                FileHandler.CreateShortcut("GalsaVel", INSTALL_LOCATION + "GalsaVel.exe");
            } catch(Exception e)
            {
                Logger.Write(e.ToString());
                return false;
            }
            return true;
        }
    }
}
