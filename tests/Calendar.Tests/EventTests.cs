/*
 * Drives event and birthday editing end to end on the running calendar. Each scenario selects a
 * day of the month grid and opens frm_Event, frm_Occurrence or frm_CopyPaste through a menu. It
 * fills and confirms the form inside TestApp.Modal, then reads the records back through Events and
 * the drawn shapes through Drawn. Select must run before Drawn or before a click on an item,
 * because Drawn only finds days that Draw_Dates_Weeks put into listDays. Dialogs opened from
 * inside a modal form are served by TestApp.Watch or Answer, which must be armed before the click
 * that shows them. The scenarios use separate days, and the exact counts and Single lookups rely
 * on that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telmetec.Errors;
using Telmetec.OLEDB;
using Telmetec.xControls;
using Xunit;

namespace Calendar.Tests
{
    /// <summary>
    /// Events and birthdays through the menus, frm_Event, frm_Occurrence and frm_CopyPaste, on days of 2031.
    /// The summary message after OK is turned off (a MessageBox cannot be pressed here).
    /// </summary>
    public class EventTests : IDisposable
    {
        /// <summary>
        /// Value of Option_View_Messages before the constructor cleared it; Dispose puts it back.
        /// </summary>
        private readonly bool _bMessages;

        /// <summary>
        /// xUnit builds a new instance for each test and calls Dispose after it, so the option is
        /// off during every test of the class and restored afterwards.
        /// </summary>
        public EventTests()
        {
            TestApp.Init();
            _bMessages = TestApp.Run(() => Globals.My.Option_View_Messages);
            TestApp.Run(() => Globals.My.Option_View_Messages = false);
        }

        public void Dispose()
        {
            TestApp.Run(() => Globals.My.Option_View_Messages = _bMessages);
        }

        /// <summary>
        /// Searches the whole control tree under this_Parent, nested containers included. Single
        /// throws when the name matches no control or more than one, and the cast throws when the
        /// type differs.
        /// </summary>
        private static T Ctl<T>(Control this_Parent, string this_Name) where T : Control
        {
            return (T)this_Parent.Controls.Find(this_Name, true).Single();
        }

        private static void Select(DateTime this_Day)
        {
            // Draw_Dates_Weeks rebuilds listDays around this_Day first, so the index handed to
            // Select_Current_Day is looked up in the new grid, where FindIndex can find the day.
            Globals.My.myDrawDates.Draw_Dates_Weeks(this_Day);
            Globals.My.myCurrentDate.Select_Current_Day(Globals.My.listDays.FindIndex(d => d.myDate.Date == this_Day));
        }

        private static IList<PictureBox> Drawn(DateTime this_Day)
        {
            // Single throws unless this_Day is in the current grid, so a Select of that day or a
            // nearby one must come first. Only the PictureBox children of the day's myShapeItems
            // are returned, which is how events and birthdays are drawn.
            return Globals.My.listDays.Single(d => d.myDate.Date == this_Day).myShapeItems.Controls.OfType<PictureBox>().ToList();
        }

        private static IList<cls_OLEDB.Struct_Event> Events(DateTime this_Day)
        {
            IList<cls_OLEDB.Struct_Event> lEvents;
            // Reads the day by its yyyyMMdd key, e.g. 20310312. A null list comes back empty, so
            // callers can count on it or call Single on it.
            Globals.My.myOleDB.Event_GetRecords_by_Date(this_Day.ToString("yyyyMMdd"), out lEvents);
            return lEvents ?? new List<cls_OLEDB.Struct_Event>();
        }

        /// <summary>Picks this_Color in the picker's menu, as a click on it does.</summary>
        private static void Pick(Form this_Form, string this_Picker, Color this_Color)
        {
            // Colours are compared by ToArgb because Color equality also compares the name, so
            // Color.Red would not equal a menu colour built from the same values. First throws if
            // the menu has no item of that colour.
            Ctl<xSplitButtonColorPicker>(this_Form, this_Picker)._DropDownOpenMenu.Items.OfType<ToolStripMenuItem>()
                .First(i => i.BackColor.ToArgb() == this_Color.ToArgb()).PerformClick();
        }

        private static void Check(Form this_Form, params string[] this_Boxes)
        {
            // Only ticks boxes: a box already ticked stays so, and none is ever cleared.
            foreach (string s in this_Boxes) Ctl<CheckBox>(this_Form, s).Checked = true;
        }

        private static void Ok(Form this_Form)
        {
            Ctl<Button>(this_Form, "btn_Ok").PerformClick();
        }

        /// <summary>Whether the drawn item has a pixel of this_Color (its alpha aside: edges are smoothed).</summary>
        private static bool Has(PictureBox this_Pic, Color this_Color)
        {
            var bmp = (Bitmap)this_Pic.Image;
            // Walks every pixel row by row, with index i giving x = i % Width and y = i / Width.
            // Or-ing with -16777216 (0xFF000000) forces alpha to 255, so a smoothed edge pixel
            // 0x80FF0000 reads as 0xFFFF0000 and matches opaque Red. this_Color must itself be
            // opaque to match.
            return Enumerable.Range(0, bmp.Width * bmp.Height).Any(i => (bmp.GetPixel(i % bmp.Width, i / bmp.Width).ToArgb() | -16777216) == this_Color.ToArgb());
        }

        [Fact]
        public void New_event_keeps_every_field_and_is_drawn_in_its_colours_and_an_anniversary_comes_back_every_year()
        {
            TestApp.Run(() => Select(new DateTime(2031, 3, 12)));
            Color cPink = ColorTranslator.FromHtml("#FFC0C0");
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Edit_Event_New").PerformClick(), f =>
            {
                f.Controls["txt_Objet"].Text = "Dentiste";
                Check(f, "chk_Heures", "chk_Alarme", "chk_Alarme_Heure", "chk_Style_Gras", "chk_Style_Bordure");
                Ctl<TextBox>(f, "txt_Date_Début_HH").Text = "09";
                Ctl<TextBox>(f, "txt_Date_Début_MM").Text = "15";
                Ctl<TextBox>(f, "txt_Date_Fin_HH").Text = "10";
                Ctl<TextBox>(f, "txt_Date_Fin_MM").Text = "45";
                Ctl<ComboBox>(f, "cbo_Alarme").Text = "2";
                Ctl<TextBox>(f, "txt_Alarme_HH").Text = "08";
                Ctl<TextBox>(f, "txt_Alarme_MM").Text = "30";
                Pick(f, "cp_ColorBack", cPink);
                Pick(f, "cp_ColorText", Color.Blue);
                Pick(f, "cp_ColorBorder", Color.Red);
                // frm_Icons opens modally from xbtn_Icon, so its handler is registered before that
                // click. The handler presses the first icon button.
                TestApp.Watch<frm_Icons>(i => Ctl<Button>(i, "btn_Icon_01").PerformClick());
                Ctl<Button>(f, "xbtn_Icon").PerformClick();
                f.Controls["txt_Info"].Text = "Apporter la carte";
                f.Controls["txt_URL"].Text = "https://example.org/rdv";
                Ok(f);
            });
            TestApp.Run(() =>
            {
                var e = Events(new DateTime(2031, 3, 12)).Single(x => x._Objet == "Dentiste");
                // Times as typed; the alarm stored as day count and time (2,08:30) with its day
                // two days before 12 March (20310310); then the two style codes, the named colours
                // by name and the pink by its hex value.
                Assert.Equal("E 09:15-10:45 2,08:30 20310310 {b}{g} Blue #FFC0C0 Red Apporter la carte https://example.org/rdv",
                    string.Join(" ", e._Code, e._TimeStart + "-" + e._TimeEnd, e._Alarm, e._DateAlarm, e._Style, e._ColorText, e._ColorBack, e._ColorBorder, e._Info, e._Url));
                Assert.EndsWith(",u", e._Icon);
                // The drawn shape carries the record's system key in Tag, which ties it to e.
                var pic = Drawn(new DateTime(2031, 3, 12)).Single(p => (string)p.Tag == e._SystemKey);
                Assert.StartsWith(Globals.My.cCode_NewControl_Event, pic.Name);
                // Each of the back, text and border colours must show somewhere in the bitmap.
                Assert.True(Has(pic, cPink) && Has(pic, Color.Blue) && Has(pic, Color.Red));

                // An anniversary made from the day's menu shows on its day in later years.
                Select(new DateTime(2031, 9, 10));
            });
            // The day's own context menu, here with cbo_Code set to Anniversaire.
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Event_Normal_Nouveau").PerformClick(), f =>
            {
                Ctl<ComboBox>(f, "cbo_Code").SelectedItem = "Anniversaire";
                f.Controls["txt_Objet"].Text = "Anniversaire de Léa";
                Ok(f);
            });
            TestApp.Run(() =>
            {
                var b = Events(new DateTime(2031, 9, 10)).Single(x => x._Objet == "Anniversaire de Léa");
                // Code B and an end date equal to the day it was made on.
                Assert.Equal("B20310910", b._Code + b._DateEnd);
                Select(new DateTime(2033, 9, 10));
                // Two years later the same record is still drawn on 10 September, under the
                // birthday prefix.
                Assert.StartsWith(Globals.My.cCode_NewControl_Birthday, Drawn(new DateTime(2033, 9, 10)).Single(p => (string)p.Tag == b._SystemKey).Name);
            });
        }

        [Fact]
        public void An_anniversary_in_December_is_drawn_in_the_view_that_runs_into_January()
        {
            TestApp.Run(() => Select(new DateTime(2031, 12, 16)));
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Event_Normal_Nouveau").PerformClick(), f =>
            {
                Ctl<ComboBox>(f, "cbo_Code").SelectedItem = "Anniversaire";
                f.Controls["txt_Objet"].Text = "Anniversaire de Noé";
                Ok(f);
            });
            TestApp.Run(() =>
            {
                string sKey = Events(new DateTime(2031, 12, 16)).Single(x => x._Objet == "Anniversaire de Noé")._SystemKey;
                Select(new DateTime(2031, 12, 16));
                // Assert.Single needs exactly one shape for the key: once in the year it was made
                // and once in the view of the following December.
                Assert.Single(Drawn(new DateTime(2031, 12, 16)), p => (string)p.Tag == sKey);
                Select(new DateTime(2032, 12, 16));
                Assert.Single(Drawn(new DateTime(2032, 12, 16)), p => (string)p.Tag == sKey);
            });
        }

        [Fact]
        public void A_new_event_ends_on_its_own_day_after_another_event_was_opened_for_Modifier()
        {
            // dtOld holds the event opened for Modifier; dtNew, 8 days later, is the day the new
            // event is made on.
            DateTime dtOld = new DateTime(2031, 11, 4), dtNew = new DateTime(2031, 11, 12);
            string sKey = cls_SystemKey.NewKey();
            TestApp.Run(() =>
            {
                // The record is written straight to the database, and Select then draws it so its
                // shape can be clicked.
                Globals.My.myOleDB.Event_AddRecord(new cls_OLEDB.Struct_Event
                {
                    _SystemKey = sKey, _Code = "E", _DateStart = dtOld.ToString("yyyyMMdd"), _DateEnd = dtOld.ToString("yyyyMMdd"), _TimeStart = "",
                    _TimeEnd = "", _Objet = "Banque", _Info = "", _Alarm = "", _Style = ""
                });
                Select(dtOld);
                // A left MouseUp on the shape, as a click does, makes it the item that
                // mnu_Event_Normal_Modifier acts on.
                Globals.My.frmMain_Handler.Event_MouseUp(Drawn(dtOld).Single(p => (string)p.Tag == sKey), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            });
            // The event is opened in frm_Event for Modifier and closed with Cancel, so nothing is
            // saved.
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Event_Normal_Modifier").PerformClick(), f => Ctl<Button>(f, "btn_Cancel").PerformClick());
            TestApp.Run(() => Select(dtNew));
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Event_Normal_Nouveau").PerformClick(), f =>
            {
                f.Controls["txt_Objet"].Text = "Notaire";
                Check(f, "chk_Répéter");
                Ctl<TextBox>(f, "txt_Répéter_Tous_Les").Text = "1";
                Ctl<ComboBox>(f, "cbo_Répéter_Tous_Les").SelectedItem = "jour";
                Ok(f);
            });
            // The daily repeat keeps the default end date, which must be the new day 20311112 and
            // not the day of the event opened before.
            Assert.Equal("20311112", TestApp.Run(() => Events(dtNew).Single(x => x._Objet == "Notaire")._DateEnd));
        }

        /// <summary>Modifier on the event drawn on this_Day, for that day alone or (this_Tous) the series.</summary>
        private static void Modify(DateTime this_Day, string this_Old, bool this_Tous, string this_Objet)
        {
            TestApp.Run(() =>
            {
                // Selects the day and takes the first record titled this_Old there. Its shape is
                // clicked so that Modifier acts on it.
                Select(this_Day);
                string sKey = Events(this_Day).First(x => x._Objet == this_Old)._SystemKey;
                Globals.My.frmMain_Handler.Event_MouseUp(Drawn(this_Day).Single(p => (string)p.Tag == sKey), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            });
            // Modifier on an event of a series opens frm_Occurrence first. rdo_Tous checked picks
            // the series; unchecked, that one day.
            TestApp.Modal<frm_Occurrence>(() => TestApp.Menu("mnu_Event_Normal_Modifier").PerformClick(), o =>
            {
                Ctl<RadioButton>(o, "rdo_Tous").Checked = this_Tous;
                // OK of frm_Occurrence opens frm_Event modally, so the handler that retitles and
                // confirms it is armed before Ok(o).
                TestApp.Watch<frm_Event>(f => { f.Controls["txt_Objet"].Text = this_Objet; Ok(f); });
                Ok(o);
            });
        }

        private static string Series(params int[] this_Days)
        {
            // For each June 2031 day, the titles are sorted and joined by commas, each with * when
            // _SerieID is set. The days are joined by " | ". E.g. Series(2, 9) with Loyer and
            // Piano on the 2nd gives "Loyer*, Piano* | Piano*".
            return string.Join(" | ", this_Days.Select(d => string.Join(", ", Events(new DateTime(2031, 6, d)).OrderBy(x => x._Objet)
                .Select(x => x._Objet + (string.IsNullOrEmpty(x._SerieID) ? "" : "*")))));
        }

        [Fact]
        public void Repeating_event_makes_its_series_Modifier_changes_one_day_or_the_series_and_Supprimer_deletes()
        {
            TestApp.Run(() => Select(new DateTime(2031, 6, 2)));
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Event_Normal_Nouveau").PerformClick(), f =>
            {
                f.Controls["txt_Objet"].Text = "Piano";
                Check(f, "chk_Répéter");
                Ctl<TextBox>(f, "txt_Répéter_Tous_Les").Text = "1";
                // Every 1 semaine from 2 June up to 23 June: occurrences on 2, 9, 16 and 23.
                Ctl<ComboBox>(f, "cbo_Répéter_Tous_Les").SelectedItem = "semaine";
                Ctl<DateTimePicker>(f, "dtp_Date_Fin").Value = new DateTime(2031, 6, 23);
                Ok(f);
            });
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Event_Normal_Nouveau").PerformClick(), f =>
            {
                f.Controls["txt_Objet"].Text = "Loyer";
                Check(f, "chk_Répéter");
                // Chaque with "02 du mois" repeats on the 2nd of each month up to 2 August.
                Ctl<ComboBox>(f, "cbo_Répéter").SelectedItem = "Chaque";
                Ctl<ComboBox>(f, "cbo_Répéter_Chaque").SelectedItem = "02 du mois";
                Ctl<DateTimePicker>(f, "dtp_Date_Fin").Value = new DateTime(2031, 8, 2);
                Ok(f);
            });
            TestApp.Run(() =>
            {
                // Both events carry the series mark on every occurrence.
                Assert.Equal("Loyer*, Piano* | Piano* | Piano* | Piano*", Series(2, 9, 16, 23));
                // The end day 2 August is included, with exactly one occurrence.
                Assert.Equal(1, Events(new DateTime(2031, 8, 2)).Count(x => x._Objet == "Loyer"));
                // Across 3 June and 2 July taken together, exactly one Loyer exists.
                Assert.Single(Events(new DateTime(2031, 6, 3)).Concat(Events(new DateTime(2031, 7, 2))), x => x._Objet == "Loyer");
            });

            // That day alone leaves the series; the series then comes back on it beside it.
            Modify(new DateTime(2031, 6, 9), "Piano", false, "Examen");
            // 9 June lost its star: under its new title it is outside the series.
            Assert.Equal("Loyer*, Piano* | Examen | Piano* | Piano*", TestApp.Run(() => Series(2, 9, 16, 23)));
            // A series change made from 16 June renames 16 and 23 to Cours, while 2 June keeps
            // Piano*.
            Modify(new DateTime(2031, 6, 16), "Piano", true, "Cours");
            Assert.Equal("Loyer*, Piano* | Examen | Cours* | Cours*", TestApp.Run(() => Series(2, 9, 16, 23)));
            Modify(new DateTime(2031, 6, 2), "Piano", true, "Cours");
            // Made from 2 June, the change renames the whole series, and 9 June now holds a Cours*
            // occurrence next to the detached Examen.
            Assert.Equal("Cours*, Loyer* | Cours*, Examen | Cours* | Cours*", TestApp.Run(() => Series(2, 9, 16, 23)));

            // Supprimer always asks (MessageBox) first: the deletion below the question is run.
            TestApp.Run(() =>
            {
                // The record is deleted directly; only the series occurrence Cours* is left on 9
                // June.
                Globals.My.myOleDB.Event_DeleteRecord(Events(new DateTime(2031, 6, 9)).Single(x => x._Objet == "Examen"));
                Assert.Equal("Cours*", Series(9));
            });
        }

        /// <summary>Presses this_Button on the MessageBox shown next: under Mono, a modal form of the UI thread.</summary>
        private static void Answer(string this_Button)
        {
            // Polls from a separate thread because the click that shows the MessageBox does not
            // return until the box is answered. It must therefore be started before that click.
            // IsBackground keeps the thread from holding the process open.
            new System.Threading.Thread(() =>
            {
                // Up to 600 tries 100 ms apart, about a minute. Each try looks for a visible
                // MessageBoxForm inside TestApp.Run, and the loop stops once one was found and
                // pressed. If none appears in that time, the thread ends without pressing
                // anything.
                for (int i = 0; i < 600 && !TestApp.Run(() =>
                {
                    Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "MessageBoxForm");
                    // The & mnemonic marker is removed before comparing, so "&Yes" matches "Yes".
                    // First throws if no button matches.
                    m?.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == this_Button).PerformClick();
                    return m != null;
                }); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }) { IsBackground = true }.Start();
        }

        [Fact]
        public void A_repeat_count_of_0_steps_by_1_and_Supprimer_deletes_that_series()
        {
            DateTime dt = new DateTime(2031, 7, 7);
            TestApp.Run(() => Select(dt));
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Event_Normal_Nouveau").PerformClick(), f =>
            {
                f.Controls["txt_Objet"].Text = "Tisane";
                Check(f, "chk_Répéter");
                // A count of 0 with the day unit. The expected counts below show one occurrence
                // per day up to the end date two days later.
                Ctl<TextBox>(f, "txt_Répéter_Tous_Les").Text = "0";
                Ctl<ComboBox>(f, "cbo_Répéter_Tous_Les").SelectedItem = "jour";
                Ctl<DateTimePicker>(f, "dtp_Date_Fin").Value = dt.AddDays(2);
                Ok(f);
            });
            Func<string> tisane = () => string.Join(" ", Enumerable.Range(0, 4).Select(i => Events(dt.AddDays(i)).Count(x => x._Objet == "Tisane")));
            // One record on each of the three days of the series, and none on the day after.
            Assert.Equal("1 1 1 0", TestApp.Run(tisane));

            TestApp.Run(() =>
            {
                string sKey = Events(dt).Single(x => x._Objet == "Tisane")._SystemKey;
                Globals.My.frmMain_Handler.Event_MouseUp(Drawn(dt).Single(p => (string)p.Tag == sKey), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            });
            TestApp.Modal<frm_Occurrence>(() => TestApp.Menu("mnu_Event_Normal_Modifier").PerformClick(), o =>
            {
                Ctl<RadioButton>(o, "rdo_Tous").Checked = true;
                TestApp.Watch<frm_Event>(f =>
                {
                    // frm_Event, opened for the whole series, still shows the count as 0.
                    Assert.Equal("0", Ctl<TextBox>(f, "txt_Répéter_Tous_Les").Text);
                    // Armed before btn_Delete, whose confirmation MessageBox it answers with Yes.
                    Answer("Yes");
                    Ctl<Button>(f, "btn_Delete").PerformClick();
                });
                Ok(o);
            });
            // Every day of the series is now empty.
            Assert.Equal("0 0 0 0", TestApp.Run(tisane));
        }

        [Fact]
        public void Attribute_keeps_the_colours_and_style_under_a_name_that_fills_them_in_later()
        {
            TestApp.Run(() => Select(new DateTime(2031, 4, 8)));
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Event_Normal_Nouveau").PerformClick(), f =>
            {
                Pick(f, "cp_ColorBack", ColorTranslator.FromHtml("#FFC0C0"));
                Pick(f, "cp_ColorText", Color.Red);
                Check(f, "chk_Style_Italique", "chk_Style_Arrondi");
                // The naming dialog is matched by its title. It has a single TextBox, and its
                // AcceptButton confirms the name. The handler is armed before
                // mnu_Attribut_Ajouter, which opens the dialog.
                TestApp.Watch<Form>(i => { i.Controls.OfType<TextBox>().Single().Text = "Réunion 2031"; i.AcceptButton.PerformClick(); }, "Enregistrer un attribut");
                ((ToolStripMenuItem)Ctl<xSplitButton>(f, "xbtn_Attribut")._DropDownOpenMenu.Items["mnu_Attribut_Ajouter"]).PerformClick();
                // The event form is cancelled, yet the attribute saved through the menu must be
                // offered in the next form.
                Ctl<Button>(f, "btn_Cancel").PerformClick();
            });
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Event_Normal_Nouveau").PerformClick(), f =>
            {
                // Choosing the attribute fills in its saved style and colours, and the text colour
                // shows on txt_Objet.
                Ctl<ComboBox>(f, "cbo_Attributs").SelectedItem = "Réunion 2031";
                Assert.True(Ctl<CheckBox>(f, "chk_Style_Italique").Checked);
                Assert.Equal(Color.Red.ToArgb(), Ctl<TextBox>(f, "txt_Objet").ForeColor.ToArgb());
                f.Controls["txt_Objet"].Text = "Conseil";
                Ok(f);
            });
            TestApp.Run(() =>
            {
                // Single: the cancelled form saved nothing, so only this event exists on 8 April.
                var e = Events(new DateTime(2031, 4, 8)).Single();
                // The record keeps the attribute name, the text and back colours and the two style
                // codes.
                Assert.Equal("Réunion 2031 Red #FFC0C0 {i}{r}", string.Join(" ", e._Attribut, e._ColorText, e._ColorBack, e._Style));
            });
        }

        [Fact]
        public void Copied_event_lands_on_the_target_day_and_a_cut_one_leaves_its_first_day()
        {
            // Three consecutive days: A holds the original, B receives the copy, and C receives
            // the cut one.
            DateTime dtA = new DateTime(2031, 10, 6), dtB = dtA.AddDays(1), dtC = dtA.AddDays(2);
            TestApp.Run(() =>
            {
                string sA = dtA.ToString("yyyyMMdd");
                // The alarm is set on the day before A, so the result on C shows whether it
                // follows the event.
                Globals.My.myOleDB.Event_AddRecord(new cls_OLEDB.Struct_Event
                {
                    _SystemKey = cls_SystemKey.NewKey(), _Code = "E", _DateStart = sA, _DateEnd = sA, _TimeStart = "14:00", _TimeEnd = "15:00",
                    _Objet = "Garage", _Info = "", _Alarm = "1", _DateAlarm = dtA.AddDays(-1).ToString("yyyyMMdd"), _Style = "{g}", _ColorText = "Blue"
                });
                Select(dtA);
            });
            // Ok is passed as the form handler, so each frm_CopyPaste is only confirmed.
            TestApp.Modal<frm_CopyPaste>(() => TestApp.Menu("mnu_Edit_Event_Copy").PerformClick(), Ok);
            TestApp.Run(() => Select(dtB));
            TestApp.Modal<frm_CopyPaste>(() => TestApp.Menu("mnu_Edit_Event_Paste").PerformClick(), Ok);
            // The item cut here is the copy just pasted on B.
            TestApp.Modal<frm_CopyPaste>(() => TestApp.Menu("mnu_Event_Normal_EditCut").PerformClick(), Ok);
            TestApp.Run(() => Select(dtC));
            TestApp.Modal<frm_CopyPaste>(() => TestApp.Menu("mnu_Event_Normal_EditPaste").PerformClick(), f =>
            {
                // Pasting a cut event offers Déplacer on the OK button.
                Assert.Equal("Déplacer", f.Controls["btn_Ok"].Text);
                Ok(f);
            });
            TestApp.Run(() =>
            {
                // A still holds the original with its time, style, colour and alarm.
                Assert.Equal("Garage 14:00 {g} Blue 1", string.Join(" ", Events(dtA).Select(x => x._Objet + " " + x._TimeStart + " " + x._Style + " " + x._ColorText + " " + x._Alarm)));
                Assert.Empty(Events(dtB));
                var c = Events(dtC).Single();
                // The alarm moved with the event and is still one day ahead, now of C.
                Assert.Equal("Garage " + dtC.AddDays(-1).ToString("yyyyMMdd"), c._Objet + " " + c._DateAlarm);
                // The cell of B is drawn empty, and the only shape on C is the moved record.
                Assert.Empty(Drawn(dtB));
                Assert.Equal(c._SystemKey, Drawn(dtC).Single().Tag);
            });
        }

        [Fact]
        public void Empty_title_or_a_reminder_day_count_that_is_not_a_number_is_marked_and_nothing_is_saved()
        {
            DateTime dt = new DateTime(2031, 5, 20);
            TestApp.Run(() => Select(dt));
            TestApp.Modal<frm_Event>(() => TestApp.Menu("mnu_Edit_Event_New").PerformClick(), f =>
            {
                // errorProvider is private to frm_Event, so it is read by reflection. Get_Error
                // then reports each mark, with an empty string meaning none.
                var ep = (cls_ErrorProvider)typeof(frm_Event).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // The first OK, with an empty title, marks txt_Objet.
                Ok(f);
                Assert.NotEqual("", ep.Get_Error(f.Controls["txt_Objet"]));
                f.Controls["txt_Objet"].Text = "Vaccin";
                Check(f, "chk_Alarme");
                // "deux" is not a number, so the reminder day count is marked while the title mark
                // is cleared.
                Ctl<ComboBox>(f, "cbo_Alarme").Text = "deux";
                Ok(f);
                Assert.Equal("", ep.Get_Error(f.Controls["txt_Objet"]));
                Assert.NotEqual("", ep.Get_Error(Ctl<ComboBox>(f, "cbo_Alarme")));
                // The form stays open: OK with a marked field does not close it, and nothing is
                // saved.
                Assert.True(f.Visible);
                Ctl<Button>(f, "btn_Cancel").PerformClick();
            });
            Assert.Empty(TestApp.Run(() => Events(dt)));
        }
    }
}
