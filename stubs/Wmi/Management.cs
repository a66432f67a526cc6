// Stand-in for System.Management (WMI), which is a Windows service: Mono's System.Management
// throws NotImplementedException. It answers the two WMI classes the library queries from
// Linux's DMI data, /sys/class/dmi/id, or from the folder named by the environment variable
// WMI_DMI_PATH:
//   Win32_BIOS            PrimaryBIOS (true), SMBIOSBIOSVersion (bios_version)
//   Win32_ComputerSystem  Manufacturer (sys_vendor), Model (product_name)
// A class whose files can't be read has no instance.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class WqlObjectQuery
    {
        public WqlObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; private set; }

        /// <summary>
        /// The class after FROM, as in "SELECT * FROM Win32_BIOS".
        /// </summary>
        internal string ClassName
        {
            get
            {
                string[] words = QueryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int from = Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase));
                return from >= 0 && from + 1 < words.Length ? words[from + 1] : null;
            }
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly WqlObjectQuery query;

        public ManagementObjectSearcher(WqlObjectQuery query)
        {
            this.query = query;
        }

        public List<ManagementObject> Get()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            string folder = Environment.GetEnvironmentVariable("WMI_DMI_PATH");
            if (string.IsNullOrEmpty(folder))
            {
                folder = "/sys/class/dmi/id";
            }
            string className = query.ClassName;
            if (string.Equals(className, "Win32_BIOS", StringComparison.OrdinalIgnoreCase))
            {
                string version = ReadDmi(folder, "bios_version");
                if (version != null)
                {
                    found.Add(new ManagementObject(new Dictionary<string, object> { { "PrimaryBIOS", true }, { "SMBIOSBIOSVersion", version } }));
                }
            }
            else if (string.Equals(className, "Win32_ComputerSystem", StringComparison.OrdinalIgnoreCase))
            {
                string vendor = ReadDmi(folder, "sys_vendor");
                string product = ReadDmi(folder, "product_name");
                if (vendor != null && product != null)
                {
                    found.Add(new ManagementObject(new Dictionary<string, object> { { "Manufacturer", vendor }, { "Model", product } }));
                }
            }
            return found;
        }

        private static string ReadDmi(string folder, string name)
        {
            try
            {
                return File.ReadAllText(Path.Combine(folder, name)).Trim();
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        public void Dispose()
        {
        }
    }
}
