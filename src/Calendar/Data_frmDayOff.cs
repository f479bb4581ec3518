/*
 * Shows the day-off dialog modally and, only when it returns OK, redraws the weeks from the
 * current selected date, passing the negated current selection index.
 */
using System.Windows.Forms;

namespace Calendar
{
    class Data_frmDayOff
    {
        public void New_JourFérié()
        {
            using (Form frm = new frm_DayOff())
            {
                DialogResult res = frm.ShowDialog();

                if (res == DialogResult.OK)
                {
                    Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
                }
            }
        }
    }
}
