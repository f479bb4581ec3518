/*
 * Finds alarm events due on or before the selected date and shows them in the frm_Alarme window,
 * and loads the selected day's timed alarms. Show reads Event_GetRecords_by_Alarm and filters the
 * rows through CheckDelayAlarm into the shared cls_OLEDB.myEvents_Alarm list. It then shows the
 * window and redraws the weeks. Get_Alarm_by_Time only fills cls_OLEDB.myEvents_AlarmTime and
 * shows no window. Show returns at once when the database is not open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telmetec.OLEDB;
using Telmetec.Dates;

namespace Telmetec.Alarmes
{
    public class cls_Alarmes
    {
        #region Actions

        public enum ENUM_TypeAlarm {
            Normal,
            TimeOnly
        }

        #endregion

        #region Alarmes

        /// <summary>
        /// Shows frm_Alarme modally; this_TopMost places it above other windows, and Show uses the
        /// default false.
        /// </summary>
        public static void Display(bool this_TopMost = false)
        {
            using (Form frm_Alarme = new Calendar.frm_Alarme())
            {
                frm_Alarme.TopMost = this_TopMost;
                frm_Alarme.ShowDialog();
            }
        }

        /// <summary>
        /// Repeats while the alarm window sets sAlarmAction to a non-empty value, so one action in
        /// it re-queries and shows the list again. sAlarmAction is cleared before each showing so
        /// that a plain close ends the loop.
        /// </summary>
        public static void Show(bool showMessage = false)
        {
            if (!Globals.My.myOleDB.IsOpenDB) { return; }

            Globals.My.sAlarmAction = "";
            Globals.My.sAlarmkey = "";

            int iPrevious = Globals.My.iSelectedIndexCurrent;
            // The date held when Show begins is kept, and every redraw after a window uses it.
            DateTime dtPrevious = Globals.My.dtCurrentSelectedDate;
            String strDatePrevious = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") + Globals.My.dtCurrentSelectedDate.Day.ToString("00");

            do
            {
                // The shared list is rebuilt on each pass, so a repeat shows the alarms as they
                // stand after the last window's action.
                OLEDB.cls_OLEDB.myEvents_Alarm = new List<OLEDB.cls_OLEDB.Struct_Event>();
                IList<OLEDB.cls_OLEDB.Struct_Event> myEvents = new List<OLEDB.cls_OLEDB.Struct_Event>();

                // A failed read warns and ends Show at once, on a repeat pass as well.
                if (!Globals.My.myOleDB.Event_GetRecords_by_Alarm(Globals.My.dtCurrentSelectedDate, out myEvents))
                {
                    MessageBox.Show("Une erreur est survenue lors de la sélection des données [Alarme]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (myEvents != null)
                    {
                        foreach (OLEDB.cls_OLEDB.Struct_Event alarm in myEvents)
                        {
                            Boolean bContinue = CheckDelayAlarm(alarm);
                            if (bContinue == true)
                            {
                                OLEDB.cls_OLEDB.myEvents_Alarm.Add(alarm);
                            }
                        }
                    }

                    // With nothing due, Show ends. The message appears only when showMessage is
                    // true, so a silent check shows nothing.
                    if (OLEDB.cls_OLEDB.myEvents_Alarm.Count == 0)
                    {
                        if (showMessage == true) { MessageBox.Show("Il n'y a pas de rappels programmés", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information); }
                        return;
                    }

                    Globals.My.sAlarmAction = "";
                    Display();
                    Globals.My.myDrawDates.Draw_Dates_Weeks(dtPrevious, 1);
                };
            } while (Globals.My.sAlarmAction != "");
        }

        /// <summary>
        /// An alarm is due when its _DateAlarm, formatted as DD-MMM-YYYY text and parsed back,
        /// falls on or before the selected date: Compare gives -1 or 0 in that case and 1 for a
        /// later alarm. A date that fails to parse shows a message and counts as due, so it still
        /// reaches the window.
        /// </summary>
        public static Boolean CheckDelayAlarm(OLEDB.cls_OLEDB.Struct_Event alarm)
        {
            Boolean b_Display = false;

            String strDateAlarm = cls_Dates.Format_Date2String(alarm._DateAlarm, "DD-MMM-YYYY", false);
            try
            {
                DateTime dtAlarm = Convert.ToDateTime(strDateAlarm);
                b_Display = DateTime.Compare(dtAlarm, Globals.My.dtCurrentSelectedDate) <= 0;
            }
            catch (Exception)
            {
                MessageBox.Show("L'alarme pour [" + alarm._Objet + "] n'est pas correcte !", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                b_Display = true;
            }

            return b_Display;
        }

        public static void Get_Alarm_by_Time()
        {
            String strDate;
            strDate = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") + Globals.My.dtCurrentSelectedDate.Day.ToString("00");
            // Fills the shared myEvents_AlarmTime for the selected day's yyyyMMdd key. The warning
            // appears only when the read fails while the database is open; with the database
            // closed nothing is shown.
            if (!Globals.My.myOleDB.AlarmTime_GetRecords(strDate, out OLEDB.cls_OLEDB.myEvents_AlarmTime) && Globals.My.myOleDB.IsOpenDB == true)
            {
                MessageBox.Show("Une erreur est survenue lors de la sélection des données [Alarme]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return;
        }
        #endregion
    }

}
