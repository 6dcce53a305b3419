// Stand-in for AATI.Utility.General (outside library; RALMENEX.Utility.General is the same class
// under its other name): names a file after a date and time.
using System;

namespace AATI.Utility
{
    public class General
    {
        protected General() { }

        /// <summary>
        /// prefix + "yyyy-MM-dd HH-mm-ss" + suffix + "." + extension; the prefix may hold a folder.
        /// For example (14:05:09 on 2 March 2024, "", "-merged", "raw") gives "2024-03-02 14-05-09-merged.raw".
        /// </summary>
        public static string GetFileFromDateTime(DateTime time, string prefix, string suffix, string extension)
        {
            return prefix + time.ToString("yyyy-MM-dd HH-mm-ss", System.Globalization.CultureInfo.InvariantCulture) + suffix + "." + extension;
        }
    }
}
