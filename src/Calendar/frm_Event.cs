/*
 * Creates or edits one calendar event or anniversary, or a repeating series of events, and writes
 * it through Globals.My.myOleDB. frm_Event_Load chooses edit mode from the text of lbl_SystemKey,
 * reads that record into the shared static cls_OLEDB.myEvent, fills and lays out the controls, and
 * hooks keyboard, focus and color handlers. btn_Ok_Click validates the input, expands the
 * repetition into a list of dates, and matches each date against the series' stored occurrences to
 * update or add records; in series mode it then deletes the stored occurrences that were not
 * matched. btn_Delete_Click removes occurrences, and the attribute menu saves, applies and deletes
 * named color and style presets, with bAttribut_Load telling handlers whether a change comes from
 * code or from the user. The alarm timer is stopped in the constructor and restarted when the form
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telmetec;
using Telmetec.Colors;
using Telmetec.Dates;
using Telmetec.OLEDB;
using Telmetec.Errors;
using Telmetec.InputBox;
using Telmetec.xControls;

namespace Calendar
{
	public partial class frm_Event : Form
	{
		/// <summary>
		/// Set to true in the create branch of frm_Event_Load.
		/// </summary>
		private bool bRecord_New;
		/// <summary>
		/// Set to true in the edit branch of frm_Event_Load.
		/// </summary>
		private bool bRecord_Edit;
		/// <summary>
		/// True while a whole series is edited. It starts from Globals.My.Action_Occurrence, is set
		/// to true for a new record, and from the end of frm_Event_Load on it follows chk_Répéter
		/// through chk_Répéter_CheckedChanged. It decides whether lbl_Série is shown and whether
		/// btn_Ok_Click deletes the stored occurrences left unmatched.
		/// </summary>
		private bool bEdit_Série;
		/// <summary>
		/// While true, the style, color and attribute handlers leave the cbo_Attributs selection
		/// alone. While false, any manual style or color change sets the selection to -1, because
		/// the form no longer matches the chosen preset.
		/// </summary>
		private bool bAttribut_Load;

		/// <summary>
		/// Key of the record being edited. Empty means create mode, and btn_Ok_Click then adds
		/// records instead of reusing this key.
		/// </summary>
		string sModeEdit_SystemKey = "";
		/// <summary>
		/// Series id of the edited record, empty for a single event. btn_Ok_Click creates a new id
		/// here when repetition is on and none exists yet.
		/// </summary>
		string sModeEdit_SerieID = "";
        /// <summary>
        /// Holds one validation message per control. btn_Ok_Click runs a Validate call, reads
        /// Get_Error and stops at the first control that has a message. Handlers that hide controls
        /// clear their messages with string.Empty.
        /// </summary>
        cls_ErrorProvider errorProvider = new cls_ErrorProvider();

        /// <summary>
        /// Stops the alarm timer while the dialog is open. this_FormClosed restarts it, and so does
        /// btn_Cancel_Click before it closes the form.
        /// </summary>
        public frm_Event()
		{
            // arrêter le Timer des alarmes
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);
            InitializeComponent();
		}

        /// <summary>
        /// Attached in frm_Event_Load, so it runs on every close that follows a completed load: OK,
        /// Cancel, Delete or the window's close box.
        /// </summary>
        private void this_FormClosed(object sender, FormClosedEventArgs e)
        {
            // redémarrer le Timer des alarmes selon le paramétrage à 08h00
            Globals.My.frmMain.Set_Timer_Alarmes();
        }

        /// <summary>
        /// Decides between edit and create mode, fills every control from the stored record or from
        /// defaults, builds the alarm row layout, and hooks the handlers. It ends by running the
        /// toggle handlers directly so that panel visibility matches the loaded values.
        /// </summary>
        private void frm_Event_Load(System.Object sender, System.EventArgs e)
        {
            // Hooked here rather than in the designer, so the timer restart belongs to a form that
            // has finished loading.
            this.FormClosed += this_FormClosed;

            // Set before any control is filled, so the CheckedChanged and color handlers fired
            // while the record loads keep cbo_Attributs as it is. It goes back to false on the
            // last line of this method.
            bAttribut_Load = true;

            // The icon button opens a new frm_Icons as its dropdown form. The closing handler
            // copies the chosen glyph into lbl_Icon.
            xbtn_Icon._DropDownOpenForm = new frm_Icons();
            xbtn_Icon._DropDownFormClosing += new xSplitButton.DropDownFormClosingHandler(xbtn_Icon__DropDownFormClosing);

            // "TOUS" is compared ignoring case. Any other value, null included, gives false, which
            // means only the selected occurrence is being edited.
            bEdit_Série = (string.Compare(Globals.My.Action_Occurrence, "TOUS", true) == 0 ? true : false);

            sModeEdit_SystemKey = "";
            sModeEdit_SerieID = "";

            // Edit mode depends only on lbl_SystemKey.Text being non-empty. Its designer text is
            // not empty, so a caller opening the form for a new event must set it to an empty
            // string first.
            if (!string.IsNullOrEmpty(lbl_SystemKey.Text))
            {
                // mode modification
                sModeEdit_SystemKey = lbl_SystemKey.Text;

                // On success the record fills the shared static cls_OLEDB.myEvent. Everything else
                // in this method reads from it, and btn_Ok_Click later overwrites it field by
                // field as its record buffer. On failure a message is shown, but the key taken
                // from the label stays set, so the form continues in edit mode with whatever
                // myEvent already holds.
                if (Globals.My.myOleDB.Event_GetRecord_by_Key(sModeEdit_SystemKey, out Telmetec.OLEDB.cls_OLEDB.myEvent))
                {
                    // The key and series id come from the record that was read, not from the
                    // label.
                    sModeEdit_SystemKey = Telmetec.OLEDB.cls_OLEDB.myEvent._SystemKey;
                    sModeEdit_SerieID = Telmetec.OLEDB.cls_OLEDB.myEvent._SerieID;
                }
                else
                {
                    MessageBox.Show("Une erreur est survenue lors de la sélection des données",
                            Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            string sDate, sDate2, sDate3, sValue;
            string[] aParts;
            Color cColor;

            // Zero-padded day, weekday name and zero-padded month of the selected calendar date.
            // They become the "Chaque" choices, so the 5th of March gives the weekday name, "05 /
            // 03" and "05 du mois".
            sDate = Globals.My.dtCurrentSelectedDate.Day.ToString("00");
            sDate2 = cls_Dates.Nom_du_Jour(Globals.My.dtCurrentSelectedDate.DayOfWeek, true);
            sDate3 = Globals.My.dtCurrentSelectedDate.Month.ToString("00");

            sValue = "";

            // myEvent is read here in both modes. A blank _DateEnd puts the selected calendar date
            // in the end picker.
            if (string.IsNullOrWhiteSpace(cls_OLEDB.myEvent._DateEnd))
            {
                dtp_Date_Fin.Value = Globals.My.dtCurrentSelectedDate;
            }
            else
            {
                System.DateTime dt;

                // The date is rebuilt from three formatted parts of _DateEnd joined with "/" and
                // parsed by Convert.ToDateTime under the current culture.
                dt = Convert.ToDateTime(cls_Dates.Format_Date2String(cls_OLEDB.myEvent._DateEnd, "DD", false)
                        + "/" + cls_Dates.Format_Date2String(cls_OLEDB.myEvent._DateEnd, "MMM", false)
                        + "/" + cls_Dates.Format_Date2String(cls_OLEDB.myEvent._DateEnd, "YYYY", false));

                dtp_Date_Fin.Value = dt;
            }

            // The title is the same in both modes. Only the OK button text differs.
            this.Text = "Modification d'un événement";

            // The item texts "Evénement" and "Anniversaire" are compared as literals in several
            // handlers and in btn_Ok_Click, and they map to the stored codes "E" and "B". Setting
            // SelectedIndex fires cbo_Code_SelectedIndexChanged, which lays out the repeat row.
            cbo_Code.Items.Clear();
            cbo_Code.Items.Add("Evénement");
            cbo_Code.Items.Add("Anniversaire");
            cbo_Code.SelectedIndex = 0;

            cbo_Alarme.Items.Clear();
            // Offers 0 to 7 days before the event. cbo_Alarme keeps the default editable style, so
            // other numbers can be typed; btn_Ok_Click checks them with Convert.ToInt16.
            for (int i = 0; i < 8; i++)
            {
                cbo_Alarme.Items.Add(i.ToString());
            }
            cbo_Alarme.SelectedIndex = 0;

            // The alarm row is laid out in code. Each control is placed right after the one before
            // it with a 5 px gap, so a different label width moves the later controls along with
            // it.
            cbo_Alarme.Left = lbl_Alarme_prévenir.Left + lbl_Alarme_prévenir.Width + 5;
            lbl_Alarme_joursavant.Left = cbo_Alarme.Left + cbo_Alarme.Width + 5;

            pan_Alarme_Heure.Top = 1;
            // The hour panel spans the full height of pan_Alarme, so its boxes can share the
            // checkbox's Top.
            pan_Alarme_Heure.Height = pan_Alarme.Height;

            chk_Alarme_Heure.Top = lbl_Alarme_joursavant.Top;
            // The "(heure)" checkbox sits 30 px after "jour(s) avant", and pan_Alarme_Heure starts
            // at the checkbox's right edge.
            chk_Alarme_Heure.Left = lbl_Alarme_joursavant.Left + lbl_Alarme_joursavant.Width + 30;

            pan_Alarme_Heure.Left = chk_Alarme_Heure.Left + chk_Alarme_Heure.Width;

            lbl_Alarme_HH.Top = chk_Alarme_Heure.Top;
            txt_Alarme_HH.Top = chk_Alarme_Heure.Top;

            lbl_Alarme_MM.Top = chk_Alarme_Heure.Top;
            txt_Alarme_MM.Top = chk_Alarme_Heure.Top;

            // Inside the hour panel, the label starts at x 0 and the HH box follows after 5 px.
            // The ":" label and the MM box then follow with no gap.
            lbl_Alarme_HH.Left = 0;
            txt_Alarme_HH.Left = lbl_Alarme_HH.Left + lbl_Alarme_HH.Width + 5;

            lbl_Alarme_MM.Left = txt_Alarme_HH.Left + txt_Alarme_HH.Width;
            txt_Alarme_MM.Left = lbl_Alarme_MM.Left + lbl_Alarme_MM.Width;

            // The attribute list must be filled before the edit branch selects the stored
            // attribute by name.
            Load_Attributs();

            // "Tous les" repeats every N days, weeks, months or years. "Chaque" repeats on a
            // weekday, a day and month, or a day of the month. Setting index 0 fires
            // cbo_Répéter_SelectedIndexChanged, which shows the "Tous les" controls.
            cbo_Répéter.Items.Clear();
            cbo_Répéter.Items.Add("Tous les");
            cbo_Répéter.Items.Add("Chaque");
            cbo_Répéter.SelectedIndex = 0;

            cbo_Répéter_Chaque.Items.Clear();
            cbo_Répéter_Chaque.Items.Add(sDate2);
            cbo_Répéter_Chaque.Items.Add(sDate + " / " + sDate3);
            cbo_Répéter_Chaque.Items.Add(sDate + " du mois");
            // Left unselected. btn_Ok_Click then reports it through Validate_Text if "Chaque" is
            // used. Indices 0, 1 and 2 step by weeks, years and months in btn_Ok_Click, so the
            // order of these three items matters.
            cbo_Répéter_Chaque.SelectedIndex = -1;

            cbo_Répéter_Tous_Les.Items.Clear();
            cbo_Répéter_Tous_Les.Items.Add("jour");
            cbo_Répéter_Tous_Les.Items.Add("semaine");
            cbo_Répéter_Tous_Les.Items.Add("mois");
            cbo_Répéter_Tous_Les.Items.Add("année");
            // btn_Ok_Click and btn_Delete_Click switch on these exact texts to pick the step unit.
            cbo_Répéter_Tous_Les.SelectedIndex = -1;

            // Checking fires chk_Heures_CheckedChanged, which copies each time box's Tag back into
            // its Text.
            chk_Heures.Checked = true;

            var lstItems = new System.Collections.Generic.List<cls_ColorPicker.STRUCT_ColorPicker>();

            lbl_Durée.Text = "";

            if (!string.IsNullOrEmpty(sModeEdit_SystemKey))
            {
                // Edit branch: everything is filled from cls_OLEDB.myEvent.
                bRecord_Edit = true;

                btn_Ok.Text = "Modifier";
                btn_Delete.Enabled = true;
                btn_Delete.Visible = true;

                // A code other than "E" or "B" leaves cbo_Code unselected. btn_Ok_Click then
                // refuses to save until a code is chosen.
                switch (cls_OLEDB.myEvent._Code)
                {
                    case "E":
                        cbo_Code.SelectedIndex = cbo_Code.FindStringExact("Evénement");
                        break;
                    case "B":
                        cbo_Code.SelectedIndex = cbo_Code.FindStringExact("Anniversaire");
                        break;
                    default:
                        cbo_Code.SelectedIndex = -1;
                        break;
                }

                dtp_Date_Start.Value = Convert.ToDateTime(
                    cls_Dates.Format_Date2String(cls_OLEDB.myEvent._DateStart, "DD-MMM-YYYY", false));

                chk_Heures.Checked = true;

                // Split(':') on "09:30" gives "09" and "30". An empty time gives one empty part,
                // so aParts[1] throws IndexOutOfRangeException and the catch unchecks chk_Heures.
                aParts = cls_OLEDB.myEvent._TimeStart.Split(':');

                try
                {
                    txt_Date_Début_HH.Text = aParts[0];
                }
                catch ( Exception ex)
                {
                    chk_Heures.Checked = false;
                }

                try
                {
                    txt_Date_Début_MM.Text = aParts[1];
                }
                catch ( Exception ex)
                {
                    chk_Heures.Checked = false;
                }

                aParts = cls_OLEDB.myEvent._TimeEnd.Split(':');

                try
                {
                    txt_Date_Fin_HH.Text = aParts[0];
                }
                catch ( Exception ex)
                {
                    chk_Heures.Checked = false;
                }

                try
                {
                    txt_Date_Fin_MM.Text = aParts[1];
                }
                catch ( Exception ex)
                {
                    chk_Heures.Checked = false;
                }

                // If any part failed, all four boxes are cleared, so a half-read time is never
                // shown.
                if (!chk_Heures.Checked)
                {
                    txt_Date_Début_HH.Text = "";
                    txt_Date_Début_MM.Text = "";
                    txt_Date_Fin_HH.Text = "";
                    txt_Date_Fin_MM.Text = "";
                }

                // The Tags keep the loaded times. chk_Heures_CheckedChanged saves Text into Tag
                // when the box is unchecked and restores it when checked, so toggling Heures does
                // not lose the times.
                txt_Date_Début_HH.Tag = txt_Date_Début_HH.Text;
                txt_Date_Début_MM.Tag = txt_Date_Début_MM.Text;

                txt_Date_Fin_HH.Tag = txt_Date_Fin_HH.Text;
                txt_Date_Fin_MM.Tag = txt_Date_Fin_MM.Text;

                chk_Alarme_Heure.Checked = false;
                txt_Alarme_HH.Text = "";
                txt_Alarme_MM.Text = "";

                sDate2 = "";
                // _Alarm is written by btn_Ok_Click as "days" or "days,HH:MM". "2,07:30" gives
                // sDate "2" and sDate2 "07:30". For "2", aParts[1] throws, so sDate stays "2" and
                // sDate2 becomes "".
                sDate = cls_OLEDB.myEvent._Alarm;
                aParts = sDate.Split(',');

                try
                {
                    sDate = aParts[0];
                    sDate2 = aParts[1];
                }
                catch (Exception ex)
                {
                    sDate = cls_OLEDB.myEvent._Alarm;
                    sDate2 = "";
                }

                // An empty sDate2 splits into one empty part. The hour checkbox stays off, and the
                // MM lookup throws and is caught.
                aParts = sDate2.Split(':');

                chk_Alarme_Heure.Checked = string.IsNullOrWhiteSpace(sDate2) ? false : true;

                try
                {
                    txt_Alarme_HH.Text = aParts[0];
                }
                catch ( Exception ex)
                {
                    txt_Alarme_HH.Text = "";
                    chk_Alarme_Heure.Checked = false;
                }

                try
                {
                    txt_Alarme_MM.Text = aParts[1];
                }
                catch ( Exception ex)
                {
                    txt_Alarme_MM.Text = "";
                    chk_Alarme_Heure.Checked = false;
                }

                // A partly read alarm time is cleared completely, just like the event times.
                if (!chk_Alarme_Heure.Checked)
                {
                    txt_Alarme_HH.Text = "";
                    txt_Alarme_MM.Text = "";
                }

                txt_Objet.Text = cls_OLEDB.myEvent._Objet;
                txt_Info.Text = cls_OLEDB.myEvent._Info;

                try
                {
                    // ColorTranslator.FromHtml turns "#RRGGBB" or a color name into a Color. An
                    // empty string gives Color.Empty, and unreadable text throws and falls back to
                    // Color.Empty.
                    cColor = ColorTranslator.FromHtml(cls_OLEDB.myEvent._ColorText);
                }
                catch (Exception ex)
                {
                    cColor = Color.Empty;
                }

                // The text color is previewed in all three text boxes and given to the picker that
                // btn_Ok_Click reads when saving.
                txt_Objet.ForeColor = cColor;
                txt_Info.ForeColor = cColor;
                txt_URL.ForeColor = cColor;

                cp_ColorText._cpSelectedColor = cColor;

                try
                {
                    cColor = ColorTranslator.FromHtml(cls_OLEDB.myEvent._ColorBack);
                }
                catch (Exception ex)
                {
                    cColor = Color.Empty;
                }

                txt_Objet.BackColor = cColor;
                txt_Info.BackColor = cColor;
                txt_URL.BackColor = cColor;

                cp_ColorBack._cpSelectedColor = cColor;

                try
                {
                    cColor = ColorTranslator.FromHtml(cls_OLEDB.myEvent._ColorBorder);
                }
                catch (Exception ex)
                {
                    cColor = Color.Empty;
                }

                // The border color is only kept in its picker. It is visible only while
                // chk_Style_Bordure is checked.
                cp_ColorBorder._cpSelectedColor = cColor;

                // Each style is a token in _Style: {g} bold, {i} italic, {-} strikeout, {r}
                // rounded, {b} border. These are the same tokens btn_Ok_Click writes. Setting
                // Checked fires the font handlers, and since bAttribut_Load is true they leave the
                // attribute selection alone.
                chk_Style_Gras.Checked = cls_OLEDB.myEvent._Style.Contains("{g}");
                chk_Style_Italique.Checked = cls_OLEDB.myEvent._Style.Contains("{i}");
                chk_Style_Barré.Checked = cls_OLEDB.myEvent._Style.Contains("{-}");
                chk_Style_Arrondi.Checked = cls_OLEDB.myEvent._Style.Contains("{r}");
                chk_Style_Bordure.Checked = cls_OLEDB.myEvent._Style.Contains("{b}");

                bAttribut_Load = true;

                // A stored attribute name that no longer exists gives -1 and leaves nothing
                // selected. A match fires cbo_Attributs_SelectedIndexChanged, which applies that
                // preset's colors and styles over the values just loaded.
                cbo_Attributs.SelectedIndex = cbo_Attributs.FindStringExact(cls_OLEDB.myEvent._Attribut);

                // That handler resets bAttribut_Load to false when it finishes, so it is raised
                // again here for the rest of the load.
                bAttribut_Load = true;

                txt_URL.Text = cls_OLEDB.myEvent._Url;

                // A non-blank day count means the alarm is on. The handler is called directly
                // because CheckedChanged does not fire when the value stays the same.
                chk_Alarme.Checked = !string.IsNullOrWhiteSpace(sDate);
                chk_Alarme_CheckedChanged(sender, e);

                if (chk_Alarme.Checked)
                {
                    try
                    {
                        // FindString matches by prefix among "0" to "7". "10" matches none and
                        // gives -1, so the next block puts the typed text in the editable box
                        // instead.
                        cbo_Alarme.SelectedIndex = cbo_Alarme.FindString(sDate);
                    }
                    catch (Exception ex)
                    {
                        cbo_Alarme.SelectedIndex = -1;
                    }
                }

                if (cbo_Alarme.SelectedIndex == -1)
                {
                    cbo_Alarme.Text = sDate;
                }

                // _Icon is read as "font,char" followed by optional fore and back colors.
                // btn_Ok_Click writes only the font and the char, so parts 2 and 3 usually throw
                // and give Color.Empty.
                sValue = cls_OLEDB.myEvent._Icon;
                if (!string.IsNullOrWhiteSpace(sValue))
                {
                    aParts = null;

                    try
                    {
                        aParts = sValue.Split(',');
                        // The glyph is shown in a 10 pt font named by the first part.
                        lbl_Icon.Font = new Font(aParts[0], 10F, FontStyle.Regular);
                        lbl_Icon.Text = aParts[1];
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        cColor = ColorTranslator.FromHtml(aParts[2]);
                    }
                    catch (Exception ex)
                    {
                        cColor = Color.Empty;
                    }

                    lbl_Icon.ForeColor = cColor;

                    try
                    {
                        cColor = ColorTranslator.FromHtml(aParts[3]);
                    }
                    catch (Exception ex)
                    {
                        cColor = Color.Empty;
                    }

                    lbl_Icon.BackColor = cColor;
                }

                // The repetition is loaded only when the whole series is edited. When editing one
                // occurrence, chk_Répéter stays unchecked, so saving writes that date with an
                // empty _SerieID.
                if (bEdit_Série)
                {
                    // Voir les colonnes Extensiondata
                    sValue = cls_OLEDB.myEvent._CodeRepeat;
                    chk_Répéter.Checked = !string.IsNullOrWhiteSpace(sValue);

                    if (chk_Répéter.Checked)
                    {
                        try
                        {
                            // "Chaque,<item>" has two parts and selects a "Chaque" item. "Tous
                            // les,2,semaine" has three and fills the count box and the unit. The
                            // "Chaque" item text holds the date it was built from, so
                            // FindStringExact can return -1 when another date is selected in the
                            // calendar.
                            aParts = sValue.Split(',');
                            cbo_Répéter.SelectedIndex = cbo_Répéter.FindStringExact(aParts[0]);

                            if (aParts.Length == 2)
                            {
                                cbo_Répéter_Chaque.SelectedIndex = cbo_Répéter_Chaque.FindStringExact(aParts[1]);
                            }
                            else
                            {
                                txt_Répéter_Tous_Les.Text = aParts[1];
                                cbo_Répéter_Tous_Les.SelectedIndex = cbo_Répéter_Tous_Les.FindStringExact(aParts[2]);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any parse failure turns repetition off rather than leaving half of
                            // it filled.
                            chk_Répéter.Checked = false;
                        }
                    }
                }
            }

            // mode création
            else
            {
                // Create branch: defaults come from the current time and the selected calendar
                // date.
                bRecord_New = true;

                btn_Ok.Text = "Ajouter";
                btn_Delete.Enabled = false;
                btn_Delete.Visible = false;

                dtp_Date_Start.Value = Globals.My.dtCurrentSelectedDate;

                // Default times are now and now plus 30 minutes, so 23:50 gives an end of 00:20,
                // which Heures_Durée reads as 30 minutes.
                txt_Date_Début_HH.Text = DateTime.Now.Hour.ToString("00");
                txt_Date_Début_MM.Text = DateTime.Now.Minute.ToString("00");

                txt_Date_Fin_HH.Text = DateTime.Now.AddMinutes(30).Hour.ToString("00");
                txt_Date_Fin_MM.Text = DateTime.Now.AddMinutes(30).Minute.ToString("00");

                // Unchecking fires chk_Heures_CheckedChanged, which moves these default times into
                // the Tags and blanks the boxes.
                chk_Heures.Checked = false;

                // endroit où l'usager a cliqué
                if (!string.IsNullOrWhiteSpace(Globals.My.Planning_Selection.TimeStart) &&
                    !string.IsNullOrWhiteSpace(Globals.My.Planning_Selection.TimeEnd))
                {
                    chk_Heures.Checked = true;

                    // The times of the clicked planning cell are split the same way as stored
                    // times. Checking Heures first restores the defaults from the Tags, and the
                    // clicked times then overwrite them.
                    aParts = Globals.My.Planning_Selection.TimeStart.Split(':');

                    try
                    {
                        txt_Date_Début_HH.Text = aParts[0];
                    }
                    catch (Exception ex)
                    {
                        chk_Heures.Checked = false;
                    }

                    try
                    {
                        txt_Date_Début_MM.Text = aParts[1];
                    }
                    catch (Exception ex)
                    {
                        chk_Heures.Checked = false;
                    }

                    aParts = Globals.My.Planning_Selection.TimeEnd.Split(':');

                    try
                    {
                        txt_Date_Fin_HH.Text = aParts[0];
                    }
                    catch (Exception ex)
                    {
                        chk_Heures.Checked = false;
                    }

                    try
                    {
                        txt_Date_Fin_MM.Text = aParts[1];
                    }
                    catch (Exception ex)
                    {
                        chk_Heures.Checked = false;
                    }

                    if (!chk_Heures.Checked)
                    {
                        txt_Date_Début_HH.Text = "";
                        txt_Date_Début_MM.Text = "";
                        txt_Date_Fin_HH.Text = "";
                        txt_Date_Fin_MM.Text = "";
                    }
                }

                // With no planning selection the boxes are blank at this point, so the Tags become
                // empty and checking Heures later shows empty boxes.
                txt_Date_Début_HH.Tag = txt_Date_Début_HH.Text;
                txt_Date_Début_MM.Tag = txt_Date_Début_MM.Text;

                txt_Date_Fin_HH.Tag = txt_Date_Fin_HH.Text;
                txt_Date_Fin_MM.Tag = txt_Date_Fin_MM.Text;

                chk_Alarme_Heure.Checked = false;
                txt_Alarme_HH.Text = "";
                txt_Alarme_MM.Text = "";

                txt_Objet.Text = "";
                txt_Info.Text = "";
                txt_URL.Text = "";

                // chk_Répéter_CheckedChanged, called near the end of this method, replaces this
                // value with the state of chk_Répéter.
                bEdit_Série = true;
                chk_Répéter.Checked = false;

                // A new event starts with black text and no background or border color.
                // btn_Ok_Click turns an empty background into WhiteSmoke when saving.
                cp_ColorText._cpSelectedColor = Color.Black;
                cp_ColorBack._cpSelectedColor = Color.Empty;
                cp_ColorBorder._cpSelectedColor = Color.Empty;
            }

            // The toggle handlers called below can move the focus again: to cbo_Alarme when the
            // alarm is on, or to the repeat count when repetition is on.
            txt_Objet.Select();

            lbl_Durée.Text = Heures_Durée();

            // ---------------
            // Gestion du Tag
            // ---------------

            cbo_Répéter.KeyDown += frmEvent_KeyDown;
            // Every control hooked here sends Enter to btn_Ok_Click and Escape to btn_Cancel_Click
            // through frmEvent_KeyDown. Controls left out, such as dtp_Date_Start, cbo_Code and
            // cbo_Attributs, do not have these shortcuts.
            cbo_Répéter_Chaque.KeyDown += frmEvent_KeyDown;
            cbo_Répéter_Tous_Les.KeyDown += frmEvent_KeyDown;

            chk_Heures.KeyDown += frmEvent_KeyDown;

            txt_Date_Début_HH.KeyDown += frmEvent_KeyDown;
            txt_Date_Début_MM.KeyDown += frmEvent_KeyDown;

            txt_Date_Fin_HH.KeyDown += frmEvent_KeyDown;
            txt_Date_Fin_MM.KeyDown += frmEvent_KeyDown;

            txt_Objet.KeyDown += frmEvent_KeyDown;
            txt_Info.KeyDown += frmEvent_KeyDown;

            chk_Alarme.KeyDown += frmEvent_KeyDown;
            cbo_Alarme.KeyDown += frmEvent_KeyDown;

            chk_Répéter.KeyDown += frmEvent_KeyDown;
            txt_Répéter_Tous_Les.KeyDown += frmEvent_KeyDown;
            cbo_Répéter_Tous_Les.KeyDown += frmEvent_KeyDown;
            dtp_Date_Fin.KeyDown += frmEvent_KeyDown;

            chk_Style_Bordure.KeyDown += frmEvent_KeyDown;
            chk_Style_Gras.KeyDown += frmEvent_KeyDown;
            chk_Style_Italique.KeyDown += frmEvent_KeyDown;
            chk_Style_Barré.KeyDown += frmEvent_KeyDown;

            btn_Ok.KeyDown += frmEvent_KeyDown;
            btn_Cancel.KeyDown += frmEvent_KeyDown;

            xbtn_Attribut.KeyDown += frmEvent_KeyDown;

            txt_URL.KeyDown += frmEvent_KeyDown;

            txt_Alarme_HH.KeyDown += frmEvent_KeyDown;
            txt_Alarme_MM.KeyDown += frmEvent_KeyDown;

            // Catch Click on TextBox => Select All Text
            txt_Date_Début_HH.GotFocus += txt_GotFocus;
            // A focused box gets all its text selected, so typing replaces the old value.
            txt_Date_Début_MM.GotFocus += txt_GotFocus;

            txt_Date_Fin_HH.GotFocus += txt_GotFocus;
            txt_Date_Fin_MM.GotFocus += txt_GotFocus;

            txt_Objet.GotFocus += txt_GotFocus;
            txt_Info.GotFocus += txt_GotFocus;

            txt_Répéter_Tous_Les.GotFocus += txt_GotFocus;
            txt_URL.GotFocus += txt_GotFocus;

            // Gestion des heures
            txt_Date_Début_HH.LostFocus += txt_Date_Début_HH_LostFocus;
            // Leaving any of the four time boxes recomputes the duration label from all four.
            txt_Date_Début_MM.LostFocus += txt_Date_Début_MM_LostFocus;

            txt_Date_Fin_HH.LostFocus += txt_Date_Fin_HH_LostFocus;
            txt_Date_Fin_MM.LostFocus +=  txt_Date_Fin_MM_LostFocus;


            // The pickers report a choice through these events, which update the preview boxes and
            // clear the preset selection.
            cp_ColorBack._cpColorSelected += new xSplitButtonColorPicker.ColorSelectedHandler(cpColorBack_ColorSelected);
            cp_ColorText._cpColorSelected += new xSplitButtonColorPicker.ColorSelectedHandler(cpColorText_ColorSelected);
            cp_ColorBorder._cpColorSelected += new xSplitButtonColorPicker.ColorSelectedHandler(cpColorBorder_ColorSelected);

            // Gestion des bulles d'aide
            tipTool.SetToolTip(cp_ColorText, " Couleur du texte ");
            tipTool.SetToolTip(cp_ColorBack, " Couleur du fond ");

            // ----------------------------------------------------------------------
            // Initialisation des controles en fonction des options des sous-Modules
            // ----------------------------------------------------------------------

            chk_Style_Bordure_CheckedChanged(sender, e);
            // The handlers are run directly so that the border picker and the alarm, repeat and
            // alarm-hour panels match the loaded values even when no Checked change fired.
            chk_Alarme_CheckedChanged(sender, e);
            // This also sets bEdit_Série to chk_Répéter.Checked. It replaces the values set from
            // Action_Occurrence and in the create branch.
            chk_Répéter_CheckedChanged(sender, e);
            chk_Alarme_Heure_CheckedChanged(sender, e);

            // Set again here after the handlers above, since cbo_Code_SelectedIndexChanged sets
            // lbl_Série from an earlier bEdit_Série.
            lbl_Série.Visible = bEdit_Série;

            // 20/02/2015
            lbl_ColorBack.BackColor = cp_ColorBack._cpSelectedColor;
            // The swatch labels take the picker colors chosen above. In create mode the background
            // swatch gets Color.Empty.
            lbl_ColorText.BackColor = cp_ColorText._cpSelectedColor; 

            // From here on, a style or color change counts as a user edit and clears the chosen
            // attribute.
            bAttribut_Load = false;
        }

        /// <summary>
        /// OK copies the font and character from the shared Globals.My.oIcon into lbl_Icon at 10
        /// pt. Cancel leaves the label unchanged. The label colors are not touched.
        /// </summary>
        private void xbtn_Icon__DropDownFormClosing(object sender, xSplitButton.PropertyDropDownFormEventArgs e)
        {
            switch (e.DialogResult)
            {
                case DialogResult.OK:
                    lbl_Icon.Font = new Font(Globals.My.oIcon._Font, 10F, FontStyle.Regular);
                    lbl_Icon.Text = Globals.My.oIcon._Char;
                    break;
                case DialogResult.Cancel:
                    break;
                default:
                    return;
            }
        }

        private void Load_Icons()
        {
        }

        /// <summary>
        /// Reloads the attribute names that have code "E" into cbo_Attributs, in the order the
        /// query returns them. The list is cleared first, which clears the selection, so it can be
        /// called again after an attribute is added or deleted.
        /// </summary>
        private void Load_Attributs()
        {
            // --------------------------------
            // Gestion des attributs personnels
            // --------------------------------
            cbo_Attributs.Items.Clear();

            // The name pattern is "%". The results land in the shared cls_OLEDB.myAttributs, and a
            // null list adds nothing.
            if (Globals.My.myOleDB.Attribut_GetRecords_like_Nom("E", "%", out cls_OLEDB.myAttributs) && cls_OLEDB.myAttributs != null)
            {
                for (int i = 0; i < cls_OLEDB.myAttributs.Count; i++)
                {
                    string sValue = "";
                    sValue += cls_OLEDB.myAttributs[i]._Nom;

                    cbo_Attributs.Items.Add(sValue);
                }
            }
        }

        // ---------------
        // calcul de durée
        // ---------------
        private string Heures_Durée()
        {
            // Returns "" when any field is blank, any field is not numeric, or both times are
            // equal. Only the time of day counts: 09:15 to 10:45 gives "(durée = 01:30)", and an
            // end before the start is on the next day: 23:45 to 00:15 gives "(durée = 00:30)".
            // Only the hours and minutes of the span are shown.
            if (string.IsNullOrWhiteSpace(txt_Date_Début_HH.Text))
            {
                return "";
            }

            if (string.IsNullOrWhiteSpace(txt_Date_Début_MM.Text))
            {
                return "";
            }

            if (string.IsNullOrWhiteSpace(txt_Date_Fin_HH.Text))
            {
                return "";
            }

            if (string.IsNullOrWhiteSpace(txt_Date_Fin_MM.Text))
            {
                return "";
            }

            double hourStart, minuteStart, hourEnd, minuteEnd;
            // double.TryParse follows the current culture, so fractional input in a time box can
            // still give a duration.
            if (!double.TryParse(txt_Date_Début_HH.Text, out hourStart) || !double.TryParse(txt_Date_Début_MM.Text, out minuteStart)
                || !double.TryParse(txt_Date_Fin_HH.Text, out hourEnd) || !double.TryParse(txt_Date_Fin_MM.Text, out minuteEnd))
            {
                return "";
            }

            DateTime dt1, dt2;
            TimeSpan Delai;

            // Today's date is only a common base. Both times are placed on it so that subtracting
            // them gives the span.
            dt1 = DateTime.Today.Date;
            dt1 = dt1.AddHours(hourStart);
            dt1 = dt1.AddMinutes(minuteStart);

            dt2 = DateTime.Today.Date;
            dt2 = dt2.AddHours(hourEnd);
            dt2 = dt2.AddMinutes(minuteEnd);
            // An end earlier than the start moves to the next day, so 22:00 to 01:30 gives 03:30.
            if (DateTime.Compare(dt2, dt1) < 0)
            {
                dt2 = dt2.AddDays(1);
            }

            Delai = dt2 - dt1;

            // Equal start and end give an empty label rather than 00:00.
            if (DateTime.Compare(dt1, dt2) != 0)
            {
                return "(durée = " + Delai.Hours.ToString("00") + ":" + Delai.Minutes.ToString("00") + ")";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// This handler and the three after it are identical. Each recomputes the whole label, so
        /// the order in which the boxes are filled does not matter.
        /// </summary>
        private void txt_Date_Début_HH_LostFocus(object sender, EventArgs e)
        {
            lbl_Durée.Text = Heures_Durée();
        }

        private void txt_Date_Début_MM_LostFocus(System.Object sender, System.EventArgs e)
        {
            lbl_Durée.Text = Heures_Durée();
        }

        private void txt_Date_Fin_HH_LostFocus(System.Object sender, System.EventArgs e)
        {
            lbl_Durée.Text = Heures_Durée();
        }

        private void txt_Date_Fin_MM_LostFocus(System.Object sender, System.EventArgs e)
        {
            lbl_Durée.Text = Heures_Durée();
        }

        // ------------------------
        // Couleur du texte choisi
        // ------------------------
        private void cbo_Color_Texte_Click(object sender, System.EventArgs e)
        {
            var oCombo = (ComboBox)sender;

            var cColor = (Color)oCombo.SelectedItem;

            txt_Objet.ForeColor = cColor;
            txt_Info.ForeColor = cColor;
            txt_URL.ForeColor = cColor;
        }

        // ---------------------------------------------
        // Sélectionner tout le texte lors de l'activation
        // ---------------------------------------------
        private void txt_GotFocus(object sender, EventArgs e)
        {
            // Only TextBox and RichTextBox are handled. Focus events from other controls are
            // ignored.
            if (sender is TextBox)
            {
                var oTxt = (TextBox)sender;
                oTxt.Select(0, oTxt.TextLength);
            }
            else if (sender is RichTextBox)
            {
                var oTxt = (RichTextBox)sender;
                oTxt.Select(0, oTxt.TextLength);
            }
        }

        // -------------------
        // Click sur les heures
        // -------------------
        private void chk_Heures_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Showing and enabling the time panel follow the checkbox. The duration label is not
            // recomputed here, so it keeps its last text until a time box loses focus.
            pan_Heures.Enabled = chk_Heures.Checked;
            pan_Heures.Visible = pan_Heures.Enabled;

            if (pan_Heures.Enabled)
            {
                // "as string" gives null when a Tag holds no string, and a TextBox shows null Text
                // as empty.
                txt_Date_Début_HH.Text = txt_Date_Début_HH.Tag as string;
                txt_Date_Début_MM.Text = txt_Date_Début_MM.Tag as string;
                txt_Date_Fin_HH.Text = txt_Date_Fin_HH.Tag as string;
                txt_Date_Fin_MM.Text = txt_Date_Fin_MM.Tag as string;

                txt_Date_Début_HH.Select();
            }
            else
            {
                // Errors on hidden boxes are cleared, because btn_Ok_Click checks times only while
                // Heures is checked.
                errorProvider.Set_Error(txt_Date_Début_HH, string.Empty);
                errorProvider.Set_Error(txt_Date_Début_MM, string.Empty);

                errorProvider.Set_Error(txt_Date_Fin_HH, string.Empty);
                errorProvider.Set_Error(txt_Date_Fin_MM, string.Empty);

                // The current times are saved in the Tags before the boxes are blanked, so
                // checking Heures again restores them.
                txt_Date_Début_HH.Tag = txt_Date_Début_HH.Text;
                txt_Date_Début_MM.Tag = txt_Date_Début_MM.Text;

                txt_Date_Fin_HH.Tag = txt_Date_Fin_HH.Text;
                txt_Date_Fin_MM.Tag = txt_Date_Fin_MM.Text;

                txt_Date_Début_HH.Text = "";
                txt_Date_Début_MM.Text = "";
                txt_Date_Fin_HH.Text = "";
                txt_Date_Fin_MM.Text = "";
            }
        }

        // ---------------------
        // Checked - Répétition
        // ---------------------
        private void chk_Répéter_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The repeat panel appears only while repetition is on, and bEdit_Série follows it.
            pan_Repeat.Visible = chk_Répéter.Checked;
            pan_Repeat.Enabled = chk_Répéter.Checked;

            bEdit_Série = chk_Répéter.Checked;

            // lbl_Série is shown only for a repeated "Evénement", never for an anniversary. It
            // reads cbo_Code.SelectedItem, so a code must be selected when this runs.
            lbl_Série.Visible = (bEdit_Série && cbo_Code.SelectedItem.ToString() == "Evénement");

            if (chk_Répéter.Checked)
            {
                txt_Répéter_Tous_Les.Select();
            }

            // A leftover "missing unit" error is cleared whenever repetition is toggled.
            errorProvider.Set_Error(cbo_Répéter_Tous_Les, string.Empty);
        }

        // -------------------------------------------------------
        // Key Event for : TEXTBOX, COMBO, NUMERICUPDOWN, RICHTEXTBOX
        // -------------------------------------------------------
        public void frmEvent_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter saves through btn_Ok_Click and Escape cancels through btn_Cancel_Click. The
            // KeyEventArgs is passed on as the EventArgs.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (sender is TextBox)
                    {
                        TextBox oTxt = (TextBox)sender;
                        // Enter in the multi-line txt_Info inserts a new line instead of saving.
                        // The test uses the control's Name string, so renaming that control
                        // changes this behavior.
                        if (oTxt.Name == "txt_Info")
                        {
                            return;
                        }
                    }

                    btn_Ok_Click(sender, e);

                    break;

                case Keys.Escape:
                    btn_Cancel_Click(sender, e);
                    break;
            }
        }

        // -------------------
        // Clic sur le bouton
        // -------------------
        public void btn_Ok_Click(System.Object sender, System.EventArgs e)
        {
            // 20/02/2015
            errorProvider.Validate_Text(cbo_Code, true);
            // A missing code is detected by the selection index itself, not by the error message.
            if (cbo_Code.SelectedIndex == -1)
            {
                cbo_Code.Select();
                return;
            }

            // 10/02/2015 quelques contrôles sur les valeurs saisies des dates
            errorProvider.Validate_Text(txt_Objet, true);
            // The subject is checked before the times, so an empty subject is reported first even
            // when the times are also wrong.
            if (errorProvider.Get_Error(txt_Objet) != "")
            {
                txt_Objet.Select();
                return;
            }

            if (chk_Heures.Checked)
            {
                // 10/02/2015 quelques contrôles sur les valeurs saisies des dates
                errorProvider.Validate_Digit(txt_Date_Début_HH, txt_Date_Début_HH.Text);
                if (errorProvider.Get_Error(txt_Date_Début_HH) != "")
                {
                    txt_Date_Début_HH.Select();
                    return;
                }

                errorProvider.Validate_Digit(txt_Date_Début_MM, txt_Date_Début_MM.Text);
                if (errorProvider.Get_Error(txt_Date_Début_MM) != "")
                {
                    txt_Date_Début_MM.Select();
                    return;
                }

                errorProvider.Validate_Digit(txt_Date_Fin_HH, txt_Date_Fin_HH.Text);
                if (errorProvider.Get_Error(txt_Date_Fin_HH) != "")
                {
                    txt_Date_Fin_HH.Select();
                    return;
                }

                errorProvider.Validate_Digit(txt_Date_Fin_MM, txt_Date_Fin_MM.Text);
                if (errorProvider.Get_Error(txt_Date_Fin_MM) != "")
                {
                    txt_Date_Fin_MM.Select();
                    return;
                }
            }

            // Turning the alarm off also turns off its hour. Its handler then hides
            // pan_Alarme_Heure, and a hidden alarm time is neither validated nor saved.
            if (!chk_Alarme.Checked)
            {
                chk_Alarme_Heure.Checked = false;
            }

            if (chk_Alarme_Heure.Checked)
            {
                // 10/02/2015 quelques contrôles sur les valeurs saisies des heures
                errorProvider.Validate_Digit(txt_Alarme_HH, txt_Alarme_HH.Text);
                if (errorProvider.Get_Error(txt_Alarme_HH) != "")
                {
                    txt_Alarme_HH.Select();
                    return;
                }

                errorProvider.Validate_Digit(txt_Alarme_MM, txt_Alarme_MM.Text);
                if (errorProvider.Get_Error(txt_Alarme_MM) != "")
                {
                    txt_Alarme_MM.Select();
                    return;
                }
            }

            string sValue = cbo_Alarme.Text;

            string sAlarmDays, sHours;

            // Anniversaries skip the repetition checks, because they are saved as a single date.
            switch (cbo_Code.SelectedItem.ToString())
            {
                case "Anniversaire":
                    break;
                default:

                    // -------------------------
                    // Contrôle des répétitions
                    // -------------------------
                    if (chk_Répéter.Checked)
                    {
                        switch (cbo_Répéter.SelectedItem.ToString())
                        {
                            case "Chaque":
                                errorProvider.Validate_Text(cbo_Répéter_Chaque, true);
                                if (errorProvider.Get_Error(cbo_Répéter_Chaque) != "")
                                {
                                    cbo_Répéter_Chaque.Select();
                                    return;
                                }

                                break;
                            case "Tous les":
                                // "Tous les" needs a count that passes the digit check and a
                                // chosen unit. The count is checked first.
                                errorProvider.Validate_Digit(txt_Répéter_Tous_Les, txt_Répéter_Tous_Les.Text);
                                if (errorProvider.Get_Error(txt_Répéter_Tous_Les) != "")
                                {
                                    txt_Répéter_Tous_Les.Select();
                                    return;
                                }
                                else
                                {
                                    errorProvider.Validate_Text(cbo_Répéter_Tous_Les, true);
                                    if (errorProvider.Get_Error(cbo_Répéter_Tous_Les) != "")
                                    {
                                        cbo_Répéter_Tous_Les.Select();
                                        return;
                                    }
                                }

                                break;
                        }
                    }

                    break;
            }

            // ----------------------
            // Récupérer l'evénement
            // ----------------------

            sAlarmDays = "";

            // The old error on the day box is cleared before the new check.
            errorProvider.Set_Error(cbo_Alarme, string.Empty);

            if (chk_Alarme.Checked)
            {
                sAlarmDays = cbo_Alarme.Text;
                // vérifie 
                try
                {
                    // Convert.ToInt16 accepts values from -32768 to 32767 with an optional sign.
                    // Letters fail the digit check below, and "40000" passes it, which is why the
                    // extra message is set.
                    Convert.ToInt16(sAlarmDays);
                }
                catch (Exception ex)
                {
                    errorProvider.Validate_Digit(cbo_Alarme, cbo_Alarme.Text);
                    if (errorProvider.Get_Error(cbo_Alarme) == "")
                    {
                        // Digits too many for Int16 pass the digit check.
                        errorProvider.Set_Error(cbo_Alarme, "Entrez un nombre plus petit.");
                    }
                    if (errorProvider.Get_Error(cbo_Alarme) != "")
                    {
                        cbo_Alarme.Select();
                        return;
                    }
                }
            }

            sHours = "";

            // The alarm time is appended to _Alarm after a comma. Days "2" and time "07:30" give
            // "2,07:30", the form frm_Event_Load splits again.
            if (chk_Alarme_Heure.Checked)
            {
                // 10/02/2015 quelques contrôles sur les valeurs saisies des heures
                sHours = txt_Alarme_HH.Text + ":" + txt_Alarme_MM.Text;
            }

            var cColor = new cls_Color();
            string sForeColor, sBackColor, sBorderColor;

            // Empty colors become black text and a WhiteSmoke background. They are also written
            // back into the pickers, so the defaults show if a later step fails and the form stays
            // open.
            if (cp_ColorText._cpSelectedColor.IsEmpty)
            {
                cp_ColorText._cpSelectedColor = Color.Black;
            }

            if (cp_ColorBack._cpSelectedColor.IsEmpty)
            {
                cp_ColorBack._cpSelectedColor = Color.WhiteSmoke;
            }

            cColor.ToHtml(cp_ColorText._cpSelectedColor, out sForeColor);
            cColor.ToHtml(cp_ColorBack._cpSelectedColor, out sBackColor);

            // The border color is saved only while Bordure is checked. Otherwise "" is stored,
            // which frm_Event_Load reads back as Color.Empty.
            sBorderColor = "";
            if (chk_Style_Bordure.Checked)
            {
                cColor.ToHtml(cp_ColorBorder._cpSelectedColor, out sBorderColor);
            }

            string sIcon = "";

            // The chosen glyph is written into the shared Globals.My.oIcon. sIcon holds only
            // "font,char", so any icon colors are dropped on save.
            Globals.My.oIcon._Font = lbl_Icon.Font.Name;
            Globals.My.oIcon._Char = lbl_Icon.Text;

            if (!string.IsNullOrWhiteSpace(Globals.My.oIcon._Font) && !string.IsNullOrWhiteSpace(Globals.My.oIcon._Char))
            {
                sIcon = Globals.My.oIcon._Font + "," + Globals.My.oIcon._Char;
            }

            var qtyAdded = 0;
            int qtyUpdate = 0;
            int qtyDelete = 0;

            // The picker value can carry a time of day. Dates are compared through .Date in the
            // loop, so that time does not change how many dates are generated.
            var myDateStart = dtp_Date_Start.Value;

            DateTime myDateEnd;
            // Without repetition the end equals the start, which gives exactly one date.
            myDateEnd = chk_Répéter.Checked ? dtp_Date_Fin.Value : myDateStart;

            // Each return below restores the normal cursor with MouseNormal before leaving.
            Globals.My.App.MouseBuzy(true);

            System.Collections.Generic.List<DateTime> myDates = new System.Collections.Generic.List<DateTime>();

            if ((!chk_Répéter.Checked) || (cbo_Code.SelectedItem.ToString() == "Anniversaire"))
            {
                myDates.Add(myDateStart);
            }
            else
            {
                int qty;
                try
                {
                    // A blank or unparsable count gives a step of 1, and so does a count of 0 or
                    // less, which would not move the date.
                    qty = Convert.ToInt16(string.IsNullOrEmpty(txt_Répéter_Tous_Les.Text) ? "1" : txt_Répéter_Tous_Les.Text);
                }
                catch (Exception ex)
                {
                    qty = 1;
                }
                if (qty < 1)
                {
                    qty = 1;
                }

                // The do-while adds the start before testing, so at least one date is produced
                // even when the end is before the start. Start on the 1st, "Tous les" 2 semaine,
                // end on the 31st gives the 1st, 15th and 29th; the next step, 14 days later,
                // passes the end and stops.
                do
                {
                    myDates.Add(myDateStart);

                    switch (cbo_Répéter.SelectedItem.ToString())
                    {
                        case "Tous les":
                            switch (cbo_Répéter_Tous_Les.SelectedItem.ToString())
                            {
                                case "semaine":
                                    myDateStart = myDateStart.AddDays(7 * qty);
                                    break;
                                case "mois":
                                    // AddMonths clamps to the month's last day, and later steps
                                    // start from that day. A start on January 31 gives the last
                                    // day of February, then the 28th or 29th of the months after.
                                    myDateStart = myDateStart.AddMonths(qty);
                                    break;
                                case "année":
                                    myDateStart = myDateStart.AddYears(qty);
                                    break;
                                case "jour":
                                    myDateStart = myDateStart.AddDays(qty);
                                    break;
                            }

                            break;
                        case "Chaque":
                            // "Chaque" steps by its item index: 0, the weekday, adds 7×qty days;
                            // 1, day and month, adds qty years; 2, day of the month, adds qty
                            // months. qty comes from the "Tous les" count box even though that box
                            // is hidden in this mode.
                            switch (cbo_Répéter_Chaque.SelectedIndex)
                            {
                                case 0:
                                    myDateStart = myDateStart.AddDays(7 * qty);
                                    break;
                                case 1:
                                    myDateStart = myDateStart.AddYears(qty);
                                    break;
                                case 2:
                                    myDateStart = myDateStart.AddMonths(qty);
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                } while (DateTime.Compare(myDateStart.Date, myDateEnd.Date) <= 0);
            }

            // 16/02/2015
            string sStyle = "";
            // The tokens are written in the fixed order {b}{g}{i}{-}{r}. Readers test them with
            // Contains, so their order does not matter there.
            sStyle += (chk_Style_Bordure.Checked ? "{b}" : "");
            sStyle += (chk_Style_Gras.Checked ? "{g}" : "");
            sStyle += (chk_Style_Italique.Checked ? "{i}" : "");
            sStyle += (chk_Style_Barré.Checked ? "{-}" : "");
            sStyle += (chk_Style_Arrondi.Checked ? "{r}" : "");

            // The attribute's name is stored as text. It is empty when no preset is selected.
            string attribut = cbo_Attributs.Text;

            // A series id is created only when repetition is on and none exists yet. A single
            // event turned into a series gets a new id here, while an existing series keeps its
            // id.
            if (string.IsNullOrEmpty(sModeEdit_SerieID) && chk_Répéter.Checked)
            {
                // mode création
                sModeEdit_SerieID = cls_SystemKey.NewKey();
            }

            string serieID = sModeEdit_SerieID;

            // Dates are stored as "YYYYMMDD". Here myDateStart has already been moved by the loop,
            // so the start date is computed again from the picker below.
            var sDateStart = myDateStart.Year.ToString("0000") + myDateStart.Month.ToString("00") + myDateStart.Day.ToString("00");
            string sDateEnd = sDateStart;
            
            // 10/07/2016
            if (chk_Répéter.Checked)
            {
                // Every occurrence of a series stores the series' last date. A single event and an
                // anniversary end on their start date, which the birthdays' query reads.
                sDateEnd = dtp_Date_Fin.Value.Year.ToString("0000") + dtp_Date_Fin.Value.Month.ToString("00") + dtp_Date_Fin.Value.Day.ToString("00");
            }
            // sans répétition, et event anniversaire a toujours qu'une seule occurence
            else
            {
                sDateEnd = sDateStart;
            }

            // This code goes into the occurrence lookup below. The same mapping sets _Code inside
            // the loop.
            string sCode;

            // 16/02/2015
            if (cbo_Code.SelectedItem.ToString() == "Anniversaire")
            {
                sCode = "B";
            }
            else
            {
                sCode = "E";
            }

            // myDateStart is reset because the repeat loop moved it past the end. The lookup fills
            // myEvents with the stored records found for this start date, series id and code. Each
            // generated date is matched against that list, and whatever is left afterwards is
            // deleted in series mode.
            myDateStart = dtp_Date_Start.Value;
            sDateStart = myDateStart.Year.ToString("0000") + myDateStart.Month.ToString("00") + myDateStart.Day.ToString("00");
            Globals.My.myOleDB.Event_SelectSystemKey_by_Date_and_SerieID(sDateStart, serieID, sCode, out System.Collections.Generic.IList<cls_OLEDB.Struct_Event> myEvents);

            // The record being edited takes a date with no stored occurrence only when it is not one
            // of the stored occurrences itself (a single event, or one joining a new series), once.
            bool bEdit_Key_Free = myEvents == null || !System.Linq.Enumerable.Any(myEvents, f => f._SystemKey == sModeEdit_SystemKey);

            // Every date gets the same values except its start date and alarm date. The shared
            // cls_OLEDB.myEvent serves as the record buffer for each add or update.
            foreach (DateTime item in myDates)
            {
                sDateStart = item.Year.ToString("0000") + item.Month.ToString("00") + item.Day.ToString("00");

                string sHeure_from = "";
                string sHeure_to = "";

                // Times are stored exactly as typed, joined by ":". "9" and "5" give "9:5", since
                // the digit check adds no padding.
                if (chk_Heures.Checked)
                {
                    sHeure_from = txt_Date_Début_HH.Text + ":" + txt_Date_Début_MM.Text;
                    sHeure_to = txt_Date_Fin_HH.Text + ":" + txt_Date_Fin_MM.Text;
                }

                // alarme veille
                string sDateAlarm = "";

                // The alarm date is the occurrence date minus the day count, so an occurrence on
                // the 10th with 2 days gives the 8th, in "YYYYMMDD".
                if (!string.IsNullOrEmpty(sAlarmDays))
                {
                    var qtyAlarmDays = Convert.ToInt16(sAlarmDays);
                    DateTime dateAlarm = item.AddDays(-qtyAlarmDays);
                    sDateAlarm = dateAlarm.Year.ToString("0000") + dateAlarm.Month.ToString("00") + dateAlarm.Day.ToString("00");
                }

                // 17/02/2015 
                switch (cbo_Code.SelectedItem.ToString())
                {
                    case "Anniversaire":
                        cls_OLEDB.myEvent._Code = "B";
                        break;
                    case "Evénement":
                        cls_OLEDB.myEvent._Code = "E";
                        break;
                    default:
                        break;
                }

                // 16/02/2015
                cls_OLEDB.myEvent._SerieID = chk_Répéter.Checked ? serieID : string.Empty;
                cls_OLEDB.myEvent._Objet = txt_Objet.Text;
                cls_OLEDB.myEvent._Outlook = false;
                cls_OLEDB.myEvent._Info = txt_Info.Text;
                cls_OLEDB.myEvent._Url = txt_URL.Text;
                cls_OLEDB.myEvent._DateStart = sDateStart;
                cls_OLEDB.myEvent._TimeStart = sHeure_from;
                cls_OLEDB.myEvent._DateEnd = sDateEnd;
                cls_OLEDB.myEvent._TimeEnd = sHeure_to;

                var sData = "";

                // _CodeRepeat is "Tous les,2,semaine" or "Chaque,<item text>", the two shapes
                // frm_Event_Load tells apart by counting the parts. Which shape is written depends
                // on whether txt_Répéter_Tous_Les is visible.
                if (chk_Répéter.Checked)
                {
                    sData = sData + cbo_Répéter.Text + ",";
                    if (txt_Répéter_Tous_Les.Visible)
                    {
                        sData = sData + txt_Répéter_Tous_Les.Text + "," + cbo_Répéter_Tous_Les.Text;
                    }
                    else
                    {
                        sData += cbo_Répéter_Chaque.Text;
                    }
                }

                cls_OLEDB.myEvent._CodeRepeat = sData;

                cls_OLEDB.myEvent._ColorText = sForeColor;
                cls_OLEDB.myEvent._ColorBack = sBackColor;
                cls_OLEDB.myEvent._Style = sStyle;
                cls_OLEDB.myEvent._ColorBorder = sBorderColor;

                // _Alarm is "days" or "days,HH:MM". With the alarm off, both parts are empty.
                cls_OLEDB.myEvent._Alarm = sAlarmDays + (string.IsNullOrWhiteSpace(sHours) ? "" : "," + sHours);

                cls_OLEDB.myEvent._DateAlarm = sDateAlarm;

                cls_OLEDB.myEvent._Attribut = attribut;
                cls_OLEDB.myEvent._Icon = sIcon;

                // Event_SeekDate returns the index in myEvents of the stored occurrence with this
                // date, or -1. In edit mode a date with no stored match becomes -2 while the record
                // being edited is free, and that record is updated under its own key instead of a
                // new one being added.
                var iEvent = Globals.My.myOleDB.Event_SeekDate(myEvents, sDateStart);
                if ((iEvent == -1) && bEdit_Key_Free && (!string.IsNullOrWhiteSpace(sModeEdit_SystemKey)))
                {
                    iEvent = -2;
                }

                // Unmatched dates become new records with fresh keys. A failed add stops the save,
                // and records already written for earlier dates in this loop stay saved.
                if (iEvent == -1)
                {
                    cls_OLEDB.myEvent._SystemKey = cls_SystemKey.NewKey();

                    if (Globals.My.myOleDB.Event_AddRecord(cls_OLEDB.myEvent))
                    {
                        qtyAdded++;
                    }
                    else
                    {
                        Globals.My.App.MouseNormal();

                        MessageBox.Show("Une erreur est survenue lors de l'ajout des données.", "Zut, ça ne marche pas !",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        return;
                    }
                }
                else
                {
                    // The edited record's own key is used once. bEdit_Key_Free is then cleared, so
                    // later unmatched dates get new keys.
                    if (iEvent == -2)
                    {
                        cls_OLEDB.myEvent._SystemKey = sModeEdit_SystemKey;
                        bEdit_Key_Free = false;
                    }
                    else
                    {
                        cls_OLEDB.myEvent._SystemKey = myEvents[iEvent]._SystemKey;
                    }

                    if (Globals.My.myOleDB.Event_UpdateRecord(cls_OLEDB.myEvent))
                    {
                        qtyUpdate += 1;
                        if (iEvent != -2)
                        {
                            // A matched occurrence leaves myEvents, so it is not matched again and
                            // not deleted below. Event_SeekDate searches afresh each time, so the
                            // shifted indices do not matter.
                            myEvents.Remove(myEvents[iEvent]);
                        }
                    }
                    else
                    {
                        Globals.My.App.MouseNormal();
                        MessageBox.Show("Une erreur est survenue lors de la mise à jour des données.", "Zut, ça ne marche pas !",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }

            // 18/02/2015
            if (bEdit_Série)
            {
                try
                {
                    if (myEvents != null)
                    {
                        for (int i = 0; i < myEvents.Count; i++)
                        {
                            try
                            {
                                // The bool returned by Event_DeleteRecord is not checked here.
                                // Only an exception stops the loop.
                                Globals.My.myOleDB.Event_DeleteRecord(myEvents[i]);

                                qtyDelete += 1;
                            }
                            catch (Exception ex)
                            {
                                Globals.My.App.MouseNormal();

                                MessageBox.Show("Une erreur est survenue lors de la suppression des données.", "Zut, ça ne marche pas !",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            Globals.My.App.MouseNormal();

            // The summary lists added, updated and deleted counts in singular or plural form. It
            // is shown only when the messages option is on and something changed.
            if (Globals.My.Option_View_Messages)
            {
                sValue = "";

                if (qtyAdded > 0)
                {
                    if (qtyAdded > 1)
                    {
                        sValue = sValue + qtyAdded.ToString() + " événements ont été ajoutés.\n";
                    }
                    else
                    {
                        sValue = sValue + qtyAdded.ToString() + " événement a été ajouté.\n";
                    }
                }

                if (qtyUpdate > 0)
                {
                    if (qtyUpdate > 1)
                    {
                        sValue = sValue + qtyUpdate.ToString() + " événements ont été mis à jour.\n";
                    }
                    else
                    {
                        sValue = sValue + qtyUpdate.ToString() + " événement a été mis à jour.\n";
                    }
                }

                if (qtyDelete > 0)
                {
                    if (qtyDelete > 1)
                    {
                        sValue = sValue + qtyDelete.ToString() + " événements ont été supprimés.\n";
                    }
                    else
                    {
                        sValue = sValue + qtyDelete.ToString() + " événement a été supprimé.\n";
                    }
                }

                if (!string.IsNullOrEmpty(sValue))
                {
                    MessageBox.Show(sValue, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Close raises FormClosed, which restarts the alarm timer.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // ---------------------
        // Clic sur l'annulation
        // ---------------------
        public void btn_Cancel_Click(System.Object sender, System.EventArgs e)
        {
            // redémarrer le Timer des alarmes selon le paramétrage à 08h00
            Globals.My.frmMain.Set_Timer_Alarmes();

            // Closing also raises FormClosed, whose handler restarts the alarm timer a second
            // time.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // --------------
        // Supprimer
        // --------------
        private void btn_Delete_Click(System.Object sender, System.EventArgs e)
        {
            // Deletes stored occurrences whose dates fall between the calendar's selected date and
            // the repeat end date. The list of dates is built first, and confirmation is asked
            // afterwards.
            string sValue;
            int qtyDelete = 0;

            DateTime myDateFin;
            DateTime myDateStart;

            myDateStart = Globals.My.dtCurrentSelectedDate;
            // Without repetition the end equals the start, so the loop below yields one date.
            myDateFin = chk_Répéter.Checked ? dtp_Date_Fin.Value : myDateStart;

            Globals.My.App.MouseBuzy(true);

            System.Collections.Generic.List<DateTime> myDates = new System.Collections.Generic.List<DateTime>();

            // An anniversary uses only the selected date.
            if (cbo_Code.SelectedItem.ToString() == "Anniversaire")
            {
                myDates.Add(myDateStart);
            }
            else
            {
                int qty;
                try
                {
                    // As in btn_Ok_Click, a count of 0 or less steps by 1 like a blank one.
                    qty = Convert.ToInt16(string.IsNullOrEmpty(txt_Répéter_Tous_Les.Text) ? "1" : txt_Répéter_Tous_Les.Text);
                }
                catch (Exception ex)
                {
                    qty = 1;
                }
                if (qty < 1)
                {
                    qty = 1;
                }

                // "Tous les" steps by the chosen unit, and any other case steps one day at a time.
                // With "Chaque" every day up to the end date is tried, and only days that have a
                // stored occurrence are deleted.
                do
                {
                    myDates.Add(myDateStart);
                    if (chk_Répéter.Checked & cbo_Répéter.SelectedItem.ToString() == "Tous les")
                    {
                        switch (cbo_Répéter_Tous_Les.SelectedItem.ToString())
                        {
                            case "semaine":
                                myDateStart = myDateStart.AddDays(7 * qty);
                                break;
                            case "mois":
                                myDateStart = myDateStart.AddMonths(qty);
                                break;
                            case "année":
                                myDateStart = myDateStart.AddYears(qty);
                                break;
                            case "jour":
                                myDateStart = myDateStart.AddDays(qty);
                                break;
                        }
                    }
                    else
                    {
                        myDateStart = myDateStart.AddDays(1);
                    }
                } while (DateTime.Compare(myDateStart.Date, myDateFin.Date) <= 0);
            }

            sValue = "Voulez-vous supprimer cet événement ?";

            var xRep = MessageBox.Show(sValue, Globals.My.App.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (xRep == DialogResult.No)
            {
                return;
            }

            string serieId = sModeEdit_SerieID;

            System.Collections.Generic.IList<cls_OLEDB.Struct_Event> myEvents;

            string sDate = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") + Globals.My.dtCurrentSelectedDate.Day.ToString("00");
            // Without a series id, the edited record read by key forms a one-item list. That read
            // also replaces the shared cls_OLEDB.myEvent.
            if (string.IsNullOrWhiteSpace(sModeEdit_SerieID))
            {
                // pour BdD Firebird 2.5.3 et inférieur
                myEvents = new System.Collections.Generic.List<cls_OLEDB.Struct_Event>();

                if (Globals.My.myOleDB.Event_GetRecord_by_Key(sModeEdit_SystemKey, out cls_OLEDB.myEvent))
                {
                    myEvents.Add(cls_OLEDB.myEvent); 
                }
            }
            else
            {
                // 14/07/2016 pour BdD Firebird 3.0.1 spécifier l'accès à l'anniversaire / Evénement
                string sCode;
                if (cbo_Code.SelectedItem.ToString() == "Anniversaire")
                {
                    sCode = "B";
                }
                else
                {
                    sCode = "E";
                }

                // With a series id, the stored occurrences are looked up for the selected date,
                // series and code, the same lookup btn_Ok_Click uses.
                Globals.My.myOleDB.Event_SelectSystemKey_by_Date_and_SerieID(sDate, serieId, sCode, out myEvents);
            }         

            foreach (DateTime item in myDates)
            {
                sDate = item.Year.ToString("0000") + item.Month.ToString("00") + item.Day.ToString("00");
                // Dates with no stored occurrence are skipped. A failed delete stops the loop, and
                // occurrences already deleted stay deleted.
                int iEvent = Globals.My.myOleDB.Event_SeekDate(myEvents, sDate);
                if (iEvent != -1)
                {
                    if (Globals.My.myOleDB.Event_DeleteRecord(myEvents[iEvent]))
                    {
                        qtyDelete++;
                    }
                    else
                    {
                        Globals.My.App.MouseNormal();

                        MessageBox.Show("Une erreur est survenue lors de la suppression des données.", "Zut, ça ne marche pas !",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        return;
                    }
                }
            }

            Globals.My.App.MouseNormal();

            if (Globals.My.Option_View_Messages)
            {
                if (qtyDelete > 0)
                {
                    if (qtyDelete > 1)
                    {
                        sValue = qtyDelete.ToString() + " événements ont été supprimés.\n";
                    }
                    else
                    {
                        sValue = qtyDelete.ToString() + " événement a été supprimé.\n";
                    }
                }

                if (!string.IsNullOrEmpty(sValue))
                {
                    MessageBox.Show(sValue, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // ----------------------
        // Changement de répétition
        // ----------------------
        private void cbo_Répéter_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // A cleared selection changes nothing. The "Tous les" and "Chaque" controls share the
            // same spot in the panel, so only the set for the chosen mode is shown.
            if (cbo_Répéter.SelectedIndex == -1)
            {
                return;
            }

            // REPETER
            var sValue = cbo_Répéter.SelectedItem.ToString();

            // Errors on controls about to be hidden are cleared, so no stale mark remains.
            errorProvider.Set_Error(txt_Répéter_Tous_Les, string.Empty);
            errorProvider.Set_Error(cbo_Répéter_Tous_Les, string.Empty);
            errorProvider.Set_Error(cbo_Répéter_Chaque, string.Empty);

            bool visible;
            visible = (string.Compare(sValue, "Tous les", true) == 0);
            cbo_Répéter_Tous_Les.Enabled = visible;
            cbo_Répéter_Tous_Les.Visible = visible;

            txt_Répéter_Tous_Les.Enabled = visible;
            txt_Répéter_Tous_Les.Visible = visible;

            visible = (string.Compare(sValue, "Chaque", true) == 0 ? true : false);
            cbo_Répéter_Chaque.Enabled = visible;
            cbo_Répéter_Chaque.Visible = visible;
        }

        // -----------------------
        // Changement d'alarme
        // -----------------------
        private void chk_Alarme_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Turning the alarm on moves focus to the day count.
            pan_Alarme.Visible = chk_Alarme.Checked;
            pan_Alarme.Enabled = chk_Alarme.Checked;

            if (chk_Alarme.Checked)
            {
                cbo_Alarme.Select();
            }
        }

        // --------------------------
        // Changement gras / italique
        // --------------------------
        private void chk_Style_Gras_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Rebuilds the FontStyle from all three boxes, so the order of clicks does not matter:
            // Gras plus Barré gives Bold|Strikeout. Arrondi and Bordure do not change the font.
            FontStyle mStyle;
            mStyle = FontStyle.Regular;

            if (chk_Style_Gras.Checked)
            {
                mStyle |= FontStyle.Bold;
            }

            if (chk_Style_Italique.Checked)
            {
                mStyle |= FontStyle.Italic;
            }

            if (chk_Style_Barré.Checked)
            {
                mStyle |= FontStyle.Strikeout;
            }

            txt_Objet.Font = new Font(txt_Objet.Font.Name, txt_Objet.Font.Size, mStyle);
            // txt_Info takes txt_Objet's font name and size, which the designer sets to the same
            // 10.2 pt font.
            txt_Info.Font = new Font(txt_Objet.Font.Name, txt_Objet.Font.Size, mStyle);

            // A manual change means the form no longer matches the chosen preset.
            if (!bAttribut_Load)
            {
                cbo_Attributs.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Same as chk_Style_Gras_CheckedChanged. Each of the three style boxes recomputes the
        /// whole style.
        /// </summary>
        private void chk_Style_Italique_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            FontStyle mStyle;
            mStyle = FontStyle.Regular;

            if (chk_Style_Gras.Checked)
            {
                mStyle |= FontStyle.Bold;
            }

            if (chk_Style_Italique.Checked)
            {
                mStyle |= FontStyle.Italic;
            }

            if (chk_Style_Barré.Checked)
            {
                mStyle |= FontStyle.Strikeout;
            }

            txt_Objet.Font = new Font(txt_Objet.Font.Name, txt_Objet.Font.Size, mStyle);
            txt_Info.Font = new Font(txt_Objet.Font.Name, txt_Objet.Font.Size, mStyle);

            if (!bAttribut_Load)
            {
                cbo_Attributs.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Same as chk_Style_Gras_CheckedChanged, here for the strikeout box.
        /// </summary>
        private void chk_Style_Barré_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            FontStyle mStyle;
            mStyle = FontStyle.Regular;

            if (chk_Style_Gras.Checked)
            {
                mStyle |= FontStyle.Bold;
            }

            if (chk_Style_Italique.Checked)
            {
                mStyle |= FontStyle.Italic;
            }

            if (chk_Style_Barré.Checked)
            {
                mStyle |= FontStyle.Strikeout;
            }

            txt_Objet.Font = new Font(txt_Objet.Font.Name, txt_Objet.Font.Size, mStyle);
            txt_Info.Font = new Font(txt_Objet.Font.Name, txt_Objet.Font.Size, mStyle);

            if (!bAttribut_Load)
            {
                cbo_Attributs.SelectedIndex = -1;
            }
        }

        // --------------
        // Changement de couleur pour les attributs outlook
        // --------------
        private void chk_Style_Bordure_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The border picker is shown only while Bordure is checked. Each time the box becomes
            // checked, including the direct call near the end of frm_Event_Load, the border picker
            // takes the current text color.
            cp_ColorBorder.Visible = chk_Style_Bordure.Checked;
            if (chk_Style_Bordure.Checked)
            {
                cp_ColorBorder._cpSelectedColor = cp_ColorText._cpSelectedColor;
            }

            if (!bAttribut_Load)
            {
                cbo_Attributs.SelectedIndex = -1;
            }
        }

        // --------------
        // Couleur Fond 
        // --------------
        private void cpColorBack_ColorSelected(object sender, xSplitButtonColorPicker.ColorPickerEventArgs e)
        {
            // ---------------------------
            // Sélectionner la couleur.
            // ---------------------------
            xSplitButtonColorPicker.STRUCT_ColorPicker selected = e._Value;

            // The four listed picker types apply e._Color. Any other type returns without changing
            // anything.
            switch (selected.Type)
            {
                case  xSplitButtonColorPicker.ENUM_ColorPicker.color:
                case  xSplitButtonColorPicker.ENUM_ColorPicker.label:
                case  xSplitButtonColorPicker.ENUM_ColorPicker.none:
                case  xSplitButtonColorPicker.ENUM_ColorPicker.browse:

                    // The swatch label and the backgrounds of the three text boxes preview the
                    // chosen background color.
                    lbl_ColorBack.BackColor = e._Color;

                    txt_Objet.BackColor = e._Color;
                    txt_Info.BackColor = e._Color;
                    txt_URL.BackColor = e._Color;

                    if (!bAttribut_Load)
                    {
                        cbo_Attributs.SelectedIndex = -1;
                    }

                    break;
                default:
                    return;
            }
        }

        // ------------
        // Couleur Text
        // ------------
        private void cpColorText_ColorSelected(object sender, xSplitButtonColorPicker.ColorPickerEventArgs e)
        {
            // ---------------------------
            // Sélectionner la couleur.
            // ---------------------------
            xSplitButtonColorPicker.STRUCT_ColorPicker selected = e._Value;

            // Same pattern as cpColorBack_ColorSelected, but the color becomes the text color of
            // the three boxes.
            switch (selected.Type)
            {
                case  xSplitButtonColorPicker.ENUM_ColorPicker.color:
                case  xSplitButtonColorPicker.ENUM_ColorPicker.label:
                case  xSplitButtonColorPicker.ENUM_ColorPicker.none:
                case  xSplitButtonColorPicker.ENUM_ColorPicker.browse:

                    lbl_ColorText.BackColor = e._Color;

                    txt_Objet.ForeColor = e._Color;
                    txt_Info.ForeColor = e._Color;
                    txt_URL.ForeColor = e._Color;

                    if (!bAttribut_Load)
                    {
                        cbo_Attributs.SelectedIndex = -1;
                    }

                    break;
                default:
                    return;
            }
        }

        // ---------------
        // Couleur Bordure
        // ---------------
        private void cpColorBorder_ColorSelected(object sender, xSplitButtonColorPicker.ColorPickerEventArgs e)
        {
            // ---------------------------
            // Sélectionner la couleur.
            // ---------------------------
            xSplitButtonColorPicker.STRUCT_ColorPicker selected = e._Value;

            // The border has no preview here. The choice only clears the preset, and btn_Ok_Click
            // reads the color from the picker.
            switch (selected.Type)
            {
                case  xSplitButtonColorPicker.ENUM_ColorPicker.color:
                case  xSplitButtonColorPicker.ENUM_ColorPicker.label:
                case  xSplitButtonColorPicker.ENUM_ColorPicker.none:
                case xSplitButtonColorPicker.ENUM_ColorPicker.browse:
                    if (!bAttribut_Load)
                    {
                        cbo_Attributs.SelectedIndex = -1;
                    }
                    break;
                default:
                    return;
            }
        }

        // --------------
        // Changement de Code
        // --------------

        private void cbo_Code_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // "Evénement" shows every repeat control and then runs
            // cbo_Répéter_SelectedIndexChanged, so only the set for the chosen mode stays visible.
            // "Anniversaire" hides them and moves "jusqu'au :" to where cbo_Répéter was.
            if (cbo_Code.SelectedIndex == -1)
            {
                return;
            }

            // REPETER
            var sValue = cbo_Code.SelectedItem.ToString();

            switch (sValue)
            {
                case "Evénement":
                    cbo_Répéter.Enabled = true;
                    cbo_Répéter_Chaque.Enabled = true;
                    txt_Répéter_Tous_Les.Enabled = true;
                    cbo_Répéter_Tous_Les.Enabled = true;

                    cbo_Répéter.Visible = true;
                    cbo_Répéter_Chaque.Visible = true;
                    txt_Répéter_Tous_Les.Visible = true;
                    cbo_Répéter_Tous_Les.Visible = true;
                    
                    lbl_Jusque.AutoSize = false;
                    lbl_Jusque.Left = cbo_Répéter_Chaque.Left + cbo_Répéter_Chaque.Width + 5;

                    cbo_Répéter_SelectedIndexChanged(cbo_Répéter, e);

                    lbl_Série.Visible = bEdit_Série;
                    break;
                case "Anniversaire":
                    cbo_Répéter.Enabled = false;
                    cbo_Répéter_Chaque.Enabled = false;
                    txt_Répéter_Tous_Les.Enabled = false;
                    cbo_Répéter_Tous_Les.Enabled = false;

                    cbo_Répéter.Visible = false;
                    cbo_Répéter_Chaque.Visible = false;
                    txt_Répéter_Tous_Les.Visible = false;
                    cbo_Répéter_Tous_Les.Visible = false;

                    // With AutoSize on, the label shrinks to its text, so the end date picker
                    // placed below sits right after it.
                    lbl_Jusque.AutoSize = true;
                    lbl_Jusque.Left = cbo_Répéter.Left;

                    lbl_Série.Visible = false;

                    break;
                default:
                    break;
            }

            // The end date picker is placed 5 px after the label in both cases.
            dtp_Date_Fin.Left = lbl_Jusque.Left + lbl_Jusque.Width + 5;
        }

        // --------------
        // Gestion Attribut
        // --------------
        private void DropDownMenu_Attributs_Opening(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Deleting is offered only when some attribute text is showing.
            mnu_Attribut_Supprimer.Enabled = !string.IsNullOrWhiteSpace(cbo_Attributs.Text);
        }

        /// <summary>
        /// Saves the current colors and styles under a name typed by the user. An existing
        /// attribute with that name is overwritten, otherwise a new one is created.
        /// </summary>
        private void mnu_Attribut_Ajouter_Click(System.Object sender, System.EventArgs e)
        {
            string sValue = "";

            try
            {
                sValue = cbo_Attributs.Text;
            }
            catch (Exception ex)
            {
                if (cbo_Attributs.SelectedIndex != -1)
                {
                    sValue = cbo_Attributs.SelectedItem.ToString();
                }
            }

            var result = cls_InputBox.InputBox(this.Font,
                "Enregistrer un attribut",
                "Nouveau nom :", ref sValue, false, null, "OK", "Cancel");

            // Cancel or a blank name stops here without writing anything.
            if ((result == DialogResult.Cancel) || (string.IsNullOrWhiteSpace(sValue)))
                return;

            // The lookup fills the shared cls_OLEDB.myAttribut. A blank _SystemKey means no stored
            // attribute has this name, so the name and code "E" are set for a new one.
            if (Globals.My.myOleDB.Attribut_GetRecord_by_Nom("E", sValue, out cls_OLEDB.myAttribut))
            {
                var cColor = new cls_Color();

                if (string.IsNullOrWhiteSpace(cls_OLEDB.myAttribut._SystemKey))
                {
                    cls_OLEDB.myAttribut._Nom = sValue;
                    cls_OLEDB.myAttribut._Code = "E";
                }

                // 10/02/2015 test sur la couleur
                cColor.ToHtml(cp_ColorText._cpSelectedColor, out cls_OLEDB.myAttribut._Color1);

                cColor.ToHtml(cp_ColorBack._cpSelectedColor, out cls_OLEDB.myAttribut._Color2);

                cColor.ToHtml(cp_ColorBorder._cpSelectedColor, out cls_OLEDB.myAttribut._Color3);

                // Same tokens and order as the _Style built in btn_Ok_Click.
                cls_OLEDB.myAttribut._Style = "";
                cls_OLEDB.myAttribut._Style += (chk_Style_Bordure.Checked ? "{b}" : "");
                cls_OLEDB.myAttribut._Style += (chk_Style_Gras.Checked ? "{g}" : "");
                cls_OLEDB.myAttribut._Style += (chk_Style_Italique.Checked ? "{i}" : "");
                cls_OLEDB.myAttribut._Style += (chk_Style_Barré.Checked ? "{-}" : "");
                cls_OLEDB.myAttribut._Style += (chk_Style_Arrondi.Checked ? "{r}" : "");

                if (string.IsNullOrWhiteSpace(cls_OLEDB.myAttribut._SystemKey))
                {
                    cls_OLEDB.myAttribut._SystemKey = cls_SystemKey.NewKey();
                    // 
                    if (Globals.My.myOleDB.Attribut_AddRecord(cls_OLEDB.myAttribut))
                    {
                        // The list is reloaded only after an add, since an update keeps the same
                        // name.
                        Load_Attributs();
                    }
                }
                else
                {
                    // The selection below fires cbo_Attributs_SelectedIndexChanged when the index
                    // changes, which reads the attribute back and applies it again.
                    Globals.My.myOleDB.Attribut_UpdateRecord(cls_OLEDB.myAttribut);
                }

                // --------------------------
                // Recharger Comto Attributs
                // --------------------------
                cbo_Attributs.SelectedIndex = cbo_Attributs.FindStringExact(cls_OLEDB.myAttribut._Nom);
            }
        }

        private void mnu_Attribut_Supprimer_Click(System.Object sender, System.EventArgs e)
        {
            // Deletes the selected attribute after a Yes/No prompt whose default button is No. The
            // list is reloaded afterwards, which leaves nothing selected.
            if (cbo_Attributs.SelectedIndex == -1) return;

            string sValue;
            sValue = cbo_Attributs.SelectedItem.ToString();

            string sMsg;
            
            sMsg = "Voulez-vous supprimer l\'attribut [" + sValue + "] ?";

            var xRep = MessageBox.Show(sMsg, Globals.My.App.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (xRep == DialogResult.No)
            {
                 return;
            }

            if (Globals.My.myOleDB.Attribut_GetRecord_by_Nom("E", sValue, out cls_OLEDB.myAttribut))
            {
                // A blank key means the name has no stored record, so nothing is deleted.
                if (string.IsNullOrWhiteSpace(cls_OLEDB.myAttribut._SystemKey))
                {
                    return;
                }
                else
                {
                    if (Globals.My.myOleDB.Attribut_DeleteRecord(cls_OLEDB.myAttribut))
                    {
                        Load_Attributs();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the chosen preset: text, background and border colors, then the five style
        /// boxes. Names without a stored record are ignored.
        /// </summary>
        private void cbo_Attributs_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cbo_Attributs.SelectedIndex == -1)
            {
                return;
            }

            string sValue = cbo_Attributs.SelectedItem.ToString();

            if (Globals.My.myOleDB.Attribut_GetRecord_by_Nom("E", sValue, out cls_OLEDB.myAttribut))
            {
                if (string.IsNullOrWhiteSpace(cls_OLEDB.myAttribut._SystemKey))
                {
                    return;
                }

                // Raised so that the handlers fired by these changes do not clear the very
                // selection being applied. It goes back to false at the end, even when this runs
                // during frm_Event_Load.
                bAttribut_Load = true;

                try
                {
                    cp_ColorText._cpSelectedColor = ColorTranslator.FromHtml(cls_OLEDB.myAttribut._Color1);
                }
                catch (Exception ex)
                {
                    cp_ColorText._cpSelectedColor = Color.Empty;
                }
                // _PerformSelectColor is called after each assignment, so the picker applies the
                // new value, the same pairing mnu_Attribut_Clear_Click uses.
                cp_ColorText._PerformSelectColor();

                try
                {
                    cp_ColorBack._cpSelectedColor = ColorTranslator.FromHtml(cls_OLEDB.myAttribut._Color2);
                }
                catch (Exception ex)
                {
                    cp_ColorBack._cpSelectedColor = Color.Empty;
                }
                cp_ColorBack._PerformSelectColor();

                try
                {
                    cp_ColorBorder._cpSelectedColor = ColorTranslator.FromHtml(cls_OLEDB.myAttribut._Color3);
                }
                catch (Exception ex)
                {
                    cp_ColorBorder._cpSelectedColor = Color.Empty;
                }
                cp_ColorBorder._PerformSelectColor();

                // 10/02/2015 Gestion des contrôles
                chk_Style_Gras.Checked = cls_OLEDB.myAttribut._Style.Contains("{g}");
                chk_Style_Italique.Checked = cls_OLEDB.myAttribut._Style.Contains("{i}");
                chk_Style_Barré.Checked = cls_OLEDB.myAttribut._Style.Contains("{-}");
                chk_Style_Arrondi.Checked = cls_OLEDB.myAttribut._Style.Contains("{r}");
                chk_Style_Bordure.Checked = cls_OLEDB.myAttribut._Style.Contains("{b}");

                bAttribut_Load = false;
            }
        }

        private void mnu_Attribut_Clear_Click(object sender, EventArgs e)
        {
            // The defaults match the ones btn_Ok_Click uses for empty colors: WhiteSmoke
            // background, black text, no border color. bAttribut_Load is not raised here, so the
            // handlers fired by these changes clear the attribute selection.
            cp_ColorBack._cpSelectedColor = Color.WhiteSmoke;
            cp_ColorBack._PerformSelectColor();

            cp_ColorText._cpSelectedColor = Color.Black;
            cp_ColorText._PerformSelectColor();

            cp_ColorBorder._cpSelectedColor = Color.Empty;
            cp_ColorBorder._PerformSelectColor();

            // 10/02/2015 Gestion des contrôles
            chk_Style_Gras.Checked = false;
            chk_Style_Italique.Checked = false;
            chk_Style_Barré.Checked = false;
            chk_Style_Arrondi.Checked = false;
            chk_Style_Bordure.Checked = false;
        }

        // ==========================================================
        //  Lien vers une URL
        // ==========================================================
        private void lnk_Url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The URL box text is passed to Globals.My.App.RunCommand as it is, with no check that
            // it is filled.
            Globals.My.App.RunCommand(txt_URL.Text, "", "", System.Diagnostics.ProcessWindowStyle.Normal, true, true);
        }

        // ==========================================================
        //  Style Arrondi
        // ==========================================================
        private void chk_Style_Arrondi_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Rounding has no preview in this form. It is saved as {r}, so ticking the box only
            // clears the preset.
            if (!bAttribut_Load)
            {
                cbo_Attributs.SelectedIndex = -1;
            }
        }

        // ==========================================================
        //  Alarme - Heure
        // ==========================================================
        private void chk_Alarme_Heure_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Only visibility changes. Hidden alarm times keep their text, and btn_Ok_Click
            // ignores them while the box is unchecked.
            pan_Alarme_Heure.Visible = chk_Alarme_Heure.Checked;
        }
    }
}
