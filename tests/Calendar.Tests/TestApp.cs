using System;
using System.Diagnostics;
using System.IO;
using Telmetec.OLEDB;

namespace Calendar.Tests
{
    /// <summary>
    /// Sets up Globals.My once per run as frm_Main_Load and its first paint do: App and its paths,
    /// the ini, and myOleDB opened on a fresh database cDB made from the shipped schema (Calendar.sql,
    /// copied to the test output) in data\db of the test output.
    /// </summary>
    static class TestApp
    {
        public const string cDB = "Tests";

        private static readonly object _oLock = new object();
        private static bool _bReady;

        public static void Init()
        {
            lock (_oLock)
            {
                if (_bReady)
                {
                    return;
                }
                // cls_APP upper-cases USERNAME, which only Windows sets.
                if (Environment.GetEnvironmentVariable("USERNAME") == null)
                {
                    Environment.SetEnvironmentVariable("USERNAME", Environment.UserName);
                }
                // Under Mono the test host starts in the SDK's folder (Application.StartupPath), so the
                // paths of frm_Main_Load (frm_Main.cs:112-118) and the ini are rooted in the test output.
                string sRoot = AppDomain.CurrentDomain.BaseDirectory;
                Globals.My.App = new Telmetec.App.cls_APP("Calendar 2013", null, "", false);
                foreach (string sPath in new[] { "data", "db", "db.new", "json", "images", "sound", "download" })
                {
                    Globals.My.App.AddPath(sPath, Path.Combine(sRoot, sPath == "data" ? "data" : "data\\" + sPath), true);
                }
                Globals.My.Ini = new Telmetec.Ini.cls_INI(sRoot, "Calendar.ini", 1024, true);

                string sDB = Globals.My.App.Path("db");
                string sFile = Path.Combine(sRoot, "data", "db", cDB + cls_OLEDB.cDB_Ext);
                File.Delete(sFile);
                Process.Start(new ProcessStartInfo("sqlite3", "\"" + sFile + "\" \".read Calendar.sql\"") { UseShellExecute = false, WorkingDirectory = sRoot }).WaitForExit();
                Globals.My.sOpenDB = cDB;
                if (!Globals.My.myOleDB.OpenDB(sDB, cDB + cls_OLEDB.cDB_Ext))
                {
                    throw new InvalidOperationException("OpenDB " + cDB);
                }
                Globals.My.dtCurrentSelectedDate = DateTime.Now;
                _bReady = true;
            }
        }
    }
}
