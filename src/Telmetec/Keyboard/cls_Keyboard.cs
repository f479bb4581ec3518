using System.Windows.Forms;

namespace Telmetec.Keyboard
{
    /// <summary>
    /// Touches de modification tenues en ce moment.
    /// </summary>
    public static class cls_Keyboard
    {
        public static bool IsAltKeyDown()
        {
            return (Control.ModifierKeys & Keys.Alt) == Keys.Alt;
        }

        public static bool IsControlKeyDown()
        {
            return (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }

        public static bool IsShiftKeyDown()
        {
            return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
        }
    }
}
