/*
 * Opens frm_DayImage for a new day image, with a blank key and index in lbl_SystemKey and lbl_I,
 * and redraws the weeks only when the form returns OK.
 */
using System.Windows.Forms;
using Telmetec.OLEDB;

namespace Calendar
{
    class Data_frmDayImage
    {
        #region Spécial
        public void New_DayImage()
        {
            using (Form frm_DayImage = new frm_DayImage())
            {
                frm_DayImage.Controls["lbl_SystemKey"].Text = "";
                frm_DayImage.Controls["lbl_I"].Text = "";

                DialogResult dialogResult = frm_DayImage.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // Actualise l'affichage
                    Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
                }
            }
        }
        #endregion
    }
}
