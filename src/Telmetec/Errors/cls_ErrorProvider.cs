/*
 * Wraps one WinForms ErrorProvider. Each Validate method checks a value, then sets or clears the
 * control's error through Set_Error. The icon and Get_Error therefore reflect the last check or
 * Set_Error call.
 */
using System.Windows.Forms;

namespace Telmetec.Errors
{
    /// <summary>
    /// Marque les champs en erreur (icône clignotante) et dit quelle erreur porte un champ.
    /// </summary>
    public class cls_ErrorProvider
    {
        #region ### Private Variables ###

        private ErrorProvider _errorProvider = new ErrorProvider();

        #endregion

        #region ### Public Methods ###

        public void Set_Error(Control this_Control, string this_Message)
        {
            _errorProvider.SetError(this_Control, this_Message);
        }

        /// <summary>
        /// "" quand le champ n'a pas d'erreur.
        /// </summary>
        public string Get_Error(Control this_Control)
        {
            return _errorProvider.GetError(this_Control) ?? "";
        }

        public bool Validate_Text(Control this_Control, bool this_Required)
        {
            // A field that is not required always passes. A required one fails when its text is
            // empty or only spaces.
            bool bOk = !this_Required || this_Control.Text.Trim() != "";
            Set_Error(this_Control, bOk ? "" : "Ce champ est obligatoire.");
            return bOk;
        }

        public bool Validate_Digit(Control this_Control, string this_Text)
        {
            // Checks this_Text, not the control's text. Null or empty fails, and so does any
            // character that is not a digit, so "12a" or "-3" both fail.
            bool bOk = !string.IsNullOrEmpty(this_Text);
            foreach (char c in this_Text ?? "")
            {
                if (!char.IsDigit(c)) bOk = false;
            }
            Set_Error(this_Control, bOk ? "" : "Entrez un nombre.");
            return bOk;
        }

        #endregion
    }
}
