/*
 * Turns RTF text into plain text by loading it into a RichTextBox and reading Text.
 */
using System.Windows.Forms;

namespace Telmetec.RTF
{
    public class cls_RTF
    {
        public static string GetPlainText(string rtf)
        {
            RichTextBox rtBox = new RichTextBox();
            rtBox.Rtf = rtf;
            return rtBox.Text;
        }
    }
}
