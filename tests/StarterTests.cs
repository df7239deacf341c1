using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Selmetra.Dms.Starter;
using Xunit;

namespace Selmetra.Tests
{
    /// <summary>
    /// Runs the starter as a program, with a registry, a home and a temp folder of its own.
    /// </summary>
    public class StarterRunTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty random
        /// folder, which Dispose deletes recursively.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private int Run(string exe, string arguments)
        {
            // The exe path is quoted so that spaces in the temp path do not split it into several
            // arguments.
            var info = new ProcessStartInfo("mono", $"\"{exe}\" {arguments}") { UseShellExecute = false };
            // The registry, home and temp folder all point into the test folder, so the run never
            // touches the real ones. LANG de_DE is why the expected Access command line contains
            // "/cmd Deu".
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(folder, "machine");
            info.EnvironmentVariables["HOME"] = Path.Combine(folder, "home");
            info.EnvironmentVariables["TMPDIR"] = folder;
            info.EnvironmentVariables["LANG"] = "de_DE.UTF-8";
            using (var process = Process.Start(info))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>
        /// The empty "Selmetra DMS.mde" beside the copied starter is the front end that the first
        /// test expects to be passed to Access.
        /// </summary>
        private string CopyStarter()
        {
            var dms = Directory.CreateDirectory(Path.Combine(folder, "dms")).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SelmetraDmsStarter.exe"), Path.Combine(dms, "SelmetraDmsStarter.exe"));
            File.WriteAllText(Path.Combine(dms, "Selmetra DMS.mde"), "");
            return Path.Combine(dms, "SelmetraDmsStarter.exe");
        }

        [Fact]
        public void StartsAccessWithTheFrontEndInATrustedLocationAndRemovesTheLocation()
        {
            var access = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "access")).FullName, "MSACCESS.EXE");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MSACCESS.EXE"), access);
            Assert.Equal(0, Run(access, "/register"));

            Assert.Equal(0, Run(CopyStarter(), ""));

            var line = File.ReadAllText(Path.Combine(folder, "access", "MSACCESS.log"));
            Assert.Contains(Path.Combine(folder, "dms", "Selmetra DMS.mde") + " /cmd Deu in a trusted location", line);
            // Current-user keys are stored as folders under the isolated home, so no
            // LocationSelmetra folder there means the starter's key was removed after Access ran.
            Assert.DoesNotContain(Directory.GetDirectories(Path.Combine(folder, "home"), "*", SearchOption.AllDirectories),
                d => d.IndexOf("LocationSelmetra", StringComparison.OrdinalIgnoreCase) >= 0);
            // The starter writes its trace to SelmetraDmsStarter.log in TMPDIR.
            Assert.Contains("reset", File.ReadAllText(Path.Combine(folder, "SelmetraDmsStarter.log")));
        }

        [Fact]
        public void WithoutAnAccessInstallationNothingIsStarted()
        {
            // Exit code 1 and no "Start " line show the starter gives up before launching
            // anything.
            Assert.Equal(1, Run(CopyStarter(), ""));

            var trace = File.ReadAllText(Path.Combine(folder, "SelmetraDmsStarter.log"));
            Assert.Contains("No MS Access installation found", trace);
            Assert.DoesNotContain("Start ", trace);
        }
    }

    /// <summary>
    /// Works on this process's registry under Office versions that no installation uses, and
    /// deletes every key it made.
    /// </summary>
    public class StarterRegistryTests : IDisposable
    {
        private const string TrustedLocations = @"\Access\Security\Trusted Locations";

        /// <summary>
        /// Each entry is a hive and the shortest key path that did not exist before Create.
        /// Deleting that key removes everything made beneath it.
        /// </summary>
        private readonly List<Tuple<RegistryKey, string>> made = new List<Tuple<RegistryKey, string>>();

        public void Dispose()
        {
            // Keys are deleted newest first. Passing false makes an already-missing key no error.
            foreach (var key in Enumerable.Reverse(made))
            {
                key.Item1.DeleteSubKeyTree(key.Item2, false);
            }
        }

        /// <summary>
        /// Prefixes are checked from shortest to longest. For Software\Microsoft\Office\76.0, where
        /// Office exists, the loop stops at the fourth prefix and records it. If the whole path
        /// already exists, nothing is recorded.
        /// </summary>
        private RegistryKey Create(RegistryKey hive, string path)
        {
            var parts = path.Split('\\');
            for (var i = 1; i <= parts.Length; i++)
            {
                var top = string.Join("\\", parts.Take(i));
                using (var existing = hive.OpenSubKey(top))
                {
                    if (existing == null)
                    {
                        made.Add(Tuple.Create(hive, top));
                        break;
                    }
                }
            }
            return hive.CreateSubKey(path);
        }

        private static string MachineRoot(string branch, string version)
        {
            // With branch "" and version 77.0 this gives SOFTWARE\Microsoft\Office\77.0\User
            // Settings\Access_Core\Create\Software\Microsoft\Office\77.0\Access\Security\Trusted
            // Locations.
            return @"SOFTWARE\" + branch + @"Microsoft\Office\" + version + @"\User Settings\Access_Core\Create\Software\Microsoft\Office\" + version + TrustedLocations;
        }

        private static MsOfficeInstallation Office(string version, Architecture architecture)
        {
            return new MsOfficeInstallation(new MsOfficeVersion(version, new Version(version)), architecture, "/opt/office");
        }

        [Fact]
        public void FindRootsTakesTheMachineBranchOfTheOfficeBitnessAndCreatesTheUserRootOnlyWhenNoneExists()
        {
            // On a 64-bit OS the Wow6432Node branch holds 32-bit Office, so the test needs one.
            Assert.Equal(Architecture.Bit64, WindowsOs.Architecture);
            Create(Registry.LocalMachine, MachineRoot(@"Wow6432Node\", "77.0"));
            Create(Registry.LocalMachine, MachineRoot("", "77.0"));
            Create(Registry.CurrentUser, @"Software\Microsoft\Office\76.0");

            var bit32 = new MsAccessTrustedLocation(Office("77.0", Architecture.Bit32)).FindRoots();
            Assert.Equal(MachineRoot(@"Wow6432Node\", "77.0"), bit32.Single().Name.Substring(@"HKEY_LOCAL_MACHINE\".Length), ignoreCase: true);
            // A machine root exists for 77.0, so FindRoots must not create the user key.
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\77.0"));

            var bit64 = new MsAccessTrustedLocation(Office("77.0", Architecture.Bit64)).FindRoots();
            Assert.Equal(MachineRoot("", "77.0"), bit64.Single().Name.Substring(@"HKEY_LOCAL_MACHINE\".Length), ignoreCase: true);

            var none = new MsAccessTrustedLocation(Office("76.0", Architecture.Bit64)).FindRoots();
            // 76.0 has no machine root but has a user Office key, so the root falls back to
            // HKEY_CURRENT_USER.
            Assert.Equal(@"HKEY_CURRENT_USER\Software\Microsoft\Office\76.0" + TrustedLocations, none.Single().Name, ignoreCase: true);
        }

        [Fact]
        public void SetWritesTheStarterFolderAndResetRemovesOnlyItsOwnKey()
        {
            var path = @"Software\Microsoft\Office\75.0" + TrustedLocations;
            // A foreign location is put in first so the test can show that Reset leaves it alone.
            Create(Registry.CurrentUser, path).CreateSubKey("LocationOther").SetValue("Path", "/other");
            var location = new MsAccessTrustedLocation(Office("75.0", Architecture.Bit64));

            location.Set();

            // Mono lets go of every handle on a key once one of them is closed, as Set and Reset do.
            var root = Registry.CurrentUser.OpenSubKey(path);
            var own = root.GetSubKeyNames().Single(n => n.StartsWith("LocationSelmetra", StringComparison.OrdinalIgnoreCase));
            Assert.Equal(CurrentExe.GetExeDirectoryPath(), root.OpenSubKey(own).GetValue("Path"));
            Assert.Equal("Path to SELMETRA DMS", root.OpenSubKey(own).GetValue("Description"));

            location.Reset();

            // The key is opened again because the handle taken before Reset is no longer usable.
            Assert.Equal(new[] { "LocationOther" }, Registry.CurrentUser.OpenSubKey(path).GetSubKeyNames(), StringComparer.OrdinalIgnoreCase);
        }

        [Fact]
        public void FindNewestTakesTheNewestVersionWithAccessAndItsBitness()
        {
            // 78.0 is 64-bit Access, 79.0 is 32-bit Access and 80.0 has only Word, so 79.0 from
            // Wow6432Node must win.
            Create(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\78.0\Access\InstallRoot").SetValue("Path", "/opt/office78");
            Create(Registry.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\Office\79.0\Access\InstallRoot").SetValue("Path", "/opt/office79");
            Create(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\80.0\Word\InstallRoot").SetValue("Path", "/opt/office80");

            var office = MsOfficeInstallation.FindNewest();

            Assert.Equal("79.0", office.Version.KeyName);
            Assert.Equal(Architecture.Bit32, office.Architecture);
            Assert.Equal("/opt/office79", office.Path);
        }

        [Fact]
        public void TheLanguageFollowsTheUserInterfaceAndFallsBackToEnglish()
        {
            Assert.Equal(DmsLanguage.Nld, Program.GetDmsLanguage(new CultureInfo("nl-NL")));
            // Japanese has no DmsLanguage of its own, so English is expected.
            Assert.Equal(DmsLanguage.Eng, Program.GetDmsLanguage(new CultureInfo("ja-JP")));
        }
    }
}
