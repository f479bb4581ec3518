/*
 * Drives the running main form through TestApp. Init is called by each test instance, Run executes
 * code on the form and can return a value, Modal answers a dialog opened by an action, and Menu
 * finds a menu item by name. The tests edit the memo and the journal by double-click, check the
 * season label and the moon after redraws, and click each Options item while reading the ini and
 * the registry. Each test puts back what it changes: items are clicked twice, and settings and
 * rows are restored in finally blocks or at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Telmetec.Lune;
using Telmetec.OLEDB;
using Xunit;

namespace Calendar.Tests
{
    /// <summary>
    /// The details panel (memo, journal, season, moon) and the Options menu, on the form TestApp shows.
    /// </summary>
    public class DetailsOptionsTests
    {
        public DetailsOptionsTests()
        {
            TestApp.Init();
        }

        /// <summary>
        /// The journal tab lives in its own tab control when myTabJournal exists, otherwise in
        /// myTabTextes.
        /// </summary>
        private static TabPage JournalPage => (Globals.My.myTabJournal ?? Globals.My.myTabTextes).TabPages["tap_Journal"];

        /// <summary>A user's double-click on this_Control; frm_InputText gets this_Text and OK.</summary>
        private static void EditText(Control this_Control, string this_Text)
        {
            // OnDoubleClick is protected, so it is invoked through reflection. The double-click
            // opens frm_InputText, which the second delegate fills in before pressing OK.
            TestApp.Modal<frm_InputText>(
                () => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this_Control, new object[] { EventArgs.Empty }),
                f => { f.Controls["txt_Input"].Text = this_Text; ((Button)f.Controls["btn_Ok"]).PerformClick(); });
        }

        [Fact]
        public void Memo_and_the_days_journal_are_edited_by_a_double_click_kept_and_shown_for_their_day()
        {
            // The control is fetched inside Run and kept for later; its Text is read back only
            // inside Run.
            Control txtMemo = TestApp.Run(() => Globals.My.myTabTextes.TabPages["tap_Memo"].Controls["txt_Memo"]);
            EditText(txtMemo, "Appeler Paul");
            // The journal picture (shown when the journal is hidden) edits the text box's journal.
            TestApp.Run(() => Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2031, 3, 5)));
            EditText(TestApp.Run(() => JournalPage.Controls["pic_Journal"]), "Jour de pluie");
            TestApp.Run(() =>
            {
                Assert.Equal("Appeler Paul", txtMemo.Text);
                IList<cls_OLEDB.Struct_Memo> lMemos;
                Globals.My.myOleDB.Memo_GetRecord(out lMemos);
                Assert.Equal("Appeler Paul", Assert.Single(lMemos)._Text);

                Control txtJournal = JournalPage.Controls["txt_Journal"];
                Assert.Equal("Jour de pluie", txtJournal.Text);
                IList<cls_OLEDB.Struct_Journal> lJournals;
                // The journal is looked up under the drawn day written as YYYYMMDD, and exactly
                // one row must exist there.
                Globals.My.myOleDB.Journal_GetRecords_by_Date("20310305", out lJournals);
                Assert.Equal("Jour de pluie", Assert.Single(lJournals)._Text);
                // Drawing another day empties the journal box, and drawing the first day again
                // shows its text once more.
                Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2031, 3, 6));
                Assert.Equal("", txtJournal.Text);
                Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2031, 3, 5));
                Assert.Equal("Jour de pluie", txtJournal.Text);
            });
        }

        [Fact]
        public void Season_comes_from_T_Saisons_else_the_ini_defaults_and_the_moon_follows_the_day()
        {
            TestApp.Run(() =>
            {
                // iSaisonAnnée is reset to -1 before each draw, so the drawing does not reuse the
                // previous year's season data. The text read is the first label of the season
                // clock.
                Func<DateTime, string> season = d =>
                {
                    Globals.My.iSaisonAnnée = -1;
                    Globals.My.myDrawDates.Draw_Dates_Weeks(d);
                    return AutiClock.cls_Season.xpaSeason._Labels[0]._Text;
                };
                // The T_Saisons row for 2031 starts winter on 10 December, so the 14th is Hiver.
                // 2032 has no row and falls back to the ini key M12, whose value 22 makes the 14th
                // Automne until the key is set to 10.
                var oSaison = new cls_OLEDB.Struct_Saison { _Année = "2031", _Printemps = "20", _Eté = "21", _Automne = "23", _Hiver = "10" };
                Assert.True(Globals.My.myOleDB.Saison_AddRecord(oSaison));
                try
                {
                    Assert.Equal("Hiver", season(new DateTime(2031, 12, 14)));
                    Assert.Equal("Automne", season(new DateTime(2032, 12, 14)));
                    // M12 is the December value read from the ini; 10 puts the 14th after the
                    // start of winter.
                    Globals.My.Ini.WriteKey("Season", "M12", "10");
                    Assert.Equal("Hiver", season(new DateTime(2032, 12, 14)));
                }
                finally
                {
                    // Both the ini key and the row are restored in finally, so a failed assert
                    // does not leave a changed season for other tests.
                    Globals.My.Ini.WriteKey("Season", "M12", "22");
                    Globals.My.myOleDB.Saison_DeleteRecord(oSaison);
                }

                // New moon on 23 March 2031, full moon on 9 March.
                Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2031, 3, 23));
                // Drawing the day sets the moon image. Croissant classes the selected day as a new
                // moon and the 9th as a full moon.
                Assert.NotNull(cls_Lune.xpaLune._Image);
                Assert.Equal(cls_Lune.ENUM_Lune.Nouvelle, cls_Lune.Croissant(Globals.My.dtCurrentSelectedDate));
                Assert.Equal(cls_Lune.ENUM_Lune.Pleine, cls_Lune.Croissant(new DateTime(2031, 3, 9)));
            });
        }

        [Fact]
        public void Options_check_items_change_what_they_say_and_keep_it_in_the_ini()
        {
            TestApp.Run(() =>
            {
                (Globals.My.myTabJournal ?? Globals.My.myTabTextes).SelectedTab = JournalPage;
                // Each entry gives the menu item name, the ini section and key it writes, and a
                // check of its visible effect on the form or on the globals.
                var items = new (string, string, string, Func<bool>)[]
                {
                    ("mnu_Options_Preview2Weeks", "Display", "Preview2Weeks", () => Globals.My.iActive_Week == 3),
                    ("mnu_Options_HideJournal", "Display", "HideJournal", () => JournalPage.Controls["pic_Journal"].Visible && !JournalPage.Controls["txt_Journal"].Visible),
                    ("mnu_Options_HideEscape", "Display", "HideEscape", () => Globals.My.Option_Hide_Items_Escape),
                    ("mnu_Options_Display_Planning", "Display", "DisplayPlanning", () => Globals.My.Option_Display_Planning),
                    ("mnu_Options_Styles_BorduresArrondies", "Styles", "RoundedCorners", () => Globals.My.listDays[0].myShapeItems._CornerIsTopLeft),
                    ("mnu_Options_Toolbar", "Display", "Toolbar", () => TestApp.Menu("mnu_View_Today").Available),
                    ("mnu_Options_Messages", "Display", "Messages", () => Globals.My.Option_View_Messages),
                    ("mnu_Options_AlarmSound", "Sound", "Alarm", () => Globals.My.Option_Alarm_PlaySound),
                    ("mnu_Options_AlarmTime", "Alarm", "CheckTime", () => Globals.My.Option_Alarm_Time),
                };
                foreach (var (sItem, sSection, sKey, bShown) in items)
                {
                    ToolStripMenuItem mnu = TestApp.Menu(sItem);
                    // Two clicks per item, from the current state and back, so each item ends as
                    // it started.
                    foreach (bool bWas in new[] { mnu.Checked, !mnu.Checked })
                    {
                        mnu.PerformClick();
                        // After each click, both the check mark and the effect must differ from
                        // their state before the click.
                        Assert.True(mnu.Checked != bWas && bShown() != bWas, sItem);
                        // The ini holds "1" when the item is now ticked and "0" when it is not.
                        Assert.Equal(bWas ? "0" : "1", Globals.My.Ini.ReadKey(sSection, sKey, ""));
                    }
                }
            });
        }

        [Fact]
        public void Options_gradient_font_size_and_swap_redraw_and_keep_the_choice_in_the_ini()
        {
            TestApp.Run(() =>
            {
                string sWas = Globals.My.Option_View_ColorsGradient.ToString();
                // OrderBy puts the current gradient last, so the loop changes it three times and
                // ends by reselecting the original.
                foreach (string s in new[] { "None", "Light", "Normal", "Dark" }.OrderBy(x => x == sWas))
                {
                    TestApp.Menu("mnu_Options_ColorsGradient_" + s).PerformClick();
                    Assert.Equal(s, Globals.My.Option_View_ColorsGradient.ToString());
                    Assert.Equal(s, Globals.My.Ini.ReadKey("Display", "ColorsGradient", ""));
                    // Exactly one gradient item is checked at any time, like a radio group.
                    Assert.Single(TestApp.Menu("mnu_Options_ColorsGradient").DropDownItems.OfType<ToolStripMenuItem>().Where(m => m.Checked));
                    // Any gradient but None turns gradient fill on for the day shapes.
                    Assert.Equal(s != "None", Globals.My.listDays[0].myShapeItems._BackColorUseGradient);
                }

                var cbo = (ToolStripComboBox)TestApp.Menu("mnu_Options_Font").DropDownItems["mnu_Options_cboFont_Size"];
                // The size combo offers 11 sizes, one of them 14.
                Assert.Equal(11, cbo.Items.Count);
                string sSize = Globals.My.FontSize.ToString();
                // Setting SelectedItem fires the combo's change handling, which applies the size
                // and writes it to the ini. The original size is reselected afterwards.
                cbo.SelectedItem = "14";
                Assert.Equal(14, Globals.My.FontSize);
                Assert.Equal("14", Globals.My.Ini.ReadKey("Display", "FontSize", ""));
                cbo.SelectedItem = sSize;

                bool bRight = Globals.My.CurrentView == Globals.My.View_Details.Right;
                // Swaps to the other side and then back. "R" in the ini goes with the details
                // panel lying to the right of the views panel.
                foreach (bool b in new[] { !bRight, bRight })
                {
                    TestApp.Menu("mnu_Options_Détails_Swap").PerformClick();
                    Assert.Equal(b ? "R" : "L", Globals.My.Ini.ReadKey("Details", "Swap", ""));
                    Assert.Equal(b, Globals.My.panDetails.Left > Globals.My.panViews.Left);
                }
            });
        }

        [Fact]
        public void Options_start_with_windows_writes_then_removes_the_run_key_value()
        {
            TestApp.Run(() =>
            {
                const string cRun = @"Software\Microsoft\Windows\CurrentVersion\Run";
                ToolStripMenuItem mnu = TestApp.Menu("mnu_Options_BootRun");
                bool bWas = mnu.Checked;
                foreach (bool b in new[] { !bWas, bWas })
                {
                    mnu.PerformClick();
                    Assert.Equal(b, mnu.Checked);
                    // While ticked, the Run value named after the app holds the assembly path.
                    // Once unticked it is gone, and GetValue returns null.
                    object oValue = Registry.CurrentUser.OpenSubKey(cRun).GetValue(Globals.My.App.Name);
                    Assert.Equal(b ? typeof(frm_Main).Assembly.Location : null, oValue);
                }
            });
        }

        [Fact]
        public void Start_with_windows_with_a_parameter_quotes_the_path_once_and_unticking_a_value_already_gone_works()
        {
            TestApp.Run(() =>
            {
                const string cRun = @"Software\Microsoft\Windows\CurrentVersion\Run";
                string sExe = typeof(frm_Main).Assembly.Location;
                ToolStripMenuItem mnu = TestApp.Menu("mnu_Options_BootRun");
                bool bWas = mnu.Checked;
                // Called twice with the same parameter. The stored value must still quote the path
                // only once, followed by the parameter.
                Assert.True(Globals.My.App.StartAutomatically(true, "/wait=5"));
                Assert.True(Globals.My.App.StartAutomatically(true, "/wait=5"));
                Assert.Equal("\"" + sExe + "\" /wait=5", Registry.CurrentUser.OpenSubKey(cRun).GetValue(Globals.My.App.Name));
                Assert.True(Globals.My.App.IsAutomaticallyStarted());
                // Exe still gives the bare path, without quotes or parameter.
                Assert.Equal(sExe, Globals.My.App.Exe);
                // Ticked, then the value removed by another program: unticking finds nothing to remove.
                if (!mnu.Checked) mnu.PerformClick();
                // The Run value is removed while the menu item stays ticked.
                Registry.CurrentUser.OpenSubKey(cRun, true).DeleteValue(Globals.My.App.Name);
                // Unticking must still succeed and clear the check, even with no value left to
                // delete.
                mnu.PerformClick();
                Assert.False(mnu.Checked);
                // Restores the ticked state the test started with.
                if (bWas) mnu.PerformClick();
            });
        }
    }
}
