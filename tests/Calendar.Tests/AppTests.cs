/*
 * The tests use the program's single running instance in Globals.My: UI work goes through
 * TestApp.Run, dialogs through TestApp.Modal, and private form fields and methods are reached by
 * reflection. Whatever a test changes is put back in its finally block, so later tests start from
 * the same state: the open database, the backup folder, window state, web proxy and PATH. Two
 * tests start outside programs: a second copy of Calendar.exe under mono, and UpdateServer.Program
 * on a free loopback port reached through a proxy. The opener test puts a script ahead of PATH
 * that writes down the addresses it receives.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telmetec.App;
using Telmetec.frmDataManager;
using Telmetec.OLEDB;
using Telmetec.Updates;
using Telmetec.xControls;
using Xunit;

namespace Calendar.Tests
{
    /// <summary>
    /// Databases (Ouvrir, Backup), the tray, the command line, A propos, the update check and the links.
    /// </summary>
    public class AppTests
    {
        public AppTests()
        {
            // xUnit builds a new instance for each test, so TestApp.Init runs ahead of every test
            // in this class.
            TestApp.Init();
        }

        private static T Field<T>(object this_Object, string this_Name)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException.
            return (T)this_Object.GetType().GetField(this_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this_Object);
        }

        private static string Title => TestApp.Run(() => Globals.My.frmMain.Text);

        /// <summary>Fichier › Ouvrir…: this_DB chosen in the list, then this_Button (OK, Annuler).</summary>
        private static void Open(string this_DB, string this_Button)
        {
            // The callback runs while the dialog is modal, and the button's click closes it so
            // Modal returns.
            TestApp.Modal<frm_DataManager>(() => TestApp.Menu("mnu_File_Data").PerformClick(), f =>
            {
                Field<ListBox>(f, "lst_DB").SelectedItem = this_DB;
                Field<Button>(f, this_Button).PerformClick();
            });
        }

        [Fact]
        public void Ouvrir_opens_the_chosen_database_now_and_at_the_next_start_and_Annuler_reopens_the_former()
        {
            string sFile = Path.Combine(TestApp.Root, "data", "db", "Agenda2031" + cls_OLEDB.cDB_Ext);
            // A new file in data/db shows up in the dialog's list under its name without the
            // extension.
            TestApp.NewDatabase(sFile);
            try
            {
                Open("Agenda2031", "btn_Ok");
                Assert.Equal("Calendar 2013 - [Agenda2031]", Title);
                // The name is saved under Settings/Open in the ini, which is what the next start
                // reads.
                Assert.Equal("Agenda2031", TestApp.Run(() => Globals.My.Ini.ReadKey("Settings", "Open", "")));
                Open(TestApp.cDB, "btn_Cancel");
                // Annuler on another choice leaves the database that was already open.
                Assert.Equal("Calendar 2013 - [Agenda2031]", Title);
                Assert.EndsWith("Agenda2031" + cls_OLEDB.cDB_Ext, TestApp.Run(() => Globals.My.myOleDB.GetFileName));
            }
            finally
            {
                // The test database is reopened before the new file is deleted, and the title
                // check afterwards confirms it.
                Open(TestApp.cDB, "btn_Ok");
                File.Delete(sFile);
            }
            Assert.Equal("Calendar 2013 - [Calendar]", Title);
        }

        [Fact]
        public void Backup_copies_the_databases_into_the_chosen_folder_and_Annuler_reopens_the_database()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "calendar-backup-" + Guid.NewGuid().ToString("N"));
            string sFormer = Globals.My.sFolderBackup;
            // This is set inside the callback, and it keeps its true value only if the callback
            // never runs.
            bool bClosed = true;
            // OK would restart the program (a new process, and this one ends): what OK does before is done, then Annuler.
            TestApp.Modal<frm_DataManager>(() => TestApp.Menu("mnu_File_Backup").PerformClick(), f =>
            {
                // While the backup dialog is shown the database is closed, and this records that.
                bClosed = !Globals.My.myOleDB.IsOpenDB;
                Field<TextBox>(f, "txt_Folder").Text = sFolder;
                // Backup is private, so it is called by reflection with the folder, as OK would
                // call it.
                typeof(frm_DataManager).GetMethod("Backup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { sFolder });
                Field<Button>(f, "btn_Cancel").PerformClick();
            });
            try
            {
                Assert.True(bClosed);
                Assert.Equal(sFolder, Globals.My.sFolderBackup);
                // The backup is a byte-for-byte copy of the database file.
                Assert.Equal(File.ReadAllBytes(Path.Combine(TestApp.Root, "data", "db", cls_OLEDB.cDB_Name)), File.ReadAllBytes(Path.Combine(sFolder, cls_OLEDB.cDB_Name)));
                Assert.Equal("Calendar 2013 - [Calendar]", Title);
                // After Annuler the database is open again.
                Assert.True(TestApp.Run(() => Globals.My.myOleDB.IsOpenDB));
            }
            finally
            {
                Globals.My.sFolderBackup = sFormer;
                Directory.Delete(sFolder, true);
            }
        }

        [Fact]
        public void With_Cacher_avec_Escape_closing_hides_the_window_in_the_tray_whose_Afficher_shows_it_again()
        {
            TestApp.Run(() =>
            {
                Form frm = Globals.My.frmMain;
                FormWindowState eState = frm.WindowState;
                Globals.My.Option_Hide_Items_Escape = true;
                // With closing not allowed and the option set, Close hides the window instead of
                // ending the program.
                Globals.My.bAllowCloseForm = false;
                try
                {
                    frm.Close();
                    Assert.False(frm.Visible);
                    // Hiding the window leaves the database open.
                    Assert.True(Globals.My.myOleDB.IsOpenDB);
                    Globals.My.trayIcon.ContextMenuStrip.Items["cmnu_Show"].PerformClick();
                    Assert.True(frm.Visible);
                }
                finally
                {
                    Globals.My.Option_Hide_Items_Escape = false;
                    frm.Visible = true;
                    // Visibility and window state are restored even when an assertion fails.
                    frm.WindowState = eState;
                }
            });
        }

        [Fact]
        public void Command_line_arguments_are_read_in_any_case_and_wait_gives_its_seconds()
        {
            var app = new cls_APP("Calendar 2013");
            // The argument array is set straight into the private field, so no real command line
            // is needed. Its first entry is the program name.
            typeof(cls_APP).GetField("_sArgs", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, new[] { "Calendar.exe", "/Version", "/WAIT=5" });
            // ArgsUpper holds the arguments in upper case, so "/Version" is found as "/VERSION".
            Assert.Contains("/VERSION", app.ArgsUpper);
            // GetParam matches the name in any case and returns the text after "=". It returns
            // null when the argument is absent.
            Assert.Equal("5", app.GetParam("/wait"));
            Assert.Null(app.GetParam("/other"));
        }

        [Fact]
        public void A_second_start_is_refused_while_another_copy_of_the_program_runs()
        {
            // The other copy waits in its /wait box; this one's check at start is asked again.
            Process p = Process.Start(new ProcessStartInfo("mono", "Calendar.exe /wait=60") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                // This gives the other process time to start and register itself before the check.
                Thread.Sleep(2000);
                Assert.True(TestApp.Run(() => Globals.My.App.IsAlreadyStarted()));
            }
            finally
            {
                p.Kill();
                p.WaitForExit();
            }
            // Once the other process has exited, the same check no longer finds it.
            Assert.False(TestApp.Run(() => Globals.My.App.IsAlreadyStarted()));
        }

        [Fact]
        public void A_propos_shows_the_name_version_and_copyright_of_the_assembly()
        {
            string[] sLabels = null;
            TestApp.Modal<frm_About>(() => TestApp.Menu("mnu_Aide_Version").PerformClick(), f =>
            {
                // Each panel's first label holds the text shown.
                sLabels = new[] { "xpa_Programme", "xpa_Version", "xpa_Copyright" }.Select(s => Field<xPanel>(f, s)._Labels[0]._Text).ToArray();
                Field<Button>(f, "btn_Ok").PerformClick();
            });
            Assert.Equal("Calendar 2013", sLabels[0]);
            Assert.Equal("Version : " + Globals.My.App.Version, sLabels[1]);
            Assert.StartsWith("Copyright ©  2015" + Environment.NewLine, sLabels[2]);
        }

        /// <summary>Version › Vérifier les mises à jour… shown; its first paint asks the server.</summary>
        private static frm_Update CheckUpdates()
        {
            return TestApp.Run(() =>
            {
                var frm = new frm_Update();
                frm.Show();
                // Refresh paints the window at once, which starts the check before CheckUpdates
                // returns.
                frm.Refresh();
                return frm;
            });
        }

        [Fact]
        public void Update_check_downloads_Check_Update_from_the_server_in_green_or_shows_the_error_in_red()
        {
            // Port 0 lets the system pick a free port, and stopping the listener frees it for the
            // update server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int iPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The downloaded file is written into the download folder under the program's root.
            string sTarget = Path.Combine(TestApp.Root, "download", "Check Update.exe");
            IWebProxy former = WebRequest.DefaultWebProxy;
            // As http_proxy does for the program: the server named in the code is reached on 127.0.0.1.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + iPort + "/");
            try
            {
                frm_Update frm = CheckUpdates();
                // With nothing yet listening on that port, the check fails: the panel turns light
                // red and the label shows the error in red.
                TestApp.Run(() =>
                {
                    xPanel xpa = Field<xPanel>(frm, "xpa_Check");
                    Assert.Equal(Color.FromArgb(255, 192, 192), xpa._BackColor);
                    Assert.Equal(Color.Red, xpa._Labels[0]._ForeColor);
                    Assert.NotEqual("", xpa._Labels[0]._Text);
                    frm.Close();
                });

                // Main serves in an endless loop, so it runs on a background thread that ends with
                // the test process.
                new Thread(() => UpdateServer.Program.Main(new[] { iPort.ToString() })) { IsBackground = true }.Start();
                // The half-second pause lets the server start listening before the request.
                Thread.Sleep(500);
                frm = CheckUpdates();
                LinkLabel lnk = Field<LinkLabel>(frm, "lnk_Check");
                // The link appears only once the download has finished, so the test waits for it
                // for up to 10 seconds.
                for (int i = 0; i < 100 && !TestApp.Run(() => lnk.Visible); i++)
                {
                    Thread.Sleep(100);
                }
                TestApp.Run(() =>
                {
                    // If the link never shows, the label's text becomes the failure message.
                    Assert.True(lnk.Visible, Field<xPanel>(frm, "xpa_Check")._Labels[0]._Text);
                    Assert.Equal(Color.FromArgb(192, 255, 192), Field<xPanel>(frm, "xpa_Check")._BackColor);
                    Assert.Equal(100, Field<ProgressBar>(frm, "pbar_Download").Value);
                    frm.Close();
                });
                // The server answers with its own assembly, so the saved file must equal it byte
                // for byte.
                Assert.Equal(File.ReadAllBytes(typeof(UpdateServer.Program).Assembly.Location), File.ReadAllBytes(sTarget));

                // A download that fails (here its file cannot be written) is told, and offers nothing to install.
                File.Delete(sTarget);
                // A directory at the target path makes writing the file fail.
                Directory.CreateDirectory(sTarget);
                string sMessage = null;
                // The watcher records the type name of the window that opens and presses its first
                // button. The action Watch returns ends the watching.
                Action stop = TestApp.Watch<Form>(f =>
                {
                    sMessage = f.GetType().Name;
                    f.Controls.OfType<Button>().First().PerformClick();
                }, Globals.My.App.Name);
                frm = CheckUpdates();
                lnk = Field<LinkLabel>(frm, "lnk_Check");
                // The loop stops at the first message or link, or after 10 seconds.
                for (int i = 0; i < 100 && sMessage == null && !TestApp.Run(() => lnk.Visible); i++)
                {
                    Thread.Sleep(100);
                }
                stop();
                TestApp.Run(() =>
                {
                    // The error arrives in a message box, recognised by its type name.
                    Assert.Equal("MessageBoxForm", sMessage);
                    Assert.False(lnk.Visible);
                    frm.Close();
                });
            }
            finally
            {
                WebRequest.DefaultWebProxy = former;
                // The directory made above is removed if it is still there, then any file left at
                // the same path.
                if (Directory.Exists(sTarget))
                {
                    Directory.Delete(sTarget);
                }
                File.Delete(sTarget);
            }
        }

        [Fact]
        public void Dates_links_and_Google_Agenda_hand_their_address_to_the_systems_opener()
        {
            // A unique folder holds the script and the file it writes to.
            string sDir = Path.Combine(Path.GetTempPath(), "calendar-opener-" + Guid.NewGuid().ToString("N"));
            string sOpened = Path.Combine(sDir, "opened.txt");
            string sPath = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(sDir);
            // A stand-in xdg-open, first in PATH, notes the address instead of opening it.
            File.WriteAllText(Path.Combine(sDir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + sOpened + "'\n");
            // chmod makes the script executable so it can be run from PATH.
            Process.Start("chmod", "+x \"" + Path.Combine(sDir, "xdg-open") + "\"").WaitForExit();
            // Setting PATH for the process means that programs it starts afterwards find this
            // folder first.
            Environment.SetEnvironmentVariable("PATH", sDir + ":" + sPath);
            try
            {
                TestApp.Run(() =>
                {
                    // Each of these menu items hands one address to the opener.
                    foreach (string sItem in new[] { "mnu_Dates_Saisons", "mnu_Dates_DaysOff", "mnu_Dates_Fetes", "mnu_File_Google_Agenda" })
                    {
                        TestApp.Menu(sItem).PerformClick();
                    }
                });
                // The openers may run after the clicks return, so the test waits up to 10 seconds
                // for four lines.
                for (int i = 0; i < 100 && (!File.Exists(sOpened) || File.ReadAllLines(sOpened).Length < 4); i++)
                {
                    Thread.Sleep(100);
                }
                // Sorting the lines makes the check independent of the order in which the openers
                // ran.
                Assert.Equal(new[] { "http://www.imcce.fr/fr/grandpublic/temps/saisons.php", "http://www.joyeuse-fete.com/calendrier.html",
                    "http://www.lexilogos.com/fetes_date.htm", "https://www.google.com/calendar" }, File.ReadAllLines(sOpened).OrderBy(s => s));
            }
            finally
            {
                // PATH is restored before the folder is deleted.
                Environment.SetEnvironmentVariable("PATH", sPath);
                Directory.Delete(sDir, true);
            }
        }
    }
}
