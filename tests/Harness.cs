using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalsaLia.Tests
{
    /// <summary>
    /// Runs the program's forms on one STA thread, as the program does (Mono's WinForms wants a
    /// single UI thread for the whole run), while a timer on that thread hands each visible form
    /// to the test until the test says it is done with it, so that a test can answer the modal
    /// dialogs that the program opens.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Func<Form, bool> act;
        static readonly HashSet<Form> done = new HashSet<Form>();
        static ExceptionDispatchInfo failure;

        static Ui()
        {
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !done.Contains(f)).ToList())
                    {
                        try { if (act(form)) done.Add(form); }
                        catch (Exception ex) { failure = failure ?? ExceptionDispatchInfo.Capture(ex); form.Close(); }
                    }
                };
                timer.Start();
                foreach (Action item in work.GetConsumingEnumerable())
                    item();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body, Func<Form, bool> act)
        {
            var finished = new ManualResetEventSlim();
            work.Add(() =>
            {
                failure = null;
                done.Clear();
                Ui.act = act;
                try { body(); }
                catch (Exception ex) { failure = failure ?? ExceptionDispatchInfo.Capture(ex); }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
                finished.Set();
            });
            Assert.True(finished.Wait(TimeSpan.FromMinutes(2)), "the forms were still open after two minutes");
            failure?.Throw();
        }

        /// <summary>Handles the form's messages until the condition holds, for 30 seconds at most.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Clicks the button from the form's own message loop, which may then open a dialog.</summary>
        public static void Click(Form form, string button)
        {
            var control = (Button)form.Controls.Find(button, true).Single();
            form.BeginInvoke((MethodInvoker)control.PerformClick);
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a tree node's check box as the mouse does.</summary>
        public static void ClickCheckBox(TreeView tree, TreeNode node)
        {
            var args = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.Left - 8, node.Bounds.Top + node.Bounds.Height / 2, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { args });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { args });
        }

        /// <summary>
        /// The text of a MessageBox, or null for any other form. Mono's MessageBox form keeps it
        /// in the field msgbox_text.
        /// </summary>
        public static string MessageText(Form form)
        {
            return form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
        }

        /// <summary>Presses a MessageBox's button by its text, such as "Yes" or "OK".</summary>
        public static void Answer(Form box, string button)
        {
            box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick();
        }
    }

    /// <summary>
    /// An option of the test's own: its key names its download, and it reports whether Deploy was
    /// called.
    /// </summary>
    class TestOption : ZalsaLia.Options.AbstractGeneralOption
    {
        public override string Key { get; set; }
        public override string PrettyName { get; set; }
        public bool Installed;
        public bool Deployed;

        public override bool IsAlreadyInstalled() => Installed;

        public override bool Deploy()
        {
            Deployed = true;
            return base.Deploy();
        }

        protected override bool Install() => true;
    }

    /// <summary>The install folder, the download stand-in and its log, as a test sees them.</summary>
    static class Stubs
    {
        /// <summary>The folder that serve.sh serves as software/installer/.</summary>
        public static string Served { get; } = Path.Combine(Path.GetDirectoryName(Log), "software", "installer");

        public static string Log => Environment.GetEnvironmentVariable("GALSAVEL_STUBS_LOG");

        /// <summary>Points INSTALL_LOCATION at a new empty folder and returns it.</summary>
        public static string NewInstallLocation()
        {
            string folder = Path.Combine(Path.GetTempPath(), "galsavel-test-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            CONSTANTS.INSTALL_LOCATION = folder;
            return folder;
        }

        /// <summary>
        /// The lines that the stand-ins logged and that contain the text, waiting up to 10 seconds
        /// for at least one: a program started without waiting may not have written yet.
        /// </summary>
        public static List<string> Logged(string text)
        {
            for (int i = 0; ; i++)
            {
                var lines = File.Exists(Log) ? File.ReadAllLines(Log).Where(l => l.Contains(text)).ToList() : new List<string>();
                if (lines.Count > 0 || i == 100)
                    return lines;
                Thread.Sleep(100);
            }
        }
    }

    /// <summary>
    /// The installer in a process of its own, started as the user starts it, on the tests' display,
    /// from the tests' output folder (the tests themselves run from a shadow copy, without the
    /// installer's config).
    /// </summary>
    static class Started
    {
        public static string Folder { get; } = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        /// <summary>Starts the installer, hands it to the check, and kills it if it still runs after.</summary>
        public static void Installer(string downloadUrl, Action<Process> check)
        {
            var info = new ProcessStartInfo("mono", "\"" + Folder + CONSTANTS.NAME_INSTALL + ".exe\"") { UseShellExecute = false };
            info.EnvironmentVariables["GALSAVEL_DOWNLOADURL"] = downloadUrl;
            // Its log goes to a file of its own: two processes appending to one file overwrite
            // each other's lines.
            info.EnvironmentVariables["USERPROFILE"] = Path.GetTempPath();
            using (Process installer = Process.Start(info))
            {
                try
                {
                    check(installer);
                }
                finally
                {
                    if (!installer.HasExited)
                        installer.Kill();
                }
            }
        }

        /// <summary>
        /// Waits up to 30 seconds for a shown window with this title and, through xdotool, presses
        /// the keys given in it. False when no such window came.
        /// </summary>
        public static bool Window(string title, string keys = "")
        {
            string args = "search --sync --onlyvisible --name \"^" + title + "$\" sleep 1" + (keys == "" ? "" : " key --window %1 " + keys);
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
            {
                bool came = xdotool.WaitForExit(30000);
                if (!came)
                    xdotool.Kill();
                return came && xdotool.ExitCode == 0;
            }
        }
    }
}
