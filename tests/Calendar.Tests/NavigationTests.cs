/*
 * Drives the main form's navigation on the UI thread through TestApp. Menu and toolbar items are
 * found by name with Item and clicked, while keys and the mouse wheel go straight to
 * frmMain_Handler. Each step is checked against the selected date or the redrawn grid. The dialogs
 * of the Afficher menu are opened in TestApp.Modal; the chained planning windows are served from a
 * polling thread instead. Records are added straight through myOleDB and show in listDays only
 * after a redraw with Draw_Dates_Weeks or Refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telmetec.OLEDB;
using Telmetec.xControls;
using Xunit;

namespace Calendar.Tests
{
    /// <summary>
    /// Moving through the dates and the views of the Afficher menu, driven through frm_Main's menu
    /// items and handlers; dates of 2047, which no other test uses.
    /// </summary>
    public class NavigationTests
    {
        public NavigationTests()
        {
            TestApp.Init();
        }

        /// <summary>
        /// Compared by date alone, with any time of day dropped.
        /// </summary>
        private static DateTime Selected => Globals.My.dtCurrentSelectedDate.Date;

        /// <summary>A toolbar item, or one of the Afficher menu.</summary>
        private static ToolStripMenuItem Item(string this_Item)
        {
            var m = (MenuStrip)Globals.My.frmMain.Controls["mnu_Main"];
            // Looks among the top-level items first, where the toolbar items sit, and only then in
            // the Afficher dropdown. A name found in neither gives null, and Click then throws.
            return (ToolStripMenuItem)(m.Items[this_Item] ?? ((ToolStripMenuItem)m.Items["mnu_Display"]).DropDownItems[this_Item]);
        }

        private static void Click(string this_Item)
        {
            Item(this_Item).PerformClick();
        }

        private static void Key(Keys this_Key)
        {
            // Calls the form's KeyDown handler directly, with no real key press.
            Globals.My.frmMain_Handler.FrmMain_KeyDown(Globals.My.frmMain, new KeyEventArgs(this_Key));
        }

        /// <summary>
        /// First throws when the date is outside the drawn grid.
        /// </summary>
        private static Globals.My.Struct_Day Day(DateTime this_Date) => Globals.My.listDays.First(d => d.myDate.Date == this_Date);

        private static void AddEvent(string this_Date, string this_Objet, bool this_Outlook)
        {
            // Each event runs from 09:00 to 10:00. this_Outlook sets the _Outlook flag, which
            // mnu_Display_HideItems_Outlook goes by.
            Assert.True(Globals.My.myOleDB.Event_AddRecord(new cls_OLEDB.Struct_Event
            {
                _SystemKey = cls_SystemKey.NewKey(), _Code = "E", _DateStart = this_Date, _DateEnd = this_Date, _TimeStart = "09:00",
                _TimeEnd = "10:00", _Objet = this_Objet, _Info = "", _Alarm = "", _Style = "", _Outlook = this_Outlook
            }), Globals.My.myOleDB.ExceptionError);
        }

        [Fact]
        public void Toolbar_arrows_keys_wheel_and_a_cell_click_move_the_selected_date_and_the_details_follow()
        {
            TestApp.Run(() =>
            {
                // Starts from 14 March 2047; each step below is checked against the date left by
                // the step before.
                Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2047, 3, 14));
                // Month and year steps keep the day of the month: 15 March goes to 15 April, then
                // to 15 April 2046. Down and Up move seven days. A wheel delta of -120 moves a
                // week forward (14 to 21), and +120 moves a week back. Item_MouseUp on the cell of
                // the 19th selects it.
                var steps = new (Action, DateTime)[]
                {
                    (() => Click("mnu_View_Day_Next"), new DateTime(2047, 3, 15)),
                    (() => Click("mnu_View_Month_Next"), new DateTime(2047, 4, 15)),
                    (() => Click("mnu_View_Year_Previous"), new DateTime(2046, 4, 15)),
                    (() => Click("mnu_View_Year_Next"), new DateTime(2047, 4, 15)),
                    (() => Click("mnu_View_Month_Previous"), new DateTime(2047, 3, 15)),
                    (() => Click("mnu_View_Day_Previous"), new DateTime(2047, 3, 14)),
                    (() => Key(Keys.Right), new DateTime(2047, 3, 15)),
                    (() => Key(Keys.Down), new DateTime(2047, 3, 22)),
                    (() => Key(Keys.Up), new DateTime(2047, 3, 15)),
                    (() => Key(Keys.Left), new DateTime(2047, 3, 14)),
                    (() => Globals.My.frmMain_Handler.frm_Main_MouseWheel(null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120)), new DateTime(2047, 3, 21)),
                    (() => Globals.My.frmMain_Handler.frm_Main_MouseWheel(null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120)), new DateTime(2047, 3, 14)),
                    (() => Globals.My.frmMain_Handler.Item_MouseUp(Day(new DateTime(2047, 3, 19)).myShapeItems, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)), new DateTime(2047, 3, 19)),
                };
                foreach (var (step, dt) in steps)
                {
                    step();
                    Assert.Equal(dt, Selected);
                }
                // The first details label and the toolbar's day item both follow the last
                // selection, the 19th.
                Assert.Contains("19" + Environment.NewLine, Globals.My.shapeDetails._Labels[0]._Text);
                Assert.Equal("19", Item("mnu_View_Day").Text);
            });
        }

        [Fact]
        public void The_toolbar_date_parts_and_NewDate_open_frm_NewDate_on_that_part_and_Today_comes_back()
        {
            // Each dialog sets one part, and the next starts from the result. Day 20 gives 20 May,
            // then month 6 gives 20 June, then year 2046 gives 20 June 2046, then NewDate with
            // year 2047 gives 20 June 2047.
            TestApp.Run(() => Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2047, 5, 10)));
            foreach (var (item, nud, value, dt) in new[] { ("mnu_View_Day", "nud_Jour", 20, new DateTime(2047, 5, 20)),
                ("mnu_View_Month", "nud_Mois", 6, new DateTime(2047, 6, 20)), ("mnu_View_Year", "nud_Année", 2046, new DateTime(2046, 6, 20)),
                ("mnu_Display_NewDate", "nud_Année", 2047, new DateTime(2047, 6, 20)) })
            {
                TestApp.Modal<frm_NewDate>(() => Click(item), f =>
                {
                    // The dialog opens with focus on the part its toolbar item names; NewDate
                    // focuses the year.
                    Assert.Same(f.Controls[nud], f.ActiveControl);
                    ((NumericUpDown)f.Controls[nud]).Value = value;
                    ((Button)f.Controls["btn_Ok"]).PerformClick();
                });
                // Reads the cell at iSelectedIndexCurrent in the redrawn grid.
                TestApp.Run(() => Assert.Equal(dt, Globals.My.listDays[Globals.My.iSelectedIndexCurrent].myDate.Date));
            }
            foreach (string item in new[] { "mnu_View_Today", "mnu_Display_Today" })
            {
                TestApp.Run(() =>
                {
                    // January 2047 is drawn first, so Today must really move the selection.
                    Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2047, 1, 1));
                    Click(item);
                    Assert.Equal(DateTime.Today, Selected);
                });
            }
        }

        [Fact]
        public void Year_view_colours_specials_and_holidays_and_a_drag_moves_a_special_or_with_Ctrl_copies_it()
        {
            string sRed = "#FF0000";
            // Day off on 4 June, next to the special on 3 June; it is deleted again at the end.
            var oDayOff = new cls_OLEDB.Struct_DayOff { _SystemKey = cls_SystemKey.NewKey(), _Type = "1", _YYYYMMDD = "20470604", _Info = "Pont" };
            TestApp.Run(() =>
            {
                Assert.True(Globals.My.myOleDB.Special_AddRecord(new cls_OLEDB.Struct_Special
                { _SystemKey = cls_SystemKey.NewKey(), _DateStart = "20470603", _Objet = "Stage", _Color = sRed, _Color_AM = "", _Color_PM = "" }));
                Assert.True(Globals.My.myOleDB.DayOff_AddRecord(oDayOff));
                Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2047, 6, 1));
            });
            TestApp.Modal<frm_Year>(() => Click("mnu_Display_Year"), f =>
            {
                Assert.Equal("Année 2047", f.Text);
                // June 2047 starts on a Saturday (cell 5): day d sits in cell d + 4.
                Func<int, xPanelDay> cell = d => (xPanelDay)f.Controls.OfType<xPanelDay>().ElementAt(5).Controls["lbl_Day_5_" + (d + 4)];
                // The special shows in its own colour on the 3rd, and the day off on the 4th in
                // 255,192,192.
                Assert.Equal(System.Drawing.ColorTranslator.FromHtml(sRed).ToArgb(), cell(3)._BackColor.ToArgb());
                Assert.Equal(System.Drawing.Color.FromArgb(255, 192, 192), cell(4)._BackColor);
                // OnDragDrop is protected on Control, so it is invoked by reflection with a
                // DataObject holding the source day label.
                MethodInfo drop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
                // Key state 8, the Ctrl flag of drag events, with a Copy effect: the 3rd is copied
                // onto the 10th.
                drop.Invoke(cell(10), new object[] { new DragEventArgs(new DataObject(cell(3)), 8, 0, 0, DragDropEffects.All, DragDropEffects.Copy) });
                // Key state 4 with a Move effect: the copy on the 10th moves on to the 17th.
                drop.Invoke(cell(17), new object[] { new DragEventArgs(new DataObject(cell(10)), 4, 0, 0, DragDropEffects.All, DragDropEffects.Move) });
                Assert.Equal(System.Drawing.ColorTranslator.FromHtml(sRed).ToArgb(), cell(17)._BackColor.ToArgb());
                f.Close();
            });
            TestApp.Run(() =>
            {
                // In the database, the original stays on the 3rd, the 10th is empty after the
                // move, and the 17th holds the copy.
                foreach (var (sDate, n) in new[] { ("20470603", 1), ("20470610", 0), ("20470617", 1) })
                {
                    Globals.My.myOleDB.Special_GetRecords_by_Date(sDate, out IList<cls_OLEDB.Struct_Special> list);
                    // A null list counts as 0.
                    Assert.Equal(n, list?.Count(s => s._Objet == "Stage") ?? 0);
                }
                // Other tests count the days off.
                Globals.My.myOleDB.DayOff_DeleteRecord(oDayOff);
            });
        }

        [Fact]
        public void Year_view_redraws_the_month_a_special_was_moved_from_by_a_drag_or_Couper_and_Coller()
        {
            string sRed = "#FF0000";
            TestApp.Run(() =>
            {
                Assert.True(Globals.My.myOleDB.Special_AddRecord(new cls_OLEDB.Struct_Special
                { _SystemKey = cls_SystemKey.NewKey(), _DateStart = "20470401", _Objet = "Salon", _Color = sRed, _Color_AM = "", _Color_PM = "" }));
                Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2047, 4, 1));
            });
            int[] iColors = null;
            TestApp.Modal<frm_Year>(() => Click("mnu_Display_Year"), f =>
            {
                // 1 April 2047 is a Monday (cell 0), 1 February a Friday (day d in cell d + 3).
                Func<int, string, xPanelDay> cell = (m, s) => (xPanelDay)f.Controls.OfType<xPanelDay>().ElementAt(m).Controls["lbl_Day_" + m + "_" + s];
                MethodInfo drop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
                // A Move drag from 1 April (month 3, cell 0) to month 1, cell 20, which is 17
                // February by the mapping above.
                drop.Invoke(cell(1, "20"), new object[] { new DragEventArgs(new DataObject(cell(3, "0")), 4, 0, 0, DragDropEffects.All, DragDropEffects.Move) });
                // Slots 0 and 1 hold the colours after the drag; slots 2 and 3 are filled after
                // Couper and Coller.
                iColors = new[] { cell(1, "20")._BackColor.ToArgb(), cell(3, "0")._BackColor.ToArgb(), 0, 0 };
                // Couper and Coller of the cell's menu take it back.
                FieldInfo source = typeof(frm_Year).GetField("xPanelSource", BindingFlags.NonPublic | BindingFlags.Instance);
                source.SetValue(f, cell(1, "20"));
                cell(1, "20").ContextMenuStrip.Items["cmnu_Special_Cut"].PerformClick();
                source.SetValue(f, cell(3, "0"));
                cell(1, "20").ContextMenuStrip.Items["cmnu_Special_Paste"].PerformClick();
                iColors[2] = cell(1, "20")._BackColor.ToArgb();
                iColors[3] = cell(3, "0")._BackColor.ToArgb();
                f.Close();
            });
            int iRed = System.Drawing.ColorTranslator.FromHtml(sRed).ToArgb();
            // Red ends up on February after the drag and back on April after the paste. Each cell
            // it left is no longer red, so the month it left was redrawn.
            Assert.Equal(new[] { iRed, iRed }, new[] { iColors[0], iColors[3] });
            Assert.NotEqual(iRed, iColors[1]);
            Assert.NotEqual(iRed, iColors[2]);
        }

        [Fact]
        public void Zoom_and_Planning_show_the_selected_day_and_the_planning_buttons_reopen_it_on_another_day()
        {
            TestApp.Run(() =>
            {
                AddEvent("20470709", "Kiné", false);
                Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2047, 7, 9));
            });
            TestApp.Modal<frm_ZoomData>(() => Click("mnu_Display_Zoom"), f =>
            {
                // The zoom form holds one xPanel, whose labels list the day's events.
                var pa = f.Controls.OfType<xPanel>().Single();
                Assert.Contains(pa.Controls.OfType<Label>(), l => l.Text == "Kiné");
                f.Close();
            });
            var titles = new List<string>();
            var steps = new[] { "btn_Day_After", "btn_Day_Before", "xbtn_Action", "btn_Cancel" };
            Form last = null;
            // Each planning button leads to another frm_Planning window, so this thread polls
            // every 100 ms, up to 600 times, and does its work on the UI thread through
            // BeginInvoke. A window is handled once, when it differs from last.
            var watcher = new Thread(() =>
            {
                for (int i = 0; i < 600 && titles.Count < steps.Length; i++)
                {
                    Thread.Sleep(100);
                    Globals.My.frmMain.BeginInvoke((Action)(() =>
                    {
                        var f = Application.OpenForms.OfType<frm_Planning>().FirstOrDefault(x => x.Visible && x != last);
                        if (f == null || titles.Count == steps.Length) return;
                        last = f;
                        var grd = (DataGridView)f.Controls.Find("grd_Planning", true)[0];
                        // Records the title, plus " Kiné" when a row's second cell holds that
                        // event, then presses the button of that step: after, before, action,
                        // cancel.
                        titles.Add(f.Text + (grd.Rows.Cast<DataGridViewRow>().Any(r => "Kiné".Equals(r.Cells[1].Value)) ? " Kiné" : ""));
                        ((Button)f.Controls.Find(steps[titles.Count - 1], true)[0]).PerformClick();
                    }));
                }
            }) { IsBackground = true };
            watcher.Start();
            // The planning window is shown from here; titles is read only after this call returns.
            TestApp.Run(() => Click("mnu_Display_Planning"));
            // The title is "Planning", two spaces, a dash and two spaces, then the short date.
            Func<DateTime, string> title = d => "Planning  -  " + d.ToShortDateString();
            // Expected: the 9th with Kiné, the 10th without it, the 9th again, then today after
            // xbtn_Action.
            Assert.Equal(new[] { title(new DateTime(2047, 7, 9)) + " Kiné", title(new DateTime(2047, 7, 10)),
                title(new DateTime(2047, 7, 9)) + " Kiné", title(DateTime.Today) }, titles);
        }

        [Fact]
        public void Refresh_reads_the_database_again_and_Hide_items_and_Hide_Outlook_hide_them_and_mark_the_menu()
        {
            TestApp.Run(() =>
            {
                var dt = new DateTime(2047, 8, 6);
                Globals.My.myDrawDates.Draw_Dates_Weeks(dt);
                // Added after the grid was drawn, so the day's myKeys stay empty until Refresh
                // reads the database.
                AddEvent("20470806", "Réunion", false);
                AddEvent("20470806", "Réunion Outlook", true);
                Assert.Empty(Day(dt).myKeys);
                Click("mnu_Display_Refresh");
                Assert.Equal(2, Day(dt).myKeys.Count);
                // HideItems hides both events, and HideItems_Outlook only the one flagged
                // _Outlook. Each click toggles the check mark, and a second click brings both
                // back.
                foreach (var (item, n) in new[] { ("mnu_Display_HideItems", 0), ("mnu_Display_HideItems_Outlook", 1) })
                {
                    var mnu = Item(item);
                    Click(item);
                    Assert.True(mnu.Checked);
                    Assert.Equal(n, Day(dt).myKeys.Count);
                    Click(item);
                    Assert.False(mnu.Checked);
                    Assert.Equal(2, Day(dt).myKeys.Count);
                }
            });
        }

        [Fact]
        public void Hide_Outlook_leaves_no_item_behind_when_the_view_moves_on()
        {
            TestApp.Run(() =>
            {
                // "Agence" (Outlook) comes before "Bureau" on the day: hidden, it is not drawn ahead of it.
                AddEvent("20470917", "Agence", true);
                AddEvent("20470917", "Bureau", false);
                Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2047, 9, 17));
                // Hides the flagged event; moving to the next month then draws every cell again.
                Click("mnu_Display_HideItems_Outlook");
                try
                {
                    Assert.Single(Day(new DateTime(2047, 9, 17)).myKeys);
                    Click("mnu_View_Month_Next");
                    // In every cell, the number of event and birthday controls must equal its key
                    // count, so no shape of a hidden item stays behind.
                    Assert.All(Globals.My.listDays, d => Assert.Equal(d.myKeys.Count, d.myShapeItems.Controls.Cast<Control>()
                        .Count(c => c.Name.StartsWith(Globals.My.cCode_NewControl_Event) || c.Name.StartsWith(Globals.My.cCode_NewControl_Birthday))));
                }
                finally
                {
                    // The option toggles, so it is clicked again even on failure, leaving it off
                    // for later tests.
                    Click("mnu_Display_HideItems_Outlook");
                }
            });
        }

        [Fact]
        public void Planning_writes_an_event_in_its_bold_style()
        {
            TestApp.Run(() =>
            {
                // Two events with the same title and colours, one plain and one in style {g}, 30
                // minutes apart on 12 November.
                foreach (var (sStyle, sStart, sEnd) in new[] { ("", "10:00", "10:15"), ("{g}", "10:30", "10:45") })
                {
                    Assert.True(Globals.My.myOleDB.Event_AddRecord(new cls_OLEDB.Struct_Event
                    {
                        _SystemKey = cls_SystemKey.NewKey(), _Code = "E", _DateStart = "20471112", _DateEnd = "20471112", _TimeStart = sStart, _TimeEnd = sEnd,
                        _Objet = "Conférence annuelle", _Info = "", _Alarm = "", _Style = sStyle, _ColorText = "#000000", _ColorBack = "#FFFFFF", _Outlook = false
                    }), Globals.My.myOleDB.ExceptionError);
                }
                Globals.My.myDrawDates.Draw_Dates_Weeks(new DateTime(2047, 11, 12));
            });
            var ink = new Dictionary<string, int>();
            TestApp.Modal<frm_Planning>(() => Click("mnu_Display_Planning"), f =>
            {
                var grd = (DataGridView)f.Controls.Find("grd_Planning", true)[0];
                // Rows whose second cell carries a Tag hold events. The first of them is scrolled
                // to the top so the rows are on screen for DrawToBitmap.
                var rows = grd.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Tag != null).Select(r => r.Index).ToList();
                grd.FirstDisplayedScrollingRowIndex = rows[0];
                // Clearing the selection keeps a selection highlight from counting as ink.
                grd.ClearSelection();
                using (var bmp = new System.Drawing.Bitmap(grd.Width, grd.Height))
                {
                    grd.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, grd.Width, grd.Height));
                    foreach (int r in rows)
                    {
                        var rc = grd.GetCellDisplayRectangle(1, r, false);
                        int n = 0;
                        for (int x = rc.Left; x < rc.Right; x++)
                        {
                            for (int y = rc.Top; y < rc.Bottom; y++)
                            {
                                // A pixel with brightness below 0.3 counts as ink.
                                n += bmp.GetPixel(x, y).GetBrightness() < 0.3 ? 1 : 0;
                            }
                        }
                        // Counts are keyed by the row's style, "" or "{g}".
                        ink[((cls_OLEDB.Struct_Event)grd.Rows[r].Cells[1].Tag)._Style] = n;
                    }
                }
                f.Close();
            });
            // The {g} row needs more than 1.1 times the plain row's ink: 551 against 500 passes,
            // 550 does not. The message shows both counts.
            Assert.True(ink["{g}"] > ink[""] * 1.1, ink["{g}"] + " / " + ink[""]);
        }
    }
}
