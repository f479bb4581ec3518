/*
 * Runs cls_OLEDB against a separate SQLite database for each test. The constructor builds that
 * database from Calendar.sql with the sqlite3 command-line tool in a unique temp folder and opens
 * it; Dispose closes it and deletes the folder. Cycle drives the add, duplicate-add, read, update
 * and delete sequence for each record kind through delegates. The other tests seed events with
 * AddEvent, then compare the keys that the date, birthday, alarm and text searches return, joined
 * by Keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Telmetec.OLEDB;
using Xunit;

namespace Calendar.Tests
{
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// A new GUID folder for each test instance, so no two tests share a database file.
        /// </summary>
        private readonly string _sDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly cls_OLEDB _oDB = new cls_OLEDB();

        /// <summary>
        /// A fresh database made from the shipped schema in data/db, opened as the program does, with backslashes.
        /// </summary>
        public DatabaseTests()
        {
            Directory.CreateDirectory(Path.Combine(_sDir, "data", "db"));
            // Both arguments are quoted: the database path may contain spaces, and ".read
            // Calendar.sql" must reach sqlite3 as one argument. Calendar.sql is found through the
            // working directory, the test binaries folder.
            string sArgs = "\"" + Path.Combine(_sDir, "data", "db", cls_OLEDB.cDB_Name) + "\" \".read Calendar.sql\"";
            // WaitForExit ensures the schema is fully written before OpenDB runs. With
            // UseShellExecute off, "sqlite3" must be found on the PATH.
            Process.Start(new ProcessStartInfo("sqlite3", sArgs) { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory }).WaitForExit();
            // The folder is joined with literal backslashes, the way the program builds it, rather
            // than with Path.Combine.
            Assert.True(_oDB.OpenDB(_sDir + "\\data\\db", cls_OLEDB.cDB_Name));
        }

        public void Dispose()
        {
            // The database is closed before the folder is deleted, so the file is no longer held
            // open.
            _oDB.CloseDB();
            Directory.Delete(_sDir, true);
        }

        /// <summary>
        /// Fails the test with the database's ExceptionError text when the insert is refused. Info
        /// and Alarm default to empty strings.
        /// </summary>
        private void AddEvent(string this_Key, string this_Code, string this_Start, string this_End, string this_Objet, string this_Info = "", string this_Alarm = "")
        {
            Assert.True(_oDB.Event_AddRecord(new cls_OLEDB.Struct_Event { _SystemKey = this_Key, _Code = this_Code, _DateStart = this_Start,
                _DateEnd = this_End, _Objet = this_Objet, _Info = this_Info, _Alarm = this_Alarm }), _oDB.ExceptionError);
        }

        private static string Keys(IList<cls_OLEDB.Struct_Event> this_Events)
        {
            // A null list gives an empty string. Otherwise the keys are joined with commas in the
            // order the query returned them, so the asserts also check order.
            return this_Events == null ? "" : string.Join(",", this_Events.Select(e => e._SystemKey));
        }

        /// <summary>
        /// Adds this_Record (a second add of the same key fails), reads it back, updates it to this_Changed, deletes it.
        /// this_Read gives a field of the stored row, or null when there is none.
        /// </summary>
        private static void Cycle<T>(T this_Record, T this_Changed, Func<T, bool> this_Add, Func<T, bool> this_Update, Func<T, bool> this_Delete,
                                     Func<string> this_Read, string this_Before, string this_After)
        {
            Assert.True(this_Add(this_Record));
            // The second add with the same key must fail, which shows the key is unique in its
            // table.
            Assert.False(this_Add(this_Record));
            Assert.Equal(this_Before, this_Read());
            Assert.True(this_Update(this_Changed));
            Assert.Equal(this_After, this_Read());
            Assert.True(this_Delete(this_Changed));
            // After the delete, the reader must report no row, which is why every reader passed in
            // maps a failed or keyless read to null.
            Assert.Null(this_Read());
        }

        [Fact]
        public void Each_record_kind_is_added_read_back_updated_and_deleted()
        {
            // Each reader gives null when the get fails or yields a struct with no key. Otherwise
            // it concatenates the fields under test, and a bool appends as "True" or "False",
            // hence "AvantFalse" then "AprèsTrue".
            Cycle(new cls_OLEDB.Struct_Event { _SystemKey = "E1", _Code = "E", _Objet = "Avant" },
                  new cls_OLEDB.Struct_Event { _SystemKey = "E1", _Code = "E", _Objet = "Après", _Outlook = true },
                  _oDB.Event_AddRecord, _oDB.Event_UpdateRecord, _oDB.Event_DeleteRecord,
                  () => _oDB.Event_GetRecord_by_Key("E1", out var r) && r._SystemKey != null ? r._Objet + r._Outlook : null, "AvantFalse", "AprèsTrue");
            Cycle(new cls_OLEDB.Struct_Special { _SystemKey = "S1", _DateStart = "20240305", _Objet = "Congé" },
                  new cls_OLEDB.Struct_Special { _SystemKey = "S1", _DateStart = "20240305", _Objet = "Congé", _Border_AM = true },
                  _oDB.Special_AddRecord, _oDB.Special_UpdateRecord, _oDB.Special_DeleteRecord,
                  () => _oDB.Special_GetRecord_by_Key("S1", out var r) && r._SystemKey != null ? r._Objet + r._Border_AM : null, "CongéFalse", "CongéTrue");
            // Read by name with other cases: Access compares text without regard to case.
            Cycle(new cls_OLEDB.Struct_Attribut { _SystemKey = "A1", _Nom = "Travail", _Code = "E", _Color1 = "#FF0000" },
                  new cls_OLEDB.Struct_Attribut { _SystemKey = "A1", _Nom = "Travail", _Code = "E", _Color1 = "#00FF00" },
                  _oDB.Attribut_AddRecord, _oDB.Attribut_UpdateRecord, _oDB.Attribut_DeleteRecord,
                  () => _oDB.Attribut_GetRecord_by_Nom("e", "TRAVAIL", out var r) && r._SystemKey != null ? r._Color1 : null, "#FF0000", "#00FF00");
            // Day images are keyed by MMDD rather than by a system key, and Single also fails if
            // the day holds more than one row.
            Cycle(new cls_OLEDB.Struct_DayImage { _MMDD = "0315", _Image = "a.png", _ScaleFit = "30" },
                  new cls_OLEDB.Struct_DayImage { _MMDD = "0315", _Image = "b.png", _ScaleFit = "30" },
                  _oDB.DaysImage_AddRecord, _oDB.DaysImage_UpdateRecord, _oDB.DaysImage_DeleteRecord,
                  () => _oDB.DaysImage_GetRecord_by_Date("0315", out var l) && l != null ? l.Single()._Image : null, "a.png", "b.png");
            // Dated first (Type 1), then yearly (Type 0, "xxxx" month-day): both are found for the same day.
            Cycle(new cls_OLEDB.Struct_DayOff { _SystemKey = "D1", _Type = "1", _YYYYMMDD = "20241225", _Info = "Noël 2024" },
                  new cls_OLEDB.Struct_DayOff { _SystemKey = "D1", _Type = "0", _YYYYMMDD = "xxxx1225", _Info = "Noël" },
                  _oDB.DayOff_AddRecord, _oDB.DayOff_UpdateRecord, _oDB.DayOff_DeleteRecord,
                  () => _oDB.DayOff_GetRecords_by_Date("20241225", out var r) && r._SystemKey != null ? r._Info : null, "Noël 2024", "Noël");
            Cycle(new cls_OLEDB.Struct_Journal { _SystemKey = "J1", _DateStart = "20240305", _Text = "Premier" },
                  new cls_OLEDB.Struct_Journal { _SystemKey = "J1", _DateStart = "20240305", _Text = "Second" },
                  _oDB.Journal_AddRecord, _oDB.Journal_UpdateRecord, _oDB.Journal_DeleteRecord,
                  () => _oDB.Journal_GetRecord_by_Key("J1", out var r) && r._SystemKey != null ? r._Text : null, "Premier", "Second");
            // Memos have no day: Memo_GetRecord reads the whole table, and Single checks that the
            // add left exactly one row.
            Cycle(new cls_OLEDB.Struct_Memo { _SystemKey = "M1", _Text = "Premier" },
                  new cls_OLEDB.Struct_Memo { _SystemKey = "M1", _Text = "Second" },
                  _oDB.Memo_AddRecord, _oDB.Memo_UpdateRecord, _oDB.Memo_DeleteRecord,
                  () => _oDB.Memo_GetRecord(out var l) && l != null ? l.Single()._Text : null, "Premier", "Second");
            // Seasons are keyed by year, and their fields hold day numbers as text. The update
            // changes only Eté, from 20 to 21.
            Cycle(new cls_OLEDB.Struct_Saison { _Année = "2024", _Printemps = "20", _Eté = "20", _Automne = "22", _Hiver = "21" },
                  new cls_OLEDB.Struct_Saison { _Année = "2024", _Printemps = "20", _Eté = "21", _Automne = "22", _Hiver = "21" },
                  _oDB.Saison_AddRecord, _oDB.Saison_UpdateRecord, _oDB.Saison_DeleteRecord,
                  () => _oDB.Saison_GetRecord_by_Année("2024", out var r) && r._Année != null ? r._Eté : null, "20", "21");
            // Times are stored as HH:mm text. The reader returns the stored total, which is
            // "04:00" before the update and "05:00" after.
            Cycle(new cls_OLEDB.Struct_TW { _SystemKey = "T1", _DateStart = "20240305", _TimeStart = "08:00", _TimeEnd = "12:00", _TimeTotal = "04:00" },
                  new cls_OLEDB.Struct_TW { _SystemKey = "T1", _DateStart = "20240305", _TimeStart = "08:00", _TimeEnd = "13:00", _TimeTotal = "05:00" },
                  _oDB.TW_AddRecord, _oDB.TW_UpdateRecord, _oDB.TW_DeleteRecord,
                  () => _oDB.TW_GetRecord_by_Key("T1", out var r) && r._SystemKey != null ? r._TimeTotal : null, "04:00", "05:00");
        }

        [Fact]
        public void Event_GetRecords_by_Dates_keeps_an_overlapping_event_once_the_file_is_reopened()
        {
            // E1 starts before the searched month and ends inside it, E2 lies wholly after it, and
            // B1 has code B.
            AddEvent("E1", "E", "20240228", "20240302", "Chevauche");
            AddEvent("E2", "E", "20240401", "20240402", "Dehors");
            AddEvent("B1", "B", "20240305", "", "Anniversaire");
            // SQLite has no ALTER DATABASE PASSWORD: PasswordDB fails and leaves the database closed.
            Assert.False(_oDB.PasswordDB(_oDB.GetFileName, "", "secret"));
            // The failed password change leaves the connection closed, so the test reopens the
            // file itself before searching.
            Assert.False(_oDB.IsOpenDB);
            Assert.True(_oDB.OpenDB(_sDir + "\\data\\db", cls_OLEDB.cDB_Name));
            // The range is 20240301 to 20240331. Only E1 is expected: it overlaps the range, E2 is
            // outside it, and B1 is not returned by an event search.
            Assert.True(_oDB.Event_GetRecords_by_Dates("20240301", "20240331", out var ilEvents));
            Assert.Equal("E1", Keys(ilEvents));
        }

        [Fact]
        public void Birthday_GetRecords_by_Dates_and_AlarmTime_GetRecords_pick_their_rows_with_MID()
        {
            // The selected date is set before the searches, as the program sets it.
            Globals.My.dtCurrentSelectedDate = new DateTime(2024, 3, 15);
            // B1's month and day (0310) fall in the March range even though its year is 1980,
            // which is what picking rows by MID substrings of the stored YYYYMMDD allows; B2 is in
            // April and B3 in January.
            AddEvent("B1", "B", "19800310", "", "Mars");
            AddEvent("B2", "B", "19800420", "", "Avril");
            AddEvent("B3", "B", "20250101", "", "Pas encore né");
            // Alarm text is a number, optionally followed by a comma and an HH:mm time. Only E1 is
            // expected for the day asked: it has a time and an earlier date, E2 has no time part,
            // and E3 is dated after that day.
            AddEvent("E1", "E", "19800310", "19800310", "Rappel à l'heure", "", "1,08:30");
            AddEvent("E2", "E", "20240301", "20240301", "Rappel du jour", "", "1");
            AddEvent("E3", "E", "20240401", "20240401", "Rappel plus tard", "", "2,09:00");
            Assert.True(_oDB.Birthday_GetRecords_by_Dates("20240301", "20240331", out var ilBirthdays));
            Assert.Equal("B1", Keys(ilBirthdays));
            Assert.True(_oDB.AlarmTime_GetRecords("20240315", out var ilAlarms));
            Assert.Equal("E1", Keys(ilAlarms));
        }

        [Fact]
        public void Event_FindRecords_like_Text_finds_text_whatever_its_case()
        {
            AddEvent("E1", "E", "20240301", "20240301", "Réunion Budget", "Salle B");
            AddEvent("E2", "E", "20240302", "20240302", "Autre chose");
            // The search term's case differs from the stored text, first in the Objet field and
            // then in the Info field, and both searches find E1.
            Assert.True(_oDB.Event_FindRecords_like_Text("bUDGET", out var ilByObjet));
            Assert.Equal("E1", Keys(ilByObjet));
            Assert.True(_oDB.Event_FindRecords_like_Text("SALLE b", out var ilByInfo));
            Assert.Equal("E1", Keys(ilByInfo));
            // A search with no match still returns true, with a null list rather than an empty
            // one.
            Assert.True(_oDB.Event_FindRecords_like_Text("absent", out var ilNone));
            Assert.Null(ilNone);
        }
    }
}
