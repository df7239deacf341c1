/*
 * Finds the newest Access installed on the machine from the local machine registry. FindNewest has
 * Find search both the 32-bit Wow6432Node branch and the native Office branch. Both searches add
 * to one shared list, and the entry with the highest version number is returned.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Selmetra.Dms.Starter
{
    internal class MsOfficeInstallation
    {
        public MsOfficeInstallation(MsOfficeVersion version, Architecture architecture, string path)
        {
            Version = version;
            Architecture = architecture;
            Path = path;
        }

        public MsOfficeVersion Version { get; }

        public Architecture Architecture { get; }

        /// <summary>
        /// The folder of MSACCESS.EXE.
        /// </summary>
        public string Path { get; }

        public override string ToString()
        {
            return $"MS Office {Version.KeyName} {Architecture} in {Path}";
        }

        /// <summary>
        /// Returns the newest installation with Access, or null when there is none.
        /// </summary>
        public static MsOfficeInstallation FindNewest()
        {
            var found = new List<MsOfficeInstallation>();
            // A 32-bit Office on 64-bit Windows is registered under the Wow6432Node branch.
            Find(@"SOFTWARE\Wow6432Node\Microsoft\Office", Architecture.Bit32, found);
            // On a tie this entry comes after the Wow6432Node one, so the 32-bit installation
            // wins: OrderByDescending is stable and keeps the order in which entries were added.
            Find(@"SOFTWARE\Microsoft\Office", WindowsOs.Architecture, found);
            // System.Version compares part by part, so "16.0" beats "15.0". An empty list gives
            // null.
            return found.OrderByDescending(e => e.Version.Number).FirstOrDefault();
        }

        private static void Find(string officePath, Architecture architecture, List<MsOfficeInstallation> found)
        {
            using (var office = Registry.LocalMachine.OpenSubKey(officePath))
            {
                if (office == null)
                {
                    return;
                }

                foreach (var keyName in office.GetSubKeyNames())
                {
                    using (var installRoot = office.OpenSubKey(keyName + @"\Access\InstallRoot"))
                    {
                        // A key whose name is not a version, such as a non-numeric name, is
                        // skipped. So is a key with no Access\InstallRoot key, since installRoot
                        // is then null, and one whose Path value is not a string.
                        if (System.Version.TryParse(keyName, out var number) && installRoot?.GetValue("Path") is string path)
                        {
                            found.Add(new MsOfficeInstallation(new MsOfficeVersion(keyName, number), architecture, path));
                        }
                    }
                }
            }
        }
    }
}
