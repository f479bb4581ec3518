/*
 * Runs the Outlook and Google synchronisation dialogs end to end. Each test writes outlook.xml
 * with the appointments to read and sets up settings and records in the database. It then opens
 * frm_Outlook or frm_Google from a menu, drives it, and reads back the imported events, the
 * appointments written into outlook.xml and the Google events. Answering answers the message boxes
 * and text prompts a sync raises while recording their text, so the tests can assert which prompts
 * came and in what order. Settings and files changed along the way are put back at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Telmetec.OLEDB;
using Xunit;

namespace Calendar.Tests
{
    /// <summary>
    /// Fichier › Synchroniser and Fichier › Google: frm_Outlook opened from its menu item on the Outlook stand-in (outlook.xml
    /// in the AppDomain's base folder) and the Google one (data\json of the program's folder). The sync always ends on a
    /// MessageBox ("La synchronisation est terminé") that no setting avoids: under Mono a MessageBox is a modal form of the
    /// UI thread, so Answering presses its OK button as a user would.
    /// </summary>
    public class SyncTests
    {
        /// <summary>
        /// Every test rewrites this file before opening the dialogs, so no test depends on
        /// another's appointments.
        /// </summary>
        private static readonly string sOutlook = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outlook.xml");

        public SyncTests()
        {
            TestApp.Init();
        }

        private static T Get<T>(Form this_Form, string this_Name) where T : Control { return (T)this_Form.Controls.Find(this_Name, true)[0]; }

        /// <summary>
        /// Runs this_Action while each MessageBox shown is answered OK (its caption is listed) and frm_InputText with this_Text
        /// (the text it showed is listed).
        /// </summary>
        private static List<string> Answering(Action this_Action, string this_Text = "")
        {
            // Filled only by callbacks that run through BeginInvoke on the main window's thread,
            // and read once the action has returned.
            var captions = new List<string>();
            bool bDone = false;
            // A background thread polls every 200 ms but touches no form itself. Each check is
            // posted to the thread that owns the main window, where the modal loop of the dialog
            // under test keeps handling messages.
            new Thread(() =>
            {
                while (!bDone)
                {
                    Thread.Sleep(200);
                    Globals.My.frmMain.BeginInvoke((Action)(() =>
                    {
                        // ToList copies the open forms before any button is clicked, because
                        // closing a form changes Application.OpenForms while it is being
                        // enumerated. The bDone test skips checks still queued after the action
                        // has ended.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => !bDone && x.Visible && x.DialogResult == DialogResult.None).ToList())
                        {
                            if (f is frm_InputText)
                            {
                                // The prompt's current text is recorded before it is replaced by
                                // this_Text.
                                captions.Add(f.Controls["txt_Input"].Text);
                                f.Controls["txt_Input"].Text = this_Text;
                                ((Button)f.Controls["btn_Ok"]).PerformClick();
                            }
                            else if (f.GetType().Name == "MessageBoxForm")
                            {
                                // Message boxes are recognised by the name of their runtime type,
                                // and their title text is recorded.
                                captions.Add(f.Text);
                                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                            }
                        }
                    }));
                }
            }) { IsBackground = true }.Start();
            // bDone is set in finally, so polling stops even when the action throws. IsBackground
            // keeps the thread from holding the process open.
            try { this_Action(); } finally { bDone = true; }
            return captions;
        }

        private static void Special(string this_Date, string this_AMPM, string this_AM, string this_PM)
        {
            Assert.True(Globals.My.myOleDB.Special_AddRecord(new cls_OLEDB.Struct_Special
            {
                _SystemKey = cls_SystemKey.NewKey(), _DateStart = this_Date, _Objet = "", _Code_AMPM = this_AMPM, _Code_AM = this_AM, _Code_PM = this_PM,
                _Color = "", _Color_AM = "", _Color_PM = ""
            }), Globals.My.myOleDB.ExceptionError);
        }

        /// <summary>
        /// A one-day event with code E. this_Outlook marks it as imported from Outlook, and the
        /// returned key lets a test look it up later.
        /// </summary>
        private static string Event(string this_Date, string this_Objet, bool this_Outlook)
        {
            string key = cls_SystemKey.NewKey();
            Assert.True(Globals.My.myOleDB.Event_AddRecord(new cls_OLEDB.Struct_Event
            {
                _SystemKey = key, _Code = "E", _DateStart = this_Date, _DateEnd = this_Date, _TimeStart = "", _TimeEnd = "", _Objet = this_Objet,
                _Info = "", _Alarm = "", _Style = "", _Outlook = this_Outlook
            }), Globals.My.myOleDB.ExceptionError);
            return key;
        }

        private static IList<cls_OLEDB.Struct_Event> Imported(string this_Start, string this_End)
        {
            IList<cls_OLEDB.Struct_Event> l;
            Assert.True(Globals.My.myOleDB.Outlook_GetRecords(this_Start, this_End, out l));
            // A null list counts as empty. Sorting on date plus start text gives a stable order
            // for the assertions.
            return (l ?? new List<cls_OLEDB.Struct_Event>()).OrderBy(e => e._DateStart + e._TimeStart).ToList();
        }

        /// <summary>The appointments this program wrote to Outlook: subject, start, busy status, categories.</summary>
        private static string[] Own()
        {
            // Only appointments carrying the program's marker value in a property element count as
            // written by this program.
            return XElement.Load(sOutlook).Elements("appointment").Where(a => a.Elements("property").Any(p => (string)p.Attribute("value") == "[TORBERO]"))
                           .Select(a => a.Attribute("subject").Value + "|" + a.Attribute("start").Value + "|" + a.Attribute("busy").Value + "|" + a.Attribute("categories").Value).ToArray();
        }

        [Fact]
        public void Month_sync_imports_the_checked_appointments_but_the_exceptions_and_writes_the_special_days_back_to_Outlook_and_Google()
        {
            // Google credentials are placed so that the sync reaches Google once it is switched
            // on.
            string sSecrets = Path.Combine(Globals.My.App.Path("json"), "client_secrets.json");
            File.WriteAllText(sSecrets, "{\"installed\":{\"client_id\":\"calendar.apps.googleusercontent.com\"}}");
            // The March appointments are an important one with location and body, a lunch, a
            // series every 14 days until 31 March, and one the program wrote earlier. The April
            // one lies outside the synchronised month.
            File.WriteAllText(sOutlook, "<outlook>" +
                "<appointment subject='Réunion' start='2033-03-03T09:00:00' end='2033-03-03T10:00:00' location='Salle 2' body='Budget' importance='olImportanceHigh'/>" +
                "<appointment subject='Déjeuner' start='2033-03-14T12:00:00' end='2033-03-14T13:00:00'/>" +
                "<appointment subject='Point' start='2033-03-01T10:00:00' end='2033-03-01T10:30:00' every='14' until='2033-03-31'/>" +
                "<appointment subject='[TORBERO] Ancien' start='2033-03-10T06:30:00' end='2033-03-10T18:30:00'><property name='TORBERO' value='[TORBERO]'/></appointment>" +
                "<appointment subject='Avril' start='2033-04-05T09:00:00' end='2033-04-05T10:00:00'/></outlook>");
            string sOwnKey = null;
            TestApp.Run(() =>
            {
                // Google is switched off and its calendar cleared, so only the menu inside the
                // dialog turns it on.
                Globals.My.Ini.WriteKey("Synchronise", "Google", "0");
                Globals.My.GoogleCalendar = null;
                // Two exception patterns, one per numbered key.
                Globals.My.Ini.WriteKey("Outlook", "Exceptions_0", "=Déjeuner");
                Globals.My.Ini.WriteKey("Outlook", "Exceptions_1", "=Réunion");
                // One day with a whole-day code, and one with different morning and afternoon
                // codes.
                Special("20330321", "V", "", "");
                Special("20330323", "", "R", "Z");
                // The event flagged as imported is expected to be replaced by the sync. The own
                // event is kept, and its key is kept for checking it afterwards.
                Event("20330320", "Importé avant", true);
                sOwnKey = Event("20330322", "Le mien", false);
                Globals.My.dtCurrentSelectedDate = new DateTime(2033, 3, 1);
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate);
            });

            // "=Déjeuner" answers the exceptions editor, so only that pattern stays and "=Réunion"
            // is dropped.
            var boxes = Answering(() => TestApp.Modal<frm_Outlook>(() => TestApp.Menu("mnu_File_Synchroniser_Mois").PerformClick(), f =>
            {
                // The editor shows both patterns; the one removed there is no longer applied (Réunion is listed).
                Get<Button>(f, "btn_Exceptions").PerformClick();
                f.Get_Items_from_Outlook();
                var lsv = Get<ListView>(f, "lsv_Outlook");
                // The 14-day series gives three occurrences in March (1, 15 and 29). Déjeuner is
                // left out by its exception and the April appointment by its date.
                Assert.Equal(new[] { "/Ancien", "Point", "Point", "Point", "Réunion" },
                             lsv.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text.Replace("r", "") + i.SubItems[3].Text.Replace("[TORBERO] ", "")).OrderBy(s => s));
                // The occurrence of the 15th is unchecked, so only the 1st and the 29th are
                // imported.
                lsv.Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == "Point" && i.SubItems[1].Text.Contains("15")).Checked = false;
                // Google switched on in its menu after the listing.
                Get<Telmetec.xControls.xSplitButton>(f, "xbtn_Dates_OK")._DropDownOpenMenu.Items["cmnu_Synchroniser_Google"].PerformClick();
                Get<Button>(f, "btn_Synchroniser").PerformClick();
                Get<Button>(f, "btn_Cancel").PerformClick();
            }), "=Déjeuner");
            // First the editor's text, both patterns joined by a new line, then the end messages
            // of the Google and of the Outlook sync.
            Assert.Equal(new[] { "=Déjeuner" + Environment.NewLine + "=Réunion", "Synchronisation avec Google", "Synchronisation avec Outlook" }, boxes);
            // Each special day becomes one Google event named from its codes. The split day gets
            // one event naming both half-day codes.
            Assert.Equal(new[] { "Congé 2033-03-21", " (Récup/Malade) 2033-03-23" },
                         Globals.My.GoogleCalendar.GetEvents_by_Dates("20330301", "20330331").Select(e => e.Summary + " " + e.Start.Date));

            // The unchecked occurrence, the excepted lunch and the event previously flagged as
            // imported are gone. Réunion's info holds its location in parentheses and then its
            // body.
            var events = Imported("20330301", "20330331");
            Assert.Equal(new[] { "20330301 10:00-10:30 Point", "20330303 09:00-10:00 Réunion\r\n\r\n(Salle 2)\r\n\r\nBudget", "20330329 10:00-10:30 Point" },
                         events.Select(e => e._DateStart + " " + e._TimeStart + "-" + e._TimeEnd + " " + e._Info.Trim().Replace(Environment.NewLine, "\r\n")));
            Assert.All(events, e => Assert.Equal("Contoso Office", e._Objet));
            // events[1] is Réunion, the appointment marked as highly important.
            Assert.Equal("{g}", events[1]._Style);
            // The appointment the program wrote earlier is replaced. A whole day and each half day
            // give an out-of-office appointment; the morning starts at 06:30, the afternoon at
            // 12:30, and each has its own category.
            Assert.Equal(new[] { "[TORBERO] Congé|2033-03-21T06:30:00|olOutOfOffice|[TORBERO] Congé",
                                 "[TORBERO] Récup (AM)|2033-03-23T06:30:00|olOutOfOffice|[TORBERO] Récup",
                                 "[TORBERO] Malade (PM)|2033-03-23T12:30:00|olOutOfOffice|[TORBERO] Malade" }, Own());
            // Each category the sync uses is declared with a colour in outlook.xml.
            var colours = XElement.Load(sOutlook).Elements("category").ToDictionary(c => c.Attribute("name").Value, c => c.Attribute("color").Value);
            Assert.Equal("olCategoryColorGreen", colours["[TORBERO] Congé"]);
            Assert.Equal("olCategoryColorPurple", colours["[TORBERO] Malade"]);

            TestApp.Run(() =>
            {
                // An event not flagged as imported survives the sync unchanged.
                Assert.True(Globals.My.myOleDB.Event_GetRecord_by_Key(sOwnKey, out cls_OLEDB.myEvent) && cls_OLEDB.myEvent._Objet == "Le mien");
                // An imported event is drawn as a PictureBox in its day's cell. The hide menu item
                // toggles it, so it is clicked twice to restore the display.
                Func<PictureBox> pic = () => Globals.My.listDays.Single(d => d.myDate.Date == new DateTime(2033, 3, 3)).myShapeItems.Controls.OfType<PictureBox>().SingleOrDefault();
                Assert.NotNull(pic());
                TestApp.Menu("mnu_Display_HideItems_Outlook").PerformClick();
                Assert.Null(pic());
                TestApp.Menu("mnu_Display_HideItems_Outlook").PerformClick();
                // Clears the exception left by the editor, so later syncs apply none.
                Globals.My.Ini.WriteKey("Outlook", "Exceptions_0", "");
            });
            File.Delete(sSecrets);
            // An imported event cannot be edited: a double click only shows why.
            boxes = Answering(() => TestApp.Run(() => Globals.My.frmMain_Handler.Event_MouseDoubleClick(
                Globals.My.listDays.Single(d => d.myDate.Date == new DateTime(2033, 3, 3)).myShapeItems.Controls.OfType<PictureBox>().Single(),
                new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0))));
            // The double click only raises a message box with the program's caption.
            Assert.Equal(new[] { "Calendar 2013" }, boxes);
        }

        [Fact]
        public void Google_connexion_keeps_the_prefix_and_the_day_sync_sends_the_special_day_to_Google_once_the_secrets_are_there()
        {
            // Without the secrets file or the stored calendar, the first sync fails on Google.
            string sJson = Globals.My.App.Path("json");
            File.Delete(Path.Combine(sJson, "client_secrets.json"));
            File.Delete(Path.Combine(sJson, "calendar_primary.xml"));
            File.WriteAllText(sOutlook, "<outlook><appointment subject='Dentiste' start='2033-04-12T08:30:00' end='2033-04-12T09:00:00' body='Contrôle'/>" +
                                        "<appointment subject='Garage' start='2033-04-13T08:30:00' end='2033-04-13T09:00:00'/></outlook>");
            // The option is saved, so the menu toggle at the end can restore it.
            bool bHideText = Globals.My.Option_Outlook_HideText;
            TestApp.Run(() =>
            {
                Special("20330412", "V", "", "");
                Globals.My.dtCurrentSelectedDate = new DateTime(2033, 4, 12);
            });
            TestApp.Modal<frm_Google>(() => TestApp.Menu("mnu_File_Google_Connection").PerformClick(), f =>
            {
                // The same text is put into both boxes, so the check after Effacer shows that
                // every text box was cleared.
                f.Controls["txt_Login"].Text = f.Controls["txt_Préfixe"].Text = "moi";
                Get<Telmetec.xControls.xSplitButton>(f, "xbtn_Ok")._DropDownOpenMenu.Items["cmnu_Ok_Effacer"].PerformClick();
                Assert.All(f.Controls.OfType<TextBox>(), t => Assert.Equal("", t.Text));
                f.Controls["txt_Préfixe"].Text = "PRO";
                Get<Button>(f, "xbtn_Ok").PerformClick();
            });
            // OK saves the prefix typed after the clearing.
            Assert.Equal("PRO", Globals.My.sGoogle_Préfixe);

            List<string> boxes = null;
            Func<string[]> google = () => Globals.My.GoogleCalendar.GetEvents_by_Dates("20330401", "20330430").Select(e => e.Summary + " " + e.Start.Date).ToArray();
            TestApp.Modal<frm_Outlook>(() => TestApp.Menu("mnu_File_Synchroniser_Jour").PerformClick(), f =>
            {
                // Unchecking this box makes the body of the appointment imported as its info.
                Get<CheckBox>(f, "chk_HideText").Checked = false;
                // The dates button lists the day, asks to synchronise (answered OK) and synchronises.
                boxes = Answering(() => Get<Button>(f, "xbtn_Dates_OK").PerformClick());
                // The first run asks to synchronise, then runs the Outlook and Google syncs.
                // Without credentials Google fails, while Outlook is still written.
                Assert.Equal(new[] { "Calendar 2013 > Google", "Synchronisation avec Outlook", "Synchronisation avec Google", "Synchronisation avec Outlook" }, boxes);
                Assert.Contains("client_secrets.json", Globals.My.GoogleCalendar.ErrorMessage);
                Assert.Equal(new[] { "[TORBERO] Congé|2033-04-12T06:30:00|olOutOfOffice|[TORBERO] Congé" }, Own());
                // The day sync covers only the selected 12 April, so the appointment of the 13th
                // is not imported.
                Assert.Equal(new[] { "Dentiste|Contrôle" }, Imported("20330401", "20330430").Select(e => e._Objet + "|" + e._Info));

                File.WriteAllText(Path.Combine(sJson, "client_secrets.json"), "{\"installed\":{\"client_id\":\"calendar.apps.googleusercontent.com\"}}");
                boxes = Answering(() => Get<Button>(f, "xbtn_Dates_OK").PerformClick());
                // Once the secrets exist, the same button sends the special day to Google, its
                // name preceded by the saved prefix.
                Assert.Equal(new[] { "PRO - Congé 2033-04-12" }, google());
                Get<Button>(f, "btn_Cancel").PerformClick();
            });
            // The second run raised three boxes.
            Assert.Equal(3, boxes.Count);
            // Running the day sync twice leaves a single own appointment and a single imported
            // event.
            Assert.Single(Own());
            Assert.Single(Imported("20330401", "20330430"));
            TestApp.Run(() =>
            {
                // The prefix is cleared, and the HideText option is put back through its menu item
                // only if its value has changed.
                Globals.My.sGoogle_Préfixe = "";
                if (Globals.My.Option_Outlook_HideText != bHideText)
                {
                    TestApp.Menu("mnu_File_Synchroniser_HideText").PerformClick();
                }
            });
            File.Delete(Path.Combine(sJson, "client_secrets.json"));
        }

        [Fact]
        public void Year_listing_runs_to_31_December_lists_each_occurrence_once_and_a_listing_Outlook_failed_can_be_run_again()
        {
            // The file is cut off, so the first listing fails on reading Outlook.
            File.WriteAllText(sOutlook, "<outlook><appointment");
            // November has 30 days. Unchecking the month box must still extend the listing to the
            // end of the year.
            TestApp.Run(() => Globals.My.dtCurrentSelectedDate = new DateTime(2033, 11, 10));
            bool bDates = false;
            var listed = new List<string>();
            var boxes = Answering(() => TestApp.Modal<frm_Outlook>(() => TestApp.Menu("mnu_File_Synchroniser_Mois").PerformClick(), f =>
            {
                // The whole year of a 30-day month: the month box unchecked.
                Get<CheckBox>(f, "chk_Date_Month").Checked = false;
                f.Get_Items_from_Outlook();
                // The date panel still being enabled after the failed listing is what allows the
                // listing to be run again.
                bDates = Get<Control>(f, "xpa_Date").Enabled;
                // A weekly series with its second occurrence moved: each occurrence listed once.
                File.WriteAllText(sOutlook, "<outlook><appointment subject='Réveillon' start='2033-12-31T20:00:00' end='2033-12-31T23:00:00'/>" +
                    "<appointment subject='Yoga' start='2033-12-05T10:00:00' end='2033-12-05T11:00:00' every='7' until='2033-12-19'>" +
                    "<exception date='2033-12-12T10:00:00' start='2033-12-13T11:00:00' end='2033-12-13T12:00:00'/></appointment></outlook>");
                f.Get_Items_from_Outlook();
                // Each item's subject and start are sorted, so the series occurrences compare in a
                // fixed order.
                listed.AddRange(Get<ListView>(f, "lsv_Outlook").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text + " " + i.SubItems[1].Text).OrderBy(x => x));
                f.Close();
            }));
            Assert.Equal(new[] { "Calendar 2013" }, boxes);
            Assert.True(bDates);
            // The dates are formatted in the current culture's short date and time, as the list
            // shows them.
            Func<int, int, int, string> at = (d, h, m) => new DateTime(2033, 12, d, h, m, 0).ToShortDateString() + " " + new DateTime(2033, 12, d, h, m, 0).ToShortTimeString();
            // 31 December is included. The series gives 5 and 19 December at 10:00, and its moved
            // occurrence appears once, on the 13th at 11:00, not on the 12th.
            Assert.Equal(new[] { "Réveillon " + at(31, 20, 0), "Yoga " + at(5, 10, 0), "Yoga " + at(13, 11, 0), "Yoga " + at(19, 10, 0) }, listed);
        }
    }
}
