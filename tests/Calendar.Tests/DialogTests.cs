/*
 * Opens the program's dialogs with Show instead of ShowDialog, fills their controls by name, and
 * presses buttons with PerformClick. The tests then check the globals, ini keys, database rows or
 * files the program reads afterwards. Each test runs inside TestApp.Run after Init. The data
 * manager tests restore the open database, the ini key and the temporary files in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telmetec.OLEDB;
using Xunit;

namespace Calendar.Tests
{
    /// <summary>
    /// The dialogs shown non-modally, their buttons pressed; results read where the program reads them.
    /// </summary>
    public class DialogTests
    {
        public DialogTests()
        {
            TestApp.Init();
        }

        private static T Open<T>(T this_Form) where T : Form
        {
            // Show does not block, so the test continues at once. The OK handlers still set
            // DialogResult, which several tests check.
            this_Form.Show();
            return this_Form;
        }

        private static void Press(Form this_Form, string this_Button)
        {
            ((Button)this_Form.Controls[this_Button]).PerformClick();
        }

        [Fact]
        public void Resources_hold_the_icons_and_images_and_each_form_its_own()
        {
            TestApp.Run(() =>
            {
                // Shared images come from the project resources, and each listed form's icon is
                // read from its own resources under "$this.Icon".
                Assert.IsType<Icon>(Properties.Resources.Alarme_1);
                Assert.IsType<Bitmap>(Properties.Resources.ResourceManager.GetObject("Lune_29"));
                Assert.IsType<Bitmap>(new ComponentResourceManager(typeof(frm_Find)).GetObject("pic_Find.Image"));
                foreach (Type t in new[] { typeof(frm_Main), typeof(frm_About), typeof(frm_Event), typeof(frm_Outlook), typeof(frm_Google),
                    typeof(frm_Planning), typeof(frm_Alarme), typeof(frm_TW), typeof(frm_Icons), typeof(frm_DayImage), typeof(frm_Year),
                    typeof(frm_ZoomData), typeof(Telmetec.Updates.frm_Update) })
                {
                    Assert.IsType<Icon>(new ComponentResourceManager(t).GetObject("$this.Icon"));
                }
            });
        }

        [Fact]
        public void NewDate_starts_on_the_selected_date_focused_as_asked_and_hands_back_the_chosen_one()
        {
            TestApp.Run(() =>
            {
                // 31 January is chosen so that moving to a shorter month must clamp the day.
                Globals.My.dtCurrentSelectedDate = new DateTime(2013, 1, 31);
                Globals.My.eNewDateFocus = Globals.My.ENUM_NewDateFocus.Mois;
                var frm = Open(new frm_NewDate());
                var nudMois = (NumericUpDown)frm.Controls["nud_Mois"];
                // With eNewDateFocus set to Mois, the month box is the active control when the
                // form opens.
                Assert.Same(nudMois, frm.ActiveControl);
                Assert.Equal(31, ((NumericUpDown)frm.Controls["nud_Jour"]).Value);
                // The day box keeps 31 while the month becomes 4, so OK must turn 31 April into 30
                // April.
                nudMois.Value = 4;
                Press(frm, "btn_Ok");
                // 31 April: the last day of April.
                Assert.Equal(new DateTime(2013, 4, 30), Globals.My.dtCurrentSelectedDate);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            });
        }

        [Fact]
        public void Occurrence_answers_this_occurrence_by_default_or_the_whole_series()
        {
            TestApp.Run(() =>
            {
                foreach (bool bTous in new[] { false, true })
                {
                    // Reset before each pass, because OK overwrites the action with one of the two
                    // constants.
                    Globals.My.Action_Occurrence = "Modifier";
                    var frm = Open(new frm_Occurrence());
                    ((RadioButton)frm.Controls["rdo_Tous"]).Checked = bTous;
                    // Unless rdo_Tous is checked, the answer is the single occurrence.
                    Press(frm, "btn_Ok");
                    Assert.Equal(bTous ? Globals.My.cOccurrence_Tous : Globals.My.cOccurrence_1, Globals.My.Action_Occurrence);
                }
            });
        }

        private static void InputText(string this_Tag, string this_Text)
        {
            var frm = Open(new frm_InputText());
            frm.Controls["txt_Input"].Text = this_Text;
            // lbl_Tag tells the form what to save. MEMO and JOURNAL write their records, while
            // OUTLOOK, used last below, leaves both unchanged.
            frm.Controls["lbl_Tag"].Text = this_Tag;
            Press(frm, "btn_Ok");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
        }

        [Fact]
        public void InputText_saves_the_memo_and_the_journal_of_the_selected_day_adding_then_updating()
        {
            TestApp.Run(() =>
            {
                Globals.My.dtCurrentSelectedDate = new DateTime(2013, 3, 5);
                // Each of MEMO and JOURNAL is saved twice: the first OK adds a record and the
                // second updates it, so one row remains, and an empty journal text is kept as an
                // empty row.
                InputText("MEMO", "mémo 1");
                InputText("JOURNAL", "journal 1");
                InputText("MEMO", "mémo 2\r\nligne 2");
                InputText("JOURNAL", "");
                InputText("OUTLOOK", "=Outlook");

                IList<cls_OLEDB.Struct_Memo> lMemos;
                Assert.True(Globals.My.myOleDB.Memo_GetRecord(out lMemos));
                Assert.Equal("mémo 2\r\nligne 2", Assert.Single(lMemos)._Text);
                IList<cls_OLEDB.Struct_Journal> lJournals;
                Globals.My.myOleDB.Journal_GetRecords_by_Date("20130305", out lJournals);
                // The journal is stored under the selected day only, so the next day has none.
                Assert.Equal("", Assert.Single(lJournals)._Text);
                Globals.My.myOleDB.Journal_GetRecords_by_Date("20130306", out lJournals);
                Assert.Null(lJournals);
            });
        }

        private static void DayOff(DateTime this_Date, string this_Info, string this_Type)
        {
            Globals.My.dtCurrentSelectedDate = this_Date;
            var frm = Open(new frm_DayOff());
            // The radio button named by this_Type picks the kind: rdo_MMDD for every year,
            // rdo_YYYYMMDD for that date only.
            frm.Controls["txt_Info"].Text = this_Info;
            ((RadioButton)frm.Controls[this_Type]).Checked = true;
            Press(frm, "btn_Ok");
        }

        private static string Holiday(string this_Date)
        {
            cls_OLEDB.Struct_DayOff oDayOff;
            Globals.My.myOleDB.DayOff_GetRecords_by_Date(this_Date, out oDayOff);
            // Returns null when no holiday matches the day, otherwise the type, the stored date
            // and the info separated by spaces.
            return oDayOff._SystemKey == null ? null : oDayOff._Type + " " + oDayOff._YYYYMMDD + " " + oDayOff._Info;
        }

        [Fact]
        public void DayOff_saves_a_yearly_holiday_or_one_on_that_date_only_and_an_empty_name_removes_it()
        {
            TestApp.Run(() =>
            {
                DayOff(new DateTime(2013, 12, 25), "Noël", "rdo_MMDD");
                DayOff(new DateTime(2013, 5, 9), "Ascension", "rdo_YYYYMMDD");
                // The yearly holiday is stored with type 0 and "xxxx" in place of the year, so it
                // matches 2040. The dated one has type 1 and matches only 2013.
                Assert.Equal("0 xxxx1225 Noël", Holiday("20401225"));
                Assert.Equal("1 20130509 Ascension", Holiday("20130509"));
                Assert.Null(Holiday("20140509"));

                // Reopened, it shows the holiday of that day; OK updates it.
                Globals.My.dtCurrentSelectedDate = new DateTime(2013, 5, 9);
                var frm = Open(new frm_DayOff());
                Assert.Equal("Ascension", frm.Controls["txt_Info"].Text);
                Assert.True(((RadioButton)frm.Controls["rdo_YYYYMMDD"]).Checked);
                frm.Controls["txt_Info"].Text = "Jeudi de l'Ascension";
                Press(frm, "btn_Ok");

                // A name of one space on 25 December removes the yearly holiday, leaving only the
                // updated dated one.
                DayOff(new DateTime(2020, 12, 25), " ", "rdo_MMDD");
                IList<cls_OLEDB.Struct_DayOff> lDaysOff;
                Globals.My.myOleDB.Event_GetRecords_DaysOff(out lDaysOff);
                Assert.Equal("Jeudi de l'Ascension", Assert.Single(lDaysOff)._Info);
            });
        }

        [Fact]
        public void DataManager_opens_the_chosen_database_and_keeps_it_in_the_ini()
        {
            TestApp.Run(() =>
            {
                string sDB = Globals.My.App.Path("db");
                // A copy of the test database under another name gives the list a second entry.
                File.Copy(Path.Combine(sDB, TestApp.cDB + cls_OLEDB.cDB_Ext), Path.Combine(sDB, "Autre" + cls_OLEDB.cDB_Ext), true);
                string sOpen = Globals.My.Ini.ReadKey("Settings", "Open", "Calendar");
                try
                {
                    // DataManagerType selects what the form does. Data lists the databases and
                    // opens the one chosen.
                    Globals.My.DataManagerType = Globals.My.ENUM_DataManager_Type.Data;
                    var frm = Open(new Telmetec.frmDataManager.frm_DataManager());
                    var lst = (ListBox)frm.Controls["lst_DB"];
                    // The list starts on the database currently open.
                    Assert.Equal(TestApp.cDB, lst.SelectedItem);
                    lst.SelectedItem = "Autre";
                    Press(frm, "btn_Ok");
                    Assert.Equal("Autre", Globals.My.sOpenDB);
                    Assert.Equal("Autre", Globals.My.Ini.ReadKey("Settings", "Open", ""));
                }
                finally
                {
                    // Runs even if an assert fails: restores the open name and the ini key, and
                    // removes the copy.
                    Globals.My.sOpenDB = TestApp.cDB;
                    Globals.My.Ini.WriteKey("Settings", "Open", sOpen);
                    File.Delete(Path.Combine(sDB, "Autre" + cls_OLEDB.cDB_Ext));
                }
            });
        }

        [Fact]
        public void DataManager_backup_copies_the_databases_to_the_chosen_folder()
        {
            TestApp.Run(() =>
            {
                // A new folder name for each run. The backup file is read from inside it
                // afterwards.
                string sFolder = Path.Combine(Path.GetTempPath(), "calendar-backup-" + Guid.NewGuid().ToString("N"));
                try
                {
                    Globals.My.DataManagerType = Globals.My.ENUM_DataManager_Type.Backup;
                    var frm = Open(new Telmetec.frmDataManager.frm_DataManager());
                    frm.Controls["txt_Folder"].Text = sFolder;
                    Press(frm, "btn_Ok");
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.Equal(sFolder, Globals.My.sFolderBackup);
                    string sFile = TestApp.cDB + cls_OLEDB.cDB_Ext;
                    // The backup file must be byte-for-byte equal to the database in the program's
                    // db folder.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(Globals.My.App.Path("db"), sFile)), File.ReadAllBytes(Path.Combine(sFolder, sFile)));
                }
                finally
                {
                    // The folder is deleted only if it exists.
                    if (Directory.Exists(sFolder))
                    {
                        Directory.Delete(sFolder, true);
                    }
                }
            });
        }
    }
}
