/*
 * Opens the event dialog to create or edit a calendar entry, or asks for confirmation before
 * deleting one, and redraws the week view when a dialog ends with OK. The methods share state
 * through Globals.My: Action_Occurrence tells the dialogs which occurrences to touch, and
 * dialogResult carries each dialog's outcome back to the caller. cls_OLEDB.myEvent holds the
 * record loaded by key, which frm_Event and the delete call then use. Edit_Event first shows
 * frm_Occurrence when the record belongs to a series.
 */
using System;
using System.Windows.Forms;
using Telmetec.Lune;
using Telmetec.Dates;
using Telmetec.Scrollbar;
using Telmetec.OLEDB;

namespace Calendar
{
    class Data_frmEvénement
    {
        #region Occurrence
        public void New_Event(int this_I)
        {
            // "TOUS" marks a new entry as covering every occurrence.
            Globals.My.Action_Occurrence = "TOUS";
            // frm_Event's Load reads the shared event: a new one starts from none, not from the last edited.
            cls_OLEDB.myEvent = new cls_OLEDB.Struct_Event();

            using (Form frm_Event = new frm_Event())
            {
                // Blank labels, unlike the key and index that Edit_Event writes, give frm_Event no
                // stored record to refer to.
                frm_Event.Controls["lbl_SystemKey"].Text = "";
                frm_Event.Controls["lbl_I"].Text = "";
                Globals.My.dialogResult = frm_Event.ShowDialog();
            }

            // The result was saved before the form was disposed, so it can still be checked here.
            if (Globals.My.dialogResult == DialogResult.OK)
            {
                // Actualise l'affichage
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
            }
        }

        /// <summary>
        /// With an empty key the lookup is skipped, strSerieID stays empty, and the form opens for
        /// occurrence "1" with whatever myEvent already holds.
        /// </summary>
        public void Edit_Event(string this_Key, int this_I)
        {
            String strSerieID = String.Empty;
            if (!String.IsNullOrEmpty(this_Key))
            {
                // The out argument overwrites the shared myEvent, so the event form sees the
                // record just read.
                if (Globals.My.myOleDB.Event_GetRecord_by_Key(this_Key, out cls_OLEDB.myEvent))
                {
                    strSerieID = cls_OLEDB.myEvent._SerieID;
                }
                else
                {
                    MessageBox.Show("Une erreur est survenue lors de la lecture des données", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // "1" is the default, editing this occurrence only. A series ID switches to "Modifier"
            // and lets frm_Occurrence change Action_Occurrence. A blank result is rejected before
            // the event form opens.
            Globals.My.Action_Occurrence = "1";
            if (!String.IsNullOrWhiteSpace(strSerieID))
            {
                Globals.My.Action_Occurrence = "Modifier";
                using (Form frm_Occurrence = new frm_Occurrence())
                {
                    Globals.My.dialogResult = frm_Occurrence.ShowDialog();
                }

                // Only Cancel stops here; any other result goes on with the Action_Occurrence
                // value that frm_Occurrence left.
                if (Globals.My.dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            if (String.IsNullOrWhiteSpace(Globals.My.Action_Occurrence))
            {
                MessageBox.Show("Valeur incorrecte pour la sélection du type d'occurrences", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (Form frm_Event = new frm_Event())
            {
                frm_Event.Controls["lbl_SystemKey"].Text = this_Key;
                // The index reaches frm_Event as label text, so it is converted to a string here.
                frm_Event.Controls["lbl_I"].Text = this_I.ToString();
                Globals.My.dialogResult = frm_Event.ShowDialog();
            }

            if (Globals.My.dialogResult == DialogResult.OK)
            {
                // Actualise l'affichage
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
            }
        }

        public void Delete_Event(string this_Key)
        {
            String strQuestion = "Voulez-vous supprimer cet événement ?";

            // If the lookup fails, the question leaves out the date and subject, and a Yes still
            // deletes whatever the failed lookup left in myEvent.
            if (Globals.My.myOleDB.Event_GetRecord_by_Key(this_Key, out cls_OLEDB.myEvent))
            {
                strQuestion = strQuestion + Environment.NewLine;
                // The date shown is the currently selected calendar date, not one read from the
                // record.
                strQuestion = strQuestion + Environment.NewLine + Globals.My.dtCurrentSelectedDate.ToShortDateString();
                strQuestion = strQuestion + Environment.NewLine + cls_OLEDB.myEvent._Objet;
            }

            Globals.My.dialogResult = MessageBox.Show(strQuestion, Globals.My.App.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // A No answer stays in dialogResult, which tells the caller nothing changed; Yes is
            // the only other choice the box offers.
            if (Globals.My.dialogResult == DialogResult.No) {
                return;
            }
            else
            {
                try
                {
                    // Delete errors are swallowed, and dialogResult is set to OK anyway so the
                    // caller refreshes the view.
                    Globals.My.myOleDB.Event_DeleteRecord(cls_OLEDB.myEvent);
                }
                catch (Exception)
                {
                }
                Globals.My.dialogResult = DialogResult.OK;
            }
        }
        #endregion
    }
}
