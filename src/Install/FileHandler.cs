/*
 * File helpers for the installer: moving files with overwrite, unzipping archives, clearing
 * folders and making desktop or startup shortcuts through a generated VBScript run by wscript.
 * MoveRenameFile is the shared step: MoveAllFilesFromDir and AddToStartup move files through it,
 * and it polls IsFileReady first. Errors are swallowed in MoveAllFilesFromDir, RemoveFolder and
 * the archive cleanup in Unzip, but Unzip's extraction and CreateShortcut's script steps let
 * exceptions reach the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Ionic.Zip;
using static ZalsaLia.CONSTANTS;

namespace ZalsaLia.Install
{
    internal static class FileHandler
    {
        /// <summary>
        /// Moves FromPath to ToPath, replacing ToPath; when FromPath does not exist it returns at
        /// once and moves nothing.
        /// </summary>
        public static void MoveRenameFile(string FromPath, string ToPath)
        {
            bool isWaiting = true;
            if (!File.Exists(FromPath))
                return;

            // An empty or locked file never turns ready: after five seconds it is moved as it is.
            DateTime giveUp = DateTime.Now.AddSeconds(5);
            // Each pass tries an exclusive open, and the loop ends only after the move below has
            // run.
            while (isWaiting)
            {
                if (IsFileReady(FromPath) || DateTime.Now > giveUp)
                {
                    // File.Move throws when the target already exists, so any existing target is
                    // deleted first.
                    if (File.Exists(ToPath))
                    {
                        File.Delete(ToPath);
                    }
                    File.Move(FromPath, ToPath);

                    isWaiting = false;
                }
            }
        }

        /// <summary>
        /// Moves only the files directly inside fromPath into toPath, not its subfolders; an
        /// exception stops the loop silently and leaves files already moved where they went.
        /// </summary>
        public static void MoveAllFilesFromDir(string fromPath, string toPath)
        {
            try
            {
                var fromDirectory = new DirectoryInfo(fromPath);

                foreach (FileInfo file in fromDirectory.GetFiles())
                {
                    FileHandler.MoveRenameFile(file.FullName, toPath + "\\" + file.Name);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Extracts zip into path, optionally emptying path first, then deletes the archive; with
        /// overrideFiles false, files already present in path are kept.
        /// </summary>
        public static void Unzip(string zip, string path, bool remove, bool overrideFiles)
        {
            if (remove)
            {
                RemoveFolder(path);
            }

            // The archive is disposed before the delete below, so it no longer holds the file
            // open.
            using (ZipFile archive = ZipFile.Read(zip))
            {
                archive.ExtractAll(path, overrideFiles ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.DoNotOverwrite);
            }

            // A failed delete leaves the archive behind without failing the extraction.
            try
            {
                File.Delete(zip);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// CreateShortcut always writes to the desktop, so the new .lnk is then moved into the
        /// user's Startup folder, replacing one of the same name there.
        /// </summary>
        public static void AddToStartup(string ShortcutName, string ExePath)
        {
            CreateShortcut(ShortcutName, ExePath);

            string existingPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string newPath = Environment.GetFolderPath(Environment.SpecialFolder.Startup);

            MoveRenameFile(existingPath + "\\" + ShortcutName + ".lnk", newPath + "\\" + ShortcutName + ".lnk");
        }

        public static void CreateShortcut(string ShortcutName, string ExePath)
        {
            // VBScript escapes a quote inside a string literal by doubling it, so a"b becomes
            // a""b; null becomes an empty name or path.
            string safeName = (ShortcutName ?? "").Replace("\"", "\"\"");
            string safePath = (ExePath ?? "").Replace("\"", "\"\"");

            StringBuilder sb = new StringBuilder();
            sb.Append("Set objShell = WScript.CreateObject(\"WScript.Shell\")" + Environment.NewLine);
            sb.Append("usersDesktop = objShell.SpecialFolders(\"Desktop\")" + Environment.NewLine);

            // The shortcut is named after ShortcutName and saved as a .lnk on the current user's
            // desktop.
            sb.Append("Set objShortCut = objShell.CreateShortcut(usersDesktop & \"\\" + safeName + ".lnk\")" + Environment.NewLine);
            sb.Append("objShortCut.TargetPath = \"" + safePath + "\"" + Environment.NewLine);
            sb.Append("objShortCut.Save" + Environment.NewLine);

            string path = INSTALL_LOCATION + "temppos.vbs";
            StreamWriter writer = new StreamWriter(path);
            writer.WriteLine(sb.ToString());
            writer.Close();

            // ExecuteCommand waits for wscript to exit, so the script file is deleted only after
            // it has run.
            ExecuteCommand(path);
            File.Delete(path);
        }

        private static void ExecuteCommand(string cmd)
        { 
            // A .vbs is run by its script host, as Windows does when the file itself is opened.
            System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo("wscript", "\"" + cmd + "\"");
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = procStartInfo;
            proc.Start();
            proc.WaitForExit();
            proc.Close();

        }


        /// <summary>
        /// Windows accepts a forward slash as a path separator, so this checks Folder/FileName as
        /// an ordinary path.
        /// </summary>
        public static bool CheckFileExists(string Folder, string FileName)
        {
            if (File.Exists(Folder + "/" + FileName))
                return true;

            return false;
        }

        public static void CreateFolder(string Folder)
        {
            Directory.CreateDirectory(Folder);
        }

        /// <summary>
        /// Deletes the files, then each subfolder recursively, then the emptied folder itself; any
        /// error, including a missing folder, is swallowed, which can leave the folder partly
        /// removed.
        /// </summary>
        public static void RemoveFolder(string Folder)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(Folder);

                foreach (FileInfo fi in dir.GetFiles())
                {
                    fi.Delete();
                }

                foreach (DirectoryInfo di in dir.GetDirectories())
                {
                    di.Delete(true);
                }
                dir.Delete();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True only when the file opens with no sharing, meaning no other handle is open on it,
        /// and is not empty; a locked file throws and counts as not ready, as does a zero-length
        /// one.
        /// </summary>
        public static bool IsFileReady(string sFilename)
        {
            try
            {
                using (FileStream inputStream = File.Open(sFilename, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    if (inputStream.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
