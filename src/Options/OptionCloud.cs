/*
 * Integration option delivered as a zip: PreInstall asks for an API key, Install unpacks the
 * archive into a cleared KEY_CLOUD folder, and Configure writes the key into its config.json, adds
 * a startup shortcut and starts the program.
 */
using System;
using System.IO;
using ZalsaLia.Install;
using ZalsaLia.Pre_Install;
using static ZalsaLia.CONSTANTS;

namespace ZalsaLia.Options
{
    class OptionCloud : AbstractGeneralOption
    {
        private string apiKey = "";
        public override string Key { get; set; } = KEY_CLOUD;
        public override string Type { get; set; } = "zip";
        public override OptionGroupEnum Group { get; set; } = OptionGroupEnum.Integrations;
        public override string PrettyName { get; set; } = PRETTY_CLOUD;

        public override bool PreInstall()
        {
            using (InputDialog dialog = new InputDialog("CloudSync", "Please enter the client's CloudSync API Key"))
            {
                // Closing the dialog without OK leaves apiKey empty, and PreInstall still returns
                // true.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.apiKey = dialog.inputReturn;
                }
            }
            return true;
        }

        protected override bool Install()
        {
            try
            {
                FileHandler.Unzip(INSTALL_LOCATION + KEY_CLOUD + ".zip", INSTALL_LOCATION + KEY_CLOUD, true, true);
            } catch(Exception e)
            {
                Logger.Write(e.ToString());
                return false;
            }
            return true;
        }

        public override bool Configure()
        {
            try
            {
                string confLocation = INSTALL_LOCATION + KEY_CLOUD + "/www/cloudsync/config.json";
                string text = File.ReadAllText(confLocation);
                // Inserts the key after every apikey":" in the file, so "apikey":"" becomes
                // "apikey":"KEY"; any spacing around the colon stops the match and leaves the text
                // unchanged.
                text = text.Replace("apikey\":\"", "apikey\":\"" + this.apiKey);
                File.WriteAllText(confLocation, text);
                // The shortcut is made on the desktop and then moved into the Startup folder.
                FileHandler.AddToStartup("CloudSync", INSTALL_LOCATION + KEY_CLOUD + "\\" + "GalsaVel CloudSync.exe");

                // Started without waiting for it to exit.
                LauncherTool.LaunchProcess(INSTALL_LOCATION + KEY_CLOUD + "\\" + "GalsaVel CloudSync.exe");
            }
            catch (Exception e)
            {
                Logger.Write(e.ToString());
                return false;
            }
            return true;
        }
    }
}
