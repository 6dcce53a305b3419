// Stand-in for ClassLib_Utilities.clsResultsDB (outside library): the results database of a run, a
// SQLite .db3 file (Mono.Data.Sqlite) made from its raw data file (AATI.Utility.Files.RawFile).
// Tables: Header (Name, Value: the raw file's header fields as text), Frames (Idx, Data: each frame
// as the raw file holds it) and Logs (Time, Source, Message: what was done to the file). The file
// is not encrypted; a password in a connection string is ignored.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using AATI.Utility.Files;
using Mono.Data.Sqlite;

namespace ClassLib_Utilities
{
    public static class clsResultsDB
    {
        /// <summary>Converts each .raw file of the folder into a .db3 of the same name beside it; files that have one already are left.</summary>
        public static void RawtoDB(string folder)
        {
            foreach (string rawPath in Directory.GetFiles(folder, "*.raw"))
            {
                string dbPath = Path.ChangeExtension(rawPath, "db3");
                string tmpPath = dbPath + ".tmp";
                if (File.Exists(dbPath)) { continue; }
                try
                {
                    RawFile raw = RawFile.Read(rawPath);
                    File.Delete(tmpPath);
                    using (SqliteConnection con = Open(tmpPath))
                    {
                        using (SqliteTransaction tr = con.BeginTransaction())
                        {
                            Exec(con, "CREATE TABLE Header (Name TEXT PRIMARY KEY, Value TEXT)");
                            Exec(con, "CREATE TABLE Frames (Idx INTEGER PRIMARY KEY, Data BLOB)");
                            Exec(con, "CREATE TABLE Logs (Time TEXT, Source TEXT, Message TEXT)");
                            foreach (KeyValuePair<string, string> field in raw.HeaderTexts())
                            {
                                Exec(con, "INSERT INTO Header (Name, Value) VALUES (@p0, @p1)", field.Key, field.Value);
                            }
                            for (int i = 0; i < raw.Frames.Count; i++)
                            {
                                Exec(con, "INSERT INTO Frames (Idx, Data) VALUES (@p0, @p1)", i, RawFile.FrameBytes(raw.Frames[i]));
                            }
                            Exec(con, "INSERT INTO Logs (Time, Source, Message) VALUES (@p0, @p1, @p2)",
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "RawtoDB", "Made from " + Path.GetFileName(rawPath) + ", " + raw.Frames.Count + " frames.");
                            tr.Commit();
                        }
                    }
                    File.Move(tmpPath, dbPath);
                }
                catch (Exception ex)
                {
                    clsLog.ErrorLog("ResultsDB", "RawtoDB " + rawPath + ": " + ex.Message);
                    try { File.Delete(tmpPath); } catch (IOException) { }
                }
            }
        }

        /// <summary>Copies the database's log entries into the program's event log, marked with the method's ID.</summary>
        public static void getLogs(string connectionString, int methodID)
        {
            try
            {
                DbConnectionStringBuilder csb = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object source;
                if (!csb.TryGetValue("DataSource", out source) && !csb.TryGetValue("Data Source", out source)) { throw new ArgumentException("No data source in the connection string."); }
                string dbPath = source.ToString();
                if (!File.Exists(dbPath)) { throw new FileNotFoundException("No results database " + dbPath); }
                using (SqliteConnection con = Open(dbPath))
                using (SqliteCommand cmd = new SqliteCommand("SELECT Time, Source, Message FROM Logs ORDER BY rowid", con))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        clsLog.EventLog("Results DB", "Method " + methodID + ", " + Path.GetFileName(dbPath) + ": " + r.GetString(0) + " " + r.GetString(1) + ": " + r.GetString(2));
                    }
                }
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("ResultsDB", "getLogs: " + ex.Message);
            }
        }

        /// <summary>The raw file a .db3 was made from, with its header and frames.</summary>
        internal static RawFile ReadRaw(string dbPath)
        {
            if (!File.Exists(dbPath)) { throw new FileNotFoundException("No results database " + dbPath); }
            RawFile raw = new RawFile(dbPath);
            using (SqliteConnection con = Open(dbPath))
            {
                using (SqliteCommand cmd = new SqliteCommand("SELECT Name, Value FROM Header", con))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read()) { raw.SetHeaderText(r.GetString(0), r.GetString(1)); }
                }
                using (SqliteCommand cmd = new SqliteCommand("SELECT Data FROM Frames ORDER BY Idx", con))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read()) { raw.Frames.Add(RawFile.FrameFromBytes((byte[])r[0])); }
                }
            }
            return raw;
        }

        private static SqliteConnection Open(string dbPath)
        {
            SqliteConnection con = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dbPath, Version = 3 }.ToString());
            con.Open();
            return con;
        }

        private static void Exec(SqliteConnection con, string sql, params object[] values)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++) { cmd.Parameters.AddWithValue("@p" + i, values[i]); }
                cmd.ExecuteNonQuery();
            }
        }
    }
}
