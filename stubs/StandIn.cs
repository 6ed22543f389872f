// Stand-in for the Windows installers and programs that the download server serves (java.exe,
// net.exe, install.exe, auto.exe, pos.exe, GalsaVel CloudSync.exe): it only appends a line with
// its own path and its arguments to the file that GALSAVEL_STUBS_LOG names, and exits 0.
using System;
using System.IO;
using System.Reflection;

static class StandIn
{
    static void Main(string[] args)
    {
        File.AppendAllText(Environment.GetEnvironmentVariable("GALSAVEL_STUBS_LOG"),
            Assembly.GetExecutingAssembly().Location + " " + string.Join(" ", args) + Environment.NewLine);
    }
}
