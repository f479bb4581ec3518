using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telmetec.OLEDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calendar.Tests
{
    /// <summary>
    /// Starts the program once per run as Program.Main does: frm_Main shown on its own UI thread, on a
    /// fresh database made from the shipped schema (Calendar.sql) in the data\db folder cls_APP derives
    /// from the start-up folder, with no Calendar.ini. Tests run their steps on that thread with Run.
    /// </summary>
    static class TestApp
    {
        public const string cDB = "Calendar";

        private static readonly object _oLock = new object();
        private static frm_Main _frmMain;

        /// <summary>The folder cls_APP works in: the start-up folder, lower-cased.</summary>
        public static string Root => Application.StartupPath.ToLower();

        /// <summary>
        /// The test host starts in the SDK's mixed-case folder: its lower-case name is made a link to it,
        /// as if the program had been installed in a lower-case folder.
        /// </summary>
        private static void LinkRoot()
        {
            if (Root == Application.StartupPath)
            {
                return;
            }
            if (Directory.Exists(Root) && (new DirectoryInfo(Root).Attributes & FileAttributes.ReparsePoint) == 0)
            {
                Directory.Delete(Root, true);
            }
            if (!Directory.Exists(Root))
            {
                Process.Start(new ProcessStartInfo("ln", "-s \"" + Application.StartupPath + "\" \"" + Root + "\"") { UseShellExecute = false }).WaitForExit();
            }
        }

        public static void Init()
        {
            lock (_oLock)
            {
                if (_frmMain != null)
                {
                    return;
                }
                // cls_APP upper-cases USERNAME, which only Windows sets.
                if (Environment.GetEnvironmentVariable("USERNAME") == null)
                {
                    Environment.SetEnvironmentVariable("USERNAME", Environment.UserName);
                }
                LinkRoot();
                File.Delete(Path.Combine(Root, "Calendar.ini"));
                NewDatabase(Path.Combine(Root, "data", "db", cDB + cls_OLEDB.cDB_Ext));

                var ready = new ManualResetEventSlim();
                var ui = new Thread(() =>
                {
                    // Mono's WindowsFormsSynchronizationContext posts (WebClient's events) through one control, made by
                    // the thread that first used Windows Forms: it is made the UI thread's.
                    var invoke = new Control();
                    invoke.CreateControl();
                    typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, invoke);
                    var frm = new frm_Main();
                    frm.Shown += (s, e) => ready.Set();
                    frm.Show();
                    Application.Run();
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                Assert.True(ready.Wait(60000), "frm_Main not shown");
                // The first paint opens the database and draws the view.
                for (int i = 0; i < 600 && !Globals.My.bFormPainted; i++)
                {
                    Thread.Sleep(100);
                }
                _frmMain = Globals.My.frmMain;
                Run(() => { });
            }
        }

        /// <summary>An item of frm_Main's menus (main menu, toolbar, the day's context menu), by its name.</summary>
        public static ToolStripMenuItem Menu(string this_Name)
        {
            return (ToolStripMenuItem)typeof(frm_Main).GetField(this_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_frmMain);
        }

        /// <summary>A fresh database made from the shipped schema.</summary>
        public static void NewDatabase(string this_File)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(this_File));
            File.Delete(this_File);
            Process.Start(new ProcessStartInfo("sqlite3", "\"" + this_File + "\" \".read Calendar.sql\"")
            { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory }).WaitForExit();
        }

        /// <summary>Runs this_Action on the program's UI thread, as a user's click would.</summary>
        public static void Run(Action this_Action)
        {
            IAsyncResult r = _frmMain.BeginInvoke(this_Action);
            Assert.True(r.AsyncWaitHandle.WaitOne(60000), "UI thread blocked");
            _frmMain.EndInvoke(r);
        }

        public static T Run<T>(Func<T> this_Func)
        {
            T result = default(T);
            Run(() => { result = this_Func(); });
            return result;
        }

        /// <summary>
        /// Runs this_Action (which opens a modal form of type T) and, once T is shown, this_OnShown on it
        /// (fill its fields, press its button).
        /// </summary>
        public static void Modal<T>(Action this_Action, Action<T> this_OnShown) where T : Form
        {
            Action stop = Watch(this_OnShown);
            Run(this_Action);
            stop();
        }

        /// <summary>
        /// Runs this_OnShown once on the first visible T (titled this_Text, if given), polled from another thread so that
        /// the modal loops go on; the returned action stops the polling.
        /// </summary>
        public static Action Watch<T>(Action<T> this_OnShown, string this_Text = null) where T : Form
        {
            bool bDone = false;
            var watcher = new Thread(() =>
            {
                for (int i = 0; i < 600 && !bDone; i++)
                {
                    Thread.Sleep(100);
                    _frmMain.BeginInvoke((Action)(() =>
                    {
                        T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (this_Text == null || x.Text == this_Text));
                        if (f != null && !bDone)
                        {
                            bDone = true;
                            this_OnShown(f);
                        }
                    }));
                }
            }) { IsBackground = true };
            watcher.Start();
            return () => bDone = true;
        }
    }
}
