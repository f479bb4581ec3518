/*
 * Edits the hours worked on the selected calendar day in a four-column grid of start, end,
 * duration and comment. On load it fetches that day's records into the shared cls_OLEDB.myTWs
 * list, fills the grid and shows the summed duration. Start and end cells open for editing only
 * after a double-click or Enter. After each edit the row's duration and the total are recomputed
 * through Get_HHMM_Durée, which parses both times with Get_HHMM. OK deletes every record held in
 * myTWs, then writes one new record per non-blank grid row, so the grid replaces the day's data as
 * a whole.
 */
#region NameSpaces

using System;
using System.Drawing;
using System.Windows.Forms;
using Telmetec.OLEDB;

#endregion

namespace Calendar
{
    public partial class frm_TW : Form
    {

        #region CLASSES - Variables

        /// <summary>
        /// Row under construction while Load copies the fetched records into the grid.
        /// </summary>
        private DataGridViewRow row;
        private DataGridViewCell current_Cell;

        #endregion

        #region CLASSES - Constructor/Destructor

        public frm_TW()
        {
            InitializeComponent();
        }

        #endregion

        #region CLASSES - Events Forms

        private void frm_TW_Load(object sender, EventArgs e)
        {
            KeyDown += new KeyEventHandler(frm_TW_KeyDown);
            grd_Heures.CellDoubleClick += new DataGridViewCellEventHandler(grd_Heures_CellDoubleClick);
            grd_Heures.CellBeginEdit += new DataGridViewCellCancelEventHandler(grd_Heures_CellBeginEdit);
            grd_Heures.CellEndEdit += new DataGridViewCellEventHandler(grd_Heures_CellEndEdit);
            // The grid starts in programmatic edit mode, so a single click or typing never opens a
            // cell. The double-click and Enter handlers switch it to EditOnEnter, and CellEndEdit
            // and CellBeginEdit switch it back.
            grd_Heures.EditMode = DataGridViewEditMode.EditProgrammatically;

            grd_Heures.RowTemplate.Height = 35;
            // The grid's first row exists before the template height changes, so its height is set
            // by hand to match the new template.
            grd_Heures.Rows[0].Height = grd_Heures.RowTemplate.Height;

            grd_Heures.Columns[0].DefaultCellStyle.ForeColor = Color.Blue;
            grd_Heures.Columns[1].DefaultCellStyle.ForeColor = Color.Blue;
            // Duration is computed, not typed, so it is drawn black while the editable columns are
            // blue.
            grd_Heures.Columns[2].DefaultCellStyle.ForeColor = Color.Black;
            grd_Heures.Columns[3].DefaultCellStyle.ForeColor = Color.Blue;

            // The year is padded to four digits and the month and day to two, giving an
            // eight-digit year-month-day key. First and last are equal, so only the selected day
            // is fetched.
            string sFirst = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") + Globals.My.dtCurrentSelectedDate.Day.ToString("00");
            string sLast = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") + Globals.My.dtCurrentSelectedDate.Day.ToString("00");
            // The fetched records land in the static cls_OLEDB.myTWs, which btn_Ok_Click later
            // reads to know which records to delete. On failure a warning is shown, but loading
            // goes on with whatever myTWs holds.
            if (!Globals.My.myOleDB.TW_GetRecords_by_Dates(sFirst, sLast, out cls_OLEDB.myTWs))
            {
                Globals.My.App.MouseNormal();
                MessageBox.Show("Une erreur est survenue lors de la sélection des données [Heures prestées]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (cls_OLEDB.myTWs != null)
            {
                grd_Heures.Rows.Clear();
                for (int i = 0; i < cls_OLEDB.myTWs.Count; i++)
                {
                    cls_OLEDB.Struct_TW myTW = cls_OLEDB.myTWs[i];
                    row = new DataGridViewRow();
                    row.Height = grd_Heures.RowTemplate.Height;
                    // The stored duration is ignored and recomputed from start and end, so a start
                    // of 08:30 and an end of 12:15 shows 03:45.
                    myTW._TimeTotal = Get_HHMM_Durée(myTW._TimeStart, myTW._TimeEnd);
                    row.CreateCells(grd_Heures, myTW._TimeStart, myTW._TimeEnd, myTW._TimeTotal, myTW._Comment);
                    grd_Heures.Rows.Add(row);
                }

                Get_HHMM_Total();
            }

            // Fits the form height to the button row: the bottom of Cancel, plus a gap equal to
            // the grid's left margin, plus the title bar and borders (Height minus
            // ClientSize.Height). With the designed layout the client height becomes 321 + 34 + 12
            // = 367.
            Height = btn_Cancel.Top + btn_Cancel.Height + grd_Heures.Left + (Height - ClientSize.Height);
        }

        private void grd_Heures_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            current_Cell = grd_Heures.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Double-click is one of two ways to unlock editing; CellEndEdit locks the grid again
            // once the edit ends.
            grd_Heures.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        private void frm_TW_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys reach this handler before the grid
            // handles them.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Enter unlocks editing the same way a double-click does.
                    grd_Heures.EditMode = DataGridViewEditMode.EditOnEnter;
                    e.Handled = true;
                    break;

                case Keys.Escape:
                    grd_Heures.EditMode = DataGridViewEditMode.EditProgrammatically;
                    // While a cell is being edited, Escape is sent again to the grid so the edit
                    // is abandoned. Otherwise Escape closes the dialog as Cancel, which matters
                    // because the form has no control box.
                    if (grd_Heures.IsCurrentCellInEditMode)
                        SendKeys.Send("{ESCAPE}");
                    else
                        btn_Cancel_Click(sender, e);
                    break;
            }
        }

