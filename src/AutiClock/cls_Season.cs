/*
 * Draws a season indicator for the selected date onto the shared panel xpaSeason, which must be
 * assigned before Show runs. Show classifies every day of the selected year by comparing its
 * month*100+day value with the static thresholds iM03, iM06, iM09 and iM12. It keeps each day's
 * color, name and season in arrays indexed by day of year minus one. With bShowProgress set, it
 * paints a ring of colored day slices, a hand and a marker into a picSize bitmap; otherwise it
 * assigns a stored picture for the season. In both modes the panel's first label receives the
 * season name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telmetec.xControls;

using Telmetec;
using Telmetec.Dates;


namespace AutiClock
{
    class cls_Season
    {
        /// <summary>
        /// Width and height in pixels of the bitmap Show draws into. With the center at 75 and
        /// iTailleCercle at 45, the outer edge of the marker lies 70 pixels from the center, so it
        /// stays inside the image.
        /// </summary>
        public const int picSize = 150;
        public static xPanel xpaSeason = null;

        private static int iDrawHeight;

        /// <summary>
        /// Season thresholds, each written as month*100+day. A season covers values from its own
        /// threshold up to, but not including, the next one. Values below iM03 or at or after iM12
        /// fall into winter, and while all four stay 0 every day counts as winter.
        /// </summary>
        public static int iM03 = 0;
        public static int iM06 = 0;
        public static int iM09 = 0;
        public static int iM12 = 0;


        /// <summary>
        /// Radius of the ring in pixels; the hand length, the marker distance and the inner hole
        /// size are all derived from it.
        /// </summary>
        public static int iTailleCercle = 45;
        /// <summary>
        /// Flipped by the season picture's click handler; it chooses between the drawn ring and a
        /// stored season picture.
        /// </summary>
        public static bool bShowProgress = false;

        public enum ENUM_Display
        {
            Arbre = 0,
            Progress = 1,
        }
        public enum ENUM_Season
        {
            Printemps = 0,
            Eté,
            Automne,
            Hiver
        }

        public struct STRUCT_DHMS
        {
            public DateTime Date;
            public int Heure;
            public int Minute;
            public int Seconde;
        }
        /// <summary>
        /// Show fills Date from the selected calendar date but takes the hour, minute and second
        /// from the current clock.
        /// </summary>
        public static STRUCT_DHMS TimeHMS;
        //
        //
        //
        public static Image Image(DateTime this_Date)
        {
            return null;
        }
        //
        // shows season on panel
        //
        public struct STRUCT_Trait
        {
            /// <summary>
            /// Angle is in radians. x1,y1 to x2,y2 is the hand, and x2,y2 is then reused as the
            /// center of the marker circle.
            /// </summary>
            public double Angle;
            public int x1;
            public int y1;
            public int x2;
            public int y2;
        }
        //
        //
        //
        public static void Show()
        {
            STRUCT_Trait Trait = new STRUCT_Trait();
            try
            {
                Rectangle Rect;
                Color[] Col;
                String[] aSaison;
                ENUM_Season[] aS;

                // This bitmap is only handed to the panel in progress mode; in the other mode it
                // is drawn to but not displayed.
                Image Img = new Bitmap(picSize, picSize);

                using (Graphics G = Graphics.FromImage(Img))
                {
                    G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                    iDrawHeight = Img.Height;
                    int iVpos = Img.Height / 2;
                    int iHpos = Img.Width / 2;

                    TimeHMS.Date = Globals.My.dtCurrentSelectedDate;
                    TimeHMS.Heure = DateTime.Now.Hour;
                    TimeHMS.Minute = DateTime.Now.Minute;
                    TimeHMS.Seconde = DateTime.Now.Second;

                    int iX, iY, iSizeX, iSizeY, i;
                    double iA;
                    int iDays;
                    // A leap year gets 366 slots, so the arrays and the ring cover every day. iA
                    // is then the degrees per day, for example 360/365 ≈ 0.986.
                    if (cls_Dates.Bissextil(TimeHMS.Date.Year) == true)
                        iDays = 366;
                    else
                        iDays = 365;

                    iA = Convert.ToDouble(360) / Convert.ToDouble(iDays);

                    // Bounding box of the circle centered in the bitmap: with a size of 150 and a
                    // radius of 45, the box starts at 30,30 and is 90 pixels square.
                    iX = iHpos - iTailleCercle;
                    iY = iVpos - iTailleCercle;
                    iSizeX = iTailleCercle * 2;
                    iSizeY = iTailleCercle * 2;

                    Pen myPen = new Pen(Brushes.Black);
                    Col = new Color[iDays];
                    aSaison = new String[iDays];
                    aS = new ENUM_Season[iDays];
                    //
                    // Color season
                    //

                    // Truncate using no DayOfMonth (31)
                    String iDate = TimeHMS.Date.Year.ToString("0000") + "0131";
                    // dt, parsed from this string, starts the loop, and each pass adds one day.
                    // Slot i therefore holds day-of-year i+1, which is why the later lookups use
                    // DayOfYear - 1.
                    String sDate = "01-" + cls_Dates.Format_Date2String(iDate, "MMM",false) +
                                TimeHMS.Date.Year.ToString("0000");
                    // First day of the year
                    DateTime dt = Convert.ToDateTime(sDate);

                    for (i = 0; i < iDays; i++)
                    {
                        Color C = new Color();
                        // Season color
                        int iSaison = (dt.Month * 100) + dt.Day;

                        // The ranges are tested in order and the final else takes everything left.
                        // For example, month 6, day 5 gives 605, which is summer when iM06 <= 605
                        // < iM09.
                        if (iM03 <= iSaison && iSaison < iM06)
                        {
                            C = Color.LimeGreen;
                            aSaison[i] = "Printemps";
                            aS[i] = ENUM_Season.Printemps;
                        }
                        else if (iM06 <= iSaison && iSaison < iM09)
                        {
                            C = Color.Yellow;
                            aSaison[i] = "Eté";
                            aS[i] = ENUM_Season.Eté;
                        }
                        else if (iM09 <= iSaison && iSaison < iM12)
                        {
                            C = Color.Chocolate;
                            aSaison[i] = "Automne";
                            aS[i] = ENUM_Season.Automne;
                        }
                        else
                        {
                            C = Color.WhiteSmoke;
                            aSaison[i] = "Hiver";
                            aS[i] = ENUM_Season.Hiver;
                        }
                        //
                        // Dessine Saison (progression)
                        //
                        if (bShowProgress == true)
                        {
                            myPen.Color = Color.FromArgb(C.R, C.G, C.B);
                            // Each day is a slice of 360/iDays degrees, starting at -90 degrees
                            // (the top) as the hand does.
                            G.DrawPie(myPen, iX, iY, iSizeX, iSizeY, Convert.ToInt32(i * iA - 90), Convert.ToInt32(iA));
                            G.FillPie(new SolidBrush(Color.FromArgb(C.R, C.G, C.B)), iX, iY, iSizeX, iSizeY, Convert.ToInt32(i * iA - 90), Convert.ToInt32(iA));
                        }
                        // Each day's color is kept so the marker can later be filled with the
                        // selected day's color.
                        Col[i] = C;
                        dt = dt.AddDays(1);
                    }
                    //
                    // Draw progress
                    //
                    if (bShowProgress == true)
                    {

                        int iSz = 10;
                        // The hand is 10% longer than the radius, 49.5 pixels for a radius of 45,
                        // so it pokes just past the ring.
                        double iD = Convert.ToDouble(iTailleCercle) * Convert.ToDouble(1.10);          // +10% of iTailleCercle
                        int iDayOfYear = TimeHMS.Date.DayOfYear;
                        // The day number is scaled to a fraction of a full turn and shifted a
                        // quarter turn back so that day 0 points up. Since screen y grows
                        // downward, with 366 days day 183 gives π - π/2 = π/2, pointing straight
                        // down.
                        Trait.Angle = (iDayOfYear) * ((2 * Math.PI) / iDays) - Math.PI / 2;
                        Trait.x1 = iHpos;
                        Trait.y1 = iVpos;
                        Trait.x2 = Convert.ToInt16((iD) * Math.Cos(Trait.Angle) + (iHpos));
                        Trait.y2 = Convert.ToInt16((iD) * Math.Sin(Trait.Angle) + (iVpos));
                        G.DrawLine(new Pen(Color.Black, 2.0f), Trait.x1, Trait.y1, Trait.x2, Trait.y2);

                        // The marker center sits iTailleCercle+iSz+5 = 60 pixels out. With iSz 10,
                        // the marker spans 50 to 70 pixels from the center, leaving a 5-pixel gap
                        // outside the 45-pixel ring.
                        Trait.x2 = Convert.ToInt16((iTailleCercle + iSz + 5) * Math.Cos(Trait.Angle) + (iHpos));
                        Trait.y2 = Convert.ToInt16((iTailleCercle + iSz + 5) * Math.Sin(Trait.Angle) + (iVpos));
                        Rect = new Rectangle(Trait.x2 - iSz, Trait.y2 - iSz, iSz * 2, iSz * 2);
                        G.DrawEllipse(new Pen(Color.Black, 2.0f), Rect);
                        SolidBrush varSolidBrush = new SolidBrush(Col[iDayOfYear - 1]);
                        G.FillEllipse(varSolidBrush, Rect);
                        varSolidBrush.Dispose();

                        // The outline is drawn after all slices so that it stays visible over
                        // them.
                        Rect = new Rectangle(iHpos - iTailleCercle, iVpos - iTailleCercle,
                                                       2 * iTailleCercle, 2 * iTailleCercle);
                        G.DrawEllipse(new Pen(Color.Black, 1.0f), Rect);

                        // The inner disk has a diameter of 0.75*45 = 33.75 pixels, which
                        // Convert.ToInt16 rounds to 34 at offset 58. Filling it with the panel's
                        // background color turns the pie into a ring and hides the inner part of
                        // the hand drawn earlier.
                        double iT = Convert.ToDouble(iTailleCercle) * Convert.ToDouble(0.75);          // 75% of iTailleCercle
                        Rect = new Rectangle(Convert.ToInt16(iHpos - iT / 2), Convert.ToInt16(iVpos - iT / 2),
                                             Convert.ToInt16(iT), Convert.ToInt16(iT));
                        varSolidBrush = new SolidBrush(xpaSeason._BackColor);
                        G.FillEllipse(varSolidBrush, Rect);
                        G.DrawEllipse(new Pen(Color.Black, 1.0f), Rect);
                        varSolidBrush.Dispose();

                        xpaSeason._Image = Img;
                    }
                    //
                    // Default Images
                    //
                    else
                    {
                        // In image mode only the selected day's season matters; its stored picture
                        // replaces the drawn bitmap.
                        switch (aS[TimeHMS.Date.DayOfYear - 1])
                        {
                            case ENUM_Season.Printemps:
                                xpaSeason._Image = Calendar.Properties.Resources.Printemps;
                                break;
                            case ENUM_Season.Eté:
                                xpaSeason._Image = Calendar.Properties.Resources.Eté;
                                break;
                            case ENUM_Season.Automne:
                                xpaSeason._Image = Calendar.Properties.Resources.Automne;
                                break;
                            case ENUM_Season.Hiver:
                                xpaSeason._Image = Calendar.Properties.Resources.Hiver;
                                break;
                        }
                    }
                }

                // This runs after the drawing block in both display modes, using the name stored
                // for the selected day.
                xpaSeason._Labels[0]._Text = aSaison[TimeHMS.Date.DayOfYear - 1];
            }
            catch (Exception ex)
            {
            }
        }
    }           // END CLASS
}               // END NAMESPACE
