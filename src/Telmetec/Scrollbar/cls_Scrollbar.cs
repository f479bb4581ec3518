using System.Drawing;
using System.Windows.Forms;

namespace Telmetec.Scrollbar
{
    /// <summary>
    /// cls_Scrollbar : class
    /// 
    /// Scrollbars shown only when needed.
    /// </summary>
    public class cls_Scrollbar
    {
        /// <summary>
        /// Sets the text of a multiline text box and shows its vertical scrollbar only when the
        /// text is taller than the box.
        /// </summary>
        public static void TextBox_SetText(TextBox this_TextBox, string this_Text)
        {
            this_TextBox.Text = this_Text;
            Size size = TextRenderer.MeasureText(this_Text ?? "", this_TextBox.Font,
                new Size(this_TextBox.ClientSize.Width, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            this_TextBox.ScrollBars = size.Height > this_TextBox.ClientSize.Height ? ScrollBars.Vertical : ScrollBars.None;
        }
    }
}