        private void grd_Heures_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            current_Cell = grd_Heures.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Duration is derived from start and end, so an edit attempt on it is cancelled and
            // the grid is locked again.
            if (e.ColumnIndex == 2)
            {
                grd_Heures.EditMode = DataGridViewEditMode.EditProgrammatically;
                e.Cancel = true;
            }
            else if (e.ColumnIndex == 4)
            {
                grd_Heures.EditMode = DataGridViewEditMode.EditProgrammatically;
                e.Cancel = true;
            }
        }

        private void grd_Heures_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // Start and end accept an h separator, so 9h30 or 9H30 becomes 9:30. An emptied
                // cell has a null value; its ToString throws and leaves the cell unchanged.
                if (e.ColumnIndex < 2) grd_Heures.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = grd_Heures.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().ToUpper().Replace("H", ":");
            }
            catch (Exception exx)
            {

            }

            if (e.ColumnIndex < 2)
            {
                try
                {
                    // Recomputes this row's duration from both time cells, then the form total. If
                    // either cell is still empty, ToString throws and the duration is blanked
                    // below. An unparseable time makes Get_HHMM_Durée return null, which empties
                    // the duration and drops the row from the total.
                    grd_Heures.Rows[e.RowIndex].Cells[2].Value = Get_HHMM_Durée(grd_Heures.Rows[e.RowIndex].Cells[0].Value.ToString(), grd_Heures.Rows[e.RowIndex].Cells[1].Value.ToString());
                    Get_HHMM_Total();
                }
                catch (Exception exx)
                {
                    grd_Heures.Rows[e.RowIndex].Cells[2].Value = "";
                }
            }

            // Every edit ends with the grid locked, so the next edit needs another double-click or
            // Enter.
            grd_Heures.EditMode = DataGridViewEditMode.EditProgrammatically;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Deletes each record loaded for the day and stops with a warning at the first
            // failure; records already deleted stay deleted.
            if (cls_OLEDB.myTWs != null)
            {
                for (int i = 0; i < cls_OLEDB.myTWs.Count; i++)
                {
                    if (!Globals.My.myOleDB.TW_DeleteRecord(cls_OLEDB.myTWs[i]))
                    {
                        Globals.My.App.MouseNormal();
                        MessageBox.Show("Une erreur est survenue lors de la supression des données.", "Zut, ça ne marche pas !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            // From here myTWs lists the records written, so that OK pressed again after a failed
            // add deletes them before writing the whole grid once more.
            cls_OLEDB.myTWs = new System.Collections.Generic.List<cls_OLEDB.Struct_TW>();
            // One instance is reused for every row; each of its fields is reassigned on every pass
            // before it is stored.
            cls_OLEDB.Struct_TW myTW = new cls_OLEDB.Struct_TW();

            for (int i = 0; i < grd_Heures.RowCount; i++)
            {
                try
                {
                    // Each saved row gets a fresh key, since the loaded records were deleted above
                    // rather than updated.
                    myTW._SystemKey = cls_SystemKey.NewKey();
                    myTW._DateStart = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") + Globals.My.dtCurrentSelectedDate.Day.ToString("00");
                    try
                    {
                        // Empty cells hold null, so ToString throws and the field is stored as
                        // null; the end and comment cells below follow the same rule.
                        myTW._TimeStart = grd_Heures.Rows[i].Cells[0].Value.ToString();
                    }
                    catch (Exception exx)
                    {
                        myTW._TimeStart = null;
                    }

                    try
                    {
                        myTW._TimeEnd = grd_Heures.Rows[i].Cells[1].Value.ToString();
                    }
                    catch (Exception exx)
                    {
                        myTW._TimeEnd = null;
                    }

                    try
                    {
                        // Duration is recomputed, not read from the grid. A null start or end
                        // makes Get_HHMM throw, and the duration is then stored as null.
                        myTW._TimeTotal = Get_HHMM_Durée(myTW._TimeStart, myTW._TimeEnd);
                    }
                    catch (Exception exx)
                    {
                        myTW._TimeTotal = null;
                    }

                    try
                    {
                        myTW._Comment = grd_Heures.Rows[i].Cells[3].Value.ToString();
                    }
                    catch (Exception exx)
                    {
                        myTW._Comment = null;
                    }

                    // On ajoute que si <> null
                    if ((!String.IsNullOrWhiteSpace(myTW._TimeStart) | !String.IsNullOrWhiteSpace(myTW._TimeEnd) | !String.IsNullOrWhiteSpace(myTW._Comment)))
                    {
                        // A row reaches here only when at least one of start, end or comment is
                        // non-blank, so fully empty rows are skipped. A failed add stops the save
                        // with a warning; records added before it remain and are listed in myTWs.
                        if (!Globals.My.myOleDB.TW_AddRecord(myTW))
                        {
                            Globals.My.App.MouseNormal();
                            MessageBox.Show("Une erreur est survenue lors de l'ajout des données.", "Zut, ça ne marche pas !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        cls_OLEDB.myTWs.Add(myTW);
                    }

                }
                catch (Exception exx)
                {

                }
            }

            // Rows whose handling threw were skipped without a message; the dialog still closes as
            // OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region CLASSES - Functions Class

        /// <summary>
        /// Sums the duration column into lbl_Total. Each cell is split with Get_HHMM and turned
        /// into a time of day on today's date, and its TimeOfDay is added to the running TimeSpan.
        /// Cells that are empty or fail to parse throw and are skipped. For 03:45 and 04:30 the
        /// label reads Total = 08:15.
        /// </summary>
        private void Get_HHMM_Total()
        {
            // Calcule le total des heures prestées
            string sTmp = "";
            string sHH = "", sMM = "";
            DateTime dtNow = DateTime.Now;
            DateTime dtDate = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, 0, 0, 0);
            DateTime dtValue, dtTotal;

            TimeSpan tsTotal = new TimeSpan(0, 0, 0);

            for (int i = 0; i < grd_Heures.RowCount; i++)
            {
                try
                {
                    if (Get_HHMM(grd_Heures.Rows[i].Cells[2].Value.ToString(), out sHH, out sMM))
                    {
                        dtValue = new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, Int32.Parse(sHH), Int32.Parse(sMM), 0);
                        tsTotal = tsTotal + dtValue.TimeOfDay;
                    }
                }
                catch (Exception exx)
                {

                }
            }

            try
            {
                // Only the Hours and Minutes parts of the TimeSpan are formatted, each padded to
                // two digits.
                sHH = tsTotal.Hours.ToString("00");
                sTmp = sHH + ":" + tsTotal.Minutes.ToString("00");
            }
            catch (Exception exx)
            {
                sTmp = null;
            }

            lbl_Total.Text = "Total = " + sTmp;

        }
        /// <summary>
        /// Returns the span from the first time to the second as HH:MM. It returns null when either
        /// time lacks a separator, or when its parts do not form a valid hour and minute, such as
        /// 25:00 or 9:xx, because Int32.Parse or the DateTime constructor throws. Both times are
        /// placed on today's date so they can be subtracted: 08:30 to 12:15 gives 03:45, and equal
        /// times give 00:00.
        /// </summary>
        private string Get_HHMM_Durée(string this_HHMM_1, string this_HHMM_2)
        {
            string sTmp = "";
            string sHH1 = "", sMM1 = "";
            string sHH2 = "", sMM2 = "";

            if (!Get_HHMM(this_HHMM_1, out sHH1, out sMM1))
                return null;

            if (!Get_HHMM(this_HHMM_2, out sHH2, out sMM2))
                return null;

            try
            {
                DateTime dtNow = DateTime.Now;
                DateTime dtValue1 = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, Int32.Parse(sHH1), Int32.Parse(sMM1), 0);
                DateTime dtValue2 = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, Int32.Parse(sHH2), Int32.Parse(sMM2), 0);

                TimeSpan t = dtValue2 - dtValue1;
                // An end before the start is past midnight: 22:00 to 06:00 gives 08:00.
                if (t < TimeSpan.Zero) t = t.Add(TimeSpan.FromDays(1));
                sHH1 = t.Hours.ToString("00");
                sTmp = sHH1 + ":" + t.Minutes.ToString("00");
            }
            catch (Exception exx)
            {
                sTmp = null;
            }

            return sTmp;
        }
        /// <summary>
        /// Splits a time into hour and minute strings without checking that they are numbers. H, h
        /// and . all count as the separator, so 9h30, 9.30 and 9:30 each give 9 and 30; any part
        /// after a second separator is ignored. Input with no separator, such as 930 or an empty
        /// string, yields a minute of "" and returns false. The argument must not be null, since
        /// ToUpper is called on it outside any try.
        /// </summary>
        private bool Get_HHMM(string this_HHMM, out string this_HH, out string this_MM)
        {
            bool bRet = true;

            this_HH = null;
            this_MM = null;

            this_HHMM = this_HHMM.ToUpper().Replace("H", ":");
            this_HHMM = this_HHMM.Replace(".", ":");

            string[] str = this_HHMM.Split(new Char[] { ':' });

            try
            {
                this_HH = str[0];
            }
            catch (Exception exx)
            {
                this_HH = "";
                bRet = false;
            }

            try
            {
                this_MM = str[1];
            }
            catch (Exception exx)
            {
                this_MM = "";
                bRet = false;
            }

            return bRet;
        }
        #endregion

    }
}
