/*
 * Appends timestamped messages to the file at CONSTANTS.LOG_LOCATION and also keeps each one in
 * the in-memory logOutput string.
 */
using System;
using System.IO;

namespace ZalsaLia
{
    public class Logger
    {
        private static readonly object _syncObject;
        private static readonly TextWriter tw;
        public static string logOutput;

        static Logger()
        {
            _syncObject = new Object();
            logOutput = "";
            // The file is opened for appending once, on first use of Logger, and stays open;
            // Synchronized serializes calls on the writer.
            tw = TextWriter.Synchronized(File.AppendText(CONSTANTS.LOG_LOCATION));
        }

        public static void Write(string logMessage)
        {
            try
            {
                Log(logMessage, tw);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // The file can't be written (a full disk, say), or was closed after that: the
                // message and the error are kept in logOutput alone.
                Log(logMessage + " (" + e.Message + ")", TextWriter.Null);
                // After this close, later writes raise ObjectDisposedException, which this same
                // catch handles, so those messages reach logOutput only.
                try { tw.Close(); } catch (IOException) { }
            }
        }

        public static void Log(string logMessage, TextWriter w)
        {
            lock (_syncObject)
            {
                // Line format is [short time short date] - message, in the current culture.
                w.WriteLine("[{0} {1}] - {2}", DateTime.Now.ToShortTimeString(), DateTime.Now.ToShortDateString(), logMessage);
                w.Flush();
                // logOutput keeps growing for the whole run, even when w is TextWriter.Null.
                logOutput += logMessage + Environment.NewLine;
            }
        }
    }
}
