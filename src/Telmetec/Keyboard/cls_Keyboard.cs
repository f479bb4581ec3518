/*
 * Reports whether Alt, Control or Shift is held. For Alt it also asks the X server directly on
 * Unix, while Control and Shift rely only on Control.ModifierKeys.
 */
using System;
using System.Runtime.InteropServices;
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
            // Under X11 (Mono) ModifierKeys knows only the keys pressed in the program's windows, none at
            // launch: the keyboard itself is asked for Alt (left, right).
            return (Control.ModifierKeys & Keys.Alt) == Keys.Alt || IsX11KeyDown(0xFFE9, 0xFFEA);
        }

        private static bool IsX11KeyDown(params int[] this_KeySyms)
        {
            // On other platforms the display stays zero, so no libX11 call is made and the answer
            // is false. A failed XOpenDisplay gives the same result.
            IntPtr display = Environment.OSVersion.Platform == PlatformID.Unix ? XOpenDisplay(IntPtr.Zero) : IntPtr.Zero;
            if (display == IntPtr.Zero)
            {
                return false;
            }
            // XQueryKeymap fills 32 bytes, one bit per keycode from 0 to 255.
            var keys = new byte[32];
            XQueryKeymap(display, keys);
            bool bDown = false;
            foreach (int iKeySym in this_KeySyms)
            {
                int iCode = XKeysymToKeycode(display, (IntPtr)iKeySym);
                // A keysym with no keycode maps to 0 and counts as up. Otherwise keycode 64, for
                // example, reads byte 8, bit 0, and any one of the keys being down makes the
                // result true.
                bDown |= iCode != 0 && (keys[iCode / 8] & (1 << (iCode % 8))) != 0;
            }
            XCloseDisplay(display);
            return bDown;
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr this_Name);

        [DllImport("libX11")]
        private static extern int XQueryKeymap(IntPtr this_Display, byte[] this_Keys);

        [DllImport("libX11")]
        private static extern byte XKeysymToKeycode(IntPtr this_Display, IntPtr this_KeySym);

        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr this_Display);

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
