using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telmetec.Colors
{
    /// <summary>
    /// cls_Color : colours stored as HTML text (read back by ColorTranslator.FromHtml), the
    /// "no colour" sentinel, the colour dialog and the pastel colours of the calendar.
    /// </summary>
    public class cls_Color
    {
        #region ### Public Variables ###
        public static readonly Color cColor_RougePastel = Color.FromArgb(255, 192, 192);
        public static readonly Color cColor_VertPastel = Color.FromArgb(192, 255, 192);
        public static readonly Color cColor_MauvePastel = Color.FromArgb(192, 192, 255);
        public static readonly Color cColor_JaunePastel = Color.FromArgb(255, 255, 192);
        public static readonly Color cColor_OrangePastel = Color.FromArgb(255, 224, 192);
        public static readonly Color cColor_RosePastel = Color.FromArgb(255, 192, 255);

        /// <summary>
        /// Stored for a switched-off colour. ColorTranslator cannot read it, and FromHtml
        /// returns false for it.
        /// </summary>
        public string ColorNone = "None";
        #endregion

        #region ### Public Methods ###
        /// <summary>
        /// Color.Empty gives "" (read back as Color.Empty).
        /// </summary>
        public void ToHtml(Color this_Color, out string this_Html)
        {
            this_Html = ColorTranslator.ToHtml(this_Color);
        }

        /// <summary>
        /// False for ColorNone or unreadable text. Blank text gives true with Color.Empty.
        /// </summary>
        public bool FromHtml(string this_Html, out Color this_Color)
        {
            this_Color = Color.Empty;
            if (this_Html == ColorNone)
                return false;
            try
            {
                this_Color = ColorTranslator.FromHtml(this_Html);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True for ColorNone and for blank text (no colour stored).
        /// </summary>
        public bool IsNone(string this_Html)
        {
            return string.IsNullOrWhiteSpace(this_Html) || this_Html == ColorNone;
        }

        public Color Darker(Color this_Color, int this_Value)
        {
            return Color.FromArgb(this_Color.A, Math.Max(this_Color.R - this_Value, 0), Math.Max(this_Color.G - this_Value, 0), Math.Max(this_Color.B - this_Value, 0));
        }

        /// <summary>
        /// Opens the colour dialog on this_Color. False (colour unchanged) when cancelled.
        /// </summary>
        public bool ShowDialog(ref Color this_Color, bool this_FullOpen)
        {
            using (ColorDialog _dlg = new ColorDialog())
            {
                _dlg.Color = this_Color;
                _dlg.FullOpen = this_FullOpen;
                if (_dlg.ShowDialog() != DialogResult.OK)
                    return false;
                this_Color = _dlg.Color;
                return true;
            }
        }
        #endregion
    }
}
