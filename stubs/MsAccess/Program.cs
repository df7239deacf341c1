// Stand-in for Microsoft Access (MSACCESS.EXE), a host program that is not rebuilt here.
// "MSACCESS.EXE /register" registers its own folder as an Office 16.0 Access installation in
// the registry. Started with a database and "/cmd <value>", it appends one line to MSACCESS.log
// beside itself: the database, the /cmd value, and whether the database's folder is a trusted
// location of the current user.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;

namespace MsAccess
{
    internal static class Program
    {
        private const string Version = "16.0";

        private static int Main(string[] args)
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            if (args.Length == 1 && args[0] == "/register")
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Office\" + Version + @"\Access\InstallRoot"))
                {
                    key.SetValue("Path", folder);
                }
                return 0;
            }

            var database = args.Length > 0 ? args[0] : "";
            var command = Array.IndexOf(args, "/cmd") is var i && i >= 0 && i + 1 < args.Length ? args[i + 1] : "";
            var databaseFolder = Path.GetDirectoryName(Path.GetFullPath(database));
            // Mono writes a registry value to disk three seconds after it is set, and a key once
            // read is not read again, so the trusted location of the starter that started this
            // process is read after that time.
            Thread.Sleep(4000);
            var trusted = IsTrusted(databaseFolder);
            File.AppendAllText(Path.Combine(folder, "MSACCESS.log"),
                $"{database} /cmd {command} {(trusted ? "in a trusted location" : "outside the trusted locations")}{Environment.NewLine}");
            return 0;
        }

        private static bool IsTrusted(string databaseFolder)
        {
            using (var root = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\" + Version + @"\Access\Security\Trusted Locations"))
            {
                return root != null && root.GetSubKeyNames()
                    .Select(name => root.OpenSubKey(name)?.GetValue("Path") as string)
                    .Any(path => path != null && path.TrimEnd(Path.DirectorySeparatorChar) == databaseFolder);
            }
        }
    }
}
