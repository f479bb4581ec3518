/*
 * Turns either a ComboBox or a Panel into a colour picker fed by a list of STRUCT_ColorPicker
 * entries, which can be replaced by a built-in foreground or background palette. With a ComboBox
 * the entries become owner-drawn items. With a Panel, two labels are created inside it: a
 * full-size colour swatch and a smaller arrow glyph. Clicking them opens a context menu of the
 * same entries, painted by myToolStripMenuItem and MyRenderer. Both paths keep the chosen entry in
 * _CurrentSelectedItem and report it through ColorSelected, while the Color property reads that
 * entry or sets it from code. ShowArrow, ShowHand, ActivateLabel and ToolTip work on the labels,
 * so they assume the Panel path ran in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telmetec.Flags;

namespace Telmetec.Colors
{
    /// <summary>
    /// Wraps an existing control rather than being a control itself, so the instance must be kept
    /// alive by the caller for its event handlers and state to matter.
    /// </summary>
    public class cls_ColorPicker
    {
        /// <summary>
        /// Raised after a user pick in either the combo or the menu, and also when the Color setter
        /// changes the combo's index; the sender is the ComboBox or the Panel, never this picker.
        /// </summary>
        public event ColorSelectedHandler ColorSelected;
        public delegate void ColorSelectedHandler(object sender, ColorPickerEventArgs e);

        /// <summary>
        /// The null check skips the call when nobody has subscribed, since invoking a null delegate
        /// would throw.
        /// </summary>
        protected virtual void OnColorSelected(object sender, ColorPickerEventArgs e)
        {
            if (ColorSelected != null)
            {
                ColorSelected(sender, e);
            }
        }

        /// <summary>
        /// sender must be a ComboBox or a Panel; if it is neither, both casts give null and no
        /// control is configured, but the palette list is still preloaded when asked.
        /// </summary>
        public cls_ColorPicker(object sender, List<STRUCT_ColorPicker> this_Colors, ENUM_ColorList this_Preload, ContentAlignment this_Alignment = ContentAlignment.MiddleLeft, ENUM_Dock this_Dock = ENUM_Dock.Left)
        {
            // The as-casts leave exactly one of the two fields non-null for a ComboBox or Panel
            // sender, and that field decides which setup and which branches of the Color setter
            // run.
            _cbo_Color = sender as ComboBox;
            _pan_Color = sender as Panel;
            _ArrowAlignment = this_Alignment;
            _Dock = this_Dock;
            // Background and Forecolor clear the caller's list object and refill it, so the
            // caller's list is overwritten; None keeps the entries passed in.
            switch (this_Preload)
            {
                case ENUM_ColorList.Background:
                    this.Preload_Background(ref this_Colors);
                    break;
                case ENUM_ColorList.Forecolor:
                    this.Preload_Forecolor(ref this_Colors);
                    break;
                default:                    
                    break;
            }

            if ((_cbo_Color != null))
            {
                this.Define_cbo(this_Colors);
            }

            if ((_pan_Color != null))
            {
                this.Define_pan(this_Colors);
            }
        }

        /// <summary>
        /// Each entry is a struct, so _list is a copy: the Index written here goes into the combo
        /// item only, and the caller's list keeps its original Index values.
        /// </summary>
        private void Define_cbo(List<STRUCT_ColorPicker> this_Colors)
        {
            _cbo_Color.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbo_Color.Items.Clear();
            foreach (var this_List in this_Colors)
            {
                STRUCT_ColorPicker _list = this_List;
                // Index equals the item's position in the combo, e.g. the third entry added gets
                // Index 2.
                _list.Index = _cbo_Color.Items.Count;
                _cbo_Color.Items.Add(_list);
            }
            // Owner drawing is needed because items are structs with no useful ToString;
            // cbo_Color_DrawItem paints each one from its Type and Borders.
            _cbo_Color.DrawMode = DrawMode.OwnerDrawVariable;
            _cbo_Color.DrawItem += cbo_Color_DrawItem;
            _cbo_Color.SelectedIndexChanged += _cbo_Color_SelectedIndexChanged;
            _cbo_Color.DropDown += _cbo_Color_DropDown;
            _cbo_Color.DropDownClosed += _cbo_Color_DropDownClosed;
            // Tag starts as the combo's own background colour and is later overwritten with
            // colours by the selection handler and the Color setter.
            _cbo_Color.Tag = _cbo_Color.BackColor;
        }

        /// <summary>
        /// The hand cursor only appears while the list is open, and DropDownClosed puts the default
        /// cursor back.
        /// </summary>
        private void _cbo_Color_DropDown(object sender, System.EventArgs e)
        {
            if ((_bShowHand))
            {
                _cbo_Color.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        private void _cbo_Color_DropDownClosed(object sender, System.EventArgs e)
        {
            _cbo_Color.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Runs for user picks and also when the Color setter assigns SelectedIndex; it updates
        /// _CurrentSelectedItem and then raises ColorSelected.
        /// </summary>
        private void _cbo_Color_SelectedIndexChanged(object sender, System.EventArgs e)
        {


            ComboBox _sender = (ComboBox)sender;
            STRUCT_ColorPicker _Combo = (STRUCT_ColorPicker)_sender.SelectedItem;

            // Tag takes the colour of the entry that was current before this change, since
            // _CurrentSelectedItem has not been updated yet.
            _cbo_Color.Tag = _CurrentSelectedItem.Color;

            switch (_Combo.Type)
            {
                case ENUM_ColorPicker.color:
                    _CurrentSelectedItem = _Combo;
                    break;
                case ENUM_ColorPicker.label:
                    _CurrentSelectedItem = _Combo;
                    break;
                // _CurrentSelectedItem is a copy, so writing Color.Empty here leaves the
                // Transparent placeholder stored in the combo item untouched.
                case ENUM_ColorPicker.none:
                    _CurrentSelectedItem = _Combo;
                    _CurrentSelectedItem.Color = Color.Empty;
                    break;
                // The dialog is seeded with the current colour; if it returns false the method
                // leaves before changing _CurrentSelectedItem or raising the event.
                case ENUM_ColorPicker.browse:
                    cls_Color _Color = new cls_Color();
                    Color _tempColor = _CurrentSelectedItem.Color;
                    if (!_Color.ShowDialog(ref _tempColor, true))
                    {
                        return;
                    }
                    _CurrentSelectedItem = _Combo;
                    _CurrentSelectedItem.Color = _tempColor;
                    break;
            }

            // The event carries a copy of the current entry, so handlers that change it do not
            // affect the picker.
            ColorPickerEventArgs e_ColorSelected = new ColorPickerEventArgs(_CurrentSelectedItem);
            this.OnColorSelected(_sender, e_ColorSelected);

        }

        /// <summary>
        /// Paints one combo item: a colour swatch for color entries or the label text for the other
        /// types, then the top and bottom separator lines that the entry's Borders ask for.
        /// </summary>
        private void cbo_Color_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to paint, for example an empty selection area, and
            // casting Items[-1] would throw.
            if ((e.Index == -1))
            {
                return;
            }
            try
            {
                e.DrawBackground();
                ComboBox _Cbo = (ComboBox)sender;
                STRUCT_ColorPicker _Colors = (STRUCT_ColorPicker)_Cbo.Items[e.Index];

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.DrawRectangle(new Pen(System.Drawing.Color.DarkGray, 2), e.Bounds);
                // Color entries are filled with their colour. Label, none and browse entries show
                // their label ("Aucun", "Autre...") on the combo's background.
                switch (_Colors.Type)
                {
                    case ENUM_ColorPicker.color:
                        e.Graphics.FillRectangle(new SolidBrush(_Colors.Color), e.Bounds);
                        break;
                    case ENUM_ColorPicker.label:
                    case ENUM_ColorPicker.none:
                    case ENUM_ColorPicker.browse:
                        e.Graphics.FillRectangle(new SolidBrush(_Cbo.BackColor), e.Bounds);
                        e.Graphics.DrawString(_Colors.Label, _Cbo.Font, Brushes.Black, e.Bounds.X, e.Bounds.Y);
                        break;
                }

                // Lines are 2 px black strokes along the exact top or bottom edge of the item
                // bounds; the palettes use them to set off the none and browse entries from the
                // colours.
                if ((_Colors.Borders).IsSet(ENUM_Border.Top))
                {
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black, 2), new Point(e.Bounds.X, e.Bounds.Y), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Y));
                }

                if ((_Colors.Borders).IsSet(ENUM_Border.Bottom))
                {
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black, 2), new Point(e.Bounds.X, e.Bounds.Y + e.Bounds.Height), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height));
                }

            }
            catch (Exception _ex)
            {
                // Any drawing or cast failure is shown to the user in a message box instead of
                // propagating out of the paint event.
                MessageBox.Show(_ex.Message);
            }
        }

        /// <summary>
        /// Builds the panel version: an arrow label and a swatch label inside the panel, plus a
        /// context menu holding one item per entry, then wires clicks and hover so either label
        /// opens the menu.
        /// </summary>
        private void Define_pan(List<STRUCT_ColorPicker> this_Colors)
        {
            _lbl_Arrow = new Label();
            _lbl_Arrow.Name = "_lbl_Arrow";
            _lbl_Arrow.BackColor = _pan_Color.BackColor;
            _lbl_Arrow.BorderStyle = BorderStyle.FixedSingle;
            _lbl_Arrow.TextAlign = _ArrowAlignment;
            // The arrow is a single Webdings glyph; its measured size below sets the arrow's
            // thickness for the docking modes that do not stretch it.
            _lbl_Arrow.Font = new Font("Webdings", 10.0f, FontStyle.Regular);
            _lbl_Arrow.Text = "6";
            // Tag keeps the resting background so MouseLeave can restore it after the hover
            // darkening.
            _lbl_Arrow.Tag = _lbl_Arrow.BackColor;

            // MeasureText gives the glyph's pixel size in this font; it is rounded up with Ceiling
            // below so the glyph is not clipped.
            SizeF _sizeText = TextRenderer.MeasureText(_lbl_Arrow.Text, _lbl_Arrow.Font);


            // The swatch label is given no BackColor here, so once added to the panel it shows the
            // panel's background until a colour is picked.
            _lbl_Color = new Label();
            _lbl_Color.Name = "_lbl_Color ";
            _lbl_Color.BorderStyle = BorderStyle.FixedSingle;
            _lbl_Color.Tag = _pan_Color.BackColor;

            // Every mode except Top and Bottom puts the arrow against the panel's right edge; e.g.
            // Left in a 100 px wide panel with a 17 px glyph gives Width 17 and Left 83, at full
            // panel height.
            switch (_Dock)
            {
                case ENUM_Dock.Left:
                    _lbl_Arrow.Height = _pan_Color.ClientRectangle.Height;
                    _lbl_Arrow.Top = _pan_Color.ClientRectangle.Top;
                    _lbl_Arrow.Width = (int)System.Math.Ceiling(_sizeText.Width);
                    _lbl_Arrow.Left = _pan_Color.ClientRectangle.Width - _lbl_Arrow.Width;
                    break;
                // Bottom and Top stretch the arrow across the full panel width as a strip one
                // glyph high, along the bottom or top edge.
                case ENUM_Dock.Bottom:
                    _lbl_Arrow.Height = (int)System.Math.Ceiling(_sizeText.Height);
                    _lbl_Arrow.Top = _pan_Color.ClientRectangle.Height - _lbl_Arrow.Height;
                    _lbl_Arrow.Width = _pan_Color.ClientRectangle.Width;
                    _lbl_Arrow.Left = _pan_Color.ClientRectangle.Left;
                    break;
                // BottomLeft and TopLeft keep the arrow glyph-sized in the bottom-right or
                // top-right corner.
                case ENUM_Dock.BottomLeft:
                    _lbl_Arrow.Height = (int)System.Math.Ceiling(_sizeText.Height);
                    _lbl_Arrow.Top = _pan_Color.ClientRectangle.Height - _lbl_Arrow.Height;
                    _lbl_Arrow.Width = (int)System.Math.Ceiling(_sizeText.Width);
                    _lbl_Arrow.Left = _pan_Color.ClientRectangle.Width - _lbl_Arrow.Width;
                    break;
                case ENUM_Dock.Top:
                    _lbl_Arrow.Height = (int)System.Math.Ceiling(_sizeText.Height);
                    _lbl_Arrow.Top = 0;
                    _lbl_Arrow.Width = _pan_Color.ClientRectangle.Width;
                    _lbl_Arrow.Left = _pan_Color.ClientRectangle.Left;
                    break;
                case ENUM_Dock.TopLeft:
                    _lbl_Arrow.Height = (int)System.Math.Ceiling(_sizeText.Height);
                    _lbl_Arrow.Top = 0;
                    _lbl_Arrow.Width = (int)System.Math.Ceiling(_sizeText.Width);
                    _lbl_Arrow.Left = _pan_Color.ClientRectangle.Width - _lbl_Arrow.Width;
                    break;
            }

            // When the glyph is taller than the panel, the arrow is clamped to the panel height.
            // A bottom-docked Top is moved down by the excess, so with Bottom docking, for example,
            // a 20 px glyph in a 16 px panel gives Top = -4 + 4 = 0; a top-docked one stays at 0.
            if ((_lbl_Arrow.Height > _pan_Color.ClientRectangle.Height))
            {
                int _Margin = _lbl_Arrow.Height - _pan_Color.ClientRectangle.Height;
                _lbl_Arrow.Height = _pan_Color.ClientRectangle.Height;
                if ((_lbl_Arrow.Top < 0))
                    _lbl_Arrow.Top = _lbl_Arrow.Top + _Margin;
            }
            _lbl_Arrow.Margin = new Padding(0);


            // The swatch covers the whole client area, and the arrow overlaps it at the edge
            // chosen above.
            _lbl_Color.Top = 0;
            _lbl_Color.Height = _pan_Color.ClientRectangle.Height;
            _lbl_Color.Left = 0;
            _lbl_Color.Width = _pan_Color.ClientRectangle.Width;


            _lbl_Arrow.BringToFront();
            _lbl_Color.SendToBack();

            // The arrow is added first, so it gets the lower child index and is drawn above the
            // swatch where they overlap.
            _pan_Color.Controls.Add(_lbl_Arrow);
            _pan_Color.Controls.Add(_lbl_Color);

            // No check margin is shown; the image margin is kept, and myToolStripMenuItem draws
            // its marker box in that left area when an item is highlighted.
            _cmnu_Color = new ContextMenuStrip();

            _cmnu_Color.ShowCheckMargin = false;
            _cmnu_Color.ShowImageMargin = true;

            


            foreach (var this_List in this_Colors)
            {
                // As in Define_cbo, the copy gets Index equal to its menu position, and that copy
                // is stored in the item's Tag for the click handler and the renderers.
                STRUCT_ColorPicker _list = this_List;
                _list.Index = _cmnu_Color.Items.Count;
                myToolStripMenuItem _item = new myToolStripMenuItem();
                _item.Text = _list.Label;
                // Colour entries show their own colour as item background; the others use the
                // swatch's current background, which is the panel's at this point.
                if (_list.Type == ENUM_ColorPicker.color)
                {
                    _item.BackColor = _list.Color;
                }
                else
                {
                    _item.BackColor = _lbl_Color.BackColor;
                }

                _item.Tag = _list;
                _item.Click += Menu_Color_Click;
                _cmnu_Color.Items.Add(_item);
            }
            _cmnu_Color.Opening += _cmnu_Color_Opening;
            _cmnu_Color.Closed += _cmnu_Color_Closed;
            // The renderer keeps the swatch background so label entries and separators can be
            // filled with it instead of an item colour.
            _cmnu_Color.Renderer = new MyRenderer(_lbl_Color.BackColor);

        
            // Re-applies the cursor setting now that both labels exist, since the setter writes
            // their Cursor properties.
            this.ShowHand = _bShowHand;
            _lbl_Arrow.Click += _lbl_Arrow_Click;
            _lbl_Arrow.MouseEnter += _lbl_Arrow_MouseEnter;
            _lbl_Arrow.MouseLeave += _lbl_Arrow_MouseLeave;

            // The swatch opens the menu only if label activation was on when the panel was built;
            // ActivateLabel can change this later.
            if ((_bActivate_Label))
                _lbl_Color.Click += _lbl_Arrow_Click;
        }

        /// <summary>
        /// Darkens ColorArrow by 20 through cls_Color.Darker when one is set, or else the resting
        /// background kept in Tag; a default Color is Empty, so the Tag branch runs until
        /// ColorArrow is assigned.
        /// </summary>
        private void _lbl_Arrow_MouseEnter(object sender, System.EventArgs e)
        {
            cls_Color _Color = new cls_Color();
            System.Drawing.Color _Output;
            if ((_ColorArrow.IsEmpty))
            {
                _Output = (System.Drawing.Color)_lbl_Arrow.Tag;
            }
            else
            {
                _Output = _ColorArrow;
            }
            _lbl_Arrow.BackColor = _Color.Darker(_Output, 20);
        }

        /// <summary>
        /// Restores the resting background from Tag, not ColorArrow, so a custom arrow colour only
        /// shows as its darkened hover shade.
        /// </summary>
        private void _lbl_Arrow_MouseLeave(object sender, System.EventArgs e)
        {
            _lbl_Arrow.BackColor = (Color)_lbl_Arrow.Tag;

        }


        private void _cmnu_Color_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
        {
            _cmnu_Color.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Menu counterpart of the combo selection handler: it updates _CurrentSelectedItem by
        /// entry type, repaints the swatch and raises ColorSelected with the panel as sender.
        /// </summary>
        private void Menu_Color_Click(object sender, System.EventArgs e)
        {
            var _Sender = (ToolStripMenuItem)sender;
            var _MenuColors = (STRUCT_ColorPicker)_Sender.Tag;
            switch (_MenuColors.Type)
            {
                case ENUM_ColorPicker.color:
                    _CurrentSelectedItem = _MenuColors;
                    break;
                case ENUM_ColorPicker.label:
                    _CurrentSelectedItem = _MenuColors;
                    break;
                // Only the copy in _CurrentSelectedItem is emptied; the struct in the menu item's
                // Tag keeps its Transparent placeholder.
                case ENUM_ColorPicker.none:
                    _CurrentSelectedItem = _MenuColors;
                    _CurrentSelectedItem.Color = Color.Empty;
                    break;
                // A false return from the dialog leaves the swatch, _CurrentSelectedItem and
                // subscribers unchanged.
                case ENUM_ColorPicker.browse:
                    var _Color = new cls_Color();
                    var _tempColor = _CurrentSelectedItem.Color;
                    if (!_Color.ShowDialog(ref _tempColor, true))
                    {
                        return;
                    }
                    _CurrentSelectedItem = _MenuColors;
                    _CurrentSelectedItem.Color = _tempColor;
                    break;
            }
            // The swatch and its Tag follow the new colour; for a none entry that colour is
            // Color.Empty.
            _lbl_Color.BackColor = _CurrentSelectedItem.Color;
            _lbl_Color.Tag = _CurrentSelectedItem.Color;

            var _ColorEventArgs = new ColorPickerEventArgs(_CurrentSelectedItem);
            this.OnColorSelected(_pan_Color, _ColorEventArgs);
        }


        /// <summary>
        /// Shows a hand over the open menu, and when MaximumHeight is positive caps the menu's
        /// height; e.g. MaximumHeight 200 on a 120 px wide menu gives a maximum size of 121 x 200.
        /// </summary>
        private void _cmnu_Color_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var _Menu = (ToolStripDropDown)sender;
            _cmnu_Color.Cursor = Cursors.Hand;
            // Zero, the default, leaves MaximumSize alone, so the menu grows to fit all its items.
            if ((_MenuHeight > 0))
                _Menu.MaximumSize = new System.Drawing.Size(_Menu.Width + 1, _MenuHeight);
        }

        /// <summary>
        /// Shared click handler for the arrow and, when label activation is on, the swatch label.
        /// </summary>
        private void _lbl_Arrow_Click(object sender, System.EventArgs e)
        {
            var myLabel = (Label)sender;
            if (_bActivate_Label == false & myLabel.Name == "lbl_Color")
                return;
            // Cursor.Position is in screen coordinates, which is what this Show overload takes, so
            // the menu opens at the mouse pointer wherever the panel sits.
            _cmnu_Color.Show(Cursor.Position.X, Cursor.Position.Y);
        }


        /// <summary>
        /// Event data wrapping one STRUCT_ColorPicker copy; the _Color, _Label and _Type properties
        /// read its fields directly.
        /// </summary>
        public class ColorPickerEventArgs : EventArgs
        {
            private STRUCT_ColorPicker _eventColorPicker;
            public ColorPickerEventArgs(STRUCT_ColorPicker eventColorPicker)
            {
                _eventColorPicker = eventColorPicker;
            }
            public STRUCT_ColorPicker _Value
            {
                get { return _eventColorPicker; }
            }
            public Color _Color
            {
                get { return (_eventColorPicker.Color); }
            }

            public string _Label
            {
                get { return (_eventColorPicker.Label); }
            }
            public ENUM_ColorPicker _Type
            {
                get { return (_eventColorPicker.Type); }
            }
        }


        /// <summary>
        /// Replaces the list with seven unlabelled text colours followed by a browse entry; reusing
        /// one struct works because each Add stores a copy of its current field values.
        /// </summary>
        private void Preload_Forecolor(ref List<STRUCT_ColorPicker> this_List)
        {
            STRUCT_ColorPicker _ColorPicker = new STRUCT_ColorPicker();
            // Clearing through ref empties the caller's list object itself, so its earlier entries
            // are lost, not just hidden.
            this_List.Clear();
            //Noir
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.Black;
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Bleu
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.Blue;
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Rouge
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.Red;
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Vert
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.Green;
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Marron
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.FromArgb(128, 64, 64);
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Magenta
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.Magenta;
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Jaune
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.Yellow;
            _ColorPicker.Type = ENUM_ColorPicker.color;
            // Yellow's bottom line and the browse entry's top line together mark the split between
            // the fixed colours and the browse entry.
            _ColorPicker.Borders = ENUM_Border.Bottom;
            this_List.Add(_ColorPicker);
            _ColorPicker.Label = "Autre...";
            // Transparent is only a placeholder for the browse entry; the colour actually used
            // comes from the dialog when it is chosen.
            _ColorPicker.Color = Color.Transparent;
            _ColorPicker.Type = ENUM_ColorPicker.browse;
            _ColorPicker.Borders = ENUM_Border.Top;
            this_List.Add(_ColorPicker);
        }

        /// <summary>
        /// Replaces the list with a "none" entry, eight pale background colours and a browse entry;
        /// the border flags fence the colour block off from the two special entries.
        /// </summary>
        private void Preload_Background(ref List<STRUCT_ColorPicker> this_List)
        {
            STRUCT_ColorPicker _ColorPicker = new STRUCT_ColorPicker();
            this_List.Clear();
            //Aucun
            _ColorPicker.Label = "Aucun";
            // The none entry's Transparent colour is never reported, because both selection
            // handlers replace it with Color.Empty.
            _ColorPicker.Color = Color.Transparent;
            _ColorPicker.Type = ENUM_ColorPicker.none;
            _ColorPicker.Borders = ENUM_Border.Bottom;
            this_List.Add(_ColorPicker);
            //Blanc
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.White;
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.Top;
            this_List.Add(_ColorPicker);
            //Rose Clair
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.FromArgb(255, 192, 192);
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Orange Clair
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.FromArgb(255, 224, 192);
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Jaune Clair
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.FromArgb(255, 255, 192);
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Vert Clair
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.FromArgb(192, 255, 192);
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Bleu Clair
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.FromArgb(192, 255, 255);
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Mauve Clair
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.FromArgb(192, 192, 255);
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.None;
            this_List.Add(_ColorPicker);
            //Rose Clair
            _ColorPicker.Label = null;
            _ColorPicker.Color = Color.FromArgb(255, 192, 255);
            _ColorPicker.Type = ENUM_ColorPicker.color;
            _ColorPicker.Borders = ENUM_Border.Bottom;
            this_List.Add(_ColorPicker);

            //Autres
            _ColorPicker.Label = "Autre...";
            // As in the forecolor list, Transparent is only a placeholder; the browse case reads
            // the real colour from the dialog.
            _ColorPicker.Color = Color.Transparent;
            _ColorPicker.Type = ENUM_ColorPicker.browse;
            _ColorPicker.Borders = ENUM_Border.Top;
            this_List.Add(_ColorPicker);
        }

        /// <summary>
        /// Both flags default to true, so a new picker shows the arrow and hand cursors unless a
        /// caller changes them.
        /// </summary>
        private bool _bShowHand = true;
        private bool _bShowArrow = true;
        /// <summary>
        /// Hides or shows the arrow label; the swatch and its own click behaviour are not affected.
        /// </summary>
        public bool ShowArrow
        {
            get { return _bShowArrow; }
            set
            {
                _bShowArrow = value;
                _lbl_Arrow.Visible = _bShowArrow;
            }
        }
        /// <summary>
        /// Resets both label cursors to the default first, so turning the flag off or deactivating
        /// the label removes any earlier hand cursor.
        /// </summary>
        public bool ShowHand
        {
            get { return _bShowHand; }
            set
            {
                _bShowHand = value;
                _lbl_Arrow.Cursor = Cursors.Default;
                _lbl_Color.Cursor = Cursors.Default;
                if ((_bShowHand))
                {
                    _lbl_Arrow.Cursor = Cursors.Hand;
                    // The swatch only gets a hand when it actually opens the menu, which keeps the
                    // cursor in line with ActivateLabel.
                    if ((_bActivate_Label))
                        _lbl_Color.Cursor = Cursors.Hand;
                }
            }
        }

        private bool _bActivate_Label = true;
        /// <summary>
        /// Changing this later reattaches or detaches the swatch's click handler and then refreshes
        /// the cursors through ShowHand.
        /// </summary>
        public bool ActivateLabel
        {
            get { return _bActivate_Label; }
            set
            {
                _bActivate_Label = value;
                try
                {
                    // The handler is always removed before an optional re-add, so toggling the
                    // property repeatedly never leaves two subscriptions that would open the menu
                    // twice.
                    _lbl_Color.Click -= _lbl_Arrow_Click;
                }
                catch (Exception)
                {
                }
                if ((_bActivate_Label))
                {
                    try
                    {
                        _lbl_Color.Click += _lbl_Arrow_Click;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Cursor rules depend on this flag, so ShowHand is re-run with its own current
                // value to apply them.
                this.ShowHand = _bShowHand;
            }
        }


        /// <summary>
        /// Reads the colour of the current entry, which is Color.Empty after a none pick and the
        /// dialog result after a browse pick.
        /// </summary>
        public Color Color
        {
            get { return (_CurrentSelectedItem.Color); }
            set
            {
                var _value = value;

                // In combo mode only a matching RGB entry is selected; assigning SelectedIndex
                // raises SelectedIndexChanged when the index actually changes, which also raises
                // ColorSelected.
                if ((_cbo_Color != null))
                {
                    _cbo_Color.Tag = value;
                    for (int _Index = 0; _Index <= _cbo_Color.Items.Count - 1; _Index++)
                    {
                        Color _c = ((STRUCT_ColorPicker)_cbo_Color.Items[_Index]).Color;
                        ENUM_ColorPicker _t = ((STRUCT_ColorPicker)_cbo_Color.Items[_Index]).Type;
                        // Only R, G and B are compared, so alpha is ignored. The none and browse
                        // entries are skipped: their Transparent (RGB white) is only a placeholder.
                        // Empty has RGB 0,0,0 and will match the first black-RGB item, such as
                        // Black in the forecolor list. If nothing matches, the selection and
                        // _CurrentSelectedItem stay as they were.
                        if ((_t != ENUM_ColorPicker.none & _t != ENUM_ColorPicker.browse & _value.R == _c.R & _value.G == _c.G & _value.B == _c.B))
                        {
                            _cbo_Color.SelectedIndex = _Index;
                            _CurrentSelectedItem = (STRUCT_ColorPicker)_cbo_Color.SelectedItem;
                            break;
                        }
                    }
                }
                // In panel mode any colour is accepted: the swatch is painted with it, and a
                // synthetic color entry with Index -1 becomes current, with no ColorSelected event
                // raised.
                if ((_pan_Color != null))
                {
                    _lbl_Color.Tag = value;
                    _lbl_Color.BackColor = value;
                    // The new entry has an empty Label and no borders, so nothing from an earlier
                    // menu pick carries over.
                    _CurrentSelectedItem = new STRUCT_ColorPicker();
                    _CurrentSelectedItem.Color = value;
                    _CurrentSelectedItem.Label = "";
                    _CurrentSelectedItem.Type = ENUM_ColorPicker.color;
                    _CurrentSelectedItem.Borders = ENUM_Border.None;
                    _CurrentSelectedItem.Index = -1;
                }

            }
        }

        /// <summary>
        /// Starts as Empty, which makes the arrow hover fall back to its own background.
        /// </summary>
        private Color _ColorArrow = new Color();
        public Color ColorArrow
        {
            get { return (_ColorArrow); }
            set { _ColorArrow = value; }
        }

        /// <summary>
        /// Upper height in pixels for the panel's context menu; values of zero or below mean no
        /// limit.
        /// </summary>
        int _MenuHeight = 0;
        public int MaximumHeight
        {
            get { return _MenuHeight; }
            set { _MenuHeight = value; }
        }

        /// <summary>
        /// One ToolTip component is shared by both labels, so the same text shows over the arrow
        /// and the swatch.
        /// </summary>
        ToolTip _tipTool = new ToolTip();
        string _sTip = "";

        public string ToolTip
        {
            get { return _sTip; }
            set
            {
                _sTip = value;
                // Clearing both labels first means a null, empty or whitespace value removes an
                // earlier tooltip instead of keeping it.
                _tipTool.SetToolTip(_lbl_Arrow, string.Empty);
                _tipTool.SetToolTip(_lbl_Color, string.Empty);
                if (!string.IsNullOrWhiteSpace(_sTip))
                {
                    _tipTool.SetToolTip(_lbl_Arrow, _sTip);
                    _tipTool.SetToolTip(_lbl_Color, _sTip);
                }
            }
        }


        private ComboBox _cbo_Color;
        private Panel _pan_Color;
        private Label _lbl_Color;
        private Label _lbl_Arrow;
        private STRUCT_ColorPicker _CurrentSelectedItem;

        private ContextMenuStrip _cmnu_Color;
        private ContentAlignment _ArrowAlignment;
        private ENUM_Dock _Dock;

        /// <summary>
        /// These values are bit flags: All = Top | Bottom. IsSet from Telmetec.Flags tests them.
        /// </summary>
        public enum ENUM_Border
        {
            None = 0,
            Top = 1,
            Bottom = 2,
            All = 3
        }
        /// <summary>
        /// Chooses which built-in palette, if any, replaces the caller's list in the constructor.
        /// </summary>
        public enum ENUM_ColorList
        {
            None,
            Background,
            Forecolor
        }
        /// <summary>
        /// Entry types: color fills the item with its colour, label draws its text on the default
        /// background, none selects Color.Empty, and browse opens the colour dialog.
        /// </summary>
        public enum ENUM_ColorPicker
        {
            color,
            label,
            none,
            browse
        }
        /// <summary>
        /// Placement of the arrow label inside the panel; the cases are worked through in
        /// Define_pan.
        /// </summary>
        public enum ENUM_Dock
        {
            Left,
            Bottom,
            BottomLeft,
            Top,
            TopLeft
        }

        /// <summary>
        /// A value type, so every Add, Tag assignment and event argument holds its own copy of
        /// these fields.
        /// </summary>
        public struct STRUCT_ColorPicker
        {
            public Color Color;
            public string Label;
            public ENUM_ColorPicker Type;
            /// <summary>
            /// Position in the combo or menu, filled in when items are built; the synthetic entry
            /// from the Color setter uses -1.
            /// </summary>
            public int Index;
            public ENUM_Border Borders;
        }



        /// <summary>
        /// Menu item that keeps the normal painting and, while highlighted, paints over it with the
        /// entry's colour and a boxed glyph marker at the left.
        /// </summary>
        private class myToolStripMenuItem : ToolStripMenuItem
        {
            protected override void OnPaint(PaintEventArgs e)
            {
                System.Drawing.Color _backColor = System.Drawing.Color.FromArgb(196, 225, 255);
                Font _fontControl = new Font("Webdings", 10.0f, FontStyle.Regular);
                base.OnPaint(e);
                // Selected is true while the item is highlighted, so this overlay shows only on
                // hover or keyboard focus.
                if ((this.Selected))
                {
                    var _colors = (STRUCT_ColorPicker)this.Tag;

                    // The colour band is inset by 1 px at the top and bottom, so neighbouring
                    // items stay visually apart.
                    Rectangle _rectangle = e.ClipRectangle;
                    _rectangle.Y += 1;
                    _rectangle.Height -= 2;
                    e.Graphics.FillRectangle(new SolidBrush(_colors.Color), _rectangle);

                    // The marker box is sized from the item's height; e.g. a 22 px tall item gives
                    // a 19 x 17 box at offset (3, 2).
                    _rectangle = new Rectangle(e.ClipRectangle.X + 3, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 3, e.ClipRectangle.Height - 5);
                    e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.White), _rectangle);

                    e.Graphics.DrawRectangle(new Pen(System.Drawing.Color.Black, 1), _rectangle);

                    StringFormat _sf = new StringFormat();
                    _sf.Alignment = StringAlignment.Center;
                    _sf.LineAlignment = StringAlignment.Center;
                    // The glyph is centred in the white box with the same Webdings font used for
                    // the panel arrow.
                    e.Graphics.DrawString("4", _fontControl, Brushes.Black, _rectangle, _sf);

                }
            }
        }
        /// <summary>
        /// Renderer that paints each menu item's background from its entry's data instead of the
        /// professional theme's highlight.
        /// </summary>
        private class MyRenderer : ToolStripProfessionalRenderer
        {
            Color colorSelected = Color.FromArgb(196, 225, 255);
            private Color _DefaultBackColor;
            public MyRenderer(Color this_DefaultBackColor)
            {
                _DefaultBackColor = this_DefaultBackColor;
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                // The cast assumes every item in the menu carries a STRUCT_ColorPicker in Tag,
                // which Define_pan sets for each one.
                STRUCT_ColorPicker _colorPicker = (STRUCT_ColorPicker)e.Item.Tag;

                Color _Color;
                // Label entries use the swatch's background from construction time; all others use
                // the BackColor Define_pan gave the item.
                if ((_colorPicker.Type == ENUM_ColorPicker.label))
                {
                    _Color = _DefaultBackColor;
                }
                else
                {
                    _Color = e.Item.BackColor;
                }

                Rectangle _Rectangle = new Rectangle(Point.Empty, e.Item.Size);

                System.Drawing.SolidBrush _brush = new SolidBrush(_Color);
                e.Graphics.FillRectangle(_brush, _Rectangle);

                // Gray 2 px lines along the item's top or bottom edge, following the same Borders
                // flags the combo drawing uses.
                if ((_colorPicker.Borders).IsSet(ENUM_Border.Top))
                {
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Gray, 2), _Rectangle.X, _Rectangle.Y, _Rectangle.Width, _Rectangle.Y);
                }

                if ((_colorPicker.Borders).IsSet(ENUM_Border.Bottom))
                {
                    e.Graphics.DrawLine(new Pen(System.Drawing.Color.Gray, 2), _Rectangle.X, _Rectangle.Y + _Rectangle.Height, _Rectangle.Width, _Rectangle.Y + _Rectangle.Height);
                }
            }
            /// <summary>
            /// Separators get the default background and a single gray line across them.
            /// </summary>
            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                Rectangle _Rectangle = new Rectangle(Point.Empty, e.Item.Size);

                System.Drawing.SolidBrush _brush = new SolidBrush(_DefaultBackColor);
                e.Graphics.FillRectangle(_brush, _Rectangle);

                // The line is drawn halfway down the separator; e.g. a 6 px tall separator puts it
                // at y = 3.
                int _y = (_Rectangle.Height - _Rectangle.Y) / 2;
                e.Graphics.DrawLine(new Pen(System.Drawing.Color.Gray, 1), _Rectangle.X, _y, _Rectangle.Width, _y);

            }
        }

    }
}
