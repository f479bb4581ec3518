using System;
using System.Drawing;
using System.Windows.Forms;
using PushButtonState = System.Windows.Forms.VisualStyles.PushButtonState;

namespace Telmetec.xControls
{
    /// <summary>
    /// xSplitButton : class
    ///
    /// A button with a drop-down part (arrow at the right) opening a menu or a form. With
    /// _SplitButton a click on the main part raises Click; without it any click opens the
    /// drop-down.
    /// </summary>
    public class xSplitButton : Button
    {
        #region ### Types ###
        public enum ENUM_DropDownOpenAction { Menu, Form }
        public enum ENUM_VisualStyles { Normal }

        public delegate void DropDownFormClosingHandler(object sender, PropertyDropDownFormEventArgs e);

        public class PropertyDropDownFormEventArgs : EventArgs
        {
            public PropertyDropDownFormEventArgs(DialogResult this_Result)
            {
                DialogResult = this_Result;
            }
            public DialogResult DialogResult { get; private set; }
        }

        /// <summary>
        /// Raised once the drop-down form is closed, with its DialogResult.
        /// </summary>
        public event DropDownFormClosingHandler _DropDownFormClosing;
        #endregion

        #region ### Public Properties ###
        public int _ArrowButtonWidth { get; set; } = 20;
        public int _ArrowSize { get; set; } = 7;
        public bool _ShowArrow { get; set; } = true;
        public bool _SplitButton { get; set; } = true;
        public bool _DisplayFocusCues { get; set; } = true;
        public ENUM_VisualStyles _VisualStyle { get; set; }

        public ENUM_DropDownOpenAction _DropDownOpenAction { get; set; }
        public Form _DropDownOpenForm { get; set; }
        public ContextMenuStrip _DropDownOpenMenu { get; set; }
        public HorizontalAlignment _OpenAlign { get; set; } = HorizontalAlignment.Right;

        /// <summary>
        /// Override TextAlign, ForeColor and Font for the text (unless 0, Empty or null).
        /// </summary>
        public ContentAlignment _TextAlign { get; set; }
        public Color _TextColor { get; set; }
        public Font _TextFont { get; set; }

        public int _MagnetAjustPixel { get; set; }
        public bool _MagnetAlign { get; set; }

        /// <summary>
        /// The button sticks to the right side of this control, _MagnetAjustPixel higher and
        /// 2 x _MagnetAjustPixel taller, and follows it when it moves or is resized.
        /// </summary>
        public Control _MagnetControl
        {
            get { return _Magnet; }
            set
            {
                if (_Magnet != null)
                {
                    _Magnet.LocationChanged -= Magnet_Changed;
                    _Magnet.SizeChanged -= Magnet_Changed;
                }
                _Magnet = value;
                if (_Magnet == null)
                    return;
                _Magnet.LocationChanged += Magnet_Changed;
                _Magnet.SizeChanged += Magnet_Changed;
                Magnet_Changed(_Magnet, EventArgs.Empty);
            }
        }
        #endregion

        #region ### Private Variables ###
        private Control _Magnet;
        private bool _bArrowDown;
        #endregion

        #region ### Events ###
        private void Magnet_Changed(object sender, EventArgs e)
        {
            SetBounds(_Magnet.Right, _Magnet.Top - _MagnetAjustPixel, Width, _Magnet.Height + 2 * _MagnetAjustPixel);
        }

        // Scaled after its magnet (Mono scales the form to its font), the button sticks to it again.
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (_Magnet != null)
                Magnet_Changed(this, EventArgs.Empty);
        }

