/*
 * Lists the appointments in Outlook's default calendar folder for a chosen date range, lets the
 * user uncheck rows, then writes the checked rows into the application database and writes the
 * database's special day codes back to Outlook and, when enabled, to a Google calendar. Pressing
 * xbtn_Dates_OK runs Get_Items_from_Outlook, which calls Get_iDateYMD, fills lsv_Outlook and the
 * static cls_OLEDB lists, and then Get_Items_from_Google runs. Only Get_Items_from_Outlook, when
 * it gets past the Outlook setup, enables btn_Synchroniser, and Outlook_Synchroniser depends on
 * the COM objects, row tags and iStart/iEnd fields that the listing leaves behind. Long loops call
 * Application.DoEvents and poll bUserCanceled, which btn_Pause or Escape sets, so the user can
 * stop between items. Items created here carry a TORBERO user property and subject prefix, which
 * is how later runs tell them from the user's own appointments.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Telmetec.Dates;
using Telmetec.OLEDB;
using Telmetec.Google;
using System.ComponentModel;

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using Application = System.Windows.Forms.Application;
using Exception = System.Exception;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;

namespace Calendar
{
    /// <summary>
    /// Synchronisation dialog; the fields below are scratch state shared between the listing pass
    /// and the write pass, so the methods rely on the order the buttons allow.
    /// </summary>
    public class frm_Outlook : Form
    {
        /// <summary>
        /// Marker put in subitem 2 of rows for tagged items; lsv_Outlook_ItemCheck keeps such rows
        /// from being unchecked.
        /// </summary>
        private const string cTag_Slash = "/";

        /// <summary>
        /// Name of the Outlook user property stamped on the items Outlook_Synchroniser creates; the
        /// value written is cTag_TORBERO, the name in square brackets, which also starts their
        /// subjects and category names.
        /// </summary>
        private const string cProperty_TORBERO = "TORBERO";
        /// <summary>
        /// Second property name accepted as marking a tagged item; this form only reads it and
        /// deletes items that carry it.
        /// </summary>
        private const string cProperty_VELTELOR = "VELTELOR";
        private const string cTag_TORBERO = "[" + cProperty_TORBERO + "]";
        private const string cTag_VELTELOR = "[" + cProperty_VELTELOR + "]";

        /// <summary>
        /// Write targets, loaded from the ini section Synchronise in frm_Outlook_Load and toggled
        /// and saved by the context menu; both start true.
        /// </summary>
        bool bSynchronise_Outlook = true;
        bool bSynchronise_Google = true;

        /// <summary>
        /// Scratch row shared by Add_Item_Outlook and lsv_Outlook_ItemCheck; it holds whichever row
        /// was touched last and carries nothing between calls.
        /// </summary>
        ListViewItem lvi;

        // Application globale d'Outlook.
        Microsoft.Office.Interop.Outlook.Application myOutlook;
        // Référence à l'espace de nom MAPI.
        Microsoft.Office.Interop.Outlook.NameSpace mapiNamespace;
        // Référence au dossier Outlook.
        Microsoft.Office.Interop.Outlook.MAPIFolder myOutlookFolder;
        // Références aux éléments recherchés.
        Microsoft.Office.Interop.Outlook.Items myOutlookItems = null;

        /// <summary>
        /// Items listed by Add_Item_Outlook, split by whether they carry one of the two tags
        /// (listMyEvents) or not (listOutlook); both lists are recreated at each listing.
        /// </summary>
        private List<AppointmentItem> listMyEvents;
        private List<AppointmentItem> listOutlook;
        /// <summary>
        /// Events read by Get_Items_from_Google for the range; here they only set the maximum of
        /// pbar_Google_Special.
        /// </summary>
        private IList<Event> GoogleItems = null;

        bool bFormPainted;

        /// <summary>
        /// True while Get_Items_from_Outlook runs, so lsv_Outlook_ItemCheck lets the code check
        /// rows the user could not.
        /// </summary>
        bool bOutlookGetItems;
        /// <summary>
        /// Result of the tag test, recomputed per item in Add_Item_Outlook and in the row walk of
        /// Outlook_Synchroniser and reset to false before each test.
        /// </summary>
        bool bEvent_from_Calendrier;
        /// <summary>
        /// Stop request polled after Application.DoEvents in the long loops; btn_Pause_Click sets
        /// it from the confirmation answer, and the listing and the write pass clear it when they
        /// start.
        /// </summary>
        bool bUserCanceled;

        /// <summary>
        /// Scratch strings: sDate holds a subject or a yyyyMMdd date, sIni the last ini value read,
        /// and s a month label or date text.
        /// </summary>
        string sDate;
        string sIni = "";    // Info exception
        string s = "";

        /// <summary>
        /// First and last day of the range as year, month and day, filled by Get_iDateYMD; the
        /// Google and database reads format them as yyyyMMdd.
        /// </summary>
        int iStartY;
        int iStartM;
        int iStartD;
        int iEndY;
        int iEndM;
        int iEndD;

        /// <summary>
        /// Scratch date reused by frm_Outlook_Load, the recurrence walk and Get_iDateYMD.
        /// </summary>
        DateTime dt;

        /// <summary>
        /// Stops the main form's alarm timer before the controls are built; this_FormClosed calls
        /// Set_Timer_Alarmes when the dialog goes away.
        /// </summary>
        public frm_Outlook()
        {
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);

            InitializeComponent();
        }

        /// <summary>
        /// Releases the Outlook COM objects held since the last listing, then hands the alarm timer
        /// back to the main form.
        /// </summary>
        private void this_FormClosed(object sender, FormClosedEventArgs e)
        {
            Outlook_ClearAll();
            Globals.My.frmMain.Set_Timer_Alarmes();
        }

        /// <summary>
        /// Hooks the handlers the designer does not wire, lays out the date controls and loads the
        /// saved options; the list and btn_Synchroniser stay disabled until a listing has run.
        /// </summary>
        private void frm_Outlook_Load(object sender, EventArgs e)
        {
            this.FormClosed += this_FormClosed;
            this.Paint += frm_Outlook_Paint;
            this.KeyDown += frm_Outlook_KeyDown;
            this.lsv_Outlook.ColumnClick += lsv_Outlook_ColumnClick;
            this.lsv_Outlook.ItemCheck += lsv_Outlook_ItemCheck;
            this.lsv_Outlook.ColumnWidthChanging += lsv_Outlook_ColumnWidthChanging;

            // Aligns the checkbox with the right edge of the date panel.
            this.chk_HideText.Left = xpa_Date.Left + xpa_Date.Width - chk_HideText.Width;
            this.chk_HideText.Checked = Globals.My.Option_Outlook_HideText;

            // The progress groups appear only once a write pass starts.
            gbo_Progress.Visible = false;
            gbo_Outlook.Visible = false;
            gbo_Google.Visible = false;

            // btn_Pause takes the place of btn_Cancel; the two swap visibility while a loop runs.
            btn_Pause.Top = btn_Cancel.Top;
            btn_Pause.Visible = false;
            btn_Pause.Enabled = false;


            // Outlook
            this.xpa_Outlook.NewLabel(true);
            // The panel's single label shows the year of the selected date in bold red, with four
            // digits, e.g. 2024.
            this.xpa_Outlook._Labels[0]._BackColor = Color.Empty;
            this.xpa_Outlook._Labels[0]._Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.xpa_Outlook._Labels[0]._ForeColor = Color.Red;
            this.xpa_Outlook._Labels[0]._Margin = 7;
            this.xpa_Outlook._Labels[0]._Tag = null;
            this.xpa_Outlook._Labels[0]._TextAlign = ContentAlignment.TopLeft;
            this.xpa_Outlook._Labels[0]._Text = Globals.My.dtCurrentSelectedDate.Year.ToString("0000");

            // The month checkbox shows the month name and keeps the month number in Tag, and the
            // day checkbox shows the day as two digits; Get_iDateYMD reads both back.
            this.chk_Date_Month.Text = cls_Dates.Nom_du_Mois(Globals.My.dtCurrentSelectedDate.Month, true);
            this.chk_Date_Month.Tag = Globals.My.dtCurrentSelectedDate.Month;
            this.chk_Date_Day.Text = Globals.My.dtCurrentSelectedDate.Day.ToString("00");

            // Fills the combo with the 11 months after the selected month; from 15 March 2024 it
            // lists April 2024 through February 2025. Only month and year matter later, because
            // Get_iDateYMD puts "01 " in front of the chosen text.
            this.cbo_Date_Month_Plus.Items.Clear();
            dt = Globals.My.dtCurrentSelectedDate;
            for (var i = 0; i < 11; i++)
            {
                // On met pas le mois en cours
                dt = dt.AddMonths(1);
                // Each month is passed as a yyyyMMdd string, e.g. 20240415, to Format_Date2String
                // with the pattern MMMM YYYY to build its label.
                this.s = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00");
                this.s = Telmetec.Dates.cls_Dates.Format_Date2String(this.s, "MMMM YYYY", true);

                this.cbo_Date_Month_Plus.Items.Add(this.s);
            }
            // Preselects the first month so SelectedItem is set when Get_iDateYMD reads it; the
            // combo is a drop-down list, so the user cannot clear it.
            this.cbo_Date_Month_Plus.SelectedIndex = 0;

            // Setting these raises the designer-wired CheckedChanged handlers, so the saved day
            // option already enables or disables the month-plus box here.
            this.chk_Date_Month.Checked = true;
            this.chk_Date_Day.Checked = Globals.My.bSynchroniseDay;
            this.chk_Date_Month_Plus.Checked = false;

            // Places each date control 20 pixels after the previous one's right edge; the combo
            // overlaps its checkbox by one pixel.
            this.chk_Date_Month.Left = chk_Date_Day.Left + chk_Date_Day.Width + 20;
            this.chk_Date_Month_Plus.Left = chk_Date_Month.Left + chk_Date_Month.Width + 20;
            this.cbo_Date_Month_Plus.Left = chk_Date_Month_Plus.Left + chk_Date_Month_Plus.Width - 1;
            this.lsv_Outlook.Enabled = false;
            this.btn_Synchroniser.Enabled = false;

            // Any stored value other than 1 turns that target off; 1 is passed as the default
            // value.
            this.bSynchronise_Outlook = Globals.My.Ini.ReadKey("Synchronise", "Outlook", "1") == "1";
            this.bSynchronise_Google = Globals.My.Ini.ReadKey("Synchronise", "Google", "1") == "1";

            // Focus goes to the listing button so Enter starts a listing.
            this.xbtn_Dates_OK.Select();

            // Sizes the window so the client area ends at the bottom of btn_Cancel plus a margin
            // equal to the panel's top: with the designer values 491 + 34 + 12 gives 537, to which
            // the frame height is added.
            this.Height = this.btn_Cancel.Top + this.btn_Cancel.Height + this.xpa_Outlook.Top + (this.Height - this.ClientSize.Height);

            // Called directly because Checked was already false, so setting it raised no
            // CheckedChanged; this brings the combo's Enabled state in line with the box.
            this.chk_Date_Month_Plus_CheckedChanged(sender, e);
        }



        #region Form

        /// <summary>
        /// Escape acts on whichever button is showing: during a loop it asks to stop, otherwise it
        /// closes the dialog. KeyPreview is set in the designer so the form sees the key before the
        /// focused control.
        /// </summary>
        private void frm_Outlook_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Escape)
            {
                if (this.btn_Pause.Visible == true)
                {
                    this.btn_Pause_Click(sender, e);
                    return;
                }
                if (this.btn_Cancel.Visible == true)
                {
                    this.btn_Cancel_Click(sender, e);
                    return;
                }
            }
        }

        private void frm_Outlook_Paint(object sender, PaintEventArgs e)
        {
            if (bFormPainted == false)
            {
                bFormPainted = true;

            }
        }

        /// <summary>
        /// The first header selects every row; the others install a ListViewItemComparer for their
        /// column, in date mode for column 1 and text mode for columns 2 and 3.
        /// </summary>
        private void lsv_Outlook_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            switch (e.Column)
            {
                case 0: // Select
                    for (int i = 0; i < lsv_Outlook.Items.Count; i++)
                    {
                        lsv_Outlook.Items[i].Selected = true;
                    }
                    break;
                case 1: // Date
                    lsv_Outlook.ListViewItemSorter = new ListViewItemComparer(e.Column, "date");
                    break;
                case 2: // ?
                    lsv_Outlook.ListViewItemSorter = new ListViewItemComparer(e.Column, "text");
                    break;
                case 3: // Subject
                    lsv_Outlook.ListViewItemSorter = new ListViewItemComparer(e.Column, "text");
                    break;
            }
        }

        /// <summary>
        /// Cancels any resize of the checkbox column and keeps its current width.
        /// </summary>
        private void lsv_Outlook_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
                e.NewWidth = lsv_Outlook.Columns[e.ColumnIndex].Width;
            }
        }

        /// <summary>
        /// Rows marked with cTag_Slash keep their check state, because the new value is replaced
        /// with the current one. The test is skipped while bOutlookGetItems is true, since
        /// Add_Item_Outlook checks each new row itself.
        /// </summary>
        private void lsv_Outlook_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (bOutlookGetItems == true)
            {
                return;
            }

            this.lvi = lsv_Outlook.Items[e.Index];
            if (this.lvi.SubItems[2].Text == cTag_Slash)
            {
                e.NewValue = e.CurrentValue;
            }
        }
        #endregion

        #region Controls

        /// <summary>
        /// Closes the dialog with OK as its result; Outlook_Synchroniser renames this button to
        /// Fermer after a write pass.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Fermer le form
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Only records the answer, which the running loop sees at its next poll. Answering No
        /// clears a stop asked for earlier, and No is the default button.
        /// </summary>
        private void btn_Pause_Click(object sender, EventArgs e)
        {
            // Demander confirmation avant l'arrêt
            DialogResult dr = MessageBox.Show("Voulez-vous arrêter la synchronisation ?",
                                                                          "Synchronisation avec Outlook",
                                                                          MessageBoxButtons.YesNo,
                                                                          MessageBoxIcon.Warning,
                                                                          MessageBoxDefaultButton.Button2);

            bUserCanceled = (dr == DialogResult.Yes);
        }

        /// <summary>
        /// Connects to the Google calendar and reads its events for the range in the iStart and
        /// iEnd fields, so Get_iDateYMD must have run first, as Get_Items_from_Outlook does.
        /// Returns early with GoogleItems null when Google is off or a step reports an error.
        /// </summary>
        public void Get_Items_from_Google()
        {
            this.GoogleItems = null;

            if (this.bSynchronise_Google == false)
            {
                return;
            }
            // The calendar object is created anew at each call and kept in
            // Globals.My.GoogleCalendar, where Google_Synchroniser picks it up.
            gbo_Google.Text = "Google";

            var dtStart = new DateTime(this.iStartY, this.iStartM, this.iStartD, 0, 0, 0);
            var dtEnd = new DateTime(this.iEndY, this.iEndM, this.iEndD, 0, 0, 0).AddDays(1);

            // Create a new instance of the calendar
            Globals.My.GoogleCalendar = new cls_GoogleCalendarV3(cProperty_TORBERO, "", "", "client_secrets");

            // Check for errors after instanciating the calendar
            if (Globals.My.GoogleCalendar.HasError == true)
            {
                MessageBox.Show(Globals.My.GoogleCalendar.ErrorMessage,
                                                      Globals.My.App.Name + " > Google",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Error);
                return;
            }

            // Check if the calendar object is fully instanciated
            if (Globals.My.GoogleCalendar.IsConnected == false)
            {
                MessageBox.Show("Not connected",
                                                      Globals.My.App.Name + " > Google",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Error);
                return;
            }

            // Read the events of the calendar for the selected dates
            if (Globals.My.GoogleCalendar.CurrentCalendar != null)
            {
                // The read takes the range as two yyyyMMdd strings of the first and last day: 1 to
                // 31 March 2024 gives 20240301 and 20240331, the last day itself rather than the
                // day after that dtEnd uses.
                var YearM = this.iStartY.ToString("0000") + this.iStartM.ToString("00") + this.iStartD.ToString("00");
                var YearP = this.iEndY.ToString("0000") + this.iEndM.ToString("00") + this.iEndD.ToString("00");
                GoogleItems = Globals.My.GoogleCalendar.GetEvents_by_Dates(YearM, YearP);
            }

            // Check for errors after reading events
            if (Globals.My.GoogleCalendar.HasError == true)
            {
                // A read error is reported and the progress maximum is left as it was.
                MessageBox.Show(Globals.My.GoogleCalendar.ErrorMessage,
                                                      Globals.My.App.Name,
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Error);
                return;
            }

            // The count only sizes pbar_Google_Special; Outlook_Synchroniser and
            // Google_Synchroniser later set their own maximum.
            if (GoogleItems != null)
            {
                this.pbar_Google_Special.Minimum = 0;
                this.pbar_Google_Special.Maximum = this.GoogleItems.Count;

                this.gbo_Google.Text = "Google";
            }
        }

        /// <summary>
        /// Lists the range's Outlook appointments into lsv_Outlook and reloads the database
        /// specials and events for the same range. The date panel is disabled and btn_Pause shown
        /// while it runs, then the buttons return, btn_Synchroniser included; an error in the
        /// Outlook setup restores part of the controls and returns before the database is read.
        /// </summary>
        public void Get_Items_from_Outlook()
        {
            // Set before any row is added so lsv_Outlook_ItemCheck lets the code check rows; it is
            // cleared on both exits.
            bOutlookGetItems = true;
            bUserCanceled = false;

            Globals.My.App.MouseBuzy();

            this.listMyEvents = new List<AppointmentItem>();
            this.listOutlook = new List<AppointmentItem>();
            this.btn_Synchroniser.Enabled = false;
            this.btn_Exceptions.Enabled = false;
            this.btn_Cancel.Enabled = false;
            this.btn_Cancel.Visible = false;
            this.btn_Pause.Enabled = true;
            this.btn_Pause.Visible = true;
            this.xpa_Date.Enabled = false;
            this.xpa_Date.Refresh();
            this.Refresh();
            this.lsv_Outlook.Enabled = true;
            this.lsv_Outlook.Items.Clear();
            this.lbl_Spécial.Text = "";

            // Releases the COM objects of the previous listing before new ones are taken.
            Outlook_ClearAll();

            // The range comes from the date controls as they are at the moment of the click.
            Get_iDateYMD();

            // dtEnd is midnight after the last selected day, so the span counts whole days: for 1
            // to 31 March 2024, dtTS.Days is 31.
            var dtStart = new DateTime(this.iStartY, this.iStartM, this.iStartD, 0, 0, 0);
            var dtEnd = new DateTime(this.iEndY, this.iEndM, this.iEndD, 0, 0, 0).AddDays(1);

            var dtTS = dtEnd - dtStart;

            // Je rajoute l'existant dans le datagrid
            // -- Outlook
            if (this.bSynchronise_Outlook == true)
            {
                try
                {
                    // These COM references stay in fields after the method ends:
                    // Outlook_Synchroniser creates items through myOutlook, Evvadex_GetCategory
                    // uses its Session, and Outlook_ClearAll releases them.
                    myOutlook = new Microsoft.Office.Interop.Outlook.Application();
                    mapiNamespace = myOutlook.GetNamespace("MAPI");
                    myOutlookFolder = mapiNamespace.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
                    myOutlookItems = myOutlookFolder.Items;
                    // Set on the folder's items before Restrict so the restricted collection lists
                    // the occurrences of a series, which the recurrence handling below relies on.
                    myOutlookItems.IncludeRecurrences = true;

                    // The filter is built from short date strings in the current culture and
                    // starts one day before the range; Add_Item_Outlook then drops whatever falls
                    // outside the exact range. For March 2024 it asks for Start after 29 February
                    // 2024 and End before 1 April 2024.
                    string szFilter = string.Format("[Start] > \"{0}\" And [End] < \"{1}\"", dtStart.AddDays(-1).ToShortDateString(), dtEnd.ToShortDateString());

                    myOutlookItems = myOutlookItems.Restrict(szFilter);
                }
                catch (Exception ex)
                {
                    // Any failure in reaching Outlook ends the listing: the stop flag is raised so
                    // xbtn_Dates_OK_Click skips its prompt, the date panel comes back,
                    // btn_Synchroniser stays disabled, and the database is not read.
                    MessageBox.Show("Une erreur est survenue lors de la sélection des événements dans Outlook",
                                                          Globals.My.App.Name,
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Warning);
                    this.bUserCanceled = true;
                    this.btn_Pause.Enabled = false;
                    this.xpa_Date.Enabled = true;
                    Globals.My.App.MouseNormal();
                    bOutlookGetItems = false;
                    return;
                }

                // pbar_Outlook counts items read and pbar_OutlookR the days walked for series
                // items; the item maximum starts at 1 and is set to the real count below when the
                // collection exists.
                pbar_Outlook.Minimum = 0;
                pbar_Outlook.Maximum = 1;
                pbar_Outlook.Value = 0;
                pbar_Outlook.ForeColor = Color.Red;
                pbar_Outlook.Style = ProgressBarStyle.Continuous;

                pbar_OutlookR.Minimum = 0;
                pbar_OutlookR.Maximum = dtTS.Days;
                pbar_OutlookR.Value = 0;

                // Since outlook items can be null we must do this since we are checking for null in the foreach
                // causes a warning
                if (myOutlookItems != null)
                {
                    pbar_Outlook.Maximum = myOutlookItems.Count;
                    pbar_Outlook.Value = 0;

                    int iCount = 0;
                    string[] sFilters = null;
                    try
                    {
                        // Exception filters are read as one line each from the ini; a failure
                        // leaves sFilters null.
                        sFilters = Outlook_Exception_Text_Get().Split(new string[] { Environment.NewLine }, System.StringSplitOptions.None);
                    }
                    catch (Exception ex)
                    {
                        sFilters = null;
                    }

                    // Filter state reused for each item: keepEvent starts true per item and each
                    // rejecting filter ANDs it to false.
                    string sSymbole = "", sFilter = "";
                    bool keepEvent = false;

                    // The foreach casts each element to AppointmentItem; the bar moves and
                    // DoEvents runs before the stop test, so a stop still counts the current item
                    // on the bar.
                    foreach (AppointmentItem item in myOutlookItems)
                    {
                        iCount++;
                        this.pbar_Outlook.Value = iCount;
                        this.pbar_Outlook.Refresh();
                        Application.DoEvents();

                        if (bUserCanceled == true)
                        {
                            break;
                        }

                        // Any failure on an item, reading its subject included, skips that item
                        // without a message.
                        try
                        {
                            sDate = item.Subject;
                            keepEvent = true;

                            try
                            {
                                // Each line is one symbol and then text, upper-cased: =text drops
                                // a subject equal to it ignoring case, ^text one starting with it,
                                // $text one ending with it, and ;text is a comment. Any other
                                // first character is also cut off and the rest compared for
                                // equality. ^TEAM drops "Team lunch" but keeps "My team"; blank
                                // lines are skipped.
                                for (int i = 0; i < sFilters.Length; i++)
                                {
                                    if (string.IsNullOrEmpty(sFilters[i]))
                                    {
                                        continue;
                                    }

                                    sSymbole = sFilters[i].Substring(0, 1);
                                    sFilter = sFilters[i].Substring(1).ToUpper();

                                    switch (sSymbole.ToUpper())
                                    {
                                        case ";":
                                            break;

                                        case "=":
                                            keepEvent &= (string.Compare(item.Subject, sFilter, true) != 0);
                                            break;

                                        case "^":
                                            keepEvent &= (!item.Subject.ToUpper().StartsWith(sFilter));
                                            break;

                                        case "$":
                                            keepEvent &= (!item.Subject.ToUpper().EndsWith(sFilter));
                                            break;

                                        default:
                                            keepEvent &= (string.Compare(item.Subject, sFilter, true) != 0);
                                            break;
                                    }
                                    // The first filter that rejects the subject ends the loop.
                                    if (keepEvent == false)
                                    {
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure while filtering, such as with sFilters null or a
                                // subject that cannot be upper-cased, leaves the item out.
                                keepEvent = false;
                            }

                            if (keepEvent == true)
                            {
                                sDate = item.Subject;

                                // With IncludeRecurrences each occurrence of a series comes as an
                                // item of its own, so only its own day is looked at, for an
                                // occurrence at its start time (the whole range would list the series
                                // again for each occurrence). GetOccurrence raises an error when no
                                // occurrence exists at that exact time, which sends the day to the
                                // exception search below.
                                if (item.IsRecurring == true)
                                {
                                    // Get the recurrence pattern from the appointment.
                                    Microsoft.Office.Interop.Outlook.RecurrencePattern rp = item.GetRecurrencePattern();
                                    // The series' exception list is fetched once and used whenever
                                    // GetOccurrence finds nothing at the computed time.
                                    Microsoft.Office.Interop.Outlook.Exceptions exceptions = rp.Exceptions;

                                    int iRecurrenceCount = 0;
                                    bool bRecurrenceFound = false;

                                    for (var d = item.Start.Date; d < item.Start.Date.AddDays(1); d = d.AddDays(1))
                                    {
                                        Application.DoEvents();

                                        if (bUserCanceled == true)
                                        {
                                            break;
                                        }

                                        iRecurrenceCount++;
                                        this.pbar_OutlookR.Value = iRecurrenceCount;
                                        this.pbar_OutlookR.Refresh();

                                        try
                                        {
                                            // The candidate time is day d with the hour, minute
                                            // and second of item.Start; an item starting 5 March
                                            // 2024 09:30 gives 5 March 2024 09:30:00.
                                            dt = new DateTime(d.Year, d.Month, d.Day, item.Start.Hour, item.Start.Minute, item.Start.Second);

                                            // Only the success of the call matters. The row
                                            // records the occurrence item with the computed date.
                                            rp.GetOccurrence(dt);
                                            Add_Item_Outlook(item, dt, dtStart, dtEnd, isRecurring: true);
                                            bRecurrenceFound = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            bRecurrenceFound = false;
                                        }

                                        // Fallback to the series exceptions: an exception whose
                                        // start lies on day d is listed with its own item and its
                                        // own start time, marked as recurring; exceptions on other
                                        // days, and any that fail to read, are passed over.
                                        if (bRecurrenceFound == false)
                                        {
                                            foreach (Microsoft.Office.Interop.Outlook.Exception ex in exceptions)
                                            {
                                                Application.DoEvents();
                                                if (bUserCanceled == true)
                                                {
                                                    break;
                                                }

                                                try
                                                {
                                                    AppointmentItem apptItem = ex.AppointmentItem;
                                                    DateTime dtException = new DateTime(apptItem.Start.Year, apptItem.Start.Month, apptItem.Start.Day, 0, 0, 0);
                                                    DateTime dtDay = new DateTime(d.Year, d.Month, d.Day, 0, 0, 0);

                                                    if (dtException == dtDay)
                                                    {
                                                        dtException = new DateTime(apptItem.Start.Year, apptItem.Start.Month, apptItem.Start.Day,
                                                                                          apptItem.Start.Hour, apptItem.Start.Minute, apptItem.Start.Second);

                                                        Add_Item_Outlook(apptItem, dtException, dtStart, dtEnd, isRecurring: true);
                                                    }
                                                }
                                                catch (Exception ex2)
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Items outside a series are listed at their own start.
                                    Add_Item_Outlook(item, item.Start, dtStart, dtEnd);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }

            // -- Evvadex
            var YearM = this.iStartY.ToString("0000") + this.iStartM.ToString("00") + this.iStartD.ToString("00");
            // The database reads run even when the listing was stopped, with the range as yyyyMMdd
            // strings; their results go to static lists in cls_OLEDB that Outlook_Synchroniser and
            // Google_Synchroniser read later.
            var YearP = this.iEndY.ToString("0000") + this.iEndM.ToString("00") + this.iEndD.ToString("00");
            // On a failed read the user is told and the method carries on with whatever the out
            // argument holds.
            if (Globals.My.myOleDB.Special_GetRecords_by_Dates(YearM, YearP, out cls_OLEDB.mySpecials_Evvadex) == false)
            {
                Globals.My.App.MouseNormal();
                MessageBox.Show("Une erreur est survenue lors de la sélection des données [Specials]",
                                                      Globals.My.App.Name,
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Warning);
            }

            if (Globals.My.myOleDB.Evvadex_GetRecords(YearM, YearP, out cls_OLEDB.myEvents_for_Outlook) == false)
            {
                Globals.My.App.MouseNormal();
                MessageBox.Show("Une erreur est survenue lors de la sélection des données [Events]",
                                                      Globals.My.App.Name,
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Warning);
            }
            // Shows how many specials the write pass will handle; 12 records give " Evénements
            // spéciaux : 12", and a null list gives 0.
            this.lbl_Spécial.Text = " Evénements spéciaux : " + (cls_OLEDB.mySpecials_Evvadex == null ? "0" : cls_OLEDB.mySpecials_Evvadex.Count.ToString());

            // Reached by any listing that got past the Outlook setup, which is what makes
            // btn_Synchroniser available.
            this.btn_Synchroniser.Enabled = true;

            xpa_Date.Enabled = true;
            btn_Synchroniser.Enabled = true;
            btn_Exceptions.Enabled = true;
            btn_Cancel.Enabled = true;

            Globals.My.App.MouseNormal();
            xbtn_Dates_OK.Focus();

            // Cleared last, so every row added above was checked without the ItemCheck test.
            bOutlookGetItems = false;
        }

        /// <summary>
        /// Adds one listed occurrence to lsv_Outlook and to listMyEvents or listOutlook, unless its
        /// day dt falls outside dtStart to dtEnd. The row's Tag pairs the item with dt, which
        /// Outlook_Synchroniser uses as the record's start.
        /// </summary>
        private void Add_Item_Outlook(AppointmentItem item, DateTime dt, DateTime dtStart, DateTime dtEnd, bool isRecurring = false)
        {
            int lngDate, lngStart, lngEnd;

            // Dates are compared as yyyyMMdd integers, with both bounds inclusive. Example: 5
            // March 2024 gives 20240305. dtEnd is the day after the last selected day, so for 1 to
            // 31 March 2024, lngEnd is 20240401.
            lngDate = Convert.ToInt32(dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00"));
            lngStart = Convert.ToInt32(dtStart.Year.ToString("0000") + dtStart.Month.ToString("00") + dtStart.Day.ToString("00"));
            lngEnd = Convert.ToInt32(dtEnd.Year.ToString("0000") + dtEnd.Month.ToString("00") + dtEnd.Day.ToString("00"));


            // On récupère seulement ce que l'on veut
            if (lngDate < lngStart || lngDate > lngEnd)
            {
                return;
            }

            // Lecture d'un événement spécial = Céer par moi-même
            bEvent_from_Calendrier = false;
            if (bEvent_from_Calendrier == false)
            {
                try
                {
                    // Find returns null when the item has no such property; the access then throws
                    // and the empty catch leaves the flag false. VELTELOR is tried only when
                    // TORBERO did not match.
                    UserProperty tag = item.UserProperties.Find(cProperty_TORBERO, OlUserPropertyType.olText);
                    bEvent_from_Calendrier = (tag.Value == cTag_TORBERO);
                }
                catch (Exception ex)
                {
                }
            }
            if (bEvent_from_Calendrier == false)
            {
                try
                {
                    UserProperty tag = item.UserProperties.Find(cProperty_VELTELOR, OlUserPropertyType.olText);
                    bEvent_from_Calendrier = (tag.Value == cTag_VELTELOR);
                }
                catch (Exception ex)
                {
                }
            }

            // The split fills the two lists; the same flag also picks the row's marker below,
            // which lsv_Outlook_ItemCheck reads.
            if (bEvent_from_Calendrier == true)
            {
                this.listMyEvents.Add(item);
            }
            else
            {
                this.listOutlook.Add(item);
            }

            // On rajoute l'item dans le datagrid
            string s;
            s = "";
            lvi = new ListViewItem();

            cls_Appointement ap = new cls_Appointement();
            ap.date = dt;
            ap.item = item;

            // Date and time in the current culture's short formats; the text serves the display
            // and the date sort on column 1.
            s = dt.ToShortDateString();
            try
            {
                s += " " + dt.ToShortTimeString();
            }
            catch (Exception ex)
            {
            }

            lvi.Tag = ap;
            lvi.SubItems.Add(s.Trim());
            // Subitem 2 holds cTag_Slash for tagged items, r for series occurrences and
            // exceptions, and empty otherwise; the item text itself stays empty under the checkbox
            // column.
            if (bEvent_from_Calendrier == true)
            {
                lvi.SubItems.Add(cTag_Slash);
            }
            else
            {
                lvi.SubItems.Add(isRecurring ? "r" : "");
            }
            lvi.SubItems.Add(item.Subject);

            // Each row starts checked; Selected and EnsureVisible keep the newest row in view
            // while the listing runs.
            lvi.Checked = true;
            lvi.Selected = true;

            lsv_Outlook.Items.Add(lvi);

            lvi.EnsureVisible();
            lsv_Outlook.Refresh();
            // Lets the window repaint and btn_Pause be clicked between rows.
            Application.DoEvents();
        }

        /// <summary>
        /// Lists Outlook and then Google, in that order because the Google read uses the range the
        /// Outlook listing sets, and offers to write at once. Stopping the listing, or an Outlook
        /// error, skips the offer.
        /// </summary>
        private void xbtn_Dates_OK_Click(object sender, EventArgs e)
        {
            Get_Items_from_Outlook();
            Get_Items_from_Google();

            this.btn_Pause.Enabled = false;
            this.btn_Pause.Visible = false;
            this.btn_Cancel.Enabled = true;
            this.btn_Cancel.Visible = true;

            // After a listing the rows are sorted on the date column.
            lsv_Outlook.ListViewItemSorter = new ListViewItemComparer(1, "date");

            if (bUserCanceled == true)
            {
                btn_Cancel.Enabled = true;
                btn_Cancel.Visible = true;
                return;
            }

            // Demande à l'utilisateur s'il veut continuer
            DialogResult dr = MessageBox.Show("Les données Outlook/Google ont été récupérées.\n\nVoulez-vous les synchroniser maintenant ?",
                                                                          "Synchronisation avec Outlook",
                                                                          MessageBoxButtons.OKCancel,
                                                                          MessageBoxIcon.Question,
                                                                          MessageBoxDefaultButton.Button2);

            // Cancel is the default, so Enter leaves the rows listed for checking before
            // btn_Synchroniser is pressed.
            if (dr == DialogResult.OK)
            {
                btn_Synchroniser_Click(sender, e);
            }
        }

        /// <summary>
        /// Keeps the day box from staying checked on its own; checking the month again leaves the
        /// day box as it is.
        /// </summary>
        private void chk_Date_Month_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_Date_Month.Checked == false)
            {
                chk_Date_Day.Checked = false;
            }
        }

        /// <summary>
        /// Edits the exception filters in frm_InputText, reaching its controls by name (txt_Input
        /// and lbl_Tag); the text is saved only when the dialog returns OK and takes effect at the
        /// next listing.
        /// </summary>
        private void btn_Exceptions_Click(object sender, EventArgs e)
        {
            using (frm_InputText frm = new frm_InputText())
            {
                // The title spells out the filter symbols that Get_Items_from_Outlook reads.
                frm.Text = "Exceptions pour Outlook   (=texte)  (^commence par)  ($fini par)  (;commentaire)";
                frm.Controls["txt_Input"].Text = Outlook_Exception_Text_Get();
                frm.Controls["txt_Input"].BackColor = Color.WhiteSmoke;
                frm.Controls["txt_Input"].Font = new Font(frm.Font.Name, 12.0f, FontStyle.Regular);
                frm.Controls["lbl_Tag"].Text = "OUTLOOK";

                DialogResult dr = frm.ShowDialog(); // open the form and wait for an answer (user must clic on ok or Cancel button
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    Outlook_Exception_Text_Set(frm.Controls["txt_Input"].Text);
                }
            }
        }

        /// <summary>
        /// Deletes from the database, one by one with Event_DeleteRecord, the records
        /// Outlook_GetRecords returns for the range, before Outlook_Synchroniser writes the checked
        /// rows again.
        /// </summary>
        private void Outlook_Effacer_RV()
        {
            // On supprime les RV pour les jours du le mois en cours pas le mois complet
            Get_iDateYMD();

            var YearM = this.iStartY.ToString("0000") + this.iStartM.ToString("00") + this.iStartD.ToString("00");
            var YearP = this.iEndY.ToString("0000") + this.iEndM.ToString("00") + this.iEndD.ToString("00");

            gbo_Progress.Visible = true;
            // Maximum starts at 0 so the final fill below leaves an empty bar when nothing is
            // found.
            pbar_Delete.Minimum = 0;
            pbar_Delete.Maximum = 0;

            // Nothing is deleted unless the read succeeds, the database is open and at least one
            // record came back.
            if (Globals.My.myOleDB.Outlook_GetRecords(YearM, YearP, out cls_OLEDB.myEvents_from_Outlook) == true)
            {
                if (Globals.My.myOleDB.IsOpenDB == true)
                {
                    if (cls_OLEDB.myEvents_from_Outlook != null)
                    {
                        if (cls_OLEDB.myEvents_from_Outlook.Count > 0)
                        {
                            pbar_Delete.Maximum = cls_OLEDB.myEvents_from_Outlook.Count;

                            lsv_Outlook.SelectedItems.Clear();

                            // Walks from the last record to the first; the bar shows how many are
                            // done, so with 5 records i = 4 gives 1 and i = 0 gives 5.
                            for (int i = (cls_OLEDB.myEvents_from_Outlook.Count - 1); i >= 0; i--)
                            {
                                Application.DoEvents();

                                if (bUserCanceled == true)
                                {
                                    break;
                                }

                                pbar_Delete.Value = cls_OLEDB.myEvents_from_Outlook.Count - i;
                                pbar_Delete.Refresh();
                                Globals.My.myOleDB.Event_DeleteRecord(cls_OLEDB.myEvents_from_Outlook[i]);
                            }
                        }
                    }
                }
            }

            // Sets the bar to its maximum whether the loop finished, stopped or never ran.
            pbar_Delete.Value = pbar_Delete.Maximum;
            pbar_Delete.Refresh();
        }

        /// <summary>
        /// Deletes from Outlook the items of listMyEvents whose VELTELOR property equals its
        /// bracketed tag; items tagged only with TORBERO are kept. Does nothing while the list is
        /// null or empty.
        /// </summary>
        private void Outlook_Effacer_Evvadex()
        {
            if (listMyEvents == null)
            {
                return;
            }

            if (listMyEvents.Count == 0)
            {
                return;
            }

            // Each pass yields to the UI first; an item whose property cannot be read is kept.
            foreach (AppointmentItem item in listMyEvents)
            {
                Application.DoEvents();
                if (bUserCanceled == true)
                {
                    break;
                }

                try
                {
                    UserProperty tag = item.UserProperties.Find(cProperty_VELTELOR, OlUserPropertyType.olText);
                    if (tag.Value == cTag_VELTELOR)
                    {
                        item.Delete();
                    }
                }
                catch (Exception ex)
                {
                }
            }

            this.pbar_Outlook_Special.Value = this.pbar_Outlook_Special.Maximum;
            this.pbar_Outlook_Special.Refresh();
        }

        /// <summary>
        /// Replaces the Google calendar's events in the range: it deletes them first and then asks
        /// before adding one entry per special that has a label. The deletion is not undone when
        /// the user answers Cancel.
        /// </summary>
        private void Google_Synchroniser()
        {
            // DISPLAY MOUSE WAIT
            Application.DoEvents();
            Globals.My.App.MouseBuzy();

            // Log to the Calendar directly
            {
                // Same busy state as Outlook_Synchroniser, which calls this method and restores
                // the buttons afterwards.
                this.btn_Synchroniser.Enabled = false;
                this.btn_Synchroniser.Invalidate();
                this.btn_Cancel.Enabled = false;
                this.btn_Cancel.Visible = false;
                this.btn_Pause.Enabled = true;
                this.btn_Pause.Visible = true;
                this.btn_Exceptions.Enabled = false;
                this.btn_Exceptions.Invalidate();

                this.gbo_Progress.Visible = true;
                this.gbo_Progress.Refresh();
                this.gbo_Google.Visible = true;
                this.gbo_Google.Refresh();


                // The range is the one from the last Get_iDateYMD call, made by Outlook_Effacer_RV
                // when Outlook is written too, and by the listing otherwise.
                var YearM = this.iStartY.ToString("0000") + this.iStartM.ToString("00") + this.iStartD.ToString("00");
                var YearP = this.iEndY.ToString("0000") + this.iEndM.ToString("00") + this.iEndD.ToString("00");

                // Google switched on in its menu after the listing is connected here.
                if (Globals.My.GoogleCalendar == null) { Get_Items_from_Google(); }
                // Deletion happens before the question below, whatever the answer.
                Globals.My.GoogleCalendar.DeleteEvents_by_Dates(YearM, YearP);

                // Demande à l'utilisateur s'il veut continuer
                DialogResult dr = MessageBox.Show("Les anciennes données Google ont été supprimées.\nVoulez-vous ajouter les nouvelles données ?",
                                                                              "Synchronisation avec Google",
                                                                              MessageBoxButtons.OKCancel,
                                                                              MessageBoxIcon.Warning,
                                                                              MessageBoxDefaultButton.Button1);
                // Cancel doubles as a stop so btn_Synchroniser_Click sees bUserCanceled
                // afterwards; OK clears any earlier stop.
                bUserCanceled = (dr == DialogResult.Cancel);

                Globals.My.App.MouseBuzy();

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // Ajouter les RV
                    // 1 - SPECIAL
                    if (cls_OLEDB.mySpecials_Evvadex != null)
                    {
                        // The maximum is one more than the special count; the bar moves once per
                        // special whether or not an event was added, and Outlook_Synchroniser
                        // fills it afterwards.
                        this.pbar_Google_Special.Maximum = cls_OLEDB.mySpecials_Evvadex.Count + 1;
                        foreach (cls_OLEDB.Struct_Special special in cls_OLEDB.mySpecials_Evvadex)
                        {
                            Application.DoEvents();
                            if (bUserCanceled == true)
                            {
                                break;
                            }
                            // A failure on one special is ignored and the loop goes on with the
                            // next.
                            try
                            {
                                // Description
                                string sa, s1, s2;
                                sa = "";
                                s1 = "";
                                s2 = "";

                                // Builds the description for one special. Example: whole-day label
                                // A with AM label B and PM label C gives "A (B/C)". With only an
                                // AM code it gives "A (B/)", and with prefix P set it becomes "P -
                                // A (B/C)". Labels come from Evvadex_GetCode.
                                if (string.IsNullOrWhiteSpace(special._Code_AMPM) == false)
                                {
                                    sa = Evvadex_GetCode(special._Code_AMPM);
                                }

                                if (string.IsNullOrWhiteSpace(special._Code_AM) == false)
                                {
                                    s1 = Evvadex_GetCode(special._Code_AM);
                                }

                                if (string.IsNullOrWhiteSpace(special._Code_PM) == false)
                                {
                                    s2 = Evvadex_GetCode(special._Code_PM);
                                }

                                if (string.IsNullOrWhiteSpace(s1) == false | string.IsNullOrWhiteSpace(s2) == false)
                                {
                                    {
                                        sa = sa + " (";
                                    }

                                    if (string.IsNullOrWhiteSpace(s1) == false)
                                    {
                                        sa = sa + s1;
                                    }

                                    sa = sa + "/";


                                    if (string.IsNullOrWhiteSpace(s2) == false)
                                    {
                                        sa = sa + s2;
                                    }

                                    sa = sa + ")";
                                }

                                // A special with no labels adds nothing; otherwise AddEvent gets
                                // _DateStart as both dates and true as its last argument.
                                if (string.IsNullOrWhiteSpace(sa) == false)
                                {
                                    if (string.IsNullOrWhiteSpace(Globals.My.sGoogle_Préfixe) == false)
                                    {
                                        sa = Globals.My.sGoogle_Préfixe + " - " + sa;
                                    }

                                    Globals.My.GoogleCalendar.AddEvent(sa, special._DateStart, special._DateStart, true);

                                }

                                Application.DoEvents();
                                if (bUserCanceled == true)
                                {
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                            }

                            this.pbar_Google_Special.Value += 1;
                            this.pbar_Google_Special.Invalidate();
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Runs the write pass for the targets given. For Outlook it removes the range's earlier
        /// imported records, walks the rows deleting tagged items from Outlook and writing each
        /// other checked row as a database event, and then creates the special items in Outlook;
        /// for Google it calls Google_Synchroniser. It relies on the COM objects and rows of the
        /// last listing.
        /// </summary>
        private void Outlook_Synchroniser(bool this_Synchronise_Outlook, bool this_Synchronise_Google)
        {
            bUserCanceled = false;
            // DISPLAY MOUSE WAIT
            Globals.My.App.MouseBuzy();

            // Log to the Calendar directly
            {
                this.btn_Synchroniser.Enabled = false;
                this.btn_Synchroniser.Invalidate();
                this.xpa_Outlook.Enabled = false;
                this.xpa_Outlook.Invalidate();
                this.btn_Cancel.Enabled = false;
                this.btn_Cancel.Visible = false;
                this.btn_Pause.Enabled = true;
                this.btn_Pause.Visible = true;
                this.btn_Exceptions.Enabled = false;
                this.btn_Exceptions.Invalidate();

                this.gbo_Progress.Visible = true;
                this.gbo_Progress.Refresh();
                this.gbo_Outlook.Visible = true;
                this.gbo_Outlook.Refresh();


                // Old records are removed first so the checked rows below replace them rather than
                // add to them.
                if (this_Synchronise_Outlook == true)
                {
                    Outlook_Effacer_RV();
                }

                cls_Appointement ap;
                AppointmentItem item;

                bool r;
                string err = "";

                pbar_Create.Minimum = 0;
                // pbar_Create counts all rows, checked or not; the special bars start at maximum 1
                // and are resized when the specials list exists.
                pbar_Create.Maximum = lsv_Outlook.Items.Count;
                pbar_Outlook_Special.Minimum = 0;
                pbar_Outlook_Special.Maximum = 1;

                pbar_Google_Special.Minimum = 0;
                pbar_Google_Special.Maximum = 1;

                // Afficher les éléments cochés dans le Datagrid
                lsv_Outlook.SelectedItems.Clear();

                if (this_Synchronise_Outlook == true)
                {
                    // Each row is scrolled into view and selected while it is handled, then
                    // deselected; unchecked rows only move the bar.
                    for (int i = 0; i < lsv_Outlook.Items.Count; i++)
                    {
                        Application.DoEvents();
                        if (bUserCanceled == true)
                        {
                            break;
                        }

                        item = null;

                        this.pbar_Create.Value = i + 1;
                        this.pbar_Create.Refresh();
                        lsv_Outlook.Items[i].EnsureVisible();
                        lsv_Outlook.Items[i].Selected = true;
                        lsv_Outlook.Refresh();

                        if (lsv_Outlook.Items[i].Checked == true)
                        {
                            ap = lsv_Outlook.Items[i].Tag as cls_Appointement;
                            if (ap != null)
                            {
                                item = ap.item;
                            }

                            // A row whose Tag is not a cls_Appointement leaves item null and is
                            // skipped.
                            if (item != null)
                            {
                                // On ne reprend pas les RV créé par l'utiliateur
                                bEvent_from_Calendrier = false;
                                // This is the same two-step test as in Add_Item_Outlook: TORBERO
                                // is checked first, and VELTELOR only when that did not match. An
                                // item without the property makes Find return null, the access
                                // throws, and the empty catch leaves the flag false.
                                if (bEvent_from_Calendrier == false)
                                {
                                    try
                                    {
                                        UserProperty tag = item.UserProperties.Find(cProperty_TORBERO, OlUserPropertyType.olText);
                                        if (tag.Value == cTag_TORBERO)
                                        {
                                            bEvent_from_Calendrier = true;
                                        }
                                        else
                                        {
                                            bEvent_from_Calendrier = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                if (bEvent_from_Calendrier == false)
                                {
                                    try
                                    {
                                        UserProperty tag = item.UserProperties.Find(cProperty_VELTELOR, OlUserPropertyType.olText);
                                        if (tag.Value == cTag_VELTELOR)
                                        {
                                            bEvent_from_Calendrier = true;
                                        }
                                        else
                                        {
                                            bEvent_from_Calendrier = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }

                                // Tagged items whose subject still starts with one of the bracket
                                // tags are deleted from Outlook, and the specials pass below then
                                // creates items for the range's specials anew; a tagged item with
                                // another subject is kept and is not written to the database.
                                if (bEvent_from_Calendrier == true)
                                {
                                    try
                                    {
                                        if (item.Subject.StartsWith(cTag_TORBERO) == true | item.Subject.StartsWith(cTag_VELTELOR) == true)
                                        {
                                            item.Delete();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                else
                                {
                                    // On rajoute que les RV depuis Outlook
                                    // Style
                                    string Style;
                                    Style = "";

                                    r = false;

                                    // bImportanceRead is true when Importance could be read, and only then is
                                    // a record written; high importance maps to "{g}" and low to
                                    // "{i}". Otherwise r stays false, and the error box below is
                                    // shown for this row.
                                    bool bImportanceRead = true;
                                    try
                                    {
                                        // Importance
                                        switch (item.Importance)
                                        {
                                            case OlImportance.olImportanceHigh:
                                                Style = "{g}";
                                                break;

                                            case OlImportance.olImportanceLow:
                                                Style = "{i}";
                                                break;

                                            case OlImportance.olImportanceNormal:
                                                Style = "";
                                                break;

                                            default:
                                                Style = "";
                                                break;
                                        }
                                        bImportanceRead = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        bImportanceRead = false;
                                    }

                                    // The shared record cls_OLEDB.myEvent is filled field by field
                                    // for each row and passed to Event_AddRecord, whose result
                                    // goes to r.
                                    if (bImportanceRead == true)
                                    {
                                        // Code E, an empty series id and _Outlook true are set on
                                        // every imported record.
                                        cls_OLEDB.myEvent._Code = "E";
                                        cls_OLEDB.myEvent._SerieID = string.Empty;
                                        cls_OLEDB.myEvent._Outlook = true;
                                        // With the hide option the title becomes a fixed text and
                                        // the subject moves to the top of _Info; location in
                                        // parentheses and body follow, each added only when not
                                        // blank.
                                        if (Globals.My.Option_Outlook_HideText == true)
                                        {
                                            cls_OLEDB.myEvent._Objet = "Contoso Office";
                                            cls_OLEDB.myEvent._Info = item.Subject + Environment.NewLine + Environment.NewLine +
                                                                      (string.IsNullOrWhiteSpace(item.Location) ? "" : "(" + item.Location + ")" + Environment.NewLine + Environment.NewLine) +
                                                                      (string.IsNullOrWhiteSpace(item.Body) ? "" : item.Body);
                                        }
                                        else
                                        {
                                            cls_OLEDB.myEvent._Objet = item.Subject;
                                            cls_OLEDB.myEvent._Info = (string.IsNullOrWhiteSpace(item.Location) ? "" : "(" + item.Location + ")" + Environment.NewLine + Environment.NewLine) +
                                                                        (string.IsNullOrWhiteSpace(item.Body) ? "" : item.Body);
                                        }
                                        cls_OLEDB.myEvent._Url = "";
                                        // Dates are yyyyMMdd and times HH:mm; a row listed at 5
                                        // March 2024 14:07 gives 20240305 and 14:07.
                                        cls_OLEDB.myEvent._DateStart = ap.date.Year.ToString("0000") + ap.date.Month.ToString("00") + ap.date.Day.ToString("00");
                                        cls_OLEDB.myEvent._TimeStart = ap.date.Hour.ToString("00") + ":" + ap.date.Minute.ToString("00");

                                        // The end comes from the item, not the row: an item ending
                                        // 6 March 2024 00:30 gives 20240306 and 00:30, and the
                                        // test below then sets the end date to 20240305.
                                        cls_OLEDB.myEvent._DateEnd = ap.item.End.Year.ToString("0000") + ap.item.End.Month.ToString("00") + ap.item.End.Day.ToString("00");
                                        cls_OLEDB.myEvent._TimeEnd = ap.item.End.Hour.ToString("00") + ":" + ap.item.End.Minute.ToString("00");
                                        // The end date is forced onto the start date and only the
                                        // end time is kept, so these records never span days. For
                                        // a series row, ap.item is the occurrence itself, whose End
                                        // lies on the occurrence day.
                                        if (cls_OLEDB.myEvent._DateStart != cls_OLEDB.myEvent._DateEnd)
                                        {
                                            cls_OLEDB.myEvent._DateEnd = cls_OLEDB.myEvent._DateStart;
                                        }

                                        // Fixed look for imported records: black text on a light
                                        // grey background, the style code from the importance, a
                                        // fixed icon value, no alarm or repeat, and a new system
                                        // key per record.
                                        cls_OLEDB.myEvent._CodeRepeat = "";
                                        cls_OLEDB.myEvent._ColorText = "#000000";
                                        cls_OLEDB.myEvent._ColorBack = "#F5F5F5";
                                        cls_OLEDB.myEvent._Style = Style;
                                        cls_OLEDB.myEvent._ColorBorder = "";
                                        cls_OLEDB.myEvent._Icon = "Wingdings,\xf03A";
                                        cls_OLEDB.myEvent._Alarm = "";
                                        cls_OLEDB.myEvent._DateAlarm = "";
                                        cls_OLEDB.myEvent._Attribut = "";
                                        cls_OLEDB.myEvent._SystemKey = Telmetec.OLEDB.cls_SystemKey.NewKey();

                                        r = Globals.My.myOleDB.Event_AddRecord(cls_OLEDB.myEvent);
                                    }

                                    // On failure the user is told, with the database's
                                    // ExceptionError when there is one, and the walk goes on with
                                    // the next row; the cursor is normal while the box is open.
                                    if (r == false)
                                    {
                                        // DISPLAY MOUSE NORMAL
                                        Globals.My.App.MouseNormal();

                                        err = "";
                                        err = "Un événement n'a pas pu être synchronisé !";
                                        if (string.IsNullOrWhiteSpace(Globals.My.myOleDB.ExceptionError) == false)
                                        {
                                            err = err + Environment.NewLine + Environment.NewLine + "Erreur - " + Globals.My.myOleDB.ExceptionError;
                                        }

                                        MessageBox.Show(err,
                                                                              Globals.My.App.Name,
                                                                              MessageBoxButtons.OK,
                                                                              MessageBoxIcon.Error);

                                        Globals.My.App.MouseBuzy();
                                    }
                                }
                            }
                        }

                        // Deselected whatever the outcome, so only the row being worked on is
                        // highlighted.
                        lsv_Outlook.Items[i].Selected = false;
                        lsv_Outlook.Refresh();
                    }


                    // Ajouter les RV
                    // 1 - SPECIAL
                    if (cls_OLEDB.mySpecials_Evvadex != null)
                    {
                        // The bar grows by one per special, even when one of its items fails.
                        this.pbar_Outlook_Special.Maximum = cls_OLEDB.mySpecials_Evvadex.Count + 1;
                        foreach (cls_OLEDB.Struct_Special special in cls_OLEDB.mySpecials_Evvadex)
                        {
                            Application.DoEvents();
                            if (bUserCanceled == true)
                            {
                                break;
                            }

                            try
                            {
                                // Up to three Outlook items are made per special, all on
                                // _DateStart: a whole-day item for _Code_AMPM, one from 06:30 to
                                // 12:30 for _Code_AM and one from 12:30 to 18:30 for _Code_PM.
                                // Each carries the TORBERO property set to cTag_TORBERO, so
                                // Add_Item_Outlook lists it with cTag_Slash on the next run.
                                if (string.IsNullOrWhiteSpace(special._Code_AMPM) == false)
                                {
                                    s = "";
                                    // myOutlook is the application object taken by the last
                                    // listing.
                                    AppointmentItem appItemSpecial1 = (AppointmentItem)myOutlook.CreateItem(OlItemType.olAppointmentItem);

                                    // Year, month and day are cut from the date string with
                                    // Format_Date2String; AllDayEvent is set true after these
                                    // times further down.
                                    appItemSpecial1.Start = new DateTime(Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "YYYY")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "MM")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "DD")),
                                                                                06, 30, 0);
                                    appItemSpecial1.End = new DateTime(Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "YYYY")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "MM")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "DD")),
                                                                                18, 30, 0);

                                    // The subject starts with the TORBERO tag so the prefix test
                                    // in the list walk recognises it on the next run. When AM or
                                    // PM codes are also set, they are appended to the whole-day
                                    // subject as well as getting their own half-day items below.
                                    s = cTag_TORBERO + " " + Evvadex_GetCode(special._Code_AMPM);
                                    // Example: whole-day label A and AM label B give cTag_TORBERO,
                                    // " A", then "   -   !! B (AM)".
                                    if (string.IsNullOrWhiteSpace(special._Code_AM) == false)
                                    {
                                        s = s + "   -   !! " + Evvadex_GetCode(special._Code_AM) + " (AM)";
                                    }
                                    if (string.IsNullOrWhiteSpace(special._Code_PM) == false)
                                    {
                                        s = s + "   -   !! " + Evvadex_GetCode(special._Code_PM) + " (PM)";
                                    }
                                    appItemSpecial1.Subject = s;
                                    appItemSpecial1.Body = "";
                                    // Busy status and category come from listEvvadex through the
                                    // code; Evvadex_GetCategory also recreates the category in the
                                    // Outlook session.
                                    appItemSpecial1.BusyStatus = Evvadex_GetStatus(special._Code_AMPM);
                                    appItemSpecial1.Categories = Evvadex_GetCategory(cTag_TORBERO, special._Code_AMPM);

                                    appItemSpecial1.AllDayEvent = true;
                                    appItemSpecial1.ReminderSet = false;

                                    // The property is added and set before Save so the saved item
                                    // carries the stamp that later runs test.
                                    UserProperty cf = appItemSpecial1.UserProperties.Add(cProperty_TORBERO,
                                                                                                                   OlUserPropertyType.olText,
                                                                                                                   Type.Missing, Type.Missing);
                                    cf.Value = cTag_TORBERO;

                                    appItemSpecial1.Save();
                                }

                                // A stop here can leave only some of a special's items written,
                                // and the bar is not advanced for that special.
                                Application.DoEvents();
                                if (bUserCanceled == true)
                                {
                                    break;
                                }

                                if (string.IsNullOrWhiteSpace(special._Code_AM) == false)
                                {
                                    AppointmentItem appItemSpecial2 = (AppointmentItem)myOutlook.CreateItem(OlItemType.olAppointmentItem);

                                    appItemSpecial2.Start = new DateTime(Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "YYYY")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "MM")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "DD")),
                                                                                06, 30, 0);
                                    appItemSpecial2.End = new DateTime(Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "YYYY")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "MM")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "DD")),
                                                                                12, 30, 0);
                                    // Half-day items are not all-day; their subjects carry the
                                    // tag, the label and (AM) or (PM).
                                    appItemSpecial2.Subject = cTag_TORBERO + " " + Evvadex_GetCode(special._Code_AM) + " (AM)";
                                    appItemSpecial2.Body = "";
                                    appItemSpecial2.BusyStatus = Evvadex_GetStatus(special._Code_AM);
                                    appItemSpecial2.Categories = Evvadex_GetCategory(cTag_TORBERO, special._Code_AM);

                                    appItemSpecial2.AllDayEvent = false;
                                    appItemSpecial2.ReminderSet = false;

                                    UserProperty cf2 = appItemSpecial2.UserProperties.Add(cProperty_TORBERO,
                                                                                                                    OlUserPropertyType.olText,
                                                                                                                    Type.Missing,
                                                                                                                    Type.Missing);
                                    cf2.Value = cTag_TORBERO;

                                    appItemSpecial2.Save();
                                }

                                Application.DoEvents();
                                if (bUserCanceled == true)
                                {
                                    break;
                                }

                                if (string.IsNullOrWhiteSpace(special._Code_PM) == false)
                                {
                                    AppointmentItem appItemSpecial3 = (AppointmentItem)myOutlook.CreateItem(OlItemType.olAppointmentItem);

                                    appItemSpecial3.Start = new DateTime(Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "YYYY")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "MM")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "DD")),
                                                                                12, 30, 0);
                                    appItemSpecial3.End = new DateTime(Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "YYYY")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "MM")),
                                                                                Convert.ToInt16(cls_Dates.Format_Date2String(special._DateStart, "DD")),
                                                                                18, 30, 0);
                                    appItemSpecial3.Subject = cTag_TORBERO + " " + Evvadex_GetCode(special._Code_PM) + " (PM)";
                                    appItemSpecial3.Body = "";
                                    appItemSpecial3.BusyStatus = Evvadex_GetStatus(special._Code_PM);
                                    appItemSpecial3.Categories = Evvadex_GetCategory(cTag_TORBERO, special._Code_PM);

                                    appItemSpecial3.AllDayEvent = false;
                                    appItemSpecial3.ReminderSet = false;

                                    UserProperty cf3 = appItemSpecial3.UserProperties.Add(cProperty_TORBERO,
                                                                                                                    OlUserPropertyType.olText,
                                                                                                                    Type.Missing,
                                                                                                                    Type.Missing);
                                    cf3.Value = cTag_TORBERO;

                                    appItemSpecial3.Save();
                                }
                            }
                            catch (Exception ex)
                            {
                            }

                            this.pbar_Outlook_Special.Value += 1;
                            this.pbar_Outlook_Special.Invalidate();
                        }
                    }
                    // Filled at the end whether the specials ran, stopped or were absent.
                    this.pbar_Outlook_Special.Value = this.pbar_Outlook_Special.Maximum;
                    this.pbar_Outlook_Special.Invalidate();
                }

                // Google runs after Outlook on the same range, and its bar is filled afterwards
                // whatever happened inside.
                if (this_Synchronise_Google == true)
                {
                    Google_Synchroniser();

                    this.pbar_Google_Special.Value = this.pbar_Google_Special.Maximum;
                    this.pbar_Google_Special.Invalidate();
                }

                // Restores the controls and renames btn_Cancel to Fermer; the completion box is
                // shown even after a stop.
                xpa_Outlook.Enabled = true;
                xpa_Outlook.Refresh();
                btn_Cancel.Enabled = true;
                btn_Exceptions.Enabled = true;
                btn_Cancel.Text = "&Fermer";

                Globals.My.App.MouseNormal();
                MessageBox.Show("La synchronisation est terminé",
                                                      "Synchronisation avec Outlook",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information,
                                                      MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Returns the label for a code from Globals.My.listEvvadex, whose entries read as the
        /// code, ") " and the label. The label is the text after the first three characters;
        /// example: entry "R) label" for code "R" gives "label". The code itself is returned when
        /// no entry matches or the label is blank.
        /// </summary>
        private string Evvadex_GetCode(string this_Code)
        {
            string Code = "";

            foreach (Globals.My.Struct_Evvadex entry in Globals.My.listEvvadex)
            {
                if (entry.Code.StartsWith(this_Code + ") "))
                {
                    Code = entry.Code.Substring(3);
                    break;
                }
            }

            if (string.IsNullOrWhiteSpace(Code))
            {
                Code = this_Code;
            }

            return Code;
        }

        /// <summary>
        /// Busy status for a code, matched like Evvadex_GetCode on the code followed by ") ";
        /// olTentative when no entry matches. Code V matches an entry beginning "V) " and returns
        /// its Occupé value.
        /// </summary>
        private OlBusyStatus Evvadex_GetStatus(string this_Code)
        {
            OlBusyStatus Status = OlBusyStatus.olTentative;

            foreach (Globals.My.Struct_Evvadex entry in Globals.My.listEvvadex)
            {
                if (entry.Code.StartsWith(this_Code + ") "))
                {
                    Status = entry.Occupé;
                    break;
                }
            }

            return Status;
        }

        /// <summary>
        /// Returns the category name, the prefix, a space and the code's label, and makes sure the
        /// Outlook session holds that category with a colour chosen from the raw code. A category
        /// of that name, compared ignoring case, is removed first and then added again, so its
        /// colour follows the switch below; code Z gives purple and an unknown code no colour.
        /// </summary>
        private string Evvadex_GetCategory(string this_Prefix, string this_Code)
        {

            string Category = this_Prefix + " " + Evvadex_GetCode(this_Code);

            Categories cats;
            cats = myOutlook.Session.Categories;

            foreach (Microsoft.Office.Interop.Outlook.Category cat in cats)
            {
                if (string.Compare(cat.Name.ToString(), Category, true) == 0)
                {
                    try
                    {
                        myOutlook.Session.Categories.Remove(Category);
                        // Stops right after Remove so the loop does not go on over the collection
                        // it just changed; a failed Remove also ends the search, and the Add below
                        // still runs.
                        break;
                    }
                    catch (Exception ex)
                    {
                        break;
                    }
                }
            }

            switch (this_Code)
            {
                case "R":
                    cats.Add(Category, OlCategoryColor.olCategoryColorGreen);
                    break;

                case "V":
                    cats.Add(Category, OlCategoryColor.olCategoryColorGreen);
                    break;

                case "Z":
                    cats.Add(Category, OlCategoryColor.olCategoryColorPurple);
                    break;

                case "T":
                    cats.Add(Category, OlCategoryColor.olCategoryColorOrange);
                    break;

                case "H":
                    cats.Add(Category, OlCategoryColor.olCategoryColorYellow);
                    break;

                case "E":
                    cats.Add(Category, OlCategoryColor.olCategoryColorTeal);
                    break;

                case "M":
                    cats.Add(Category, OlCategoryColor.olCategoryColorMaroon);
                    break;

                case "D":
                    cats.Add(Category, OlCategoryColor.olCategoryColorRed);
                    break;

                case "C":
                    cats.Add(Category, OlCategoryColor.olCategoryColorRed);
                    break;

                case "Privé":
                    cats.Add(Category, OlCategoryColor.olCategoryColorPeach);
                    break;

                default:
                    cats.Add(Category, OlCategoryColor.olCategoryColorNone);
                    break;
            }

            return Category;
        }

        /// <summary>
        /// Sets iStart and iEnd from the date controls and Globals.My.dtCurrentSelectedDate. With
        /// month-plus checked the range runs from the 1st of the month in chk_Date_Month.Tag to the
        /// last day of the combo's month, which may fall in the next year; otherwise it is one day,
        /// one month or the whole year of the selected date.
        /// </summary>
        private void Get_iDateYMD()
        {
            if (this.chk_Date_Month_Plus.Checked == true)
            {
                // The combo text gets "01 " in front and is parsed with Convert.ToDateTime in the
                // current culture. With 15 March 2024 selected and January 2025 chosen, the range
                // is 1 March 2024 to the day Date_Get_Last_Day_Of_Month gives for January 2025.
                s = this.cbo_Date_Month_Plus.SelectedItem.ToString();
                s = "01 " + s;
                dt = Convert.ToDateTime(s);
                s = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00");

                this.iStartD = 1;
                this.iEndD = Convert.ToInt16(cls_Dates.Date_Get_Last_Day_Of_Month(s));

                // Start month and year come from the selected date, not from the combo.
                this.iStartM = Convert.ToInt16(this.chk_Date_Month.Tag.ToString());
                this.iEndM = dt.Month;

                this.iStartY = Globals.My.dtCurrentSelectedDate.Year;
                this.iEndY = dt.Year;

                return;
            }

            sDate = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") + Globals.My.dtCurrentSelectedDate.Day.ToString("00");
            // With 15 March 2024 selected, the day box gives 15 to 15 March; without it the range
            // runs from the 1st to the day Date_Get_Last_Day_Of_Month returns for March.
            if (this.chk_Date_Day.Checked == true)
            {
                this.iStartD = Convert.ToInt16(this.chk_Date_Day.Text);
                this.iEndD = this.iStartD;
            }
            else
            {
                this.iStartD = 1;
                this.iEndD = Convert.ToInt16(cls_Dates.Date_Get_Last_Day_Of_Month(sDate));
            }

            // Unchecking the month box also unchecks the day box, so this branch then gives 1
            // January to 31 December.
            if (this.chk_Date_Month.Checked == true)
            {
                this.iStartM = Convert.ToInt16(this.chk_Date_Month.Tag.ToString());
                this.iEndM = this.iStartM;
            }
            else
            {
                this.iStartM = 1;
                this.iEndM = 12;
                this.iEndD = 31;
            }

            this.iStartY = Globals.My.dtCurrentSelectedDate.Year;
            this.iEndY = this.iStartY;
        }

        /// <summary>
        /// Joins the values of keys Exceptions_0, Exceptions_1 and on, in section Outlook, with
        /// line breaks, stopping at the first empty value; three stored lines give a three-line
        /// text.
        /// </summary>
        private string Outlook_Exception_Text_Get()
        {
            string s = "";

            int i = 0;
            do
            {
                sIni = Globals.My.Ini.ReadKey("Outlook", "Exceptions_" + i.ToString(), "");

                if (string.IsNullOrWhiteSpace(sIni) == false)
                {
                    if (string.IsNullOrWhiteSpace(s) == false)
                    {
                        s = s + Environment.NewLine;
                    }

                    s = s + sIni;
                    i++;
                }
            } while (!(sIni == ""));

            return s;
        }

        /// <summary>
        /// Writes one key per line, numbered from 0. Because reading stops at the first empty key,
        /// lines after a blank line are not read back; an empty key after the last line ends the list, so
        /// lines removed since the last edit are not read back either.
        /// </summary>
        private void Outlook_Exception_Text_Set(string this_Exceptions)
        {
            // Split keeps empty lines, so a blank line is stored as an empty key.
            string[] lines = this_Exceptions.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            for (int i = 0; i < lines.Length; i++)
            {
                Globals.My.Ini.WriteKey("Outlook", "Exceptions_" + i.ToString(), lines[i]);
            }
            Globals.My.Ini.WriteKey("Outlook", "Exceptions_" + lines.Length.ToString(), "");
        }
        #endregion

        /// <summary>
        /// Releases each item of the current restricted collection and then the Outlook application
        /// object, and drops the four references so the next listing takes new ones. Failures are
        /// ignored, including the foreach over a null collection before any listing.
        /// </summary>
        private void Outlook_ClearAll()
        {
            try
            {
                foreach (AppointmentItem item in myOutlookItems)
                {
                    Marshal.ReleaseComObject(item);
                }
            }
            catch (Exception ex)
            {

            }

            try
            {
                Marshal.ReleaseComObject(myOutlook);
            }
            catch (Exception ex)
            {

            }

            myOutlookItems = null;
            myOutlookFolder = null;
            mapiNamespace = null;
            myOutlook = null;
        }

        /// <summary>
        /// A single day disables the month-plus box, and the combo is usable only when the day box
        /// is off and month-plus is on.
        /// </summary>
        private void chk_Date_Day_CheckedChanged(object sender, EventArgs e)
        {
            this.chk_Date_Month_Plus.Enabled = !this.chk_Date_Day.Checked;
            this.cbo_Date_Month_Plus.Enabled = (!this.chk_Date_Day.Checked && this.chk_Date_Month_Plus.Checked);
        }

        private void chk_Date_Month_Plus_CheckedChanged(object sender, EventArgs e)
        {
            this.cbo_Date_Month_Plus.Enabled = this.chk_Date_Month_Plus.Checked;
        }

        #region Class
        /// <summary>
        /// Row Tag pairing the listed date, used as the record's start, with the Outlook item it
        /// came from.
        /// </summary>
        private class cls_Appointement
        {
            public DateTime date { get; set; }
            public AppointmentItem item { get; set; }
        }

        #endregion

        /// <summary>
        /// Outlook_Synchroniser reads Globals.My.Option_Outlook_HideText, not chk_HideText, so when
        /// the two differ the main form's HideText menu handler is called first.
        /// </summary>
        private void btn_Synchroniser_Click(object sender, EventArgs e)
        {
            // Pour convertir les Events pour Outlook, il faut qu'on les mettent à Hide
            if (chk_HideText.Checked != Globals.My.Option_Outlook_HideText)
            {
                Globals.My.frmMain.mnu_File_Synchroniser_HideText_Click(sender, e);
            }

            // Uses the targets set in the context menu at the time of the click.
            Outlook_Synchroniser(this.bSynchronise_Outlook, this.bSynchronise_Google);

            // Swaps btn_Pause back for btn_Cancel whether or not the run was stopped.
            this.btn_Pause.Enabled = false;
            this.btn_Pause.Visible = false;
            this.btn_Cancel.Enabled = true;
            this.btn_Cancel.Visible = true;

            if (bUserCanceled == true)
            {
                btn_Cancel.Enabled = true;
                btn_Cancel.Visible = true;
            }
        }

        /// <summary>
        /// Shows the current targets as check marks each time the menu opens.
        /// </summary>
        private void cmnu_Synchroniser_Opening(object sender, CancelEventArgs e)
        {
            cmnu_Synchroniser_Outlook.Checked = bSynchronise_Outlook;
            cmnu_Synchroniser_Google.Checked = bSynchronise_Google;
        }

        /// <summary>
        /// Toggles the target and saves it as 1 or 0 under Synchronise, the key frm_Outlook_Load
        /// reads; the Google handler below works the same way.
        /// </summary>
        private void cmnu_Synchroniser_Outlook_Click(object sender, EventArgs e)
        {
            this.bSynchronise_Outlook = !this.bSynchronise_Outlook;
            cmnu_Synchroniser_Outlook.Checked = this.bSynchronise_Outlook;
            Globals.My.Ini.WriteKey("Synchronise", "Outlook", this.bSynchronise_Outlook ? "1" : "0");
        }

        private void cmnu_Synchroniser_Google_Click(object sender, EventArgs e)
        {
            this.bSynchronise_Google = !this.bSynchronise_Google;
            cmnu_Synchroniser_Google.Checked = this.bSynchronise_Google;
            Globals.My.Ini.WriteKey("Synchronise", "Google", this.bSynchronise_Google ? "1" : "0");
        }

        /// <summary>
        /// Opens frm_Google modally; the next Get_Items_from_Google builds a new calendar object.
        /// </summary>
        private void cmnu_Synchroniser_Google_Connexion_Click(object sender, EventArgs e)
        {
            using (Form frm = new frm_Google())
            {
                frm.ShowDialog();
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btn_Cancel;
        private Telmetec.xControls.xPanel xpa_Outlook;
        /// <summary>
        /// Columns in order: Grid_Select with the checkbox, Outlook_Date, Outlook_Recur and
        /// Outlook_Subject; the handlers use them as indices 0 to 3 and as SubItems 1 to 3.
        /// </summary>
        private System.Windows.Forms.ListView lsv_Outlook;
        private System.Windows.Forms.ColumnHeader Outlook_Date;
        private System.Windows.Forms.ColumnHeader Outlook_Subject;
        private System.Windows.Forms.ColumnHeader Grid_Select;
        private System.Windows.Forms.ProgressBar pbar_Delete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbo_Progress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar pbar_Create;
        private Telmetec.xControls.xPanel xpa_Date;
        private System.Windows.Forms.CheckBox chk_Date_Day;
        private System.Windows.Forms.CheckBox chk_Date_Month;
        /// <summary>
        /// pbar_Outlook follows the items read from Outlook, and pbar_OutlookR the days walked for
        /// series items.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbar_Outlook;
        private System.Windows.Forms.ProgressBar pbar_OutlookR;
        private System.Windows.Forms.Button btn_Exceptions;
        private System.Windows.Forms.ColumnHeader Outlook_Recur;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar pbar_Outlook_Special;
        private System.Windows.Forms.CheckBox chk_Date_Month_Plus;
        private System.Windows.Forms.Label lbl_Spécial;
        private System.Windows.Forms.ComboBox cbo_Date_Month_Plus;
        private System.Windows.Forms.Button btn_Pause;
        private System.Windows.Forms.CheckBox chk_HideText;
        private System.Windows.Forms.GroupBox gbo_Outlook;
        private System.Windows.Forms.GroupBox gbo_Google;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar pbar_Google_Special;
        private System.Windows.Forms.ContextMenuStrip cmnu_Synchroniser;
        private System.Windows.Forms.ToolStripMenuItem cmnu_Synchroniser_Outlook;
        private System.Windows.Forms.ToolStripMenuItem cmnu_Synchroniser_Google;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cmnu_Synchroniser_Google_Connexion;
        /// <summary>
        /// Split button that starts a listing; its arrow opens cmnu_Synchroniser with the target
        /// and connection choices.
        /// </summary>
        private Telmetec.xControls.xSplitButton xbtn_Dates_OK;
        private System.Windows.Forms.Button btn_Synchroniser;

        /// <summary>
        /// Disposes the designer container; the Outlook COM objects are released in
        /// this_FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the right-hand column holds btn_Synchroniser, btn_Exceptions, the three
        /// progress groups, and btn_Pause above btn_Cancel; frm_Outlook_Load hides the groups at
        /// start. KeyPreview lets frm_Outlook_KeyDown see Escape, and with ControlBox off the
        /// dialog has no title-bar close box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Outlook));
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.pbar_Delete = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.gbo_Progress = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pbar_Create = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.pbar_Outlook_Special = new System.Windows.Forms.ProgressBar();
            this.btn_Pause = new System.Windows.Forms.Button();
            this.btn_Exceptions = new System.Windows.Forms.Button();
            this.gbo_Outlook = new System.Windows.Forms.GroupBox();
            this.gbo_Google = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pbar_Google_Special = new System.Windows.Forms.ProgressBar();
            this.cmnu_Synchroniser = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnu_Synchroniser_Outlook = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnu_Synchroniser_Google = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu_Synchroniser_Google_Connexion = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Synchroniser = new System.Windows.Forms.Button();
            this.xpa_Outlook = new Telmetec.xControls.xPanel();
            this.chk_HideText = new System.Windows.Forms.CheckBox();
            this.lbl_Spécial = new System.Windows.Forms.Label();
            this.pbar_OutlookR = new System.Windows.Forms.ProgressBar();
            this.pbar_Outlook = new System.Windows.Forms.ProgressBar();
            this.lsv_Outlook = new System.Windows.Forms.ListView();
            this.Grid_Select = new System.Windows.Forms.ColumnHeader();
            this.Outlook_Date = new System.Windows.Forms.ColumnHeader();
            this.Outlook_Recur = new System.Windows.Forms.ColumnHeader();
            this.Outlook_Subject = new System.Windows.Forms.ColumnHeader();
            this.xpa_Date = new Telmetec.xControls.xPanel();
            this.xbtn_Dates_OK = new Telmetec.xControls.xSplitButton();
            this.cbo_Date_Month_Plus = new System.Windows.Forms.ComboBox();
            this.chk_Date_Month_Plus = new System.Windows.Forms.CheckBox();
            this.chk_Date_Day = new System.Windows.Forms.CheckBox();
            this.chk_Date_Month = new System.Windows.Forms.CheckBox();
            this.gbo_Progress.SuspendLayout();
            this.gbo_Outlook.SuspendLayout();
            this.gbo_Google.SuspendLayout();
            this.cmnu_Synchroniser.SuspendLayout();
            this.xpa_Outlook.SuspendLayout();
            this.xpa_Date.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cancel.Location = new System.Drawing.Point(636, 491);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(133, 34);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "&Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // pbar_Delete
            // 
            this.pbar_Delete.Location = new System.Drawing.Point(9, 47);
            this.pbar_Delete.Name = "pbar_Delete";
            this.pbar_Delete.Size = new System.Drawing.Size(115, 20);
            this.pbar_Delete.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Suppression";
            // 
            // gbo_Progress
            // 
            this.gbo_Progress.Controls.Add(this.label2);
            this.gbo_Progress.Controls.Add(this.pbar_Create);
            this.gbo_Progress.Controls.Add(this.label1);
            this.gbo_Progress.Controls.Add(this.pbar_Delete);
            this.gbo_Progress.ForeColor = System.Drawing.Color.Blue;
            this.gbo_Progress.Location = new System.Drawing.Point(636, 109);
            this.gbo_Progress.Name = "gbo_Progress";
            this.gbo_Progress.Size = new System.Drawing.Size(133, 133);
            this.gbo_Progress.TabIndex = 3;
            this.gbo_Progress.TabStop = false;
            this.gbo_Progress.Text = "Progression";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(6, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Création";
            // 
            // pbar_Create
            // 
            this.pbar_Create.Location = new System.Drawing.Point(9, 97);
            this.pbar_Create.Name = "pbar_Create";
            this.pbar_Create.Size = new System.Drawing.Size(115, 20);
            this.pbar_Create.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(6, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Spécial";
            // 
            // pbar_Outlook_Special
            // 
            this.pbar_Outlook_Special.Location = new System.Drawing.Point(9, 47);
            this.pbar_Outlook_Special.Name = "pbar_Outlook_Special";
            this.pbar_Outlook_Special.Size = new System.Drawing.Size(115, 20);
            this.pbar_Outlook_Special.TabIndex = 1;
            // 
            // btn_Pause
            // 
            this.btn_Pause.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Pause.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Pause.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Pause.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Pause.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Pause.Location = new System.Drawing.Point(636, 453);
            this.btn_Pause.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Pause.Name = "btn_Pause";
            this.btn_Pause.Size = new System.Drawing.Size(133, 34);
            this.btn_Pause.TabIndex = 6;
            this.btn_Pause.Text = "&Arrêter";
            this.btn_Pause.UseVisualStyleBackColor = false;
            this.btn_Pause.Click += new System.EventHandler(this.btn_Pause_Click);
            // 
            // btn_Exceptions
            // 
            this.btn_Exceptions.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Exceptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Exceptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exceptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Exceptions.Location = new System.Drawing.Point(636, 57);
            this.btn_Exceptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Exceptions.Name = "btn_Exceptions";
            this.btn_Exceptions.Size = new System.Drawing.Size(133, 34);
            this.btn_Exceptions.TabIndex = 2;
            this.btn_Exceptions.Text = "&Exceptions";
            this.btn_Exceptions.UseVisualStyleBackColor = false;
            this.btn_Exceptions.Click += new System.EventHandler(this.btn_Exceptions_Click);
            // 
            // gbo_Outlook
            // 
            this.gbo_Outlook.Controls.Add(this.label3);
            this.gbo_Outlook.Controls.Add(this.pbar_Outlook_Special);
            this.gbo_Outlook.ForeColor = System.Drawing.Color.Blue;
            this.gbo_Outlook.Location = new System.Drawing.Point(636, 248);
            this.gbo_Outlook.Name = "gbo_Outlook";
            this.gbo_Outlook.Size = new System.Drawing.Size(133, 82);
            this.gbo_Outlook.TabIndex = 4;
            this.gbo_Outlook.TabStop = false;
            this.gbo_Outlook.Text = "Outlook";
            // 
            // gbo_Google
            // 
            this.gbo_Google.Controls.Add(this.label4);
            this.gbo_Google.Controls.Add(this.pbar_Google_Special);
            this.gbo_Google.ForeColor = System.Drawing.Color.Blue;
            this.gbo_Google.Location = new System.Drawing.Point(636, 336);
            this.gbo_Google.Name = "gbo_Google";
            this.gbo_Google.Size = new System.Drawing.Size(133, 82);
            this.gbo_Google.TabIndex = 5;
            this.gbo_Google.TabStop = false;
            this.gbo_Google.Text = "Google";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(6, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "Spécial";
            // 
            // pbar_Google_Special
            // 
            this.pbar_Google_Special.Location = new System.Drawing.Point(9, 47);
            this.pbar_Google_Special.Name = "pbar_Google_Special";
            this.pbar_Google_Special.Size = new System.Drawing.Size(115, 20);
            this.pbar_Google_Special.TabIndex = 1;
            // 
            // cmnu_Synchroniser
            // 
            this.cmnu_Synchroniser.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmnu_Synchroniser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnu_Synchroniser_Outlook,
            this.toolStripMenuItem1,
            this.cmnu_Synchroniser_Google,
            this.cmnu_Synchroniser_Google_Connexion});
            this.cmnu_Synchroniser.Name = "cmnu_Synchroniser";
            this.cmnu_Synchroniser.Size = new System.Drawing.Size(157, 82);
            this.cmnu_Synchroniser.Opening += new System.ComponentModel.CancelEventHandler(this.cmnu_Synchroniser_Opening);
            // 
            // cmnu_Synchroniser_Outlook
            // 
            this.cmnu_Synchroniser_Outlook.Name = "cmnu_Synchroniser_Outlook";
            this.cmnu_Synchroniser_Outlook.Size = new System.Drawing.Size(156, 24);
            this.cmnu_Synchroniser_Outlook.Text = "&Outlook";
            this.cmnu_Synchroniser_Outlook.Click += new System.EventHandler(this.cmnu_Synchroniser_Outlook_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(153, 6);
            // 
            // cmnu_Synchroniser_Google
            // 
            this.cmnu_Synchroniser_Google.Name = "cmnu_Synchroniser_Google";
            this.cmnu_Synchroniser_Google.Size = new System.Drawing.Size(156, 24);
            this.cmnu_Synchroniser_Google.Text = "&Google";
            this.cmnu_Synchroniser_Google.Click += new System.EventHandler(this.cmnu_Synchroniser_Google_Click);
            // 
            // cmnu_Synchroniser_Google_Connexion
            // 
            this.cmnu_Synchroniser_Google_Connexion.Name = "cmnu_Synchroniser_Google_Connexion";
            this.cmnu_Synchroniser_Google_Connexion.Size = new System.Drawing.Size(156, 24);
            this.cmnu_Synchroniser_Google_Connexion.Text = "(connexion)";
            this.cmnu_Synchroniser_Google_Connexion.Click += new System.EventHandler(this.cmnu_Synchroniser_Google_Connexion_Click);
            // 
            // btn_Synchroniser
            // 
            this.btn_Synchroniser.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Synchroniser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Synchroniser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Synchroniser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Synchroniser.Location = new System.Drawing.Point(636, 12);
            this.btn_Synchroniser.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Synchroniser.Name = "btn_Synchroniser";
            this.btn_Synchroniser.Size = new System.Drawing.Size(133, 34);
            this.btn_Synchroniser.TabIndex = 1;
            this.btn_Synchroniser.Text = "&Synchroniser";
            this.btn_Synchroniser.UseVisualStyleBackColor = false;
            this.btn_Synchroniser.Click += new System.EventHandler(this.btn_Synchroniser_Click);
            // 
            // xpa_Outlook
            // 
            this.xpa_Outlook._BackColor = System.Drawing.Color.FromArgb(255, 224, 70);
            this.xpa_Outlook._BackColorGradient = System.Drawing.Color.Empty;
            this.xpa_Outlook._BorderColor = System.Drawing.Color.Black;
            this.xpa_Outlook._BorderWidth = 1;
            this.xpa_Outlook._GradientAdjustIndexDark = 0.5F;
            this.xpa_Outlook._GradientAdjustIndexLight = 0.5F;
            this.xpa_Outlook._Image = null;
            this.xpa_Outlook._ImageTooltip = null;
            this.xpa_Outlook.BackColor = System.Drawing.Color.Transparent;
            this.xpa_Outlook.Controls.Add(this.chk_HideText);
            this.xpa_Outlook.Controls.Add(this.lbl_Spécial);
            this.xpa_Outlook.Controls.Add(this.pbar_OutlookR);
            this.xpa_Outlook.Controls.Add(this.pbar_Outlook);
            this.xpa_Outlook.Controls.Add(this.lsv_Outlook);
            this.xpa_Outlook.Controls.Add(this.xpa_Date);
            this.xpa_Outlook.Location = new System.Drawing.Point(12, 12);
            this.xpa_Outlook.Name = "xpa_Outlook";
            this.xpa_Outlook.Size = new System.Drawing.Size(607, 513);
            this.xpa_Outlook.TabIndex = 0;
            // 
            // chk_HideText
            // 
            this.chk_HideText.AutoSize = true;
            this.chk_HideText.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_HideText.Location = new System.Drawing.Point(435, 11);
            this.chk_HideText.Name = "chk_HideText";
            this.chk_HideText.Size = new System.Drawing.Size(150, 21);
            this.chk_HideText.TabIndex = 6;
            this.chk_HideText.Text = "Masquer le texte";
            this.chk_HideText.UseVisualStyleBackColor = true;
            // 
            // lbl_Spécial
            // 
            this.lbl_Spécial.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Spécial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Spécial.Location = new System.Drawing.Point(19, 479);
            this.lbl_Spécial.Name = "lbl_Spécial";
            this.lbl_Spécial.Size = new System.Drawing.Size(566, 25);
            this.lbl_Spécial.TabIndex = 5;
            this.lbl_Spécial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbar_OutlookR
            // 
            this.pbar_OutlookR.Location = new System.Drawing.Point(19, 462);
            this.pbar_OutlookR.Name = "pbar_OutlookR";
            this.pbar_OutlookR.Size = new System.Drawing.Size(567, 13);
            this.pbar_OutlookR.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbar_OutlookR.TabIndex = 4;
            // 
            // pbar_Outlook
            // 
            this.pbar_Outlook.Location = new System.Drawing.Point(19, 97);
            this.pbar_Outlook.Name = "pbar_Outlook";
            this.pbar_Outlook.Size = new System.Drawing.Size(567, 13);
            this.pbar_Outlook.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbar_Outlook.TabIndex = 3;
            // 
            // lsv_Outlook
            // 
            this.lsv_Outlook.AllowColumnReorder = true;
            this.lsv_Outlook.CheckBoxes = true;
            this.lsv_Outlook.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Grid_Select,
            this.Outlook_Date,
            this.Outlook_Recur,
            this.Outlook_Subject});
            this.lsv_Outlook.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsv_Outlook.FullRowSelect = true;
            this.lsv_Outlook.HideSelection = false;
            this.lsv_Outlook.Location = new System.Drawing.Point(19, 118);
            this.lsv_Outlook.Name = "lsv_Outlook";
            this.lsv_Outlook.Size = new System.Drawing.Size(567, 338);
            this.lsv_Outlook.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lsv_Outlook.TabIndex = 2;
            this.lsv_Outlook.UseCompatibleStateImageBehavior = false;
            this.lsv_Outlook.View = System.Windows.Forms.View.Details;
            // 
            // Grid_Select
            // 
            this.Grid_Select.Text = "";
            this.Grid_Select.Width = 30;
            // 
            // Outlook_Date
            // 
            this.Outlook_Date.Text = "Date";
            this.Outlook_Date.Width = 170;
            // 
            // Outlook_Recur
            // 
            this.Outlook_Recur.Text = "?";
            this.Outlook_Recur.Width = 30;
            // 
            // Outlook_Subject
            // 
            this.Outlook_Subject.Text = "Sujet";
            this.Outlook_Subject.Width = 310;
            // 
            // xpa_Date
            // 
            this.xpa_Date._BackColor = System.Drawing.Color.Empty;
            this.xpa_Date._BackColorGradient = System.Drawing.Color.Empty;
            this.xpa_Date._BorderColor = System.Drawing.Color.Gray;
            this.xpa_Date._BorderWidth = 1;
            this.xpa_Date._CornerIsBottomLeft = false;
            this.xpa_Date._CornerIsBottomRight = false;
            this.xpa_Date._GradientAdjustIndexDark = 0.5F;
            this.xpa_Date._GradientAdjustIndexLight = 0.5F;
            this.xpa_Date._Image = null;
            this.xpa_Date._ImageTooltip = null;
            this.xpa_Date.BackColor = System.Drawing.Color.Transparent;
            this.xpa_Date.Controls.Add(this.xbtn_Dates_OK);
            this.xpa_Date.Controls.Add(this.cbo_Date_Month_Plus);
            this.xpa_Date.Controls.Add(this.chk_Date_Month_Plus);
            this.xpa_Date.Controls.Add(this.chk_Date_Day);
            this.xpa_Date.Controls.Add(this.chk_Date_Month);
            this.xpa_Date.Location = new System.Drawing.Point(19, 38);
            this.xpa_Date.Name = "xpa_Date";
            this.xpa_Date.Size = new System.Drawing.Size(567, 58);
            this.xpa_Date.TabIndex = 1;
            // 
            // xbtn_Dates_OK
            // 
            this.xbtn_Dates_OK._ArrowButtonWidth = 24;
            this.xbtn_Dates_OK._ArrowSize = 7;
            this.xbtn_Dates_OK._DropDownOpenForm = null;
            this.xbtn_Dates_OK._DropDownOpenMenu = this.cmnu_Synchroniser;
            this.xbtn_Dates_OK._TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.xbtn_Dates_OK._TextColor = System.Drawing.Color.Empty;
            this.xbtn_Dates_OK._TextFont = null;
            this.xbtn_Dates_OK.Font = new System.Drawing.Font("Wingdings 3", 13.8F, System.Drawing.FontStyle.Bold);
            this.xbtn_Dates_OK.Location = new System.Drawing.Point(476, 13);
            this.xbtn_Dates_OK.Name = "xbtn_Dates_OK";
            this.xbtn_Dates_OK.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.xbtn_Dates_OK.Size = new System.Drawing.Size(76, 34);
            this.xbtn_Dates_OK.TabIndex = 4;
            this.xbtn_Dates_OK.Text = "\uF02C";
            this.xbtn_Dates_OK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xbtn_Dates_OK.UseVisualStyleBackColor = true;
            this.xbtn_Dates_OK.Click += new System.EventHandler(this.xbtn_Dates_OK_Click);
            // 
            // cbo_Date_Month_Plus
            // 
            this.cbo_Date_Month_Plus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Date_Month_Plus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Date_Month_Plus.FormattingEnabled = true;
            this.cbo_Date_Month_Plus.Location = new System.Drawing.Point(237, 17);
            this.cbo_Date_Month_Plus.Name = "cbo_Date_Month_Plus";
            this.cbo_Date_Month_Plus.Size = new System.Drawing.Size(176, 28);
            this.cbo_Date_Month_Plus.TabIndex = 3;
            // 
            // chk_Date_Month_Plus
            // 
            this.chk_Date_Month_Plus.AutoSize = true;
            this.chk_Date_Month_Plus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Date_Month_Plus.ForeColor = System.Drawing.Color.Navy;
            this.chk_Date_Month_Plus.Location = new System.Drawing.Point(151, 19);
            this.chk_Date_Month_Plus.Name = "chk_Date_Month_Plus";
            this.chk_Date_Month_Plus.Size = new System.Drawing.Size(42, 24);
            this.chk_Date_Month_Plus.TabIndex = 2;
            this.chk_Date_Month_Plus.Text = ">";
            this.chk_Date_Month_Plus.UseVisualStyleBackColor = true;
            this.chk_Date_Month_Plus.CheckedChanged += new System.EventHandler(this.chk_Date_Month_Plus_CheckedChanged);
            // 
            // chk_Date_Day
            // 
            this.chk_Date_Day.AutoSize = true;
            this.chk_Date_Day.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Date_Day.ForeColor = System.Drawing.Color.Navy;
            this.chk_Date_Day.Location = new System.Drawing.Point(14, 19);
            this.chk_Date_Day.Name = "chk_Date_Day";
            this.chk_Date_Day.Size = new System.Drawing.Size(42, 24);
            this.chk_Date_Day.TabIndex = 0;
            this.chk_Date_Day.Text = ">";
            this.chk_Date_Day.UseVisualStyleBackColor = true;
            this.chk_Date_Day.CheckedChanged += new System.EventHandler(this.chk_Date_Day_CheckedChanged);
            // 
            // chk_Date_Month
            // 
            this.chk_Date_Month.AutoSize = true;
            this.chk_Date_Month.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Date_Month.ForeColor = System.Drawing.Color.Navy;
            this.chk_Date_Month.Location = new System.Drawing.Point(81, 19);
            this.chk_Date_Month.Name = "chk_Date_Month";
            this.chk_Date_Month.Size = new System.Drawing.Size(42, 24);
            this.chk_Date_Month.TabIndex = 1;
            this.chk_Date_Month.Text = ">";
            this.chk_Date_Month.UseVisualStyleBackColor = true;
            this.chk_Date_Month.CheckedChanged += new System.EventHandler(this.chk_Date_Month_CheckedChanged);
            // 
            // frm_Outlook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 537);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Synchroniser);
            this.Controls.Add(this.gbo_Google);
            this.Controls.Add(this.gbo_Outlook);
            this.Controls.Add(this.btn_Pause);
            this.Controls.Add(this.gbo_Progress);
            this.Controls.Add(this.btn_Exceptions);
            this.Controls.Add(this.xpa_Outlook);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frm_Outlook";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Synchronisation avec Outlook / Google";
            this.Load += new System.EventHandler(this.frm_Outlook_Load);
            this.gbo_Progress.ResumeLayout(false);
            this.gbo_Progress.PerformLayout();
            this.gbo_Outlook.ResumeLayout(false);
            this.gbo_Outlook.PerformLayout();
            this.gbo_Google.ResumeLayout(false);
            this.gbo_Google.PerformLayout();
            this.cmnu_Synchroniser.ResumeLayout(false);
            this.xpa_Outlook.ResumeLayout(false);
            this.xpa_Outlook.PerformLayout();
            this.xpa_Date.ResumeLayout(false);
            this.xpa_Date.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
