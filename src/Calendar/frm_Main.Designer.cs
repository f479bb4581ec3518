namespace Calendar
{
    partial class frm_Main
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Main));
            this.mnu_Main = new System.Windows.Forms.MenuStrip();
            this.mnu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Data = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Backup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_File_Synchroniser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Synchroniser_Mois = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Synchroniser_Jour = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Synchroniser_HideText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Google = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Google_Agenda = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Google_Connection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_File_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit_Event = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit_Event_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Edit_Event_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit_Event_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit_Event_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit_Special = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit_Special_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Edit_Special_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit_Special_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Edit_Special_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Edit_Hours = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Alarmes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Rappel_Vérifier = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Find = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Display = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Display_Today = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Display_NewDate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Display_Year = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Display_Zoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Display_Planning = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Display_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Display_HideItems = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Display_HideItems_Outlook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Dates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Dates_Saisons = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Dates_DaysOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Dates_Fetes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_Détails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_Détails_Swap = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_Détails_Hide = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_Preview2Weeks = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_HideJournal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_HideEscape = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_Display_Planning = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Options_Font = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_cboFont_Size = new System.Windows.Forms.ToolStripComboBox();
            this.mnu_Options_Styles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_Styles_BorduresArrondies = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_ColorsGradient = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_ColorsGradient_None = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_ColorsGradient_Light = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_ColorsGradient_Normal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_ColorsGradient_Dark = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Options_Screens = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_cboScreens = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Options_Toolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_Messages = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Options_AlarmSound = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_AlarmTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Options_BootRun = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Options_Restart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Help_CheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Aide_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Today = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Year_Next = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Year = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Year_Previous = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Month_Next = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Month = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Month_Previous = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Day_Next = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Day = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_View_Day_Previous = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu_Event = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Event_Normal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event_Normal_Nouveau = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event_Normal_Modifier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event_Normal_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Event_Normal_EditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event_Normal_EditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event_Normal_EditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Event_Spécial = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event_Spécial_Action = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Event_Spécial_EditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event_Spécial_EditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event_Spécial_EditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Event_Planning = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Event_ImageDuJour = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Event_JourFérié = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Event_Hours = new System.Windows.Forms.ToolStripMenuItem();
            this.pic_Focus = new System.Windows.Forms.PictureBox();
            this.cmnu_Tray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnu_Google_Calendar = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu_Show = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnu_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.tmr_Alarm = new System.Windows.Forms.Timer(this.components);
            this.cmnu_TW = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_TW_Hours = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Main.SuspendLayout();
            this.cmnu_Event.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Focus)).BeginInit();
            this.cmnu_Tray.SuspendLayout();
            this.cmnu_TW.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnu_Main
            // 
            this.mnu_Main.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mnu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_File,
            this.mnu_Event,
            this.mnu_Display,
            this.mnu_Dates,
            this.mnu_Options,
            this.mnu_Help,
            this.mnu_View_Today,
            this.mnu_View_Year_Next,
            this.mnu_View_Year,
            this.mnu_View_Year_Previous,
            this.mnu_View_Month_Next,
            this.mnu_View_Month,
            this.mnu_View_Month_Previous,
            this.mnu_View_Day_Next,
            this.mnu_View_Day,
            this.mnu_View_Day_Previous});
            this.mnu_Main.Location = new System.Drawing.Point(0, 0);
            this.mnu_Main.Name = "mnu_Main";
            this.mnu_Main.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.mnu_Main.Size = new System.Drawing.Size(993, 28);
            this.mnu_Main.TabIndex = 0;
            this.mnu_Main.Text = "menuStrip1";
            // 
            // mnu_File
            // 
            this.mnu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_File_Data,
            this.mnu_File_Backup,
            this.toolStripSeparator21,
            this.mnu_File_Synchroniser,
            this.mnu_File_Google,
            this.toolStripSeparator1,
            this.mnu_File_Quit});
            this.mnu_File.Name = "mnu_File";
            this.mnu_File.Size = new System.Drawing.Size(64, 24);
            this.mnu_File.Text = "&Fichier";
            // 
            // mnu_File_Data
            // 
            this.mnu_File_Data.Name = "mnu_File_Data";
            this.mnu_File_Data.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnu_File_Data.Size = new System.Drawing.Size(200, 24);
            this.mnu_File_Data.Text = "&Ouvrir...";
            this.mnu_File_Data.Click += new System.EventHandler(this.mnu_File_Data_Click);
            // 
            // mnu_File_Backup
            // 
            this.mnu_File_Backup.Name = "mnu_File_Backup";
            this.mnu_File_Backup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12)));
            this.mnu_File_Backup.Size = new System.Drawing.Size(200, 24);
            this.mnu_File_Backup.Text = "&Backup...";
            this.mnu_File_Backup.Click += new System.EventHandler(this.mnu_File_Backup_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(197, 6);
            // 
            // mnu_File_Synchroniser
            // 
            this.mnu_File_Synchroniser.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_File_Synchroniser_Mois,
            this.mnu_File_Synchroniser_Jour,
            this.mnu_File_Synchroniser_HideText});
            this.mnu_File_Synchroniser.Name = "mnu_File_Synchroniser";
            this.mnu_File_Synchroniser.Size = new System.Drawing.Size(200, 24);
            this.mnu_File_Synchroniser.Text = "&Synchroniser";
            // 
            // mnu_File_Synchroniser_Mois
            // 
            this.mnu_File_Synchroniser_Mois.Name = "mnu_File_Synchroniser_Mois";
            this.mnu_File_Synchroniser_Mois.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.mnu_File_Synchroniser_Mois.Size = new System.Drawing.Size(305, 24);
            this.mnu_File_Synchroniser_Mois.Text = "&Tout le mois...";
            this.mnu_File_Synchroniser_Mois.Click += new System.EventHandler(this.mnu_File_Synchroniser_Mois_Click);
            // 
            // mnu_File_Synchroniser_Jour
            // 
            this.mnu_File_Synchroniser_Jour.Name = "mnu_File_Synchroniser_Jour";
            this.mnu_File_Synchroniser_Jour.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.K)));
            this.mnu_File_Synchroniser_Jour.Size = new System.Drawing.Size(305, 24);
            this.mnu_File_Synchroniser_Jour.Text = "&Uniquement le jour...";
            this.mnu_File_Synchroniser_Jour.Click += new System.EventHandler(this.mnu_File_Synchroniser_Jour_Click);
            // 
            // mnu_File_Synchroniser_HideText
            // 
            this.mnu_File_Synchroniser_HideText.Name = "mnu_File_Synchroniser_HideText";
            this.mnu_File_Synchroniser_HideText.Size = new System.Drawing.Size(305, 24);
            this.mnu_File_Synchroniser_HideText.Text = "&Masquer le texte (Outlook)";
            this.mnu_File_Synchroniser_HideText.Click += new System.EventHandler(this.mnu_File_Synchroniser_HideText_Click);
            // 
            // mnu_File_Google
            // 
            this.mnu_File_Google.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_File_Google_Agenda,
            this.mnu_File_Google_Connection});
            this.mnu_File_Google.Name = "mnu_File_Google";
            this.mnu_File_Google.Size = new System.Drawing.Size(200, 24);
            this.mnu_File_Google.Text = "&Google";
            // 
            // mnu_File_Google_Agenda
            // 
            this.mnu_File_Google_Agenda.Name = "mnu_File_Google_Agenda";
            this.mnu_File_Google_Agenda.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.mnu_File_Google_Agenda.Size = new System.Drawing.Size(249, 24);
            this.mnu_File_Google_Agenda.Text = "&Agenda";
            this.mnu_File_Google_Agenda.Click += new System.EventHandler(this.mnu_File_Google_Agenda_Click);
            // 
            // mnu_File_Google_Connection
            // 
            this.mnu_File_Google_Connection.Name = "mnu_File_Google_Connection";
            this.mnu_File_Google_Connection.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.G)));
            this.mnu_File_Google_Connection.Size = new System.Drawing.Size(249, 24);
            this.mnu_File_Google_Connection.Text = "&Connexion...";
            this.mnu_File_Google_Connection.Click += new System.EventHandler(this.mnu_File_Google_Connection_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // mnu_File_Quit
            // 
            this.mnu_File_Quit.Name = "mnu_File_Quit";
            this.mnu_File_Quit.Size = new System.Drawing.Size(200, 24);
            this.mnu_File_Quit.Text = "&Quitter";
            this.mnu_File_Quit.Click += new System.EventHandler(this.mnu_File_Quit_Click);
            // 
            // mnu_Event
            // 
            this.mnu_Event.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Edit_Event,
            this.mnu_Edit_Special,
            this.toolStripSeparator22,
            this.mnu_Edit_Hours,
            this.toolStripSeparator8,
            this.mnu_Alarmes,
            this.toolStripSeparator10,
            this.mnu_Find});
            this.mnu_Event.Name = "mnu_Event";
            this.mnu_Event.Size = new System.Drawing.Size(100, 24);
            this.mnu_Event.Text = "&Evénements";
            // 
            // mnu_Edit_Event
            // 
            this.mnu_Edit_Event.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Edit_Event_New,
            this.toolStripSeparator3,
            this.mnu_Edit_Event_Copy,
            this.mnu_Edit_Event_Cut,
            this.mnu_Edit_Event_Paste});
            this.mnu_Edit_Event.Name = "mnu_Edit_Event";
            this.mnu_Edit_Event.Size = new System.Drawing.Size(245, 24);
            this.mnu_Edit_Event.Text = "&Normal";
            // 
            // mnu_Edit_Event_New
            // 
            this.mnu_Edit_Event_New.Name = "mnu_Edit_Event_New";
            this.mnu_Edit_Event_New.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnu_Edit_Event_New.Size = new System.Drawing.Size(199, 24);
            this.mnu_Edit_Event_New.Text = "&Nouveau...";
            this.mnu_Edit_Event_New.Click += new System.EventHandler(this.mnu_Edit_Event_New_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(196, 6);
            // 
            // mnu_Edit_Event_Copy
            // 
            this.mnu_Edit_Event_Copy.Name = "mnu_Edit_Event_Copy";
            this.mnu_Edit_Event_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnu_Edit_Event_Copy.Size = new System.Drawing.Size(199, 24);
            this.mnu_Edit_Event_Copy.Text = "&Copier...";
            this.mnu_Edit_Event_Copy.Click += new System.EventHandler(this.mnu_Edit_Event_Copy_Click);
            // 
            // mnu_Edit_Event_Cut
            // 
            this.mnu_Edit_Event_Cut.Name = "mnu_Edit_Event_Cut";
            this.mnu_Edit_Event_Cut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnu_Edit_Event_Cut.Size = new System.Drawing.Size(199, 24);
            this.mnu_Edit_Event_Cut.Text = "Co&uper...";
            this.mnu_Edit_Event_Cut.Click += new System.EventHandler(this.mnu_Edit_Event_Cut_Click);
            // 
            // mnu_Edit_Event_Paste
            // 
            this.mnu_Edit_Event_Paste.Name = "mnu_Edit_Event_Paste";
            this.mnu_Edit_Event_Paste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnu_Edit_Event_Paste.Size = new System.Drawing.Size(199, 24);
            this.mnu_Edit_Event_Paste.Text = "C&oller...";
            this.mnu_Edit_Event_Paste.Click += new System.EventHandler(this.mnu_Edit_Event_Paste_Click);
            // 
            // mnu_Edit_Special
            // 
            this.mnu_Edit_Special.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Edit_Special_New,
            this.toolStripSeparator4,
            this.mnu_Edit_Special_Copy,
            this.mnu_Edit_Special_Cut,
            this.mnu_Edit_Special_Paste});
            this.mnu_Edit_Special.Name = "mnu_Edit_Special";
            this.mnu_Edit_Special.Size = new System.Drawing.Size(245, 24);
            this.mnu_Edit_Special.Text = "&Spécial";
            // 
            // mnu_Edit_Special_New
            // 
            this.mnu_Edit_Special_New.Name = "mnu_Edit_Special_New";
            this.mnu_Edit_Special_New.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnu_Edit_Special_New.Size = new System.Drawing.Size(226, 24);
            this.mnu_Edit_Special_New.Text = "&Nouveau...";
            this.mnu_Edit_Special_New.Click += new System.EventHandler(this.mnu_Edit_Special_New_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(223, 6);
            // 
            // mnu_Edit_Special_Copy
            // 
            this.mnu_Edit_Special_Copy.Name = "mnu_Edit_Special_Copy";
            this.mnu_Edit_Special_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.C)));
            this.mnu_Edit_Special_Copy.Size = new System.Drawing.Size(226, 24);
            this.mnu_Edit_Special_Copy.Text = "&Copier...";
            this.mnu_Edit_Special_Copy.Click += new System.EventHandler(this.mnu_Edit_Special_Copy_Click);
            // 
            // mnu_Edit_Special_Cut
            // 
            this.mnu_Edit_Special_Cut.Name = "mnu_Edit_Special_Cut";
            this.mnu_Edit_Special_Cut.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.X)));
            this.mnu_Edit_Special_Cut.Size = new System.Drawing.Size(226, 24);
            this.mnu_Edit_Special_Cut.Text = "Co&uper...";
            this.mnu_Edit_Special_Cut.Click += new System.EventHandler(this.mnu_Edit_Special_Cut_Click);
            // 
            // mnu_Edit_Special_Paste
            // 
            this.mnu_Edit_Special_Paste.Name = "mnu_Edit_Special_Paste";
            this.mnu_Edit_Special_Paste.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.V)));
            this.mnu_Edit_Special_Paste.Size = new System.Drawing.Size(226, 24);
            this.mnu_Edit_Special_Paste.Text = "C&oller...";
            this.mnu_Edit_Special_Paste.Click += new System.EventHandler(this.mnu_Edit_Special_Paste_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(242, 6);
            // 
            // mnu_Edit_Hours
            // 
            this.mnu_Edit_Hours.Name = "mnu_Edit_Hours";
            this.mnu_Edit_Hours.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.mnu_Edit_Hours.Size = new System.Drawing.Size(245, 24);
            this.mnu_Edit_Hours.Text = "Heures prestées...";
            this.mnu_Edit_Hours.Click += new System.EventHandler(this.mnu_Edit_Hours_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(242, 6);
            // 
            // mnu_Alarmes
            // 
            this.mnu_Alarmes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Rappel_Vérifier});
            this.mnu_Alarmes.Name = "mnu_Alarmes";
            this.mnu_Alarmes.Size = new System.Drawing.Size(245, 24);
            this.mnu_Alarmes.Text = "&Rappel";
            // 
            // mnu_Rappel_Vérifier
            // 
            this.mnu_Rappel_Vérifier.Name = "mnu_Rappel_Vérifier";
            this.mnu_Rappel_Vérifier.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnu_Rappel_Vérifier.Size = new System.Drawing.Size(187, 24);
            this.mnu_Rappel_Vérifier.Text = "&Vérifier...";
            this.mnu_Rappel_Vérifier.Click += new System.EventHandler(this.mnu_Rappel_Vérifier_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(242, 6);
            // 
            // mnu_Find
            // 
            this.mnu_Find.Name = "mnu_Find";
            this.mnu_Find.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.mnu_Find.Size = new System.Drawing.Size(245, 24);
            this.mnu_Find.Text = "&Chercher...";
            this.mnu_Find.Click += new System.EventHandler(this.mnu_Find_Click);
            // 
            // mnu_Display
            // 
            this.mnu_Display.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Display_Today,
            this.mnu_Display_NewDate,
            this.mnu_Display_Year,
            this.toolStripSeparator2,
            this.mnu_Display_Zoom,
            this.mnu_Display_Planning,
            this.toolStripSeparator15,
            this.mnu_Display_Refresh,
            this.toolStripSeparator7,
            this.mnu_Display_HideItems,
            this.mnu_Display_HideItems_Outlook});
            this.mnu_Display.Name = "mnu_Display";
            this.mnu_Display.Size = new System.Drawing.Size(73, 24);
            this.mnu_Display.Text = "&Afficher";
            // 
            // mnu_Display_Today
            // 
            this.mnu_Display_Today.Name = "mnu_Display_Today";
            this.mnu_Display_Today.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.mnu_Display_Today.Size = new System.Drawing.Size(419, 24);
            this.mnu_Display_Today.Text = "&Aujourd'hui";
            this.mnu_Display_Today.Click += new System.EventHandler(this.mnu_Display_Today_Click);
            // 
            // mnu_Display_NewDate
            // 
            this.mnu_Display_NewDate.Name = "mnu_Display_NewDate";
            this.mnu_Display_NewDate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnu_Display_NewDate.Size = new System.Drawing.Size(419, 24);
            this.mnu_Display_NewDate.Text = "&Nouvelle date...";
            this.mnu_Display_NewDate.Click += new System.EventHandler(this.mnu_Display_NewDate_Click);
            // 
            // mnu_Display_Year
            // 
            this.mnu_Display_Year.Name = "mnu_Display_Year";
            this.mnu_Display_Year.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mnu_Display_Year.Size = new System.Drawing.Size(419, 24);
            this.mnu_Display_Year.Text = "&Vue annuelle";
            this.mnu_Display_Year.Click += new System.EventHandler(this.mnu_Display_Year_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(416, 6);
            // 
            // mnu_Display_Zoom
            // 
            this.mnu_Display_Zoom.Name = "mnu_Display_Zoom";
            this.mnu_Display_Zoom.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnu_Display_Zoom.Size = new System.Drawing.Size(419, 24);
            this.mnu_Display_Zoom.Text = "&Zoom des données";
            this.mnu_Display_Zoom.Click += new System.EventHandler(this.mnu_Display_Zoom_Click);
            // 
            // mnu_Display_Planning
            // 
            this.mnu_Display_Planning.Name = "mnu_Display_Planning";
            this.mnu_Display_Planning.ShortcutKeyDisplayString = "Enter";
            this.mnu_Display_Planning.Size = new System.Drawing.Size(419, 24);
            this.mnu_Display_Planning.Text = "Planning du jour";
            this.mnu_Display_Planning.Click += new System.EventHandler(this.mnu_Display_Planning_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(416, 6);
            // 
            // mnu_Display_Refresh
            // 
            this.mnu_Display_Refresh.Name = "mnu_Display_Refresh";
            this.mnu_Display_Refresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnu_Display_Refresh.Size = new System.Drawing.Size(419, 24);
            this.mnu_Display_Refresh.Text = "&Rafraichir les données";
            this.mnu_Display_Refresh.Click += new System.EventHandler(this.mnu_Display_Refresh_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(416, 6);
            // 
            // mnu_Display_HideItems
            // 
            this.mnu_Display_HideItems.Name = "mnu_Display_HideItems";
            this.mnu_Display_HideItems.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
            this.mnu_Display_HideItems.Size = new System.Drawing.Size(419, 24);
            this.mnu_Display_HideItems.Text = "&Cacher les événements";
            this.mnu_Display_HideItems.Click += new System.EventHandler(this.mnu_Display_ViewItems_Click);
            // 
            // mnu_Display_HideItems_Outlook
            // 
            this.mnu_Display_HideItems_Outlook.Name = "mnu_Display_HideItems_Outlook";
            this.mnu_Display_HideItems_Outlook.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Space)));
            this.mnu_Display_HideItems_Outlook.Size = new System.Drawing.Size(419, 24);
            this.mnu_Display_HideItems_Outlook.Text = "&Masquer les événements Outlook";
            this.mnu_Display_HideItems_Outlook.Click += new System.EventHandler(this.mnu_Display_HideItems_Outlook_Click);
            // 
            // mnu_Dates
            // 
            this.mnu_Dates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Dates_Saisons,
            this.mnu_Dates_DaysOff,
            this.mnu_Dates_Fetes});
            this.mnu_Dates.Name = "mnu_Dates";
            this.mnu_Dates.Size = new System.Drawing.Size(59, 24);
            this.mnu_Dates.Text = "&Dates";
            // 
            // mnu_Dates_Saisons
            // 
            this.mnu_Dates_Saisons.Name = "mnu_Dates_Saisons";
            this.mnu_Dates_Saisons.Size = new System.Drawing.Size(177, 24);
            this.mnu_Dates_Saisons.Text = "&Saisons...";
            this.mnu_Dates_Saisons.Click += new System.EventHandler(this.mnu_Dates_Saisons_Click);
            // 
            // mnu_Dates_DaysOff
            // 
            this.mnu_Dates_DaysOff.Name = "mnu_Dates_DaysOff";
            this.mnu_Dates_DaysOff.Size = new System.Drawing.Size(177, 24);
            this.mnu_Dates_DaysOff.Text = "&Jours fériés...";
            this.mnu_Dates_DaysOff.Click += new System.EventHandler(this.mnu_Dates_DaysOff_Click);
            // 
            // mnu_Dates_Fetes
            // 
            this.mnu_Dates_Fetes.Name = "mnu_Dates_Fetes";
            this.mnu_Dates_Fetes.Size = new System.Drawing.Size(177, 24);
            this.mnu_Dates_Fetes.Text = "Jours de &fêtes...";
            this.mnu_Dates_Fetes.Click += new System.EventHandler(this.mnu_Dates_Fetes_Click);
            // 
            // mnu_Options
            // 
            this.mnu_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Options_Détails,
            this.mnu_Options_Preview2Weeks,
            this.mnu_Options_HideJournal,
            this.mnu_Options_HideEscape,
            this.mnu_Options_Display_Planning,
            this.toolStripSeparator11,
            this.mnu_Options_Font,
            this.mnu_Options_Styles,
            this.mnu_Options_ColorsGradient,
            this.toolStripSeparator12,
            this.mnu_Options_Screens,
            this.toolStripSeparator9,
            this.mnu_Options_Toolbar,
            this.mnu_Options_Messages,
            this.toolStripSeparator19,
            this.mnu_Options_AlarmSound,
            this.mnu_Options_AlarmTime,
            this.toolStripSeparator17,
            this.mnu_Options_BootRun,
            this.mnu_Options_Restart});
            this.mnu_Options.Name = "mnu_Options";
            this.mnu_Options.Size = new System.Drawing.Size(73, 24);
            this.mnu_Options.Text = "&Options";
            // 
            // mnu_Options_Détails
            // 
            this.mnu_Options_Détails.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Options_Détails_Swap,
            this.mnu_Options_Détails_Hide});
            this.mnu_Options_Détails.Name = "mnu_Options_Détails";
            this.mnu_Options_Détails.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_Détails.Text = "&Panneau des détails";
            // 
            // mnu_Options_Détails_Swap
            // 
            this.mnu_Options_Détails_Swap.Name = "mnu_Options_Détails_Swap";
            this.mnu_Options_Détails_Swap.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.U)));
            this.mnu_Options_Détails_Swap.Size = new System.Drawing.Size(230, 24);
            this.mnu_Options_Détails_Swap.Text = "&Permuter";
            this.mnu_Options_Détails_Swap.Click += new System.EventHandler(this.mnu_Options_Détails_Swap_Click);
            // 
            // mnu_Options_Détails_Hide
            // 
            this.mnu_Options_Détails_Hide.Name = "mnu_Options_Détails_Hide";
            this.mnu_Options_Détails_Hide.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.H)));
            this.mnu_Options_Détails_Hide.Size = new System.Drawing.Size(230, 24);
            this.mnu_Options_Détails_Hide.Text = "&Cacher";
            this.mnu_Options_Détails_Hide.Click += new System.EventHandler(this.mnu_Options_Détails_Hide_Click);
            // 
            // mnu_Options_Preview2Weeks
            // 
            this.mnu_Options_Preview2Weeks.Name = "mnu_Options_Preview2Weeks";
            this.mnu_Options_Preview2Weeks.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.mnu_Options_Preview2Weeks.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_Preview2Weeks.Text = "&Aperçu sur 2 semaines";
            this.mnu_Options_Preview2Weeks.Click += new System.EventHandler(this.mnu_Options_Preview2Weeks_Click);
            // 
            // mnu_Options_HideJournal
            // 
            this.mnu_Options_HideJournal.Name = "mnu_Options_HideJournal";
            this.mnu_Options_HideJournal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J)));
            this.mnu_Options_HideJournal.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_HideJournal.Text = "&Cacher le journal";
            this.mnu_Options_HideJournal.Click += new System.EventHandler(this.mnu_Options_HideJournal_Click);
            // 
            // mnu_Options_HideEscape
            // 
            this.mnu_Options_HideEscape.Name = "mnu_Options_HideEscape";
            this.mnu_Options_HideEscape.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_HideEscape.Text = "Cac&her avec <Escape>";
            this.mnu_Options_HideEscape.Click += new System.EventHandler(this.mnu_Options_HideEscape_Click);
            // 
            // mnu_Options_Display_Planning
            // 
            this.mnu_Options_Display_Planning.Name = "mnu_Options_Display_Planning";
            this.mnu_Options_Display_Planning.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_Display_Planning.Text = "Afficher le pla&nning du jour au démarrage";
            this.mnu_Options_Display_Planning.Click += new System.EventHandler(this.mnu_Options_Display_Planning_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(353, 6);
            // 
            // mnu_Options_Font
            // 
            this.mnu_Options_Font.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Options_cboFont_Size});
            this.mnu_Options_Font.Name = "mnu_Options_Font";
            this.mnu_Options_Font.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_Font.Text = "&Font";
            // 
            // mnu_Options_cboFont_Size
            // 
            this.mnu_Options_cboFont_Size.Name = "mnu_Options_cboFont_Size";
            this.mnu_Options_cboFont_Size.Size = new System.Drawing.Size(121, 28);
            // 
            // mnu_Options_Styles
            // 
            this.mnu_Options_Styles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Options_Styles_BorduresArrondies});
            this.mnu_Options_Styles.Name = "mnu_Options_Styles";
            this.mnu_Options_Styles.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_Styles.Text = "&Styles";
            // 
            // mnu_Options_Styles_BorduresArrondies
            // 
            this.mnu_Options_Styles_BorduresArrondies.Name = "mnu_Options_Styles_BorduresArrondies";
            this.mnu_Options_Styles_BorduresArrondies.Size = new System.Drawing.Size(203, 24);
            this.mnu_Options_Styles_BorduresArrondies.Text = "&Bordures arrondies";
            this.mnu_Options_Styles_BorduresArrondies.Click += new System.EventHandler(this.mnu_Options_Styles_BorduresArrondies_Click);
            // 
            // mnu_Options_ColorsGradient
            // 
            this.mnu_Options_ColorsGradient.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Options_ColorsGradient_None,
            this.mnu_Options_ColorsGradient_Light,
            this.mnu_Options_ColorsGradient_Normal,
            this.mnu_Options_ColorsGradient_Dark});
            this.mnu_Options_ColorsGradient.Name = "mnu_Options_ColorsGradient";
            this.mnu_Options_ColorsGradient.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_ColorsGradient.Text = "&Définir le dégradé des couleurs ";
            // 
            // mnu_Options_ColorsGradient_None
            // 
            this.mnu_Options_ColorsGradient_None.Name = "mnu_Options_ColorsGradient_None";
            this.mnu_Options_ColorsGradient_None.Size = new System.Drawing.Size(128, 24);
            this.mnu_Options_ColorsGradient_None.Text = "&Aucun";
            this.mnu_Options_ColorsGradient_None.Click += new System.EventHandler(this.mnu_Option_ColorsGradient_None_Click);
            // 
            // mnu_Options_ColorsGradient_Light
            // 
            this.mnu_Options_ColorsGradient_Light.Name = "mnu_Options_ColorsGradient_Light";
            this.mnu_Options_ColorsGradient_Light.Size = new System.Drawing.Size(128, 24);
            this.mnu_Options_ColorsGradient_Light.Text = "&Léger";
            this.mnu_Options_ColorsGradient_Light.Click += new System.EventHandler(this.mnu_Option_ColorsGradient_Light_Click);
            // 
            // mnu_Options_ColorsGradient_Normal
            // 
            this.mnu_Options_ColorsGradient_Normal.Name = "mnu_Options_ColorsGradient_Normal";
            this.mnu_Options_ColorsGradient_Normal.Size = new System.Drawing.Size(128, 24);
            this.mnu_Options_ColorsGradient_Normal.Text = "&Normal";
            this.mnu_Options_ColorsGradient_Normal.Click += new System.EventHandler(this.mnu_Option_ColorsGradient_Normal_Click);
            // 
            // mnu_Options_ColorsGradient_Dark
            // 
            this.mnu_Options_ColorsGradient_Dark.Name = "mnu_Options_ColorsGradient_Dark";
            this.mnu_Options_ColorsGradient_Dark.Size = new System.Drawing.Size(128, 24);
            this.mnu_Options_ColorsGradient_Dark.Text = "&Fort";
            this.mnu_Options_ColorsGradient_Dark.Click += new System.EventHandler(this.mnu_Option_ColorsGradient_Dark_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(353, 6);
            // 
            // mnu_Options_Screens
            // 
            this.mnu_Options_Screens.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Options_cboScreens});
            this.mnu_Options_Screens.Name = "mnu_Options_Screens";
            this.mnu_Options_Screens.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_Screens.Text = "&Ecran";
            // 
            // mnu_Options_cboScreens
            // 
            this.mnu_Options_cboScreens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mnu_Options_cboScreens.Name = "mnu_Options_cboScreens";
            this.mnu_Options_cboScreens.Size = new System.Drawing.Size(121, 28);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(353, 6);
            // 
            // mnu_Options_Toolbar
            // 
            this.mnu_Options_Toolbar.Name = "mnu_Options_Toolbar";
            this.mnu_Options_Toolbar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.mnu_Options_Toolbar.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_Toolbar.Text = "&Barre de commandes";
            this.mnu_Options_Toolbar.Click += new System.EventHandler(this.mnu_Options_Toolbar_Click);
            // 
            // mnu_Options_Messages
            // 
            this.mnu_Options_Messages.Name = "mnu_Options_Messages";
            this.mnu_Options_Messages.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.mnu_Options_Messages.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_Messages.Text = "&Messages de mise à jour";
            this.mnu_Options_Messages.Click += new System.EventHandler(this.mnu_Options_Messages_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(353, 6);
            // 
            // mnu_Options_AlarmSound
            // 
            this.mnu_Options_AlarmSound.Name = "mnu_Options_AlarmSound";
            this.mnu_Options_AlarmSound.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_AlarmSound.Text = "Alarme s&onore";
            this.mnu_Options_AlarmSound.Click += new System.EventHandler(this.mnu_Options_AlarmSound_Click);
            // 
            // mnu_Options_AlarmTime
            // 
            this.mnu_Options_AlarmTime.Name = "mnu_Options_AlarmTime";
            this.mnu_Options_AlarmTime.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_AlarmTime.Text = "&Vérifier les heures des alarmes";
            this.mnu_Options_AlarmTime.Click += new System.EventHandler(this.mnu_Options_AlarmeHeures_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(353, 6);
            // 
            // mnu_Options_BootRun
            // 
            this.mnu_Options_BootRun.Name = "mnu_Options_BootRun";
            this.mnu_Options_BootRun.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_BootRun.Text = "Démarrer avec &Windows";
            this.mnu_Options_BootRun.Click += new System.EventHandler(this.mnu_Options_BootRun_Click);
            // 
            // mnu_Options_Restart
            // 
            this.mnu_Options_Restart.Name = "mnu_Options_Restart";
            this.mnu_Options_Restart.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.R)));
            this.mnu_Options_Restart.Size = new System.Drawing.Size(356, 24);
            this.mnu_Options_Restart.Text = "&Redémarrer le programme";
            this.mnu_Options_Restart.Click += new System.EventHandler(this.mnu_Options_Restart_Click);
            // 
            // mnu_Help
            // 
            this.mnu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Help_CheckUpdates,
            this.toolStripSeparator16,
            this.mnu_Aide_Version});
            this.mnu_Help.Name = "mnu_Help";
            this.mnu_Help.Size = new System.Drawing.Size(70, 24);
            this.mnu_Help.Text = "&Version";
            // 
            // mnu_Help_CheckUpdates
            // 
            this.mnu_Help_CheckUpdates.Name = "mnu_Help_CheckUpdates";
            this.mnu_Help_CheckUpdates.Size = new System.Drawing.Size(240, 24);
            this.mnu_Help_CheckUpdates.Text = "&Vérifier les &mises à jour...";
            this.mnu_Help_CheckUpdates.Click += new System.EventHandler(this.mnu_Help_CheckUpdates_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(237, 6);
            // 
            // mnu_Aide_Version
            // 
            this.mnu_Aide_Version.Name = "mnu_Aide_Version";
            this.mnu_Aide_Version.Size = new System.Drawing.Size(240, 24);
            this.mnu_Aide_Version.Text = "&A propos...";
            this.mnu_Aide_Version.Click += new System.EventHandler(this.mnu_Aide_Version_Click);
            // 
            // mnu_View_Today
            // 
            this.mnu_View_Today.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Today.BackColor = System.Drawing.Color.Blue;
            this.mnu_View_Today.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_View_Today.ForeColor = System.Drawing.Color.Yellow;
            this.mnu_View_Today.Name = "mnu_View_Today";
            this.mnu_View_Today.Size = new System.Drawing.Size(63, 24);
            this.mnu_View_Today.Text = "Today";
            this.mnu_View_Today.Click += new System.EventHandler(this.mnu_View_Today_Click);
            // 
            // mnu_View_Year_Next
            // 
            this.mnu_View_Year_Next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Year_Next.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mnu_View_Year_Next.Name = "mnu_View_Year_Next";
            this.mnu_View_Year_Next.Size = new System.Drawing.Size(31, 24);
            this.mnu_View_Year_Next.Text = ">";
            this.mnu_View_Year_Next.Click += new System.EventHandler(this.mnu_View_Year_Next_Click);
            // 
            // mnu_View_Year
            // 
            this.mnu_View_Year.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Year.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.mnu_View_Year.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_View_Year.Name = "mnu_View_Year";
            this.mnu_View_Year.Size = new System.Drawing.Size(66, 24);
            this.mnu_View_Year.Text = "Année";
            this.mnu_View_Year.Click += new System.EventHandler(this.mnu_View_Year_Click);
            // 
            // mnu_View_Year_Previous
            // 
            this.mnu_View_Year_Previous.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Year_Previous.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mnu_View_Year_Previous.Name = "mnu_View_Year_Previous";
            this.mnu_View_Year_Previous.Size = new System.Drawing.Size(31, 24);
            this.mnu_View_Year_Previous.Text = "<";
            this.mnu_View_Year_Previous.Click += new System.EventHandler(this.mnu_View_Year_Previous_Click);
            // 
            // mnu_View_Month_Next
            // 
            this.mnu_View_Month_Next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Month_Next.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mnu_View_Month_Next.Name = "mnu_View_Month_Next";
            this.mnu_View_Month_Next.Size = new System.Drawing.Size(31, 24);
            this.mnu_View_Month_Next.Text = ">";
            this.mnu_View_Month_Next.Click += new System.EventHandler(this.mnu_View_Month_Next_Click);
            // 
            // mnu_View_Month
            // 
            this.mnu_View_Month.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Month.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.mnu_View_Month.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_View_Month.Name = "mnu_View_Month";
            this.mnu_View_Month.Size = new System.Drawing.Size(55, 24);
            this.mnu_View_Month.Text = "Mois";
            this.mnu_View_Month.Click += new System.EventHandler(this.mnu_View_Month_Click);
            // 
            // mnu_View_Month_Previous
            // 
            this.mnu_View_Month_Previous.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Month_Previous.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mnu_View_Month_Previous.Name = "mnu_View_Month_Previous";
            this.mnu_View_Month_Previous.Size = new System.Drawing.Size(31, 24);
            this.mnu_View_Month_Previous.Text = "<";
            this.mnu_View_Month_Previous.Click += new System.EventHandler(this.mnu_View_Month_Previous_Click);
            // 
            // mnu_View_Day_Next
            // 
            this.mnu_View_Day_Next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Day_Next.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mnu_View_Day_Next.Name = "mnu_View_Day_Next";
            this.mnu_View_Day_Next.Size = new System.Drawing.Size(31, 24);
            this.mnu_View_Day_Next.Text = ">";
            this.mnu_View_Day_Next.Click += new System.EventHandler(this.mnu_View_Day_Next_Click);
            // 
            // mnu_View_Day
            // 
            this.mnu_View_Day.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Day.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.mnu_View_Day.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnu_View_Day.Name = "mnu_View_Day";
            this.mnu_View_Day.Size = new System.Drawing.Size(52, 24);
            this.mnu_View_Day.Text = "Jour";
            this.mnu_View_Day.Click += new System.EventHandler(this.mnu_View_Day_Click);
            // 
            // mnu_View_Day_Previous
            // 
            this.mnu_View_Day_Previous.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnu_View_Day_Previous.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mnu_View_Day_Previous.Name = "mnu_View_Day_Previous";
            this.mnu_View_Day_Previous.Size = new System.Drawing.Size(31, 24);
            this.mnu_View_Day_Previous.Text = "<";
            this.mnu_View_Day_Previous.Click += new System.EventHandler(this.mnu_View_Day_Previous_Click);
            // 
            // cmnu_Event
            // 
            this.cmnu_Event.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Event_Normal,
            this.toolStripSeparator6,
            this.mnu_Event_Spécial,
            this.toolStripSeparator5,
            this.mnu_Event_Planning,
            this.toolStripSeparator20,
            this.mnu_Event_ImageDuJour,
            this.mnu_Event_JourFérié,
            this.toolStripSeparator23,
            this.mnu_Event_Hours});
            this.cmnu_Event.Name = "cmnu_Event";
            this.cmnu_Event.Size = new System.Drawing.Size(193, 172);
            // 
            // mnu_Event_Normal
            // 
            this.mnu_Event_Normal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Event_Normal_Nouveau,
            this.mnu_Event_Normal_Modifier,
            this.mnu_Event_Normal_Supprimer,
            this.toolStripSeparator13,
            this.mnu_Event_Normal_EditCopy,
            this.mnu_Event_Normal_EditCut,
            this.mnu_Event_Normal_EditPaste});
            this.mnu_Event_Normal.Name = "mnu_Event_Normal";
            this.mnu_Event_Normal.Size = new System.Drawing.Size(192, 24);
            this.mnu_Event_Normal.Text = "&Normal";
            // 
            // mnu_Event_Normal_Nouveau
            // 
            this.mnu_Event_Normal_Nouveau.Name = "mnu_Event_Normal_Nouveau";
            this.mnu_Event_Normal_Nouveau.Size = new System.Drawing.Size(156, 24);
            this.mnu_Event_Normal_Nouveau.Text = "&Nouveau...";
            this.mnu_Event_Normal_Nouveau.Click += new System.EventHandler(this.mnu_Event_Normal_Nouveau_Click);
            // 
            // mnu_Event_Normal_Modifier
            // 
            this.mnu_Event_Normal_Modifier.Name = "mnu_Event_Normal_Modifier";
            this.mnu_Event_Normal_Modifier.Size = new System.Drawing.Size(156, 24);
            this.mnu_Event_Normal_Modifier.Text = "&Modifier...";
            this.mnu_Event_Normal_Modifier.Click += new System.EventHandler(this.mnu_Event_Normal_Modifier_Click);
            // 
            // mnu_Event_Normal_Supprimer
            // 
            this.mnu_Event_Normal_Supprimer.Name = "mnu_Event_Normal_Supprimer";
            this.mnu_Event_Normal_Supprimer.Size = new System.Drawing.Size(156, 24);
            this.mnu_Event_Normal_Supprimer.Text = "&Supprimer...";
            this.mnu_Event_Normal_Supprimer.Click += new System.EventHandler(this.mnu_Event_Normal_Supprimer_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(153, 6);
            // 
            // mnu_Event_Normal_EditCopy
            // 
            this.mnu_Event_Normal_EditCopy.Name = "mnu_Event_Normal_EditCopy";
            this.mnu_Event_Normal_EditCopy.Size = new System.Drawing.Size(156, 24);
            this.mnu_Event_Normal_EditCopy.Text = "&Copier";
            this.mnu_Event_Normal_EditCopy.Click += new System.EventHandler(this.mnu_Event_Normal_EditCopy_Click);
            // 
            // mnu_Event_Normal_EditCut
            // 
            this.mnu_Event_Normal_EditCut.Name = "mnu_Event_Normal_EditCut";
            this.mnu_Event_Normal_EditCut.Size = new System.Drawing.Size(156, 24);
            this.mnu_Event_Normal_EditCut.Text = "Co&uper";
            this.mnu_Event_Normal_EditCut.Click += new System.EventHandler(this.mnu_Event_Normal_EditCut_Click);
            // 
            // mnu_Event_Normal_EditPaste
            // 
            this.mnu_Event_Normal_EditPaste.Name = "mnu_Event_Normal_EditPaste";
            this.mnu_Event_Normal_EditPaste.Size = new System.Drawing.Size(156, 24);
            this.mnu_Event_Normal_EditPaste.Text = "C&oller";
            this.mnu_Event_Normal_EditPaste.Click += new System.EventHandler(this.mnu_Event_Normal_EditPaste_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(189, 6);
            // 
            // mnu_Event_Spécial
            // 
            this.mnu_Event_Spécial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Event_Spécial_Action,
            this.toolStripSeparator14,
            this.mnu_Event_Spécial_EditCopy,
            this.mnu_Event_Spécial_EditCut,
            this.mnu_Event_Spécial_EditPaste});
            this.mnu_Event_Spécial.Name = "mnu_Event_Spécial";
            this.mnu_Event_Spécial.Size = new System.Drawing.Size(192, 24);
            this.mnu_Event_Spécial.Text = "&Spécial";
            // 
            // mnu_Event_Spécial_Action
            // 
            this.mnu_Event_Spécial_Action.Name = "mnu_Event_Spécial_Action";
            this.mnu_Event_Spécial_Action.Size = new System.Drawing.Size(135, 24);
            this.mnu_Event_Spécial_Action.Text = "&Spécial...";
            this.mnu_Event_Spécial_Action.Click += new System.EventHandler(this.mnu_Event_Spécial_Nouveau_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(132, 6);
            // 
            // mnu_Event_Spécial_EditCopy
            // 
            this.mnu_Event_Spécial_EditCopy.Name = "mnu_Event_Spécial_EditCopy";
            this.mnu_Event_Spécial_EditCopy.Size = new System.Drawing.Size(135, 24);
            this.mnu_Event_Spécial_EditCopy.Text = "&Copier";
            this.mnu_Event_Spécial_EditCopy.Click += new System.EventHandler(this.mnu_Event_Spécial_EditCopy_Click);
            // 
            // mnu_Event_Spécial_EditCut
            // 
            this.mnu_Event_Spécial_EditCut.Name = "mnu_Event_Spécial_EditCut";
            this.mnu_Event_Spécial_EditCut.Size = new System.Drawing.Size(135, 24);
            this.mnu_Event_Spécial_EditCut.Text = "Co&uper";
            this.mnu_Event_Spécial_EditCut.Click += new System.EventHandler(this.mnu_Event_Spécial_EditCut_Click);
            // 
            // mnu_Event_Spécial_EditPaste
            // 
            this.mnu_Event_Spécial_EditPaste.Name = "mnu_Event_Spécial_EditPaste";
            this.mnu_Event_Spécial_EditPaste.Size = new System.Drawing.Size(135, 24);
            this.mnu_Event_Spécial_EditPaste.Text = "C&oller";
            this.mnu_Event_Spécial_EditPaste.Click += new System.EventHandler(this.mnu_Event_Spécial_EditPaste_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(189, 6);
            // 
            // mnu_Event_Planning
            // 
            this.mnu_Event_Planning.Name = "mnu_Event_Planning";
            this.mnu_Event_Planning.Size = new System.Drawing.Size(192, 24);
            this.mnu_Event_Planning.Text = "&Planning...";
            this.mnu_Event_Planning.Click += new System.EventHandler(this.mnu_Event_Planning_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(189, 6);
            // 
            // mnu_Event_ImageDuJour
            // 
            this.mnu_Event_ImageDuJour.Name = "mnu_Event_ImageDuJour";
            this.mnu_Event_ImageDuJour.Size = new System.Drawing.Size(192, 24);
            this.mnu_Event_ImageDuJour.Text = "&Image du jour...";
            this.mnu_Event_ImageDuJour.Click += new System.EventHandler(this.mnu_Event_ImageDuJour_Click);
            // 
            // mnu_Event_JourFérié
            // 
            this.mnu_Event_JourFérié.Name = "mnu_Event_JourFérié";
            this.mnu_Event_JourFérié.Size = new System.Drawing.Size(192, 24);
            this.mnu_Event_JourFérié.Text = "&Jour férié...";
            this.mnu_Event_JourFérié.Click += new System.EventHandler(this.mnu_Event_JourFérié_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(189, 6);
            // 
            // mnu_Event_Hours
            // 
            this.mnu_Event_Hours.Name = "mnu_Event_Hours";
            this.mnu_Event_Hours.Size = new System.Drawing.Size(192, 24);
            this.mnu_Event_Hours.Text = "&Heures prestées...";
            this.mnu_Event_Hours.Click += new System.EventHandler(this.mnu_Event_Hours_Click);
            // 
            // pic_Focus
            // 
            this.pic_Focus.BackColor = System.Drawing.Color.Gainsboro;
            this.pic_Focus.Location = new System.Drawing.Point(16, 33);
            this.pic_Focus.Margin = new System.Windows.Forms.Padding(4);
            this.pic_Focus.Name = "pic_Focus";
            this.pic_Focus.Size = new System.Drawing.Size(27, 20);
            this.pic_Focus.TabIndex = 1;
            this.pic_Focus.TabStop = false;
            // 
            // cmnu_Tray
            // 
            this.cmnu_Tray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnu_Google_Calendar,
            this.cmnu_Show,
            this.toolStripSeparator18,
            this.cmnu_Quit});
            this.cmnu_Tray.Name = "cmnu_Tray";
            this.cmnu_Tray.ShowImageMargin = false;
            this.cmnu_Tray.Size = new System.Drawing.Size(192, 82);
            // 
            // cmnu_Google_Calendar
            // 
            this.cmnu_Google_Calendar.Name = "cmnu_Google_Calendar";
            this.cmnu_Google_Calendar.Size = new System.Drawing.Size(191, 24);
            this.cmnu_Google_Calendar.Text = "&Google Calendar";
            this.cmnu_Google_Calendar.Click += new System.EventHandler(this.cmnu_Google_Calendar_Click);
            // 
            // cmnu_Show
            // 
            this.cmnu_Show.Name = "cmnu_Show";
            this.cmnu_Show.Size = new System.Drawing.Size(191, 24);
            this.cmnu_Show.Text = "&Afficher le calendrier";
            this.cmnu_Show.Click += new System.EventHandler(this.mnu_Show_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(188, 6);
            // 
            // cmnu_Quit
            // 
            this.cmnu_Quit.Name = "cmnu_Quit";
            this.cmnu_Quit.Size = new System.Drawing.Size(191, 24);
            this.cmnu_Quit.Text = "&Quitter";
            this.cmnu_Quit.Click += new System.EventHandler(this.mnu_Quit_Click);
            // 
            // tmr_Alarm
            // 
            this.tmr_Alarm.Interval = 1000;
            this.tmr_Alarm.Tick += new System.EventHandler(this.tmr_Alarm_Tick);
            // 
            // cmnu_TW
            // 
            this.cmnu_TW.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_TW_Hours});
            this.cmnu_TW.Name = "cmnu_TW";
            this.cmnu_TW.Size = new System.Drawing.Size(193, 50);
            // 
            // mnu_TW_Hours
            // 
            this.mnu_TW_Hours.Name = "mnu_TW_Hours";
            this.mnu_TW_Hours.Size = new System.Drawing.Size(192, 24);
            this.mnu_TW_Hours.Text = "&Heures prestées...";
            this.mnu_TW_Hours.Click += new System.EventHandler(this.mnu_TW_Hours_Click);
            // 
            // frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(993, 331);
            this.Controls.Add(this.mnu_Main);
            this.Controls.Add(this.pic_Focus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnu_Main;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "frm_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calendar";
            this.Load += new System.EventHandler(this.frm_Main_Load);
            this.mnu_Main.ResumeLayout(false);
            this.mnu_Main.PerformLayout();
            this.cmnu_Event.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Focus)).EndInit();
            this.cmnu_Tray.ResumeLayout(false);
            this.cmnu_TW.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mnu_Main;
        private System.Windows.Forms.ToolStripMenuItem mnu_File;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Quit;
        private System.Windows.Forms.ToolStripMenuItem mnu_Display;
        private System.Windows.Forms.ToolStripMenuItem mnu_Display_Today;
        private System.Windows.Forms.ToolStripMenuItem mnu_Help;
        private System.Windows.Forms.ToolStripMenuItem mnu_Display_NewDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Event;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Event_New;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Special;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnu_Aide_Version;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Year_Next;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Year;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Year_Previous;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Month_Next;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Month;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Month_Previous;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Day_Next;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Day;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Day_Previous;
        private System.Windows.Forms.ToolStripMenuItem mnu_View_Today;
        private System.Windows.Forms.ContextMenuStrip cmnu_Event;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.PictureBox pic_Focus;
        private System.Windows.Forms.ToolStripMenuItem mnu_Dates;
        private System.Windows.Forms.ToolStripMenuItem mnu_Dates_Saisons;
        private System.Windows.Forms.ToolStripMenuItem mnu_Dates_DaysOff;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnu_Display_HideItems;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Special_New;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Event_Copy;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Event_Cut;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Event_Paste;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Special_Copy;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Special_Cut;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Special_Paste;
        private System.Windows.Forms.ToolStripMenuItem mnu_Alarmes;
        private System.Windows.Forms.ToolStripMenuItem mnu_Rappel_Vérifier;
        private System.Windows.Forms.ToolStripMenuItem mnu_Dates_Fetes;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Toolbar;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Messages;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_AlarmSound;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Preview2Weeks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Font;
        private System.Windows.Forms.ToolStripComboBox mnu_Options_cboFont_Size;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_ColorsGradient;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_ColorsGradient_None;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_ColorsGradient_Light;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_ColorsGradient_Normal;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_ColorsGradient_Dark;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_BootRun;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Data;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnu_Display_Refresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mnu_Find;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Spécial;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Normal;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Normal_Nouveau;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Normal_Modifier;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Normal_Supprimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Normal_EditCopy;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Normal_EditCut;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Normal_EditPaste;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Spécial_Action;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Spécial_EditCopy;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Spécial_EditCut;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Spécial_EditPaste;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Styles;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Styles_BorduresArrondies;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_ImageDuJour;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Détails;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Détails_Swap;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Détails_Hide;
        private System.Windows.Forms.ToolStripMenuItem mnu_Display_Zoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Screens;
        private System.Windows.Forms.ToolStripComboBox mnu_Options_cboScreens;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem mnu_Help_CheckUpdates;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem mnu_Display_Year;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_JourFérié;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_HideJournal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ContextMenuStrip cmnu_Tray;
        private System.Windows.Forms.ToolStripMenuItem cmnu_Quit;
        private System.Windows.Forms.ToolStripMenuItem cmnu_Show;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_AlarmTime;
        private System.Windows.Forms.Timer tmr_Alarm;
        private System.Windows.Forms.ToolStripMenuItem mnu_Display_HideItems_Outlook;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_HideEscape;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Restart;
        private System.Windows.Forms.ToolStripMenuItem mnu_Display_Planning;
        private System.Windows.Forms.ToolStripMenuItem mnu_Options_Display_Planning;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Planning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Backup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Google;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Google_Agenda;
        private System.Windows.Forms.ToolStripMenuItem cmnu_Google_Calendar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem mnu_Edit_Hours;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem mnu_Event_Hours;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Google_Connection;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Synchroniser;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Synchroniser_Mois;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Synchroniser_Jour;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Synchroniser_HideText;
        private System.Windows.Forms.ContextMenuStrip cmnu_TW;
        private System.Windows.Forms.ToolStripMenuItem mnu_TW_Hours;
    }
}
