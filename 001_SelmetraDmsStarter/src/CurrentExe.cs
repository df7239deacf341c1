/*
 * Returns the folder the running program was loaded from, without its trailing directory
 * separator.
 */
using System;
using System.IO;

namespace Selmetra.Dms.Starter
{
    internal static class CurrentExe
    {
        public static string GetExeDirectoryPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        }
    }
}
