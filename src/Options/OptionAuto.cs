/*
 * GalsaVel-group option whose install step renames the downloaded auto.exe in the install folder
 * to GalsaVelUpdater.exe.
 */
using ZalsaLia.Install;
using System;
using static ZalsaLia.CONSTANTS;

namespace ZalsaLia.Options
{
    class OptionAuto : AbstractGeneralOption
    {
        public override OptionGroupEnum Group { get; set; } = OptionGroupEnum.GalsaVel;
        public override string Key { get; set; } = KEY_AUTO;
        public override string PrettyName { get; set; } = PRETTY_AUTO;

        protected override bool Install()
        {
            try
            {
                // MoveRenameFile returns quietly when auto.exe is absent, so this still reports
                // success in that case.
                FileHandler.MoveRenameFile(INSTALL_LOCATION + "auto.exe", INSTALL_LOCATION + "GalsaVelUpdater.exe");
            } catch(Exception e)
            {
                Logger.Write(e.ToString());
                return false;
            }
            return true;
        }
    }
}
