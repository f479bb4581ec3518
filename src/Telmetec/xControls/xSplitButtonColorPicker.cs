using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telmetec.Colors;
using Telmetec.Flags;

namespace Telmetec.xControls
{
    /// <summary>
    /// xSplitButtonColorPicker : class
    ///
    /// An xSplitButton whose menu picks a colour from the cls_ColorPicker lists (or the colour
    /// dialog for "Autre..."), shows it as a swatch and raises _cpColorSelected.
    /// </summary>
    public class xSplitButtonColorPicker : xSplitButton
    {
        #region ### Types ###
        public enum ENUM_ColorList { None, Background, Forecolor }
        public enum ENUM_ColorPicker { color, label, none, browse }

        /// <summary>
        /// Swatch side: _cpImageColorWidth/Height (Custom), the whole button (FullSize) or half.
        /// </summary>
        public enum ENUM_AutoSize { Custom, FullSize, Size_2 }

        /// <summary>
        /// The selection type as the handlers see it (converted from cls_ColorPicker's).
        /// </summary>
        public struct STRUCT_ColorPicker
        {
            public ENUM_ColorPicker Type;

            /// <summary>
            /// The cast goes by numeric value, so this enum must keep the same members in the same
            /// order as cls_ColorPicker.ENUM_ColorPicker.
            /// </summary>
            public static implicit operator STRUCT_ColorPicker(cls_ColorPicker.STRUCT_ColorPicker this_Value)
            {
                return new STRUCT_ColorPicker { Type = (ENUM_ColorPicker)this_Value.Type };
            }
        }

        public class ColorPickerEventArgs : cls_ColorPicker.ColorPickerEventArgs
        {
            public ColorPickerEventArgs(cls_ColorPicker.STRUCT_ColorPicker this_Value) : base(this_Value) { }
        }

        public delegate void ColorSelectedHandler(object sender, ColorPickerEventArgs e);

        /// <summary>
        /// Raised with sender = the picker, and Color.Empty for "Aucun".
        /// </summary>
        public event ColorSelectedHandler _cpColorSelected;
        #endregion

        #region ### Public Properties ###
        public bool _cpShowImageColor { get; set; } = true;
        public bool _cpShowImageBorder { get; set; } = true;
        public bool _cpShowColorName { get; set; }
        public ContentAlignment _cpImageColorAlign { get; set; } = ContentAlignment.MiddleCenter;
        public ENUM_AutoSize _cpImageColorAutoSizeW { get; set; }
        public ENUM_AutoSize _cpImageColorAutoSizeH { get; set; }
        public int _cpImageColorWidth { get; set; } = 10;
        public int _cpImageColorHeight { get; set; } = 10;

        public Color _cpSelectedColor
        {
            get { return _SelectedColor; }
            set { _SelectedColor = value; Invalidate(); }
        }

        /// <summary>
        /// Builds the drop-down menu from the cls_ColorPicker list.
        /// </summary>
        public ENUM_ColorList _cpPreloadMenu
        {
            get { return _PreloadMenu; }
            set
            {
                _PreloadMenu = value;
                // With no host control, cls_ColorPicker only fills the list with its presets.
                List<cls_ColorPicker.STRUCT_ColorPicker> _Colors = new List<cls_ColorPicker.STRUCT_ColorPicker>();
                // Every set, even to the same value, builds a new menu and replaces
                // _DropDownOpenMenu.
                new cls_ColorPicker(null, _Colors, (cls_ColorPicker.ENUM_ColorList)value);
                ContextMenuStrip _cmnu = new ContextMenuStrip();
                _cmnu.ShowImageMargin = false;
                foreach (cls_ColorPicker.STRUCT_ColorPicker _c in _Colors)
                {
                    // An entry with a Top border gets a separator above it.
                    if (_c.Borders.IsSet(cls_ColorPicker.ENUM_Border.Top))
                        _cmnu.Items.Add(new ToolStripSeparator());
                    // A null label gives an item with an empty caption.
                    ToolStripMenuItem _item = new ToolStripMenuItem(_c.Label ?? "", null, Menu_Color_Click);
                    // Only colour entries are tinted; label, none and browse items keep the menu's
                    // back colour.
                    if (_c.Type == cls_ColorPicker.ENUM_ColorPicker.color)
                        _item.BackColor = _c.Color;
                    _item.Tag = _c;
                    _cmnu.Items.Add(_item);
                }
                _DropDownOpenMenu = _cmnu;
            }
        }
        #endregion

