/*
 * Registers and unregisters one system-wide hot key for a window, using the same id and window
 * handle for both calls. _bRegistered records whether the system accepted the key, so Unregister
 * can skip a key that was never registered.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HotKeys
{
    /// <summary>
    /// Raccourci clavier global (WM_HOTKEY vers la fenêtre). Là où le système n'a pas cet appel,
    /// Register rend false et le programme continue.
    /// </summary>
    public class cls_HotKey
    {
        #region ### Private Variables ###

        private int _iModifiers;
        private Keys _Key;
        private Form _Window;
        private int _iId;
        private bool _bRegistered;

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        #endregion

        public cls_HotKey(int this_Modifiers, Keys this_Key, Form this_Window)
        {
            _iModifiers = this_Modifiers;
            _Key = this_Key;
            _Window = this_Window;
            // The object's hash code serves as the id, so Register and Unregister on the same
            // instance pass the same value to the system.
            _iId = GetHashCode();
        }

        public bool Register()
        {
            try
            {
                _bRegistered = RegisterHotKey(_Window.Handle, _iId, _iModifiers, (int)_Key);
            }
            catch (Exception)
            {
                _bRegistered = false;
            }
            return _bRegistered;
        }

        public bool Unregister()
        {
            if (!_bRegistered)
            {
                return true;
            }
            try
            {
                // The key counts as unregistered only when the call succeeds. After an exception,
                // _bRegistered stays true and Unregister returns false.
                _bRegistered = !UnregisterHotKey(_Window.Handle, _iId);
            }
            catch (Exception)
            {
            }
            return !_bRegistered;
        }
    }
}
