using System;

namespace Helpers
{
    /// <summary>
    /// Converts byte counts for the log and the free space estimate.
    /// </summary>
    public static class ByteWrangler
    {
        private static string[] units = { "bytes", "KB", "MB", "GB", "TB" };

        // Scales by 1024 up to the largest fitting unit, e.g. 1536 gives "1.50 KB".
        public static string formatBytes(decimal bytes)
        {
            int unit = 0;
            while (Math.Abs(bytes) >= 1024 && unit < units.Length - 1)
            {
                bytes /= 1024;
                unit++;
            }

            if (unit == 0)
                return bytes.ToString("0") + " " + units[unit];
            return bytes.ToString("0.00") + " " + units[unit];
        }

        public static decimal gigabytesToBytes(int gigabytes)
        {
            return (decimal)gigabytes * 1024 * 1024 * 1024;
        }
    }
}
