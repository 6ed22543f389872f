/*
 * Runs the downloaded installer INSTALL_LOCATION + Key + "." + Type through LauncherTool with the
 * given arguments and blocks until it exits; a launch failure is logged and gives false.
 */
using ZalsaLia.Downloader;
using System;
using static ZalsaLia.CONSTANTS;

namespace ZalsaLia.Install
{
    public static class InstallController
    {
        public static bool Install(string Key, string Type, string[] args)
        {
            try
            {
                LauncherTool.LaunchProcess(INSTALL_LOCATION + Key + "." + Type, args).WaitForExit();
                return true;
            }
            catch (Exception e)
            {
                Logger.Write(e.ToString());
            }
            return false;
        }
    }
}
