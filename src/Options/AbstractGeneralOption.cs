/*
 * Base for each installable option: Deploy runs Download, Install and Configure in that order and
 * stops at the first that returns false. Files come from DOWNLOADURL + Key + "/" + Key +
 * ArchitectureSuffix + "." + Type, so with Key k, suffix 32 and Type msi the URL ends in
 * k/k32.msi.
 */
using ZalsaLia.Downloader;
using System;
using System.Net;
using static ZalsaLia.Downloader.DownloadController;

namespace ZalsaLia.Options
{
    public abstract class AbstractGeneralOption : IOption
    {
        public abstract string Key { get; set; }
        public virtual string ArchitectureSuffix { get; set; } = "";
        public virtual string Type { get; set; } = "exe";
        public virtual OptionGroupEnum Group { get; set; } = OptionGroupEnum.Extra;
        public abstract string PrettyName { get; set; }

        protected abstract bool Install();

        public virtual bool PreInstall()
        {
            return true;
        }

        public virtual bool Deploy()
        {
            return Download() && Install() && Configure();
        }

        protected virtual bool Download()
        {
            // Saves into INSTALL_LOCATION, and the result is whatever the download dialog reports.
            return DownloadController.Download(CONSTANTS.DOWNLOADURL + this.Key + "/" + this.Key + this.ArchitectureSuffix + "." + this.Type, CONSTANTS.INSTALL_LOCATION);
        }


        public virtual bool Configure()
        {
            return true;
        }

        /// <summary>
        /// Asks the server for the file's length in bytes; ContentLength is -1 when the response
        /// gives no length, and any failure is logged and returns 0.
        /// </summary>
        public double GetDownloadSize()
        {
            try
            {
                HttpWebResponse webRes = (HttpWebResponse)WebRequest.Create(new Uri(CONSTANTS.DOWNLOADURL + this.Key + "/" + this.Key + this.ArchitectureSuffix + "." + this.Type)).GetResponse();
                long size = webRes.ContentLength;
                webRes.Close();
                // Return the file size in bytes.
                return size;
            }
            catch (Exception e)
            {
                Logger.Write(e.ToString());
                return 0;
            }
        }
        /// <summary>
        /// Defaults to false, so an option without its own check is always reported as not
        /// installed.
        /// </summary>
        public virtual bool IsAlreadyInstalled()
        {
            return false;
        }
    }
}
