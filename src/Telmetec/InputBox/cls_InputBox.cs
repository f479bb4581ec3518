/*
 * Builds a fixed-size dialog in code, shows it modally and disposes it at the end of the using
 * block. The typed text is copied back to the ref argument before that disposal.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Telmetec.InputBox
{
    /// <summary>
    /// Boîte de saisie modale : un texte, une zone pré-remplie (masquée pour un mot de passe),
    /// OK et Annuler. Sur OK la saisie revient par this_Value.
    /// </summary>
    public static class cls_InputBox
    {
        public static DialogResult InputBox(Font this_Font, string this_Title, string this_Prompt, ref string this_Value,
            bool this_Password = false, IWin32Window this_Owner = null, string this_OkText = "OK", string this_CancelText = "Cancel")
        {
            using (var frm = new Form())
            {
                var lbl = new Label { Text = this_Prompt, Left = 9, Top = 12, AutoSize = true };
                // The box starts with the caller's current value, so the ref argument is both the
                // default and the result.
                var txt = new TextBox { Text = this_Value, Left = 12, Top = 36, Width = 300, UseSystemPasswordChar = this_Password };
                var btnOk = new Button { Text = this_OkText, DialogResult = DialogResult.OK, Left = 156, Top = 70, Width = 75 };
                var btnCancel = new Button { Text = this_CancelText, DialogResult = DialogResult.Cancel, Left = 237, Top = 70, Width = 75 };

                frm.Text = this_Title;
                frm.Font = this_Font;
                frm.ClientSize = new Size(324, 105);
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
                frm.Controls.AddRange(new Control[] { lbl, txt, btnOk, btnCancel });
                // Enter presses OK and Escape presses Cancel. Each button's DialogResult closes
                // the modal form with that result.
                frm.AcceptButton = btnOk;
                frm.CancelButton = btnCancel;

                DialogResult dResult = frm.ShowDialog(this_Owner);
                // Cancel, Escape or the close box leave this_Value as it was.
                if (dResult == DialogResult.OK)
                {
                    this_Value = txt.Text;
                }
                return dResult;
            }
        }
    }
}
