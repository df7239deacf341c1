/*
 * Describes the running Windows for the trace log as a display name built from the OS version and
 * the OS bitness.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selmetra.Dms.Starter
{
    internal static class WindowsOs
    {
        /// <summary>
        /// Client and server releases share major.minor, so one version can match two rows; for
        /// example, 6.1 gives Windows7/2008 R2 Bit64.
        /// </summary>
        private static readonly List<Tuple<int, int, string>> Names = new List<Tuple<int, int, string>>
        {
            new Tuple<int, int, string>(5, 1, "XP"),
            new Tuple<int, int, string>(5, 2, "2003"),
            new Tuple<int, int, string>(6, 0, "Vista"),
            new Tuple<int, int, string>(6, 0, "2008"),
            new Tuple<int, int, string>(6, 1, "7"),
            new Tuple<int, int, string>(6, 1, "2008 R2"),
            new Tuple<int, int, string>(6, 2, "8"),
            new Tuple<int, int, string>(6, 3, "8.1"),
            new Tuple<int, int, string>(10, 0, "10"),
        };

        public static string Name
        {
            get
            {
                var ver = Environment.OSVersion.Version;
                var names = Names.Where(e => e.Item1 == ver.Major && e.Item2 == ver.Minor).Select(e => e.Item3).ToArray();
                // An unlisted version, such as 6.4, yields just "6.4" without the architecture.
                return names.Length == 0 ?
                    $"{ver.Major}.{ver.Minor}" :
                    $"Windows{string.Join("/", names)} {Architecture}";
            }
        }

        /// <summary>
        /// This reflects the bitness of the operating system, not of this process.
        /// </summary>
        public static Architecture Architecture => Environment.Is64BitOperatingSystem ?
            Architecture.Bit64 :
            Architecture.Bit32;
    }
}
