/*
 * Prerequisite option that runs its installer with /passive /norestart and counts the framework as
 * present when the last subkey under the NDP setup key reads as version 4 or higher.
 */
using ZalsaLia.Install;
using System;
using Microsoft.Win32;
using System.Globalization;
using static ZalsaLia.CONSTANTS;

namespace ZalsaLia.Options
{
    class OptionNet : AbstractGeneralOption
    {
        public override OptionGroupEnum Group { get; set; } = OptionGroupEnum.Prerequisites;
        public override string Key { get; set; } = KEY_NET;
        public override string PrettyName { get; set; } = PRETTY_NET;

        protected override bool Install()
        {
            return InstallController.Install(Key, "exe", new string[] { "/passive", "/norestart" });
        }

        public override bool IsAlreadyInstalled()
        {
            try { 
                string[] subkeyname = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP").GetSubKeyNames();
            
                // Example: a last name "v4" loses its first letter to "4", which is 4, so
                // installed; a name such as "v2.0.50727" fails to parse and a missing key throws,
                // and both give false.
                if (Convert.ToDouble(subkeyname[subkeyname.Length - 1].Remove(0, 1), CultureInfo.InvariantCulture) < 4)
                {
                    return false;
                }
            }
            catch(Exception e)
            {
                Logger.Write(e.ToString());
                return false;
            }
            return true;
        }
    }
}
