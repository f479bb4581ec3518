/*
 * Starts Outlook through COM interop, opens the default calendar folder and adds its appointments
 * to the given CheckedListBox. A non-recurring item is added once. A recurring item is probed day
 * by day for a year from its start and added once for each day that has an occurrence at the start
 * time.
 */
using System;
using System.Windows.Forms;

namespace Telmetec.Outlook
{
	public class cls_Outlook {
		
		public static void Calendar_Get_Items(ref CheckedListBox this_List)
		{
			Microsoft.Office.Interop.Outlook.Application appBigBoss = null;
			Microsoft.Office.Interop.Outlook.NameSpace nsLeBossEstIci = null;
			Microsoft.Office.Interop.Outlook.MAPIFolder folderCalendarBigBoss = null;
			Microsoft.Office.Interop.Outlook.Items itemsCalendarBigBoss = null;
			appBigBoss = new Microsoft.Office.Interop.Outlook.Application();
			nsLeBossEstIci = appBigBoss.GetNamespace("MAPI");
			folderCalendarBigBoss = nsLeBossEstIci.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);
			itemsCalendarBigBoss = folderCalendarBigBoss.Items;
			// Recurrences are left out of the enumeration, so a series comes once, as its master item,
			// and is expanded below.
			itemsCalendarBigBoss.IncludeRecurrences = false;

			foreach (Microsoft.Office.Interop.Outlook.AppointmentItem appItem in itemsCalendarBigBoss) {
				if (appItem.IsRecurring) {
					var recur = appItem.GetRecurrencePattern();
					// Seconds are dropped so each probe lands on the start hour and minute;
					// GetOccurrence throws when no occurrence starts at exactly that date and
					// time, and the empty catch counts that as no occurrence.
					System.DateTime dtStart = new System.DateTime(appItem.Start.Date.Year, appItem.Start.Date.Month, appItem.Start.Date.Day, appItem.Start.Hour, appItem.Start.Minute, 0);
					// The window runs from the start through the same day one year later
					// inclusive, so a daily series is probed about 366 times.
					System.DateTime dtEnd = dtStart.AddYears(1);
					System.DateTime dtDay = dtStart;
					while (dtDay <= dtEnd) {
						try {
							recur.GetOccurrence(dtDay);
							// The master item itself is added each time, so a weekly series shows
							// about 53 identical entries rather than distinct occurrences.
							this_List.Items.Add(appItem);
						} catch {}
						dtDay = dtDay.AddDays(1);
					}
				} else {
					this_List.Items.Add(appItem);
				}
				
				itemsCalendarBigBoss = null;
				folderCalendarBigBoss = null;
				nsLeBossEstIci = null;
				appBigBoss = null;
			}
		}
	}
}
