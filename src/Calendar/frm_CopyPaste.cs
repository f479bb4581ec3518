/*
 * Shows a dialog that lists the events held in the shared copy/paste state and lets the user
 * choose which ones to copy, cut or paste. On load it reads Globals.My.CopyEvent.Action to set the
 * captions. It then fills the list with one line per event, hiding each event's system key after
 * padding, and selects every line. OK finds the selected events again by their key. For Copy or
 * Cut it narrows CopyEvent.Event to that selection; for Paste it writes new records on the
 * currently selected date, deletes the originals if the earlier action was Cut, and redraws the
 * calendar. The main form's alarm timer is stopped while the dialog is open and restarted when it
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Data.OleDb;

using System.Globalization;

using Telmetec;
using System.Security.Cryptography;
using Telmetec.OLEDB;

namespace Calendar
{
    public partial class frm_CopyPaste
    {

        public frm_CopyPaste()
        {
            // Alarms are paused before the dialog is built; this_FormClosed is what turns them
            // back on.
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);
            InitializeComponent();
        }

        private void this_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.My.frmMain.Set_Timer_Alarmes();
        }

        private void frm_CopyPaste_Load(object sender, EventArgs e)
        {
            // Hooked here rather than in the designer, so the alarm timer restarts however the
            // form is closed.
            FormClosed += this_FormClosed;

            switch (Globals.My.CopyEvent.Action)
            {
                case CopyPaste.ENUM_ActionCopyPaste.Copy:
                    // Remembering Copy or Cut lets a later Paste decide between copying and
                    // moving, and choose the OK caption to match.
                    Globals.My.CopyEvent.FromAction = Globals.My.CopyEvent.Action;
                    this.Text = "Copier";
                    btn_Ok.Text = "Sélectionner";
                    break;
                case CopyPaste.ENUM_ActionCopyPaste.Cut:
                    Globals.My.CopyEvent.FromAction = Globals.My.CopyEvent.Action;
                    this.Text = "Couper";
                    btn_Ok.Text = "Sélectionner";
                    break;
                case CopyPaste.ENUM_ActionCopyPaste.Paste:
                    this.Text = "Coller";
                    switch (Globals.My.CopyEvent.FromAction)
                    {
                        case CopyPaste.ENUM_ActionCopyPaste.Copy:
                            btn_Ok.Text = "Copier";
                            break;
                        case CopyPaste.ENUM_ActionCopyPaste.Cut:
                            btn_Ok.Text = "Déplacer";
                            break;
                    }
                    break;
            }

            // The list is sized to the buttons' designer position. The buttons are then moved
            // below it with a gap equal to the list's top margin, and the form height adds the
            // border and caption size (Height minus ClientSize).
            lst_CopyPaste.Height = btn_Ok.Top - 10;
            lst_CopyPaste.Font = new Font("Courier New", Globals.My.FontSize + 1, FontStyle.Regular);

            btn_Cancel.Top = lst_CopyPaste.Top + lst_CopyPaste.Height + lst_CopyPaste.Top;
            btn_Ok.Top = btn_Cancel.Top;
            this.Height = btn_Ok.Top + btn_Ok.Height + lst_CopyPaste.Top + (this.Height - ClientSize.Height);

            lst_CopyPaste.Items.Clear();

            if (Globals.My.CopyEvent.Event != null)
            {
                for (int i = 0; i < Globals.My.CopyEvent.Event.Count; i++)
                {
                    string sLine = "";
                    if (!string.IsNullOrWhiteSpace(Globals.My.CopyEvent.Event[i]._TimeStart))
                    {
                        sLine = sLine + "(" + Globals.My.CopyEvent.Event[i]._TimeStart;
                        if (!string.IsNullOrWhiteSpace(Globals.My.CopyEvent.Event[i]._TimeEnd))
                        {
                            sLine = sLine + "-" + Globals.My.CopyEvent.Event[i]._TimeEnd;
                        }
                        sLine += ") ";
                    }
                    sLine += Globals.My.CopyEvent.Event[i]._Objet;
                    sLine = sLine + new string(' ', 200) + Convert.ToChar(1);
                    sLine += Globals.My.CopyEvent.Event[i]._SystemKey;
                    lst_CopyPaste.Items.Add(sLine);
                }
            }

            // Multi-selection is switched on before everything is preselected, so by default every
            // listed event is acted on.
            lst_CopyPaste.SelectionMode = SelectionMode.MultiExtended;

            for (int i = 0; i < lst_CopyPaste.Items.Count; i++)
            {
                lst_CopyPaste.SetSelected(i,true);
            }

            // With no events there is nothing to confirm, so OK stays disabled.
            btn_Ok.Enabled = lst_CopyPaste.Items.Count > 0;

            KeyDown += frm_CopyPaste_KeyDown;
        }

        private void frm_CopyPaste_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    // A plain A is ignored; only Ctrl+A selects all. KeyPreview lets the form see
                    // keys that are pressed while the list has focus.
                    if (!e.Control) break;
                    for (int i = 0; i < lst_CopyPaste.Items.Count; i++)
                    {
                        lst_CopyPaste.SetSelected(i, true);
                    }
                    break;
                case Keys.Return :
                    // Return still calls the OK handler when the button is disabled, so an empty
                    // list leads to an empty selection.
                    btn_Ok_Click(sender, e);
                    break;
                case Keys.Escape :
                    btn_Cancel_Click(sender, e);
                    break;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            IList<cls_OLEDB.Struct_Event> SelectedEvents = new List<cls_OLEDB.Struct_Event>();

            for (int i = 0; i < lst_CopyPaste.SelectedItems.Count; i++)
            {
                string sLine = lst_CopyPaste.SelectedItems[i].ToString();
                int iPos = sLine.LastIndexOf(Convert.ToChar(1).ToString(), StringComparison.Ordinal);
                sLine = sLine.Substring(iPos + 1);
                // Events are matched on the key after the separator, not on the visible text, so
                // two events with the same label stay apart.
                cls_OLEDB.Struct_Event oEvent = Globals.My.CopyEvent.Event.FirstOrDefault(f => f._SystemKey == sLine);
                SelectedEvents.Add(oEvent);
            }

            switch (Globals.My.CopyEvent.Action)
            {
                case CopyPaste.ENUM_ActionCopyPaste.Copy:
                case CopyPaste.ENUM_ActionCopyPaste.Cut:
                    // Copy and Cut only store the chosen subset; nothing is written until a later
                    // Paste.
                    Globals.My.CopyEvent.Event = SelectedEvents;
                    break;
                case CopyPaste.ENUM_ActionCopyPaste.Paste:
                    Paste_Events(SelectedEvents);
                    break;
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Paste_Events(IList<cls_OLEDB.Struct_Event> lEvents)
        {
            // Builds the day key as a four-digit year followed by a two-digit month and a
            // two-digit day. It is used as both the start and end date of every pasted event.
            string CurrentDateSystemKey = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") +
                                      Globals.My.dtCurrentSelectedDate.Month.ToString("00") +
                                      Globals.My.dtCurrentSelectedDate.Day.ToString("00");
            DateTime dtCurrentDate = Convert.ToDateTime(Telmetec.Dates.cls_Dates.Format_Date2String(CurrentDateSystemKey, "DD-MMM-YYYY", false));

            foreach (cls_OLEDB.Struct_Event theEvent in lEvents)
            {
               

                string sAlarm = theEvent._Alarm;
                string sAlarmDate = "";
                if (!string.IsNullOrEmpty(sAlarm))
                {
                    string sDays = sAlarm;
                    try
                    {
                        // Only the first comma field of the alarm is read as a day count. For an
                        // alarm "3,…" the alarm date becomes three days before the paste date. A
                        // first field that is not a number makes Convert.ToInt16 throw.
                        sDays = sDays.Split(',')[0];
                    }
                    catch (Exception)
                    {
                    }
                    int iDays = Convert.ToInt16(sDays);
                    DateTime dtAlarmDate = dtCurrentDate.AddDays(-iDays);
                    sAlarmDate = dtAlarmDate.Year.ToString("0000") + dtAlarmDate.Month.ToString("00") + dtAlarmDate.Day.ToString("00");
                }


                cls_OLEDB.Struct_Event NewEvent = theEvent;
                // Each pasted event gets a fresh key and has its series and repeat codes cleared,
                // so it is stored as a single stand-alone event.
                NewEvent._SystemKey = cls_SystemKey.NewKey();
                NewEvent._DateStart = CurrentDateSystemKey;
                NewEvent._DateEnd = CurrentDateSystemKey;
                NewEvent._DateAlarm = sAlarmDate;
                NewEvent._SerieID = "";
                NewEvent._CodeRepeat = "";
                Globals.My.myOleDB.Event_AddRecord(NewEvent);
            }

            // On a move the originals are deleted only after all the new records have been added.
            if (Globals.My.CopyEvent.FromAction == CopyPaste.ENUM_ActionCopyPaste.Cut)
            {
                foreach (cls_OLEDB.Struct_Event theEvent in lEvents)
                {
                    Globals.My.myOleDB.Event_DeleteRecord(theEvent);
                }
            }

            // Redraws the weeks around the selected date so the pasted events appear.
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
        }
    }
}
