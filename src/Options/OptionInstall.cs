/*
 * Option downloaded into EXEDIR instead of the install folder, with no architecture suffix in its
 * URL, and then started from there without waiting.
 */
using ZalsaLia.Downloader;
using System;
using static ZalsaLia.CONSTANTS;
using static ZalsaLia.Downloader.DownloadController;

namespace ZalsaLia.Options
{
    class OptionInstall : AbstractGeneralOption
    {
        public override string Key { get; set; } = KEY_INSTALL;
        public override string PrettyName { get; set; } = PRETTY_INSTALL;

        protected override bool Download()
        {
            return DownloadController.Download(DOWNLOADURL + this.Key + "/" + this.Key + "." + this.Type, EXEDIR);
        }

        protected override bool Install()
        {
            try
            {
                // Runs Key + ".exe" from EXEDIR whatever Type holds, so the download must be an
                // exe.
                LauncherTool.LaunchProcess(EXEDIR + Key + ".exe");
            } catch(Exception e)
            {
                Logger.Write(e.ToString());
                return false;
            }
            return true;
        }
    }
}