        protected override bool ShowFocusCues
        {
            get { return _DisplayFocusCues; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _bArrowDown = e.X >= Width - ArrowWidth();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Button raises OnClick inside base.OnMouseUp; keyboard clicks then see false.
            base.OnMouseUp(e);
            _bArrowDown = false;
        }

        protected override void OnClick(EventArgs e)
        {
            if (_SplitButton && !_bArrowDown)
                base.OnClick(e);
            else
                OpenDropDown();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PushButtonState _State = !Enabled ? PushButtonState.Disabled
                : (Capture && MouseButtons == MouseButtons.Left) ? PushButtonState.Pressed
                : ClientRectangle.Contains(PointToClient(Cursor.Position)) ? PushButtonState.Hot
                : IsDefault ? PushButtonState.Default : PushButtonState.Normal;
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Focused && ShowFocusCues, _State);

            Rectangle _rText = Rectangle.Inflate(MainArea(), -2, -2);
            _rText = new Rectangle(_rText.X + Padding.Left, _rText.Y + Padding.Top, _rText.Width - Padding.Horizontal, _rText.Height - Padding.Vertical);
            Font _Font = _TextFont ?? Font;
            Color _Color = !Enabled ? SystemColors.GrayText : _TextColor.IsEmpty ? ForeColor : _TextColor;
            Size _Size = TextRenderer.MeasureText(e.Graphics, Text, _Font, _rText.Size, TextFormatFlags.NoPadding);
            TextRenderer.DrawText(e.Graphics, Text, _Font, Align(_rText, _Size, _TextAlign == 0 ? TextAlign : _TextAlign), _Color, TextFormatFlags.NoPadding);

            int _w = ArrowWidth();
            if (_w == 0)
                return;
            int _x = Width - _w + _w / 2;
            int _y = Height / 2;
            int _s = _ArrowSize;
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, new Point[] {
                new Point(_x - _s / 2, _y - _s / 4), new Point(_x + _s / 2 + 1, _y - _s / 4), new Point(_x, _y + _s / 4 + 1) });
            if (_SplitButton && _w < Width)
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, Width - _w, 4, Width - _w, Height - 5);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, Width - _w + 1, 4, Width - _w + 1, Height - 5);
            }
        }
        #endregion

        #region ### Protected Methods ###
        /// <summary>
        /// The button without its arrow part.
        /// </summary>
        protected Rectangle MainArea()
        {
            return new Rectangle(0, 0, Width - ArrowWidth(), Height);
        }

        /// <summary>
        /// A rectangle of this_Size placed in this_Area at this_Align.
        /// </summary>
        protected static Rectangle Align(Rectangle this_Area, Size this_Size, ContentAlignment this_Align)
        {
            int _a = (int)this_Align;
            int _x = (_a & 0x444) != 0 ? this_Area.Right - this_Size.Width : (_a & 0x222) != 0 ? this_Area.X + (this_Area.Width - this_Size.Width) / 2 : this_Area.X;
            int _y = (_a & 0x700) != 0 ? this_Area.Bottom - this_Size.Height : (_a & 0x070) != 0 ? this_Area.Y + (this_Area.Height - this_Size.Height) / 2 : this_Area.Y;
            return new Rectangle(_x, _y, this_Size.Width, this_Size.Height);
        }
        #endregion

        #region ### Private Methods ###
        /// <summary>
        /// Opens the menu under the button (aligned by _OpenAlign), or the form as a dialog and
        /// then raises _DropDownFormClosing.
        /// </summary>
        private void OpenDropDown()
        {
            if (_DropDownOpenAction == ENUM_DropDownOpenAction.Form)
            {
                if (_DropDownOpenForm == null)
                    return;
                _DropDownOpenForm.StartPosition = FormStartPosition.Manual;
                _DropDownOpenForm.Location = PointToScreen(new Point(OpenX(_DropDownOpenForm.Width), Height));
                DialogResult _Result = _DropDownOpenForm.ShowDialog(this);
                if (_DropDownFormClosing != null)
                    _DropDownFormClosing(this, new PropertyDropDownFormEventArgs(_Result));
                return;
            }
            if (_DropDownOpenMenu == null)
                return;
            // The menu knows its width once shown: it is then moved to its alignment.
            _DropDownOpenMenu.Show(this, new Point(0, Height));
            _DropDownOpenMenu.Left = PointToScreen(Point.Empty).X + OpenX(_DropDownOpenMenu.Width);
        }

        private int ArrowWidth()
        {
            return _ShowArrow ? Math.Min(_ArrowButtonWidth, Width) : 0;
        }

        private int OpenX(int this_Width)
        {
            switch (_OpenAlign)
            {
                case HorizontalAlignment.Left: return 0;
                case HorizontalAlignment.Center: return (Width - this_Width) / 2;
                default: return Width - this_Width;
            }
        }
        #endregion
    }
}
