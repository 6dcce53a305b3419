/*
 * Tracks the age and use of capillary arrays by serial number in an INI file next to the
 * executable, with one section per serial number. Each method opens the file anew, reads or writes
 * one key, and logs rather than throws when INI access fails. Install date and last reminder date
 * are stored as DateTime tick counts, and the run count is stored under the key Runs.
 * GetCapillaryReplacementReminder ties these together: it reads the install date, the reminder
 * date and the run count, and when a reminder is due it records the time so the next one waits 30
 * days.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClassLib_Utilities;
using AATI.Utility.Files;

namespace IxtaLin
{
    public static class clsCapTracker
    {
        static string filename;
        static string keyInstallDate;
        static string keyLastReminderDate;
        static string reminderFileName;

        public static int CapLongevity_days;
        public static int CapLongevity_runs;

        /// <summary>
        /// Runs once before first use and fixes the file name and key names that every other member
        /// relies on.
        /// </summary>
        static clsCapTracker()
        {
            string path = Path.GetDirectoryName(Application.ExecutablePath);
            filename = path + Path.DirectorySeparatorChar + "CapArrayInfo.ini";
            keyInstallDate = "InstallDate_Ticks";
            keyLastReminderDate = "LastReminderDate_Ticks";
            reminderFileName = AppInfo.AppDir + "MonthlyMaintenanceReminder.txt";

            // These are default limits. The reminder check takes its limits as parameters and does
            // not read these fields itself.
            CapLongevity_days = 365;    // 365 days
            CapLongevity_runs = 1000;   // number of runs 
        }

        /// <summary>
        /// Writes the install date only the first time a serial number is seen, so an existing date
        /// is never overwritten. Returns the ticks written, or -1 if a date was already present or
        /// INI access failed.
        /// </summary>
        public static long SetInstallDate( string sn, long dateTicks )
        {
            // Upper-casing and trimming the serial number makes lookups ignore case and
            // surrounding spaces, so "ab12 " and "AB12" share one section.
            string key = sn.ToUpper().Trim();
            bool found = false;

            try
            {
                CIniFile ini = new CIniFile(filename);
                string[] vals = ini.GetKeys(key);
                // Scans the key names in the section for the install-date key, using an exact,
                // case-sensitive comparison.
                foreach (string s in vals)
                {
                    if (keyInstallDate == s)
                    {
                        found = true;
                        break;
                    }
                }

                if (found == false )
                {
                    // if we don't have a date for this sn, add it
                    ini.IniWriteValue(key, keyInstallDate, dateTicks.ToString() );
                    return dateTicks;
                }
            }
            catch (Exception e)
            {
                clsLog.ErrorLog("Cap Tracking", "SetInstallDate: " + e.Message);
            }

            return -1;
        }

        public static DateTime GetInstallDate( string sn )
        {
            // A default DateTime (tick 0) is returned when no date is stored or reading fails. The
            // reminder check treats a date not later than this as not set.
            DateTime d = new DateTime();
            long ticks = 0;

            string key = sn.ToUpper().Trim();

            try
            {
                CIniFile ini = new CIniFile(filename);
                ticks = ini.IniReadLong(key, keyInstallDate, ticks);
                d = new DateTime(ticks);
            }
            catch (Exception e)
            {
                clsLog.ErrorLog("Cap Tracking", "GetInstallDate: " + e.Message);
            }
            return d;
        }

        public static int GetRunCount( string sn )
        {
            int d = 0;

            string key = sn.ToUpper().Trim();

            try
            {
                CIniFile ini = new CIniFile(filename);
                // A missing key yields the passed default of 0.
                d = ini.IniReadInt(key, "Runs", d);
            }
            catch (Exception e)
            {
                clsLog.ErrorLog("Cap Tracking", "GetRunCount: " + e.Message);
            }
            return d;
        }

        /// <summary>
        /// Returns the new count. For example, a stored 41 becomes 42, which is written and
        /// returned. If the read throws, 0 is returned and nothing is written.
        /// </summary>
        public static int IncRunCount( string sn )
        {
            int d = 0;

            string key = sn.ToUpper().Trim();

            try
            {
                CIniFile ini = new CIniFile(filename);
                d = ini.IniReadInt(key, "Runs", d);
                d++;
                ini.IniWriteValue(key, "Runs", d.ToString());
            }
            catch (Exception e)
            {
                clsLog.ErrorLog("Cap Tracking", "IncRunCount: " + e.Message);
            }
            return d;
        }

        /// <summary>
        /// Overwrites the stored count without checking it and returns the argument, even if the
        /// write failed.
        /// </summary>
        public static int SetRunCount( string sn, int runs )
        {
            string key = sn.ToUpper().Trim();
            try
            {
                CIniFile ini = new CIniFile(filename);
                ini.IniWriteValue(key, "Runs", runs.ToString());
            }
            catch (Exception e)
            {
                clsLog.ErrorLog("Cap Tracking", "SetRunCount: " + e.Message);
            }
            return runs;
        }

        /// <summary>
        /// check to see if we need to remind the user to replace the capillary
        /// </summary>
        /// <param name="sn">capillary array SN</param>
        /// <returns>blank if no reminder needed, otherwise return reminder text</returns>
        public static string GetCapillaryReplacementReminder(string sn, int capLongevity_days, int capLongevity_runs)
        {
            string reminderText = "";
            bool isTimeToRemind = false;

            // Both dates come back as tick 0 when absent, so the checks below compare against new
            // DateTime() to tell "never set" apart from a real date.
            DateTime installDate = GetInstallDate(sn);
            DateTime lastReminderDate = GetLastReminderDate(sn);
            TimeSpan timeSinceInstalled = DateTime.Now - installDate;
            TimeSpan timeSinceReminded = DateTime.Now - lastReminderDate;

            // A reminder is due when the run count exceeds the limit, or when an install date is
            // recorded and more than capLongevity_days have passed since it. With limits 365 and
            // 1000, 1001 runs triggers it whatever the date, while 1000 runs at 200 days does not.
            if ((GetRunCount(sn) > capLongevity_runs) || ((installDate > new DateTime()) && (timeSinceInstalled.TotalDays > capLongevity_days)))
            {
                // Once due, a reminder repeats only after more than 30 days have passed since the
                // last one. If no reminder was ever recorded, it fires at once.
                if (lastReminderDate > new DateTime())
                {
                    if (timeSinceReminded.TotalDays > 30)
                        isTimeToRemind = true;
                }
                else
                    isTimeToRemind = true;
            }

            if (isTimeToRemind)
            {
                reminderText = "The typical lifetime of an array is up to 1000 injections or 1 year.  Please consider replacing the capillary array.";
                // Stores the current time, so a call within the next 30 days returns an empty
                // string.
                SetLastReminderDate(sn);
            }
            return reminderText;
        }

        private static DateTime GetLastReminderDate(string sn)
        {
            long ticks = 0;

            string key = sn.ToUpper().Trim();
            try
            {
                CIniFile ini = new CIniFile(filename);
                ticks = ini.IniReadLong(key, keyLastReminderDate, ticks);
            }
            catch (Exception e)
            {
                clsLog.ErrorLog("Cap Tracking", "GetLastReminderDate: " + e.Message);
            }
            // Tick 0 gives the default DateTime, which callers read as "no reminder recorded".
            return new DateTime(ticks);
        }
        private static DateTime SetLastReminderDate(string sn)
        {
            string key = sn.ToUpper().Trim();

            DateTime d = DateTime.Now;
            try
            {
                CIniFile ini = new CIniFile(filename);
                ini.IniWriteValue(key, keyLastReminderDate, d.Ticks.ToString());
            }
            catch (Exception e)
            {
                clsLog.ErrorLog("Cap Tracking", "SetLastReminderDate: " + e.Message);
            }
            return d;
        }
    }
}
