/*
 * A search dialog for the calendar. The user picks a target in the drop-down and types text; OK or
 * Enter runs one or more database searches, which fill a sorted list with one formatted row per
 * record. Choosing a row, by double-click or by OK while the list has focus, looks up the record
 * by its key, redraws the week view at the record's start date and closes with OK. Each row hides
 * its type code and system key after a run of spaces, each field set off by character code 1, and
 * the double-click handler splits them back out. The chosen target index and search text live in
 * Globals.My, so the next opening shows them again. The constructor passes false to the main
 * form's alarm-timer status, and closing calls Set_Timer_Alarmes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telmetec.Dates;
using Telmetec.OLEDB;
using Telmetec.xControls;

namespace Calendar
{

	public class frm_Find : System.Windows.Forms.Form
	{
		// Provides support for event handler
		private IContainer components;

		// Initializes class
		public frm_Find()
		{
			// The matching Set_Timer_Alarmes call sits in this_FormClosed, which is hooked only in
			// frm_Find_Load, so the pair holds only for a form that gets loaded.
			Globals.My.frmMain.Set_Timer_Alarmes_Status(false);
			InitializeComponent();
		}

		// Clears resources
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Required for Designer
		// Note: May be modified by Designer
		// Process with caution
		private System.Windows.Forms.Button btn_Ok;
		private System.Windows.Forms.Button btn_Cancel;
		private Telmetec.xControls.xPanel xpa_Find;
		private Telmetec.xControls.xPanel xpa_Result;
		private System.Windows.Forms.ListBox lst_Result;
		private System.Windows.Forms.TextBox txt_Find;
		private System.Windows.Forms.Label lbl_Texte;
		private System.Windows.Forms.ComboBox cbo_Find;
		private System.Windows.Forms.Label lbl_Cible;
		private System.Windows.Forms.PictureBox pic_Find;

		// Note: Required for Designer
		// Note: May be modified by Designer
		// Process with caution
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calendar.frm_Find));
			this.btn_Ok = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.xpa_Result = new Telmetec.xControls.xPanel();
			this.lst_Result = new System.Windows.Forms.ListBox();
			this.xpa_Find = new Telmetec.xControls.xPanel();
			this.pic_Find = new System.Windows.Forms.PictureBox();
			this.txt_Find = new System.Windows.Forms.TextBox();
			this.lbl_Texte = new System.Windows.Forms.Label();
			this.cbo_Find = new System.Windows.Forms.ComboBox();
			this.lbl_Cible = new System.Windows.Forms.Label();
			this.xpa_Result.SuspendLayout();
			this.xpa_Find.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_Find)).BeginInit();
			this.SuspendLayout();
			//
			//btn_Ok
			//
			this.btn_Ok.BackColor = System.Drawing.SystemColors.Control;
			this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Ok.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_Ok.Location = new System.Drawing.Point(507, 16);
			this.btn_Ok.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Size = new System.Drawing.Size(133, 34);
			this.btn_Ok.TabIndex = 11;
			this.btn_Ok.Text = "OK";
			this.btn_Ok.UseVisualStyleBackColor = false;
			this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
			//
			//btn_Cancel
			//
			this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_Cancel.Location = new System.Drawing.Point(506, 61);
			this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(133, 34);
			this.btn_Cancel.TabIndex = 12;
			this.btn_Cancel.Text = "Annuler";
			this.btn_Cancel.UseVisualStyleBackColor = false;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			//
			//xpa_Result
			//
			this.xpa_Result._BackColor = System.Drawing.Color.Empty;
			this.xpa_Result._BackColorGradient = System.Drawing.Color.Empty;
			this.xpa_Result._BorderColor = System.Drawing.Color.Black;
			this.xpa_Result._BorderWidth = 1;
			this.xpa_Result._GradientAdjustIndexDark = 0.5f;
			this.xpa_Result._GradientAdjustIndexLight = 0.5f;
			this.xpa_Result._Image = null;
			this.xpa_Result._ImageTooltip = null;
			this.xpa_Result.BackColor = System.Drawing.Color.Transparent;
			this.xpa_Result.Controls.Add(this.lst_Result);
			this.xpa_Result.Location = new System.Drawing.Point(12, 115);
			this.xpa_Result.Name = "xpa_Result";
			this.xpa_Result.Size = new System.Drawing.Size(627, 295);
			this.xpa_Result.TabIndex = 14;
			//
			//lst_Result
			//
			this.lst_Result.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lst_Result.FormattingEnabled = true;
			this.lst_Result.ItemHeight = 20;
			this.lst_Result.Location = new System.Drawing.Point(16, 15);
			this.lst_Result.Name = "lst_Result";
			this.lst_Result.Size = new System.Drawing.Size(594, 264);
			this.lst_Result.Sorted = true;
			this.lst_Result.TabIndex = 1;
			//
			//xpa_Find
			//
			this.xpa_Find._BackColor = System.Drawing.Color.Empty;
			this.xpa_Find._BackColorGradient = System.Drawing.Color.Empty;
			this.xpa_Find._BorderColor = System.Drawing.Color.FromArgb(0, 0, 192);
			this.xpa_Find._BorderWidth = 1;
			this.xpa_Find._GradientAdjustIndexDark = 0.5f;
			this.xpa_Find._GradientAdjustIndexLight = 0.5f;
			this.xpa_Find._Image = null;
			this.xpa_Find._ImageTooltip = null;
			this.xpa_Find.BackColor = System.Drawing.Color.Transparent;
			this.xpa_Find.Controls.Add(this.pic_Find);
			this.xpa_Find.Controls.Add(this.txt_Find);
			this.xpa_Find.Controls.Add(this.lbl_Texte);
			this.xpa_Find.Controls.Add(this.cbo_Find);
			this.xpa_Find.Controls.Add(this.lbl_Cible);
			this.xpa_Find.Location = new System.Drawing.Point(12, 12);
			this.xpa_Find.Name = "xpa_Find";
			this.xpa_Find.Size = new System.Drawing.Size(482, 87);
			this.xpa_Find.TabIndex = 13;
			//
			//pic_Find
			//
			this.pic_Find.Image = (System.Drawing.Image)resources.GetObject("pic_Find.Image");
			this.pic_Find.Location = new System.Drawing.Point(24, 12);
			this.pic_Find.Name = "pic_Find";
			this.pic_Find.Size = new System.Drawing.Size(49, 50);
			this.pic_Find.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pic_Find.TabIndex = 5;
			this.pic_Find.TabStop = false;
			//
			//txt_Find
			//
			this.txt_Find.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_Find.Location = new System.Drawing.Point(167, 46);
			this.txt_Find.Name = "txt_Find";
			this.txt_Find.Size = new System.Drawing.Size(297, 27);
			this.txt_Find.TabIndex = 4;
			//
			//lbl_Texte
			//
			this.lbl_Texte.AutoSize = true;
			this.lbl_Texte.Location = new System.Drawing.Point(109, 52);
			this.lbl_Texte.Name = "lbl_Texte";
			this.lbl_Texte.Size = new System.Drawing.Size(43, 17);
			this.lbl_Texte.TabIndex = 3;
			this.lbl_Texte.Text = "Texte";
			//
			//cbo_Find
			//
			this.cbo_Find.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Find.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbo_Find.FormattingEnabled = true;
			this.cbo_Find.Location = new System.Drawing.Point(167, 10);
			this.cbo_Find.Name = "cbo_Find";
			this.cbo_Find.Size = new System.Drawing.Size(297, 28);
			this.cbo_Find.TabIndex = 2;
			this.cbo_Find.SelectedIndexChanged += new System.EventHandler(this.cbo_Find_SelectedIndexChanged);
			//
			//lbl_Cible
			//
			this.lbl_Cible.AutoSize = true;
			this.lbl_Cible.Location = new System.Drawing.Point(109, 16);
			this.lbl_Cible.Name = "lbl_Cible";
			this.lbl_Cible.Size = new System.Drawing.Size(39, 17);
			this.lbl_Cible.TabIndex = 1;
			this.lbl_Cible.Text = "Cible";
			//
			//frm_Find
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8.0F, 16.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(652, 424);
			this.ControlBox = false;
			this.Controls.Add(this.xpa_Result);
			this.Controls.Add(this.xpa_Find);
			this.Controls.Add(this.btn_Ok);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "frm_Find";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rechercher des données";
			this.Load += new System.EventHandler(this.frm_Find_Load);
			this.xpa_Result.ResumeLayout(false);
			this.xpa_Find.ResumeLayout(false);
			this.xpa_Find.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_Find)).EndInit();
			this.ResumeLayout(false);
		}

		private string cChar1 = Convert.ToChar(1).ToString();
		/// <summary>
		/// Holds "CBO_FIND", "TXT_FIND" or "LST_RESULT" for the control that last got focus, or ""
		/// before any; btn_Ok_Click reads it to choose between searching and showing a result.
		/// </summary>
		private string sFocus = "";

		private void this_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Globals.My.frmMain.Set_Timer_Alarmes();
		}
		private void frm_Find_Load(object sender, System.EventArgs e)
		{

			// Hooked here rather than in the constructor, so the alarm timer call runs on close
			// only for a form that was loaded.
			this.FormClosed += this_FormClosed;

			//***** Remplissage de la cible
			this.cbo_Find.Items.Clear();
			// Index order matters because SelectedIndex is restored from Globals.My.iFind_Text.
			// Item texts must match the cases in btn_Ok_Click exactly, and the separator text must
			// match cbo_Find_SelectedIndexChanged.
			this.cbo_Find.Items.Add("*");
			this.cbo_Find.Items.Add("--------------------------------------------------");
			//***** Evénement
			this.cbo_Find.Items.Add("Evénement");
			this.cbo_Find.Items.Add("Anniversaire");
			this.cbo_Find.Items.Add("Alarmes");
			this.cbo_Find.Items.Add("Attribut (événements)");
			this.cbo_Find.Items.Add("--------------------------------------------------");
			//***** Spécial
			this.cbo_Find.Items.Add("Spécial");
			this.cbo_Find.Items.Add("Attribut (spécial)");
			this.cbo_Find.Items.Add("--------------------------------------------------");
			//***** Journal
			this.cbo_Find.Items.Add("Journal");
			//***** Position initiale
			this.cbo_Find.SelectedIndex = Globals.My.iFind_Text;
			//***** Zone text
			this.txt_Find.Text = Globals.My.sFind_Text;
			// Setting SelectedIndex above raises cbo_Find_SelectedIndexChanged, which may enable
			// the list; the list is disabled again just below until a search finds rows.
			this.txt_Find.Select();
			//***** Position de l'image
			this.pic_Find.Top = (this.xpa_Find.ClientSize.Height - this.pic_Find.Height) / 2;
			//***** Liste des résultats
			this.lst_Result.Enabled = false;
			//***** Dans le cas où une touche est enclenchée
			this.KeyDown += this.frm_Find_KeyDown;
			//***** Dans le cas où l'on va double_cliquer dans la liste
			this.lst_Result.DoubleClick += this.lst_Result_DoubleClick;
			//***** KeyDown dans la zone texte
			this.txt_Find.KeyDown += this.txt_Find_KeyDown;
			//***** Si on atterrit dans le CBO
			this.cbo_Find.GotFocus += this.cbo_Find_GotFocus;
			//***** Si on atterrit dans le TXT
			this.txt_Find.GotFocus += this.txt_Find_GotFocus;
			//***** Si on atterrit dans le LST
			this.lst_Result.GotFocus += this.lst_Result_GotFocus;

		}

		private void cbo_Find_GotFocus(System.Object sender, System.EventArgs e)
		{
			this.sFocus = "CBO_FIND";
			btn_Ok.Text = "Rechercher";
		}
		private void txt_Find_GotFocus(System.Object sender, System.EventArgs e)
		{
			this.sFocus = "TXT_FIND";
			btn_Ok.Text = "Rechercher";
		}
		private void lst_Result_GotFocus(System.Object sender, System.EventArgs e)
		{
			this.sFocus = "LST_RESULT";
			btn_Ok.Text = "Afficher";
		}

		/// <summary>
		/// Reaches form level because KeyPreview is true, so Escape cancels from any control.
		/// </summary>
		private void frm_Find_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{

			switch (e.KeyCode)
			{

				case Keys.Escape:
					this.btn_Cancel_Click(sender, e);
					break;

			}

		}
		private void txt_Find_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{

			switch (e.KeyCode)
			{

				// Enter in the text box runs the search; Handled stops further processing of the
				// key.
				case Keys.Return:
					this.btn_Ok_Click(sender, e);
					e.Handled = true;
					break;

			}

		}

		private void btn_Cancel_Click(System.Object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void btn_Ok_Click(System.Object sender, System.EventArgs e)
		{

			// While the list has focus, the button reads "Afficher" and opens the selected row
			// instead of searching again.
			if (this.sFocus == "LST_RESULT")
			{
				this.lst_Result_DoubleClick(this.lst_Result, e);
				return;
			}


			// With no target chosen, focus goes back to the combo and nothing is searched.
			if (this.cbo_Find.SelectedIndex == -1)
			{
				this.cbo_Find.Select();
				return;
			}

			Globals.My.iFind_Text = this.cbo_Find.SelectedIndex;
			// '*' becomes '%', the LIKE wildcard, before being stored. For example, typing "réu*"
			// stores "réu%", and the next opening shows "réu%" in the box.
			Globals.My.sFind_Text = this.txt_Find.Text.Replace("*", "%");

			this.lst_Result.Items.Clear();

			// Matches on item text, so a separator item matches no case and leaves the list empty.
			switch (this.cbo_Find.SelectedItem.ToString())
			{
				// "*" covers events, birthdays and journals only, not alarms, specials or
				// attributes. The list is not cleared between the three calls, so their rows add
				// up.
				case "*":
					this.Find_Normal(Globals.My.sFind_Text);
					this.Find_Birthday(Globals.My.sFind_Text);
					this.Find_Journal(Globals.My.sFind_Text);
					break;
				case "Evénement":
					this.Find_Normal(Globals.My.sFind_Text);
					break;
				case "Anniversaire":
					this.Find_Birthday(Globals.My.sFind_Text);
					break;
				case "Alarmes":
					this.Find_Alarme(Globals.My.sFind_Text);
					break;
				case "Spécial":
					this.Find_Spécial(Globals.My.sFind_Text);
					break;
				case "Attribut (événements)":
					this.Find_Attribut_Event(Globals.My.sFind_Text);
					break;
				case "Attribut (spécial)":
					this.Find_Attribut_Spécial(Globals.My.sFind_Text);
					break;
				case "Journal":
					this.Find_Journal(Globals.My.sFind_Text);
					break;
			}

			this.txt_Find.Select();

			// The list is enabled only when rows exist, and the first row is selected so OK has a
			// target. Because the list is sorted and rows begin with DD-MM-YYYY, order follows day
			// then month as text: "02-03-2024" comes before "15-01-2023".
			this.lst_Result.Enabled = this.lst_Result.Items.Count > 0;
			if (this.lst_Result.Enabled)
			{
				this.lst_Result.SelectedIndex = 0;
			}

		}

		private void lst_Result_DoubleClick(System.Object sender, System.EventArgs e)
		{

			if (this.lst_Result.SelectedItem == null)
				return;

			// Row layout is visible text, 300 spaces, separator, type code, separator, key, so
			// sTemp[1] is the code and sTemp[2] the key.
			var sTemp = this.lst_Result.SelectedItem.ToString().Split(Convert.ToChar(cChar1));
			DateTime d;
			string s;

			switch (sTemp[1])
			{

				// Rows from Find_Normal, Find_Birthday, Find_Alarme and Find_Attribut_Event carry
				// the record's own _Code, so they open here only when that code is "E" or "B";
				// other codes fall through and nothing happens.
				case "E": // il s'agit d'un événement
				case "B": // il s'agit d'un anniversaire

					string systemKey = sTemp[2];
					if (Globals.My.myOleDB.Event_GetRecord_by_Key(systemKey, out cls_OLEDB.myEvent))
					{
						//***** Format de la date
						s = cls_Dates.Format_Date2String(cls_OLEDB.myEvent._DateStart, "DD-MMM-YYYY", false);
						//***** Conversion de type
						d = Convert.ToDateTime(s);
						// The start date is formatted as DD-MMM-YYYY and parsed back with
						// Convert.ToDateTime under the current culture before the week view is
						// redrawn.
						Globals.My.myDrawDates.Draw_Dates_Weeks(d, 1);
						//***** On quitte
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
						// The dialog closes only when the lookup succeeds; otherwise it stays open
						// with the same row selected.
						this.Close();
					}

					break;

				// Rows from both Find_Spécial and Find_Attribut_Spécial carry the fixed code "S".
				case "S": // événement spécial

					systemKey = sTemp[2];
					if (Globals.My.myOleDB.Special_GetRecord_by_Key(systemKey, out cls_OLEDB.mySpecial))
					{
						//***** Format de la date
						s = cls_Dates.Format_Date2String(cls_OLEDB.mySpecial._DateStart, "DD-MMM-YYYY", false);
						//***** Conversion de type
						d = Convert.ToDateTime(s);
						Globals.My.myDrawDates.Draw_Dates_Weeks(d, 1);

						this.DialogResult = System.Windows.Forms.DialogResult.OK;
						this.Close();
					}

					break;

				// Rows from Find_Journal carry the fixed code "J".
				case "J": // ce sont des Jounaux

					systemKey = sTemp[2];
					if (Globals.My.myOleDB.Journal_GetRecord_by_Key(systemKey, out cls_OLEDB.myJournal))
					{
						//***** Format de la date
						s = cls_Dates.Format_Date2String(cls_OLEDB.myJournal._DateStart, "DD-MMM-YYYY", false);
						//***** Conversion de type
						d = Convert.ToDateTime(s);
						Globals.My.myDrawDates.Draw_Dates_Weeks(d, 1);
						//***** On quitte
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
						this.Close();
					}

					break;

			}

		}

		/// <summary>
		/// Builds one row per matching event: date as DD-MM-YYYY, start time or "xx:xx" when blank,
		/// code, object, then the 300-space pad and the hidden code and key.
		/// </summary>
		private void Find_Normal(string sFind)
		{

			// Results land in the static cls_OLEDB.myFind_Events, which every event-type search
			// overwrites; nothing is added when the call returns false or the list is null.
			if (Globals.My.myOleDB.Event_FindRecords_like_Text(sFind, out cls_OLEDB.myFind_Events))
			{

				//***** On sort si rien trouvé
				if (cls_OLEDB.myFind_Events == null)
					return;

				for (int iL = 0; iL < cls_OLEDB.myFind_Events.Count; iL++)
				{

					string sTemp;
					sTemp = "";
					sTemp += cls_Dates.Format_Date2String(cls_OLEDB.myFind_Events[iL]._DateStart, "DD-MM-YYYY", false) + "  ";
					sTemp += (string.IsNullOrWhiteSpace(cls_OLEDB.myFind_Events[iL]._TimeStart) ? "xx:xx" : cls_OLEDB.myFind_Events[iL]._TimeStart) + "  ";
					sTemp += cls_OLEDB.myFind_Events[iL]._Code + "  ";
					sTemp += cls_OLEDB.myFind_Events[iL]._Objet + "  ";
					sTemp += new string(' ', 300) + cChar1;

					sTemp += cls_OLEDB.myFind_Events[iL]._Code + cChar1;
					sTemp += cls_OLEDB.myFind_Events[iL]._SystemKey;

					this.lst_Result.Items.Add(sTemp);

				}

			}

		}

		/// <summary>
		/// Same row layout as Find_Normal; only the query differs.
		/// </summary>
		private void Find_Birthday(string sFind)
		{

			if (Globals.My.myOleDB.Birthday_FindRecords_like_Text(sFind, out cls_OLEDB.myFind_Events))
			{

				//***** On sort si rien trouvé
				if (cls_OLEDB.myFind_Events == null)
					return;

				for (int iL = 0; iL < cls_OLEDB.myFind_Events.Count; iL++)
				{

					string sTemp;
					sTemp = "";
					sTemp += cls_Dates.Format_Date2String(cls_OLEDB.myFind_Events[iL]._DateStart, "DD-MM-YYYY", false) + "  ";
					sTemp += (string.IsNullOrWhiteSpace(cls_OLEDB.myFind_Events[iL]._TimeStart) ? "xx:xx" : cls_OLEDB.myFind_Events[iL]._TimeStart) + "  ";
					sTemp += cls_OLEDB.myFind_Events[iL]._Code + "  ";
					sTemp += cls_OLEDB.myFind_Events[iL]._Objet + "  ";
					sTemp += new string(' ', 300) + cChar1;

					sTemp += cls_OLEDB.myFind_Events[iL]._Code + cChar1;
					sTemp += cls_OLEDB.myFind_Events[iL]._SystemKey;

					this.lst_Result.Items.Add(sTemp);

				}

			}

		}

		/// <summary>
		/// Same row layout as Find_Normal, filled from the alarm query.
		/// </summary>
		private void Find_Alarme(string sFind)
		{

			if (Globals.My.myOleDB.Alarme_FindRecords_like_Text(sFind, out cls_OLEDB.myFind_Events))
			{

				//***** On sort si rien trouvé
				if (cls_OLEDB.myFind_Events == null)
					return;


				for (int iL = 0; iL < cls_OLEDB.myFind_Events.Count; iL++)
				{

					string sTemp;
					sTemp = "";
					sTemp += cls_Dates.Format_Date2String(cls_OLEDB.myFind_Events[iL]._DateStart, "DD-MM-YYYY", false) + "  ";
					sTemp += (string.IsNullOrWhiteSpace(cls_OLEDB.myFind_Events[iL]._TimeStart) ? "xx:xx" : cls_OLEDB.myFind_Events[iL]._TimeStart) + "  ";
					sTemp += cls_OLEDB.myFind_Events[iL]._Code + "  ";
					sTemp += cls_OLEDB.myFind_Events[iL]._Objet + "  ";
					sTemp += new string(' ', 300) + cChar1;

					sTemp += cls_OLEDB.myFind_Events[iL]._Code + cChar1;
					sTemp += cls_OLEDB.myFind_Events[iL]._SystemKey;

					this.lst_Result.Items.Add(sTemp);

				}

			}

		}

		/// <summary>
		/// Special records have no time or code column here, so rows show date and object and
		/// always carry "S".
		/// </summary>
		private void Find_Spécial(string sFind)
		{

			if (Globals.My.myOleDB.Special_FindRecords_by_Text(sFind, out cls_OLEDB.myFind_Specials))
			{

				//***** On sort si rien trouvé
				if (cls_OLEDB.myFind_Specials == null)
					return;

				for (int iL = 0; iL < cls_OLEDB.myFind_Specials.Count; iL++)
				{

					string sTemp;
					sTemp = "";
					sTemp += cls_Dates.Format_Date2String(cls_OLEDB.myFind_Specials[iL]._DateStart, "DD-MM-YYYY", false) + "  ";
					sTemp += cls_OLEDB.myFind_Specials[iL]._Objet + "  ";
					sTemp += new string(' ', 300) + cChar1;

					sTemp += "S" + cChar1;
					sTemp += cls_OLEDB.myFind_Specials[iL]._SystemKey;

					this.lst_Result.Items.Add(sTemp);

				}

			}

		}

		/// <summary>
		/// Same row layout as Find_Normal, from the event-attribute query; the hidden code is the
		/// record's _Code.
		/// </summary>
		private void Find_Attribut_Event(string sFind)
		{

			if (Globals.My.myOleDB.AttributEvent_FindRecords_like_Text(sFind, out cls_OLEDB.myFind_Events))
			{

				//***** On sort si rien trouvé
				if (cls_OLEDB.myFind_Events == null)
					return;


				for (int iL = 0; iL < cls_OLEDB.myFind_Events.Count; iL++)
				{

					string sTemp;
					sTemp = "";
					sTemp += cls_Dates.Format_Date2String(cls_OLEDB.myFind_Events[iL]._DateStart, "DD-MM-YYYY", false) + "  ";
					sTemp += (string.IsNullOrWhiteSpace(cls_OLEDB.myFind_Events[iL]._TimeStart) ? "xx:xx" : cls_OLEDB.myFind_Events[iL]._TimeStart) + "  ";
					sTemp += cls_OLEDB.myFind_Events[iL]._Code + "  ";
					sTemp += cls_OLEDB.myFind_Events[iL]._Objet + "  ";
					sTemp += new string(' ', 300) + cChar1;

					sTemp += cls_OLEDB.myFind_Events[iL]._Code + cChar1;
					sTemp += cls_OLEDB.myFind_Events[iL]._SystemKey;

					this.lst_Result.Items.Add(sTemp);

				}

			}

		}

		/// <summary>
		/// Same layout as Find_Spécial, from the special-attribute query, and also coded "S" so
		/// both open through the special lookup.
		/// </summary>
		private void Find_Attribut_Spécial(string sFind)
		{

			if (Globals.My.myOleDB.AttributSpecial_FindRecords_by_Text(sFind, out cls_OLEDB.myFind_Specials))
			{

				//***** On sort si rien trouvé
				if (cls_OLEDB.myFind_Specials == null)
					return;

				for (int iL = 0; iL < cls_OLEDB.myFind_Specials.Count; iL++)
				{

					string sTemp;
					sTemp = "";
					sTemp += cls_Dates.Format_Date2String(cls_OLEDB.myFind_Specials[iL]._DateStart, "DD-MM-YYYY", false) + "  ";
					sTemp += cls_OLEDB.myFind_Specials[iL]._Objet + "  ";
					sTemp += new string(' ', 300) + cChar1;

					sTemp += "S" + cChar1;
					sTemp += cls_OLEDB.myFind_Specials[iL]._SystemKey;

					this.lst_Result.Items.Add(sTemp);

				}

			}

		}

		/// <summary>
		/// Journal rows show the date and the journal _Text and carry "J".
		/// </summary>
		private void Find_Journal(string sFind)
		{

			if (Globals.My.myOleDB.Journal_FindRecords_by_Text(sFind, out cls_OLEDB.myFind_Journals))
			{

				//***** On sort si rien trouvé
				if (cls_OLEDB.myFind_Journals == null)
					return;

				for (int iL = 0; iL < cls_OLEDB.myFind_Journals.Count; iL++)
				{

					string sTemp;
					sTemp = "";
					sTemp += cls_Dates.Format_Date2String(cls_OLEDB.myFind_Journals[iL]._DateStart, "DD-MM-YYYY", false) + "  ";
					sTemp += cls_OLEDB.myFind_Journals[iL]._Text + "  ";
					sTemp += new string(' ', 300) + cChar1;

					sTemp += "J" + cChar1;
					sTemp += cls_OLEDB.myFind_Journals[iL]._SystemKey;

					this.lst_Result.Items.Add(sTemp);

				}

			}

		}

		/// <summary>
		/// A separator disables text, OK and list. Any other item enables all three, including the
		/// list even when it holds no rows.
		/// </summary>
		private void cbo_Find_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (this.cbo_Find.SelectedIndex == -1)
			{
				this.cbo_Find.Select();
				return;
			}
			bool b = !(this.cbo_Find.SelectedItem.ToString() == "--------------------------------------------------");
			this.txt_Find.Enabled = b;
			this.btn_Ok.Enabled = b;
			this.lst_Result.Enabled = b;
		}

	}

}
