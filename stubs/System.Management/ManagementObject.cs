// Stand-in for System.Management (WMI), which Mono does not implement. It answers the three
// queries the helpers make from this machine: a drive's free space, the installed memory from
// /proc/meminfo and the processor names from /proc/cpuinfo.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private string path;
        private Dictionary<string, object> properties = new Dictionary<string, object>();

        public ManagementObject(string path)
        {
            this.path = path;
        }

        internal ManagementObject(string property, object value)
        {
            properties[property] = value;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        // Only Win32_LogicalDisk.DeviceId='X' paths are known; an empty id is the root drive.
        public void Get()
        {
            int start = path.IndexOf("DeviceId='");
            if (!path.StartsWith("Win32_LogicalDisk.") || start < 0)
                throw new ArgumentException("Not found: " + path);
            start += "DeviceId='".Length;
            string drive = path.Substring(start, path.IndexOf('\'', start) - start);
            if (drive == "" || drive.EndsWith(":"))
                drive += Path.DirectorySeparatorChar;
            properties["FreeSpace"] = (UInt64)new DriveInfo(drive).AvailableFreeSpace;
        }
    }

    public class ManagementObjectSearcher
    {
        private string query;

        /// <summary>
        /// The scope is ignored and only the query's last word is read as the class, unlike
        /// System.Management, which runs the whole query in that scope.
        /// </summary>
        public ManagementObjectSearcher(string scope, string query)
        {
            this.query = query;
        }

        public ManagementObject[] Get()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            string table = query.Substring(query.LastIndexOf(' ') + 1);
            if (table == "Win32_PhysicalMemory")
            {
                // This returns a single object holding the total memory, whereas WMI gives one
                // Win32_PhysicalMemory object per memory module.
                foreach (string line in File.ReadAllLines("/proc/meminfo"))
                    if (line.StartsWith("MemTotal:"))
                        found.Add(new ManagementObject("Capacity", UInt64.Parse(
                            line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024));
            }
            else if (table == "Win32_Processor")
            {
                foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
                    if (line.StartsWith("model name"))
                        found.Add(new ManagementObject("Name", line.Substring(line.IndexOf(':') + 1).Trim()));
            }
            else
                throw new ArgumentException("Invalid class: " + table);
            return found.ToArray();
        }
    }
}
