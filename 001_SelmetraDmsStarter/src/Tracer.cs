using System;
using System.IO;

namespace Selmetra.Dms.Starter
{
    internal static class Tracer
    {
        /// <summary>
        /// The starter's log file in the user's temp folder.
        /// </summary>
        public static string LogFilePath => Path.Combine(Path.GetTempPath(), "SelmetraDmsStarter.log");

        public static void AddLine(string line)
        {
            File.AppendAllText(LogFilePath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {line}{Environment.NewLine}");
        }
    }
}
