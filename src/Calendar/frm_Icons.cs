/*
 * Shows a borderless grid of symbol buttons for picking an icon. The constructor sizes the panel
 * and form to fit the grid, and Load wires the click handlers. Clicking a button stores its font
 * name and text in Globals.My.oIcon and closes with OK. Button 00 stores null for both and also
 * closes with OK. Escape closes with Cancel.
 */
using System;
using System.Windows.Forms;

namespace Calendar
{
    public partial class frm_Icons : Form
    {
        public frm_Icons()
        {
            InitializeComponent();
            pan_Icons.Top = 2;
            pan_Icons.Left = pan_Icons.Top;
            // The right margin equals btn_Icon_00's left margin. With the designer values this
            // gives 190 + 40 + 6 = 236.
            pan_Icons.Width = btn_Icon_04.Left + btn_Icon_04.Width + btn_Icon_00.Left;
            pan_Icons.Height = btn_Icon_15.Top + btn_Icon_15.Height + btn_Icon_00.Top;
            // Adds any frame size, taken from the gap between Width and ClientSize.
            Width = pan_Icons.Width + 2 * pan_Icons.Left + (Width - ClientSize.Width);
            Height = pan_Icons.Height + 2 * pan_Icons.Top + (Height - ClientSize.Height);
        }

        private void frm_Icons_Load(object sender, EventArgs e)
        {
            string _Button;
            Button _Icon;

            // Starts at 1 so btn_Icon_00 keeps its own handler. For example, 7 becomes
            // "btn_Icon_07".
            for (int _Item = 1; _Item < 20; _Item++)
            {
                _Button = "btn_Icon_" + _Item.ToString("00");
                _Icon = pan_Icons.Controls[_Button] as Button;
                _Icon.Click += btn_Icon_Click;
            }
            btn_Icon_00.Click += btn_Icon_00_Click;
            this.KeyDown += frm_Icons_KeyDown;
        }

        private void frm_Icons_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Escape:
                {
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                }
            }
        }

        private void btn_Icon_00_Click(object sender, EventArgs e)
        {
            Button _Source = (Button)sender;
            Globals.My.oIcon._Font = null;
            Globals.My.oIcon._Char = null;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        void btn_Icon_Click(object sender, EventArgs e)
        {
            Button _Source = (Button)sender;
            Globals.My.oIcon._Font = _Source.Font.Name;
            Globals.My.oIcon._Char = _Source.Text;
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
