/*
 * Opens the special-event dialogs and deletes events, redrawing the week grid afterwards. The key
 * and index travel to a form through the texts of its lbl_SystemKey and lbl_I labels. The form is
 * shown modally and disposed, and the grid is redrawn only when it returns OK. Deletion instead
 * asks for confirmation in a message box and then redraws.
 */
using System;
using System.Windows.Forms;
using Telmetec.OLEDB;

namespace Calendar
{
    class Data_frmSpécial
    {
        //
        // New
        //
        public void New_Spécial()
        {
            DialogResult _Result;

            Form frm_Spécial = new frm_Spécial();

            // Both label names must exist on the form: the Controls indexer returns null for an
            // unknown name, and setting Text on null throws.
            frm_Spécial.Controls["lbl_SystemKey"].Text = ""; // new key
            frm_Spécial.Controls["lbl_I"].Text = ""; // new key

            // The result is captured before Dispose, so disposing the form does not affect the OK
            // check.
            _Result = frm_Spécial.ShowDialog();
            frm_Spécial.Dispose();
            if (_Result == DialogResult.OK)
            {
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
            }
        }
        //
        // Edit
        //
        public void Edit_Spécial(string this_Key, int this_I)
        {
            DialogResult _Result;

            Form frm_Event = new frm_Event();

            frm_Event.Controls["lbl_SystemKey"].Text = this_Key;
            // The index reaches the form as text and has to be parsed back there.
            frm_Event.Controls["lbl_I"].Text = this_I.ToString();

            _Result = frm_Event.ShowDialog();
            frm_Event.Dispose();
            if (_Result == DialogResult.OK)
            {
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, 1);
            }
        }
        //
        // Delete
        //
        public void Delete_Spécial(string this_Key, int this_I)
        {
            string Message = "Voulez-vous supprimer cet événement 'Spécial' ?";

            // The record is loaded into the shared static cls_OLEDB.myEvent, which is also the
            // record passed to the delete call; when the read fails, the message shows no date or
            // subject.
            if (Globals.My.myOleDB.Event_GetRecord_by_Key(this_Key, out cls_OLEDB.myEvent) == true)
            {
                Message += Environment.NewLine;
                Message += Environment.NewLine + Globals.My.dtCurrentSelectedDate.ToShortDateString();
                Message += Environment.NewLine + cls_OLEDB.myEvent._Objet;
            }

            DialogResult _Result = MessageBox.Show(Message,
                 Globals.My.App.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // With YesNo buttons, only Yes goes on to the delete.
            if (_Result == DialogResult.No)
                return;

            try
            {
                // A failed delete shows a warning, but the grid is redrawn in either case.
                if (!Globals.My.myOleDB.Event_DeleteRecord(cls_OLEDB.myEvent))
                {
                    MessageBox.Show("Une erreur est survenue lors de la suppression des données [Special].",
                                    "Zut, ça ne marche pas !",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, 1);
            }
            catch (Exception ex)
            {
            }
        }
    }           // END CLASS
}
