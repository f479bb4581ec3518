/*
 * Shows a modal progress dialog from the constructor, which blocks until the dialog closes. A 100
 * ms timer advances the bar, and with auto-close it ends the dialog with OK. Cancel or Escape ends
 * it with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Telmetec.WaitBox
{
    /// <summary>
    /// Attente au démarrage (/wait=) : une barre de progression pendant this_Seconds secondes et
    /// un bouton Annuler. DialogResult vaut OK quand le temps est écoulé, Cancel quand on annule.
    /// </summary>
    public class cls_WaitBox
    {
        #region ### Public Properties ###

        public DialogResult DialogResult { get; private set; }

        #endregion

        #region ### Constructor ###

        public cls_WaitBox(Font this_Font, string this_Title, int this_Seconds, Form this_Owner, bool this_AutoClose)
        {
            using (var frm = new Form())
            using (var tmr = new Timer { Interval = 100 })
            {
                // The bar moves ten steps per second, so 5 seconds gives Maximum 50, which fills
                // after about 50 ticks of 100 ms.
                var bar = new ProgressBar { Left = 12, Top = 12, Width = 300, Maximum = this_Seconds * 10 };
                var btnCancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Left = 237, Top = 44, Width = 75 };

                frm.Text = this_Title;
                frm.Font = this_Font;
                frm.ClientSize = new Size(324, 79);
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterScreen;
                // Without a control box, the dialog can be left only by Cancel, Escape or the
                // timer.
                frm.ControlBox = false;
                frm.Controls.AddRange(new Control[] { bar, btnCancel });
                frm.CancelButton = btnCancel;

                tmr.Tick += (s, e) =>
                {
                    // When the bar is full and auto-close is off, ticks keep arriving but change
                    // nothing, so only Cancel ends the dialog.
                    if (bar.Value < bar.Maximum)
                    {
                        bar.Value++;
                    }
                    else if (this_AutoClose)
                    {
                        tmr.Stop();
                        frm.DialogResult = DialogResult.OK;
                    }
                };
                // The count starts once the dialog is visible, not while it is being built.
                frm.Shown += (s, e) => tmr.Start();
                DialogResult = frm.ShowDialog();
            }
        }

        #endregion
    }
}
