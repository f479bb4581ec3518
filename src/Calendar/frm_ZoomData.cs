/*
 * Shows the events of the currently selected day in a scrollable window, one rounded panel per
 * event. The constructor pauses the alarm timer, and closing restarts it. On load, each key of the
 * selected day is looked up through the shared static cls_OLEDB.myEvent, and Add_Items fills a
 * panel with labels stacked top to bottom. Add_Items returns the height it used, so the next panel
 * can go below. Any click on the form, a panel or a label, and any key, closes the window;
 * clicking a link runs its text as a command instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telmetec.OLEDB;
using Telmetec.xControls;
using WK = System.Diagnostics;

namespace Calendar
{
    public partial class frm_ZoomData : Form
    {
        /// <summary>
        /// The scroll bar width serves as the outer margin: the first panel's top, every panel's
        /// left and right, and the gap between panels.
        /// </summary>
        private int _vsbWidth = SystemInformation.VerticalScrollBarWidth;
        /// <summary>
        /// This is the inner padding in pixels: the label left offset, the gap after each label,
        /// and the extra height added under each panel's content.
        /// </summary>
        private const int _cDecal = 7;
        public frm_ZoomData()
        {
            // This is paired with Set_Timer_Alarmes in this_FormClosed, so the alarms stay paused
            // while the window is open.
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);

            InitializeComponent();

            // This runs after InitializeComponent, so it overrides the designer height.
            // Multiplying first keeps integer precision: a height of 901 gives 1802 / 3 = 600.
            Height = Globals.My.frmMain.Height * 2 / 3;
        }
        private void this_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.My.frmMain.Set_Timer_Alarmes();
        }

        private void frm_ZoomData_Load(object sender, EventArgs e)
        {
            String Systemkey = "";
            int i, h;
            int vsbWidth =  _vsbWidth;

            // h is the running top coordinate for the next panel.
            h = vsbWidth; // TOP
            // A key whose record is not found is skipped and leaves no gap, because h only
            // advances inside the if.
            for (i = 0; i < Globals.My.listDays[Globals.My.iSelectedIndexCurrent].myKeys.Count; i++)
            {
                Systemkey = Globals.My.listDays[Globals.My.iSelectedIndexCurrent].myKeys[i];

                //Récupération des propriétés de l'objet
                if (Globals.My.myOleDB.Event_GetRecord_by_Key(Systemkey, out cls_OLEDB.myEvent) == true)
                {
                    // The lookup above has just written this key's record into the static
                    // cls_OLEDB.myEvent, so it must be read before the next lookup.
                    xPanel _pa = new xPanel();

                    _pa.Tag = cls_OLEDB.myEvent._SystemKey;
                    _pa._BorderWidth = 1;
                    _pa._CornerRadius = 20;
                   
                     // One option drives all four corners, so corners are either all rounded or
                     // all square.
                     _pa._CornerIsTopLeft = Globals.My.Option_View_Style_BorduresArrondies;
                    _pa._CornerIsTopRight = Globals.My.Option_View_Style_BorduresArrondies;
                    _pa._CornerIsBottomLeft = Globals.My.Option_View_Style_BorduresArrondies ;
                    _pa._CornerIsBottomRight = Globals.My.Option_View_Style_BorduresArrondies ;

                    _pa.Top = h;
                    _pa.Left = vsbWidth;
                    // Equal margins on both sides: with a client width of 556 and a scroll bar
                    // width of 17, the panel is 522 wide.
                    _pa.Width = ClientSize.Width - 2 * _pa.Left;

                    int height;
                    Add_Items(_pa, cls_OLEDB.myEvent, out height);
                    // Example: content 80 gives a panel of 87, and h goes from 17 to 17 + 87 + 17
                    // = 121.
                    _pa.Height = height + _cDecal;
                    h += _pa.Height + vsbWidth;

                    _pa.Click += new EventHandler(close_Click);

                    Controls.Add(_pa);
                }
            }
            // This blank label sits at the bottom edge of the last panel, so the auto-scroll range
            // extends below it. With no events it sits at 0.
            Label _lblBottom= new Label();
            _lblBottom.Text = " ";
            _lblBottom.Top  = h - _vsbWidth;
            _lblBottom.Left  = 0;
            this.Controls.Add(_lblBottom);

            Click += new EventHandler(close_Click);

            // KeyPreview is set in the designer, so keys reach this handler even when a child
            // control has focus.
            this.KeyDown += new KeyEventHandler(frm_ZoomData_KeyDown);
        }

        private void frm_ZoomData_KeyDown(object sender, KeyEventArgs e)
        {
            // Both branches close, so every key closes the window, not just Escape.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    close_Click(sender, e);
                    break;
                default:
                    close_Click(sender, e);
                    break;
            }
        }

        private void Add_Items(xPanel this_Xpa, cls_OLEDB.Struct_Event myEvent, out int height)
        {
            Label _lbl;

            //remplissage des objets
            int lTop = 3;
            // Label width is the panel client width minus padding on both sides.
            int width = this_Xpa.ClientSize.Width - 2 * _cDecal;
            FontStyle _Style = FontStyle.Regular;

            // Style markers combine: "{g}{i}" gives Bold | Italic.
            if (myEvent._Style.Contains("{g}")) _Style = _Style | FontStyle.Bold;
            if (myEvent._Style.Contains("{i}")) _Style = _Style | FontStyle.Italic;
            if (myEvent._Style.Contains("{-}")) _Style = _Style | FontStyle.Strikeout;

            Color _ColorText;
            try
            {
                // If FromHtml throws on the stored colour text, the text falls back to black.
                _ColorText = ColorTranslator.FromHtml(myEvent._ColorText);
            }
            catch (Exception)
            {
                _ColorText = Color.Black;
            }
            Color _ColorBack;
            try
            {
                _ColorBack = ColorTranslator.FromHtml(myEvent._ColorBack);
                // The panel background is assigned in both branches, falling back to transparent.
                this_Xpa._BackColor = _ColorBack;
            }
            catch (Exception)
            {
                _ColorBack = Color.Transparent;
                this_Xpa._BackColor = _ColorBack;
                
            }
            
            // Objet
            _lbl = new Label();
            _lbl.Top = lTop;
            _lbl.Left = _cDecal;
            _lbl.AutoSize = true;
            // The minimum width makes each label span the row, so its background fills it, while
            // AutoSize may still grow it.
            _lbl.MinimumSize = new Size(width, _lbl.Height);
            // The subject is two points larger and always bold, plus any style flags.
            _lbl.Font = new Font(Font.Name,Globals.My.FontSize + 2, FontStyle.Bold | _Style);
            _lbl.BorderStyle = BorderStyle.None;
            _lbl.ForeColor = _ColorText;
            _lbl.BackColor = _ColorBack;
            _lbl.Text = myEvent._Objet;
            _lbl.Click += new EventHandler(close_Click);
            this_Xpa.Controls.Add(_lbl);
            lTop += _lbl.Height + _cDecal;

            // Time
            if (String.IsNullOrWhiteSpace(myEvent._TimeStart) ==false)
            {
                _lbl = new Label();
                _lbl.Top = lTop;
                _lbl.Left = _cDecal;
                _lbl.AutoSize = true;
                _lbl.MinimumSize = new Size(width, 0);
                _lbl.Font = new Font(Font.Name,Globals.My.FontSize, _Style);
                _lbl.BorderStyle = BorderStyle.None;
                _lbl.ForeColor = _ColorText;
                _lbl.BackColor = _ColorBack;
                _lbl.Text = myEvent._TimeStart;
                // The end time is appended only if it differs: 09:00 and 10:00 show "09:00-10:00".
                if (myEvent._TimeEnd != myEvent._TimeStart) _lbl.Text += "-" + myEvent._TimeEnd;
                _lbl.Click += new EventHandler(close_Click);
                this_Xpa.Controls.Add(_lbl);
                lTop += _lbl.Height + _cDecal;
            }

            // Info
            if (String.IsNullOrWhiteSpace(myEvent._Info) == false)
            {
                _lbl = new Label();
                _lbl.Top = lTop;
                _lbl.Left = _cDecal;
                _lbl.AutoSize = true;
                _lbl.MinimumSize = new Size(width, 0);
                // The maximum width with height 0 caps the width only, so long info wraps and the
                // label grows taller.
                _lbl.MaximumSize = new Size(this_Xpa.Width - 2 *_lbl.Left, 0);
                _lbl.Font = new Font(Font.Name,Globals.My.FontSize, _Style);
                _lbl.BorderStyle = BorderStyle.None;
                _lbl.ForeColor = _ColorText;
                _lbl.BackColor = _ColorBack;
                _lbl.Text = myEvent._Info;
                _lbl.Click += new EventHandler(close_Click);
                this_Xpa.Controls.Add(_lbl);
                lTop += _lbl.Height + _cDecal;
            }

            // Url
            if (String.IsNullOrWhiteSpace(myEvent._Url)==false)
            {
                LinkLabel _Link = new LinkLabel();
                _Link.Top = lTop;
                _Link.Left = _cDecal;
                _Link.AutoSize = true;
                _Link.MinimumSize = new Size(width, 0);
                _Link.Font = new Font(Font.Name,Globals.My.FontSize, _Style);
                _Link.BorderStyle = BorderStyle.None;

                _Link.ForeColor = _ColorText;
                _Link.BackColor = _ColorBack;
                _Link.Text = myEvent._Url;

                // Links get their own handler instead of close_Click, so clicking one does not
                // close the window.
                _Link.Click += new EventHandler(LinkLabel_Click);
                this_Xpa.Controls.Add(_Link);
                lTop += _Link.Height + _cDecal;
            }
            // The height is the sum of all rows and gaps, starting from 3.
            height = lTop;
        }

        /// <summary>
        /// This holds a text run with its font, colour, line-break flag and padding.
        /// </summary>
        public struct STRUCT_Data
        {
            public string _text;
            public Font _font;
            public Color _color;
            public bool _newline;
            public int _padding;
        }

        public struct STRUCT_Item
        {
            public IList<STRUCT_Data> _Items;
            public string _Tag;
        }

        private void LinkLabel_Click(object sender, EventArgs e)
        {
            LinkLabel lb = (LinkLabel)sender;
            // The link text itself is the command passed to RunCommand.
            Globals.My.App.RunCommand(lb.Text, "", "", WK.ProcessWindowStyle.Normal, true, true);
        }

        private void close_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which restarts the alarm timer.
            Close();
        }



    }
}
