/*
 * Drives the dialogs for special days, day images, public holidays and worked hours through the
 * main window's menu items, then checks both the stored records and what the month view draws.
 * Each test first selects its date, so the menu command acts on that day, then fills the opened
 * form through controls found by name and closes it with OK inside TestApp.Modal. Reads of the
 * database and of the drawn cells go through TestApp.Run. Several tests delete what they added, so
 * the same days look empty to other tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telmetec.Colors;
using Telmetec.OLEDB;
using Telmetec.xControls;
using Xunit;

namespace Calendar.Tests
{
    /// <summary>
    /// Special days, the day's image, public holidays and worked hours, each through its form opened
    /// from frm_Main's menus; dates of November 2032, which no other test uses.
    /// </summary>
    public class SpecialTests
    {
        public SpecialTests()
        {
            // xUnit builds a new instance for every test, so Init runs before each one.
            TestApp.Init();
        }

        /// <summary>Selects this_Date, drawn in the month view, as a click on its cell does.</summary>
        private static void Select(DateTime this_Date)
        {
            // Redrawing the weeks around this_Date is what the menu commands that follow act on;
            // like every use of Globals.My here, it goes through TestApp.Run.
            TestApp.Run(() => Globals.My.myDrawDates.Draw_Dates_Weeks(this_Date));
        }

        /// <summary>
        /// Compares only the date part. First throws when the date is not among the drawn days, so
        /// callers draw or select the date before reading its cell.
        /// </summary>
        private static xPanelDay Cell(DateTime this_Date) => Globals.My.listDays.First(d => d.myDate.Date == this_Date).myShapeItems;

        /// <summary>
        /// With searchAllChildren set, Find also looks inside nested containers. A missing name
        /// makes [0] throw and a control of another type makes the cast throw, so a renamed control
        /// fails the test at once.
        /// </summary>
        private static T C<T>(Form this_Form, string this_Name) where T : Control => (T)this_Form.Controls.Find(this_Name, true)[0];

        private static void Ok(Form this_Form) => C<Button>(this_Form, "btn_Ok").PerformClick();

        /// <summary>
        /// Returns the single special stored for a yyyyMMdd date. Single throws when the date holds
        /// two, and also on an empty list. When the lookup leaves the list null, the default value
        /// is returned instead; its string fields are null, which is what the checks for a removed
        /// record expect.
        /// </summary>
        private static cls_OLEDB.Struct_Special Special(string this_Date)
        {
            Globals.My.myOleDB.Special_GetRecords_by_Date(this_Date, out IList<cls_OLEDB.Struct_Special> list);
            return list?.Single() ?? default(cls_OLEDB.Struct_Special);
        }

        /// <summary>
        /// The half-day items set the codes R and T. The cell shows them as "&lt;R/T&gt;" before
        /// the title and paints the afternoon in its own colour. Switching the afternoon off and
        /// giving a whole-day code turns the text into "[ V ]".
        /// </summary>
        [Fact]
        public void Special_with_a_code_for_the_morning_and_the_afternoon_is_drawn_split_then_edited_to_a_whole_day_code_and_colour()
        {
            var dt = new DateTime(2032, 11, 2);
            Select(dt);
            // The New item acts on the selected day. The second lambda fills the opened
            // frm_Spécial and confirms it.
            TestApp.Modal<frm_Spécial>(() => TestApp.Menu("mnu_Edit_Special_New").PerformClick(), f =>
            {
                C<TextBox>(f, "txt_Titre").Text = "Formation";
                C<CheckBox>(f, "chk_AM").Checked = true;
                C<ComboBox>(f, "cbo_AM").SelectedItem = "R) Récup";
                C<CheckBox>(f, "chk_PM").Checked = true;
                C<ComboBox>(f, "cbo_PM").SelectedItem = "T) 4/5";
                Ok(f);
            });
            TestApp.Run(() =>
            {
                var s = Special("20321102");
                // string.Join writes the booleans as True and False. The fields are the title,
                // then code, colour and border for the morning and for the afternoon, then the
                // Outlook flag, which stays False.
                Assert.Equal("Formation R #C0FFC0 True T #FFE0C0 True False", string.Join(" ", s._Objet, s._Code_AM, s._Color_AM, s._Border_AM, s._Code_PM, s._Color_PM, s._Border_PM, s._Outlook));
                // With only half-day codes, both codes, morning first, go in angle brackets before
                // the title.
                Assert.Equal("<R/T> - Formation", Cell(dt)._Text);
                Assert.True(Cell(dt)._Display_AM && Cell(dt)._Display_PM);
                // Colours are compared through ToArgb because Color equality also compares whether
                // a colour is named, so a named colour and the same ARGB value read back would
                // differ.
                Assert.Equal(cls_Color.cColor_OrangePastel.ToArgb(), Cell(dt)._BackColor_PM.ToArgb());
            });
            // Reopened from the day's context menu: the stored special is shown; the afternoon is
            // switched off, the whole day gets a code, the morning a colour picked from its list.
            TestApp.Modal<frm_Spécial>(() => TestApp.Menu("mnu_Event_Spécial_Action").PerformClick(), f =>
            {
                // The reopened dialog shows the stored code as the full text of its list item.
                Assert.Equal("R) Récup", C<ComboBox>(f, "cbo_AM").Text);
                C<CheckBox>(f, "chk_PM").Checked = false;
                C<ComboBox>(f, "cbo_AMPM").SelectedItem = "V) Congé";
                // Index 0 is the entry with no code, as the empty morning code checked below
                // shows.
                C<ComboBox>(f, "cbo_AM").SelectedIndex = 0;
                var cp = C<xSplitButtonColorPicker>(f, "cpColorBack_AM");
                // First throws if no item of the picker's menu has that back colour. The morning
                // colour checked below is the one this item sets.
                cp._DropDownOpenMenu.Items.OfType<ToolStripMenuItem>().First(i => i.BackColor.ToArgb() == cls_Color.cColor_MauvePastel.ToArgb()).PerformClick();
                Ok(f);
            });
            TestApp.Run(() =>
            {
                var s = Special("20321102");
                // The double spaces come from the empty codes. The morning keeps its colour
                // without a code, and the afternoon, switched off, has no code and the border
                // None.
                Assert.Equal("V #C0FFC0  #C0C0FF  None False", string.Join(" ", s._Code_AMPM, s._Color, s._Code_AM, s._Color_AM, s._Code_PM, s._Color_PM, s._Border_PM));
                // A whole-day code replaces the half-day codes in the text, in square brackets.
                Assert.Equal("[ V ] - Formation", Cell(dt)._Text);
                // The cell's main back colour is the one of the whole day.
                Assert.Equal(cls_Color.cColor_VertPastel.ToArgb(), Cell(dt)._BackColor.ToArgb());
                Assert.False(Cell(dt)._Display_PM);
            });
            // Reopened and saved unchanged: the morning keeps the colour it has without a code.
            TestApp.Modal<frm_Spécial>(() => TestApp.Menu("mnu_Event_Spécial_Action").PerformClick(), f => Ok(f));
            // Saving again does not clear the colour of a morning that has no code.
            TestApp.Run(() => Assert.Equal("#C0C0FF", Special("20321102")._Color_AM));
        }

        [Fact]
        public void Special_copied_or_cut_from_the_menus_is_pasted_onto_another_day_and_Effacer_then_OK_deletes_it()
        {
            var dt = new DateTime(2032, 11, 15);
            // The record is added straight through myOleDB, and its returned bool is asserted, so
            // the test starts from a known special on the 15th.
            TestApp.Run(() => Assert.True(Globals.My.myOleDB.Special_AddRecord(new cls_OLEDB.Struct_Special
            { _SystemKey = cls_SystemKey.NewKey(), _DateStart = "20321115", _Objet = "Stage", _Code_AMPM = "Z", _Color = "#C0C0FF", _Color_AM = "", _Color_PM = "" })));
            // First round: the Edit menu copies from the 15th to the 16th. Second round: the day's
            // context menu cuts from the 16th and pastes on the 17th. So the 15th keeps the
            // special, the 16th loses it and the 17th gets it.
            foreach (var (iFrom, sCopy, iTo, sPaste) in new[] { (0, "mnu_Edit_Special_Copy", 1, "mnu_Edit_Special_Paste"), (1, "mnu_Event_Spécial_EditCut", 2, "mnu_Event_Spécial_EditPaste") })
            {
                Select(dt.AddDays(iFrom));
                TestApp.Run(() => TestApp.Menu(sCopy).PerformClick());
                Select(dt.AddDays(iTo));
                TestApp.Run(() => TestApp.Menu(sPaste).PerformClick());
            }
            TestApp.Run(() =>
            {
                // The null for the 16th is the default value returned by Special, showing that the
                // cut removed the record.
                Assert.Equal(new[] { "Stage", null, "Stage" }, new[] { "20321115", "20321116", "20321117" }.Select(d => Special(d)._Objet));
                Assert.Equal("[ Z ] - Stage", Cell(dt.AddDays(2))._Text);
            });
            // The last Select left the 17th selected, so New opens the dialog filled with the
            // special pasted there instead of a blank one.
            TestApp.Modal<frm_Spécial>(() => TestApp.Menu("mnu_Edit_Special_New").PerformClick(), f =>
            {
                Assert.Equal("Stage", C<TextBox>(f, "txt_Titre").Text);
                C<Button>(f, "btn_Delete").PerformClick();
                Ok(f);
            });
            TestApp.Run(() =>
            {
                // A null key means Special found no record for the date, so Effacer followed by OK
                // deleted it.
                Assert.Null(Special("20321117")._SystemKey);
                Assert.Equal("", Cell(dt.AddDays(2))._Text);
            });
        }

        [Fact]
        public void Special_dialog_on_a_day_holding_two_specials_says_so_and_closes_unfilled()
        {
            var dt = new DateTime(2032, 11, 20);
            TestApp.Run(() =>
            {
                foreach (string sObjet in new[] { "Stage", "Cours" })
                {
                    Assert.True(Globals.My.myOleDB.Special_AddRecord(new cls_OLEDB.Struct_Special
                    { _SystemKey = cls_SystemKey.NewKey(), _DateStart = "20321120", _Objet = sObjet, _Color = "", _Color_AM = "", _Color_PM = "" }));
                }
            });
            Select(dt);
            // bOpen can only become true if the inner watch sees the dialog still without a
            // DialogResult. The test requires that this never happens.
            bool bMessage = false, bOpen = false;
            // Starts as a no-op, so calling it after the menu click is harmless when the message
            // never came and the inner watch was never set.
            Action stopOpen = () => { };
            // Watch returns an action that ends the watch. Here it waits for a form with the given
            // message text and presses its OK button.
            Action stopMessage = TestApp.Watch<Form>(f =>
            {
                bMessage = true;
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                // Still open after its message, the unfilled dialog would be left to an OK that
                // reads its empty lists: it is cancelled here.
                stopOpen = TestApp.Watch<frm_Spécial>(d =>
                {
                    bOpen = d.DialogResult == DialogResult.None;
                    C<Button>(d, "btn_Cancel").PerformClick();
                });
            }, "Zut, ça ne marche pas !");
            TestApp.Run(() => TestApp.Menu("mnu_Edit_Special_New").PerformClick());
            // Both watches are ended before the assertions, so they stop handling forms that later
            // tests open.
            stopMessage();
            stopOpen();
            Assert.True(bMessage);
            Assert.False(bOpen);
            TestApp.Run(() =>
            {
                // Both records added above are deleted, so the 20th is left with no special.
                Globals.My.myOleDB.Special_GetRecords_by_Date("20321120", out IList<cls_OLEDB.Struct_Special> list);
                foreach (var s in list)
                {
                    Globals.My.myOleDB.Special_DeleteRecord(s);
                }
            });
        }

        [Fact]
        public void DayImage_of_the_images_folder_is_previewed_and_drawn_in_that_day_of_every_year_with_its_alignment_and_zoom()
        {
            var dt = new DateTime(2032, 11, 3);
            // The file goes into the folder the program lists images from.
            string sFile = TestApp.Run(() => Path.Combine(Globals.My.App.Path("images"), "soleil.png").Replace('\\', '/'));
            // A blank 16×16 PNG is enough to give the combo box a file to list and the preview
            // something to load.
            using (var b = new Bitmap(16, 16))
            {
                b.Save(sFile, ImageFormat.Png);
            }
            Select(dt);
            TestApp.Modal<frm_DayImage>(() => TestApp.Menu("mnu_Event_ImageDuJour").PerformClick(), f =>
            {
                C<ComboBox>(f, "cbo_Image").SelectedItem = "soleil.png";
                // Choosing the item loads the picture into the preview panel before anything is
                // saved.
                Assert.NotNull(C<xPanel>(f, "sha_Preview")._Image);
                C<RadioButton>(f, "opt_Alignment_TopLeft").Checked = true;
                C<NumericUpDown>(f, "nud_Zoom").Value = 50;
                C<TextBox>(f, "txt_Info").Text = "Soleil";
                Ok(f);
            });
            TestApp.Run(() =>
            {
                // The image is stored under month and day only, with no year. That is why it is
                // drawn on 3 November of 2032 and of 2033 alike.
                Globals.My.myOleDB.DaysImage_GetRecord_by_Date("1103", out IList<cls_OLEDB.Struct_DayImage> list);
                var m = list.Single();
                Assert.Equal("soleil.png TopLeft 50 Soleil", string.Join(" ", m._Image, m._Alignment, m._ScaleFit, m._Info));
                foreach (var d in new[] { dt, dt.AddYears(1) })
                {
                    // Each date is drawn first, because Cell only finds days of the current
                    // drawing.
                    Globals.My.myDrawDates.Draw_Dates_Weeks(d);
                    Assert.NotNull(Cell(d)._Image);
                    // The alignment chosen by its radio button and the zoom of 50 reach the drawn
                    // cell unchanged.
                    Assert.Equal((ContentAlignment.TopLeft, 50), (Cell(d)._ImageAlign, Cell(d)._ImageSizeFit));
                }
            });
            // The loop last drew 2033, so the day is selected again for the menu to act on 2032.
            Select(dt);
            TestApp.Modal<frm_DayImage>(() => TestApp.Menu("mnu_Event_ImageDuJour").PerformClick(), f =>
            {
                Assert.Equal("soleil.png", C<ComboBox>(f, "cbo_Image").Text);
                C<Button>(f, "btn_Delete").PerformClick();
                Ok(f);
            });
            TestApp.Run(() => Assert.Null(Cell(dt)._Image));
            // The picture file is removed so the images folder is left as it was.
            File.Delete(sFile);
        }

        /// <summary>
        /// rdo_MMDD, the default, makes the holiday yearly; rdo_YYYYMMDD limits it to that one
        /// date.
        /// </summary>
        private static void DayOff(DateTime this_Date, string this_Info, string this_Type = "rdo_MMDD")
        {
            Select(this_Date);
            TestApp.Modal<frm_DayOff>(() => TestApp.Menu("mnu_Event_JourFérié").PerformClick(), f =>
            {
                C<TextBox>(f, "txt_Info").Text = this_Info;
                C<RadioButton>(f, this_Type).Checked = true;
                Ok(f);
            });
        }

        [Fact]
        public void DayOff_yearly_or_on_that_date_only_colours_the_day_as_a_holiday_with_its_name()
        {
            var dt = new DateTime(2032, 11, 3);
            DayOff(dt, "Fête locale");
            DayOff(dt.AddDays(1), "Pont", "rdo_YYYYMMDD");
            TestApp.Run(() =>
            {
                // 3 November is yearly, so it shows its name in 2032 and 2033. 4 November is for
                // 2032 only, so in 2033 it has no name and the gray of an ordinary day.
                foreach (var (d, sName) in new[] { (dt, "(Fête locale)"), (dt.AddDays(1), "(Pont)"), (dt.AddYears(1), "(Fête locale)"), (dt.AddYears(1).AddDays(1), null) })
                {
                    Globals.My.myDrawDates.Draw_Dates_Weeks(d);
                    var day = Globals.My.listDays.First(x => x.myDate.Date == d);
                    Assert.Equal(sName != null ? cls_Color.cColor_RougePastel : Globals.My.Color_NoneGray, day.myShapeItems._BackColor);
                    // With no holiday, "?" serves as a suffix the label must not end with, so the
                    // check only requires that no name ends the label.
                    Assert.Equal(sName != null, day.myShapeDate._Labels[0]._Text.EndsWith(sName ?? "?"));
                }
            });
            // Other tests count the days off: an empty name removes them.
            DayOff(dt, " ");
            DayOff(dt.AddDays(1), " ");
        }

        private static void Type(DataGridView this_Grid, int this_Row, int this_Col, string this_Text)
        {
            // Setting CurrentCell first makes BeginEdit open the editor on that cell.
            // BeginEdit(true) selects its content.
            this_Grid.CurrentCell = this_Grid.Rows[this_Row].Cells[this_Col];
            this_Grid.BeginEdit(true);
            this_Grid.EditingControl.Text = this_Text;
            // EndEdit commits the text, so the form's handlers for a committed edit run as they
            // would after typing.
            this_Grid.EndEdit();
        }

        /// <summary>
        /// The new row is skipped. string.Join writes a null cell value as an empty string, hence
        /// the trailing spaces of a row with no comment.
        /// </summary>
        private static string Rows(DataGridView this_Grid) => string.Join("|", this_Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
            .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));

        /// <summary>
        /// "8h30" to "12h15" is shown as 8:30 to 12:15 for 03:45, and 13.00 to 17:30 for 04:30. "9"
        /// gives no duration. The total is 3:45 + 4:30 = 08:15.
        /// </summary>
        [Fact]
        public void Hours_typed_give_each_duration_and_the_total_are_kept_in_T_TW_and_shown_again_for_that_day()
        {
            var dt = new DateTime(2032, 11, 10);
            Select(dt);
            TestApp.Modal<frm_TW>(() => TestApp.Menu("mnu_Edit_Hours").PerformClick(), f =>
            {
                var g = C<DataGridView>(f, "grd_Heures");
                Type(g, 0, 0, "8h30");
                Type(g, 0, 1, "12h15");
                Type(g, 0, 3, "Chez Hugo");
                Type(g, 1, 0, "13.00");
                Type(g, 1, 1, "17:30");
                // An hour without its minutes gives no duration and leaves the total alone.
                Type(g, 2, 0, "9");
                Type(g, 2, 1, "10:00");
                Assert.Equal("8:30 12:15 03:45 Chez Hugo|13.00 17:30 04:30 |9 10:00  ", Rows(g));
                Assert.Equal("Total = 08:15", C<Label>(f, "lbl_Total").Text);
                Ok(f);
            });
            TestApp.Run(() =>
            {
                Globals.My.myOleDB.TW_GetRecords_by_Date("20321110", out IList<cls_OLEDB.Struct_TW> list);
                // The records come back with "13.00" first, then "8:30", then "9". That is the
                // text order of their start times, not clock order, and the empty duration of the
                // third row is kept.
                Assert.Equal("13.00-17:30=04:30 |8:30-12:15=03:45 Chez Hugo|9-10:00= ", string.Join("|", list.Select(t => t._TimeStart + "-" + t._TimeEnd + "=" + t._TimeTotal + " " + t._Comment)));
                // A day holding worked hours shows "%" as its first label.
                Assert.Equal("%", Cell(dt)._Labels[0]._Text);
            });
            // The dialog reopened from the day's context menu lists the rows in the stored order
            // with the same total, and Cancel leaves them as they are.
            TestApp.Modal<frm_TW>(() => TestApp.Menu("mnu_Event_Hours").PerformClick(), f =>
            {
                Assert.Equal("13.00 17:30 04:30 |8:30 12:15 03:45 Chez Hugo|9 10:00  ", Rows(C<DataGridView>(f, "grd_Heures")));
                Assert.Equal("Total = 08:15", C<Label>(f, "lbl_Total").Text);
                C<Button>(f, "btn_Cancel").PerformClick();
            });
        }
    }
}
