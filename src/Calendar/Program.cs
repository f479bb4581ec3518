/*
 * Starts the Windows Forms app; if Alt is held at launch it shows a cancellation notice and exits,
 * otherwise it runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

//PROGRAM
namespace Calendar
{
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] sParam)
		{
			Application.EnableVisualStyles();
			// Must run before any window is created.
			Application.SetCompatibleTextRenderingDefault(false);

            if (Telmetec.Keyboard.cls_Keyboard.IsAltKeyDown())
            {
                System.Windows.Forms.MessageBox.Show("L'exécution du programme a été annulée.", "Calendar 2013",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            Application.Run(new frm_Main());
        }		
	}
}
