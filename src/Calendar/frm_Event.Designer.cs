namespace Calendar
{
	partial class frm_Event
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Event));
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.txt_Objet = new System.Windows.Forms.TextBox();
            this.tipTool = new System.Windows.Forms.ToolTip(this.components);
            this.lbl_I = new System.Windows.Forms.Label();
            this.lbl_SystemKey = new System.Windows.Forms.Label();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.lbl_Objet = new System.Windows.Forms.Label();
            this.lbl_Série = new System.Windows.Forms.Label();
            this.DropDownMenu_Attributs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Attribut_Ajouter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Attribut_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Attribut_Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu_Outlook = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.privéToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbo_Code = new System.Windows.Forms.ComboBox();
            this.txt_Info = new System.Windows.Forms.TextBox();
            this.txt_URL = new System.Windows.Forms.TextBox();
            this.lnk_Url = new System.Windows.Forms.LinkLabel();
            this.lbl_DateStart = new System.Windows.Forms.Label();
            this.dtp_Date_Start = new System.Windows.Forms.DateTimePicker();
            this.cmnu_Icon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ajouterUnSymbôleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supprimerCeSymbôleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_Icon = new System.Windows.Forms.Label();
            this.xbtn_Icon = new Telmetec.xControls.xSplitButtonColorPicker();
            this.xPanel3 = new Telmetec.xControls.xPanel();
            this.pan_Alarme = new System.Windows.Forms.Panel();
            this.chk_Alarme_Heure = new System.Windows.Forms.CheckBox();
            this.pan_Alarme_Heure = new System.Windows.Forms.Panel();
            this.lbl_Alarme_MM = new System.Windows.Forms.Label();
            this.txt_Alarme_MM = new System.Windows.Forms.TextBox();
            this.txt_Alarme_HH = new System.Windows.Forms.TextBox();
            this.lbl_Alarme_HH = new System.Windows.Forms.Label();
            this.lbl_Alarme_joursavant = new System.Windows.Forms.Label();
            this.cbo_Alarme = new System.Windows.Forms.ComboBox();
            this.lbl_Alarme_prévenir = new System.Windows.Forms.Label();
            this.xPanel4 = new Telmetec.xControls.xPanel();
            this.chk_Heures = new System.Windows.Forms.CheckBox();
            this.chk_Répéter = new System.Windows.Forms.CheckBox();
            this.chk_Alarme = new System.Windows.Forms.CheckBox();
            this.pan_Repeat = new System.Windows.Forms.Panel();
            this.lbl_Jusque = new System.Windows.Forms.Label();
            this.txt_Répéter_Tous_Les = new System.Windows.Forms.TextBox();
            this.cbo_Répéter = new System.Windows.Forms.ComboBox();
            this.dtp_Date_Fin = new System.Windows.Forms.DateTimePicker();
            this.cbo_Répéter_Tous_Les = new System.Windows.Forms.ComboBox();
            this.cbo_Répéter_Chaque = new System.Windows.Forms.ComboBox();
            this.xPanel2 = new Telmetec.xControls.xPanel();
            this.cp_ColorBorder = new Telmetec.xControls.xSplitButtonColorPicker();
            this.chk_Style_Bordure = new System.Windows.Forms.CheckBox();
            this.chk_Style_Arrondi = new System.Windows.Forms.CheckBox();
            this.chk_Style_Barré = new System.Windows.Forms.CheckBox();
            this.chk_Style_Italique = new System.Windows.Forms.CheckBox();
            this.chk_Style_Gras = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pan_Heures = new System.Windows.Forms.Panel();
            this.lbl_Durée = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Date_Fin_MM = new System.Windows.Forms.TextBox();
            this.txt_Date_Fin_HH = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Date_Début_MM = new System.Windows.Forms.TextBox();
            this.txt_Date_Début_HH = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.xPanel1 = new Telmetec.xControls.xPanel();
            this.lbl_ColorText = new System.Windows.Forms.Label();
            this.cp_ColorText = new Telmetec.xControls.xSplitButtonColorPicker();
            this.lbl_ColorBack = new System.Windows.Forms.Label();
            this.xbtn_Attribut = new Telmetec.xControls.xSplitButton();
            this.cbo_Attributs = new System.Windows.Forms.ComboBox();
            this.cp_ColorBack = new Telmetec.xControls.xSplitButtonColorPicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.DropDownMenu_Attributs.SuspendLayout();
            this.cmnu_Outlook.SuspendLayout();
            this.cmnu_Icon.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.pan_Alarme.SuspendLayout();
            this.pan_Alarme_Heure.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.pan_Repeat.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.pan_Heures.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cancel.Location = new System.Drawing.Point(740, 547);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(133, 34);
            this.btn_Cancel.TabIndex = 15;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Ok.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Ok.Location = new System.Drawing.Point(602, 547);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(133, 34);
            this.btn_Ok.TabIndex = 14;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // txt_Objet
            // 
            this.txt_Objet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Objet.Location = new System.Drawing.Point(393, 57);
            this.txt_Objet.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Objet.MaxLength = 30;
            this.txt_Objet.Name = "txt_Objet";
            this.txt_Objet.Size = new System.Drawing.Size(478, 27);
            this.txt_Objet.TabIndex = 6;
            // 
            // lbl_I
            // 
            this.lbl_I.AutoSize = true;
            this.lbl_I.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_I.Enabled = false;
            this.lbl_I.Location = new System.Drawing.Point(12, 124);
            this.lbl_I.Name = "lbl_I";
            this.lbl_I.Size = new System.Drawing.Size(29, 17);
            this.lbl_I.TabIndex = 16;
            this.lbl_I.Text = "{ i }";
            this.lbl_I.Visible = false;
            // 
            // lbl_SystemKey
            // 
            this.lbl_SystemKey.AutoSize = true;
            this.lbl_SystemKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_SystemKey.Enabled = false;
            this.lbl_SystemKey.Location = new System.Drawing.Point(12, 102);
            this.lbl_SystemKey.Name = "lbl_SystemKey";
            this.lbl_SystemKey.Size = new System.Drawing.Size(96, 17);
            this.lbl_SystemKey.TabIndex = 15;
            this.lbl_SystemKey.Text = "{ SystemKey }";
            this.lbl_SystemKey.Visible = false;
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Delete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Delete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Delete.Location = new System.Drawing.Point(464, 547);
            this.btn_Delete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(133, 34);
            this.btn_Delete.TabIndex = 13;
            this.btn_Delete.Text = "Supprimer";
            this.btn_Delete.UseVisualStyleBackColor = false;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // lbl_Objet
            // 
            this.lbl_Objet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Objet.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Objet.Location = new System.Drawing.Point(16, 56);
            this.lbl_Objet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Objet.Name = "lbl_Objet";
            this.lbl_Objet.Size = new System.Drawing.Size(117, 28);
            this.lbl_Objet.TabIndex = 2;
            this.lbl_Objet.Text = "Objet :";
            this.lbl_Objet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Série
            // 
            this.lbl_Série.AutoSize = true;
            this.lbl_Série.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Série.ForeColor = System.Drawing.Color.Red;
            this.lbl_Série.Location = new System.Drawing.Point(16, 555);
            this.lbl_Série.Name = "lbl_Série";
            this.lbl_Série.Size = new System.Drawing.Size(327, 18);
            this.lbl_Série.TabIndex = 12;
            this.lbl_Série.Text = "Appliquer les modifications à toute la série";
            this.lbl_Série.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Série.Visible = false;
            // 
            // DropDownMenu_Attributs
            // 
            this.DropDownMenu_Attributs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Attribut_Ajouter,
            this.mnu_Attribut_Supprimer,
            this.toolStripSeparator1,
            this.mnu_Attribut_Clear});
            this.DropDownMenu_Attributs.Name = "SplitButtonDropDown";
            this.DropDownMenu_Attributs.ShowImageMargin = false;
            this.DropDownMenu_Attributs.Size = new System.Drawing.Size(202, 82);
            this.DropDownMenu_Attributs.Opening += new System.ComponentModel.CancelEventHandler(this.DropDownMenu_Attributs_Opening);
            // 
            // mnu_Attribut_Ajouter
            // 
            this.mnu_Attribut_Ajouter.Name = "mnu_Attribut_Ajouter";
            this.mnu_Attribut_Ajouter.Size = new System.Drawing.Size(201, 24);
            this.mnu_Attribut_Ajouter.Text = "&Enregistrer cet attribut";
            this.mnu_Attribut_Ajouter.Click += new System.EventHandler(this.mnu_Attribut_Ajouter_Click);
            // 
            // mnu_Attribut_Supprimer
            // 
            this.mnu_Attribut_Supprimer.Name = "mnu_Attribut_Supprimer";
            this.mnu_Attribut_Supprimer.Size = new System.Drawing.Size(201, 24);
            this.mnu_Attribut_Supprimer.Text = "&Supprimer cet attribut";
            this.mnu_Attribut_Supprimer.Click += new System.EventHandler(this.mnu_Attribut_Supprimer_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
            // 
            // mnu_Attribut_Clear
            // 
            this.mnu_Attribut_Clear.Name = "mnu_Attribut_Clear";
            this.mnu_Attribut_Clear.Size = new System.Drawing.Size(201, 24);
            this.mnu_Attribut_Clear.Text = "&Valeurs par défaut";
            this.mnu_Attribut_Clear.Click += new System.EventHandler(this.mnu_Attribut_Clear_Click);
            // 
            // cmnu_Outlook
            // 
            this.cmnu_Outlook.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.privéToolStripMenuItem,
            this.workToolStripMenuItem});
            this.cmnu_Outlook.Name = "cmnu_Outlook";
            this.cmnu_Outlook.ShowImageMargin = false;
            this.cmnu_Outlook.Size = new System.Drawing.Size(142, 52);
            // 
            // privéToolStripMenuItem
            // 
            this.privéToolStripMenuItem.Name = "privéToolStripMenuItem";
            this.privéToolStripMenuItem.Size = new System.Drawing.Size(141, 24);
            this.privéToolStripMenuItem.Text = "Privé";
            // 
            // workToolStripMenuItem
            // 
            this.workToolStripMenuItem.Name = "workToolStripMenuItem";
            this.workToolStripMenuItem.Size = new System.Drawing.Size(141, 24);
            this.workToolStripMenuItem.Text = "Professionnel";
            // 
            // cbo_Code
            // 
            this.cbo_Code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Code.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Code.FormattingEnabled = true;
            this.cbo_Code.Location = new System.Drawing.Point(138, 58);
            this.cbo_Code.Name = "cbo_Code";
            this.cbo_Code.Size = new System.Drawing.Size(172, 26);
            this.cbo_Code.TabIndex = 3;
            this.cbo_Code.SelectedIndexChanged += new System.EventHandler(this.cbo_Code_SelectedIndexChanged);
            // 
            // txt_Info
            // 
            this.txt_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Info.Location = new System.Drawing.Point(19, 358);
            this.txt_Info.Multiline = true;
            this.txt_Info.Name = "txt_Info";
            this.txt_Info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Info.Size = new System.Drawing.Size(852, 138);
            this.txt_Info.TabIndex = 9;
            // 
            // txt_URL
            // 
            this.txt_URL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_URL.Location = new System.Drawing.Point(68, 506);
            this.txt_URL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_URL.MaxLength = 255;
            this.txt_URL.Name = "txt_URL";
            this.txt_URL.Size = new System.Drawing.Size(804, 27);
            this.txt_URL.TabIndex = 11;
            // 
            // lnk_Url
            // 
            this.lnk_Url.AutoSize = true;
            this.lnk_Url.Location = new System.Drawing.Point(16, 512);
            this.lnk_Url.Name = "lnk_Url";
            this.lnk_Url.Size = new System.Drawing.Size(44, 17);
            this.lnk_Url.TabIndex = 10;
            this.lnk_Url.TabStop = true;
            this.lnk_Url.Text = "URL :";
            this.lnk_Url.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_Url_LinkClicked);
            // 
            // lbl_DateStart
            // 
            this.lbl_DateStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DateStart.ForeColor = System.Drawing.Color.Blue;
            this.lbl_DateStart.Location = new System.Drawing.Point(16, 20);
            this.lbl_DateStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_DateStart.Name = "lbl_DateStart";
            this.lbl_DateStart.Size = new System.Drawing.Size(117, 28);
            this.lbl_DateStart.TabIndex = 0;
            this.lbl_DateStart.Text = "Date :";
            this.lbl_DateStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtp_Date_Start
            // 
            this.dtp_Date_Start.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_Date_Start.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dtp_Date_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_Date_Start.Location = new System.Drawing.Point(138, 15);
            this.dtp_Date_Start.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtp_Date_Start.Name = "dtp_Date_Start";
            this.dtp_Date_Start.Size = new System.Drawing.Size(733, 30);
            this.dtp_Date_Start.TabIndex = 1;
            // 
            // cmnu_Icon
            // 
            this.cmnu_Icon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ajouterUnSymbôleToolStripMenuItem,
            this.supprimerCeSymbôleToolStripMenuItem});
            this.cmnu_Icon.Name = "cmnu_Icon";
            this.cmnu_Icon.ShowImageMargin = false;
            this.cmnu_Icon.Size = new System.Drawing.Size(202, 52);
            // 
            // ajouterUnSymbôleToolStripMenuItem
            // 
            this.ajouterUnSymbôleToolStripMenuItem.Name = "ajouterUnSymbôleToolStripMenuItem";
            this.ajouterUnSymbôleToolStripMenuItem.Size = new System.Drawing.Size(201, 24);
            this.ajouterUnSymbôleToolStripMenuItem.Text = "&Ajouter un symbôle...";
            // 
            // supprimerCeSymbôleToolStripMenuItem
            // 
            this.supprimerCeSymbôleToolStripMenuItem.Name = "supprimerCeSymbôleToolStripMenuItem";
            this.supprimerCeSymbôleToolStripMenuItem.Size = new System.Drawing.Size(201, 24);
            this.supprimerCeSymbôleToolStripMenuItem.Text = "&Supprimer ce symbôle";
            // 
            // lbl_Icon
            // 
            this.lbl_Icon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Icon.Location = new System.Drawing.Point(317, 58);
            this.lbl_Icon.Name = "lbl_Icon";
            this.lbl_Icon.Size = new System.Drawing.Size(43, 26);
            this.lbl_Icon.TabIndex = 4;
            this.lbl_Icon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xbtn_Icon
            // 
            this.xbtn_Icon._ArrowButtonWidth = 50;
            this.xbtn_Icon._cpImageColorAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xbtn_Icon._cpImageColorAutoSizeH = Telmetec.xControls.xSplitButtonColorPicker.ENUM_AutoSize.Custom;
            this.xbtn_Icon._cpImageColorAutoSizeW = Telmetec.xControls.xSplitButtonColorPicker.ENUM_AutoSize.FullSize;
            this.xbtn_Icon._cpImageColorHeight = 10;
            this.xbtn_Icon._cpImageColorWidth = 10;
            this.xbtn_Icon._cpSelectedColor = System.Drawing.Color.Empty;
            this.xbtn_Icon._cpShowColorName = true;
            this.xbtn_Icon._cpShowImageColor = false;
            this.xbtn_Icon._DisplayFocusCues = false;
            this.xbtn_Icon._DropDownOpenAction = Telmetec.xControls.xSplitButton.ENUM_DropDownOpenAction.Form;
            this.xbtn_Icon._DropDownOpenForm = null;
            this.xbtn_Icon._MagnetAjustPixel = 1;
            this.xbtn_Icon._MagnetControl = this.lbl_Icon;
            this.xbtn_Icon._SplitButton = false;
            this.xbtn_Icon._TextColor = System.Drawing.Color.Empty;
            this.xbtn_Icon._TextFont = null;
            this.xbtn_Icon.Location = new System.Drawing.Point(360, 57);
            this.xbtn_Icon.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xbtn_Icon.Name = "xbtn_Icon";
            this.xbtn_Icon.Size = new System.Drawing.Size(27, 28);
            this.xbtn_Icon.TabIndex = 5;
            this.xbtn_Icon.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.xbtn_Icon.UseVisualStyleBackColor = true;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.WhiteSmoke;
            this.xPanel3._BackColorGradient = System.Drawing.Color.Empty;
            this.xPanel3._BorderColor = System.Drawing.Color.Blue;
            this.xPanel3._BorderWidth = 1;
            this.xPanel3._CornerRadius = 24;
            this.xPanel3._GradientAdjustIndexDark = 0.5F;
            this.xPanel3._GradientAdjustIndexLight = 0.5F;
            this.xPanel3._Image = null;
            this.xPanel3._ImageTooltip = null;
            this.xPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xPanel3.Controls.Add(this.pan_Alarme);
            this.xPanel3.Controls.Add(this.xPanel4);
            this.xPanel3.Controls.Add(this.pan_Repeat);
            this.xPanel3.Controls.Add(this.xPanel2);
            this.xPanel3.Controls.Add(this.pan_Heures);
            this.xPanel3.Location = new System.Drawing.Point(138, 102);
            this.xPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(735, 191);
            this.xPanel3.TabIndex = 7;
            // 
            // pan_Alarme
            // 
            this.pan_Alarme.Controls.Add(this.chk_Alarme_Heure);
            this.pan_Alarme.Controls.Add(this.pan_Alarme_Heure);
            this.pan_Alarme.Controls.Add(this.lbl_Alarme_joursavant);
            this.pan_Alarme.Controls.Add(this.cbo_Alarme);
            this.pan_Alarme.Controls.Add(this.lbl_Alarme_prévenir);
            this.pan_Alarme.Location = new System.Drawing.Point(120, 49);
            this.pan_Alarme.Name = "pan_Alarme";
            this.pan_Alarme.Size = new System.Drawing.Size(599, 32);
            this.pan_Alarme.TabIndex = 2;
            // 
            // chk_Alarme_Heure
            // 
            this.chk_Alarme_Heure.AutoSize = true;
            this.chk_Alarme_Heure.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Alarme_Heure.Location = new System.Drawing.Point(297, 8);
            this.chk_Alarme_Heure.Name = "chk_Alarme_Heure";
            this.chk_Alarme_Heure.Size = new System.Drawing.Size(85, 24);
            this.chk_Alarme_Heure.TabIndex = 3;
            this.chk_Alarme_Heure.Text = "(heure)";
            this.chk_Alarme_Heure.UseVisualStyleBackColor = true;
            this.chk_Alarme_Heure.CheckedChanged += new System.EventHandler(this.chk_Alarme_Heure_CheckedChanged);
            // 
            // pan_Alarme_Heure
            // 
            this.pan_Alarme_Heure.Controls.Add(this.lbl_Alarme_MM);
            this.pan_Alarme_Heure.Controls.Add(this.txt_Alarme_MM);
            this.pan_Alarme_Heure.Controls.Add(this.txt_Alarme_HH);
            this.pan_Alarme_Heure.Controls.Add(this.lbl_Alarme_HH);
            this.pan_Alarme_Heure.Location = new System.Drawing.Point(334, 2);
            this.pan_Alarme_Heure.Name = "pan_Alarme_Heure";
            this.pan_Alarme_Heure.Size = new System.Drawing.Size(259, 30);
            this.pan_Alarme_Heure.TabIndex = 3;
            // 
            // lbl_Alarme_MM
            // 
            this.lbl_Alarme_MM.AutoSize = true;
            this.lbl_Alarme_MM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Alarme_MM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Alarme_MM.Location = new System.Drawing.Point(193, 3);
            this.lbl_Alarme_MM.Name = "lbl_Alarme_MM";
            this.lbl_Alarme_MM.Size = new System.Drawing.Size(15, 24);
            this.lbl_Alarme_MM.TabIndex = 2;
            this.lbl_Alarme_MM.Text = ":";
            this.lbl_Alarme_MM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_Alarme_MM
            // 
            this.txt_Alarme_MM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Alarme_MM.Location = new System.Drawing.Point(213, 2);
            this.txt_Alarme_MM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Alarme_MM.MaxLength = 2;
            this.txt_Alarme_MM.Name = "txt_Alarme_MM";
            this.txt_Alarme_MM.Size = new System.Drawing.Size(39, 27);
            this.txt_Alarme_MM.TabIndex = 3;
            this.txt_Alarme_MM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Alarme_HH
            // 
            this.txt_Alarme_HH.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Alarme_HH.Location = new System.Drawing.Point(149, 2);
            this.txt_Alarme_HH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Alarme_HH.MaxLength = 2;
            this.txt_Alarme_HH.Name = "txt_Alarme_HH";
            this.txt_Alarme_HH.Size = new System.Drawing.Size(39, 27);
            this.txt_Alarme_HH.TabIndex = 1;
            this.txt_Alarme_HH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_Alarme_HH
            // 
            this.lbl_Alarme_HH.AutoSize = true;
            this.lbl_Alarme_HH.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Alarme_HH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Alarme_HH.Location = new System.Drawing.Point(15, 4);
            this.lbl_Alarme_HH.Name = "lbl_Alarme_HH";
            this.lbl_Alarme_HH.Size = new System.Drawing.Size(120, 20);
            this.lbl_Alarme_HH.TabIndex = 0;
            this.lbl_Alarme_HH.Text = "le jour même à";
            // 
            // lbl_Alarme_joursavant
            // 
            this.lbl_Alarme_joursavant.AutoSize = true;
            this.lbl_Alarme_joursavant.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Alarme_joursavant.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Alarme_joursavant.Location = new System.Drawing.Point(165, 6);
            this.lbl_Alarme_joursavant.Name = "lbl_Alarme_joursavant";
            this.lbl_Alarme_joursavant.Size = new System.Drawing.Size(103, 20);
            this.lbl_Alarme_joursavant.TabIndex = 2;
            this.lbl_Alarme_joursavant.Text = "jour(s) avant";
            // 
            // cbo_Alarme
            // 
            this.cbo_Alarme.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Alarme.FormattingEnabled = true;
            this.cbo_Alarme.Location = new System.Drawing.Point(97, 4);
            this.cbo_Alarme.Name = "cbo_Alarme";
            this.cbo_Alarme.Size = new System.Drawing.Size(49, 26);
            this.cbo_Alarme.TabIndex = 1;
            // 
            // lbl_Alarme_prévenir
            // 
            this.lbl_Alarme_prévenir.AutoSize = true;
            this.lbl_Alarme_prévenir.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Alarme_prévenir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Alarme_prévenir.Location = new System.Drawing.Point(8, 6);
            this.lbl_Alarme_prévenir.Name = "lbl_Alarme_prévenir";
            this.lbl_Alarme_prévenir.Size = new System.Drawing.Size(69, 20);
            this.lbl_Alarme_prévenir.TabIndex = 0;
            this.lbl_Alarme_prévenir.Text = "prévenir";
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.Empty;
            this.xPanel4._BackColorGradient = System.Drawing.Color.Empty;
            this.xPanel4._BorderColor = System.Drawing.Color.DarkGray;
            this.xPanel4._BorderWidth = 1;
            this.xPanel4._GradientAdjustIndexDark = 0.5F;
            this.xPanel4._GradientAdjustIndexLight = 0.5F;
            this.xPanel4._Image = null;
            this.xPanel4._ImageTooltip = null;
            this.xPanel4._ShapeType = Telmetec.xControls.xPanel.ENUM_TypeShape.LineRight;
            this.xPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xPanel4.Controls.Add(this.chk_Heures);
            this.xPanel4.Controls.Add(this.chk_Répéter);
            this.xPanel4.Controls.Add(this.chk_Alarme);
            this.xPanel4.Location = new System.Drawing.Point(7, 8);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(101, 117);
            this.xPanel4.TabIndex = 0;
            // 
            // chk_Heures
            // 
            this.chk_Heures.AutoSize = true;
            this.chk_Heures.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Heures.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_Heures.Location = new System.Drawing.Point(6, 9);
            this.chk_Heures.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_Heures.Name = "chk_Heures";
            this.chk_Heures.Size = new System.Drawing.Size(78, 22);
            this.chk_Heures.TabIndex = 0;
            this.chk_Heures.Text = "Heures";
            this.chk_Heures.UseVisualStyleBackColor = true;
            this.chk_Heures.CheckedChanged += new System.EventHandler(this.chk_Heures_CheckedChanged);
            // 
            // chk_Répéter
            // 
            this.chk_Répéter.AutoSize = true;
            this.chk_Répéter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Répéter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_Répéter.Location = new System.Drawing.Point(6, 85);
            this.chk_Répéter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_Répéter.Name = "chk_Répéter";
            this.chk_Répéter.Size = new System.Drawing.Size(82, 22);
            this.chk_Répéter.TabIndex = 2;
            this.chk_Répéter.Text = "Répéter";
            this.chk_Répéter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_Répéter.UseVisualStyleBackColor = true;
            this.chk_Répéter.CheckedChanged += new System.EventHandler(this.chk_Répéter_CheckedChanged);
            // 
            // chk_Alarme
            // 
            this.chk_Alarme.AutoSize = true;
            this.chk_Alarme.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Alarme.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_Alarme.Location = new System.Drawing.Point(6, 47);
            this.chk_Alarme.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_Alarme.Name = "chk_Alarme";
            this.chk_Alarme.Size = new System.Drawing.Size(76, 22);
            this.chk_Alarme.TabIndex = 1;
            this.chk_Alarme.Text = "&Alarme";
            this.chk_Alarme.UseVisualStyleBackColor = true;
            this.chk_Alarme.CheckedChanged += new System.EventHandler(this.chk_Alarme_CheckedChanged);
            // 
            // pan_Repeat
            // 
            this.pan_Repeat.Controls.Add(this.lbl_Jusque);
            this.pan_Repeat.Controls.Add(this.txt_Répéter_Tous_Les);
            this.pan_Repeat.Controls.Add(this.cbo_Répéter);
            this.pan_Repeat.Controls.Add(this.dtp_Date_Fin);
            this.pan_Repeat.Controls.Add(this.cbo_Répéter_Tous_Les);
            this.pan_Repeat.Controls.Add(this.cbo_Répéter_Chaque);
            this.pan_Repeat.Location = new System.Drawing.Point(127, 81);
            this.pan_Repeat.Margin = new System.Windows.Forms.Padding(4);
            this.pan_Repeat.Name = "pan_Repeat";
            this.pan_Repeat.Size = new System.Drawing.Size(592, 44);
            this.pan_Repeat.TabIndex = 3;
            // 
            // lbl_Jusque
            // 
            this.lbl_Jusque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Jusque.Location = new System.Drawing.Point(344, 9);
            this.lbl_Jusque.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Jusque.Name = "lbl_Jusque";
            this.lbl_Jusque.Size = new System.Drawing.Size(105, 27);
            this.lbl_Jusque.TabIndex = 4;
            this.lbl_Jusque.Text = "jusqu\'au :";
            this.lbl_Jusque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Répéter_Tous_Les
            // 
            this.txt_Répéter_Tous_Les.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Répéter_Tous_Les.Location = new System.Drawing.Point(139, 7);
            this.txt_Répéter_Tous_Les.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Répéter_Tous_Les.MaxLength = 3;
            this.txt_Répéter_Tous_Les.Name = "txt_Répéter_Tous_Les";
            this.txt_Répéter_Tous_Les.Size = new System.Drawing.Size(49, 27);
            this.txt_Répéter_Tous_Les.TabIndex = 2;
            this.txt_Répéter_Tous_Les.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbo_Répéter
            // 
            this.cbo_Répéter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Répéter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Répéter.FormattingEnabled = true;
            this.cbo_Répéter.Location = new System.Drawing.Point(3, 7);
            this.cbo_Répéter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbo_Répéter.Name = "cbo_Répéter";
            this.cbo_Répéter.Size = new System.Drawing.Size(124, 28);
            this.cbo_Répéter.TabIndex = 0;
            this.cbo_Répéter.SelectedIndexChanged += new System.EventHandler(this.cbo_Répéter_SelectedIndexChanged);
            // 
            // dtp_Date_Fin
            // 
            this.dtp_Date_Fin.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_Date_Fin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_Date_Fin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_Date_Fin.Location = new System.Drawing.Point(456, 9);
            this.dtp_Date_Fin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtp_Date_Fin.Name = "dtp_Date_Fin";
            this.dtp_Date_Fin.Size = new System.Drawing.Size(125, 27);
            this.dtp_Date_Fin.TabIndex = 5;
            // 
            // cbo_Répéter_Tous_Les
            // 
            this.cbo_Répéter_Tous_Les.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Répéter_Tous_Les.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Répéter_Tous_Les.FormattingEnabled = true;
            this.cbo_Répéter_Tous_Les.Location = new System.Drawing.Point(195, 7);
            this.cbo_Répéter_Tous_Les.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbo_Répéter_Tous_Les.Name = "cbo_Répéter_Tous_Les";
            this.cbo_Répéter_Tous_Les.Size = new System.Drawing.Size(141, 28);
            this.cbo_Répéter_Tous_Les.TabIndex = 3;
            // 
            // cbo_Répéter_Chaque
            // 
            this.cbo_Répéter_Chaque.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Répéter_Chaque.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Répéter_Chaque.FormattingEnabled = true;
            this.cbo_Répéter_Chaque.Location = new System.Drawing.Point(139, 7);
            this.cbo_Répéter_Chaque.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbo_Répéter_Chaque.Name = "cbo_Répéter_Chaque";
            this.cbo_Répéter_Chaque.Size = new System.Drawing.Size(197, 28);
            this.cbo_Répéter_Chaque.TabIndex = 1;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.WhiteSmoke;
            this.xPanel2._BackColorGradient = System.Drawing.Color.Empty;
            this.xPanel2._BorderColor = System.Drawing.Color.MediumBlue;
            this.xPanel2._BorderWidth = 1;
            this.xPanel2._CornerRadius = 24;
            this.xPanel2._GradientAdjustIndexDark = 0.5F;
            this.xPanel2._GradientAdjustIndexLight = 0.5F;
            this.xPanel2._Image = null;
            this.xPanel2._ImageTooltip = null;
            this.xPanel2._ShapeType = Telmetec.xControls.xPanel.ENUM_TypeShape.LineTop;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Controls.Add(this.cp_ColorBorder);
            this.xPanel2.Controls.Add(this.chk_Style_Bordure);
            this.xPanel2.Controls.Add(this.chk_Style_Arrondi);
            this.xPanel2.Controls.Add(this.chk_Style_Barré);
            this.xPanel2.Controls.Add(this.chk_Style_Italique);
            this.xPanel2.Controls.Add(this.chk_Style_Gras);
            this.xPanel2.Controls.Add(this.label6);
            this.xPanel2.Location = new System.Drawing.Point(13, 133);
            this.xPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(705, 50);
            this.xPanel2.TabIndex = 4;
            // 
            // cp_ColorBorder
            // 
            this.cp_ColorBorder._cpImageColorAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cp_ColorBorder._cpImageColorAutoSizeH = Telmetec.xControls.xSplitButtonColorPicker.ENUM_AutoSize.Size_2;
            this.cp_ColorBorder._cpImageColorAutoSizeW = Telmetec.xControls.xSplitButtonColorPicker.ENUM_AutoSize.Size_2;
            this.cp_ColorBorder._cpImageColorHeight = 10;
            this.cp_ColorBorder._cpImageColorWidth = 10;
            this.cp_ColorBorder._cpPreloadMenu = Telmetec.xControls.xSplitButtonColorPicker.ENUM_ColorList.Forecolor;
            this.cp_ColorBorder._cpSelectedColor = System.Drawing.Color.Empty;
            this.cp_ColorBorder._cpShowImageBorder = false;
            this.cp_ColorBorder._DisplayFocusCues = false;
            this.cp_ColorBorder._DropDownOpenForm = null;
            this.cp_ColorBorder._OpenAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cp_ColorBorder._ShowArrow = false;
            this.cp_ColorBorder._SplitButton = false;
            this.cp_ColorBorder._TextColor = System.Drawing.Color.Empty;
            this.cp_ColorBorder._TextFont = null;
            this.cp_ColorBorder.Location = new System.Drawing.Point(623, 10);
            this.cp_ColorBorder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cp_ColorBorder.Name = "cp_ColorBorder";
            this.cp_ColorBorder.Size = new System.Drawing.Size(55, 28);
            this.cp_ColorBorder.TabIndex = 6;
            this.cp_ColorBorder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cp_ColorBorder.UseVisualStyleBackColor = true;
            // 
            // chk_Style_Bordure
            // 
            this.chk_Style_Bordure.AutoSize = true;
            this.chk_Style_Bordure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Style_Bordure.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chk_Style_Bordure.Location = new System.Drawing.Point(528, 16);
            this.chk_Style_Bordure.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_Style_Bordure.Name = "chk_Style_Bordure";
            this.chk_Style_Bordure.Size = new System.Drawing.Size(83, 22);
            this.chk_Style_Bordure.TabIndex = 5;
            this.chk_Style_Bordure.Text = "Bordure";
            this.chk_Style_Bordure.UseVisualStyleBackColor = true;
            this.chk_Style_Bordure.CheckedChanged += new System.EventHandler(this.chk_Style_Bordure_CheckedChanged);
            // 
            // chk_Style_Arrondi
            // 
            this.chk_Style_Arrondi.AutoSize = true;
            this.chk_Style_Arrondi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Style_Arrondi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chk_Style_Arrondi.Location = new System.Drawing.Point(312, 16);
            this.chk_Style_Arrondi.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_Style_Arrondi.Name = "chk_Style_Arrondi";
            this.chk_Style_Arrondi.Size = new System.Drawing.Size(77, 22);
            this.chk_Style_Arrondi.TabIndex = 3;
            this.chk_Style_Arrondi.Text = "Arrondi";
            this.chk_Style_Arrondi.UseVisualStyleBackColor = true;
            this.chk_Style_Arrondi.CheckedChanged += new System.EventHandler(this.chk_Style_Arrondi_CheckedChanged);
            // 
            // chk_Style_Barré
            // 
            this.chk_Style_Barré.AutoSize = true;
            this.chk_Style_Barré.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Style_Barré.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chk_Style_Barré.Location = new System.Drawing.Point(420, 16);
            this.chk_Style_Barré.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_Style_Barré.Name = "chk_Style_Barré";
            this.chk_Style_Barré.Size = new System.Drawing.Size(66, 22);
            this.chk_Style_Barré.TabIndex = 4;
            this.chk_Style_Barré.Text = "Barré";
            this.chk_Style_Barré.UseVisualStyleBackColor = true;
            this.chk_Style_Barré.CheckedChanged += new System.EventHandler(this.chk_Style_Barré_CheckedChanged);
            // 
            // chk_Style_Italique
            // 
            this.chk_Style_Italique.AutoSize = true;
            this.chk_Style_Italique.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Style_Italique.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chk_Style_Italique.Location = new System.Drawing.Point(204, 16);
            this.chk_Style_Italique.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_Style_Italique.Name = "chk_Style_Italique";
            this.chk_Style_Italique.Size = new System.Drawing.Size(75, 22);
            this.chk_Style_Italique.TabIndex = 2;
            this.chk_Style_Italique.Text = "Italique";
            this.chk_Style_Italique.UseVisualStyleBackColor = true;
            this.chk_Style_Italique.CheckedChanged += new System.EventHandler(this.chk_Style_Italique_CheckedChanged);
            // 
            // chk_Style_Gras
            // 
            this.chk_Style_Gras.AutoSize = true;
            this.chk_Style_Gras.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Style_Gras.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chk_Style_Gras.Location = new System.Drawing.Point(96, 16);
            this.chk_Style_Gras.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_Style_Gras.Name = "chk_Style_Gras";
            this.chk_Style_Gras.Size = new System.Drawing.Size(63, 22);
            this.chk_Style_Gras.TabIndex = 1;
            this.chk_Style_Gras.Text = "Gras";
            this.chk_Style_Gras.UseVisualStyleBackColor = true;
            this.chk_Style_Gras.CheckedChanged += new System.EventHandler(this.chk_Style_Gras_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 12);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 28);
            this.label6.TabIndex = 0;
            this.label6.Text = "Style :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pan_Heures
            // 
            this.pan_Heures.Controls.Add(this.lbl_Durée);
            this.pan_Heures.Controls.Add(this.label2);
            this.pan_Heures.Controls.Add(this.txt_Date_Fin_MM);
            this.pan_Heures.Controls.Add(this.txt_Date_Fin_HH);
            this.pan_Heures.Controls.Add(this.label3);
            this.pan_Heures.Controls.Add(this.label1);
            this.pan_Heures.Controls.Add(this.txt_Date_Début_MM);
            this.pan_Heures.Controls.Add(this.txt_Date_Début_HH);
            this.pan_Heures.Controls.Add(this.label5);
            this.pan_Heures.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pan_Heures.Location = new System.Drawing.Point(120, 9);
            this.pan_Heures.Margin = new System.Windows.Forms.Padding(4);
            this.pan_Heures.Name = "pan_Heures";
            this.pan_Heures.Size = new System.Drawing.Size(599, 38);
            this.pan_Heures.TabIndex = 1;
            // 
            // lbl_Durée
            // 
            this.lbl_Durée.AutoSize = true;
            this.lbl_Durée.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Durée.Location = new System.Drawing.Point(313, 7);
            this.lbl_Durée.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Durée.Name = "lbl_Durée";
            this.lbl_Durée.Size = new System.Drawing.Size(78, 20);
            this.lbl_Durée.TabIndex = 8;
            this.lbl_Durée.Text = "(durée : )";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(229, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 24);
            this.label2.TabIndex = 6;
            this.label2.Text = ":";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_Date_Fin_MM
            // 
            this.txt_Date_Fin_MM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Date_Fin_MM.Location = new System.Drawing.Point(249, 5);
            this.txt_Date_Fin_MM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Date_Fin_MM.MaxLength = 2;
            this.txt_Date_Fin_MM.Name = "txt_Date_Fin_MM";
            this.txt_Date_Fin_MM.Size = new System.Drawing.Size(39, 27);
            this.txt_Date_Fin_MM.TabIndex = 7;
            this.txt_Date_Fin_MM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Date_Fin_HH
            // 
            this.txt_Date_Fin_HH.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Date_Fin_HH.Location = new System.Drawing.Point(185, 5);
            this.txt_Date_Fin_HH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Date_Fin_HH.MaxLength = 2;
            this.txt_Date_Fin_HH.Name = "txt_Date_Fin_HH";
            this.txt_Date_Fin_HH.Size = new System.Drawing.Size(39, 27);
            this.txt_Date_Fin_HH.TabIndex = 5;
            this.txt_Date_Fin_HH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(161, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "à";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(87, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = ":";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_Date_Début_MM
            // 
            this.txt_Date_Début_MM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Date_Début_MM.Location = new System.Drawing.Point(107, 5);
            this.txt_Date_Début_MM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Date_Début_MM.MaxLength = 2;
            this.txt_Date_Début_MM.Name = "txt_Date_Début_MM";
            this.txt_Date_Début_MM.Size = new System.Drawing.Size(39, 27);
            this.txt_Date_Début_MM.TabIndex = 3;
            this.txt_Date_Début_MM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Date_Début_HH
            // 
            this.txt_Date_Début_HH.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Date_Début_HH.Location = new System.Drawing.Point(43, 5);
            this.txt_Date_Début_HH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Date_Début_HH.MaxLength = 2;
            this.txt_Date_Début_HH.Name = "txt_Date_Début_HH";
            this.txt_Date_Début_HH.Size = new System.Drawing.Size(39, 27);
            this.txt_Date_Début_HH.TabIndex = 1;
            this.txt_Date_Début_HH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(8, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "de";
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.WhiteSmoke;
            this.xPanel1._BackColorGradient = System.Drawing.Color.Empty;
            this.xPanel1._BorderColor = System.Drawing.Color.Black;
            this.xPanel1._CornerRadius = 24;
            this.xPanel1._GradientAdjustIndexDark = 0.5F;
            this.xPanel1._GradientAdjustIndexLight = 0.5F;
            this.xPanel1._Image = null;
            this.xPanel1._ImageTooltip = null;
            this.xPanel1._ShapeType = Telmetec.xControls.xPanel.ENUM_TypeShape.None;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.lbl_ColorText);
            this.xPanel1.Controls.Add(this.cp_ColorText);
            this.xPanel1.Controls.Add(this.lbl_ColorBack);
            this.xPanel1.Controls.Add(this.xbtn_Attribut);
            this.xPanel1.Controls.Add(this.cbo_Attributs);
            this.xPanel1.Controls.Add(this.cp_ColorBack);
            this.xPanel1.Controls.Add(this.label4);
            this.xPanel1.Controls.Add(this.label7);
            this.xPanel1.Controls.Add(this.label8);
            this.xPanel1.Location = new System.Drawing.Point(19, 308);
            this.xPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(852, 41);
            this.xPanel1.TabIndex = 8;
            // 
            // lbl_ColorText
            // 
            this.lbl_ColorText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_ColorText.Location = new System.Drawing.Point(717, 7);
            this.lbl_ColorText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ColorText.Name = "lbl_ColorText";
            this.lbl_ColorText.Size = new System.Drawing.Size(93, 28);
            this.lbl_ColorText.TabIndex = 7;
            // 
            // cp_ColorText
            // 
            this.cp_ColorText._ArrowButtonWidth = 50;
            this.cp_ColorText._cpImageColorAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cp_ColorText._cpImageColorAutoSizeH = Telmetec.xControls.xSplitButtonColorPicker.ENUM_AutoSize.Custom;
            this.cp_ColorText._cpImageColorAutoSizeW = Telmetec.xControls.xSplitButtonColorPicker.ENUM_AutoSize.FullSize;
            this.cp_ColorText._cpImageColorHeight = 10;
            this.cp_ColorText._cpImageColorWidth = 10;
            this.cp_ColorText._cpPreloadMenu = Telmetec.xControls.xSplitButtonColorPicker.ENUM_ColorList.Forecolor;
            this.cp_ColorText._cpSelectedColor = System.Drawing.Color.Empty;
            this.cp_ColorText._cpShowColorName = true;
            this.cp_ColorText._cpShowImageColor = false;
            this.cp_ColorText._DisplayFocusCues = false;
            this.cp_ColorText._DropDownOpenForm = null;
            this.cp_ColorText._MagnetAjustPixel = 1;
            this.cp_ColorText._MagnetControl = this.lbl_ColorText;
            this.cp_ColorText._SplitButton = false;
            this.cp_ColorText._TextColor = System.Drawing.Color.Empty;
            this.cp_ColorText._TextFont = null;
            this.cp_ColorText.Location = new System.Drawing.Point(810, 6);
            this.cp_ColorText.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cp_ColorText.Name = "cp_ColorText";
            this.cp_ColorText.Size = new System.Drawing.Size(27, 30);
            this.cp_ColorText.TabIndex = 8;
            this.cp_ColorText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cp_ColorText.UseVisualStyleBackColor = true;
            // 
            // lbl_ColorBack
            // 
            this.lbl_ColorBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_ColorBack.Location = new System.Drawing.Point(488, 7);
            this.lbl_ColorBack.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ColorBack.Name = "lbl_ColorBack";
            this.lbl_ColorBack.Size = new System.Drawing.Size(93, 28);
            this.lbl_ColorBack.TabIndex = 4;
            // 
            // xbtn_Attribut
            // 
            this.xbtn_Attribut._DisplayFocusCues = false;
            this.xbtn_Attribut._DropDownOpenForm = null;
            this.xbtn_Attribut._DropDownOpenMenu = this.DropDownMenu_Attributs;
            this.xbtn_Attribut._MagnetAjustPixel = 1;
            this.xbtn_Attribut._MagnetAlign = true;
            this.xbtn_Attribut._MagnetControl = this.cbo_Attributs;
            this.xbtn_Attribut._SplitButton = false;
            this.xbtn_Attribut._TextColor = System.Drawing.Color.Empty;
            this.xbtn_Attribut._TextFont = null;
            this.xbtn_Attribut.Location = new System.Drawing.Point(344, 5);
            this.xbtn_Attribut.Margin = new System.Windows.Forms.Padding(4);
            this.xbtn_Attribut.Name = "xbtn_Attribut";
            this.xbtn_Attribut.Size = new System.Drawing.Size(27, 30);
            this.xbtn_Attribut.TabIndex = 2;
            this.xbtn_Attribut.UseVisualStyleBackColor = true;
            // 
            // cbo_Attributs
            // 
            this.cbo_Attributs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Attributs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Attributs.FormattingEnabled = true;
            this.cbo_Attributs.Location = new System.Drawing.Point(108, 6);
            this.cbo_Attributs.Margin = new System.Windows.Forms.Padding(4);
            this.cbo_Attributs.Name = "cbo_Attributs";
            this.cbo_Attributs.Size = new System.Drawing.Size(236, 28);
            this.cbo_Attributs.TabIndex = 1;
            this.cbo_Attributs.SelectedIndexChanged += new System.EventHandler(this.cbo_Attributs_SelectedIndexChanged);
            // 
            // cp_ColorBack
            // 
            this.cp_ColorBack._ArrowButtonWidth = 50;
            this.cp_ColorBack._cpImageColorAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cp_ColorBack._cpImageColorAutoSizeH = Telmetec.xControls.xSplitButtonColorPicker.ENUM_AutoSize.Custom;
            this.cp_ColorBack._cpImageColorAutoSizeW = Telmetec.xControls.xSplitButtonColorPicker.ENUM_AutoSize.FullSize;
            this.cp_ColorBack._cpImageColorHeight = 10;
            this.cp_ColorBack._cpImageColorWidth = 10;
            this.cp_ColorBack._cpPreloadMenu = Telmetec.xControls.xSplitButtonColorPicker.ENUM_ColorList.Background;
            this.cp_ColorBack._cpSelectedColor = System.Drawing.Color.Empty;
            this.cp_ColorBack._cpShowColorName = true;
            this.cp_ColorBack._cpShowImageColor = false;
            this.cp_ColorBack._DisplayFocusCues = false;
            this.cp_ColorBack._DropDownOpenForm = null;
            this.cp_ColorBack._MagnetAjustPixel = 1;
            this.cp_ColorBack._MagnetControl = this.lbl_ColorBack;
            this.cp_ColorBack._SplitButton = false;
            this.cp_ColorBack._TextColor = System.Drawing.Color.Empty;
            this.cp_ColorBack._TextFont = null;
            this.cp_ColorBack.Location = new System.Drawing.Point(581, 6);
            this.cp_ColorBack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cp_ColorBack.Name = "cp_ColorBack";
            this.cp_ColorBack.Size = new System.Drawing.Size(27, 30);
            this.cp_ColorBack.TabIndex = 5;
            this.cp_ColorBack.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cp_ColorBack.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(12, 6);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 28);
            this.label4.TabIndex = 0;
            this.label4.Text = "Attribut :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(389, 6);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 28);
            this.label7.TabIndex = 3;
            this.label7.Text = "Fond";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(619, 6);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 28);
            this.label8.TabIndex = 6;
            this.label8.Text = "Texte";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frm_Event
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 600);
            this.Controls.Add(this.lbl_Icon);
            this.Controls.Add(this.xbtn_Icon);
            this.Controls.Add(this.dtp_Date_Start);
            this.Controls.Add(this.lbl_DateStart);
            this.Controls.Add(this.lnk_Url);
            this.Controls.Add(this.txt_URL);
            this.Controls.Add(this.txt_Info);
            this.Controls.Add(this.cbo_Code);
            this.Controls.Add(this.lbl_Série);
            this.Controls.Add(this.xPanel3);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.lbl_Objet);
            this.Controls.Add(this.txt_Objet);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.lbl_I);
            this.Controls.Add(this.lbl_SystemKey);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Event";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frm_Event_Load);
            this.DropDownMenu_Attributs.ResumeLayout(false);
            this.cmnu_Outlook.ResumeLayout(false);
            this.cmnu_Icon.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.pan_Alarme.ResumeLayout(false);
            this.pan_Alarme.PerformLayout();
            this.pan_Alarme_Heure.ResumeLayout(false);
            this.pan_Alarme_Heure.PerformLayout();
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.pan_Repeat.ResumeLayout(false);
            this.pan_Repeat.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.pan_Heures.ResumeLayout(false);
            this.pan_Heures.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion

		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_Ok;
		private System.Windows.Forms.TextBox txt_Objet;
		private System.Windows.Forms.ToolTip tipTool;
		private System.Windows.Forms.Panel pan_Heures;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_Date_Fin_MM;
		private System.Windows.Forms.TextBox txt_Date_Fin_HH;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_Date_Début_MM;
		private System.Windows.Forms.TextBox txt_Date_Début_HH;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chk_Répéter;
		private System.Windows.Forms.Label lbl_I;
		private System.Windows.Forms.Label lbl_SystemKey;
		private System.Windows.Forms.Button btn_Delete;
		private System.Windows.Forms.Label lbl_Objet;
		private System.Windows.Forms.CheckBox chk_Heures;
        private System.Windows.Forms.Panel pan_Repeat;
		private System.Windows.Forms.TextBox txt_Répéter_Tous_Les;
		private System.Windows.Forms.ComboBox cbo_Répéter;
		private System.Windows.Forms.DateTimePicker dtp_Date_Fin;
		private System.Windows.Forms.ComboBox cbo_Répéter_Tous_Les;
		private System.Windows.Forms.ComboBox cbo_Répéter_Chaque;
		private System.Windows.Forms.CheckBox chk_Alarme;
		private System.Windows.Forms.Label lbl_Jusque;
		private System.Windows.Forms.Label lbl_Durée;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbo_Attributs;
		private System.Windows.Forms.Label lbl_Série;
		private System.Windows.Forms.ContextMenuStrip DropDownMenu_Attributs;
		private System.Windows.Forms.ToolStripMenuItem mnu_Attribut_Ajouter;
		private Telmetec.xControls.xSplitButton xbtn_Attribut;
		private System.Windows.Forms.ToolStripMenuItem mnu_Attribut_Supprimer;
		private Telmetec.xControls.xSplitButtonColorPicker cp_ColorBack;
		private System.Windows.Forms.Label label6;
		private Telmetec.xControls.xPanel xPanel1;
		private Telmetec.xControls.xPanel xPanel2;
		private Telmetec.xControls.xPanel xPanel3;
		private System.Windows.Forms.Label lbl_ColorBack;
		private System.Windows.Forms.Label lbl_ColorText;
		private Telmetec.xControls.xSplitButtonColorPicker cp_ColorText;
		private System.Windows.Forms.CheckBox chk_Style_Arrondi;
		private System.Windows.Forms.CheckBox chk_Style_Barré;
		private System.Windows.Forms.CheckBox chk_Style_Italique;
		private System.Windows.Forms.CheckBox chk_Style_Gras;
		private Telmetec.xControls.xSplitButtonColorPicker cp_ColorBorder;
		private System.Windows.Forms.CheckBox chk_Style_Bordure;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ContextMenuStrip cmnu_Outlook;
		private System.Windows.Forms.ToolStripMenuItem workToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem privéToolStripMenuItem;
        private Telmetec.xControls.xPanel xPanel4;
        private System.Windows.Forms.ComboBox cbo_Code;
        private System.Windows.Forms.TextBox txt_Info;
        private System.Windows.Forms.Panel pan_Alarme;
        private System.Windows.Forms.Label lbl_Alarme_prévenir;
        private System.Windows.Forms.ComboBox cbo_Alarme;
        private System.Windows.Forms.Label lbl_Alarme_joursavant;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnu_Attribut_Clear;
        private System.Windows.Forms.TextBox txt_URL;
        private System.Windows.Forms.LinkLabel lnk_Url;
        private System.Windows.Forms.Label lbl_DateStart;
        private System.Windows.Forms.DateTimePicker dtp_Date_Start;
        private System.Windows.Forms.ContextMenuStrip cmnu_Icon;
        private System.Windows.Forms.ToolStripMenuItem ajouterUnSymbôleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supprimerCeSymbôleToolStripMenuItem;
        private Telmetec.xControls.xSplitButtonColorPicker xbtn_Icon;
        private System.Windows.Forms.Label lbl_Icon;
        private System.Windows.Forms.Panel pan_Alarme_Heure;
        private System.Windows.Forms.CheckBox chk_Alarme_Heure;
        private System.Windows.Forms.Label lbl_Alarme_MM;
        private System.Windows.Forms.TextBox txt_Alarme_MM;
        private System.Windows.Forms.TextBox txt_Alarme_HH;
        private System.Windows.Forms.Label lbl_Alarme_HH;
	}
}
