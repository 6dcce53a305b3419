// Stand-in for the sign-in service of ClassLib_Utilities (outside library): Login, CurrentUser,
// the AccessLevel flags and SysLogTableAdapters.UsersTableAdapter. There is one local user (the
// one running the program) with the highest access level; GetLogin signs it in without a dialog.
// No passwords are checked or stored.
using System;
using System.Collections.Generic;

namespace ClassLib_Utilities
{
    /// <summary>A user's flags: e-mail the results of every run (VIEW) or of the user's own (USER).</summary>
    [Flags]
    public enum AccessLevel
    {
        ACCESS_VIEW = 1,
        ACCESS_USER = 2
    }

    public static class CurrentUser
    {
        // Levels: 0 view, 1 user, 2 technician, 3 supervisor, 4 administrator.
        private static int level = 4;

        public static string UserID
        {
            get { return Environment.UserName; }
        }

        public static string UserName
        {
            get { return Environment.UserName; }
        }

        public static int Flags
        {
            get { return (int)(ClassLib_Utilities.AccessLevel.ACCESS_VIEW | ClassLib_Utilities.AccessLevel.ACCESS_USER); }
        }

        public static int _AccessLevel
        {
            get { return level; }
        }

        public static int AccessLevel
        {
            get { return level; }
        }

        /// <summary>The local user's e-mail address, set in FormUsers (kept while the program runs).</summary>
        internal static string Email = "";
    }

    public static class Login
    {
        public static bool LoggedIn { get; private set; }
        public static bool Canceled { get; private set; }

        /// <summary>
        /// Signs the local user in (no dialog) and returns true.
        /// </summary>
        public static bool GetLogin(string title, bool startup)
        {
            LoggedIn = true;
            Canceled = false;
            clsLog.EventLog("Login", CurrentUser.UserID + " signed in to " + title);
            return true;
        }
    }
}

namespace ClassLib_Utilities.SysLogTableAdapters
{
    public class UsersRow
    {
        public string UserID;
        public string UserName;
        public string Email;
        public int Flags;
    }

    public class UsersTableAdapter
    {
        /// <summary>The users with their e-mail addresses: the one local user.</summary>
        public List<UsersRow> GetData()
        {
            return new List<UsersRow> { new UsersRow { UserID = CurrentUser.UserID, UserName = CurrentUser.UserName,
                Email = CurrentUser.Email, Flags = CurrentUser.Flags } };
        }
    }
}
