/*
 * Opens frm_Alarme to create or edit an alarm, and deletes an alarm event after a confirmation.
 * The form receives the record key and index as text in its lbl_SystemKey and lbl_I controls
 * before ShowDialog. Both are blank for a new alarm and hold the given key and index for an edit.
 * Only a DialogResult.OK from the form, or a confirmed delete, leads to a week redraw.
 */
using System;
using System.Windows.Forms;
using Telmetec.Lune;
using Telmetec.Dates;
using Telmetec.Scrollbar;
using Telmetec.OLEDB;

namespace Calendar
{
    class Data_frmAlarme
    {
        #region Alarme
        public void New_Alarme()
        {
            DialogResult dialogResult;
            using (Form frm_Alarme = new frm_Alarme())
            {
                frm_Alarme.Controls["lbl_SystemKey"].Text = "";
                frm_Alarme.Controls["lbl_I"].Text = "";

                dialogResult = frm_Alarme.ShowDialog();
            }

            // New_Alarme passes -iSelectedIndexCurrent as the second argument of Draw_Dates_Weeks,
            // while edit and delete pass 1.
            if (dialogResult == DialogResult.OK)
            {
                // Actualise l'affichage
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
            }
        }

        public void Edit_Alarme(string this_Key, int this_I)
        {
            DialogResult dialogResult;
            using (Form frm_Alarme = new frm_Alarme())
            {
                frm_Alarme.Controls["lbl_SystemKey"].Text = this_Key;
                // The index reaches the form only as its decimal string.
                frm_Alarme.Controls["lbl_I"].Text = this_I.ToString();

                dialogResult = frm_Alarme.ShowDialog();
            }

            if (dialogResult == DialogResult.OK)
            {
                // Actualise l'affichage
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, 1);
            }
        }
        #endregion

        #region Delete Alarme

        /// <summary>
        /// Reads the event by key into the shared cls_OLEDB.myEvent. It then asks a Yes/No question
        /// built from the selected date and the event's _Objet, and deletes only on Yes.
        /// </summary>
        public void Delete_Alarme(string this_Key, int this_I)
        {
            String strQuestion = "Voulez-vous supprimer cet événement 'Spécial' ?";

            // If the read fails, the question is asked without date or title, and the delete is
            // then given the empty record the read left in cls_OLEDB.myEvent.
            if (Globals.My.myOleDB.Event_GetRecord_by_Key(this_Key, out cls_OLEDB.myEvent))
            {
                strQuestion = strQuestion + Environment.NewLine;
                strQuestion = strQuestion + Environment.NewLine + Globals.My.dtCurrentSelectedDate.ToShortDateString();
                strQuestion = strQuestion + Environment.NewLine + cls_OLEDB.myEvent._Objet;
            }

            DialogResult dialogResult = MessageBox.Show(strQuestion, Globals.My.App.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Answering No leaves both the database and the display untouched.
            if (dialogResult == DialogResult.No) {
                return;
            }
            else
            {
                // A delete that fails is told, as in frm_Event; an exception from the redraw is
                // swallowed.
                try
                {
                    if (!Globals.My.myOleDB.Event_DeleteRecord(cls_OLEDB.myEvent))
                    {
                        MessageBox.Show("Une erreur est survenue lors de la suppression des données.", "Zut, ça ne marche pas !",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // The redraw runs whether or not the delete succeeded.
                    Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, 1);
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
    }
}
