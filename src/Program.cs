using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Ionic.Zip;
using ZalsaLia.Options;

namespace ZalsaLia
{
    /// <summary>
    /// Process-wide settings shared by every form. OS64BIT and INSTALL_LOCATION have setters so
    /// later steps can change them; the rest are fixed at start-up.
    /// </summary>
    class CONSTANTS
    {
        public static bool OS64BIT { get; set; } = false;
        public static string EXEPATH { get; } = Assembly.GetExecutingAssembly().Location;
        /// <summary>
        /// This path always ends with the directory separator (a backslash on Windows), so callers
        /// append a file name directly, e.g. EXEDIR + NAME_INSTALL + ".exe", and the result can be
        /// compared with EXEPATH.
        /// </summary>
        public static string EXEDIR { get; } = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;

        public static string NAME_INSTALL { get; } = "GalsaVel Installer";

        /// <summary>
        /// Ends with a separator. The environment variable GALSAVEL_INSTALL_LOCATION, when set,
        /// replaces the default and must end with one too.
        /// </summary>
        public static string INSTALL_LOCATION { get; set; } = System.Environment.GetEnvironmentVariable("GALSAVEL_INSTALL_LOCATION") ?? "C:\\GalsaVel\\";
        /// <summary>
        /// Unlike INSTALL_LOCATION, this path has no trailing backslash.
        /// </summary>
        public static string LOG_LOCATION { get; set; } = System.Environment.GetEnvironmentVariable("USERPROFILE")+"\\GALSAVEL-INSTALL";

        /// <summary>
        /// Ends with "/". InstallerInit appends KEY_INSTALL + "/" + KEY_INSTALL + ".exe" to it for
        /// the installer's own download. The environment variable GALSAVEL_DOWNLOADURL, when set,
        /// replaces the vendor's server and must end with "/" too.
        /// </summary>
        public static string DOWNLOADURL { get; } = System.Environment.GetEnvironmentVariable("GALSAVEL_DOWNLOADURL") ?? "https://api.vendor.example/software/installer/";

        public static string KEY_JAVA { get; } = "java";
        public static string KEY_NET { get; } = "net";
        public static string KEY_AUTO { get; } = "auto";
        public static string KEY_MARIADB { get; } = "mariadb";
        public static string KEY_POS { get; } = "pos";
        public static string KEY_POS_LIB { get; } = "lib";
        public static string KEY_POS_DLL { get; } = "dll";
        public static string KEY_POS_SETTINGS { get; } = "settings";
        public static string KEY_CLOUD { get; } = "cloud";
        public static string KEY_INSTALL { get; } = "install";

        public static string PRETTY_JAVA { get; } = "Java";
        public static string PRETTY_NET { get; } = ".Net Framework";
        public static string PRETTY_AUTO { get; } = "GalsaVel Auto updater";
        public static string PRETTY_MARIADB { get; } = "Local SQL Database";
        public static string PRETTY_POS { get; } = "GalsaVel";
        public static string PRETTY_CLOUD { get; } = "Cloud Synchronisation";
        public static string PRETTY_INSTALL { get; } = "GalsaVel Installer";
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new InstallerInit());
        }
    }
}
