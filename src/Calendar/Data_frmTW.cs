/*
 * Opens a frm_TW dialog with two labels blanked, redraws the week dates only on OK, then disposes
 * the dialog.
 */
namespace Calendar
{
	class Data_frmTW {
		
		
		public void New_TW()
		{   var f = new frm_TW();
			f.Controls["lbl_SystemKey"].Text = "";
			f.Controls["lbl_I"].Text = "";

		    switch (f.ShowDialog()) {
				case System.Windows.Forms.DialogResult.OK:
				    Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
					break;
			}
			f.Dispose();
		}
	}
}
