/*
 * Registers the folder of the running exe as an MS Access trusted location for one Office
 * installation, and later removes that entry again. FindRoots opens the writable Trusted Locations
 * registry keys for the installation, creating the per-user one if none can be opened. Set writes
 * a uniquely named subkey under each root, and Reset deletes that same subkey. Set and Reset must
 * be called on one instance, since keyName is fixed at construction and is the only link between
 * them. Callers of FindRoots own the returned keys and must dispose them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Selmetra.Dms.Starter
{
    internal class MsAccessTrustedLocation
    {
        private readonly MsOfficeInstallation office;

        private readonly string keyName;

        public MsAccessTrustedLocation(MsOfficeInstallation office)
        {
            this.office = office;
            // Each instance gets its own name stamped to the millisecond, so Reset only removes
            // the entry this instance created, e.g. LocationSelmetra20240101120000123.
            keyName = "LocationSelmetra" + DateTime.UtcNow.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// Ensures that the directory containing the currently running Exe is in the trusted locations
        /// </summary>
        public void Set()
        {
            // The array is empty only when FindRoots could not even create the per-user default
            // root, and then the loop does nothing.
            var keys = FindRoots().ToArray();
            if (keys.Length == 0)
            {
                Tracer.AddLine($"No Trusted Locations found for {office}");
            }

            foreach (var root in keys)
            {
                try
                {
                    // CreateSubKey opens the subkey if it already exists, so a repeated call
                    // overwrites Path and Description instead of failing.
                    using (var key = root.CreateSubKey(keyName))
                    {
                        if (key == null)
                        {
                            Tracer.AddLine($"Failed to create Trusted Location key {keyName} in {root}");
                        }
                        else
                        {
                            key.SetValue("Path", CurrentExe.GetExeDirectoryPath());
                            key.SetValue("Description", "Path to SELMETRA DMS");
                            Tracer.AddLine($"Trusted Location key {keyName} in {root} set");
                        }
                    }
                }
                catch (Exception e)
                {
                    Tracer.AddLine($"Failed to set Trusted Locations {keyName} in {root}");
                    Tracer.AddLine(e.ToString());
                }
                // Each root came open from FindRoots and is released here after either success or
                // failure.
                root.Dispose();
            }
        }

        public void Reset()
        {
            foreach (var root in FindRoots())
            {
                Tracer.AddLine($"Trusted Location key {keyName} in {root} reset");
                // FindRoots runs again and reopens the roots; throwOnMissingSubKey false means a
                // root that never got the subkey is passed over silently.
                root.DeleteSubKeyTree(keyName, false);
                root.Dispose();
            }
        }

        private string GetDefaultRootPath()
        {
            return @"Software\Microsoft\Office\" + office.Version.KeyName + @"\Access\Security\Trusted Locations";
        }

        private RegistryKey GetDefaultRoot()
        {
            try
            {
                // The key is opened writable, and the call returns null when the path does not
                // exist; exceptions are logged and also mapped to null, so AddKey ignores them.
                return Registry.CurrentUser.OpenSubKey(GetDefaultRootPath(), true);
            }
            catch (Exception e)
            {
                Tracer.AddLine($"FindRoots*0 failed, {e}");
                return null;
            }
        }

        // ReSharper disable once ReturnTypeCanBeNotNullable
        public IReadOnlyCollection<RegistryKey> FindRoots()
        {
            // At most two keys are gathered, the per-user root plus one machine-wide root, because
            // the two architecture checks below exclude each other.
            var keys = new List<RegistryKey>();

            void AddKey(RegistryKey key)
            {
                if (key != null)
                {
                    keys.Add(key);
                }
            }

            AddKey(GetDefaultRoot());

            try
            {
                // For 32-bit Office on 64-bit Windows, the machine-wide root sits under
                // Wow6432Node; with OS Bit64 and Office Bit32 this branch runs and the next one
                // does not.
                if (WindowsOs.Architecture == Architecture.Bit64 && office.Architecture == Architecture.Bit32)
                {
                    AddKey(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Office\" + office.Version.KeyName + @"\User Settings\Access_Core\Create\Software\Microsoft\Office\" + office.Version.KeyName + @"\Access\Security\Trusted Locations", true));
                }
            }
            catch (Exception e)
            {
                Tracer.AddLine($"FindRoots*1 failed, {e}");
            }

            try
            {
                if (WindowsOs.Architecture == office.Architecture)
                {
                    AddKey(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Office\" + office.Version.KeyName + @"\User Settings\Access_Core\Create\Software\Microsoft\Office\" + office.Version.KeyName + @"\Access\Security\Trusted Locations", true));
                }
            }
            catch (Exception e)
            {
                Tracer.AddLine($"FindRoots*2 failed, {e}");
            }

            if (keys.Count == 0)
            {
                try
                {
                    Tracer.AddLine("No Trusted Locations key found. Create the default one.");
                    // The key CreateSubKey returns is disposed at once, and the path is reopened
                    // through GetDefaultRoot, so the result is opened writable the same way as in
                    // the normal case.
                    Registry.CurrentUser.CreateSubKey(GetDefaultRootPath())?.Dispose();
                    AddKey(GetDefaultRoot());
                }
                catch (Exception e)
                {
                    Tracer.AddLine($"FindRoots*4 failed, {e}");
                }
            }

            return keys;
        }
    }
}
