/*
 * Closes the database, unregisters the hotkey with a warning on failure while ignoring exceptions,
 * and hides the tray icon.
 */
using System;
using System.Windows.Forms;

namespace Telmetec
{
	internal class Program {

		public static void Close_Program()
		{
			Globals.My.myOleDB.CloseDB();
			
			try {
				if (!Globals.My.gHK.Unregister()) {
					MessageBox.Show("Hotkey failed to unregister!");
				}
			} catch (Exception) {
			}
			
			Globals.My.trayIcon.Visible = false;
		}
	}
}
