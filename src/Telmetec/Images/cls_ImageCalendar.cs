/*
 * Draws a calendar-page picture for a date: a coloured band with the short month name on top and a
 * light panel with the day number below. The constructor derives two fonts from one base font and
 * sets default colours, which the public properties can change before GetImage is called. GetImage
 * measures both texts, grows the requested size to fit them and paints both panels through
 * cls_RoundedRectangle. It returns the bitmap, or null when drawing fails.
 */
using System;
using System.Drawing;

namespace Telmetec.Images
{
    class cls_ImageCalendar
    {
        /// <summary>
        /// Padding above and below the month text, added to the band's height.
        /// </summary>
        private const int cMarginDraw = 3;
        private Font _my_MonthFont;
        private Color _my_MonthColorText;
        private Color _my_MonthColorBack;
        private Font _my_DateFont;
        private Color _my_DateColorText;
        private Color _my_DateColorBack;
        private Color _my_DateColorBorder;
        public Color _DateColorBack
        {
            get { return _my_DateColorBack; }
            set { _my_DateColorBack = value; }
        }
        public Color _DateColorBorder
        {
            get { return _my_DateColorBorder; }
            set { _my_DateColorBorder = value; }
        }
        public Color _DateColorText
        {
            get { return _my_DateColorText; }
            set { _my_DateColorText = value; }
        }
        public Font _DateFont
        {
            get { return _my_DateFont; }
            set { _my_DateFont = value; }
        }
        public Color _MonthColorBack
        {
            get { return _my_MonthColorBack; }
            set { _my_MonthColorBack = value; }
        }
        public Color _MonthColorText
        {
            get { return _my_MonthColorText; }
            set { _my_MonthColorText = value; }
        }
        public Font _MonthFont
        {
            get { return _my_MonthFont; }
            set { _my_MonthFont = value; }
        }

        /// <summary>
        /// Corner radius passed by reference to both rounded-rectangle calls.
        /// </summary>
        int iCornerRadius = 12;

        public cls_ImageCalendar(Font this_Font)
        {

            // The month font is the base font in bold. The day font is bold and 7 units larger, so
            // a base size of 9 gives 16.
            _my_MonthFont = new Font(this_Font.Name, this_Font.Size, FontStyle.Bold);
            _my_DateFont = new Font(this_Font.Name, this_Font.Size + 7, FontStyle.Bold);

            _my_MonthColorBack = Color.FromArgb(156, 42, 44);
            _my_MonthColorText = Color.White;

            _my_DateColorBack = Color.FromArgb(250, 250, 250);
            _my_DateColorText = Color.Black;
            _my_DateColorBorder = Color.FromArgb(230, 230, 230);

            // Replaces the border colour set just above, so the border ends up gray.
            _my_DateColorBorder = Color.Gray;

        }


        public System.Drawing.Image GetImage(DateTime this_Date, int this_Width, int this_Height)
        {

            System.Drawing.Image sReturn = null;

            string sDay = this_Date.Day.ToString("0");
            // The abbreviated month name is cut to its first three characters; a shorter one is
            // kept whole.
            string sMonth = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.ToString()).DateTimeFormat.GetAbbreviatedMonthName(this_Date.Month);
            // For example, "janv." becomes "jan", and the next line makes it "Jan".
            sMonth = sMonth.Substring(0, System.Math.Min(3, sMonth.Length));

            sMonth = sMonth.Substring(0, 1).ToUpper() + sMonth.Substring(1);

            SizeF sSize;

            sSize = System.Windows.Forms.TextRenderer.MeasureText(sMonth, _my_MonthFont);
            int iMonthDrawWidth = (int)System.Math.Ceiling(sSize.Width);
            int iMonthDrawHeight = (int)System.Math.Ceiling(sSize.Height);
            iMonthDrawHeight += cMarginDraw * 2;

