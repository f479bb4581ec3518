/*
 * Each test writes its own "zg" rows straight into the database file, drives the window on the
 * program's thread through TestApp.Run or TestApp.Modal, reads the stored reminder back through
 * the program's data layer, and deletes its rows in a finally block. Sql blocks until sqlite3
 * exits, so the rows are in the file before the window reads them. Verify opens frm_Alarme, hands
 * its list and Valider button to the caller, then presses Annuler so the modal call returns. The
 * timer test polls from the test thread, while the Modifier test queues actions onto the UI thread
 * from a background thread because cls_Alarmes.Show blocks until the reminders end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telmetec.Alarmes;
using Telmetec.OLEDB;
using Telmetec.xControls;
using Xunit;

namespace Calendar.Tests
{
    /// <summary>
    /// Reminders (frm_Alarme from Rappel › Vérifier and from the alarm timer) and the search (frm_Find), on rows
    /// put in the database with sqlite3 (keys "zg..."), due only for the dates these tests choose and removed after.
    /// </summary>
    public class AlarmFindTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so TestApp.Init runs ahead of every test in
        /// this class.
        /// </summary>
        public AlarmFindTests()
        {
            TestApp.Init();
        }

        private static void Sql(string this_Sql)
        {
            // This is the file named by TestApp.cDB under data/db, the same name the other tests
            // reopen as the program's database.
            string sFile = Path.Combine(TestApp.Root, "data", "db", TestApp.cDB + cls_OLEDB.cDB_Ext);
            // The statement goes to sqlite3 as a single double-quoted argument, so it must contain
            // no double quote of its own. WaitForExit makes each insert or delete finish before
            // the next step.
            Process.Start(new ProcessStartInfo("sqlite3", "\"" + sFile + "\" \"" + this_Sql + "\"") { UseShellExecute = false }).WaitForExit();
        }

        /// <summary>The event's reminder as T_Event holds it: "Alarm|DateAlarm".</summary>
        private static string Reminder(string this_Key)
        {
            cls_OLEDB.Struct_Event ev;
            // The record is filled through the out parameter; with Alarm "5" and DateAlarm
            // "20340301" the result is "5|20340301".
            Globals.My.myOleDB.Event_GetRecord_by_Key(this_Key, out ev);
            return ev._Alarm + "|" + ev._DateAlarm;
        }

        /// <summary>
        /// Column order shared by every insert below: dates are yyyyMMdd, Alarm is a count of days,
        /// optionally followed by ",HH:mm", and DateAlarm is the day the reminder falls due. Code
        /// 'E' rows are events and 'B' rows birthdays.
        /// </summary>
        private const string cEvent = "INSERT INTO T_Event (SystemKey, Code, Objet, Info, DateStart, TimeStart, Attribut, Alarm, DateAlarm) VALUES ";

        /// <summary>Rappel › Vérifier: the keys listed in frm_Alarme, this_OnShown (list, Valider button), then Annuler.</summary>
        private static string[] Verify(Action<ctl_ListBox, Button> this_OnShown)
        {
            // This is set inside the callback and read only after Modal returns.
            string[] keys = null;
            TestApp.Modal<frm_Alarme>(() => cls_Alarmes.Show(true), f =>
            {
                var lst = (ctl_ListBox)f.Controls["xpa_ListAlarm"].Controls["clst_Alarm"];
                // The keys are read before this_OnShown acts, so they show the list as it first
                // appeared. Each item's Tag holds the event key.
                keys = lst.Items.Cast<ctl_ListBox.STRUCT_Item>().Select(i => i.Tag).ToArray();
                // Valider's context menu holds the other actions, such as going to the day or
                // editing the event.
                this_OnShown(lst, (Button)f.Controls["xbtn_Alarme"]);
                ((Button)f.Controls["btn_Cancel"]).PerformClick();
            });
            return keys;
        }

        private static void Select(ctl_ListBox this_List, string this_Key)
        {
            // The item is chosen by its key rather than its position, because the list may also
            // hold rows that are not part of these tests. A key that is not listed gives -1.
            this_List.SelectedIndex = this_List.Items.Cast<ctl_ListBox.STRUCT_Item>().ToList().FindIndex(i => i.Tag == this_Key);
        }

        [Fact]
        public void Due_reminders_show_in_frm_Alarme_whose_actions_go_to_the_event_and_write_the_new_reminder()
        {
            // zgA1 and zgA2 have reminders dated before the selected day. zgA3's reminder is dated
            // six days after it.
            Sql(cEvent + "('zgA1', 'E', 'Vidange', '', '20340310', '08:00', '', '2', '20340308'), ('zgA2', 'B', 'Marc', '', '19800620', '', '', '5', '20340301'), ('zgA3', 'E', 'Plus tard', '', '20340320', '', '', '2', '20340318')");
            try
            {
                // The check that follows compares reminders with this selected day, not with
                // today.
                TestApp.Run(() => Globals.My.dtCurrentSelectedDate = new DateTime(2034, 3, 12));
                DateTime dtGoto = DateTime.MinValue;
                string[] keys = Verify((lst, btnDone) =>
                {
                    Select(lst, "zgA2");
                    // Going to the day needs no Valider, and it is read before Annuler closes the
                    // window.
                    btnDone.ContextMenuStrip.Items["mnu_Alarme_Goto_Calendar"].PerformClick();
                    dtGoto = Globals.My.dtCurrentSelectedDate;
                });
                // Due on the 12th: reminders dated on or before it (zgA3's, the 18th, is not), by start date.
                Assert.Equal(new[] { "zgA2", "zgA1" }, keys.Where(k => k.StartsWith("zg")));
                // For a birthday the jump goes to the stored start date, which carries the birth
                // year.
                Assert.Equal(new DateTime(1980, 6, 20), dtGoto.Date);
                // Annuler (later) leaves it as it was.
                TestApp.Run(() => Assert.Equal("5|20340301", Reminder("zgA2")));

                // In this second pass each row is selected in turn and then validated on its own.
                Verify((lst, btnDone) =>
                {
                    Select(lst, "zgA1");
                    btnDone.PerformClick();
                    Select(lst, "zgA2");
                    btnDone.PerformClick();
                });
                // An event's reminder is cleared with today's date; a birthday's moves to 5 days before the next one still to come.
                DateTime dtNext = new DateTime(DateTime.Now.Year, 6, 15);
                TestApp.Run(() =>
                {
                    // A validated event keeps no Alarm text and gets today as its DateAlarm.
                    Assert.Equal("|" + DateTime.Now.ToString("yyyyMMdd"), Reminder("zgA1"));
                    // For the birthday on the 20th with a reminder 5 days before, the reminder
                    // goes to the 15th of this year, or of next year once that day has been
                    // reached.
                    Assert.Equal("5|" + (DateTime.Now >= dtNext ? dtNext.Year + 1 : dtNext.Year) + "0615", Reminder("zgA2"));
                });
            }
            finally
            {
                // The LIKE pattern also removes zgA4 to zgA6 if a failed run of the next test left
                // them behind.
                Sql("DELETE FROM T_Event WHERE SystemKey LIKE 'zgA%'");
            }
        }

        [Fact]
        public void A_birthday_reminder_done_after_it_came_moves_to_the_next_year_with_or_without_its_hour()
        {
            // A birthday in 2 days, reminded 5 days before: its reminder came 3 days ago.
            DateTime dtBirthday = DateTime.Today.AddDays(2);
            // If today is the 10th, the birthday falls on the 12th and the reminder was due on the
            // 7th. The birth year is fixed, and only its month and day follow today.
            string sDue = dtBirthday.AddDays(-5).ToString("yyyyMMdd"), sBirth = "1980" + dtBirthday.ToString("MMdd");
            // zgA5 also carries a reminder hour, and zgA6 is born on 29 February.
            Sql(cEvent + "('zgA4', 'B', 'Julie', '', '" + sBirth + "', '', '', '5', '" + sDue + "'), ('zgA5', 'B', 'Jules', '', '" + sBirth + "', '', '', '5,08:30', '" + sDue + "'), ('zgA6', 'B', 'Léon', '', '19800229', '', '', '5', '" + sDue + "')");
            // The selected day is saved so the finally block can put it back.
            DateTime dtSelected = TestApp.Run(() => Globals.My.dtCurrentSelectedDate);
            try
            {
                TestApp.Run(() => Globals.My.dtCurrentSelectedDate = DateTime.Today);
                Verify((lst, btnDone) =>
                {
                    Select(lst, "zgA4");
                    btnDone.PerformClick();
                    Select(lst, "zgA5");
                    btnDone.PerformClick();
                    Select(lst, "zgA6");
                    btnDone.PerformClick();
                });
                // The birthday one year on, less the 5 reminder days, is expected for both rows,
                // and each keeps its Alarm text.
                string sNext = dtBirthday.AddYears(1).AddDays(-5).ToString("yyyyMMdd");
                TestApp.Run(() => Assert.Equal("5|" + sNext + " 5,08:30|" + sNext, Reminder("zgA4") + " " + Reminder("zgA5")));
                // Born on 29 February: in other years the reminder counts from the 28th, and it is still to come.
                Assert.True(string.Compare(TestApp.Run(() => Reminder("zgA6")), "5|" + DateTime.Today.ToString("yyyyMMdd")) > 0);
            }
            finally
            {
                TestApp.Run(() => Globals.My.dtCurrentSelectedDate = dtSelected);
                Sql("DELETE FROM T_Event WHERE SystemKey IN ('zgA4', 'zgA5', 'zgA6')");
            }
        }

        [Fact]
        public void With_alarm_times_checked_the_timer_shows_an_event_whose_reminder_time_has_come()
        {
            // Due since 2010 at 08:00; the timer checks in the first seconds of each minute.
            Sql(cEvent + "('zgT1', 'E', 'Réveil', '', '20100315', '08:00', '', '0,08:00', '20100315')");
            // The menu item is a private field of the main form, so it is read by reflection.
            var mnu = (ToolStripMenuItem)typeof(frm_Main).GetField("mnu_Options_AlarmTime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Globals.My.frmMain);
            bool bShown = false;
            try
            {
                // The click checks Options › alarm times, which starts the timed checks.
                TestApp.Run(() => mnu.PerformClick());
                // The loop polls for up to 70 seconds, more than a minute, so at least one timer
                // check falls inside it.
                for (int i = 0; i < 700 && !bShown; i++)
                {
                    Thread.Sleep(100);
                    bShown = TestApp.Run(() =>
                    {
                        // Only a visible frm_Alarme counts, because a closed or hidden one may
                        // still be listed among the open forms.
                        frm_Alarme f = Application.OpenForms.OfType<frm_Alarme>().FirstOrDefault(x => x.Visible);
                        if (f != null)
                        {
                            Select((ctl_ListBox)f.Controls["xpa_ListAlarm"].Controls["clst_Alarm"], "zgT1");
                            ((Button)f.Controls["xbtn_Alarme"]).PerformClick();
                            ((Button)f.Controls["btn_Cancel"]).PerformClick();
                            // Unchecking the option here stops the timer from showing the window
                            // again while the test ends.
                            mnu.PerformClick();
                        }
                        // A window found and handled ends the polling.
                        return f != null;
                    });
                }
                // Valider from the timer's window clears the reminder just as Rappel › Vérifier
                // does.
                TestApp.Run(() => Assert.Equal("|" + DateTime.Now.ToString("yyyyMMdd"), Reminder("zgT1")));
            }
            finally
            {
                // The option is unchecked only if it is still checked, for example when no window
                // ever appeared.
                TestApp.Run(() => { if (mnu.Checked) mnu.PerformClick(); });
                Sql("DELETE FROM T_Event WHERE SystemKey = 'zgT1'");
            }
        }

        [Fact]
        public void After_Modifier_frm_Alarme_shows_again_and_closing_it_ends_the_reminders()
        {
            Sql(cEvent + "('zgM1', 'E', 'Garage', '', '20340310', '08:00', '', '2', '20340308')");
            // These are written only inside the queued UI-thread calls and read by the test after
            // Show returns.
            int iShown = 0;
            bool bDone = false;
            frm_Alarme fLast = null;
            // Each showing is a new frm_Alarme: Modifier (its event's frm_Event cancelled) in the first, the window's
            // close box in the second, Annuler in any more.
            var watcher = new Thread(() =>
            {
                // The watcher gives up after 60 seconds, or stops once the finally block sets
                // bDone.
                for (int i = 0; i < 600 && !bDone; i++)
                {
                    Thread.Sleep(100);
                    // BeginInvoke queues the work onto the UI thread, which keeps running inside
                    // the blocking cls_Alarmes.Show, so the watcher can act on each window it
                    // shows.
                    Globals.My.frmMain.BeginInvoke((Action)(() =>
                    {
                        // Skipping fLast keeps a window already handled, still visible while it
                        // closes, from being counted as a new showing.
                        frm_Alarme f = Application.OpenForms.OfType<frm_Alarme>().FirstOrDefault(x => x.Visible && x != fLast);
                        // Queued calls can run after the test has finished, and bDone makes them
                        // do nothing then.
                        if (f == null || bDone) return;
                        fLast = f;
                        var btn = (Button)f.Controls["xbtn_Alarme"];
                        if (++iShown == 1)
                        {
                            // The watch is set before Modifier so the frm_Event that Modifier
                            // opens is cancelled as soon as it appears.
                            TestApp.Watch<frm_Event>(e => ((Button)e.Controls.Find("btn_Cancel", true).Single()).PerformClick());
                            Select((ctl_ListBox)f.Controls["xpa_ListAlarm"].Controls["clst_Alarm"], "zgM1");
                            btn.ContextMenuStrip.Items["mnu_Alarme_UpdateItem"].PerformClick();
                        }
                        else if (iShown == 2) f.Close();
                        else ((Button)f.Controls["btn_Cancel"]).PerformClick();
                    }));
                }
            }) { IsBackground = true };
            try
            {
                TestApp.Run(() => Globals.My.dtCurrentSelectedDate = new DateTime(2034, 3, 12));
                watcher.Start();
                // This returns only once the reminders have ended.
                TestApp.Run(() => cls_Alarmes.Show(true));
                // Exactly two showings: the one after Modifier, then the close box, which ends the
                // reminders without a third showing.
                Assert.Equal(2, iShown);
            }
            finally
            {
                bDone = true;
                Sql("DELETE FROM T_Event WHERE SystemKey = 'zgM1'");
            }
        }

        [Fact]
        public void Find_each_category_finds_by_text_with_wildcard_and_any_case_sorted_and_opens_the_day()
        {
            // The word appears in a different field, case and accent in each of the four tables.
            // zgE has Alarm "7" and an attribute, while zgB has neither.
            Sql(cEvent + "('zgE', 'E', 'écluse Zorglub', 'quai 9', '20340405', '', 'Vélo Zorglub', '7', '20991231'), ('zgB', 'B', 'Zorglub anniversaire', 'un cadeau', '20340406', '', '', '', '');"
                + "INSERT INTO T_Special (SystemKey, DateStart, Objet, Attribut) VALUES ('zgS', '20340407', 'Fête Zorglub', 'École Zorglub');"
                + "INSERT INTO T_Journal (SystemKey, DateStart, Texte) VALUES ('zgJ', '20340408', 'journal zorglub')");
            try
            {
                TestApp.Run(() =>
                {
                    var frm = new frm_Find();
                    frm.Show();
                    var lst = (ListBox)frm.Controls["xpa_Result"].Controls["lst_Result"];
                    // The search sets the category and the text, presses OK, and returns the "zg"
                    // keys in list order.
                    Func<string, string, string[]> find = (sCible, sText) =>
                    {
                        ((ComboBox)frm.Controls["xpa_Find"].Controls["cbo_Find"]).SelectedItem = sCible;
                        frm.Controls["xpa_Find"].Controls["txt_Find"].Text = sText;
                        ((Button)frm.Controls["btn_Ok"]).PerformClick();
                        return lst.Items.Cast<string>().Select(s => s.Split('\u0001')[2]).Where(k => k.StartsWith("zg")).ToArray();
                    };
                    // The "*" stands for any run of characters between the two parts, and the
                    // capitals, accented ones included, match the lower-case text.
                    Assert.Equal(new[] { "zgE" }, find("Evénement", "ÉCLUSE*ZORG"));
                    Assert.Equal(new[] { "zgE" }, find("Evénement", "QUAI 9"));
                    // Part of a word inside the Info field is enough for a match.
                    Assert.Equal(new[] { "zgE" }, find("Evénement", "quai"));
                    Assert.Equal(new[] { "zgB" }, find("Anniversaire", "zorglub"));
                    Assert.Equal(new[] { "zgB" }, find("Anniversaire", "cadeau"));
                    Assert.Equal(new[] { "zgS" }, find("Spécial", "FÊTE zorglub"));
                    // The Alarmes category matches the Alarm text "7".
                    Assert.Equal(new[] { "zgE" }, find("Alarmes", "7"));
                    Assert.Equal(new[] { "zgE" }, find("Attribut (événements)", "vélo*"));
                    Assert.Equal(new[] { "zgS" }, find("Attribut (spécial)", "école*"));
                    Assert.Equal(new[] { "zgJ" }, find("Journal", "ZORGLUB"));
                    // "*" looks in events, birthdays and journals; the list sorts by its text, day first.
                    Assert.Equal(new[] { "zgE", "zgB", "zgJ" }, find("*", "zorglub"));
                    // Empty text lists every row of those three kinds, sorted the same way.
                    Assert.Equal(new[] { "zgE", "zgB", "zgJ" }, find("*", ""));
                    // Empty text in the event-attribute search gives only the row whose attribute
                    // is empty, zgB, and not zgE.
                    Assert.Equal(new[] { "zgB" }, find("Attribut (événements)", ""));

                    find("Spécial", "zorglub");
                    // The Spécial row is picked by the key that ends its line.
                    lst.SelectedIndex = lst.Items.Cast<string>().ToList().FindIndex(s => s.EndsWith("zgS"));
                    // The double-click handler is private, so it is invoked by reflection. It
                    // moves the selected day to the row's date and sets DialogResult to OK.
                    typeof(frm_Find).GetMethod("lst_Result_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { lst, EventArgs.Empty });
                    Assert.Equal(new DateTime(2034, 4, 7), Globals.My.dtCurrentSelectedDate.Date);
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                });
            }
            finally
            {
                // Each table is cleaned by its own key, because the four kinds are stored apart.
                Sql("DELETE FROM T_Event WHERE SystemKey IN ('zgE', 'zgB'); DELETE FROM T_Special WHERE SystemKey = 'zgS'; DELETE FROM T_Journal WHERE SystemKey = 'zgJ'");
            }
        }
    }
}
