using System.Drawing;
using System.Windows.Forms;

namespace Telmetec.xControls
{
    /// <summary>
    /// xTabControl : TabControl
    /// 
    /// Tab captions drawn in their own colours and font, the selected one in its own.
    /// </summary>
    public class xTabControl : TabControl
    {
        #region ### FIELDS ###

        private Color _cTabColor;
        private Color _cTabColorBack;
        private Font _oTabFont;
        private bool _bTabUseColors;
        private Color _cTabSelectedColor;
        private Color _cTabSelectedColorBack;
        private Font _oTabSelectedFont;
        private bool _bTabUseSelectedColors;

        #endregion

        #region ### PROPERTIES ###

        public Color _TabColor { get { return _cTabColor; } set { _cTabColor = value; Changed(); } }
        public Color _TabColorBack { get { return _cTabColorBack; } set { _cTabColorBack = value; Changed(); } }
        public Font _TabFont { get { return _oTabFont; } set { _oTabFont = value; Changed(); } }
        public bool _TabUseColors { get { return _bTabUseColors; } set { _bTabUseColors = value; Changed(); } }
        public Color _TabSelectedColor { get { return _cTabSelectedColor; } set { _cTabSelectedColor = value; Changed(); } }
        public Color _TabSelectedColorBack { get { return _cTabSelectedColorBack; } set { _cTabSelectedColorBack = value; Changed(); } }
        public Font _TabSelectedFont { get { return _oTabSelectedFont; } set { _oTabSelectedFont = value; Changed(); } }
        public bool _TabUseSelectedColors { get { return _bTabUseSelectedColors; } set { _bTabUseSelectedColors = value; Changed(); } }

        #endregion

        #region ### METHODS ###

        private void Changed()
        {
            // OnDrawItem runs only in an owner-draw mode. With both flags off, the system draws
            // the tabs and every colour and font here is ignored.
            DrawMode = (_bTabUseColors || _bTabUseSelectedColors) ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // This guards against an index with no page behind it.
            if (e.Index < 0 || e.Index >= TabPages.Count) { return; }
            // Empty colours and null fonts fall back to the usual ones.
            Color fore = SystemColors.ControlText;
            // The fallbacks also apply to every tab when neither flag covers it.
            Color back = SystemColors.Control;
            Font f = null;
            // When both flags are on, the selected tab takes the selected set. With only
            // _TabUseColors on, the selected tab is drawn like the others.
            if (_bTabUseSelectedColors && e.Index == SelectedIndex)
            {
                fore = _cTabSelectedColor.IsEmpty ? fore : _cTabSelectedColor;
                back = _cTabSelectedColorBack.IsEmpty ? back : _cTabSelectedColorBack;
                f = _oTabSelectedFont;
            }
            else if (_bTabUseColors)
            {
                fore = _cTabColor.IsEmpty ? fore : _cTabColor;
                back = _cTabColorBack.IsEmpty ? back : _cTabColorBack;
                f = _oTabFont;
            }
            using (Brush b = new SolidBrush(back))
            {
                // The whole tab bounds are filled before the text, so the system background never
                // shows through.
                e.Graphics.FillRectangle(b, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, f ?? Font, e.Bounds, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        #endregion
    }
}
