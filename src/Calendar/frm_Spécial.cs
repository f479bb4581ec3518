/*
 * Drives a dialog that edits the single special-event record for the date in
 * Globals.My.dtCurrentSelectedDate. Load reads the record or starts a blank one, fills three code
 * lists from Globals.My.listEvvadex, and copies the stored title, codes, colours and border flags
 * into the controls. The combo, checkbox and colour-picker handlers then keep codes, preset
 * colours and visibility in step. OK either deletes the record, when everything has been emptied,
 * or adds or updates it through the shared cls_OLEDB.mySpecial. A list of saved attributes under
 * code "S" lets the user store and reapply a colour-and-style combination through
 * cls_OLEDB.myAttribut.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telmetec.Errors;
using Telmetec.Dates;
using Telmetec.xControls;
using Telmetec.OLEDB;
using Telmetec.Colors;

namespace Calendar
{
    public partial class frm_Spécial : Form
    {
        /// <summary>
        /// Records read for the selected date. The code treats null as none stored and more than
        /// one as an error.
        /// </summary>
        IList<cls_OLEDB.Struct_Special> mySpecial;
        /// <summary>
        /// Record being edited: the one loaded record, or a new empty struct when mySpecial is
        /// null. Its _SystemKey is what an update or a delete targets.
        /// </summary>
        cls_OLEDB.Struct_Special _Special;
        /// <summary>
        /// Scratch output for the _color.FromHtml calls in Load, reused in turn for the day, AM and
        /// PM colours.
        /// </summary>
        Color color;

        Telmetec.Errors.cls_ErrorProvider errorProvider = new Telmetec.Errors.cls_ErrorProvider();
        /// <summary>
        /// Colour helper for HTML conversion and for the ColorNone marker and IsNone test that
        /// stand for an unused half-day.
        /// </summary>
        Telmetec.Colors.cls_Color _color = new Telmetec.Colors.cls_Color();

        public frm_Spécial()
        {
            // Alarm timer status is switched off for the life of the dialog. this_FormClosed makes
            // the matching Set_Timer_Alarmes call.
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);

            InitializeComponent();
        }

        /// <summary>
        /// Attached as the first step of Load, so it also runs when Load cancels the dialog on a
        /// data error.
        /// </summary>
        void this_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.My.frmMain.Set_Timer_Alarmes();
        }

        private void frm_Spécial_Load(object sender, EventArgs e)
        {
            this.FormClosed += this_FormClosed;

            string strDate;

            // Builds the date key as a four-digit year, then a two-digit month and a two-digit
            // day, so month 3 and day 7 end in "0307". btn_Ok_Click builds the same key for
            // _DateStart.
            strDate = Globals.My.dtCurrentSelectedDate.Year.ToString("0000");
            strDate += Globals.My.dtCurrentSelectedDate.Month.ToString("00");
            strDate += Globals.My.dtCurrentSelectedDate.Day.ToString("00");

            // On a read failure the dialog is cancelled before any control is filled.
            if (!Globals.My.myOleDB.Special_GetRecords_by_Date(strDate, out mySpecial))
            {
                MessageBox.Show("Une erreur est survenue lors de l'accès aux données [Special].",
                                "Zut, ça ne marche pas !",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                // When the form is shown with ShowDialog, setting DialogResult closes it once this
                // handler returns.
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (mySpecial != null)
            {
                // Only one record per day can be edited. Several is an error, and the form is
                // closed unfilled, as its OK would read empty lists.
                if (mySpecial.Count > 1)
                {
                    MessageBox.Show("Erreur : trop de données [Special] pour cette date.",
                                    "Zut, ça ne marche pas !",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    DialogResult = DialogResult.Cancel;
                    return;
                }
            }

            // The title shows the date reformatted as DD-MM-YYYY by cls_Dates.Format_Date2String.
            this.Text = "Evénement spécial (" + cls_Dates.Format_Date2String(strDate, "DD-MM-YYYY", false) + ")";

            Load_Attributs();

            string str;

            cbo_AMPM.Items.Clear();
            cbo_AM.Items.Clear();
            cbo_PM.Items.Clear();

            // Each list gets a blank first entry meaning "no code". With Sorted set in the
            // designer, the empty string sorts ahead of every code, so index 0 stays the blank;
            // the tests SelectedIndex > 0 and == 0 rely on this.
            cbo_AMPM.Items.Add("");
            cbo_AM.Items.Add("");
            cbo_PM.Items.Add("");

            // All three lists receive the same codes, so after sorting an index means the same
            // code in each.
            foreach (Globals.My.Struct_Evvadex evvadex in Globals.My.listEvvadex)
            {
                cbo_AMPM.Items.Add(evvadex.Code);
                cbo_AM.Items.Add(evvadex.Code);
                cbo_PM.Items.Add(evvadex.Code);
            }

            if (mySpecial == null)
            {
                _Special = new cls_OLEDB.Struct_Special();
            }
            else
            {
                _Special = mySpecial[0];
            }
            
            txt_Titre.Text = _Special._Objet;
            // The hidden label carries the record key. btn_Ok_Click reads its text to choose
            // between delete, add and update, so it must be empty for a new record.
            lbl_SystemKey.Text = _Special._SystemKey;

            str = _Special._Code_AMPM;
			// Index 0 is set first, so a blank stored code leaves the blank entry selected.
			// FindString returns the first item that starts with the code plus ") ", so a stored
			// "V" matches "V) ..."; with no match it returns -1. Each index change also fires that
			// list's SelectedIndexChanged handler.
			cbo_AMPM.SelectedIndex = 0;
			if (!string.IsNullOrWhiteSpace(str))
			{
				cbo_AMPM.SelectedIndex = cbo_AMPM.FindString(str + ") ");
			}

			str = _Special._Code_AM;
			cbo_AM.SelectedIndex = 0;
			if (!string.IsNullOrWhiteSpace(str))
			{
				cbo_AM.SelectedIndex = cbo_AM.FindString(str + ") ");
			}

			str = _Special._Code_PM;
			cbo_PM.SelectedIndex = 0;
			if (!string.IsNullOrWhiteSpace(str))
			{
				cbo_PM.SelectedIndex = cbo_PM.FindString(str + ") ");
			}

			// A half-day counts as used when it has a colour other than the ColorNone marker, a
			// border, or a code.
			chk_AM.Checked = !_color.IsNone(_Special._Color_AM) || _Special._Border_AM || cbo_AM.SelectedIndex > 0;
			// Called directly because setting Checked to its current value raises no
			// CheckedChanged event. Without the call, the AM controls would keep their designer
			// visibility.
			chk_AM_CheckedChanged(sender, e);
			chk_PM.Checked = !_color.IsNone(_Special._Color_PM) || _Special._Border_PM || cbo_PM.SelectedIndex > 0;
			chk_PM_CheckedChanged(sender, e);

			chk_BorderAM.Checked = _Special._Border_AM;
			chk_BorderPM.Checked = _Special._Border_PM;

            // The tags route the shared ColorSelected handler: "AM" and "PM" update their
            // half-day, and any other tag updates the whole-day panel.
            cpColorBack.Tag = "";
			cpColorBack._cpColorSelected += cpColorBack_ColorSelected;
			cpColorBack_AM.Tag = "AM";
			cpColorBack_AM._cpColorSelected += cpColorBack_ColorSelected;
			cpColorBack_PM.Tag = "PM";
			cpColorBack_PM._cpColorSelected += cpColorBack_ColorSelected;

			// A stored colour is applied only when FromHtml succeeds; otherwise the picker keeps
			// what the list handlers set earlier. The day colour also goes on chk_AM and chk_PM,
			// which sit inside pan_Color.
			if (_color.FromHtml(_Special._Color, out color))
			{
				cpColorBack._cpSelectedColor = color;
				this.pan_Color.BackColor = cpColorBack._cpSelectedColor;
				this.chk_AM.BackColor = cpColorBack._cpSelectedColor;
				this.chk_PM.BackColor = cpColorBack._cpSelectedColor;
			}
			if (_color.FromHtml(_Special._Color_AM, out color))
			{
				cpColorBack_AM._cpSelectedColor = color;
				this.pan_Color_AM.BackColor = cpColorBack_AM._cpSelectedColor;
				this.chk_BorderAM.BackColor = color;
			}
			if (_color.FromHtml(_Special._Color_PM, out color))
			{
				cpColorBack_PM._cpSelectedColor = color;
				this.pan_Color_PM.BackColor = cpColorBack_PM._cpSelectedColor;
				this.chk_BorderPM.BackColor = color;
			}

			chk_BorderAM.Checked = _Special._Border_AM;
			chk_BorderPM.Checked = _Special._Border_PM;

            // Fits the form to its layout. With the designer values the width is 123 + 367 +
            // (int)(1.4 × 21) = 519, and the height is the bottom of Cancel (385 + 34 = 419) plus
            // 1.4 times the non-client height.
            this.Width = txt_Titre.Left + txt_Titre.Width + (int)(1.4 * lbl_Objet.Left);
            this.Height = btn_Cancel.Top + btn_Cancel.Height + (int)(1.4 * (this.Height - this.ClientRectangle.Height));

			// Return and Escape act as OK and Cancel, from the form and from each of these
			// controls.
			this.KeyDown += frm_Spécial_KeyDown;
			txt_Titre.KeyDown += frm_Spécial_KeyDown;
			cbo_Attributs.KeyDown += frm_Spécial_KeyDown;
			chk_AM.KeyDown += frm_Spécial_KeyDown;
			chk_PM.KeyDown += frm_Spécial_KeyDown;
			btn_Delete.KeyDown += frm_Spécial_KeyDown;
			btn_Ok.KeyDown += frm_Spécial_KeyDown;
			btn_Cancel.KeyDown += frm_Spécial_KeyDown;

			// Must come after chk_AM_CheckedChanged and after the stored colours are applied. A
			// selected code then sets its preset colour, re-checks the border and disables the
			// picker, overriding the earlier Enabled value; with no code the stored colour stays.
			if (cbo_AM.SelectedIndex > 0) cbo_AM_SelectedIndexChanged(sender, e);
			if (cbo_PM.SelectedIndex > 0) cbo_PM_SelectedIndexChanged(sender, e);
		}

		void frm_Spécial_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Return and Escape are handled; other keys are left to the control.
			switch (e.KeyCode)
			{
				case Keys.Return:
					this.btn_Ok_Click(sender, e);
					break;

				case Keys.Escape:
					this.btn_Cancel_Click(sender, e);
					break;

			} // switch (e.KeyCode)
		}

		/// <summary>
		/// Handles a selection from any of the three pickers. Only the color, label, none and
		/// browse types change anything. For these, the chosen colour goes to the picker and to the
		/// panel and checkbox behind it; any other type leaves every colour as it is.
		/// </summary>
		void cpColorBack_ColorSelected(object sender, xSplitButtonColorPicker.ColorPickerEventArgs e)
		{
			xSplitButtonColorPicker.STRUCT_ColorPicker _cpValue = e._Value;

			var cp = sender as xSplitButtonColorPicker;

			// The AM and PM cases both return, so only a picker with another tag reaches the
			// whole-day switch below.
			switch ((string)cp.Tag)
			{
				case "AM":
					switch (_cpValue.Type)
					{
						case xSplitButtonColorPicker.ENUM_ColorPicker.color:
						case xSplitButtonColorPicker.ENUM_ColorPicker.label:
						case xSplitButtonColorPicker.ENUM_ColorPicker.none:
						case xSplitButtonColorPicker.ENUM_ColorPicker.browse:
							cpColorBack_AM._cpSelectedColor = e._Color;
							this.pan_Color_AM.BackColor = e._Color;
							this.chk_BorderAM.BackColor = e._Color;
							break;

						default:
							return;
					}
					return;

				case "PM":
					switch (_cpValue.Type)
					{
						case xSplitButtonColorPicker.ENUM_ColorPicker.color:
						case xSplitButtonColorPicker.ENUM_ColorPicker.label:
						case xSplitButtonColorPicker.ENUM_ColorPicker.none:
						case xSplitButtonColorPicker.ENUM_ColorPicker.browse:
							cpColorBack_PM._cpSelectedColor = e._Color;
							this.pan_Color_PM.BackColor = e._Color;
							this.chk_BorderPM.BackColor = e._Color;
							break;

						default:
							return;
					}
					return;
			}


			switch (_cpValue.Type)
			{
				case xSplitButtonColorPicker.ENUM_ColorPicker.color:
				case xSplitButtonColorPicker.ENUM_ColorPicker.label:
				case xSplitButtonColorPicker.ENUM_ColorPicker.none:
				case xSplitButtonColorPicker.ENUM_ColorPicker.browse:
					cpColorBack._cpSelectedColor = e._Color;
					this.pan_Color.BackColor = e._Color;
					this.chk_AM.BackColor = e._Color;
					this.chk_PM.BackColor = e._Color;
					break;

				default:
					return;
			}
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Saves the form. With every field emptied it deletes the stored record instead; otherwise
		/// it writes the values into cls_OLEDB.mySpecial and adds or updates. On any database
		/// failure it warns and returns with the form still open.
		/// </summary>
		private void btn_Ok_Click(object sender, EventArgs e)
		{
			// =============================================================================
			// 1. On vérifie qu'elle est remplie complètement ou à supprimer
			if (string.IsNullOrWhiteSpace(txt_Titre.Text) && cbo_AM.SelectedIndex == 0 && cbo_PM.SelectedIndex == 0)
			{
				// Color.IsEmpty holds only for a default Color, such as btn_Delete_Click sets.
				// Color.Transparent, which the list handlers assign, is not empty and keeps this
				// branch from deleting.
				if (cpColorBack._cpSelectedColor.IsEmpty)
				{
					if (cpColorBack_AM._cpSelectedColor.IsEmpty)
					{
						if (cpColorBack_PM._cpSelectedColor.IsEmpty)
						{
							// A record is deleted only when one was loaded. For a new date there
							// is nothing to remove, and the form just closes with OK.
							if (!string.IsNullOrWhiteSpace(lbl_SystemKey.Text))
							{
								if (!Globals.My.myOleDB.Special_DeleteRecord(_Special))
								{
									Globals.My.App.MouseNormal();
									MessageBox.Show("Une erreur est survenue lors de la suppression des données [Special].",
													"Zut, ça ne marche pas !",
													MessageBoxButtons.OK,
													MessageBoxIcon.Warning);
									return;
								}
							}

							this.DialogResult = DialogResult.OK;
							this.Close();
							return;
						}
					}
				}
			}

			// Unchecking a half-day discards its settings: its colour becomes the ColorNone
			// marker, its border is cleared, and its code list is reset to the blank entry.
			bool BorderAM = chk_BorderAM.Checked;
			bool BorderPM = chk_BorderPM.Checked;
			string _Color;
			string _Color_AM;
			string _Color_PM;
			_color.ToHtml(cpColorBack._cpSelectedColor, out _Color);

			if (chk_AM.Checked)
			{
				_color.ToHtml(cpColorBack_AM._cpSelectedColor, out _Color_AM);
			}
			else { _Color_AM = _color.ColorNone; BorderAM = false; cbo_AM.SelectedIndex = 0; }

			if (chk_PM.Checked)
			{
				_color.ToHtml(cpColorBack_PM._cpSelectedColor, out _Color_PM);
			}
			else { _Color_PM = _color.ColorNone; BorderPM = false; cbo_PM.SelectedIndex = 0; }

			// Only the first character of the selected entry is stored, so "V) ..." saves "V" and
			// the blank entry saves an empty string.
			string _Code_AMPM = cbo_AMPM.SelectedItem.ToString();
			if (!string.IsNullOrWhiteSpace(_Code_AMPM)) _Code_AMPM = _Code_AMPM.Substring(0, 1);
			string _Code_AM = cbo_AM.SelectedItem.ToString();
			if (!string.IsNullOrWhiteSpace(_Code_AM)) _Code_AM = _Code_AM.Substring(0, 1);
			string _Code_PM = cbo_PM.SelectedItem.ToString();
			if (!string.IsNullOrWhiteSpace(_Code_PM)) _Code_PM = _Code_PM.Substring(0, 1);

			string _StrDate;

			_StrDate = Globals.My.dtCurrentSelectedDate.Year.ToString("0000");
			_StrDate += Globals.My.dtCurrentSelectedDate.Month.ToString("00");
			_StrDate += Globals.My.dtCurrentSelectedDate.Day.ToString("00");

			// Values go into the static cls_OLEDB.mySpecial, which the add and update calls
			// receive, overwriting its earlier contents field by field.
			cls_OLEDB.mySpecial._DateStart = _StrDate;
			cls_OLEDB.mySpecial._Objet = txt_Titre.Text.Trim();
			cls_OLEDB.mySpecial._Code_AMPM = _Code_AMPM;
			cls_OLEDB.mySpecial._Color = _Color;
			cls_OLEDB.mySpecial._Code_AM = _Code_AM;
			cls_OLEDB.mySpecial._Color_AM = _Color_AM;
			cls_OLEDB.mySpecial._Border_AM = BorderAM;
			cls_OLEDB.mySpecial._Code_PM = _Code_PM;
			cls_OLEDB.mySpecial._Color_PM = _Color_PM;
			cls_OLEDB.mySpecial._Border_PM = BorderPM;

			// An empty key label means no record was loaded, so a new key is generated and the
			// record is added. Otherwise the loaded record's key is reused for the update.
			if (string.IsNullOrWhiteSpace(lbl_SystemKey.Text))
			{
				cls_OLEDB.mySpecial._SystemKey = cls_SystemKey.NewKey();
				if (!Globals.My.myOleDB.Special_AddRecord(cls_OLEDB.mySpecial))
				{
					Globals.My.App.MouseNormal();
					MessageBox.Show("Une erreur est survenue lors de l'ajout des données.",
									"Zut, ça ne marche pas !",
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning);
					return;
				}
			}
			else
			{
				cls_OLEDB.mySpecial._SystemKey = this._Special._SystemKey;
				if (!Globals.My.myOleDB.Special_UpdateRecord(cls_OLEDB.mySpecial))
				{
					Globals.My.App.MouseNormal();
					MessageBox.Show("Une erreur est survenue lors de la mise à jour des données.",
									"Zut, ça ne marche pas !",
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning);
					return;
				}
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Shows and enables the AM code list, the colour panel with its border checkbox, and the
		/// picker only while AM is checked.
		/// </summary>
		private void chk_AM_CheckedChanged(object sender, EventArgs e)
		{
			this.pan_Color_AM.Visible = chk_AM.Checked;
			this.pan_Color_AM.Enabled = chk_AM.Checked;
			this.cpColorBack_AM.Visible = chk_AM.Checked;
			this.cpColorBack_AM.Enabled = chk_AM.Checked;
			this.cbo_AM.Visible = chk_AM.Checked;
			this.cbo_AM.Enabled = chk_AM.Checked;
		}

		/// <summary>
		/// Same as chk_AM_CheckedChanged, for the PM controls.
		/// </summary>
		private void chk_PM_CheckedChanged(object sender, EventArgs e)
		{
			this.pan_Color_PM.Visible = chk_PM.Checked;
			this.pan_Color_PM.Enabled = chk_PM.Checked;
			this.cpColorBack_PM.Visible = chk_PM.Checked;
			this.cpColorBack_PM.Enabled = chk_PM.Checked;
			this.cbo_PM.Visible = chk_PM.Checked;
			this.cbo_PM.Enabled = chk_PM.Checked;
		}

		/// <summary>
		/// Resets the form to empty without touching the database. The record is deleted only if OK
		/// is pressed afterwards.
		/// </summary>
		private void btn_Delete_Click(object sender, EventArgs e)
		{
			txt_Titre.Text = string.Empty;
			// -1 clears the attribute list, and its handler returns at once for -1.
			cbo_Attributs.SelectedIndex = -1;
			// Combos are reset before the colours because their handlers assign Color.Transparent.
			// Clearing the colours afterwards leaves them Empty, which btn_Ok_Click needs to take
			// its delete path.
			cbo_AMPM.SelectedIndex = 0;
			cbo_AM.SelectedIndex = 0;
			cbo_PM.SelectedIndex = 0;

			cpColorBack._cpSelectedColor = new System.Drawing.Color();
			cpColorBack_AM._cpSelectedColor = new System.Drawing.Color();
			cpColorBack_PM._cpSelectedColor = new System.Drawing.Color();
			this.pan_Color.BackColor = new System.Drawing.Color();
			this.chk_AM.BackColor = new System.Drawing.Color();
			this.chk_PM.BackColor = new System.Drawing.Color();
			this.chk_BorderAM.BackColor = new System.Drawing.Color();
			this.chk_BorderPM.BackColor = new System.Drawing.Color();

			// The direct calls cover the case where a checkbox was already unchecked and no
			// CheckedChanged event fires.
			chk_AM.Checked = false;
			chk_AM_CheckedChanged(sender, e);
			chk_PM.Checked = false;
			chk_PM_CheckedChanged(sender, e);
			chk_BorderAM.Checked = false;
			chk_BorderPM.Checked = false;
		}

		/// <summary>
		/// Saves the current colours and checkbox states as a named attribute. The name prompt
		/// starts from the attribute list's current text.
		/// </summary>
		private void mnu_Attribut_Ajouter_Click(object sender, EventArgs e)
		{
			string _mySt="";

			try
			{
				_mySt = cbo_Attributs.Text;
			}
			catch (Exception)
			{
				if (cbo_Attributs.SelectedIndex != -1) _mySt = cbo_Attributs.SelectedItem.ToString();
			}

			DialogResult boxResult;
			boxResult = Telmetec.InputBox.cls_InputBox.InputBox(
				this.Font,
				"Enregistrer un attribut",
				"Nouveau nom :",
				ref _mySt,
				false,
				null,
				"OK", "Cancel");

			// Cancel or a blank name stops without saving.
			if (boxResult == System.Windows.Forms.DialogResult.Cancel ||
				string.IsNullOrWhiteSpace(_mySt)) return;

			// A found record with a blank key is treated as "not found", and a new attribute is
			// built with this name and code "S". Otherwise the found record is overwritten.
			if (Globals.My.myOleDB.Attribut_GetRecord_by_Nom("S", _mySt, out cls_OLEDB.myAttribut))
			{
				var myColor = new cls_Color();

				if (string.IsNullOrWhiteSpace(cls_OLEDB.myAttribut._SystemKey))
				{
					cls_OLEDB.myAttribut._Nom = _mySt;
					cls_OLEDB.myAttribut._Code = "S";
				}

				// Color1, Color2 and Color3 hold the day, AM and PM colours, and
				// cbo_Attributs_SelectedIndexChanged reads them back in that order.
				myColor.ToHtml(cpColorBack._cpSelectedColor, out cls_OLEDB.myAttribut._Color1);
				myColor.ToHtml(cpColorBack_AM._cpSelectedColor, out cls_OLEDB.myAttribut._Color2);
				myColor.ToHtml(cpColorBack_PM._cpSelectedColor, out cls_OLEDB.myAttribut._Color3);

				// Style is a string of tags; for example, AM checked with a PM border gives
				// "{AM}{bPM}". The tags are distinct, so the Contains tests used when reading
				// cannot mistake "{bAM}" for "{AM}".
				cls_OLEDB.myAttribut._Style = "";
				cls_OLEDB.myAttribut._Style += chk_AM.Checked ? "{AM}" : "";
				cls_OLEDB.myAttribut._Style += chk_BorderAM.Checked ? "{bAM}" : "";
				cls_OLEDB.myAttribut._Style += chk_PM.Checked ? "{PM}" : "";
				cls_OLEDB.myAttribut._Style += chk_BorderPM.Checked ? "{bPM}" : "";

				// Only an addition reloads the list, since an update keeps the same name.
				if (string.IsNullOrWhiteSpace(cls_OLEDB.myAttribut._SystemKey))
				{
					cls_OLEDB.myAttribut._SystemKey = cls_SystemKey.NewKey();
					if (Globals.My.myOleDB.Attribut_AddRecord(cls_OLEDB.myAttribut)) Load_Attributs();
				}
				else
				{
					Globals.My.myOleDB.Attribut_UpdateRecord(cls_OLEDB.myAttribut);
				}
			}
		}

		/// <summary>
		/// Deletes the selected attribute after a Yes/No prompt whose default button is No.
		/// </summary>
		private void mnu_Attribut_Supprimer_Click(object sender, EventArgs e)
		{
			if (cbo_Attributs.SelectedIndex == -1) return;

			string str = cbo_Attributs.SelectedItem.ToString();

			string myErr = "Voulez-vous supprimer l'attribut [" + str + "] ?";

			System.Windows.Forms.DialogResult myResult = System.Windows.Forms.MessageBox.Show(
				myErr,
				Globals.My.App.Name,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button2);

			if (myResult == System.Windows.Forms.DialogResult.No) return;

			// A record found without a key is not deleted.
			if (Globals.My.myOleDB.Attribut_GetRecord_by_Nom("S", str, out cls_OLEDB.myAttribut))
			{
				if (string.IsNullOrWhiteSpace(cls_OLEDB.myAttribut._SystemKey)) return;

				if (Globals.My.myOleDB.Attribut_DeleteRecord(cls_OLEDB.myAttribut)) Load_Attributs();
			}
		}

		/// <summary>
		/// Refills the attribute list with the names stored under code "S", passing "%" as the name
		/// pattern. Clearing Items drops any selection, and the -1 guard in the selection handler
		/// then keeps it from loading an attribute.
		/// </summary>
		private void Load_Attributs()
		{
			string s;

			cbo_Attributs.Items.Clear();

			if (Globals.My.myOleDB.Attribut_GetRecords_like_Nom("S", "%", out cls_OLEDB.myAttributs))
			{
				if (cls_OLEDB.myAttributs != null)
				{
					for (int i = 0; i < cls_OLEDB.myAttributs.Count; i++)
					{
						s = "";
						s += cls_OLEDB.myAttributs[i]._Nom;

						cbo_Attributs.Items.Add(s);
					}
				}
			}
		}

		/// <summary>
		/// Applies a saved attribute: its three colours go to the pickers and its style tags to the
		/// four checkboxes.
		/// </summary>
		private void cbo_Attributs_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbo_Attributs.SelectedIndex == -1) return;

			string str = cbo_Attributs.SelectedItem.ToString();

			if (Globals.My.myOleDB.Attribut_GetRecord_by_Nom("S", str, out cls_OLEDB.myAttribut))
			{
				if (string.IsNullOrWhiteSpace(cls_OLEDB.myAttribut._SystemKey)) return;

				// ColorTranslator.FromHtml throws on text it cannot parse, and the catch falls
				// back to an empty Color.
				try { cpColorBack._cpSelectedColor = System.Drawing.ColorTranslator.FromHtml(cls_OLEDB.myAttribut._Color1); }
				catch (Exception) { cpColorBack._cpSelectedColor = new System.Drawing.Color(); }
				cpColorBack._PerformSelectColor();

				try { cpColorBack_AM._cpSelectedColor = System.Drawing.ColorTranslator.FromHtml(cls_OLEDB.myAttribut._Color2); }
				catch (Exception) { cpColorBack_AM._cpSelectedColor = new System.Drawing.Color(); }
				cpColorBack_AM._PerformSelectColor();

				try { cpColorBack_PM._cpSelectedColor = System.Drawing.ColorTranslator.FromHtml(cls_OLEDB.myAttribut._Color3); }
				catch (Exception) { cpColorBack_PM._cpSelectedColor = new System.Drawing.Color(); }
				cpColorBack_PM._PerformSelectColor();

				// Changing chk_AM and chk_PM here fires their CheckedChanged handlers, so the
				// half-day controls show or hide to match the attribute.
				chk_AM.Checked = cls_OLEDB.myAttribut._Style.Contains("{AM}");
				chk_BorderAM.Checked = cls_OLEDB.myAttribut._Style.Contains("{bAM}");
				chk_PM.Checked = cls_OLEDB.myAttribut._Style.Contains("{PM}");
				chk_BorderPM.Checked = cls_OLEDB.myAttribut._Style.Contains("{bPM}");
			}
		}

		/// <summary>
		/// Chooses the AM colour from the code. A code disables the AM picker, checks the AM border
		/// and applies the colour set for its first letter; the blank entry re-enables the picker
		/// and sets Transparent.
		/// </summary>
		private void cbo_AM_SelectedIndexChanged(object sender, EventArgs e)
		{
			string s;

			s = cbo_AM.SelectedItem.ToString();

			cpColorBack_AM.Enabled = string.IsNullOrWhiteSpace(s);

			if (!string.IsNullOrWhiteSpace(s))
			{
				chk_BorderAM.Checked = true;

				// For example, an entry starting with "Z" gives cColor_MauvePastel, "E" gives RGB
				// 221, 221, 255, and a letter not listed falls to the default.
				s = s.Substring(0, 1);
			}

			switch (s)
			{
				case "#":
					cpColorBack_AM._cpSelectedColor = cls_Color.cColor_VertPastel;
					break;
				case "R":
					cpColorBack_AM._cpSelectedColor = cls_Color.cColor_VertPastel;
					break;
				case "V":
					cpColorBack_AM._cpSelectedColor = cls_Color.cColor_VertPastel;
					break;
				case "Z":
					cpColorBack_AM._cpSelectedColor = cls_Color.cColor_MauvePastel;
					break;
				case "T":
					cpColorBack_AM._cpSelectedColor = cls_Color.cColor_OrangePastel;
					break;
				case "H":
					cpColorBack_AM._cpSelectedColor = cls_Color.cColor_JaunePastel;
					break;

				case "E":
					cpColorBack_AM._cpSelectedColor = System.Drawing.Color.FromArgb(221, 221, 255);
					break;
				case "M":
					cpColorBack_AM._cpSelectedColor = Color.White;
					break;
				case "D":
					cpColorBack_AM._cpSelectedColor = cls_Color.cColor_RougePastel;
					break;
				case "C":
					cpColorBack_AM._cpSelectedColor = cls_Color.cColor_RougePastel;
					break;
				
				default:
					cpColorBack_AM._cpSelectedColor = Color.Transparent;
					break;
			}
			cpColorBack_AM._PerformSelectColor();
		}

		/// <summary>
		/// Mirror of cbo_AM_SelectedIndexChanged, for the PM picker and border.
		/// </summary>
		private void cbo_PM_SelectedIndexChanged(object sender, EventArgs e)
		{
			string s;

			s = cbo_PM.SelectedItem.ToString();

			cpColorBack_PM.Enabled = string.IsNullOrWhiteSpace(s);

			if (!string.IsNullOrWhiteSpace(s))
			{
				chk_BorderPM.Checked = true;
				
				s = s.Substring(0, 1);
			}


			switch (s)
			{
				case "#":
					cpColorBack_PM._cpSelectedColor = cls_Color.cColor_VertPastel;
					break;
				case "R":
					cpColorBack_PM._cpSelectedColor = cls_Color.cColor_VertPastel;
					break;
				case "V":
					cpColorBack_PM._cpSelectedColor = cls_Color.cColor_VertPastel;
					break;
				case "Z":
					cpColorBack_PM._cpSelectedColor = cls_Color.cColor_MauvePastel;
					break;
				case "T":
					cpColorBack_PM._cpSelectedColor = cls_Color.cColor_OrangePastel;
					break;
				case "H":
					cpColorBack_PM._cpSelectedColor = cls_Color.cColor_JaunePastel;
					break;

				case "E":
					cpColorBack_PM._cpSelectedColor = System.Drawing.Color.FromArgb(221, 221, 255);
					break;
				case "M":
					cpColorBack_PM._cpSelectedColor = Color.White;
					break;
				case "D":
					cpColorBack_PM._cpSelectedColor = cls_Color.cColor_RougePastel;
					break;
				case "C":
					cpColorBack_PM._cpSelectedColor = cls_Color.cColor_RougePastel;
					break;
				
				default:
					cpColorBack_PM._cpSelectedColor = Color.Transparent;
					break;
			}
			cpColorBack_PM._PerformSelectColor();
		}

		/// <summary>
		/// Whole-day version of the code handler. It enables or disables cpColorBack and picks its
		/// colour but sets no border, and here "#" maps to cColor_RougePastel instead of the
		/// cColor_VertPastel used by the half-day lists.
		/// </summary>
		private void cbo_AMPM_SelectedIndexChanged(object sender, EventArgs e)
		{
			string s;

			s = cbo_AMPM.SelectedItem.ToString();

			cpColorBack.Enabled = string.IsNullOrWhiteSpace(s);

			if (!string.IsNullOrWhiteSpace(s))
			{
				s = s.Substring(0, 1);
			}


			switch (s)
			{
				case "#":
					cpColorBack._cpSelectedColor = cls_Color.cColor_RougePastel;
					break;
				case "R":
					cpColorBack._cpSelectedColor = cls_Color.cColor_VertPastel;
					break;
				case "V":
					cpColorBack._cpSelectedColor = cls_Color.cColor_VertPastel;
					break;
				case "Z":
					cpColorBack._cpSelectedColor = cls_Color.cColor_MauvePastel;
					break;
				case "T":
					cpColorBack._cpSelectedColor = cls_Color.cColor_OrangePastel;
					break;
				case "H":
					cpColorBack._cpSelectedColor = cls_Color.cColor_JaunePastel;
					break;

				case "E":
					cpColorBack._cpSelectedColor = System.Drawing.Color.FromArgb(221, 221, 255);
					break;
				case "M":
					cpColorBack._cpSelectedColor = Color.White;
					break;
				case "D":
					cpColorBack._cpSelectedColor = cls_Color.cColor_RougePastel;
					break;
				case "C":
					cpColorBack._cpSelectedColor = cls_Color.cColor_RougePastel;
					break;

				default:
					cpColorBack._cpSelectedColor = Color.Transparent;
					break;
			}
			cpColorBack._PerformSelectColor();
		}
    }
}
