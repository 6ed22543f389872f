/*
 * Prerequisite option that installs with the /s argument and treats Java as present when the first
 * two digits of the version printed by java -version are 18 or more.
 */
using ZalsaLia.Install;
using System;
using System.Diagnostics;
using static ZalsaLia.CONSTANTS;

namespace ZalsaLia.Options
{
    class OptionJava : AbstractGeneralOption
    {
        public override OptionGroupEnum Group { get; set; } = OptionGroupEnum.Prerequisites;
        public override string Key { get; set; } = KEY_JAVA;
        public override string PrettyName { get; set; } = PRETTY_JAVA;

        protected override bool Install()
        {
            return InstallController.Install(Key, "exe", new string[]{ "/s" });
        }

        public override bool IsAlreadyInstalled()
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "java.exe";
                startInfo.Arguments = " -version";
                startInfo.RedirectStandardError = true;
                // Redirecting stderr needs UseShellExecute off, and java -version prints its
                // version there.
                startInfo.UseShellExecute = false;

                Process proc = Process.Start(startInfo);

                // Example: java version "1.8.0_281" gives token "1.8.0_281", then 180_281, then
                // 18, so installed; "11.0.2" gives 11, so not. A missing java.exe or an unparsable
                // line throws and counts as not installed.
                if (Int32.Parse(proc.StandardError.ReadLine().Split(' ')[2].Replace("\"", "").Replace(".", "").Substring(0, 2)) < 18)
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
