/*
 * Moves the calendar selection to a day cell and refreshes everything tied to the selected date.
 * Select_Current_Day updates iSelectedIndexCurrent and dtCurrentSelectedDate and reloads the
 * season change days when the year changes. It then updates the moon image and the View menu
 * texts, and either moves the highlight through Show_Current_Day or redraws the weeks through
 * myDrawDates. Last, it loads the day's journal text. Show_Current_Day swaps cell borders using
 * iSelectedIndexPrevious and fills the detail and week banners, with Get_Week_Row and NumSemaine
 * supplying the row and the week number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Telmetec.Lune;
using Telmetec.Dates;
using Telmetec.Scrollbar;
using Telmetec.OLEDB;

namespace Calendar
{
    class Current_Date
    {
        public void Select_Current_Day(int i)
        {
            // Conserve la date
            Globals.My.myPicFocus.Select();
            // The previous date is read before the index changes, because it is needed below to
            // tell whether the month changed.
            DateTime dtCurrentSelectedDate_Previous = Globals.My.listDays[Globals.My.iSelectedIndexCurrent].myDate;

            // Modifier les variables
            Globals.My.iSelectedIndexCurrent = i;
            Globals.My.dtCurrentSelectedDate = Globals.My.listDays[Globals.My.iSelectedIndexCurrent].myDate;

            // Calcule les 4 dates de changement de saison de la nouvelle date
            String strSaison;
            // Season days are cached per year in iSaisonAnnée, so the database and the ini file
            // are read only when the selected year differs from the last year loaded.
            if (Globals.My.iSaisonAnnée != Globals.My.dtCurrentSelectedDate.Year)
            {
                // Sélectionne dans la base de données
                Globals.My.iSaisonAnnée = Globals.My.dtCurrentSelectedDate.Year;
                if (Globals.My.myOleDB.Saison_GetRecord_by_Année(Globals.My.iSaisonAnnée.ToString(), out cls_OLEDB.mySaison))
                {
                    // Each value is the month number followed by the stored day text, read as a
                    // number: March with day "20" gives "320" = 320, and December with "21" gives
                    // 1221.
                    AutiClock.cls_Season.iM03 = Convert.ToInt16("3" + cls_OLEDB.mySaison._Printemps);
                    AutiClock.cls_Season.iM06 = Convert.ToInt16("6" + cls_OLEDB.mySaison._Eté);
                    AutiClock.cls_Season.iM09 = Convert.ToInt16("9" + cls_OLEDB.mySaison._Automne);
                    AutiClock.cls_Season.iM12 = Convert.ToInt16("12" + cls_OLEDB.mySaison._Hiver);
                }

                // Sélectionne dans ini
                if (String.IsNullOrWhiteSpace(cls_OLEDB.mySaison._Année))
                {
                    // The ini file is the fallback when the shared cls_OLEDB.mySaison has no year.
                    // Each month is read separately with its own default day. If a conversion
                    // throws, a fixed value is used (321, 621, 923 or 1222), which matches what
                    // the ini defaults produce.
                    try
                    {
                        strSaison = "3" + Globals.My.Ini.ReadKey("Season", "M03", "21");
                        AutiClock.cls_Season.iM03 = Convert.ToInt16(strSaison);
                    }
                    catch (Exception)
                    {
                        AutiClock.cls_Season.iM03 = 321;
                    }
                    try
                    {
                        strSaison = "6" + Globals.My.Ini.ReadKey("Season", "M06", "21");
                        AutiClock.cls_Season.iM06 = Convert.ToInt16(strSaison);
                    }
                    catch (Exception)
                    {
                        AutiClock.cls_Season.iM06 = 621;
                    }
                    try
                    {
                        strSaison = "9" + Globals.My.Ini.ReadKey("Season", "M09", "23");
                        AutiClock.cls_Season.iM09 = Convert.ToInt16(strSaison);
                    }
                    catch (Exception)
                    {
                        AutiClock.cls_Season.iM09 = 923;
                    }
                    try
                    {
                        strSaison = "12" + Globals.My.Ini.ReadKey("Season", "M12", "22");
                        AutiClock.cls_Season.iM12 = Convert.ToInt16(strSaison);
                    }
                    catch (Exception)
                    {
                        AutiClock.cls_Season.iM12 = 1222;
                    }
                }
            }

            // Actualise l'image de la lune
            cls_Lune.xpaLune._Image = cls_Lune.Show(Globals.My.dtCurrentSelectedDate);

            // Actualiser les items du menu Affichage
            MenuStrip m = (MenuStrip)Globals.My.frmMain.Controls["mnu_Main"];

            ToolStripMenuItem itemsview;
            itemsview = ((ToolStripMenuItem)m.Items["mnu_View_Year"]);
            itemsview.Text = Globals.My.dtCurrentSelectedDate.Year.ToString();

            itemsview = ((ToolStripMenuItem)m.Items["mnu_View_Month"]);
            itemsview.Text = cls_Dates.Nom_du_Mois(Globals.My.dtCurrentSelectedDate.Month, false);

            itemsview = ((ToolStripMenuItem)m.Items["mnu_View_Day"]);
            itemsview.Text = Globals.My.dtCurrentSelectedDate.Day.ToString();

            // Actualise l'affichage soit par semaine ou par mois
            if (Globals.My.iSelectedIndexCurrent < Globals.My.iActive_Week * 7)
            {
                // Inside the iActive_Week*7 cells on screen, an unchanged month only moves the
                // highlight. A new month redraws the weeks starting from the row that holds the
                // index.
                if (Globals.My.dtCurrentSelectedDate.Date.Month == dtCurrentSelectedDate_Previous.Date.Month)
                {
                    Show_Current_Day(Globals.My.iSelectedIndexCurrent);
                }
                else
                {
                    Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, Get_Week_Row(Globals.My.iSelectedIndexCurrent));
                }
            }
            else
            {
                // An index beyond the displayed weeks redraws with iActive_Week as the row
                // argument.
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, Globals.My.iActive_Week);
            }

            // Actualise heure et la saison
            AutiClock.cls_Season.Show();

            // Journal
            String strDate = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") + Globals.My.dtCurrentSelectedDate.Day.ToString("00");
            String strJournal = "";
            // Only the first journal record of the day is shown; when there is no record or the
            // read fails, the text stays empty.
            if (Globals.My.myOleDB.Journal_GetRecords_by_Date(strDate, out cls_OLEDB.myJournals) && cls_OLEDB.myJournals != null)
            {
                cls_OLEDB.myJournal = cls_OLEDB.myJournals[0];
                strJournal = cls_OLEDB.myJournal._Text;
            }
            // The journal page lives in myTabJournal when that control exists, otherwise in
            // myTabTextes. Either way it gets the same text, plus icon Journal0 for blank text and
            // Journal1 otherwise.
            if (Globals.My.myTabJournal == null)
            {
                cls_Scrollbar.TextBox_SetText((TextBox)Globals.My.myTabTextes.TabPages["tap_Journal"].Controls["txt_Journal"], strJournal);
                if (String.IsNullOrWhiteSpace(strJournal)) { ((PictureBox)Globals.My.myTabTextes.TabPages["tap_Journal"].Controls["pic_Journal"]).Image = Properties.Resources.Journal0; }
                else                                       { ((PictureBox)Globals.My.myTabTextes.TabPages["tap_Journal"].Controls["pic_Journal"]).Image = Properties.Resources.Journal1; }
            }
            else
            {
                cls_Scrollbar.TextBox_SetText((TextBox)Globals.My.myTabJournal.TabPages["tap_Journal"].Controls["txt_Journal"], strJournal);
                if (String.IsNullOrWhiteSpace(strJournal)) { ((PictureBox)Globals.My.myTabJournal.TabPages["tap_Journal"].Controls["pic_Journal"]).Image = Properties.Resources.Journal0; }
                else                                       { ((PictureBox)Globals.My.myTabJournal.TabPages["tap_Journal"].Controls["pic_Journal"]).Image = Properties.Resources.Journal1; }
            }
        }

        public void Show_Current_Day(int i)
        {
            // A value of -1 means no cell is highlighted yet. Otherwise the previous cell gets
            // back its saved border colour and width before the new cell turns black with width
            // Draw_SelectDay.
            if (Globals.My.iSelectedIndexPrevious != -1)
            {
                Globals.My.listDays[Globals.My.iSelectedIndexPrevious].myShapeItems._BorderColor = Globals.My.listDays[Globals.My.iSelectedIndexPrevious].mySavedBorderColor;
                Globals.My.listDays[Globals.My.iSelectedIndexPrevious].myShapeItems._BorderWidth = Globals.My.listDays[Globals.My.iSelectedIndexPrevious].mySavedBorderWidth;
            }

            Globals.My.listDays[i].myShapeItems._BorderColor = Color.Black;
            Globals.My.listDays[i].myShapeItems._BorderWidth = Globals.My.Draw_SelectDay;
            Globals.My.iSelectedIndexPrevious = i;

            // Mettre à jour le bandeau Détails
            String strStart;
            // Colonne de gauche
            strStart = Globals.My.listDays[i].myDate.ToString("dddd") + " " + Globals.My.listDays[i].myDate.Day.ToString("00");
            //    Colonne du centre
            strStart = strStart + Environment.NewLine + Globals.My.listDays[i].myDate.ToString("MMMM") + " " + Globals.My.listDays[i].myDate.ToString("yyyy");
            // Upper-cases only the first letter, since day names in a culture such as French are
            // lower-case: "mardi 05" becomes "Mardi 05".
            strStart = strStart.Substring(0, 1).ToUpper() + strStart.Substring(1);

            Globals.My.shapeDetails._Labels[0]._TextAlign = ContentAlignment.MiddleCenter;
            Globals.My.shapeDetails._Labels[0]._Text = strStart;

            //    Colonne de droite
            String s1 = "01/01/" + Globals.My.listDays[i].myDate.ToString("yyyy");
            // This is January 1 of the same year; "01/01/" parses the same whether the culture
            // puts the day or the month first.
            DateTime d1 = Convert.ToDateTime(s1);
            TimeSpan t1 = Globals.My.listDays[i].myDate - d1;
            // The day of the year counts from 1: January 1 gives 0 days + 1 = 1, and February 1
            // gives 31 + 1 = 32. The cast drops any fraction of TotalDays.
            int NrOfDays = (int)t1.TotalDays + 1;
            strStart = "Jour " + NrOfDays.ToString() + "  /  ";
            strStart = strStart + "Semaine " + NumSemaine(Globals.My.listDays[i].myDate).ToString();
            Globals.My.shapeWeek._Labels[0]._Margin = 5;
            Globals.My.shapeWeek._Labels[0]._Text = strStart;


            Globals.My.shapeDetails.BackColor = Color.Blue;

            return;
        }

        public int Get_Week_Row(int this_Index)
        {
            int i;

            // Turns a 0-based cell index into a 1-based row of seven days. Indexes 0 to 6 give 1;
            // index 7 gives 8/7 ≈ 1.14, rounded up to 2; 13 gives 2; 14 gives 3.
            double value = Convert.ToDouble(this_Index + 1) / Convert.ToDouble(7);
            i = Convert.ToInt16(Math.Ceiling(value));

            return i;
        }

        public int NumSemaine(DateTime this_Date, Boolean this_NormeISO8601 = false)
        {
            System.Globalization.DateTimeFormatInfo dateInfo = System.Globalization.DateTimeFormatInfo.CurrentInfo;
            // Week 1 is the first week holding at least four days of the new year, with weeks
            // starting on Monday, computed by the current culture's calendar.
            int week = dateInfo.Calendar.GetWeekOfYear(this_Date, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            return week;
        }
    }
}
