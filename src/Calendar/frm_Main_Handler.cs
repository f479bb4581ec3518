/*
 * Handles mouse and keyboard input for the main calendar form and turns it into calls on the
 * shared Globals.My objects. Day cells (labels and xPanels) carry their grid index in Tag, and
 * event pictures carry their event key. Handlers read these, select the day through myCurrentDate
 * and, on right-click, show a context menu. Its modify and delete items are hidden for day cells
 * and shown for events. Navigation keys and the wheel either move the selection inside the grid or
 * redraw the grid around a new date through Draw_Dates_Weeks.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;
using Telmetec.OLEDB;
using Telmetec.xControls;
using AutiClock;
using Telmetec.Keyboard;
using Calendar.Properties;
using System.Data.OleDb;

namespace Calendar
{
    class frm_Main_Handler
    {
        //===================================================
        // Form Main : MouseWheel
        //===================================================
        public void frm_Main_MouseWheel(object sender, MouseEventArgs e)
        {
            // The two menus are hidden in separate try blocks, so a failure hiding the first still
            // lets the second be hidden.
            try
            {
                Globals.My.cmnuEvent.Hide();
            }
            catch (Exception ex)
            {
            }

            try
            {
                Globals.My.cmnuTW.Hide();
            }
            catch (Exception ex)
            {
            }

            // Ctrl+wheel changes the font size one step at a time within FontSizeMin..FontSizeMax.
            // It then rebuilds the week panels and redraws, and returns so the grid does not also
            // scroll.
            if (cls_Keyboard.IsControlKeyDown() == true)
            {
                if (e.Delta < 0)
                {
                    if (Globals.My.FontSize > Globals.My.FontSizeMin)
                        Globals.My.FontSize -= 1;
                }
                else
                {
                    if (Globals.My.FontSize < Globals.My.FontSizeMax)
                        Globals.My.FontSize += 1;
                }
                Globals.My.myDrawWeeks.Display_Weeks_Panels();
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, 1);
                return;
            }

            // A negative Delta (wheel turned toward the user) moves one week forward; any other
            // value moves one week back.
            if (e.Delta < 0)                    // Avant
            {
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate.AddDays(7), -Globals.My.iSelectedIndexCurrent);
            }
            else                                // Arrière
            {
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate.AddDays(-7), -Globals.My.iSelectedIndexCurrent);
            }
        }
        //===================================================
        // HANDLERS OBJETS DATES
        //===================================================
        //
        // MouseUp : Label, Panel
        //
        public void Item_MouseUp(object sender, MouseEventArgs e)
        {
            Label l = sender as Label;
            xPanel x = sender as xPanel;

            // This stays -1 when the sender is neither a Label nor an xPanel, and that value is
            // then passed to Select_Current_Day.
            int Index_Selected = -1;

            if (l != null)
                Index_Selected = (int)l.Tag;

            if (x != null)
                Index_Selected = (int)x.Tag;

            Globals.My.myCurrentDate.Select_Current_Day(Index_Selected);

            Globals.My.App.DoEvents();

            //
            // Menu contextuels
            //
            if (e.Button == MouseButtons.Right)
            {
                if (x != null)
                {
                    // A right-click on one of the xPanel's inner labels opens the cmnuTW menu
                    // instead of the event menu.
                    xPanel.xPanelLabels p = x._GetLabelClicked(sender, e);
                    if (p != null)
                    {
                        Globals.My.cmnuTW.Show(Cursor.Position.X, Cursor.Position.Y);
                        return;
                    }
                }

                // Only cells inside the active weeks get the event menu. For example, with
                // iActive_Week = 5, indices 0 to 34 qualify. Modify and Delete are hidden because
                // no event was clicked.
                if (Index_Selected < (Globals.My.iActive_Week * 7))
                {
                    Globals.My.cmnuEvent_Normal.DropDownItems["mnu_Event_Normal_Modifier"].Visible = false;
                    Globals.My.cmnuEvent_Normal.DropDownItems["mnu_Event_Normal_Supprimer"].Visible = false;
                    Globals.My.cmnuEvent.Show(Cursor.Position.X, Cursor.Position.Y);
                }
            }
        }
        //
        // MouseDoubleClick : Label
        //
        public void Item_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Label l = sender as Label;
            Panel p = sender as Panel;

            int Index_Selected = -1;

            if (l != null)
                Index_Selected = (int)l.Tag;

            if (p != null)
                Index_Selected = (int)p.Tag;

            Globals.My.myCurrentDate.Select_Current_Day(Index_Selected);

            // The planning row and time selection are cleared before New_Event, so no earlier
            // selection carries into the new event.
            Globals.My.Planning_Selection.RowStart = -1;
            Globals.My.Planning_Selection.RowEnd = -1;

            Globals.My.Planning_Selection.TimeStart = "";
            Globals.My.Planning_Selection.TimeEnd = "";

            Globals.My.myDataEvénement.New_Event(Globals.My.iSelectedIndexCurrent);
        }

        //===================================================
        // HANDLERS OBJETS EVENTS
        //===================================================

        //
        // MouseUp
        //
        public void Event_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox p = sender as PictureBox;

            // The event picture's Tag holds the event key, and its parent panel's Tag holds the
            // grid index of its day.
            Globals.My.sCurrentSelectedKey = (string)p.Tag;

            Panel panDay = (Panel)p.Parent;
            if (panDay == null) return;

            int Index_Selected = (int)panDay.Tag;
            Globals.My.myCurrentDate.Select_Current_Day(Index_Selected);

            //
            // Menu contextuels
            //
            if (e.Button == MouseButtons.Right)
            {
                if (Index_Selected < (Globals.My.iActive_Week * 7))
                {
                    // On an event, the Modify and Delete items are made visible again after
                    // Item_MouseUp has hidden them for empty cells.
                    Globals.My.cmnuEvent_Normal.DropDownItems["mnu_Event_Normal_Modifier"].Visible = true;
                    Globals.My.cmnuEvent_Normal.DropDownItems["mnu_Event_Normal_Supprimer"].Visible = true;
                    Globals.My.cmnuEvent.Show(Cursor.Position.X, Cursor.Position.Y);
                }
            }
        }
        //
        // MouseDoubleClick
        //
        public void Event_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PictureBox p = sender as PictureBox;

            // The key is stored before calling the modify handler, which works on the selected
            // key.
            Globals.My.sCurrentSelectedKey = (string)p.Tag;
            Globals.My.frmMain.mnu_Event_Normal_Modifier_Click(sender, e);
        }
        //===================================================
        //
        // KEYDOWN
        //
        public void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            DateTime dt = Globals.My.dtCurrentSelectedDate;

            // iI is the selected cell's position in the grid, seven cells per row.
            int iI = Globals.My.iSelectedIndexCurrent;

            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Globals.My.frmMain.WindowState = FormWindowState.Minimized;
                    if (Globals.My.Option_Hide_Items_Escape == true)
                        Globals.My.frmMain.Visible = false;
                    break;
                case Keys.Enter:
                    Globals.My.frmMain.mnu_Display_Planning_Click(sender, e);
                    break;
                case Keys.PageUp:
                    if (e.Control == true)
                    {
                        Globals.My.myDrawDates.Draw_Dates_Weeks(dt.AddYears(-1), 1);
                        return;
                    }

                    Globals.My.myDrawDates.Draw_Dates_Weeks(dt.AddMonths(-1), 1);
                    break;
                case Keys.PageDown:
                    if (e.Control == true)
                    {
                        Globals.My.myDrawDates.Draw_Dates_Weeks(dt.AddYears(1), 1);
                        return;
                    }

                    Globals.My.myDrawDates.Draw_Dates_Weeks(dt.AddMonths(1), 1);
                    break;
                case Keys.Up:
                    // In the first row (indices 0 to 6), Up has no cell above it, so the grid is
                    // redrawn one week earlier instead.
                    if (iI < 7)
                    {
                        Globals.My.myDrawDates.Draw_Dates_Weeks(dt.AddDays(-7), 1);
                        return;
                    }
                    Globals.My.myCurrentDate.Select_Current_Day(iI - 7);
                    break;
                case Keys.Down:
                    // While the index is below iActive_Week*7, Down moves the selection seven
                    // cells on; otherwise the grid is redrawn a week later.
                    if (iI < (Globals.My.iActive_Week * 7))
                    {
                        Globals.My.myCurrentDate.Select_Current_Day(iI + 7);
                        return;
                    }
                    Globals.My.myDrawDates.Draw_Dates_Weeks(dt.AddDays(7), 1);
                    break;
                case Keys.Left:
                    dt = dt.AddDays(-1);
                    // dt is already one day back, so at cell 0 the grid is redrawn around the
                    // previous day instead of moving inside it.
                    if (iI == 0)
                    {
                        Globals.My.myDrawDates.Draw_Dates_Weeks(dt, 1);
                        return;
                    }
                    Globals.My.myCurrentDate.Select_Current_Day(iI - 1);
                    break;
                case Keys.Right:
                    dt = dt.AddDays(1);
                    // Past the last active cell (iActive_Week*7 - 1), Right redraws around the
                    // next day.
                    if (iI > ((Globals.My.iActive_Week * 7) - 1))
                    {
                        Globals.My.myDrawDates.Draw_Dates_Weeks(dt, 1);
                        return;
                    }
                    Globals.My.myCurrentDate.Select_Current_Day(iI + 1);
                    break;
                case Keys.Home:
                    if (e.Shift == true)
                    {
                        // Shift+Home walks back day by day to Monday, for example two steps from a
                        // Wednesday. It keeps the current week row through Get_Week_Row.
                        while (dt.DayOfWeek != DayOfWeek.Monday)
                        {
                            dt = dt.AddDays(-1);
                        }
                        Globals.My.myDrawDates.Draw_Dates_Weeks(dt, Globals.My.myCurrentDate.Get_Week_Row(Globals.My.iSelectedIndexCurrent));
                        return;
                    }

                    // Plain Home goes to the first of the month.
                    dt = new DateTime(dt.Year, dt.Month, 1);
                    Globals.My.myDrawDates.Draw_Dates_Weeks(dt, 1);
                    break;
                case Keys.End:
                    if (e.Shift == true)
                    {
                        while (dt.DayOfWeek != DayOfWeek.Sunday)
                        {
                            dt = dt.AddDays(1);
                        }
                        Globals.My.myDrawDates.Draw_Dates_Weeks(dt, Globals.My.myCurrentDate.Get_Week_Row(Globals.My.iSelectedIndexCurrent));
                        return;
                    }

                    // The last day of the month is found as the first of the month plus one month
                    // minus one day. In a leap-year February this goes to the first of March and
                    // back to the 29th.
                    dt = new DateTime(dt.Year, dt.Month, 1);
                    dt = dt.AddMonths(1);
                    dt = dt.AddDays(-1);
                    Globals.My.myDrawDates.Draw_Dates_Weeks(dt, 2);
                    break;
                case Keys.Insert:
                    Globals.My.Planning_Selection.RowStart = -1;
                    Globals.My.Planning_Selection.RowEnd = -1;

                    Globals.My.Planning_Selection.TimeStart = "";
                    Globals.My.Planning_Selection.TimeEnd = "";


                    Globals.My.myDataEvénement.New_Event(Globals.My.iSelectedIndexCurrent);
                    break;
                case Keys.Space:
                    Globals.My.frmMain.mnu_Display_Zoom_Click(null, null);
                    break;
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                case Keys.F5:
                    if (e.Control == true && e.Shift == true)
                    {
                        // Keys.F1 is 112, so F1 to F5 give screen numbers 1 to 5. The number is
                        // written to the ini file and the application restarts to apply it.
                        int s = (int)e.KeyCode - 111;
                        Globals.My.Ini.WriteKey("Display", "Screen", s.ToString());
                        Application.Restart();
                    }
                    break;
                // These keys are listed so that they reach the switch and do nothing.
                case Keys.Execute:
                case Keys.Snapshot:
                case Keys.IMEConvert:
                case Keys.IMENonconvert:
                case Keys.IMEAccept:
                case Keys.IMEModeChange:
                case Keys.Select:
                case Keys.Print:
                    break;
            }
        }
        //===================================================
        //  HANDLERS PIC - Season
        //===================================================
        public void pic_Season_Click(object sender, xPanel.PropertyImageEventArgs e)
        {
            // The new mode is saved as "1" or "0" under Display/Saison before the indicator is
            // redrawn.
            cls_Season.bShowProgress = !cls_Season.bShowProgress;
            if (cls_Season.bShowProgress == true)
                Globals.My.Ini.WriteKey("Display", "Saison", "1");
            else
                Globals.My.Ini.WriteKey("Display", "Saison", "0");
            cls_Season.Show();

        }
    }       //  END CLASS
}
