namespace Calendar
{
    partial class frm_Spécial
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txt_Titre = new System.Windows.Forms.TextBox();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_I = new System.Windows.Forms.Label();
            this.lbl_SystemKey = new System.Windows.Forms.Label();
            this.lbl_Objet = new System.Windows.Forms.Label();
            this.lbl_Attribut = new System.Windows.Forms.Label();
            this.cbo_Attributs = new System.Windows.Forms.ComboBox();
            this.pan_Color = new System.Windows.Forms.Panel();
            this.cbo_PM = new System.Windows.Forms.ComboBox();
            this.cbo_AM = new System.Windows.Forms.ComboBox();
            this.cpColorBack_PM = new Telmetec.xControls.xSplitButtonColorPicker();
            this.pan_Color_PM = new System.Windows.Forms.Panel();
            this.chk_BorderPM = new System.Windows.Forms.CheckBox();
            this.cpColorBack_AM = new Telmetec.xControls.xSplitButtonColorPicker();
            this.pan_Color_AM = new System.Windows.Forms.Panel();
            this.chk_BorderAM = new System.Windows.Forms.CheckBox();
            this.chk_PM = new System.Windows.Forms.CheckBox();
            this.chk_AM = new System.Windows.Forms.CheckBox();
            this.DropDownMenu_Attributs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Attribut_Ajouter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Attribut_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.cbo_AMPM = new System.Windows.Forms.ComboBox();
            this.xbtn_Attribut = new Telmetec.xControls.xSplitButton();
            this.cpColorBack = new Telmetec.xControls.xSplitButtonColorPicker();
            this.lbl_AMPM = new System.Windows.Forms.Label();
            this.pan_Color.SuspendLayout();
            this.pan_Color_PM.SuspendLayout();
            this.pan_Color_AM.SuspendLayout();
            this.DropDownMenu_Attributs.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_Titre
            // 
            this.txt_Titre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Titre.Location = new System.Drawing.Point(123, 17);
            this.txt_Titre.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Titre.MaxLength = 140;
            this.txt_Titre.Name = "txt_Titre";
            this.txt_Titre.Size = new System.Drawing.Size(367, 27);
            this.txt_Titre.TabIndex = 1;
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Delete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Delete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Delete.Location = new System.Drawing.Point(80, 385);
            this.btn_Delete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(133, 34);
            this.btn_Delete.TabIndex = 8;
            this.btn_Delete.Text = "Effacer";
            this.btn_Delete.UseVisualStyleBackColor = false;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Ok.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Ok.Location = new System.Drawing.Point(219, 385);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(133, 34);
            this.btn_Ok.TabIndex = 9;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cancel.Location = new System.Drawing.Point(357, 385);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(133, 34);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_I
            // 
            this.lbl_I.AutoSize = true;
            this.lbl_I.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lbl_I.Enabled = false;
            this.lbl_I.Location = new System.Drawing.Point(151, -2);
            this.lbl_I.Name = "lbl_I";
            this.lbl_I.Size = new System.Drawing.Size(35, 17);
            this.lbl_I.TabIndex = 11;
            this.lbl_I.Text = "< i >";
            this.lbl_I.Visible = false;
            // 
            // lbl_SystemKey
            // 
            this.lbl_SystemKey.AutoSize = true;
            this.lbl_SystemKey.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lbl_SystemKey.Enabled = false;
            this.lbl_SystemKey.Location = new System.Drawing.Point(9, 0);
            this.lbl_SystemKey.Name = "lbl_SystemKey";
            this.lbl_SystemKey.Size = new System.Drawing.Size(102, 17);
            this.lbl_SystemKey.TabIndex = 10;
            this.lbl_SystemKey.Text = "< SystemKey >";
            this.lbl_SystemKey.Visible = false;
            // 
            // lbl_Objet
            // 
            this.lbl_Objet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Objet.Location = new System.Drawing.Point(21, 16);
            this.lbl_Objet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Objet.Name = "lbl_Objet";
            this.lbl_Objet.Size = new System.Drawing.Size(93, 28);
            this.lbl_Objet.TabIndex = 0;
            this.lbl_Objet.Text = "Objet :";
            this.lbl_Objet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Attribut
            // 
            this.lbl_Attribut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Attribut.Location = new System.Drawing.Point(21, 57);
            this.lbl_Attribut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Attribut.Name = "lbl_Attribut";
            this.lbl_Attribut.Size = new System.Drawing.Size(93, 28);
            this.lbl_Attribut.TabIndex = 2;
            this.lbl_Attribut.Text = "Attribut :";
            this.lbl_Attribut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbo_Attributs
            // 
            this.cbo_Attributs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Attributs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Attributs.FormattingEnabled = true;
            this.cbo_Attributs.Location = new System.Drawing.Point(123, 57);
            this.cbo_Attributs.Margin = new System.Windows.Forms.Padding(4);
            this.cbo_Attributs.Name = "cbo_Attributs";
            this.cbo_Attributs.Size = new System.Drawing.Size(340, 28);
            this.cbo_Attributs.TabIndex = 3;
            this.cbo_Attributs.SelectedIndexChanged += new System.EventHandler(this.cbo_Attributs_SelectedIndexChanged);
            // 
            // pan_Color
            // 
            this.pan_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color.Controls.Add(this.cbo_PM);
            this.pan_Color.Controls.Add(this.cbo_AM);
            this.pan_Color.Controls.Add(this.cpColorBack_PM);
            this.pan_Color.Controls.Add(this.cpColorBack_AM);
            this.pan_Color.Controls.Add(this.pan_Color_PM);
            this.pan_Color.Controls.Add(this.pan_Color_AM);
            this.pan_Color.Controls.Add(this.chk_PM);
            this.pan_Color.Controls.Add(this.chk_AM);
            this.pan_Color.Location = new System.Drawing.Point(123, 139);
            this.pan_Color.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pan_Color.Name = "pan_Color";
            this.pan_Color.Size = new System.Drawing.Size(340, 226);
            this.pan_Color.TabIndex = 6;
            // 
            // cbo_PM
            // 
            this.cbo_PM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_PM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_PM.FormattingEnabled = true;
            this.cbo_PM.Location = new System.Drawing.Point(100, 126);
            this.cbo_PM.Margin = new System.Windows.Forms.Padding(4);
            this.cbo_PM.Name = "cbo_PM";
            this.cbo_PM.Size = new System.Drawing.Size(192, 28);
            this.cbo_PM.Sorted = true;
            this.cbo_PM.TabIndex = 5;
            this.cbo_PM.SelectedIndexChanged += new System.EventHandler(this.cbo_PM_SelectedIndexChanged);
            // 
            // cbo_AM
            // 
            this.cbo_AM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_AM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_AM.FormattingEnabled = true;
            this.cbo_AM.Location = new System.Drawing.Point(100, 29);
            this.cbo_AM.Margin = new System.Windows.Forms.Padding(4);
            this.cbo_AM.Name = "cbo_AM";
            this.cbo_AM.Size = new System.Drawing.Size(192, 28);
            this.cbo_AM.Sorted = true;
            this.cbo_AM.TabIndex = 1;
            this.cbo_AM.SelectedIndexChanged += new System.EventHandler(this.cbo_AM_SelectedIndexChanged);
            // 
            // cpColorBack_PM
            // 
            this.cpColorBack_PM._cpPreloadMenu = Telmetec.xControls.xSplitButtonColorPicker.ENUM_ColorList.Background;
            this.cpColorBack_PM._cpSelectedColor = System.Drawing.Color.Empty;
            this.cpColorBack_PM._cpShowImageBorder = false;
            this.cpColorBack_PM._cpShowImageColor = false;
            this.cpColorBack_PM._DisplayFocusCues = false;
            this.cpColorBack_PM._DropDownOpenForm = null;
            this.cpColorBack_PM._MagnetAjustPixel = 1;
            this.cpColorBack_PM._MagnetControl = this.pan_Color_PM;
            this.cpColorBack_PM._SplitButton = false;
            this.cpColorBack_PM._TextColor = System.Drawing.Color.Empty;
            this.cpColorBack_PM._TextFont = null;
            this.cpColorBack_PM.Location = new System.Drawing.Point(265, 157);
            this.cpColorBack_PM.Name = "cpColorBack_PM";
            this.cpColorBack_PM.Size = new System.Drawing.Size(28, 42);
            this.cpColorBack_PM.TabIndex = 7;
            this.cpColorBack_PM.UseVisualStyleBackColor = true;
            // 
            // pan_Color_PM
            // 
            this.pan_Color_PM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color_PM.Controls.Add(this.chk_BorderPM);
            this.pan_Color_PM.Location = new System.Drawing.Point(100, 158);
            this.pan_Color_PM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pan_Color_PM.Name = "pan_Color_PM";
            this.pan_Color_PM.Size = new System.Drawing.Size(165, 40);
            this.pan_Color_PM.TabIndex = 6;
            // 
            // chk_BorderPM
            // 
            this.chk_BorderPM.AutoSize = true;
            this.chk_BorderPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_BorderPM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chk_BorderPM.Location = new System.Drawing.Point(24, 9);
            this.chk_BorderPM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_BorderPM.Name = "chk_BorderPM";
            this.chk_BorderPM.Size = new System.Drawing.Size(83, 22);
            this.chk_BorderPM.TabIndex = 0;
            this.chk_BorderPM.Text = "Bordure";
            this.chk_BorderPM.UseVisualStyleBackColor = true;
            // 
            // cpColorBack_AM
            // 
            this.cpColorBack_AM._cpPreloadMenu = Telmetec.xControls.xSplitButtonColorPicker.ENUM_ColorList.Background;
            this.cpColorBack_AM._cpSelectedColor = System.Drawing.Color.Empty;
            this.cpColorBack_AM._cpShowImageBorder = false;
            this.cpColorBack_AM._cpShowImageColor = false;
            this.cpColorBack_AM._DisplayFocusCues = false;
            this.cpColorBack_AM._DropDownOpenForm = null;
            this.cpColorBack_AM._MagnetAjustPixel = 1;
            this.cpColorBack_AM._MagnetControl = this.pan_Color_AM;
            this.cpColorBack_AM._SplitButton = false;
            this.cpColorBack_AM._TextColor = System.Drawing.Color.Empty;
            this.cpColorBack_AM._TextFont = null;
            this.cpColorBack_AM.Location = new System.Drawing.Point(265, 60);
            this.cpColorBack_AM.Name = "cpColorBack_AM";
            this.cpColorBack_AM.Size = new System.Drawing.Size(28, 42);
            this.cpColorBack_AM.TabIndex = 3;
            this.cpColorBack_AM.UseVisualStyleBackColor = true;
            // 
            // pan_Color_AM
            // 
            this.pan_Color_AM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pan_Color_AM.Controls.Add(this.chk_BorderAM);
            this.pan_Color_AM.Location = new System.Drawing.Point(100, 61);
            this.pan_Color_AM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pan_Color_AM.Name = "pan_Color_AM";
            this.pan_Color_AM.Size = new System.Drawing.Size(165, 40);
            this.pan_Color_AM.TabIndex = 2;
            // 
            // chk_BorderAM
            // 
            this.chk_BorderAM.AutoSize = true;
            this.chk_BorderAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_BorderAM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chk_BorderAM.Location = new System.Drawing.Point(24, 9);
            this.chk_BorderAM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_BorderAM.Name = "chk_BorderAM";
            this.chk_BorderAM.Size = new System.Drawing.Size(83, 22);
            this.chk_BorderAM.TabIndex = 0;
            this.chk_BorderAM.Text = "Bordure";
            this.chk_BorderAM.UseVisualStyleBackColor = true;
            // 
            // chk_PM
            // 
            this.chk_PM.AutoSize = true;
            this.chk_PM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_PM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chk_PM.Location = new System.Drawing.Point(28, 129);
            this.chk_PM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_PM.Name = "chk_PM";
            this.chk_PM.Size = new System.Drawing.Size(53, 22);
            this.chk_PM.TabIndex = 4;
            this.chk_PM.Text = "PM";
            this.chk_PM.UseVisualStyleBackColor = true;
            this.chk_PM.CheckedChanged += new System.EventHandler(this.chk_PM_CheckedChanged);
            // 
            // chk_AM
            // 
            this.chk_AM.AutoSize = true;
            this.chk_AM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_AM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chk_AM.Location = new System.Drawing.Point(31, 35);
            this.chk_AM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chk_AM.Name = "chk_AM";
            this.chk_AM.Size = new System.Drawing.Size(60, 22);
            this.chk_AM.TabIndex = 0;
            this.chk_AM.Text = "AM :";
            this.chk_AM.UseVisualStyleBackColor = true;
            this.chk_AM.CheckedChanged += new System.EventHandler(this.chk_AM_CheckedChanged);
            // 
            // DropDownMenu_Attributs
            // 
            this.DropDownMenu_Attributs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Attribut_Ajouter,
            this.mnu_Attribut_Supprimer});
            this.DropDownMenu_Attributs.Name = "SplitButtonDropDown";
            this.DropDownMenu_Attributs.ShowImageMargin = false;
            this.DropDownMenu_Attributs.Size = new System.Drawing.Size(202, 52);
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
            // cbo_AMPM
            // 
            this.cbo_AMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_AMPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_AMPM.FormattingEnabled = true;
            this.cbo_AMPM.Location = new System.Drawing.Point(123, 107);
            this.cbo_AMPM.Margin = new System.Windows.Forms.Padding(4);
            this.cbo_AMPM.Name = "cbo_AMPM";
            this.cbo_AMPM.Size = new System.Drawing.Size(367, 28);
            this.cbo_AMPM.Sorted = true;
            this.cbo_AMPM.TabIndex = 5;
            this.cbo_AMPM.SelectedIndexChanged += new System.EventHandler(this.cbo_AMPM_SelectedIndexChanged);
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
            this.xbtn_Attribut.Location = new System.Drawing.Point(463, 56);
            this.xbtn_Attribut.Margin = new System.Windows.Forms.Padding(4);
            this.xbtn_Attribut.Name = "xbtn_Attribut";
            this.xbtn_Attribut.Size = new System.Drawing.Size(27, 30);
            this.xbtn_Attribut.TabIndex = 4;
            this.xbtn_Attribut.UseVisualStyleBackColor = true;
            // 
            // cpColorBack
            // 
            this.cpColorBack._cpPreloadMenu = Telmetec.xControls.xSplitButtonColorPicker.ENUM_ColorList.Background;
            this.cpColorBack._cpSelectedColor = System.Drawing.Color.Empty;
            this.cpColorBack._cpShowImageBorder = false;
            this.cpColorBack._cpShowImageColor = false;
            this.cpColorBack._DisplayFocusCues = false;
            this.cpColorBack._DropDownOpenForm = null;
            this.cpColorBack._MagnetAjustPixel = 1;
            this.cpColorBack._MagnetControl = this.pan_Color;
            this.cpColorBack._SplitButton = false;
            this.cpColorBack._TextColor = System.Drawing.Color.Empty;
            this.cpColorBack._TextFont = null;
            this.cpColorBack.Location = new System.Drawing.Point(463, 138);
            this.cpColorBack.Name = "cpColorBack";
            this.cpColorBack.Size = new System.Drawing.Size(27, 228);
            this.cpColorBack.TabIndex = 7;
            this.cpColorBack.UseVisualStyleBackColor = true;
            // 
            // lbl_AMPM
            // 
            this.lbl_AMPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AMPM.Location = new System.Drawing.Point(21, 107);
            this.lbl_AMPM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_AMPM.Name = "lbl_AMPM";
            this.lbl_AMPM.Size = new System.Drawing.Size(93, 28);
            this.lbl_AMPM.TabIndex = 12;
            this.lbl_AMPM.Text = "Code:";
            this.lbl_AMPM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frm_Spécial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 438);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_AMPM);
            this.Controls.Add(this.cbo_AMPM);
            this.Controls.Add(this.xbtn_Attribut);
            this.Controls.Add(this.cpColorBack);
            this.Controls.Add(this.pan_Color);
            this.Controls.Add(this.cbo_Attributs);
            this.Controls.Add(this.lbl_Attribut);
            this.Controls.Add(this.lbl_Objet);
            this.Controls.Add(this.txt_Titre);
            this.Controls.Add(this.lbl_I);
            this.Controls.Add(this.lbl_SystemKey);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frm_Spécial";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Evénement spécial";
            this.Load += new System.EventHandler(this.frm_Spécial_Load);
            this.pan_Color.ResumeLayout(false);
            this.pan_Color.PerformLayout();
            this.pan_Color_PM.ResumeLayout(false);
            this.pan_Color_PM.PerformLayout();
            this.pan_Color_AM.ResumeLayout(false);
            this.pan_Color_AM.PerformLayout();
            this.DropDownMenu_Attributs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_Titre;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label lbl_I;
        private System.Windows.Forms.Label lbl_SystemKey;
        private System.Windows.Forms.Label lbl_Objet;
        private System.Windows.Forms.Label lbl_Attribut;
        private System.Windows.Forms.ComboBox cbo_Attributs;
        private System.Windows.Forms.Panel pan_Color;
        private System.Windows.Forms.Panel pan_Color_PM;
        private System.Windows.Forms.CheckBox chk_BorderPM;
        private System.Windows.Forms.Panel pan_Color_AM;
        private System.Windows.Forms.CheckBox chk_BorderAM;
        private System.Windows.Forms.CheckBox chk_PM;
        private System.Windows.Forms.CheckBox chk_AM;
        private Telmetec.xControls.xSplitButtonColorPicker cpColorBack;
        private Telmetec.xControls.xSplitButtonColorPicker cpColorBack_PM;
        private Telmetec.xControls.xSplitButtonColorPicker cpColorBack_AM;
        private Telmetec.xControls.xSplitButton xbtn_Attribut;
        private System.Windows.Forms.ContextMenuStrip DropDownMenu_Attributs;
        private System.Windows.Forms.ToolStripMenuItem mnu_Attribut_Ajouter;
        private System.Windows.Forms.ToolStripMenuItem mnu_Attribut_Supprimer;
        private System.Windows.Forms.ComboBox cbo_AM;
        private System.Windows.Forms.ComboBox cbo_PM;
        private System.Windows.Forms.ComboBox cbo_AMPM;
        private System.Windows.Forms.Label lbl_AMPM;
    }
}
