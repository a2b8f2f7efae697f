// Stand-in for Windows' WMI (System.Management), which Mono does not implement.
// Win32_PnpEntity lists one serial port per entry named COM<n> in the working directory
// (a link to a terminal device, which is how Mono opens a port named COM<n>).
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string queryString) { }

        public List<ManagementObject> Get()
        {
            List<ManagementObject> ports = new List<ManagementObject>();
            foreach (string path in Directory.GetFileSystemEntries(Directory.GetCurrentDirectory(), "COM*"))
            {
                string name = Path.GetFileName(path);
                if (Regex.IsMatch(name, "^COM[0-9]+$"))
                    ports.Add(new ManagementObject("Serial Port (" + name + ")"));
            }
            return ports;
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public ManagementObject(string caption)
        {
            properties["Caption"] = caption;
            properties["Manufacturer"] = "(Standard port types)";
            properties["Status"] = "OK";
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
