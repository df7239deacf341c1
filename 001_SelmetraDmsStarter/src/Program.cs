/*
 * Launches the newest MS Access installation on the first .mde front-end beside the exe, passing a
 * UI language through /cmd. Main registers the exe folder as a trusted location before the start,
 * waits for Access to exit, then resets that location. It returns 1 when no Access installation or
 * no front-end is found, and 0 otherwise, even if the start failed.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Selmetra.Dms.Starter.Properties;

namespace Selmetra.Dms.Starter
{
    public enum Architecture
    {
        Bit32 = 1,
        Bit64 = 2,
    }

    enum DmsLanguage
    {
        Eng,
        Deu,
        Fra,
        Nld
    }

    internal static class Program
    {
        private static int Main()
        {
            Tracer.AddLine($"Selmetra DMS Starter on {WindowsOs.Name}");
            var office = MsOfficeInstallation.FindNewest();
            if (office == null)
            {
                Tracer.AddLine("No MS Access installation found, nothing started");
                return 1;
            }

            Tracer.AddLine($"Found {office}");
            var folder = CurrentExe.GetExeDirectoryPath();
            // With several .mde files, which one is used depends on the order GetFiles returns
            // them.
            var frontEnd = Directory.GetFiles(folder, "*.mde").FirstOrDefault();
            if (frontEnd == null)
            {
                Tracer.AddLine($"No .mde front-end found in {folder}, nothing started");
                return 1;
            }

            var trustedLocation = new MsAccessTrustedLocation(office);
            trustedLocation.Set();
            var access = Path.Combine(office.Path, "MSACCESS.EXE");
            // For example, "C:\Dms\app.mde" /cmd Deu under a German UI culture.
            var arguments = $"\"{frontEnd}\" /cmd {GetDmsLanguage(CultureInfo.CurrentUICulture)}";
            try
            {
                Tracer.AddLine($"Start {access} {arguments}");
                using (var process = Process.Start(access, arguments))
                {
                    // Waiting keeps the trusted location in place for the whole Access session, so
                    // Reset below runs only after Access exits.
                    process.WaitForExit();
                }
                Tracer.AddLine($"{access} exited");
            }
            catch (Exception e)
            {
                Tracer.AddLine($"Failed to start {access}");
                Tracer.AddLine(e.ToString());
            }

            trustedLocation.Reset();
            return 0;
        }

        /// <summary>
        /// The language whose name is the culture's three-letter ISO name, e.g. deu; any other gives Eng.
        /// </summary>
        public static DmsLanguage GetDmsLanguage(CultureInfo culture)
        {
            // When nothing matches, FirstOrDefault returns default(DmsLanguage), which is 0, that
            // is Eng; the comparison ignores case, so deu matches Deu.
            return Enum.GetValues(typeof(DmsLanguage)).Cast<DmsLanguage>()
                .FirstOrDefault(e => string.Equals(e.ToString(), culture.ThreeLetterISOLanguageName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
