/*
 * Shows a whole year as twelve month panels in a grid of four columns by three rows, each with a
 * weekday header row and a 6 by 7 grid of day cells. From that view the user can browse years,
 * open a day in the week view, and copy, cut or paste specials between days by drag and drop or by
 * the context menu. The constructor builds all panels and cells once, through Load_First,
 * Add_Label_Jours and Add_Label_Events. After that, Display_Year and Display_Month only recolour,
 * renumber, show or hide the existing cells, which they find by name. Every handler rebuilds a
 * cell's date from its month panel's Tag (YYYYMM) and the cell's text (the day number).
 * xPanelSource is shared state: it is set when a drag starts or when the context menu opens, and
 * the menu handlers read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telmetec.xControls;
using Telmetec.Dates;
using Telmetec.Colors;
using Telmetec.OLEDB;
using Telmetec.Keyboard;

namespace Calendar
{
    public partial class frm_Year : Form
    {
        /// <summary>
        /// Gap in pixels between panels, labels and cells, and the margin from each container's
        /// edge; every layout computation below adds or subtracts it.
        /// </summary>
        private const int cDraw = 7;

        /// <summary>
        /// One panel per month, index 0 for January to 11 for December; Display_Month indexes it
        /// with the same 0-11 month number.
        /// </summary>
        private xPanelDay[] xpa_Mois = new xPanelDay[12];
        /// <summary>
        /// Per month, the y position just below the weekday header row, where the day grid starts;
        /// Add_Label_Jours fills it and Load_First passes it to Add_Label_Events.
        /// </summary>
        private int[] iLabelTop = new int[12];
        /// <summary>
        /// Layout cursor (with iLeft) for placing the month panels; used only while Load_First
        /// runs.
        /// </summary>
        private int iTop;
        private int iLeft;
        /// <summary>
        /// Month panel height and width in pixels, computed in Load_First; w is later overwritten
        /// with the form's client width.
        /// </summary>
        private int h;
        private int w;

        /// <summary>
        /// Year currently shown; -1 until the first Display_Year call sets it, after which the
        /// keyboard and wheel handlers step it by one.
        /// </summary>
        private int iDisplayYear = -1;
        /// <summary>
        /// Days off, read once when the form loads; Display_Month uses them to colour holidays.
        /// </summary>
        private IList<cls_OLEDB.Struct_DayOff> myDaysOff;

        // Variables for DragDrop
        private DragDropEffects dragdropEffect;
        /// <summary>
        /// Day cell the menu or drag acts on; set when a drag starts in e_MouseDown and when the
        /// context menu opens, and read by the menu click handlers.
        /// </summary>
        private xPanelDay xPanelSource;    
    

        public frm_Year()
        {
            // The alarm timer stays stopped while this form is open and is restarted in
            // this_FormClosed.
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);   // Stop timer 
           
            // Must run before Load_First, because Add_Label_Events attaches cmnu_Special to every
            // day cell and that menu is created here.
            InitializeComponent();
            this.Load_First();
        }

        private void this_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Restarts the alarm timer stopped in the constructor.
            Globals.My.frmMain.Set_Timer_Alarmes();
        }
        

        private void Load_First()
        {
            // Fires once when the form closes, whatever way it is closed, so the timer restart is
            // not skipped.
            this.FormClosed += new FormClosedEventHandler(this_FormClosed);

            // Busy cursor while the panels are built; the first Display_Year, called from the Load
            // event, sets it back to normal.
            Globals.My.App.MouseBuzy();

            h = Globals.My.frmMain.ClientSize.Height;

            // Panel height is the main window's client height less 28 pixels, split over three
            // rows. Example: client height 700 gives (700 - 28) / 3 = 224.
            h -= 28;
            h /= 3;

            // Width is a sixth of the main window's client width, raised to the height when
            // narrower so panels are at least square. Example: width 1000 gives 166, which is
            // raised to 224.
            w = Globals.My.frmMain.ClientSize.Width / 6;
            if (w < h)  // Put a square format
            {
                w = h;
            }

            // The cursor starts at the margin and each month moves it one panel right. After every
            // fourth month (c1 = 3, 7, 11) it moves down one row and back to the left margin,
            // which gives 4 columns by 3 rows.
            iTop = cDraw;
            iLeft = cDraw;
            for (int c1 = 0; c1 < 12; c1++)
            {
                xpa_Mois[c1] = new xPanelDay();
                xpa_Mois[c1].Top = iTop;
                xpa_Mois[c1].Left = iLeft;
                xpa_Mois[c1].Width = w;
                xpa_Mois[c1].Height = h;
                xpa_Mois[c1]._BorderWidth = 1;
                xpa_Mois[c1]._BorderColor = Color.Black;
                // Title is the month name padded with spaces; Add_Label_Jours measures this text
                // to place the weekday row under it.
                xpa_Mois[c1]._Text = "  " + cls_Dates.Nom_du_Mois(c1 + 1, true) + " ";
                xpa_Mois[c1]._TextAlign = ContentAlignment.TopLeft;
                xpa_Mois[c1]._TextFont = new Font(this.Font.Name, 10, FontStyle.Bold);
                xpa_Mois[c1]._TextColor = Color.WhiteSmoke;
                xpa_Mois[c1]._TextBackColor = Color.Black;
                this.Controls.Add(xpa_Mois[c1]);

                // Add label jours
                Add_Label_Jours(xpa_Mois[c1], out iLabelTop[c1]);

                // Add labels numbers
                Add_Label_Events(xpa_Mois[c1], c1, iLabelTop[c1]);

                // With w = 224 the four lefts in a row are 7, 238, 469 and 700.
                iLeft += w + cDraw;
                if ((c1 + 1) % 4 == 0)
                {
                    iTop += h + cDraw;
                    iLeft = cDraw;
                }
            }

            // The form takes the main window's full height, with its top edge at 0.
            this.Top = 0;
            this.Height = Globals.My.frmMain.Height;

            // Client width covering four columns plus margins, reusing w: (224 + 7) * 4 + 7 = 931.
            // The border difference is added so the client area gets exactly that width, and the
            // form is centred horizontally over the main window.
            w = (w + cDraw) * 4 + cDraw;
            this.Width = w + (this.Width - this.ClientSize.Width);
            this.Left = Globals.My.frmMain.Left + ((Globals.My.frmMain.Width - this.Width) / 2);

         
        }

        private void frm_Year_Load(object sender, EventArgs e)
        {
            // Only when the read fails while the database is open is a warning shown and an empty
            // list used; otherwise myDaysOff keeps what the read returned, and Display_Month skips
            // it when null.
            if ((!Globals.My.myOleDB.Event_GetRecords_DaysOff(out myDaysOff)) && (Globals.My.myOleDB.IsOpenDB))
            {
                myDaysOff = new List<cls_OLEDB.Struct_DayOff>();
                MessageBox.Show("Une erreur est survenue lors de la sélection des jours de congé", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


            // The first display uses the year of the globally selected date.
            Display_Year(Globals.My.dtCurrentSelectedDate.Year);

            // These handlers are attached after the first display, so no year change can happen
            // before it; KeyPreview, set in the designer, lets the form see keys before the day
            // cells do.
            this.KeyDown += new KeyEventHandler(frm_Year_KeyDown);
            this.MouseWheel += new MouseEventHandler(frm_Year_MouseWheel);
        }


        private void frm_Year_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel down (negative delta) goes to the next year and wheel up to the previous one;
            // each step reloads and redraws the whole year.
            if (e.Delta < 0)
            {
                iDisplayYear++;
                Display_Year(iDisplayYear);
            }
            else
            {
                iDisplayYear--;
                Display_Year(iDisplayYear);
            }
        }

        private void frm_Year_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form and Home returns to the selected date's year; PageDown, Right
            // and Down go forward one year, while PageUp, Left and Up go back one.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;

                case Keys.Home:
                    iDisplayYear = Globals.My.dtCurrentSelectedDate.Year;
                    Display_Year(iDisplayYear);
                    break;

                case Keys.PageDown:
                case Keys.Right:
                case Keys.Down:
                    iDisplayYear++;
                    Display_Year(iDisplayYear);
                    break;

                case Keys.PageUp:
                case Keys.Left:
                case Keys.Up:
                    iDisplayYear--;
                    Display_Year(iDisplayYear);
                    break;
  
            }
        }

        /// <summary>
        /// Adds the seven weekday header labels, Monday first, to a month panel and returns through
        /// h the y position just below them, where the day grid begins. The locals w and h hide the
        /// fields of the same name.
        /// </summary>
        private void Add_Label_Jours(xPanelDay this_Mois, out int h)
        {
            int xPos = cDraw;

            // Get height label origine
            SizeF size = TextRenderer.MeasureText(this_Mois._Text, this_Mois._TextFont);
            // The header row sits one gap below the measured height of the month title.
            int y = (int)System.Math.Ceiling(size.Height) + cDraw;

            // Add labels
            int w = (this_Mois.ClientSize.Width - cDraw) / 7;
            // Column width is the client width less the left margin, split over seven, minus one
            // gap; Add_Label_Events uses the same formula so headers line up with day columns.
            // Example: client width 222 gives (222 - 7) / 7 = 30, minus 7 = 23.
            w -= cDraw;
            h = 0;

            Label zLab;
            for (int c1 = 0; c1 < 7; c1++)
            {
                zLab = new Label();
                switch (c1)
                {
                    case 0: // Monday
                        zLab.Text = cls_Dates.Nom_du_Jour(DayOfWeek.Monday, true);
                        break;
                    case 1:
                        zLab.Text = cls_Dates.Nom_du_Jour(DayOfWeek.Tuesday, true);
                        break;
                    case 2:
                        zLab.Text = cls_Dates.Nom_du_Jour(DayOfWeek.Wednesday, true);
                        break;
                    case 3:
                        zLab.Text = cls_Dates.Nom_du_Jour(DayOfWeek.Thursday, true);
                        break;
                    case 4:
                        zLab.Text = cls_Dates.Nom_du_Jour(DayOfWeek.Friday, true);
                        break;
                    case 5:
                        zLab.Text = cls_Dates.Nom_du_Jour(DayOfWeek.Saturday, true);
                        break;
                    case 6:
                        zLab.Text = cls_Dates.Nom_du_Jour(DayOfWeek.Sunday, true);
                        break;
                }
                // Keeps the first two characters of each day name; a name shorter than two
                // characters would make Substring throw.
                zLab.Text = zLab.Text.Substring(0, 2);
                zLab.TextAlign = ContentAlignment.MiddleCenter;
                zLab.Left = xPos;
                zLab.Top = y;
                zLab.Width = w;
                zLab.BackColor = Color.LightGray;
                zLab.ForeColor = Color.Black;
                
                this_Mois.Controls.Add(zLab);

                // All labels share the same top and default height, so the first one fixes the
                // returned value.
                if (h == 0)
                {
                    h = zLab.Top + zLab.Height + cDraw;
                }

                xPos += w + cDraw;
            }
        }

        /// <summary>
        /// Creates the 42 day cells (6 weeks by 7 days) of one month panel, starting at y. Each
        /// cell is named lbl_Day_{m}_{index}, with index 0 to 41 in reading order; Display_Month
        /// finds cells by that name, so the format must match in both places.
        /// </summary>
        private void Add_Label_Events(xPanelDay this_Mois, int m, int y)
        {
            int xPos = cDraw;

            int w;  // Width
            int h;  // Height

            Size z = this_Mois.ClientSize;

            // Add labels
            w = (z.Width - cDraw) / 7;
            w -= cDraw;
            // Row height is the client height left under y, split over six rows, minus one gap.
            h = (this_Mois.ClientSize.Height - y) / 6;
            h -= cDraw;

            int iDate = 0;

            xPanelDay zlbl;

            for (int y1 = 0; y1 < 6; y1++)
            {
                xPos = cDraw;
                for (int x1 = 0; x1 < 7; x1++)
                {
                    zlbl = new xPanelDay();
                    zlbl.Name = "lbl_Day_" + m.ToString() + "_" + iDate.ToString();
                    // Placeholder text is the cell index; Display_Month replaces it with the day
                    // number for visible cells.
                    zlbl._Text = iDate.ToString();
                    zlbl._TextAlign = ContentAlignment.MiddleCenter;
                    zlbl._AM_PM_DecalText = false;
                    zlbl.Left = xPos;
                    zlbl.Top = y;
                    zlbl.Width = w;
                    zlbl.Height = h;
                    // Tag holds the cell's current ToolTip so Display_Month can dispose of it
                    // before building a new one.
                    zlbl.Tag = new ToolTip();
 
                    zlbl.Click += new EventHandler(this.e_Click);
                    zlbl.DoubleClick += new EventHandler(this.e_DoubleClick);
                    zlbl.MouseDown += new MouseEventHandler(e_MouseDown);

                    // Every cell is a drop target; the drag itself starts in e_MouseDown.
                    zlbl.AllowDrop = true;
                    zlbl.DragDrop += new DragEventHandler(e_DragDrop);
                    zlbl.DragEnter += new DragEventHandler(e_DragEnter);
                    
                    // One context menu is shared by all cells; cmnu_Special_Opening records which
                    // cell opened it.
                    zlbl.ContextMenuStrip = this.cmnu_Special;  // Add context menu
                    this_Mois.Controls.Add(zlbl);

                    xPos += w + cDraw;
                    iDate++;
                }
                y += h + cDraw;
            }
        }

        /// <summary>
        /// Sets the drop effect from the keys held when the drag enters a cell: Control for copy,
        /// Shift for move. With neither key the effect is left unchanged, and e_DragDrop does
        /// nothing unless it is Copy or Move.
        /// </summary>
        private void e_DragEnter(object sender, DragEventArgs e)
        {
            if (cls_Keyboard.IsControlKeyDown())
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (cls_Keyboard.IsShiftKeyDown())
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void e_DragDrop(object sender, DragEventArgs e)
        {
            // Check if source is a valid date
            xPanelDay ReceivedxPanelDay = null;
            try
            {
                // e_MouseDown puts the dragged cell itself into the data, so reading the first
                // format and casting it back recovers the cell; any failure or any other kind of
                // data ends the drop.
                ReceivedxPanelDay = e.Data.GetData(e.Data.GetFormats()[0]) as xPanelDay;
            }
            catch (Exception)
            {
                return;
            }

            if (ReceivedxPanelDay == null) // checking if the dropped item object is the one we've dragged.
            {
                return;
            }

            // Valid so save it
            xPanelDay zxMoisDay = (xPanelDay)ReceivedxPanelDay.Parent;
            // Source date is the month panel Tag (YYYYMM) plus the two-digit day, e.g. "202403" +
            // "07" = "20240307", converted to DD-MMM-YYYY text and then parsed.
            int d = Convert.ToInt16(ReceivedxPanelDay._Text);
            string zStr = zxMoisDay.Tag + d.ToString("00");
            zStr = cls_Dates.Format_Date2String(zStr, "DD-MMM-YYYY", false);
            DateTime dt = Convert.ToDateTime(zStr);
 
            // The source special is copied or cut first; any other effect stops here, before the
            // paste.
            switch (e.Effect)
            {
                case DragDropEffects.Copy:
                    Globals.My.myCopyPaste.Special_CopyCut(dt, CopyPaste.ENUM_ActionCopyPaste.Copy);
                    break;
                case DragDropEffects.Move:
                    Globals.My.myCopyPaste.Special_CopyCut(dt, CopyPaste.ENUM_ActionCopyPaste.Cut);
                    break;
                default:
                    return;
            }

            // Get destination date
            DateTime dtSource = dt;
            xPanelDay zxpaSender = (xPanelDay)sender;
            zxMoisDay = (xPanelDay)zxpaSender.Parent;
            // The destination date is built the same way from the cell dropped on.
            d = Convert.ToInt16(zxpaSender._Text);
            zStr = zxMoisDay.Tag + d.ToString("00");
            zStr = cls_Dates.Format_Date2String(zStr, "DD-MMM-YYYY", false);
            dt = Convert.ToDateTime(zStr);

            switch (e.Effect)
            {
                case DragDropEffects.Copy: 
                case DragDropEffects.Move:
                    // Pastes what was just copied or cut onto the destination date.
                    Globals.My.myCopyPaste.Special_Paste(dt, true);
                    break;
            }

            // Display refresh: the whole year when the source day is in another month.
            Display_Year(dt.Year, dtSource.Month == dt.Month ? dt.Month - 1 : -1);
        }

        /// <summary>
        /// Starts a drag only for the left button with Control (copy) or Shift (move) held, so a
        /// plain click starts nothing. The cell is the drag data and is also remembered in
        /// xPanelSource.
        /// </summary>
        private void e_MouseDown(object sender, MouseEventArgs e)
        {
            xPanelDay zxpa = (xPanelDay)sender;

            if (e.Button == MouseButtons.Left)
            {
                dragdropEffect = DragDropEffects.None;

                if (cls_Keyboard.IsControlKeyDown())
                {
                    dragdropEffect = DragDropEffects.Copy;
                }
                else if (cls_Keyboard.IsShiftKeyDown())
                {
                    dragdropEffect = DragDropEffects.Move;
                }

                if (dragdropEffect != DragDropEffects.None)
                {
                    xPanelSource = zxpa;
                    // DoDragDrop blocks until the drop ends, so e_DragDrop runs before this call
                    // returns.
                    zxpa.DoDragDrop(zxpa, dragdropEffect);
                }
            }
        }
  

        private void e_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the week view on the double-clicked day, then closes this form, which restarts the
        /// alarm timer.
        /// </summary>
        private void e_DoubleClick(object sender, EventArgs e)
        {
            xPanelDay zxpa = (xPanelDay)sender;
            xPanelDay zxMoisDay = (xPanelDay)zxpa.Parent;
            int d = Convert.ToInt16(zxpa._Text);
            string zStr = zxMoisDay.Tag + d.ToString("00");
            zStr = cls_Dates.Format_Date2String(zStr, "DD-MMM-YYYY", false);
            DateTime dt= Convert.ToDateTime(zStr);

            Globals.My.myDrawDates.Draw_Dates_Weeks(dt);

            this.Close();
        }



        /// <summary>
        /// Shows a year: sets the title, loads that year's specials into the shared
        /// cls_OLEDB.mySpecials, then redraws one month (this_Month, 0-11), or all twelve when it
        /// is -1. A failed load only warns; the months are still redrawn with whatever mySpecials
        /// holds.
        /// </summary>
        private void Display_Year(int this_Year, int this_Month = -1)
        {
            Globals.My.App.MouseBuzy();
            iDisplayYear = this_Year;
            this.Text = "Année " + iDisplayYear.ToString();

            // Get and Load Specials record
            string zStrStart, zStrEnd;
            // The range is the whole calendar year as YYYYMMDD text, e.g. 20240101 to 20241231.
            zStrStart = this_Year.ToString("0000") + "0101";
            zStrEnd = this_Year.ToString("0000") + "1231";
            if (!Globals.My.myOleDB.Special_GetRecords_by_Dates(zStrStart, zStrEnd, out cls_OLEDB.mySpecials))
            {
                Globals.My.App.MouseNormal();
                MessageBox.Show("Une erreur est survenue lors de la sélection des données [Specials]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Layout is suspended while many cells change and resumed after the redraw.
            this.SuspendLayout();

            if (this_Month != -1)
            {
                Display_Month(this_Year, this_Month);
            }
            else
            {
                for (int c1 = 0; c1 < 12; c1++)
                {
                    Display_Month(this_Year, c1);
                }
            }

            this.ResumeLayout();

            Globals.My.App.MouseNormal();
        }

        /// <summary>
        /// Redraws one month panel in place (this_Month 0-11): its background and each cell's
        /// colours, numbering, visibility and tooltip. It relies on the cells made by
        /// Add_Label_Events and on myDaysOff and cls_OLEDB.mySpecials having been loaded.
        /// </summary>
        private void Display_Month(int this_Year, int this_Month) // 0 - 11
        {
            // m is the 1-12 calendar month used in all date text below.
            int m = this_Month + 1;

            // Check if passed month under today
            if (string.Compare(this_Year.ToString() + m.ToString("00"),
                (DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00"))) < 0)
            {
                // Months before the current one compare lower as YYYYMM text, e.g. "202303" <
                // "202405", and get a gray panel; the current month and later ones use the form
                // colour.
                xpa_Mois[this_Month]._BackColor = Color.Gray;
            }
            else
            {
                xpa_Mois[this_Month]._BackColor = this.BackColor;
            }

            // Get number of day in month for a given year
            string zStr;
            zStr = this_Year.ToString() + m.ToString("00") + "01";
            // Day count of the month, asked for with the month's first day as YYYYMMDD text.
            int iMaxDay = Convert.ToInt16(cls_Dates.Date_Get_Last_Day_Of_Month(zStr));

            zStr = cls_Dates.Format_Date2String(zStr, "DD-MMM-YYYY", false);
            DateTime dt = Convert.ToDateTime(zStr);
            DayOfWeek xDayOfWeek = dt.DayOfWeek;
            // Offset of the month's first day from the Monday column, used as the number of blank
            // leading cells.
            int iFirstDay = cls_Dates.Indice_du_Jour(xDayOfWeek) - 1;

            // The month panel Tag becomes YYYYMM; every handler reads it back to rebuild a cell's
            // date.
            xpa_Mois[this_Month].Tag = (this_Year.ToString("0000") + m.ToString("00"));

            int iDay = 0;
            // Set all
            for (int y = 0; y < 6; y++)
            {
                for (int x = 0; x < 7; x++)
                {
                    zStr = "lbl_Day_" + this_Month.ToString() + "_" + iDay.ToString();
                    xPanelDay zxpa = xpa_Mois[this_Month].Controls[zStr] as xPanelDay;
                    // Resets all 42 cells to a light background and black text; columns 5 and 6
                    // (Saturday and Sunday) turn pink with a matching border.
                    zxpa._BackColor = Color.WhiteSmoke;
                    zxpa._TextColor = Color.Black;
                    if (x > 4)
                    {
                        zxpa._BackColor = Color.FromArgb(255, 192, 192);
                        zxpa._BorderColor = zxpa._BackColor;
                    }
                    // Disposes of the previous tooltip so hints from the last display do not
                    // remain.
                    var zTip = zxpa.Tag as ToolTip;
                    if (zTip != null)
                    {
                        zTip.Dispose();
                    }
                    iDay++;
                }
            }

            // Hide blank days
            for (int d = 0; d < iFirstDay; d++)
            {
                zStr = "lbl_Day_" + this_Month.ToString() + "_" + d.ToString();
                xPanelDay zxpa = xpa_Mois[this_Month].Controls[zStr] as xPanelDay;
                // Cells before the first day are hidden.
                zxpa.Visible = false;
            }

            // Display today value with a red border
            string zdt = DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");

            // Display days numbers
            int xx = 0; // Day number
            // Visible cells run from iFirstDay to iFirstDay + days - 1. Example: an offset of 3
            // and 31 days number cells 3 to 33 from 1 to 31 and leave cells 34 to 41 to be hidden
            // below.
            iMaxDay += iFirstDay;
            for (int d = iFirstDay; d < iMaxDay; d++)
            {
                xx++;
                zStr = "lbl_Day_" + this_Month.ToString() + "_" + d.ToString();
                xPanelDay zxpa = xpa_Mois[this_Month].Controls[zStr] as xPanelDay;
                zxpa.Visible = true;
                zxpa._Display_AM = false;
                zxpa._Display_PM = false;
                zStr = this_Year.ToString("0000") + m.ToString("00") + xx.ToString("00");
                // Today's cell gets a thick red border; other days get a thin gray one.
                if (zdt == zStr) // Today
                {
                    zxpa._BorderColor = Color.Red;
                    zxpa._BorderWidth = 3;
                    zxpa._CornerRadius = 5;
                }
                else
                {
                    zxpa._BorderColor = Color.LightGray;
                    zxpa._BorderWidth = 1;
                    zxpa._CornerRadius = 5;
                }
                zxpa._Text = xx.ToString();
                string zTextInfo = "";

                // Display congés in color red
                if (myDaysOff != null)
                {
                    // Two lookups: "xxxx" + MMDD matches days off kept for every year, and the
                    // full YYYYMMDD matches a day off for one year only. Either match colours the
                    // cell pink; when both match, the year-specific entry's info is kept because
                    // it is checked second.
                    zStr = "xxxx" + m.ToString("00") + xx.ToString("00");
                    var zDayOff = myDaysOff.Where(f => string.Compare(f._YYYYMMDD.ToString(), zStr) == 0).ToList();
                    zStr = this_Year.ToString("0000") + m.ToString("00") + xx.ToString("00");
                    var zDayOffYear = myDaysOff.Where(f => string.Compare(f._YYYYMMDD.ToString(), zStr) == 0).ToList();

                    if (zDayOff.Count > 0)
                    {
                        zxpa._BackColor = Color.FromArgb(255, 192, 192);
                        zxpa._BorderColor = zxpa._BackColor;
                        if (!(String.IsNullOrWhiteSpace(zDayOff[0]._Info)))
                        {
                            zTextInfo = "(" + zDayOff[0]._Info + ")";
                        }
                    }
                    if (zDayOffYear.Count > 0)
                    {
                        zxpa._BackColor = Color.FromArgb(255, 192, 192);
                        zxpa._BorderColor = zxpa._BackColor;
                        if (!(String.IsNullOrWhiteSpace(zDayOffYear[0]._Info)))
                        {
                            zTextInfo = "(" + zDayOffYear[0]._Info + ")";
                        }
                    }
                }

                // Display specials
                zStr = this_Year.ToString() + m.ToString("00") + xx.ToString("00");
                // Only the first special whose start date equals the day is shown.
                if (cls_OLEDB.mySpecials != null)
                {
                    var zitem = cls_OLEDB.mySpecials.Where(f => String.Compare(f._DateStart.ToString(), zStr) == 0).ToList();
                    if (zitem.Count > 0)
                    {
                        Color zc;
                        cls_Color zColor = new cls_Color();
                        // The main colour applies when the HTML colour parses, with an empty
                        // colour falling back to the application's gray; morning and afternoon
                        // halves are shown only for a non-empty parsed colour.
                        if (zColor.FromHtml(zitem[0]._Color, out zc))
                        {
                            if (zc.IsEmpty)
                            {
                                zc = Globals.My.Color_NoneGray;
                            }
                            zxpa._BackColor = zc;
                        }
                        if (zColor.FromHtml(zitem[0]._Color_AM, out zc))
                        {
                            if (!(zc.IsEmpty))
                            {
                                zxpa._BackColor_AM = zc;
                                zxpa._Display_AM = true;
                            }
                        }
                        if (zColor.FromHtml(zitem[0]._Color_PM, out zc))
                        {
                            if (!(zc.IsEmpty))
                            {
                                zxpa._BackColor_PM = zc;
                                zxpa._Display_PM = true;
                            }
                        }

                        // The special's subject is appended after any day-off info, separated by a
                        // space.
                        if (!String.IsNullOrWhiteSpace(zitem[0]._Objet))
                        {
                            if (!String.IsNullOrWhiteSpace(zTextInfo))
                            {
                                zTextInfo += " ";
                            }
                            zTextInfo += zitem[0]._Objet;
                        }
                    }
                }


                // A tooltip is made only when there is text, and it is stored in Tag so the next
                // display disposes of it.
                if (!String.IsNullOrWhiteSpace(zTextInfo))
                {
                    ToolTip zToolTip = new ToolTip();
                    zToolTip.SetToolTip(zxpa, zTextInfo);
                    zxpa.Tag = zToolTip;
                }
            }


            // Hide out of max days
            for (int d = iMaxDay; d < (7*6); d++)
            {
                // Cells after the last day, up to index 41, are hidden.
                zStr = "lbl_Day_" + this_Month.ToString() + "_" + d.ToString();
                xPanelDay zxpa = xpa_Mois[this_Month].Controls[zStr] as xPanelDay;
                zxpa.Visible = false;
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        // Menus
        /////////////////////////////////////////////////////////////////////////////////////////////
        // Menu 
        private void cmnu_Special_Day_Click(object sender, EventArgs e)
        {
            // Acts on the cell saved when the menu opened: shows its week in the week view, opens
            // a new special, then redraws only that day's month.
            xPanelDay zxpaDay = xPanelSource;

            xPanelDay zxMoisDay = (xPanelDay)zxpaDay.Parent;
            int d = Convert.ToInt16(zxpaDay._Text);
            string zStr = zxMoisDay.Tag + d.ToString("00");
            zStr = cls_Dates.Format_Date2String(zStr, "DD-MMM-YYYY", false);
            DateTime dt = Convert.ToDateTime(zStr);

            Globals.My.myDrawDates.Draw_Dates_Weeks(dt);
            Globals.My.myDataSpécial.New_Spécial();

            Display_Year(dt.Year, dt.Month - 1);
        }

        private void cmnu_Special_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ContextMenuStrip zContextMenu = (ContextMenuStrip)sender;
            // Records the cell under the menu; the Copy, Cut, Paste and Spécial items all act on
            // it.
            xPanelSource = (xPanelDay)zContextMenu.SourceControl;
        }

        private void cmnu_Special_Copy_Click(object sender, EventArgs e)
        {
            // Copies the special of the menu's day; nothing is redrawn here.
            xPanelDay zxMoisDay = (xPanelDay)xPanelSource.Parent;

            int d = Convert.ToInt16(xPanelSource._Text);
            string zStr = zxMoisDay.Tag + d.ToString("00");
            zStr = cls_Dates.Format_Date2String(zStr, "DD-MMM-YYYY", false);
            DateTime dt = Convert.ToDateTime(zStr);

            Globals.My.myCopyPaste.Special_CopyCut(dt, CopyPaste.ENUM_ActionCopyPaste.Copy);
        }

        private void cmnu_Special_Cut_Click(object sender, EventArgs e)
        {
            // Passes the menu's day to the shared copy/paste object as a cut; this form redraws
            // nothing until a paste.
            xPanelDay zxMoisDay = (xPanelDay)xPanelSource.Parent;

            int d = Convert.ToInt16(xPanelSource._Text);
            string zStr = zxMoisDay.Tag + d.ToString("00");
            zStr = cls_Dates.Format_Date2String(zStr, "DD-MMM-YYYY", false);
            DateTime dt = Convert.ToDateTime(zStr);

            Globals.My.myCopyPaste.Special_CopyCut(dt, CopyPaste.ENUM_ActionCopyPaste.Cut);
        }

        private void cmnu_Special_Paste_Click(object sender, EventArgs e)
        {
            // Destination date of the paste, built from the menu's cell as in the other handlers.
            xPanelDay zxMoisDay = (xPanelDay)xPanelSource.Parent;

            int d = Convert.ToInt16(xPanelSource._Text);
            string zStr = zxMoisDay.Tag + d.ToString("00");
            zStr = cls_Dates.Format_Date2String(zStr, "DD-MMM-YYYY", false);
            DateTime dt = Convert.ToDateTime(zStr);

            Globals.My.myCopyPaste.Special_Paste(dt, true);

            // Display refresh: the whole year, as a cut special leaves its month.
            Display_Year(dt.Year);
        }
        


    }
}
