using System;
using System.Management;

namespace Agilent.Autobot.Lib.Prereq
{
    public class PrereqSystemInformation
    {
        /// <summary>
        /// Gets the BIOS version from the computer's primary BIOS.
        /// </summary>
        /// <returns>
        /// A string indicating the current BIOS version. This value will be "Unknown" if
        /// any error occurs.
        /// </returns>
        public static string getPrimaryBiosVersionString()
        {
            // Stays "Unknown" when the query fails or when no BIOS entry reports itself as
            // primary.
            string retVal = "Unknown";

            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher(new WqlObjectQuery("SELECT * FROM Win32_BIOS")))
                {
                    foreach (ManagementObject x in mos.Get())
                    {
                        // Compares against bool.TrueString, so the property's text form must read
                        // "True"; when several entries qualify, the last one seen wins.
                        if (x["PrimaryBIOS"].ToString().Equals(bool.TrueString))
                        {
                            retVal = (string)x["SMBIOSBIOSVersion"];
                        }
                    }
                }
            }
            catch (Exception) { }

            return retVal;
        }

        /// <summary>
        /// Gets the manufacturer and model of the current computer system.
        /// </summary>
        /// <param name="manufacturer">This value will be "Unknown" if an error occurs.</param>
        /// <param name="model">This value will be "Unknown" if an error occurs.</param>
        public static void getSystemString(out string manufacturer, out string model)
        {
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher(new WqlObjectQuery("SELECT * FROM Win32_ComputerSystem")))
                {
                    // Only the first computer system entry is read; the return skips the "Unknown"
                    // fallback below.
                    foreach (ManagementObject x in mos.Get())
                    {
                        manufacturer = x["Manufacturer"] as string;
                        model = x["Model"] as string;
                        return;
                    }
                }
            }
            catch (Exception) { }

            // Reached when the query throws or yields no entries, so both out values are always
            // assigned before leaving.
            manufacturer = model = "Unknown";
        }
    }
}
