/*
 * Reads free disk space, installed memory and the processor name through WMI. GetFreeSpace lets
 * WMI errors reach the caller, while the other two swallow them and return 0 or an empty string.
 */
using System;
using System.Management;

namespace Helpers
{
    public static class SystemWrangler
    {
        public static double GetFreeSpace(string diskdrive)
        {
            // Removing separators turns "C:\" into "C:", the form the DeviceId key is given here.
            diskdrive = diskdrive.Replace ("\\", "");
            diskdrive = diskdrive.Replace ("/", "");
            ManagementObject disk = new ManagementObject("Win32_LogicalDisk.DeviceId='" + diskdrive + "'");
            disk.Get();

            return (UInt64) disk["FreeSpace"];
        }

        public static double GetRAM()
        {
            double capacity = 0;

            try
            {
                ManagementObjectSearcher win32Mem = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PhysicalMemory");

                foreach (ManagementObject MemoryChip in win32Mem.Get())
                {
                    // Adds the Capacity in bytes of each memory module.
                    capacity += (UInt64)MemoryChip["Capacity"];
                }
            }
            catch { }

            return capacity;
        }

        public static string GetCPU()
        {
            string CPU = "";

            try
            {
                ManagementObjectSearcher win32Proc = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");

                foreach (ManagementObject Proc in win32Proc.Get())
                {
                    // With several processors, the name of the last one listed is kept.
                    CPU = Proc["Name"].ToString();
                }
            }
            catch { }

            return CPU;
        }
    }
}
