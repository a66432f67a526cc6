/*
 * Checks that the chassis, source and receiver drivers and the IO Libraries Suite are installed at
 * or above fixed minimum versions. SystemSupportsMinimumSoftware calls GetSoftwareVersions, which
 * scans the Windows uninstall registry for entries whose publisher contains "agilent" and fills
 * four out parameters from their display names and versions. Any product that is not found, or
 * whose entry could not be read, comes back as null. The checker then appends one line to the
 * shared ResponseLogger for each missing or outdated product and marks it failed, so the caller
 * reads Passed and Log afterwards.
 */
using System;
using System.Linq;
using System.Management;
using Microsoft.Win32;

namespace Agilent.Autobot.Lib.Prereq
{
    public class PrereqChecker
    {
        /// <summary>
        /// All four checks run independently, so one call can append up to four lines. The logger
        /// is only ever marked failed here and never reset to passed, so earlier failures in the
        /// same logger survive.
        /// </summary>
        public static void SystemSupportsMinimumSoftware(ResponseLogger result)
        {
            // Minimums are compared with the Version less-than operator, so an installed version
            // equal to its minimum passes.
            Version CHASSIS = new Version("1.3"),
                SOURCE = new Version("1.3"),
                RECEIVER = new Version("1.1"),
                IOLIBS = new Version("16.3.17218.1");

            Version chassisVersion, sourceVersion, receiverVersion, ioLibsVersion;
            GetSoftwareVersions(out chassisVersion, out sourceVersion, out receiverVersion, out ioLibsVersion);

            // Null is tested first so the comparison never sees a missing version. For example, an
            // installed chassis driver of 1.2 is below 1.3 and fails, while 1.3 or 1.4 passes.
            if (chassisVersion == null || chassisVersion < CHASSIS)
            {
                result.Append("M9018A Chassis Driver missing or does not satisfy minimum version of ").Append(CHASSIS.VersionString).Append("\n");
                result.MarkAsFailed();
            }

            if (sourceVersion == null || sourceVersion < SOURCE)
            {
                result.Append("M938x Source Driver missing or does not satisfy minimum version of ").Append(SOURCE.VersionString).Append("\n");
                result.MarkAsFailed();
            }

            if (receiverVersion == null || receiverVersion < RECEIVER)
            {
                result.Append("M9391 Receiver Driver missing or does not satisfy minimum version of ").Append(RECEIVER.VersionString).Append("\n");
                result.MarkAsFailed();
            }

            if (ioLibsVersion == null || ioLibsVersion < IOLIBS)
            {
                result.Append("Agilent IO Libraries Suite missing or does not satisfy minimum version of ").Append(IOLIBS.VersionString).Append("\n");
                result.MarkAsFailed();
            }
        }

        private static void GetSoftwareVersions(out Version chassisVersion, out Version sourceVersion, out Version receiverVersion, out Version ioLibsVersion)
        {
            // Every output starts as null, so any product whose entry is never matched stays null
            // and the caller reports it as missing.
            chassisVersion = sourceVersion = receiverVersion = ioLibsVersion = null;

            // RegistryView.Registry32 selects the 32-bit registry view on 64-bit Windows whatever
            // the bitness of the process, so the same relative path below is read in both cases.
            using (RegistryKey Hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                // We are running 32-bit process, so our expected registry path is stored in Wow6432Node
                // Path, therefore, will be HLKM\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\
                // However, others may run the program as 64-bit which will mean our paths are in
                // HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\

                // Following code will handle both 32-bit and 64-bit paths
                String regPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
                using (RegistryKey uninstallKey = Hklm.OpenSubKey(regPath))
                {
                    // When the uninstall key cannot be opened, all four outputs stay null.
                    if (uninstallKey != null)
                    {
                        // loop through all installed software
                        try
                        {
                            String[] allInstalledSoftware = uninstallKey.GetSubKeyNames();
                            // If several entries match the same product, the later one in subkey
                            // order overwrites the earlier version.
                            foreach (String softwarePath in allInstalledSoftware)
                            {
                                // open the registry for the installed software
                                using (RegistryKey softwareReg = uninstallKey.OpenSubKey(softwarePath))
                                {
                                    if (softwareReg != null)
                                    {
                                        // make sure it comes from the expected publisher
                                        try
                                        {
                                            String softwarePublisher = (String)softwareReg.GetValue("Publisher");
                                            // Lowercasing makes the publisher test
                                            // case-insensitive, and entries without a Publisher
                                            // value are skipped.
                                            if (softwarePublisher != null && softwarePublisher.ToLower().Contains("agilent"))
                                            {
                                                // An entry with no DisplayName makes Trim throw. The
                                                // empty catch below then skips that entry, as it
                                                // does for any other exception while reading it, and
                                                // leaves the outputs as they were.
                                                String softwareName = ((String)softwareReg.GetValue("DisplayName")).Trim();
                                                // The chassis, source and receiver names must match
                                                // exactly after trimming, while the IO Libraries
                                                // Suite matches any name containing that phrase.
                                                if (softwareName.Equals("Agilent M9018 PXIe Chassis"))
                                                {
                                                    chassisVersion = new Version((String)softwareReg.GetValue("DisplayVersion"));
                                                }
                                                else if (softwareName.Equals("Agilent M938x"))
                                                {
                                                    sourceVersion = new Version((String)softwareReg.GetValue("DisplayVersion"));
                                                }
                                                else if (softwareName.Equals("Agilent M9391"))
                                                {
                                                    receiverVersion = new Version((String)softwareReg.GetValue("DisplayVersion"));
                                                }
                                                else if (softwareName.Contains("Agilent IO Libraries Suite"))
                                                {
                                                    ioLibsVersion = new Version((String)softwareReg.GetValue("DisplayVersion"));
                                                }

                                                // Once all four versions are set, the break leaves
                                                // the foreach and skips the remaining subkeys; the
                                                // using blocks still dispose the open keys.
                                                if (chassisVersion != null && sourceVersion != null && receiverVersion != null && ioLibsVersion != null)
                                                {
                                                    // break out if we've found all the info we need
                                                    break;
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
    }
}
