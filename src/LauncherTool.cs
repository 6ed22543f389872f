/*
 * Starts an executable through the shell with the "runas" verb, which asks Windows for elevated
 * rights, and returns the Process without waiting for it to exit.
 */
using System.Diagnostics;

namespace ZalsaLia
{
    public static class LauncherTool
    {
        public static Process LaunchProcess(string processPath, string[] args)
        {
            Process process = new Process();
            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.UseShellExecute = true;
            processInfo.Verb = "runas";
            processInfo.FileName = processPath;
            // Arguments are joined with single spaces and not quoted, so an argument containing a
            // space arrives as separate words.
            processInfo.Arguments = string.Join(" ",args);
            process.StartInfo = processInfo;
            process.Start();
            return process;
        }

        public static Process LaunchProcess(string processPath)
        {
            Process process = new Process();
            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.UseShellExecute = true;
            processInfo.Verb = "runas";
            processInfo.FileName = processPath;
            process.StartInfo = processInfo;
            // If the user declines the elevation prompt, Start throws a Win32Exception.
            process.Start();
            return process;
        }
    }
}