            // The day number is measured with the month font.
            sSize = System.Windows.Forms.TextRenderer.MeasureText(sDay, _my_MonthFont);
            int iDayDrawWidth = (int)System.Math.Ceiling(sSize.Width);
            int iDayDrawHeight = (int)System.Math.Ceiling(sSize.Height);


            if (this_Width < iMonthDrawWidth)
            {
                this_Width = iMonthDrawWidth;
            }

            if (this_Width < iDayDrawWidth)
            {
                this_Width = iDayDrawWidth;
            }

            // Once the width fits the widest text, it is enlarged by a fifth: a requested 40
            // becomes 48.
            this_Width = (int)(this_Width * 1.2f);

            // The height is at least the month band plus twice the measured day height. With a
            // band of 24 and a day of 15, the minimum is 54.
            if (this_Height < iMonthDrawHeight + (iDayDrawHeight * 2))
            {
                this_Height = iMonthDrawHeight + (iDayDrawHeight * 2);
            }

            try
            {
                sReturn = new Bitmap(this_Width, this_Height);


                using (Graphics g = Graphics.FromImage(sReturn))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                    // DATE

                    Rectangle rectDate = new Rectangle(0, iMonthDrawHeight - 1, this_Width - 1, this_Height - iMonthDrawHeight - 1);
                    // The day panel starts one pixel above the band's bottom and only its bottom
                    // corners are rounded. The band, drawn after it with rounded top corners,
                    // covers that overlap.
                    Telmetec.RoundedRectangles.cls_RoundedRectangle.RectangleCorners rc = Telmetec.RoundedRectangles.cls_RoundedRectangle.RectangleCorners.Bottom;

                    using (Pen _pen = new Pen(_my_DateColorBorder, 1F))
                    using (SolidBrush _brush = new SolidBrush(_my_DateColorBack))
                    {
                        Telmetec.RoundedRectangles.cls_RoundedRectangle.DrawRoundedRectangle(g, rectDate,
                                ref iCornerRadius, _pen, _brush, rc);
                    }

                    Rectangle rectMonth = new Rectangle(0, 0, this_Width, iMonthDrawHeight);
                    rc = Telmetec.RoundedRectangles.cls_RoundedRectangle.RectangleCorners.Top;
                    using (Pen _pen = new Pen(_my_MonthColorBack))
                    using (SolidBrush _brush = new SolidBrush(_my_MonthColorBack))
                    {
                        Telmetec.RoundedRectangles.cls_RoundedRectangle.DrawRoundedRectangle(g, rectMonth,
                                ref iCornerRadius, _pen, _brush, rc);
                    }

                    StringFormat sMonthFormat = new StringFormat();
                    sMonthFormat.Alignment = StringAlignment.Center;
                    sMonthFormat.LineAlignment = StringAlignment.Center;

                    StringFormat sFormat = new StringFormat();
                    sFormat.Alignment = StringAlignment.Center;
                    sFormat.LineAlignment = StringAlignment.Center;

                    // MONTH

                    using (SolidBrush _brush = new SolidBrush(_my_MonthColorText))
                    {
                        // Both texts are centred on a point: the month on the middle of the band,
                        // one pixel lower, and the day in the middle of the panel below it.
                        g.DrawString(sMonth, _my_MonthFont, _brush, rectMonth.Width / 2, rectMonth.Height / 2 + 1, sMonthFormat);
                    }

                    using (SolidBrush _brush = new SolidBrush(_my_DateColorText))
                    {
                        g.DrawString(sDay, _my_DateFont, _brush, rectDate.Width / 2, iMonthDrawHeight + (rectDate.Height / 2), sFormat);
                    }
                    sMonthFormat.Dispose();
                    sFormat.Dispose();

                }

            }
            catch (Exception)
            {
                // A failure while creating or drawing the bitmap gives null.
                sReturn = null;
            }

            return sReturn;

        }

    } // cls

} // namespace
