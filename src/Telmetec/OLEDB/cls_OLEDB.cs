/*
 * Wraps one OLE DB connection to an .accdb calendar database and offers read, add, update and
 * delete calls for its event, day-image, day-off, journal, memo, special, attribute, season and TW
 * tables. OpenDB must succeed before any data call: it stores the path and opens the connection,
 * asking again for a password through cls_InputBox until the open works or the user cancels. Each
 * data call then builds a fresh OleDbDataAdapter, OleDbCommandBuilder and DataSet on that shared
 * connection, replacing the instance's query, adapter, builder and DataSet fields. Writes select
 * the target row by key, change it in memory and let the builder send the INSERT, UPDATE or
 * DELETE. Reads map each DataRow into a struct whose fields are mostly strings and return null
 * instead of an empty list. Exceptions inside the query code become a false return, and the
 * Event-table methods also keep the message for ExceptionError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Runtime.InteropServices;

namespace Telmetec.OLEDB
{
    /// <summary>
    /// Each instance owns one connection plus scratch fields that every call overwrites, so calls
    /// on one instance must not overlap. The static struct lists declared further down are shared
    /// by all instances.
    /// </summary>
    public class cls_OLEDB
    {
        #region Constants and Enumerations

        /// <summary>
        /// Only the integer values matter here: MMDD is 0 and YYYYMMDD is 1, and
        /// DayOff_GetRecords_by_Date writes them as the text '0' and '1' into its Type filter. DOW
        /// (2) is never queried in this class.
        /// </summary>
        public enum ENUM_TypeDayOff { MMDD, YYYYMMDD, DOW };

        /// <summary>
        /// cDB_Name is joined to cDB_Ext when compiling, giving "Calendar.accdb". No method in this
        /// class reads these constants, because OpenDB takes the path and the name as arguments.
        /// </summary>
        public const string cDB_Ext = ".accdb";
        public const string cDB_Name = "Calendar" + cDB_Ext;
        public const string cDB_Password = "";

        #endregion Constants


        #region Privates

        /// <summary>
        /// OpenDB sets the path and the name, and _sDB_File is Path.Combine of the two. CheckFile,
        /// GetFileName and GetSmallName read _sDB_File. None of these is changed by CleanDB or
        /// PasswordDB.
        /// </summary>
        private string _sDB_Path = "";
        private string _sDB_Name = "";
        private string _sDB_File = "";

        /// <summary>
        /// _sQry, _oDataAdapter, _oCommBuild, _oDS and _oNewRow only describe the most recent call.
        /// Each data method assigns them again from scratch, and none of them carries any meaning
        /// from one call to the next.
        /// </summary>
        private string _sQry;
        /// <summary>
        /// This is true only from a successful _oConn.Open in OpenDB until CleanDB runs. CleanDB
        /// runs at the start of OpenDB, after a successful CloseDB, and inside PasswordDB.
        /// </summary>
        private bool _bIsOpenDB;
        private string _sConn;
        /// <summary>
        /// This is null after CleanDB. A data method called in that state fails inside its try
        /// block, so it returns false instead of throwing.
        /// </summary>
        private OleDbConnection _oConn;
        private OleDbDataAdapter _oDataAdapter;
        private OleDbCommandBuilder _oCommBuild;
        private DataSet _oDS;
        private DataRow _oNewRow;

        #endregion Privates


        #region Constructors

        /// <summary>
        /// No connection is made here, so OpenDB has to be called before any data method.
        /// </summary>
        public cls_OLEDB()
        {
            _bIsOpenDB = false;
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Gives the full path that OpenDB built with Path.Combine. It stays as it is after
        /// CloseDB.
        /// </summary>
        public string GetFileName
        {
            get
            {
                return _sDB_File;
            }
        }

        public string GetName
        {
            get
            {
                return _sDB_Name;
            }
        }

        /// <summary>
        /// Takes the file name without its extension. For "Calendar.accdb" the Extension is
        /// ".accdb" and Name.Replace gives "Calendar". Replace removes every occurrence of the
        /// extension text, so "a.b.b" becomes "a".
        /// </summary>
        public string GetSmallName
        {
            get
            {
                FileInfo oFile = new FileInfo(_sDB_File);
                return oFile.Name.Replace(oFile.Extension, "");
            }
        }

        public bool IsOpenDB
        {
            get
            {
                return _bIsOpenDB;
            }
        }

        #endregion Properties


        #region DataBase Methods

        /// <summary>
        /// Only tests whether the file at _sDB_File exists. It neither opens the file nor looks at
        /// the connection state.
        /// </summary>
        public bool CheckFile()
        {
            bool bAnswer = File.Exists(_sDB_File);
            return bAnswer;
        }

        /// <summary>
        /// Keeps retrying until the open succeeds or the user presses Cancel. Returns true only
        /// when the connection is open, and IsOpenDB then gives the same value. The password
        /// argument is replaced by whatever the dialog returns on each retry.
        /// </summary>
        public bool OpenDB(string this_Path, string this_Name, string this_Password = "")
        {
            _sDB_Path = this_Path;
            _sDB_Name = this_Name;
            // The combined path is kept even when the open finally fails, so GetFileName still
            // shows the file that was tried.
            _sDB_File = Path.Combine(_sDB_Path, _sDB_Name);

            // Drops all references and clears the open flag before the first attempt. It does not
            // close a connection left over from an earlier call.
            CleanDB();
            // The do/while(true) ends only through one of the two breaks: after a successful open,
            // or after Cancel in the password dialog.
            do
            {
                try
                {
                    // The password goes into the "Jet OLEDB:Database Password" property. The
                    // string is rebuilt on each pass, so a password typed in the dialog takes
                    // effect on the next attempt.
                    _sConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + _sDB_File + ";Jet OLEDB:Database Password=" + this_Password;
                    _oConn = new OleDbConnection(_sConn);
                    // Any failure here goes to the catch and leads to the password prompt, whether
                    // the password was wrong, the file is missing or the provider could not load.
                    _oConn.Open();
                    _bIsOpenDB = true;
                }
                catch (Exception)
                {
                    _bIsOpenDB = false;

                    // This font and the title below are only used to lay out the password dialog.
                    System.Drawing.Font oFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular);

                    FileInfo oFile = new FileInfo(_sDB_File);
                    // The dialog title is the file name without its extension, worked out the same
                    // way as GetSmallName.
                    string sTitle = oFile.Name.Replace(oFile.Extension, "");

                    // this_Password is passed by ref, so the text the user types replaces it for
                    // the next loop pass. The last argument (true) is passed along to the dialog
                    // unchanged.
                    if (Telmetec.InputBox.cls_InputBox.InputBox(oFont, sTitle, "Mot de passe :",
                                                                      ref this_Password, true) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // On Cancel the loop ends with _bIsOpenDB still false, so OpenDB returns
                        // false and _oConn holds the unopened connection object.
                        break;
                    }
                }
                if (_bIsOpenDB == true)
                {
                    break;
                }
            } while (true);

            return _bIsOpenDB;
        }

        /// <summary>
        /// Closes the shared connection and then clears all state. If _oConn is null, for example
        /// before OpenDB or after CleanDB, the Close call throws, CleanDB is skipped and the method
        /// returns false.
        /// </summary>
        public bool CloseDB()
        {
            try
            {
                _oConn.Close();
                // Clearing happens only after a successful Close, so IsOpenDB turns false only
                // when the close worked.
                CleanDB();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only drops references and resets the open flag; it never calls Close. CloseDB and
        /// PasswordDB close the connection themselves before calling it. The path fields are left
        /// untouched.
        /// </summary>
        private void CleanDB()
        {
            _bIsOpenDB = false;
            _sConn = null;
            _oConn = null;
            _oDataAdapter = null;
            _oCommBuild = null;
            _oDS = null;
            _oNewRow = null;
        }

        /// <summary>
        /// OLE DB binds "?" placeholders by position, so the name given here is ignored. Calls must
        /// come in the same order as the placeholders in _sQry. A null value is bound as "" so it
        /// never becomes a NULL parameter. This works only after _oDataAdapter has been created for
        /// the current query.
        /// </summary>
        private void AddParameter(string this_Name, string this_Value)
        {
            _oDataAdapter.SelectCommand.Parameters.AddWithValue(this_Name, this_Value ?? "");
        }

        /// <summary>
        /// Reopens this_DB, a full path that can differ from _sDB_File, alone in exclusive mode and
        /// changes its password from this_CurrentPassword to this_NewPassword. Returns true only if
        /// the ALTER command ran.
        /// </summary>
        public bool PasswordDB(string this_DB, string this_CurrentPassword, string this_NewPassword = null)
        {
            try
            {
                // The instance's own connection is closed first. A failure here is ignored so that
                // the password change still gets its attempt.
                if (_bIsOpenDB == true)
                {
                    _oConn.Close();
                }
            }
            catch (Exception)
            {
            }
            // From here on the instance reports not open whatever the result, so the caller must
            // call OpenDB again to keep working.
            CleanDB();

            bool bAnswer;
            try
            {
                // "Mode=Share Exclusive" opens the file with no other user. The password-change
                // command needs that mode.
                _sConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + this_DB + ";" +
                         "Mode=Share Exclusive;Jet OLEDB:Database Password=" + this_CurrentPassword;
                _oConn = new OleDbConnection(_sConn);
                _oConn.Open();

                // The ALTER DATABASE PASSWORD syntax takes the new password first and the current
                // one second, each in square brackets.
                _sQry = "ALTER DATABASE PASSWORD [" + this_NewPassword + "] [" + this_CurrentPassword + "];";
                OleDbCommand myOleCmd = new OleDbCommand(_sQry, _oConn);
                myOleCmd.ExecuteNonQuery();

                bAnswer = true;
            }
            catch (Exception)
            {
                bAnswer = false;
            }
            // The connection opened for the change is closed again whether it succeeded or not. A
            // failure to close is swallowed so that bAnswer is still returned.
            try
            {
                _oConn.Close();
            }
            catch (Exception)
            {
            }
            return bAnswer;
        }

        /// <summary>
        /// Replaces every straight single quote with the character ´, so the result holds no quote
        /// that could end a '...' SQL literal. A null input throws inside the try and gives "". No
        /// method in this class calls it.
        /// </summary>
        public string PurgeQuote(string this_String)
        {
            try
            {
                return this_String.Replace("'", "´");
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Gives the message of the last exception caught by an Event-table method, or null until
        /// one happens. A later success does not clear it, so read it only right after a false
        /// return. DaysImage, DayOff, Journal, Memo, Special, Attribut, Saison and TW failures do
        /// not set it.
        /// </summary>
        public string ExceptionError
        {
            get
            {
                return _Ex_Message;
            }
        }

        #endregion DataBase Methods


        #region Events - Struct + List

        /// <summary>
        /// Holds one T_Event row. Every field is text as read through ToString, except _Outlook,
        /// which is stored in the table as "1" or "0" and read back as true only for "1".
        /// </summary>
        public struct Struct_Event
        {
            public string _SystemKey;
            public string _Code;
            public string _SerieID;
            public string _DateStart;
            public string _TimeStart;
            public string _DateEnd;
            public string _TimeEnd;
            public string _CodeRepeat;
            public string _Attribut;
            public string _Objet;
            public string _Info;
            public string _Url;
            public string _ColorText;
            public string _ColorBack;
            public string _Style;
            public string _ColorBorder;
            public string _Alarm;       // XYZ : X=D ou ""; Y=0-9,/,-; Z=0-9 : D, NN, N/NN, N-NN
            public string _DateAlarm;   // jj.mm.aaaa
            public string _Icon;
            public bool _Outlook;
        }

        /// <summary>
        /// Maps each row of myTable to a Struct_Event by column name. A DBNull cell becomes ""
        /// through ToString, so no string field comes back null. A missing column throws, and the
        /// calling method's catch turns that into false.
        /// </summary>
        private IList<Struct_Event> Event_Convert_Records_ToList(DataTable myTable)
        {
            var vReturn = (from row in myTable.AsEnumerable()
                           select new Struct_Event()
                           {
                               _SystemKey = row["SystemKey"].ToString(),
                               _Code = row["Code"].ToString(),
                               _SerieID = row["SerieID"].ToString(),
                               _Objet = row["Objet"].ToString(),
                               _Info = row["Info"].ToString(),
                               _Url = row["Url"].ToString(),
                               _DateStart = row["DateStart"].ToString(),
                               _TimeStart = row["TimeStart"].ToString(),
                               _DateEnd = row["DateEnd"].ToString(),
                               _TimeEnd = row["TimeEnd"].ToString(),
                               _CodeRepeat = row["CodeRepeat"].ToString(),
                               _Attribut = row["Attribut"].ToString(),
                               _ColorText = row["ColorText"].ToString(),
                               _ColorBack = row["ColorBack"].ToString(),
                               _Style = row["Style"].ToString(),
                               _ColorBorder = row["ColorBorder"].ToString(),
                               _Alarm = row["Alarm"].ToString(),
                               _DateAlarm = row["DateAlarm"].ToString(),
                               _Icon = row["Icon"].ToString(),
                               _Outlook = (row["Outlook"].ToString() == "1")
                           });
            // ToList runs the query right away, so the list no longer depends on _oDS, which the
            // next call replaces.
            IList<Struct_Event> ilStruct_Event = vReturn.ToList();
            return ilStruct_Event;
        }

        /// <summary>
        /// These static fields are shared by every instance. No method in this class assigns or
        /// reads them; the methods hand their results back through out parameters instead.
        /// </summary>
        public static Struct_Event myEvent;
        public static IList<Struct_Event> myEvents;
        public static IList<Struct_Event> myEvents_Alarm;
        public static IList<Struct_Event> myEvents_AlarmTime;
        public static IList<Struct_Event> myEvents_from_Outlook;
        public static IList<Struct_Event> myEvents_for_Outlook;
        public static IList<Struct_Event> myBirthdays;
        public static IList<Struct_Event> myFind_Events;

        /// <summary>
        /// Written only in the catch blocks of the Event-table methods and read by ExceptionError.
        /// </summary>
        private string _Ex_Message;

        #endregion Events - Struct + List


        #region Events - DataBase Methods

        /// <summary>
        /// Inserts this_Event as a new T_Event row. Returns false, with the message kept for
        /// ExceptionError, if any step throws, including a rejection by the database when the row
        /// is sent.
        /// </summary>
        public bool Event_AddRecord(Struct_Event this_Event)
        {
            try
            {
                // The query selects by the new key only so that Fill loads the table's columns and
                // the command builder has a SELECT to derive an INSERT from. Any row that comes
                // back is left untouched.
                _sQry = "SELECT * FROM T_Event ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Event._SystemKey);
                // The builder must be attached before Update. It generates the INSERT, UPDATE and
                // DELETE commands from the adapter's SELECT when Update runs.
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                // "T_Events" only names the DataTable inside the DataSet. It need not match the
                // database table T_Event, but Update below has to use the same name.
                _oDataAdapter.Fill(_oDS, "T_Events");
                // NewRow takes the columns that Fill loaded, so every column name set below must
                // exist in T_Event, or an exception ends the call with false.
                _oNewRow = _oDS.Tables["T_Events"].NewRow();

                _oNewRow["SystemKey"] = this_Event._SystemKey;
                _oNewRow["Code"] = this_Event._Code;
                _oNewRow["SerieID"] = this_Event._SerieID;
                _oNewRow["Objet"] = this_Event._Objet;
                _oNewRow["Info"] = this_Event._Info;
                _oNewRow["Url"] = this_Event._Url;
                _oNewRow["DateStart"] = this_Event._DateStart;
                _oNewRow["TimeStart"] = this_Event._TimeStart;
                _oNewRow["DateEnd"] = this_Event._DateEnd;
                _oNewRow["TimeEnd"] = this_Event._TimeEnd;
                _oNewRow["Alarm"] = this_Event._Alarm;
                _oNewRow["DateAlarm"] = this_Event._DateAlarm;
                _oNewRow["CodeRepeat"] = this_Event._CodeRepeat;
                _oNewRow["Attribut"] = this_Event._Attribut;
                _oNewRow["ColorText"] = this_Event._ColorText;
                _oNewRow["ColorBack"] = this_Event._ColorBack;
                _oNewRow["ColorBorder"] = this_Event._ColorBorder;
                _oNewRow["Style"] = this_Event._Style;
                _oNewRow["Icon"] = this_Event._Icon;
                // The bool goes into the table as the text "1" or "0", the same form that
                // Event_Convert_Records_ToList tests for.
                _oNewRow["Outlook"] = (this_Event._Outlook ? "1" : "0");

                _oDS.Tables["T_Events"].Rows.Add(_oNewRow);
                // Only the row added above has the Added state, so Update sends exactly one
                // INSERT.
                _oDataAdapter.Update(_oDS, "T_Events");
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                return false;
            }
        }

        /// <summary>
        /// Overwrites every field of the stored event except SystemKey with the values in
        /// this_Event. If no row has that key, Rows[0] throws, the message is kept and false is
        /// returned. If several rows share the key, only the first one loaded is changed.
        /// </summary>
        public bool Event_UpdateRecord(Struct_Event this_Event)
        {
            try
            {
                _sQry = "SELECT * FROM T_Event ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Event._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Events");
                // BeginEdit and EndEdit wrap all the assignments as one edit, and the row then
                // carries the Modified state that makes Update send an UPDATE.
                _oDS.Tables["T_Events"].Rows[0].BeginEdit();

                _oDS.Tables["T_Events"].Rows[0]["Code"] = this_Event._Code;
                _oDS.Tables["T_Events"].Rows[0]["SerieID"] = this_Event._SerieID;
                _oDS.Tables["T_Events"].Rows[0]["Objet"] = this_Event._Objet;
                _oDS.Tables["T_Events"].Rows[0]["Info"] = this_Event._Info;
                _oDS.Tables["T_Events"].Rows[0]["Url"] = this_Event._Url;
                _oDS.Tables["T_Events"].Rows[0]["DateStart"] = this_Event._DateStart;
                _oDS.Tables["T_Events"].Rows[0]["TimeStart"] = this_Event._TimeStart;
                _oDS.Tables["T_Events"].Rows[0]["DateEnd"] = this_Event._DateEnd;
                _oDS.Tables["T_Events"].Rows[0]["TimeEnd"] = this_Event._TimeEnd;
                _oDS.Tables["T_Events"].Rows[0]["Alarm"] = this_Event._Alarm;
                _oDS.Tables["T_Events"].Rows[0]["DateAlarm"] = this_Event._DateAlarm;
                _oDS.Tables["T_Events"].Rows[0]["CodeRepeat"] = this_Event._CodeRepeat;
                _oDS.Tables["T_Events"].Rows[0]["Attribut"] = this_Event._Attribut;
                _oDS.Tables["T_Events"].Rows[0]["ColorText"] = this_Event._ColorText;
                _oDS.Tables["T_Events"].Rows[0]["ColorBack"] = this_Event._ColorBack;
                _oDS.Tables["T_Events"].Rows[0]["ColorBorder"] = this_Event._ColorBorder;
                _oDS.Tables["T_Events"].Rows[0]["Style"] = this_Event._Style;
                _oDS.Tables["T_Events"].Rows[0]["Icon"] = this_Event._Icon;
                _oDS.Tables["T_Events"].Rows[0]["Outlook"] = (this_Event._Outlook ? "1" : "0");

                _oDS.Tables["T_Events"].Rows[0].EndEdit();
                // The builder's UPDATE locates the row through the key that the SELECT exposes. It
                // needs that key or a unique column to exist in T_Event, otherwise Update throws.
                _oDataAdapter.Update(_oDS, "T_Events");
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                return false;
            }
        }

        /// <summary>
        /// Deletes the T_Event row whose SystemKey matches; every other field of this_Event is
        /// ignored. A missing row makes Rows[0] throw, and false is returned with the message kept.
        /// </summary>
        public bool Event_DeleteRecord(Struct_Event this_Event)
        {
            try
            {
                _sQry = "SELECT * FROM T_Event ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Event._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Events");
                // Delete only marks the row; the database row is removed when Update sends the
                // generated DELETE.
                _oDS.Tables["T_Events"].Rows[0].Delete();
                _oDataAdapter.Update(_oDS, "T_Events");
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the 'E' events whose span overlaps the range this_Date1 to this_Date2, both ends
        /// included. An event from a to c matches the range b to d because c ≥ b and a ≤ d. The
        /// test is a text comparison, so dates only sort correctly when they share one fixed-width
        /// layout.
        /// </summary>
        public bool Event_GetRecords_by_Dates(string this_Date1, string this_Date2, out IList<Struct_Event> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " (Code = 'E') AND ";
                _sQry += " ( ";
                // The first "?" is compared with DateEnd and the second with DateStart, which is
                // why @Date1 is added before @Date2.
                _sQry += "     (DateEnd >= ?) AND (DateStart <= ?) ";
                _sQry += " ) ";
                _sQry += " ORDER BY DateStart, TimeStart, Objet; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Date1", this_Date1);
                AddParameter("@Date2", this_Date2);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Events");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Events"]);
                // An empty result comes back as null with true, so callers tell "nothing found"
                // (null, true) apart from an error (null, false).
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Returns 'E' and 'B' rows whose DateStart equals this_Date exactly. An event that started
        /// on an earlier day and runs through this_Date is not returned, unlike in
        /// Event_GetRecords_by_Dates.
        /// </summary>
        public bool Event_GetRecords_by_Date(string this_Date, out IList<Struct_Event> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " (";
                _sQry += "     (Code = 'E') OR ";
                _sQry += "     (Code = 'B') ";
                _sQry += " ) AND";
                _sQry += " ( ";
                _sQry += " (DateStart = ?)";
                _sQry += " ) ";
                _sQry += " ORDER BY DateStart, TimeStart, Objet; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Date", this_Date);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Events");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Events"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up one T_Event row by SystemKey. Not found and failure both leave _SystemKey null;
        /// the bool then tells them apart (true for not found, false for failure). When a row is
        /// found, the first one is returned.
        /// </summary>
        public bool Event_GetRecord_by_Key(string this_Key, out Struct_Event this_Result)
        {
            this_Result = new Struct_Event();
            this_Result._SystemKey = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Key);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Events");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Events"]);
                if (ilEvents.Count == 0)
                {
                    this_Result._SystemKey = null;
                }
                else
                {
                    this_Result = ilEvents[0];
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result._SystemKey = null;
                return false;
            }
        }

        /// <summary>
        /// Returns 'E' and 'B' events whose alarm applies on this_SelectedDate. A row matches if it
        /// has any Alarm text and its DateAlarm is not after the day, or if its Alarm is exactly
        /// 'D' and its DateAlarm is not before the day.
        /// </summary>
        public bool Event_GetRecords_by_Alarm(DateTime this_SelectedDate, out IList<Struct_Event> this_Result)
        {
            #region Preliminaries

            this_Result = null;

            DateTime dtDate = this_SelectedDate;
            // Builds an eight-character text with zero padding, for example Month 3 becomes "03"
            // and Day 7 becomes "07". Because of the fixed widths, a text comparison with an
            // equally shaped value orders by year, then month, then day.
            string sDate = dtDate.Year.ToString("0000") + dtDate.Month.ToString("00") + dtDate.Day.ToString("00");

            #endregion Preliminaries

            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " ( ";
                _sQry += "     ( ";
                _sQry += "        (Code = 'E') ";
                _sQry += "        OR ";
                _sQry += "        (Code = 'B') ";
                _sQry += "     ) ";
                _sQry += "     AND ";
                _sQry += "     ( ";
                _sQry += "        ( ";
                // The day is put into the SQL as a literal instead of a "?" parameter, so this
                // query binds no parameters, and no AddParameter call follows the adapter below.
                _sQry += "           (Alarm <> '') AND (DateAlarm <= '" + sDate + "')";
                _sQry += "        ) ";
                _sQry += "        OR ";
                _sQry += "        ( ";
                // This branch keeps 'D' alarms whose DateAlarm is on or after the day. Rows that
                // the first branch already caught are not duplicated, because both branches sit in
                // one WHERE clause.
                _sQry += "           (Alarm = 'D') AND (DateAlarm >= '" + sDate + "')";
                _sQry += "        ) ";
                _sQry += "     ) ";
                _sQry += " ) ";
                _sQry += " ORDER BY DateStart, TimeStart, Objet; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Events");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Events"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Changes only the Alarm and DateAlarm columns of the row keyed by this_Event._SystemKey.
        /// Every other field in this_Event is ignored, so the caller does not need to rebuild the
        /// full struct.
        /// </summary>
        public bool Event_UpdateRecord_Alarm(Struct_Event this_Event, string this_Alarm, string this_DateAlarm)
        {
            try
            {
                _sQry = "SELECT * FROM T_Event ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Event._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Events");
                _oDS.Tables["T_Events"].Rows[0].BeginEdit();

                _oDS.Tables["T_Events"].Rows[0]["Alarm"] = this_Alarm;
                _oDS.Tables["T_Events"].Rows[0]["DateAlarm"] = this_DateAlarm;

                _oDS.Tables["T_Events"].Rows[0].EndEdit();
                _oDataAdapter.Update(_oDS, "T_Events");
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the rows of one series, with code this_EventCode, that start on or after
        /// this_Date, plus the rows of the series whose DateStart is one of two pattern texts built
        /// from this_Date. Despite the name, full rows come back, not only the keys.
        /// </summary>
        public bool Event_SelectSystemKey_by_Date_and_SerieID(string this_Date, string this_SerieID, string this_EventCode, out IList<Struct_Event> this_Result)
        {
            // A blank series id returns true with a null list and runs no query, because a row
            // without a series has no siblings to find.
            if (String.IsNullOrWhiteSpace(this_SerieID) == true)
            {
                this_Result = null;
                return true;
            }

            this_Result = null;

            // The yearly pattern is the literal "yyyy" followed by what Format_Date2String gives
            // for "MMDD", and the monthly pattern is "yyyymm" followed by what it gives for "DD".
            // Those texts are compared literally against DateStart below.
            String sDateYearly = "yyyy" + Dates.cls_Dates.Format_Date2String(this_Date, "MMDD");
            String sDateMonthly = "yyyymm" + Dates.cls_Dates.Format_Date2String(this_Date, "DD");
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry = _sQry + " (Code = ?) AND ";
                _sQry = _sQry + " (SerieID = ?) AND ";
                // The first "?" is a text range test, and the second and third are exact matches
                // against the two pattern texts built above.
                _sQry += " ((DateStart >= ?) OR (DateStart = ?) OR (DateStart = ?)) ";
                _sQry += " ORDER BY DateStart, TimeStart, Objet; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                // The five parameters follow the "?" order in the query: code, series, start date,
                // yearly pattern, monthly pattern.
                AddParameter("@Code", this_EventCode);
                AddParameter("@SerieID", this_SerieID);
                AddParameter("@Date", this_Date);
                AddParameter("@DateYearly", sDateYearly);
                AddParameter("@DateMonthly", sDateMonthly);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Events");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Events"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Scans this_Events from the start and returns the index of the first item whose
        /// _DateStart equals this_Date, ignoring case. Returns -1 when nothing matches or when the
        /// list is null, which is also what the readers above hand back for an empty result.
        /// </summary>
        public int Event_SeekDate(IList<Struct_Event> this_Events, string this_Date)
        {
            if (this_Events != null)
            {
                for (int i = 0; i < this_Events.Count; i++)
                {
                    if (String.Compare(this_Events[i]._DateStart, this_Date, true) == 0)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Searches 'E' events for this_Text anywhere in Objet or Info and sorts by Objet. A blank
        /// or null text adds no filter, so every 'E' event comes back.
        /// </summary>
        public bool Event_FindRecords_like_Text(string this_Text, out IList<Struct_Event> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " (Code = 'E') ";
                // The LIKE clause and its two parameters are added under the same test, so the
                // number of "?" always matches the number of bound values.
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    _sQry += " AND ";
                    _sQry += " ( ";
                    _sQry += "     (Objet LIKE ?)";
                    _sQry += "     OR ";
                    _sQry += "     (Info LIKE ?)";
                    _sQry += " ) ";
                }
                _sQry += " ORDER BY Objet, DateStart, TimeStart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    // The text is wrapped in % so Objet and Info match anywhere in the field.
                    AddParameter("@Objet", "%" + this_Text + "%");
                    AddParameter("@Info", "%" + this_Text + "%");
                }
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                // "T_Find" only names the DataTable in this DataSet, and the conversion below
                // reads it back by the same name.
                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result = null;
                return false;
            }
        }

        #endregion Events - DataBase Methods


        #region Events "B" (Birthday) - DataBase Methods

        /// <summary>
        /// Returns birthday ('B') rows whose start is on or before the selected day and whose
        /// month-day falls in the range given by this_Date1 and this_Date2. Both arguments must be
        /// at least eight characters long; the Substring calls run before the try, so a short or
        /// null argument throws to the caller instead of returning false.
        /// </summary>
        public bool Birthday_GetRecords_by_Dates(string this_Date1, string this_Date2, out IList<Struct_Event> this_Result)
        {
            this_Result = null;

            // Substring(4, 4) keeps characters 5 to 8, the MMDD part of a YYYYMMDD text, so the
            // year is left out of the comparison.
            this_Date1 = this_Date1.Substring(4, 4);
            this_Date2 = this_Date2.Substring(4, 4);
            // The start cut-off comes from Globals.My.dtCurrentSelectedDate, not from the two
            // arguments, and is formatted with the same zero padding as in
            // Event_GetRecords_by_Alarm.
            DateTime dtDate = Globals.My.dtCurrentSelectedDate;
            string sDate = dtDate.Year.ToString("0000") + dtDate.Month.ToString("00") + dtDate.Day.ToString("00");

            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " (Code = 'B') ";
                _sQry += " AND ";
                _sQry += " ( ";
                // MID counts from 1, so MID(x, 5, 4) takes the same four characters as
                // Substring(4, 4) above. Because the two tests are joined by OR, a row matches
                // when either one holds.
                _sQry += "     (MID(DateEnd, 5, 4) >= ?) OR (MID(DateStart, 5, 4) <= ?) ";
                _sQry += " ) ";
                _sQry += " AND ";
                // This literal keeps out birthdays whose DateStart is after the selected day. It
                // is compared as text in the query and binds no parameter.
                _sQry += "     ('" + sDate + "' >= DateStart) ";
                _sQry += " ORDER BY DateStart, TimeStart, Objet; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Date1", this_Date1);
                AddParameter("@Date2", this_Date2);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Birthdays");
                IList<Struct_Event> ilBirthdays = Event_Convert_Records_ToList(_oDS.Tables["T_Birthdays"]);
                if (ilBirthdays.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilBirthdays;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Same search as Event_FindRecords_like_Text but for 'B' rows: this_Text is wrapped in %
        /// and matched against Objet or Info, and a blank text returns every birthday.
        /// </summary>
        public bool Birthday_FindRecords_like_Text(string this_Text, out IList<Struct_Event> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " (Code = 'B') ";
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    _sQry += " AND ";
                    _sQry += " ( ";
                    _sQry += "     (Objet LIKE ?)";
                    _sQry += "     OR ";
                    _sQry += "     (Info LIKE ?)";
                    _sQry += " ) ";
                }
                _sQry += " ORDER BY Objet, DateStart, TimeStart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    AddParameter("@Objet", "%" + this_Text + "%");
                    AddParameter("@Info", "%" + this_Text + "%");
                }
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result = null;
                return false;
            }
        }

        #endregion Events "B" (Birthday) - DataBase Methods


        #region Events "Attribut"  - DataBase Methods

        /// <summary>
        /// Filters T_Event by its Attribut column alone, for rows of any Code. A blank text matches
        /// only rows whose Attribut is an empty string. "*" becomes "%", which matches any non-null
        /// Attribut. Any other text is used as the LIKE pattern as given, without added %.
        /// </summary>
        public bool AttributEvent_FindRecords_like_Text(string this_Text, out IList<Struct_Event> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " ( ";
                // With a blank text the pattern is written into the SQL as an empty literal, so no
                // parameter is bound further down.
                if (String.IsNullOrWhiteSpace(this_Text) == true)
                {
                    _sQry += "     Attribut LIKE ''";
                }
                else
                {
                    if (this_Text == "*")
                    {
                        this_Text = "%";
                    }
                    // The "*" → "%" swap happens before this point, so the bound parameter already
                    // holds the SQL wildcard.
                    _sQry += "     Attribut LIKE ?";
                }
                _sQry += " ) ";
                _sQry += " ORDER BY Objet, DateStart, TimeStart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                // This tests this_Text after the "*" swap. "%" is not blank, so the parameter is
                // still added and matches the single "?" above.
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    AddParameter("@Attribut", this_Text);
                }
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result = null;
                return false;
            }
        }

        #endregion Events "Attribut"  - DataBase Methods


        #region AlarmTime, Alarme,Outlook, Evvadex - DataBase Methods

        /// <summary>
        /// Returns rows of any Code that start on or before this_Date and whose Alarm has a comma
        /// as its second character. On failure the message is kept and this_Result stays null from
        /// the first line.
        /// </summary>
        public bool AlarmTime_GetRecords(string this_Date, out IList<Struct_Event> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " (DateStart <= ?) ";
                _sQry += " AND ";
                // MID(Alarm, 2, 1) is the second character. A row whose Alarm is shorter than two
                // characters gives no comma and is left out.
                _sQry += " (MID(Alarm, 2, 1) = ',') ";
                _sQry += " ORDER BY DateStart, TimeStart, Objet; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Date", this_Date);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                return false;
            }
        }

        /// <summary>
        /// Filters T_Event by Alarm, following the same rules as
        /// AttributEvent_FindRecords_like_Text: blank matches only an empty Alarm, "*" matches any
        /// non-null Alarm, and other text is the pattern as given.
        /// </summary>
        public bool Alarme_FindRecords_like_Text(string this_Text, out IList<Struct_Event> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " ( ";
                if (String.IsNullOrWhiteSpace(this_Text) == true)
                {
                    _sQry += "     Alarm LIKE ''";
                }
                else
                {
                    if (this_Text == "*")
                    {
                        this_Text = "%";
                    }
                    _sQry += "     Alarm LIKE ?";
                }
                _sQry += " ) ";
                _sQry += " ORDER BY Objet, DateStart, TimeStart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    AddParameter("@Alarm", this_Text);
                }
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Returns rows whose DateStart lies between this_Date1 and this_Date2, both included, and
        /// whose Outlook column is '1'. The span end (DateEnd) is not looked at.
        /// </summary>
        public bool Outlook_GetRecords(string this_Date1, string this_Date2, out IList<Struct_Event> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " (DateStart >= ?) ";
                _sQry += " AND ";
                _sQry += " (DateStart <= ?) ";
                _sQry += " AND ";
                // Outlook is stored as the text "1" or "0". This reader takes the "1" rows and
                // Evvadex_GetRecords the "0" rows, so between them they split the range in two.
                _sQry += " (Outlook = '1') ";
                _sQry += " ORDER BY DateStart, TimeStart, Objet; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Date1", this_Date1);
                AddParameter("@Date2", this_Date2);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                return false;
            }
        }

        /// <summary>
        /// Same date filter as Outlook_GetRecords, but for rows whose Outlook text is '0'. A row
        /// whose Outlook holds any other value, or NULL, is returned by neither method.
        /// </summary>
        public bool Evvadex_GetRecords(string this_Date1, string this_Date2, out IList<Struct_Event> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Event ";                           // get from Evenements
                _sQry += " WHERE ";
                _sQry += " (DateStart >= ?) ";
                _sQry += " AND ";
                _sQry += " (DateStart <= ?) ";
                _sQry += " AND ";
                _sQry += " (Outlook = '0') ";
                _sQry += " ORDER BY DateStart, TimeStart, Objet; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Date1", this_Date1);
                AddParameter("@Date2", this_Date2);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_Event> ilEvents = Event_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilEvents.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilEvents;
                }
                return true;
            }
            catch (Exception oEx)
            {
                _Ex_Message = oEx.Message;
                return false;
            }
        }

        #endregion AlarmTime, Alarme,Outlook, Evvadex - DataBase Methods


        #region DaysImage - Struct + List

        /// <summary>
        /// Holds one T_DaysImage row, keyed by the MMDD column. The struct names differ from the
        /// column names: _Image maps to Image1 and _Alignment to Alignement.
        /// </summary>
        public struct Struct_DayImage
        {
            public string _MMDD;
            public string _Info;
            public string _Image;
            public string _Alignment;
            public string _ScaleFit;
        }

        /// <summary>
        /// A DBNull cell becomes "" through ToString. The column names used here must match those
        /// written by DaysImage_AddRecord and DaysImage_UpdateRecord.
        /// </summary>
        private IList<Struct_DayImage> DaysImage_Convert_Records_ToList(DataTable myTable)
        {
            var vReturn = (from row in myTable.AsEnumerable()
                           select new Struct_DayImage()
                           {
                               _MMDD = row["MMDD"].ToString(),
                               _Image = row["Image1"].ToString(),
                               _Alignment = row["Alignement"].ToString(),
                               _Info = row["Info"].ToString(),
                               _ScaleFit = row["ScaleFit"].ToString()
                           });
            IList<Struct_DayImage> ilStruct_DayImage = vReturn.ToList();
            return ilStruct_DayImage;
        }

        /// <summary>
        /// Shared by every instance and never assigned by the methods of this class.
        /// </summary>
        public static Struct_DayImage myDayImage;
        public static IList<Struct_DayImage> myDaysImage;

        #endregion DaysImage - Struct + List


        #region DaysImage - DataBase Methods

        /// <summary>
        /// Inserts one day image keyed by _MMDD. Failures return false without setting
        /// ExceptionError, as in every table section below the Event one.
        /// </summary>
        public bool DaysImage_AddRecord(Struct_DayImage this_Image)
        {
            try
            {
                _sQry = "SELECT * FROM T_DaysImage ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (MMDD = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@MMDD", this_Image._MMDD);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_DaysImage");
                _oNewRow = _oDS.Tables["T_DaysImage"].NewRow();

                _oNewRow["MMDD"] = this_Image._MMDD;
                _oNewRow["Image1"] = this_Image._Image;
                _oNewRow["Alignement"] = this_Image._Alignment;
                _oNewRow["Info"] = this_Image._Info;
                _oNewRow["ScaleFit"] = this_Image._ScaleFit;

                _oDS.Tables["T_DaysImage"].Rows.Add(_oNewRow);
                _oDataAdapter.Update(_oDS, "T_DaysImage");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces Image1, Alignement, Info and ScaleFit of the row keyed by _MMDD; the key itself
        /// is not written back. A missing row makes Rows[0] throw and the method return false.
        /// </summary>
        public bool DaysImage_UpdateRecord(Struct_DayImage this_Image)
        {
            try
            {
                _sQry = "SELECT * FROM T_DaysImage ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (MMDD = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@MMDD", this_Image._MMDD);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                // This DataSet is local, unlike in the other methods, so _oDS keeps whatever the
                // previous call put there.
                DataSet _oDataSet = new DataSet();

                _oDataAdapter.Fill(_oDataSet, "T_DaysImage");
                _oDataSet.Tables["T_DaysImage"].Rows[0].BeginEdit();

                _oDataSet.Tables["T_DaysImage"].Rows[0]["Image1"] = this_Image._Image;
                _oDataSet.Tables["T_DaysImage"].Rows[0]["Alignement"] = this_Image._Alignment;
                _oDataSet.Tables["T_DaysImage"].Rows[0]["Info"] = this_Image._Info;
                _oDataSet.Tables["T_DaysImage"].Rows[0]["ScaleFit"] = this_Image._ScaleFit;

                _oDataSet.Tables["T_DaysImage"].Rows[0].EndEdit();
                _oDataAdapter.Update(_oDataSet, "T_DaysImage");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first row whose MMDD matches; every other field of this_Image is ignored.
        /// </summary>
        public bool DaysImage_DeleteRecord(Struct_DayImage this_Image)
        {
            try
            {
                _sQry = "SELECT * FROM T_DaysImage ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (MMDD = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@MMDD", this_Image._MMDD);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_DaysImage");
                _oDS.Tables["T_DaysImage"].Rows[0].Delete();
                _oDataAdapter.Update(_oDS, "T_DaysImage");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns every day image sorted by MMDD, or null with true when the table is empty.
        /// </summary>
        public bool DaysImage_GetRecords(out IList<Struct_DayImage> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_DaysImage ";
                _sQry += " ORDER BY MMDD; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_DaysImage");
                IList<Struct_DayImage> ilDaysImage = DaysImage_Convert_Records_ToList(_oDS.Tables["T_DaysImage"]);
                if (ilDaysImage.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilDaysImage;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// this_Date is compared whole against MMDD, so it must already be in that column's form. A
        /// full YYYYMMDD text finds nothing.
        /// </summary>
        public bool DaysImage_GetRecord_by_Date(string this_Date, out IList<Struct_DayImage> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_DaysImage ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (MMDD = ?)";
                _sQry += " ORDER BY MMDD; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@MMDD", this_Date);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_DaysImage");
                IList<Struct_DayImage> ilDaysImage = DaysImage_Convert_Records_ToList(_oDS.Tables["T_DaysImage"]);
                if (ilDaysImage.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilDaysImage;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        #endregion DaysImage - DataBase Methods


        #region DaysOff - Struct + List

        /// <summary>
        /// Holds one T_DaysOff row. _Type holds an ENUM_TypeDayOff value as text, which is how
        /// DayOff_GetRecords_by_Date filters it: '0' for MMDD and '1' for YYYYMMDD.
        /// </summary>
        public struct Struct_DayOff
        {
            public string _SystemKey;
            public string _Type;
            public string _YYYYMMDD;
            public string _Info;
        }

        /// <summary>
        /// A DBNull cell becomes "" through ToString, so a found row never leaves _SystemKey null.
        /// The by-date and by-key lookups rely on that to mark "not found".
        /// </summary>
        private IList<Struct_DayOff> DaysOff_Convert_Records_ToList(DataTable myTable)
        {
            var vReturn = (from row in myTable.AsEnumerable()
                           select new Struct_DayOff()
                           {
                               _SystemKey = row["SystemKey"].ToString(),
                               _Type = row["Type"].ToString(),
                               _YYYYMMDD = row["YYYYMMDD"].ToString(),
                               _Info = row["Info"].ToString()
                           });
            IList<Struct_DayOff> ilStruct_DayOff = vReturn.ToList();
            return ilStruct_DayOff;
        }

        /// <summary>
        /// Shared by every instance and never assigned by the methods of this class.
        /// </summary>
        public static Struct_DayOff myDayOff;
        public static IList<Struct_DayOff> myDaysOff;

        #endregion DayOff - Struct - List


        #region DayOff - DataBase Methods

        /// <summary>
        /// Inserts one day off keyed by _SystemKey, loading the table's columns through a key
        /// lookup first, as in the other add methods.
        /// </summary>
        public bool DayOff_AddRecord(Struct_DayOff this_DayOff)
        {
            try
            {
                _sQry = "SELECT * FROM T_DaysOff ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_DayOff._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_DaysOff");
                _oNewRow = _oDS.Tables["T_DaysOff"].NewRow();

                _oNewRow["SystemKey"] = this_DayOff._SystemKey;
                _oNewRow["YYYYMMDD"] = this_DayOff._YYYYMMDD;
                _oNewRow["Type"] = this_DayOff._Type;
                _oNewRow["Info"] = this_DayOff._Info;

                _oDS.Tables["T_DaysOff"].Rows.Add(_oNewRow);
                _oDataAdapter.Update(_oDS, "T_DaysOff");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces YYYYMMDD, Type and Info of the row keyed by _SystemKey. A missing key makes
        /// Rows[0] throw and the method return false.
        /// </summary>
        public bool DayOff_UpdateRecord(Struct_DayOff this_DayOff)
        {
            try
            {
                _sQry = "SELECT * FROM T_DaysOff ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_DayOff._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_DaysOff");
                _oDS.Tables["T_DaysOff"].Rows[0].BeginEdit();

                _oDS.Tables["T_DaysOff"].Rows[0]["YYYYMMDD"] = this_DayOff._YYYYMMDD;
                _oDS.Tables["T_DaysOff"].Rows[0]["Type"] = this_DayOff._Type;
                _oDS.Tables["T_DaysOff"].Rows[0]["Info"] = this_DayOff._Info;

                _oDS.Tables["T_DaysOff"].Rows[0].EndEdit();
                _oDataAdapter.Update(_oDS, "T_DaysOff");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first row whose SystemKey matches this_DayOff._SystemKey.
        /// </summary>
        public bool DayOff_DeleteRecord(Struct_DayOff this_DayOff)
        {
            try
            {
                _sQry = "SELECT * FROM T_DaysOff ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_DayOff._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_DaysOff");
                _oDS.Tables["T_DaysOff"].Rows[0].Delete();
                _oDataAdapter.Update(_oDS, "T_DaysOff");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns every day off of every type, sorted by the YYYYMMDD text.
        /// </summary>
        public bool Event_GetRecords_DaysOff(out IList<Struct_DayOff> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_DaysOff ";
                _sQry += " ORDER BY YYYYMMDD; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Daysoff");
                IList<Struct_DayOff> ilDaysOff = DaysOff_Convert_Records_ToList(_oDS.Tables["T_Daysoff"]);
                if (ilDaysOff.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilDaysOff;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Finds a day off for one YYYYMMDD date: either a yearly entry of type MMDD stored with a
        /// masked year, or a one-off entry of type YYYYMMDD with the exact date. Not found and
        /// failure both leave _SystemKey null; the bool tells them apart.
        /// </summary>
        public bool DayOff_GetRecords_by_Date(string this_DayOff, out Struct_DayOff this_Result)
        {
            this_Result = new Struct_DayOff();
            this_Result._SystemKey = null;
            // Keeps everything from the fifth character on, behind the fixed prefix "xxxx". An
            // eight-character abcdefgh gives "xxxxefgh". This runs before the try, so a null or
            // too short argument throws to the caller.
            string sMMDD = "xxxx" + this_DayOff.Substring(4);
            try
            {
                _sQry = "SELECT * FROM T_DaysOff ";
                _sQry += " WHERE ";
                _sQry += " ( ";
                // The enum is cast to int and written as text: MMDD gives '0', so this branch only
                // looks at yearly rows.
                _sQry = _sQry + " (Type = '" + ((int)ENUM_TypeDayOff.MMDD).ToString() + "') ";
                _sQry += " AND ";
                _sQry = _sQry + " (YYYYMMDD = ?) ";
                _sQry += " ) ";
                _sQry += " OR ";
                _sQry += " ( ";
                // YYYYMMDD gives '1', so this branch only looks at one-off rows.
                _sQry = _sQry + " (Type = '" + ((int)ENUM_TypeDayOff.YYYYMMDD).ToString() + "') ";
                _sQry += " AND ";
                _sQry = _sQry + " (YYYYMMDD = ?) ";
                _sQry += " ) ";
                _sQry += " ORDER BY YYYYMMDD; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                // The first "?" sits in the type-0 branch and takes the masked text; the second
                // sits in the type-1 branch and takes the full date.
                AddParameter("@MMDD", sMMDD);
                AddParameter("@YYYYMMDD", this_DayOff);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Daysoff");
                IList<Struct_DayOff> ilDaysOff = DaysOff_Convert_Records_ToList(_oDS.Tables["T_Daysoff"]);
                if (ilDaysOff.Count == 0)
                {
                    this_Result._SystemKey = null;
                }
                else
                {
                    // When both kinds match, the first row after ORDER BY YYYYMMDD is returned. A
                    // stored digit sorts before the letter x, so the one-off date row comes before
                    // the "xxxx" row.
                    this_Result = ilDaysOff[0];
                }
                return true;
            }
            catch (Exception)
            {
                this_Result._SystemKey = null;
                return false;
            }
        }

        #endregion DayOff - DataBase Methods


        #region Journal - Struct + List

        /// <summary>
        /// Holds one T_Journal row; _Text maps to the Texte column.
        /// </summary>
        public struct Struct_Journal
        {
            public string _SystemKey;
            public string _DateStart;
            public string _Text;
        }

        /// <summary>
        /// A DBNull cell becomes "" through ToString, so a found row never leaves _SystemKey null.
        /// </summary>
        private IList<Struct_Journal> Journal_Convert_Records_ToList(DataTable myTable)
        {
            var vReturn = (from row in myTable.AsEnumerable()
                           select new Struct_Journal()
                           {
                               _SystemKey = row["SystemKey"].ToString(),
                               _DateStart = row["DateStart"].ToString(),
                               _Text = row["Texte"].ToString()
                           });
            IList<Struct_Journal> ilJournal = vReturn.ToList();
            return ilJournal;
        }

        /// <summary>
        /// Shared by every instance and never assigned by the methods of this class.
        /// </summary>
        public static Struct_Journal myJournal;
        public static IList<Struct_Journal> myJournals;
        public static IList<Struct_Journal> myFind_Journals;

        #endregion Journal - Struct - List


        #region Journal - DataBase Methods

        /// <summary>
        /// Inserts one journal entry keyed by _SystemKey, loading the columns through a key lookup
        /// first.
        /// </summary>
        public bool Journal_AddRecord(Struct_Journal this_Journal)
        {
            try
            {
                _sQry = "SELECT * FROM T_Journal ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Journal._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Journal");
                _oNewRow = _oDS.Tables["T_Journal"].NewRow();

                _oNewRow["SystemKey"] = this_Journal._SystemKey;
                _oNewRow["DateStart"] = this_Journal._DateStart;
                _oNewRow["Texte"] = this_Journal._Text;

                _oDS.Tables["T_Journal"].Rows.Add(_oNewRow);
                _oDataAdapter.Update(_oDS, "T_Journal");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites SystemKey, DateStart and Texte of the row keyed by _SystemKey. The key written
        /// is the one it was found by, so it stays the same.
        /// </summary>
        public bool Journal_UpdateRecord(Struct_Journal this_Journal)
        {
            try
            {
                _sQry = "SELECT * FROM T_Journal ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Journal._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Journal");
                _oDS.Tables["T_Journal"].Rows[0].BeginEdit();

                _oDS.Tables["T_Journal"].Rows[0]["SystemKey"] = this_Journal._SystemKey;
                _oDS.Tables["T_Journal"].Rows[0]["DateStart"] = this_Journal._DateStart;
                _oDS.Tables["T_Journal"].Rows[0]["Texte"] = this_Journal._Text;

                _oDS.Tables["T_Journal"].Rows[0].EndEdit();
                _oDataAdapter.Update(_oDS, "T_Journal");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first row whose SystemKey matches this_Journal._SystemKey.
        /// </summary>
        public bool Journal_DeleteRecord(Struct_Journal this_Journal)
        {
            try
            {
                _sQry = "SELECT * FROM T_Journal ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Journal._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Journal");
                _oDS.Tables["T_Journal"].Rows[0].Delete();
                _oDataAdapter.Update(_oDS, "T_Journal");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns journal entries with this_Date1 ≤ DateStart ≤ this_Date2 as text, both ends
        /// included, in date order. With the two bounds swapped nothing matches and the result is
        /// null with true.
        /// </summary>
        public bool Journal_GetRecords_by_Dates(string this_Date1, string this_Date2, out IList<Struct_Journal> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Journal ";
                _sQry += " WHERE ";
                _sQry += " (? <= DateStart) AND (DateStart <= ?) ";      // par defaut 1 mois
                _sQry += " ORDER BY DateSTart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Date1", this_Date1);
                AddParameter("@Date2", this_Date2);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Journal");
                IList<Struct_Journal> ilJournal = Journal_Convert_Records_ToList(_oDS.Tables["T_Journal"]);
                if (ilJournal.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilJournal;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Passes the same date as both bounds, which reduces the range test to an exact DateStart
        /// match.
        /// </summary>
        public bool Journal_GetRecords_by_Date(string this_Date, out IList<Struct_Journal> this_Result)
        {
            return (Journal_GetRecords_by_Dates(this_Date, this_Date, out this_Result));
        }

        /// <summary>
        /// Looks up one journal entry by key. Not found leaves _SystemKey null and returns true; a
        /// failure leaves it null and returns false.
        /// </summary>
        public bool Journal_GetRecord_by_Key(string this_Key, out Struct_Journal this_Result)
        {
            this_Result = new Struct_Journal();
            this_Result._SystemKey = null;
            try
            {
                _sQry = "SELECT * FROM T_Journal ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Key);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Journal");
                IList<Struct_Journal> ilJournal = Journal_Convert_Records_ToList(_oDS.Tables["T_Journal"]);
                if (ilJournal.Count == 0)
                {
                    this_Result._SystemKey = null;
                }
                else
                {
                    this_Result = ilJournal[0];
                }
                return true;
            }
            catch (Exception)
            {
                this_Result._SystemKey = null;
                return false;
            }
        }

        /// <summary>
        /// Searches Texte for this_Text anywhere, with % added on both sides. A blank text adds no
        /// WHERE clause, so the whole journal comes back in date order.
        /// </summary>
        public bool Journal_FindRecords_by_Text(string this_Text, out IList<Struct_Journal> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Journal ";
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    _sQry += " WHERE ";
                    _sQry += " ( ";
                    _sQry += "     Texte LIKE ?";
                    _sQry += " ) ";
                }
                _sQry += " ORDER BY DateSTart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    AddParameter("@Texte", "%" + this_Text + "%");
                }
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Journal");
                IList<Struct_Journal> ilJournal = Journal_Convert_Records_ToList(_oDS.Tables["T_Journal"]);
                if (ilJournal.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilJournal;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        #endregion Journal - DataBase Methods


        #region Memo - Struct + List

        /// <summary>
        /// Holds one T_Memo row; _Text maps to the Texte column.
        /// </summary>
        public struct Struct_Memo
        {
            public string _SystemKey;
            public string _Text;
        }

        /// <summary>
        /// A DBNull cell becomes "" through ToString.
        /// </summary>
        private IList<Struct_Memo> Memo_Convert_Records_ToList(DataTable myTable)
        {
            var vReturn = (from row in myTable.AsEnumerable()
                           select new Struct_Memo()
                           {
                               _SystemKey = row["SystemKey"].ToString(),
                               _Text = row["Texte"].ToString()
                           });
            IList<Struct_Memo> ilMemo = vReturn.ToList();
            return ilMemo;
        }

        /// <summary>
        /// Shared by every instance and never assigned by the methods of this class.
        /// </summary>
        public static Struct_Memo myMemo;
        public static IList<Struct_Memo> myMemos;

        #endregion Memo - Struct - List


        #region Memo - DataBase Methods

        /// <summary>
        /// Inserts one memo keyed by _SystemKey. There is no space before WHERE in "T_Memo", but
        /// the next string starts with one, so the SQL stays valid.
        /// </summary>
        public bool Memo_AddRecord(Struct_Memo this_Memo)
        {
            try
            {
                _sQry = "SELECT * FROM T_Memo";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Memo._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Memo");
                _oNewRow = _oDS.Tables["T_Memo"].NewRow();

                _oNewRow["SystemKey"] = this_Memo._SystemKey;
                _oNewRow["Texte"] = this_Memo._Text;

                _oDS.Tables["T_Memo"].Rows.Add(_oNewRow);
                _oDataAdapter.Update(_oDS, "T_Memo");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites SystemKey and Texte of the row keyed by _SystemKey. A missing key makes Rows[0]
        /// throw and the method return false.
        /// </summary>
        public bool Memo_UpdateRecord(Struct_Memo this_Memo)
        {
            try
            {
                _sQry = "SELECT * FROM T_Memo ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Memo._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Memo");
                _oDS.Tables["T_Memo"].Rows[0].BeginEdit();

                _oDS.Tables["T_Memo"].Rows[0]["SystemKey"] = this_Memo._SystemKey;
                _oDS.Tables["T_Memo"].Rows[0]["Texte"] = this_Memo._Text;

                _oDS.Tables["T_Memo"].Rows[0].EndEdit();
                _oDataAdapter.Update(_oDS, "T_Memo");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first memo whose SystemKey matches.
        /// </summary>
        public bool Memo_DeleteRecord(Struct_Memo this_Memo)
        {
            try
            {
                _sQry = "SELECT * FROM T_Memo ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Memo._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Memo");
                _oDS.Tables["T_Memo"].Rows[0].Delete();
                _oDataAdapter.Update(_oDS, "T_Memo");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns every memo. With no ORDER BY, the order is whatever the database gives back.
        /// </summary>
        public bool Memo_GetRecord(out IList<Struct_Memo> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Memo; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Memo");
                IList<Struct_Memo> ilMemo = Memo_Convert_Records_ToList(_oDS.Tables["T_Memo"]);
                if (ilMemo.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilMemo;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        #endregion Memo - DataBase Methods


        #region Special - Struct + List

        /// <summary>
        /// Holds one T_Special row. _Border_AM, _Border_PM and _Outlook are stored as "1" or "0"
        /// text, and only "1" reads back as true.
        /// </summary>
        public struct Struct_Special
        {
            public string _SystemKey;
            public string _DateStart;
            public string _Objet;
            public string _Code_AMPM;
            public string _Color;

            public string _Code_AM;
            public string _Color_AM;
            public bool _Border_AM;

            public string _Code_PM;
            public string _Color_PM;
            public bool _Border_PM;
            public bool _Outlook;
        }

        /// <summary>
        /// Each bool column is compared with "1", so "0", "", NULL or any other text all read as
        /// false.
        /// </summary>
        private IList<Struct_Special> Special_Convert_Records_ToList(DataTable myTable)
        {
            var vReturn = (from row in myTable.AsEnumerable()
                           select new Struct_Special()
                           {
                               _SystemKey = row["SystemKey"].ToString(),
                               _DateStart = row["DateStart"].ToString(),
                               _Objet = row["Objet"].ToString(),
                               _Code_AMPM = row["CodeAMPM"].ToString(),
                               _Color = row["Color"].ToString(),
                               _Code_AM = row["CodeAM"].ToString(),
                               _Color_AM = row["ColorAM"].ToString(),
                               _Border_AM = (row["BorderAM"].ToString() == "1"),
                               _Code_PM = row["CodePM"].ToString(),
                               _Color_PM = row["ColorPM"].ToString(),
                               _Border_PM = (row["BorderPM"].ToString() == "1"),
                               _Outlook = (row["Outlook"].ToString() == "1")
                           });
            IList<Struct_Special> ilSpecial = vReturn.ToList();
            return ilSpecial;
        }

        /// <summary>
        /// Shared by every instance and never assigned by the methods of this class.
        /// </summary>
        public static Struct_Special mySpecial;
        public static IList<Struct_Special> mySpecials;
        public static IList<Struct_Special> mySpecials_Evvadex;
        public static IList<Struct_Special> myFind_Specials;

        #endregion Special - Struct - List


        #region Special - DataBase Methods

        /// <summary>
        /// Inserts one special day keyed by _SystemKey, writing each bool as "1" or "0" to match
        /// the reader above.
        /// </summary>
        public bool Special_AddRecord(Struct_Special this_Special)
        {
            try
            {
                _sQry = "SELECT * FROM T_Special ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Special._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Special");
                _oNewRow = _oDS.Tables["T_Special"].NewRow();

                _oNewRow["SystemKey"] = this_Special._SystemKey;
                _oNewRow["DateStart"] = this_Special._DateStart;
                _oNewRow["Objet"] = this_Special._Objet;
                _oNewRow["CodeAMPM"] = this_Special._Code_AMPM;
                _oNewRow["Color"] = this_Special._Color;
                _oNewRow["CodeAM"] = this_Special._Code_AM;
                _oNewRow["ColorAM"] = this_Special._Color_AM;
                _oNewRow["BorderAM"] = (this_Special._Border_AM ? "1" : "0");
                _oNewRow["CodePM"] = this_Special._Code_PM;
                _oNewRow["ColorPM"] = this_Special._Color_PM;
                _oNewRow["BorderPM"] = (this_Special._Border_PM ? "1" : "0");
                _oNewRow["Outlook"] = (this_Special._Outlook ? "1" : "0");

                _oDS.Tables["T_Special"].Rows.Add(_oNewRow);
                _oDataAdapter.Update(_oDS, "T_Special");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites every column of the row keyed by _SystemKey, the key included with the same
        /// value. A missing key makes Rows[0] throw and the method return false.
        /// </summary>
        public bool Special_UpdateRecord(Struct_Special this_Special)
        {
            try
            {
                _sQry = "SELECT * FROM T_Special ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Special._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Special");
                _oDS.Tables["T_Special"].Rows[0].BeginEdit();

                _oDS.Tables["T_Special"].Rows[0]["SystemKey"] = this_Special._SystemKey;
                _oDS.Tables["T_Special"].Rows[0]["DateStart"] = this_Special._DateStart;
                _oDS.Tables["T_Special"].Rows[0]["Objet"] = this_Special._Objet;
                _oDS.Tables["T_Special"].Rows[0]["CodeAMPM"] = this_Special._Code_AMPM;
                _oDS.Tables["T_Special"].Rows[0]["Color"] = this_Special._Color;
                _oDS.Tables["T_Special"].Rows[0]["CodeAM"] = this_Special._Code_AM;
                _oDS.Tables["T_Special"].Rows[0]["ColorAM"] = this_Special._Color_AM;
                _oDS.Tables["T_Special"].Rows[0]["BorderAM"] = (this_Special._Border_AM ? "1" : "0");
                _oDS.Tables["T_Special"].Rows[0]["CodePM"] = this_Special._Code_PM;
                _oDS.Tables["T_Special"].Rows[0]["ColorPM"] = this_Special._Color_PM;
                _oDS.Tables["T_Special"].Rows[0]["BorderPM"] = (this_Special._Border_PM ? "1" : "0");
                _oDS.Tables["T_Special"].Rows[0]["Outlook"] = (this_Special._Outlook ? "1" : "0");

                _oDS.Tables["T_Special"].Rows[0].EndEdit();
                _oDataAdapter.Update(_oDS, "T_Special");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first special whose SystemKey matches this_Special._SystemKey.
        /// </summary>
        public bool Special_DeleteRecord(Struct_Special this_Special)
        {
            try
            {
                _sQry = "SELECT * FROM T_Special ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Special._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Special");
                _oDS.Tables["T_Special"].Rows[0].Delete();
                _oDataAdapter.Update(_oDS, "T_Special");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns specials with this_Date1 ≤ DateStart ≤ this_Date2 as text, both ends included,
        /// in date order.
        /// </summary>
        public bool Special_GetRecords_by_Dates(string this_Date1, string this_Date2, out IList<Struct_Special> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Special ";
                _sQry += " WHERE ";
                _sQry += " (? <= DateStart) AND (DateStart <= ?) ";      // par defaut 1 mois
                _sQry += " ORDER BY DateSTart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Date1", this_Date1);
                AddParameter("@Date2", this_Date2);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Special");
                IList<Struct_Special> ilSpecial = Special_Convert_Records_ToList(_oDS.Tables["T_Special"]);
                if (ilSpecial.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilSpecial;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Uses the same date for both bounds, so only specials starting exactly on this_Date come
        /// back.
        /// </summary>
        public bool Special_GetRecords_by_Date(string this_Date, out IList<Struct_Special> this_Result)
        {
            return (Special_GetRecords_by_Dates(this_Date, this_Date, out this_Result));
        }

        /// <summary>
        /// Looks up one special by key. Not found leaves _SystemKey null and returns true; a
        /// failure leaves it null and returns false.
        /// </summary>
        public bool Special_GetRecord_by_Key(string this_Key, out Struct_Special this_Result)
        {
            this_Result = new Struct_Special();
            this_Result._SystemKey = null;
            try
            {
                _sQry = "SELECT * FROM T_Special ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Key);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Special");
                IList<Struct_Special> ilSpecial = Special_Convert_Records_ToList(_oDS.Tables["T_Special"]);
                if (ilSpecial.Count == 0)
                {
                    this_Result._SystemKey = null;
                }
                else
                {
                    this_Result = ilSpecial[0];
                }
                return true;
            }
            catch (Exception)
            {
                this_Result._SystemKey = null;
                return false;
            }
        }

        /// <summary>
        /// Searches Objet for this_Text anywhere, with % added on both sides. A blank text returns
        /// every special, sorted by Objet and then DateStart.
        /// </summary>
        public bool Special_FindRecords_by_Text(string this_Text, out IList<Struct_Special> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Special ";
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    _sQry += " WHERE ";
                    _sQry += " ( ";
                    _sQry += "     Objet LIKE ?";
                    _sQry += " ) ";
                }
                _sQry += " ORDER BY Objet, DateStart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    AddParameter("@Objet", "%" + this_Text + "%");
                }
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_Special> ilSpecial = Special_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilSpecial.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilSpecial;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        #endregion Special - DataBase Methods


        #region Special "Attribut" - DataBase Methods

        /// <summary>
        /// Filters T_Special by its Attribut column, following the rules of
        /// AttributEvent_FindRecords_like_Text: blank matches only an empty value, "*" matches any
        /// non-null value, and other text is the pattern as given. The Attribut column is not read
        /// into Struct_Special.
        /// </summary>
        public bool AttributSpecial_FindRecords_by_Text(string this_Text, out IList<Struct_Special> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Special ";
                _sQry += " WHERE ";
                _sQry += " ( ";
                if (String.IsNullOrWhiteSpace(this_Text) == true)
                {
                    _sQry += "     Attribut LIKE ''";
                }
                else
                {
                    if (this_Text == "*")
                    {
                        this_Text = "%";
                    }
                    _sQry += "     Attribut LIKE ?";
                }
                _sQry += " ) ";
                _sQry += " ORDER BY Objet, DateStart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    AddParameter("@Attribut", this_Text);
                }
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_Special> ilSpecial = Special_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilSpecial.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilSpecial;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        #endregion Special "Attribut" - DataBase Methods


        #region Attribut - Structure + List

        /// <summary>
        /// Holds one T_Attribut row. Every field is text, and a row is found either by SystemKey or
        /// by the pair Code and Nom.
        /// </summary>
        public struct Struct_Attribut
        {
            public string _SystemKey;
            public string _Nom;
            public string _Code;            // E=Event; S=Special; W=TW; M=Memo
            public string _Color1;
            public string _Color2;
            public string _Color3;
            public string _Style;
        }

        /// <summary>
        /// A DBNull cell becomes "" through ToString, so a found row never leaves _SystemKey null.
        /// </summary>
        private IList<Struct_Attribut> Attribut_Convert_Records_ToList(DataTable myTable)
        {
            var vReturn = (from row in myTable.AsEnumerable()
                           select new Struct_Attribut()
                           {
                               _SystemKey = row["SystemKey"].ToString(),
                               _Nom = row["Nom"].ToString(),
                               _Code = row["Code"].ToString(),
                               _Color1 = row["Color1"].ToString(),
                               _Color2 = row["Color2"].ToString(),
                               _Color3 = row["Color3"].ToString(),
                               _Style = row["Style"].ToString()
                           });
            IList<Struct_Attribut> ilAttribut = vReturn.ToList();
            return ilAttribut;
        }

        /// <summary>
        /// Shared by every instance and never assigned by the methods of this class.
        /// </summary>
        public static Struct_Attribut myAttribut;
        public static IList<Struct_Attribut> myAttributs;

        #endregion Attribut - Structure - List


        #region Attribut - DataBase Methods

        /// <summary>
        /// Inserts one attribute, cutting Nom to 30 characters first; a 35-character name keeps its
        /// first 30. Only this method cuts it, Attribut_UpdateRecord writes Nom as given.
        /// </summary>
        public bool Attribut_AddRecord(Struct_Attribut this_Attribut)
        {
            // This check runs before the try, so a null _Nom throws to the caller instead of
            // returning false.
            if (this_Attribut._Nom.Length > 30)
            {
                this_Attribut._Nom = this_Attribut._Nom.Substring(0, 30);
            }

            try
            {
                _sQry = "SELECT * FROM T_Attribut ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Attribut._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Attribut");
                _oNewRow = _oDS.Tables["T_Attribut"].NewRow();

                _oNewRow["SystemKey"] = this_Attribut._SystemKey;
                _oNewRow["Nom"] = this_Attribut._Nom;
                _oNewRow["Code"] = this_Attribut._Code;
                _oNewRow["Color1"] = this_Attribut._Color1;
                _oNewRow["Color2"] = this_Attribut._Color2;
                _oNewRow["Color3"] = this_Attribut._Color3;
                _oNewRow["Style"] = this_Attribut._Style;

                _oDS.Tables["T_Attribut"].Rows.Add(_oNewRow);
                _oDataAdapter.Update(_oDS, "T_Attribut");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites every column of the row keyed by _SystemKey. Nom is not shortened here.
        /// </summary>
        public bool Attribut_UpdateRecord(Struct_Attribut this_Attribut)
        {
            try
            {
                _sQry = "SELECT * FROM T_Attribut ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Attribut._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Attribut");
                _oDS.Tables["T_Attribut"].Rows[0].BeginEdit();

                _oDS.Tables["T_Attribut"].Rows[0]["SystemKey"] = this_Attribut._SystemKey;
                _oDS.Tables["T_Attribut"].Rows[0]["Nom"] = this_Attribut._Nom;
                _oDS.Tables["T_Attribut"].Rows[0]["Code"] = this_Attribut._Code;
                _oDS.Tables["T_Attribut"].Rows[0]["Color1"] = this_Attribut._Color1;
                _oDS.Tables["T_Attribut"].Rows[0]["Color2"] = this_Attribut._Color2;
                _oDS.Tables["T_Attribut"].Rows[0]["Color3"] = this_Attribut._Color3;
                _oDS.Tables["T_Attribut"].Rows[0]["Style"] = this_Attribut._Style;

                _oDS.Tables["T_Attribut"].Rows[0].EndEdit();
                _oDataAdapter.Update(_oDS, "T_Attribut");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first attribute whose SystemKey matches.
        /// </summary>
        public bool Attribut_DeleteRecord(Struct_Attribut this_Attribut)
        {
            try
            {
                _sQry = "SELECT * FROM T_Attribut ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Attribut._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Attribut");
                _oDS.Tables["T_Attribut"].Rows[0].Delete();
                _oDataAdapter.Update(_oDS, "T_Attribut");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the attributes of one Code whose Nom matches this_Name as a LIKE pattern, sorted
        /// by Nom. No % is added, so without a wildcard from the caller this acts as an exact
        /// match.
        /// </summary>
        public bool Attribut_GetRecords_like_Nom(string this_Code, string this_Name, out IList<Struct_Attribut> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_Attribut ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (Code = ?) ";
                _sQry += " AND ";
                _sQry = _sQry + " (Nom LIKE ?)";
                _sQry += " ORDER BY Nom; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                // The parameters are added in the "?" order: Code first, then the Nom pattern.
                AddParameter("@Code", this_Code);
                AddParameter("@Nom", this_Name);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Attribut");
                IList<Struct_Attribut> ilAttribut = Attribut_Convert_Records_ToList(_oDS.Tables["T_Attribut"]);
                if (ilAttribut.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilAttribut;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// Exact match on both Code and Nom; the first row is returned. Not found leaves _SystemKey
        /// null with true, and a failure leaves it null with false.
        /// </summary>
        public bool Attribut_GetRecord_by_Nom(string this_Code, string this_Nom, out Struct_Attribut this_Result)
        {
            this_Result = new Struct_Attribut();
            this_Result._SystemKey = null;
            try
            {
                _sQry = "SELECT * FROM T_Attribut ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (Code = ?) ";
                _sQry += " AND ";
                _sQry = _sQry + " (Nom = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Code", this_Code);
                AddParameter("@Nom", this_Nom);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Attribut");
                IList<Struct_Attribut> ilAttribut = Attribut_Convert_Records_ToList(_oDS.Tables["T_Attribut"]);
                if (ilAttribut.Count == 0)
                {
                    this_Result._SystemKey = null;
                }
                else
                {
                    this_Result = ilAttribut[0];
                }
                return true;
            }
            catch (Exception)
            {
                this_Result._SystemKey = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up one attribute by SystemKey and reports not found and failure the same way as
        /// Attribut_GetRecord_by_Nom.
        /// </summary>
        public bool Attribut_GetRecord_by_Key(string this_Key, out Struct_Attribut this_Result)
        {
            this_Result = new Struct_Attribut();
            this_Result._SystemKey = null;
            try
            {
                _sQry = "SELECT * FROM T_Attribut ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Key);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Attribut");
                IList<Struct_Attribut> ilAttribut = Attribut_Convert_Records_ToList(_oDS.Tables["T_Attribut"]);
                if (ilAttribut.Count == 0)
                {
                    this_Result._SystemKey = null;
                }
                else
                {
                    this_Result = ilAttribut[0];
                }
                return true;
            }
            catch (Exception)
            {
                this_Result._SystemKey = null;
                return false;
            }
        }

        #endregion Attribut - DataBase Methods


        #region Saison - Structure + List

        /// <summary>
        /// Holds one T_Saisons row keyed by the year column Année; the other four fields are read
        /// as text.
        /// </summary>
        public struct Struct_Saison
        {
            public string _Année;
            public string _Printemps;
            public string _Eté;
            public string _Automne;
            public string _Hiver;
        }

        /// <summary>
        /// A DBNull cell becomes "" through ToString, so a found row never leaves _Année null.
        /// Saison_GetRecord_by_Année relies on that to mark "not found".
        /// </summary>
        private IList<Struct_Saison> Saison_Convert_Records_ToList(DataTable myTable)
        {
            var vReturn = (from row in myTable.AsEnumerable()
                           select new Struct_Saison()
                           {
                               _Année = row["Année"].ToString(),
                               _Printemps = row["Printemps"].ToString(),
                               _Eté = row["Eté"].ToString(),
                               _Automne = row["Automne"].ToString(),
                               _Hiver = row["Hiver"].ToString()
                           });
            IList<Struct_Saison> ilSaison = vReturn.ToList();
            return ilSaison;
        }

        /// <summary>
        /// Shared by every instance and never assigned by the methods of this class.
        /// </summary>
        public static Struct_Saison mySaison;
        public static IList<Struct_Saison> mySaisons;

        #endregion Saison - Structure - List


        #region Saison - DataBase Methods

        /// <summary>
        /// Inserts one year's seasons, loading the columns through a lookup on Année first. The
        /// parameter name has no accent, which does not matter because binding goes by position.
        /// </summary>
        public bool Saison_AddRecord(Struct_Saison this_Saison)
        {
            try
            {
                _sQry = "SELECT * FROM T_Saisons ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (Année = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Annee", this_Saison._Année);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Saisons");
                _oNewRow = _oDS.Tables["T_Saisons"].NewRow();

                _oNewRow["Année"] = this_Saison._Année;
                _oNewRow["Printemps"] = this_Saison._Printemps;
                _oNewRow["Eté"] = this_Saison._Eté;
                _oNewRow["Automne"] = this_Saison._Automne;
                _oNewRow["Hiver"] = this_Saison._Hiver;

                _oDS.Tables["T_Saisons"].Rows.Add(_oNewRow);
                _oDataAdapter.Update(_oDS, "T_Saisons");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites all five columns of the row for _Année, the year included with the same value.
        /// A missing year makes Rows[0] throw and the method return false.
        /// </summary>
        public bool Saison_UpdateRecord(Struct_Saison this_Saison)
        {
            try
            {
                _sQry = "SELECT * FROM T_Saisons ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (Année = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Annee", this_Saison._Année);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Saisons");
                _oDS.Tables["T_Saisons"].Rows[0].BeginEdit();

                _oDS.Tables["T_Saisons"].Rows[0]["Année"] = this_Saison._Année;
                _oDS.Tables["T_Saisons"].Rows[0]["Printemps"] = this_Saison._Printemps;
                _oDS.Tables["T_Saisons"].Rows[0]["Eté"] = this_Saison._Eté;
                _oDS.Tables["T_Saisons"].Rows[0]["Automne"] = this_Saison._Automne;
                _oDS.Tables["T_Saisons"].Rows[0]["Hiver"] = this_Saison._Hiver;

                _oDS.Tables["T_Saisons"].Rows[0].EndEdit();
                _oDataAdapter.Update(_oDS, "T_Saisons");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first row for the year in this_Saison._Année.
        /// </summary>
        public bool Saison_DeleteRecord(Struct_Saison this_Saison)
        {
            try
            {
                _sQry = "SELECT * FROM T_Saisons ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (Année = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Annee", this_Saison._Année);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Saisons");
                _oDS.Tables["T_Saisons"].Rows[0].Delete();
                _oDataAdapter.Update(_oDS, "T_Saisons");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up one year. Here the marker for not found or failure is _Année being null, not
        /// _SystemKey; the bool tells the two cases apart.
        /// </summary>
        public bool Saison_GetRecord_by_Année(string this_Année, out Struct_Saison this_Result)
        {
            this_Result = new Struct_Saison();
            this_Result._Année = null;
            try
            {
                _sQry = "SELECT * FROM T_Saisons ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (Année = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Annee", this_Année);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Saisons");
                IList<Struct_Saison> ilSaison = Saison_Convert_Records_ToList(_oDS.Tables["T_Saisons"]);
                if (ilSaison.Count == 0)
                {
                    this_Result._Année = null;
                }
                else
                {
                    this_Result = ilSaison[0];
                }
                return true;
            }
            catch (Exception)
            {
                this_Result._Année = null;
                return false;
            }
        }

        #endregion Saison - DataBase Methods


        #region TW - Struct + List

        /// <summary>
        /// Holds one T_TW row. Every field, the times and total included, is text exactly as
        /// stored.
        /// </summary>
        public struct Struct_TW
        {
            public string _SystemKey;
            public string _DateStart;
            public string _TimeStart;
            public string _TimeEnd;
            public string _TimeTotal;
            public string _Comment;

        }

        /// <summary>
        /// A DBNull cell becomes "" through ToString. The trailing comma after the last member is
        /// allowed in a C# object initializer.
        /// </summary>
        private IList<Struct_TW> TW_Convert_Records_ToList(DataTable myTable)
        {
            var vReturn = (from row in myTable.AsEnumerable()
                           select new Struct_TW()
                           {
                               _SystemKey = row["SystemKey"].ToString(),
                               _DateStart = row["DateStart"].ToString(),
                               _TimeStart = row["TimeStart"].ToString(),
                               _TimeEnd = row["TimeEnd"].ToString(),
                               _TimeTotal = row["TimeTotal"].ToString(),
                               _Comment = row["Comment"].ToString(),
                           });
            IList<Struct_TW> ilTW = vReturn.ToList();
            return ilTW;
        }

        /// <summary>
        /// Shared by every instance and never assigned by the methods of this class.
        /// </summary>
        public static Struct_TW myTW;
        public static IList<Struct_TW> myTWs;
        public static IList<Struct_TW> myFind_TW;

        #endregion TW - Struct - List


        #region TW (Travail Work) - DataBase Methods

        /// <summary>
        /// Inserts one TW row keyed by _SystemKey, loading the columns through a key lookup first.
        /// </summary>
        public bool TW_AddRecord(Struct_TW this_Tw)
        {
            try
            {
                _sQry = "SELECT * FROM T_TW ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Tw._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_TW");
                _oNewRow = _oDS.Tables["T_TW"].NewRow();

                _oNewRow["SystemKey"] = this_Tw._SystemKey;
                _oNewRow["DateStart"] = this_Tw._DateStart;
                _oNewRow["TimeStart"] = this_Tw._TimeStart;
                _oNewRow["TimeEnd"] = this_Tw._TimeEnd;
                _oNewRow["TimeTotal"] = this_Tw._TimeTotal;
                _oNewRow["Comment"] = this_Tw._Comment;

                _oDS.Tables["T_TW"].Rows.Add(_oNewRow);
                _oDataAdapter.Update(_oDS, "T_TW");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites every column of the row keyed by _SystemKey, the key included with the same
        /// value. A missing key makes Rows[0] throw and the method return false.
        /// </summary>
        public bool TW_UpdateRecord(Struct_TW this_Tw)
        {
            try
            {
                _sQry = "SELECT * FROM T_TW ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Tw._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_TW");
                _oDS.Tables["T_TW"].Rows[0].BeginEdit();

                _oDS.Tables["T_TW"].Rows[0]["SystemKey"] = this_Tw._SystemKey;
                _oDS.Tables["T_TW"].Rows[0]["DateStart"] = this_Tw._DateStart;
                _oDS.Tables["T_TW"].Rows[0]["TimeStart"] = this_Tw._TimeStart;
                _oDS.Tables["T_TW"].Rows[0]["TimeEnd"] = this_Tw._TimeEnd;
                _oDS.Tables["T_TW"].Rows[0]["TimeTotal"] = this_Tw._TimeTotal;
                _oDS.Tables["T_TW"].Rows[0]["Comment"] = this_Tw._Comment;

                _oDS.Tables["T_TW"].Rows[0].EndEdit();
                _oDataAdapter.Update(_oDS, "T_TW");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first TW row whose SystemKey matches.
        /// </summary>
        public bool TW_DeleteRecord(Struct_TW this_Tw)
        {
            try
            {
                _sQry = "SELECT * FROM T_TW ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Tw._SystemKey);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_TW");
                _oDS.Tables["T_TW"].Rows[0].Delete();
                _oDataAdapter.Update(_oDS, "T_TW");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns TW rows with this_Date1 ≤ DateStart ≤ this_Date2 as text, sorted by date and
        /// then start time, so several entries on one day come out in time order.
        /// </summary>
        public bool TW_GetRecords_by_Dates(string this_Date1, string this_Date2, out IList<Struct_TW> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_TW ";
                _sQry += " WHERE ";
                _sQry += " (? <= DateStart) AND (DateStart <= ?) ";      // par defaut 1 mois
                _sQry += " ORDER BY DateSTart, TimeStart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@Date1", this_Date1);
                AddParameter("@Date2", this_Date2);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_TW");
                IList<Struct_TW> ilTW = TW_Convert_Records_ToList(_oDS.Tables["T_TW"]);
                if (ilTW.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilTW;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        /// <summary>
        /// The same date for both bounds limits the result to rows starting exactly on this_Date.
        /// </summary>
        public bool TW_GetRecords_by_Date(string this_Date, out IList<Struct_TW> this_Result)
        {
            return (TW_GetRecords_by_Dates(this_Date, this_Date, out this_Result));
        }

        /// <summary>
        /// Looks up one TW row by key. Not found leaves _SystemKey null and returns true; a failure
        /// leaves it null and returns false.
        /// </summary>
        public bool TW_GetRecord_by_Key(string this_Key, out Struct_TW this_Result)
        {
            this_Result = new Struct_TW();
            this_Result._SystemKey = null;
            try
            {
                _sQry = "SELECT * FROM T_TW ";
                _sQry += " WHERE ";
                _sQry = _sQry + " (SystemKey = ?); ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                AddParameter("@SystemKey", this_Key);
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_TW");
                IList<Struct_TW> ilTW = TW_Convert_Records_ToList(_oDS.Tables["T_TW"]);
                if (ilTW.Count == 0)
                {
                    this_Result._SystemKey = null;
                }
                else
                {
                    this_Result = ilTW[0];
                }
                return true;
            }
            catch (Exception)
            {
                this_Result._SystemKey = null;
                return false;
            }
        }

        /// <summary>
        /// Searches Comment for this_Text anywhere, with % added on both sides. A blank text
        /// returns every TW row in date and time order.
        /// </summary>
        public bool TW_FindRecords_by_Text(string this_Text, out IList<Struct_TW> this_Result)
        {
            this_Result = null;
            try
            {
                _sQry = "SELECT * FROM T_TW ";
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    _sQry += " WHERE ";
                    _sQry += " ( ";
                    _sQry += "     Comment LIKE ?";
                    _sQry += " ) ";
                }
                _sQry += " ORDER BY DateStart, TimeStart; ";

                _oDataAdapter = new OleDbDataAdapter(_sQry, _oConn);
                if (String.IsNullOrWhiteSpace(this_Text) == false)
                {
                    AddParameter("@Comment", "%" + this_Text + "%");
                }
                _oCommBuild = new OleDbCommandBuilder(_oDataAdapter);
                _oDS = new DataSet();

                _oDataAdapter.Fill(_oDS, "T_Find");
                IList<Struct_TW> ilTW = TW_Convert_Records_ToList(_oDS.Tables["T_Find"]);
                if (ilTW.Count == 0)
                {
                    this_Result = null;
                }
                else
                {
                    this_Result = ilTW;
                }
                return true;
            }
            catch (Exception)
            {
                this_Result = null;
                return false;
            }
        }

        #endregion TW (Travail Work) - DataBase Methods
    }
}
