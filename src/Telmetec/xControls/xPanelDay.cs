using System.Drawing;
using System.Windows.Forms;
using Telmetec.RoundedRectangles;

namespace Telmetec.xControls
{
    /// <summary>
    /// xPanelDay : xPanel
    /// 
    /// A day cell: an xPanel with a title text and the morning (top) and afternoon (bottom)
    /// halves in their own colours.
    /// </summary>
    public class xPanelDay : xPanel
    {
        #region ### FIELDS ###

        private string _sText = "";
        private Font _oTextFont;
        private Color _cTextColor;
        private Color _cTextBackColor;
        private ContentAlignment _eTextAlign = ContentAlignment.TopCenter;
        private int _iTextPadding;
        private bool _bAM_PM_DecalText;
        private int _iAM_PM_Padding;
        private bool _bDisplay_AM;
        private bool _bDisplay_PM;
        private Color _cBackColor_AM;
        private Color _cBackColor_PM;
        private Color _cBorderColor_AM;
        private Color _cBorderColor_PM;
        private int _iBorderWidth_AM;
        private int _iBorderWidth_PM;

        /// <summary>A mouse button released over the image (sender: this day).</summary>
        public event MouseEventHandler _ImageMouseUp;
        /// <summary>A double click on the image (sender: this day).</summary>
        public event MouseEventHandler _ImageMouseDoubleClick;

        #endregion

        #region ### PROPERTIES ###

        public string _Text { get { return _sText; } set { _sText = value; Invalidate(); } }
        /// <summary>null: the panel's font.</summary>
        public Font _TextFont { get { return _oTextFont; } set { _oTextFont = value; Invalidate(); } }
        /// <summary>Empty: the panel's fore colour.</summary>
        public Color _TextColor { get { return _cTextColor; } set { _cTextColor = value; Invalidate(); } }
        /// <summary>Empty: no background behind the title.</summary>
        public Color _TextBackColor { get { return _cTextBackColor; } set { _cTextBackColor = value; Invalidate(); } }
        public ContentAlignment _TextAlign { get { return _eTextAlign; } set { _eTextAlign = value; Invalidate(); } }
        public int _TextPadding { get { return _iTextPadding; } set { _iTextPadding = value; Invalidate(); } }
        /// <summary>The halves start below the title instead of under it.</summary>
        public bool _AM_PM_DecalText { get { return _bAM_PM_DecalText; } set { _bAM_PM_DecalText = value; Invalidate(); } }
        public int _AM_PM_Padding { get { return _iAM_PM_Padding; } set { _iAM_PM_Padding = value; Invalidate(); } }
        public bool _Display_AM { get { return _bDisplay_AM; } set { _bDisplay_AM = value; Invalidate(); } }
        public bool _Display_PM { get { return _bDisplay_PM; } set { _bDisplay_PM = value; Invalidate(); } }
        public Color _BackColor_AM { get { return _cBackColor_AM; } set { _cBackColor_AM = value; Invalidate(); } }
        public Color _BackColor_PM { get { return _cBackColor_PM; } set { _cBackColor_PM = value; Invalidate(); } }
        public Color _BorderColor_AM { get { return _cBorderColor_AM; } set { _cBorderColor_AM = value; Invalidate(); } }
        public Color _BorderColor_PM { get { return _cBorderColor_PM; } set { _cBorderColor_PM = value; Invalidate(); } }
        public int _BorderWidth_AM { get { return _iBorderWidth_AM; } set { _iBorderWidth_AM = value; Invalidate(); } }
        public int _BorderWidth_PM { get { return _iBorderWidth_PM; } set { _iBorderWidth_PM = value; Invalidate(); } }

        #endregion

        #region ### METHODS ###

        protected override void PaintInside(Graphics g)
        {
            Font f = _oTextFont ?? Font;
            Rectangle rText = Rectangle.Empty;
            if (!string.IsNullOrEmpty(_sText))
            {
                Rectangle area = ClientRectangle;
                area.Inflate(-(_BorderWidth + _iTextPadding), -(_BorderWidth + _iTextPadding));
                rText = Align(area, TextRenderer.MeasureText(g, _sText, f), _eTextAlign);
            }

            // Halves: inside the border, the morning on top and the afternoon below.
            int inset = _BorderWidth + _iAM_PM_Padding;
            Rectangle r = new Rectangle(inset, inset, Width - 2 * inset - 1, Height - 2 * inset - 1);
            if (_bAM_PM_DecalText && rText.Bottom > r.Top)
            {
                r.Height -= rText.Bottom - r.Top;
                r.Y = rText.Bottom;
            }
            int h = r.Height / 2;
            if (_bDisplay_AM)
            {
                PaintHalf(g, new Rectangle(r.X, r.Y, r.Width, h), _cBackColor_AM, _cBorderColor_AM, _iBorderWidth_AM, cls_RoundedRectangle.RectangleCorners.Top);
            }
            if (_bDisplay_PM)
            {
                PaintHalf(g, new Rectangle(r.X, r.Y + h, r.Width, r.Height - h), _cBackColor_PM, _cBorderColor_PM, _iBorderWidth_PM, cls_RoundedRectangle.RectangleCorners.Bottom);
            }

            if (rText.IsEmpty) { return; }
            if (_cTextBackColor.A > 0)
            {
                int radius = _CornerRadius / 2;
                using (Brush b = new SolidBrush(_cTextBackColor))
                {
                    cls_RoundedRectangle.DrawRoundedRectangle(g, rText, ref radius, null, b, cls_RoundedRectangle.RectangleCorners.All);
                }
            }
            TextRenderer.DrawText(g, _sText, f, rText, _cTextColor.IsEmpty ? ForeColor : _cTextColor, TextFormatFlags.SingleLine);
        }

        private void PaintHalf(Graphics g, Rectangle r, Color this_Back, Color this_Border, int this_Width, cls_RoundedRectangle.RectangleCorners this_Corners)
        {
            int radius = _CornerRadius - _BorderWidth - _iAM_PM_Padding;
            using (Brush b = this_Back.A > 0 ? new SolidBrush(this_Back) : null)
            using (Pen p = this_Width > 0 && this_Border.A > 0 ? new Pen(this_Border, this_Width) : null)
            {
                cls_RoundedRectangle.DrawRoundedRectangle(g, r, ref radius, p, b, this_Corners & Corners());
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_ImageMouseUp != null && ImageBounds().Contains(e.Location)) { _ImageMouseUp(this, e); }
            else { base.OnMouseUp(e); }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (_ImageMouseDoubleClick != null && ImageBounds().Contains(e.Location)) { _ImageMouseDoubleClick(this, e); }
            else { base.OnMouseDoubleClick(e); }
        }

        #endregion
    }
}