        #region ### Private Variables ###
        private Color _SelectedColor;
        private ENUM_ColorList _PreloadMenu;
        #endregion

        #region ### Events ###
        private void Menu_Color_Click(object sender, EventArgs e)
        {
            // The tag was set to the list entry when the menu was built in _cpPreloadMenu.
            cls_ColorPicker.STRUCT_ColorPicker _c = (cls_ColorPicker.STRUCT_ColorPicker)((ToolStripItem)sender).Tag;
            // "Aucun" always reports Color.Empty, whatever colour the entry carries.
            if (_c.Type == cls_ColorPicker.ENUM_ColorPicker.none)
                _c.Color = Color.Empty;
            if (_c.Type == cls_ColorPicker.ENUM_ColorPicker.browse)
            {
                // The dialog opens on the current colour. Cancelling it returns here, so neither
                // the colour nor the event changes.
                Color _tempColor = _cpSelectedColor;
                if (!new cls_Color().ShowDialog(ref _tempColor, true))
                    return;
                _c.Color = _tempColor;
            }
            // The setter invalidates first, so the swatch is already queued for repaint when the
            // handlers run.
            _cpSelectedColor = _c.Color;
            OnColorSelected(_c);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // An Empty colour (from "Aucun") draws no swatch, even with _cpShowImageColor on.
            if (!_cpShowImageColor || _cpSelectedColor.IsEmpty)
                return;
            // The swatch area is 4 px in from each side: a 40x20 main area gives 32x12.
            Rectangle _r = Rectangle.Inflate(MainArea(), -4, -4);
            // Width and height are sized separately. On 32x12, FullSize width with Size_2 height
            // gives 32x6.
            Size _Size = new Size(SwatchSide(_cpImageColorAutoSizeW, _cpImageColorWidth, _r.Width), SwatchSide(_cpImageColorAutoSizeH, _cpImageColorHeight, _r.Height));
            _r = Align(_r, _Size, _cpImageColorAlign);
            using (SolidBrush _Brush = new SolidBrush(_cpSelectedColor))
                e.Graphics.FillRectangle(_Brush, _r);
            // DrawRectangle covers width + 1 pixels, so the -1 keeps the border on the filled
            // rectangle.
            if (_cpShowImageBorder)
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, _r.X, _r.Y, _r.Width - 1, _r.Height - 1);
        }
        #endregion

        #region ### Public Methods ###
        /// <summary>
        /// Raises _cpColorSelected for the current _cpSelectedColor (none when Empty).
        /// </summary>
        public void _PerformSelectColor()
        {
            // The rebuilt entry has only Color and Type, with no label or borders.
            cls_ColorPicker.STRUCT_ColorPicker _c = new cls_ColorPicker.STRUCT_ColorPicker();
            _c.Color = _cpSelectedColor;
            _c.Type = _cpSelectedColor.IsEmpty ? cls_ColorPicker.ENUM_ColorPicker.none : cls_ColorPicker.ENUM_ColorPicker.color;
            OnColorSelected(_c);
        }
        #endregion

        #region ### Private Methods ###
        private void OnColorSelected(cls_ColorPicker.STRUCT_ColorPicker this_Value)
        {
            // With no subscriber nothing is raised, but the colour is already stored.
            if (_cpColorSelected != null)
                _cpColorSelected(this, new ColorPickerEventArgs(this_Value));
        }

        private static int SwatchSide(ENUM_AutoSize this_Mode, int this_Custom, int this_Full)
        {
            switch (this_Mode)
            {
                case ENUM_AutoSize.FullSize: return this_Full;
                // This is integer division, so an odd side of 13 gives 6.
                case ENUM_AutoSize.Size_2: return this_Full / 2;
                // Custom, and any value outside the enum, uses the fixed size.
                default: return this_Custom;
            }
        }
        #endregion
    }
}
