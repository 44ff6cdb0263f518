/*
 * Writes one line per call, with the timestamp to the second, creating the Log folder whenever it
 * is missing.
 */
using System;
using System.IO;

namespace CommonLibrary.Log
{
    /// <summary>
    /// Appends timestamped lines to Log\debug.log beside the executable.
    /// </summary>
    public static class LogHandler
    {
        private static readonly object sync = new object();

        public static void LogDebug(string message)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // Keeps concurrent callers in this process from colliding on the append; other
            // processes are not covered.
            lock (sync)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "debug.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
            }
        }
    }
}
