/*
 * Runs the main calendar window: a window-message hook, a one-time start-up spread over Load and
 * the first Paint, and menu handlers that mostly forward to shared objects held in Globals.My.
 * Load runs the start-up and single-instance checks, registers data paths, a hotkey and the ini
 * file, then copies the saved options into menu checkmarks and Globals.My flags. The first Paint
 * opens the database, draws the panels and starts the alarm timer. Most option handlers flip their
 * checkmark, mirror it into Globals.My, write it to the ini and redraw through Draw_Dates_Weeks.
 * Closing depends on Globals.My.bAllowCloseForm: the quit, restart and session-end paths set it,
 * and otherwise a close may hide the window to the tray.
 */
using System;   // Needed for EventArgs stuf
using System.Windows.Forms; // Needed for Form, MenuStrip stuf
using System.ComponentModel;
using System.Drawing;   // Needed for pictures
using System.Collections.Generic;
using VB = Microsoft.VisualBasic;
using System.IO; // Needed for File stuff manipulation
using System.Linq;
using System.Management;
using System.Diagnostics;
using HotKeys;

namespace Calendar
{
    public partial class frm_Main : Form
    {
        /// <summary>
        /// Window message numbers tested in WndProc: WM_CLOSE, plus WM_QUERYENDSESSION and
        /// WM_ENDSESSION, which Windows sends when the user logs off or shuts down.
        /// </summary>
        const int cWM_CLOSE = 0x10;
        const int cWM_QUERYENDSESSION = 0x11;
        const int cWM_ENDSESSION = 0x16;

        /// <summary>
        /// Session-end messages set bAllowCloseForm, so FormClosing lets the shutdown through
        /// instead of cancelling it and hiding to the tray. A hotkey message restores the window,
        /// and a display change shows a message box. Every message, handled or not, still goes to
        /// base.WndProc at the end, so normal processing continues.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case cWM_QUERYENDSESSION:
                    // Le programme peut être fermé
                    Globals.My.bAllowCloseForm = true;
                    break;
                case cWM_ENDSESSION:
                    // Le programme peut être fermé
                    Globals.My.bAllowCloseForm = true;
                    break;
                // 0x0312 is WM_HOTKEY. It is posted for the hotkey that cls_HotKey registers
                // against this form in Load.
                case 0x0312: // WM_HOTKEY
                    HandleHotkey();
                    break;
                case WM_DISPLAYCHANGE:
                    MessageBox.Show("Screen change");
                    break;
                // WM_CLOSE needs nothing here. It falls through to base.WndProc, which raises
                // FormClosing, where the hide-or-close choice is made.
                case cWM_CLOSE:
                    break;
            }

            base.WndProc(ref m);
        }
        /// <summary>
        /// 0x007E is WM_DISPLAYCHANGE, sent after the screen resolution or monitor layout changes.
        /// </summary>
        private const int WM_DISPLAYCHANGE = 0x007E;

        /// <summary>
        /// Brings the window back from a hidden or minimised state. It makes the window visible,
        /// restores Normal size, lets App.DisplayApp run its own display step, then activates and
        /// shows it. The hotkey, the tray double-click and the tray Show item all end here.
        /// </summary>
        private void HandleHotkey()
        {
            Globals.My.frmMain.Visible = true;
            Globals.My.frmMain.WindowState = FormWindowState.Normal;
            Globals.My.App.DisplayApp();
            Activate();
            Show();
        }
        private System.ComponentModel.IContainer components;

        public frm_Main()
        {
            // Only builds the designer controls. All runtime setup happens in frm_Main_Load and in
            // the first Paint.
            InitializeComponent();
        }

       /// <summary>
       /// Runs once, in a fixed order: application object, start-up check, single-instance check,
       /// event handlers, data paths, hotkey and ini file, saved options, then screen, font size,
       /// menus and tray icon. Database and drawing wait for the first Paint. Both early exits set
       /// bAllowCloseForm before Close.
       /// </summary>
       private void frm_Main_Load(System.Object sender, System.EventArgs e)
        {
            Globals.My.App = new Telmetec.App.cls_APP("Calendar 2013", null, "", false);
            // The second object is built from App.Name, so it must come after App is created.
            Globals.My.oS = new Telmetec.cls_Telmetec(Globals.My.App.Name);
            Globals.My.oS.Register();

            // Look ...
            var dResult = DialogResult.Cancel;
            // StartWait decides whether start-up goes on. Cancel ends the program at once, before
            // any setting is read or the database is opened.
            dResult = Globals.My.App.StartWait(this, 0, true);
            if (dResult == DialogResult.Cancel)
            {
                //'--- Ends the program ---
                Globals.My.bAllowCloseForm = true;
                Close();
                return;
            }

            // Verify that the programm is not already executing.
            var bResult = Globals.My.App.IsAlreadyStarted();
            // A second instance tells the user, calls DisplayApp, and closes itself. It sets
            // bAllowCloseForm first, as every close path in this form does.
            if (bResult)
            {
                // Already started, termine the programm (we don't need 2 instances of this program.
                MessageBox.Show("Le programme est déjà ouvert.", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Globals.My.App.DisplayApp();
                Globals.My.bAllowCloseForm = true;
                Close();
                return;
            }
            // Handlers
            KeyDown += Globals.My.frmMain_Handler.FrmMain_KeyDown;
            // FormClosing is subscribed only after both early exits, so those two Close calls
            // never reach the hide-to-tray logic.
            FormClosing += frm_Main_FormClosing;
            Paint += frm_Main_Paint;
            // Key and wheel input go to the shared frmMain_Handler object. The toolbar day arrows
            // also reuse that key handler.
            MouseWheel += Globals.My.frmMain_Handler.frm_Main_MouseWheel;
            Resize += frm_Main_Resize;

            // The timer stays off until Set_Timer_Alarmes runs after the first Paint. Enabling it
            // through Set_Timer_Alarmes_Status replaces this 1 s interval with 5 s.
            tmr_Alarm.Interval = 1000;
            tmr_Alarm.Enabled = false;

            // Registers named folders under data. Later code resolves them by key, as
            // App.Path("db") does when the database is opened, so renaming a key breaks those
            // lookups.
            Globals.My.App.AddPath("data", "data", true);
            Globals.My.App.AddPath("db", "data\\db", true);
            Globals.My.App.AddPath("db.new", "data\\db.new", true);
            Globals.My.App.AddPath("json", "data\\json", true);
            Globals.My.App.AddPath("images", "data\\images", true);
            Globals.My.App.AddPath("sound", "data\\sound", true);
            Globals.My.App.AddPath("download", "data\\download", true);

            // Register hotkeys
            Globals.My.gHK = new cls_HotKey(12, Keys.C, this);
            Text = Globals.My.App.Name;

            Globals.My.gHK.Register();
            // The ini object must exist before any option below is read. It uses Calendar.ini in
            // the folder that App.Path returns for an empty key.
            Globals.My.Ini = new Telmetec.Ini.cls_INI(Globals.My.App.Path(""), "Calendar.ini", 1024, true);

            // This year: Not selected
            Globals.My.iSaisonAnnée = -1;

            // 2 weeks displayed
            string sRead = Globals.My.Ini_Option_View_Preview2Weeks ? "1" : "0";
            // The same pattern serves each boolean option. The built-in default from an
            // Ini_Option_ field becomes "1" or "0", ReadKey returns the stored value or that
            // default, and only the exact string "1" checks the item and sets the option. A stored
            // "true" or "yes" therefore reads as off.
            sRead = Globals.My.Ini.ReadKey("Display", "Preview2Weeks", sRead);
            mnu_Options_Preview2Weeks.Checked = sRead == "1";
            Globals.My.Option_View_Preview2Weeks = mnu_Options_Preview2Weeks.Checked;
            // iActive_Week takes one of two constants, depending on the two-week preview.
            // mnu_Options_Preview2Weeks_Click repeats the same choice when the option is toggled.
            if (Globals.My.Option_View_Preview2Weeks)
            {
                Globals.My.iActive_Week = Globals.My.cActive_Week_Preview2Weeks;
            }
            else
            {
                Globals.My.iActive_Week = Globals.My.cActive_Week_FullView;
            }

            // Start with windows ?
            Globals.My.Option_BootRun = Globals.My.App.IsAutomaticallyStarted();
            mnu_Options_BootRun.Checked = Globals.My.Option_BootRun;

            // Panel
            sRead = "L";
            // Only an exact "R" puts the details panel on the right. The default "L" and any other
            // value give Left.
            sRead = Globals.My.Ini.ReadKey("Details", "Swap", sRead);
            if (sRead == "R")
                Globals.My.CurrentView = Globals.My.View_Details.Right;
            else
                Globals.My.CurrentView = Globals.My.View_Details.Left;

            // The value read goes back into Ini_Option_Details_Hide. The Swap item is enabled only
            // while the details panel is not hidden.
            sRead = Globals.My.Ini_Option_Details_Hide ? "1" : "0";
            sRead = Globals.My.Ini.ReadKey("Details", "Hide", sRead);
            mnu_Options_Détails_Hide.Checked = sRead == "1";
            Globals.My.Ini_Option_Details_Hide = mnu_Options_Détails_Hide.Checked;
            mnu_Options_Détails_Swap.Enabled = !Globals.My.Ini_Option_Details_Hide;

            // Styles
            sRead = Globals.My.Ini_Option_Style_BorduresArrondies ? "1" : "0";
            sRead = Globals.My.Ini.ReadKey("Styles", "RoundedCorners", sRead);
            mnu_Options_Styles_BorduresArrondies.Checked = sRead == "1";
            Globals.My.Option_View_Style_BorduresArrondies = mnu_Options_Styles_BorduresArrondies.Checked;
            // Hide Journal
            sRead = Globals.My.Ini_Option_Hide_Journal ? "1" : "0";
            sRead = Globals.My.Ini.ReadKey("Display", "HideJournal", sRead);
            mnu_Options_HideJournal.Checked = sRead == "1";
            Globals.My.Option_Hide_Journal = mnu_Options_HideJournal.Checked;

            // Display messages
            sRead = Globals.My.Ini_Option_View_Messages ? "1" : "0";
            sRead = Globals.My.Ini.ReadKey("Display", "Messages", sRead);
            mnu_Options_Messages.Checked = sRead == "1";
            Globals.My.Option_View_Messages = mnu_Options_Messages.Checked;

            // Display ToolBar
            sRead = Globals.My.Ini_Option_View_Toolbar ? "1" : "0";
            sRead = Globals.My.Ini.ReadKey("Display", "Toolbar", sRead);
            mnu_Options_Toolbar.Checked = sRead == "1";
            Globals.My.Option_View_Toolbar = mnu_Options_Toolbar.Checked;

            // Alarm plays sound?
            sRead = Globals.My.Ini_Option_Alarm_PlaySound ? "1" : "0";
            sRead = Globals.My.Ini.ReadKey("Sound", "Alarm", sRead);
            mnu_Options_AlarmSound.Checked = sRead == "1";
            Globals.My.Option_Alarm_PlaySound = mnu_Options_AlarmSound.Checked;
            // Alarm checks times
            sRead = Globals.My.Ini_Option_Alarm_Time ? "1" : "0";
            // Option_Alarm_Time later decides in Set_Timer_Alarmes whether the timed alarms are
            // loaded and the timer is started.
            sRead = Globals.My.Ini.ReadKey("Alarm", "CheckTime", sRead);
            mnu_Options_AlarmTime.Checked = sRead == "1";
            Globals.My.Option_Alarm_Time = mnu_Options_AlarmTime.Checked;


            // Escape ends?
            sRead = Globals.My.Ini_Option_Hide_Items_Escape ? "1" : "0";
            // Option_Hide_Items_Escape also decides in frm_Main_FormClosing whether closing the
            // window ends the program or, without bAllowCloseForm, only hides it.
            sRead = Globals.My.Ini.ReadKey("Display", "HideEscape", sRead);
            mnu_Options_HideEscape.Checked = sRead == "1";
            Globals.My.Option_Hide_Items_Escape = mnu_Options_HideEscape.Checked;

            // Add Events Out-Looks without names
            sRead = Globals.My.Ini_Option_Outlook_HideText ? "1" : "0";
            // This option's menu item lives in the File synchronise submenu rather than under
            // Options, but it is read and toggled the same way.
            sRead = Globals.My.Ini.ReadKey("Outlook", "HideText", sRead);
            mnu_File_Synchroniser_HideText.Checked = sRead == "1";
            Globals.My.Option_Outlook_HideText = mnu_File_Synchroniser_HideText.Checked;

            // Display the Planning
            sRead = Globals.My.Ini_Option_Display_Planning ? "1" : "0";
            // When set, the first Paint opens the planning dialog right after the reminders are
            // shown.
            sRead = Globals.My.Ini.ReadKey("Display", "DisplayPlanning", sRead);
            mnu_Options_Display_Planning.Checked = sRead == "1";
            Globals.My.Option_Display_Planning = mnu_Options_Display_Planning.Checked;

            // The gradient is stored as the enum's name, and each item is checked only on an exact
            // name match. An unrecognised value checks no item, while the option itself falls back
            // to Normal.
            sRead = Globals.My.ENUM_ColorsGradient.Normal.ToString();
            sRead = Globals.My.Ini.ReadKey("Display", "ColorsGradient", sRead);
            mnu_Options_ColorsGradient_None.Checked = sRead == Globals.My.ENUM_ColorsGradient.None.ToString();
            mnu_Options_ColorsGradient_Light.Checked = sRead == Globals.My.ENUM_ColorsGradient.Light.ToString();
            mnu_Options_ColorsGradient_Normal.Checked = sRead == Globals.My.ENUM_ColorsGradient.Normal.ToString();
            mnu_Options_ColorsGradient_Dark.Checked = sRead == Globals.My.ENUM_ColorsGradient.Dark.ToString();
            if (sRead == Globals.My.ENUM_ColorsGradient.None.ToString())
                Globals.My.Option_View_ColorsGradient = Globals.My.ENUM_ColorsGradient.None;
            else if (sRead == Globals.My.ENUM_ColorsGradient.Light.ToString())
                Globals.My.Option_View_ColorsGradient = Globals.My.ENUM_ColorsGradient.Light;
            else if (sRead == Globals.My.ENUM_ColorsGradient.Dark.ToString())
                Globals.My.Option_View_ColorsGradient = Globals.My.ENUM_ColorsGradient.Dark;
            else
                Globals.My.Option_View_ColorsGradient = Globals.My.ENUM_ColorsGradient.Normal;

            // Season
            sRead = Globals.My.Ini.ReadKey("Display", "Saison", "1");
            // The stored Saison value is inverted: the default "1" leaves bShowProgress false, and
            // any other value makes it true. The season-picture click handler then runs once with
            // empty event data, after the flag has been set.
            AutiClock.cls_Season.bShowProgress = sRead != "1";
            Globals.My.frmMain_Handler.pic_Season_Click(sender, new Telmetec.xControls.xPanel.PropertyImageEventArgs());
            // Change the "Aujourd'hui" label
            string sToday = DateTime.Now.ToLongDateString();
            // Capitalises only the first character of the culture's long date. The spaces added on
            // both sides widen the Today button.
            sToday = sToday.Substring(0, 1).ToUpper() + sToday.Substring(1);
            mnu_View_Today.Text = "   " + sToday + "   ";
            mnu_View_Today.Font = new Font(Globals.My.frmMain.mnu_Main.Font.Name, Globals.My.frmMain.mnu_Main.Font.Size + 0.0f, FontStyle.Bold);

            // Get all screens
            Screen[] myScreens = Screen.AllScreens;
            mnu_Options_cboScreens.Items.Clear();
            // The loop starts at -1, so the list gets one more entry than there are screens,
            // numbered from "0". With two screens it holds "0", "1" and "2".
            for (var i = -1; i < myScreens.Length; i++)
            {
                mnu_Options_cboScreens.Items.Add((i + 1).ToString());
            }
            // The handler is attached before SelectedIndex is set below, so that assignment
            // already fires it. At that point bFormPainted is false, so the handler moves the form
            // with UseScreen instead of restarting.
            mnu_Options_cboScreens.SelectedIndexChanged += mnu_Options_cboScreens_SelectedIndexChanged;
            // I don't want image and check margin
            ((ToolStripDropDownMenu)mnu_Options_Screens.DropDown).ShowImageMargin = false;
            ((ToolStripDropDownMenu)mnu_Options_Screens.DropDown).ShowCheckMargin = false;

            // Fill cbo screens
            Globals.My.mnucboScreens = mnu_Options_cboScreens;
            sRead = "1";
            sRead = Globals.My.Ini.ReadKey("Display", "Screen", sRead);
            // FindStringExact returns -1 when the saved number is not in the list, for example
            // after a screen has been removed. Index 0 is then used.
            mnu_Options_cboScreens.SelectedIndex = mnu_Options_cboScreens.FindStringExact(sRead);
            if (mnu_Options_cboScreens.SelectedIndex == -1)
                mnu_Options_cboScreens.SelectedIndex = 0;

            // Add the resize picture box
            pic_Focus.Top = 0;
            pic_Focus.Left = 0;
            pic_Focus.Width = 0;
            pic_Focus.Height = 0;
            pic_Focus.Visible = false;
            Globals.My.myPicFocus = pic_Focus;

            // Remove all sizes in MenuBar
            var tmpMnu =(MenuStrip) Controls["mnu_Main"];
            // Each date button on the menu bar is sized once for its widest expected text ("99", a
            // long month name, "9999"). AutoSize is then turned off and the text cleared, so later
            // text changes do not make the right-aligned toolbar change width.
            var tmpMnuItem = (ToolStripMenuItem)tmpMnu.Items["mnu_View_Day"];
            tmpMnuItem.Text = "99";
            int tmpWidth = tmpMnuItem.Width;
            tmpMnuItem.AutoSize = false;
            tmpMnuItem.Width = tmpWidth;
            tmpMnuItem.Text = "";
            tmpMnuItem = (ToolStripMenuItem)tmpMnu.Items["mnu_View_Month"];
            tmpMnuItem.Text = "septembre ";
            tmpWidth = tmpMnuItem.Width;
            tmpMnuItem.AutoSize = false;
            tmpMnuItem.Width = tmpWidth;
            tmpMnuItem.Text = "";
            tmpMnuItem = (ToolStripMenuItem)tmpMnu.Items["mnu_View_Year"];
            tmpMnuItem.Text = "9999";
            tmpWidth = tmpMnuItem.Width;
            tmpMnuItem.AutoSize = false;
            tmpMnuItem.Width = tmpWidth;
            tmpMnuItem.Text = "";

            // Fill cbo sizes
            mnu_Options_cboFont_Size.Items.Clear();
            // Lists every size from FontSizeMin to FontSizeMax inclusive. No item is selected
            // here; the size itself comes from the ini below.
            for (int i = Globals.My.FontSizeMin; i <= Globals.My.FontSizeMax; i++)
            {
                mnu_Options_cboFont_Size.Items.Add(i.ToString());
            }
            // This handler redraws the dates and writes FontSize to the ini. Nothing in Load sets
            // this list's index, so it runs only when a size is picked later.
            mnu_Options_cboFont_Size.SelectedIndexChanged += mnu_Options_cboFont_Size_SelectedIndexChanged;
            // I don't want image and check margin
            ((ToolStripDropDownMenu)mnu_Options_Font.DropDown).ShowImageMargin = false;
            ((ToolStripDropDownMenu)mnu_Options_Font.DropDown).ShowCheckMargin = false;

            // Read font size
            Globals.My.mnucboFontSize = mnu_Options_cboFont_Size;
            // A non-numeric stored size, or one too large for a 16-bit integer, falls back to 10.
            // The value is not compared with FontSizeMin or FontSizeMax.
            sRead = Globals.My.Ini.ReadKey("Display", "FontSize", "10");
            try
            {
                Globals.My.FontSize = System.Convert.ToInt16(sRead);
            }
            catch (Exception)
            {
                Globals.My.FontSize = 10;
            }

            // Menus
            Globals.My.cmnuEvent = cmnu_Event;
            // The event context menu and its two submenus are published through Globals.My, looked
            // up by their designer names. If an item is renamed in the designer, the lookup finds
            // nothing and these casts yield null.
            Globals.My.cmnuEvent_Normal = (ToolStripMenuItem)cmnu_Event.Items["mnu_Event_Normal"];
            Globals.My.cmnuEvent_Spécial = (ToolStripMenuItem)cmnu_Event.Items["mnu_Event_Spécial"];
            Globals.My.cmnuTW = cmnu_TW;

            // This is good if you use anogle of the form
            SetStyle(ControlStyles.DoubleBuffer, true);


            // Create and hide the tray icon
            Globals.My.trayIcon = new System.Windows.Forms.NotifyIcon();
            // The tray icon is created here but shown only in the first Paint. Its menu is
            // cmnu_Tray, and a double-click restores the window through HandleHotkey.
            Globals.My.trayIcon.Icon = Icon;
            Globals.My.trayIcon.Text = Globals.My.App.Name;
            Globals.My.trayIcon.ContextMenuStrip = cmnu_Tray;
            Globals.My.trayIcon.DoubleClick += trayIcon_DoubleClick;

            Telmetec.Evvadex.mod_Evvadex.Init();

            // Publishes this form as Globals.My.frmMain. HandleHotkey, the closing handler and the
            // data handlers reach the form through that field.
            Globals.My.frmMain = this;

        }
 
        private void frm_Main_Resize(object sender, EventArgs e)
        {
            var a = WindowState;
        }
        // Let's draw
        private void frm_Main_Paint(System.Object sender, PaintEventArgs e)
        {

            // Everything in this block runs only on the first Paint. bFormPainted is set at once
            // so later paints skip it, and Set_Timer_Alarmes and the screen handler test the same
            // flag to know that start-up is over.
            if (!Globals.My.bFormPainted)
            {
                Globals.My.bFormPainted = true;
                // Display Icon in the tray
                Globals.My.trayIcon.Visible = true;
                // The selected date starts at the current date and time. The navigation handlers
                // compute new dates from this field.
                Globals.My.dtCurrentSelectedDate = System.DateTime.Now;
                // Get Open Database 
                Globals.My.sOpenDB = Globals.My.Ini.ReadKey("Settings", "Open", "Calendar");
                // Open the DB
                try
                {
                    // The database name comes from the ini (default "Calendar") with ".accdb"
                    // added, inside the "db" folder. A false result only shows an error and leaves
                    // the title unchanged while drawing goes on. An exception ends the program.
                    var b = Globals.My.myOleDB.OpenDB(Globals.My.App.Path("db"), Globals.My.sOpenDB + ".accdb");
                    if (!b)
                    {
                        MessageBox.Show("Une erreur est survenue lors de l'ouverture de la base de données", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        Text = Globals.My.App.Name + " - [" + Globals.My.myOleDB.GetSmallName + "]";
                    }
                }
                catch (Exception ex)
                {
                    // An exception here is fatal. bAllowCloseForm lets the close pass FormClosing
                    // without hiding the window to the tray.
                    MessageBox.Show(ex.Message, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Globals.My.bAllowCloseForm = true;
                    Close();
                    return;
                }
                // ready to draw
                // Draw the Form
                Globals.My.myDrawForm.Draw_MainPanel_Form(this, Globals.My.CurrentView);
                // Draw the Details Panel
                Globals.My.myDrawDetails.Draw_Details_Panel();
                // Draw the 6 weeks panels
                Globals.My.myDrawWeeks.Draw_Weeks_Panels();
                // The week panels are drawn and then displayed. Later option handlers repeat only
                // Display_Weeks_Panels before redrawing the dates.
                Globals.My.myDrawWeeks.Display_Weeks_Panels();
                // Refresh repaints at once. The bFormPainted flag set above keeps that repaint
                // from running this block again.
                Refresh();
                // Must be done after drawing the form. 
                mnu_Options_HideJournal.Checked = !mnu_Options_HideJournal.Checked;
                // The checkmark is inverted first because the click handler flips it back. A
                // stored "1" becomes false, the handler makes it true again, applies the journal
                // visibility to the tab controls now built, and rewrites the same value to the
                // ini.
                mnu_Options_HideJournal_Click(sender, e);

                // Display the ToolBar
                mnu_Options_Toolbar.Checked = !mnu_Options_Toolbar.Checked;
                // The same flip-then-click step restores the loaded toolbar checkmark and shows or
                // hides the navigation items to match.
                mnu_Options_Toolbar_Click(sender, e);
                // Memo
                if (Globals.My.myOleDB.Memo_GetRecord( out Telmetec.OLEDB.cls_OLEDB.myMemos ))
                {
                    // Only the first memo record is shown, in txt_Memo on the tap_Memo tab. When
                    // no record list comes back, the box keeps its current text.
                    if (Telmetec.OLEDB.cls_OLEDB.myMemos != null)
                    {
                        Telmetec.OLEDB.cls_OLEDB.myMemo = Telmetec.OLEDB.cls_OLEDB.myMemos[0];
                        Globals.My.myTabTextes.TabPages["tap_Memo"].Controls["txt_Memo"].Text = Telmetec.OLEDB.cls_OLEDB.myMemo._Text;
                    }
                }
                // Weeks of the year
                Globals.My.myDrawDates.Draw_Dates_Weeks(DateTime.Now);
                // When ArgsUpper contains "/VERSION", the About box opens once during start-up.
                if (Globals.My.App.ArgsUpper.Contains("/VERSION"))
                    mnu_Aide_Version_Click(sender, e);

                // Display Reminders
                Telmetec.Alarmes.cls_Alarmes.Show(false);
                // Display the Planning
                if (Globals.My.Option_Display_Planning)
                    mnu_Display_Planning_Click(sender, e);
                // Called last, after bFormPainted is true, because Set_Timer_Alarmes does nothing
                // before the first Paint.
                Set_Timer_Alarmes();
            }
        }

        // ' The program closes.
        private void frm_Main_FormClosing(System.Object sender, FormClosingEventArgs e)
        {
            // Closing has three outcomes. With Option_Hide_Items_Escape off, the program closes at
            // once. With it on, the close goes through only when bAllowCloseForm is set; otherwise
            // it is cancelled and the window is minimised and hidden, leaving the tray icon to
            // bring it back.
            if (!Globals.My.Option_Hide_Items_Escape)
            {
                Telmetec.Program.Close_Program();
                return;
            }
            e.Cancel = !Globals.My.bAllowCloseForm;
            if (Globals.My.bAllowCloseForm)
            {
                Telmetec.Program.Close_Program();
                return;
            }
            Globals.My.frmMain.WindowState = FormWindowState.Minimized;
            Globals.My.frmMain.Visible = false;
        }

        private void mnu_Options_cboFont_Size_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the chosen size, redraws the dates at the current selection, and saves the
            // combo text. All list entries are numeric, so the conversion succeeds for any item
            // picked from the list.
            Globals.My.FontSize = Convert.ToInt16(mnu_Options_cboFont_Size.SelectedItem.ToString());
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate);
            Globals.My.Ini.WriteKey("Display", "FontSize", Globals.My.mnucboFontSize.Text);
        }
        private void mnu_Options_cboScreens_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The screen key is saved first. After the first Paint a change needs a full restart,
            // so bAllowCloseForm is set before it; during Load the form is only moved to that
            // screen. A key that fails to convert is treated as screen 1.
            string _ScreenKey = mnu_Options_cboScreens.Text;
            int _ScreenNumber;
            try
            {
                _ScreenNumber = Convert.ToInt16(_ScreenKey);
            }
            catch (Exception)
            {
                _ScreenNumber = 1;
            }
            Globals.My.Ini.WriteKey("Display", "Screen", _ScreenKey);
            if (Globals.My.bFormPainted)
            {
                // Close 
                Globals.My.bAllowCloseForm = true;
                Globals.My.App.Restart();
            }
            else
            {
                // Set the program to the good screen
                Globals.My.App.UseScreen(this, _ScreenNumber, true);
            }
        }
        // One year before
        private void mnu_Month_Year_Previous_Click(object sender, EventArgs e)
        {
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate.AddYears(-1));
        }
        // One year later
        private void mnu_Month_Year_Next_Click(object sender, EventArgs e)
        {
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate.AddYears(1));
        }
        /// <summary>
        /// Shared handler for items named mnu_Month_N. N is read from the item's name, and the
        /// selection moves by the month difference. With the selection in March, mnu_Month_7 gives
        /// 7 - 3 = 4, so AddMonths(4) lands in July of the same year; a 31st moved into a shorter
        /// month clamps to that month's last day.
        /// </summary>
        public void mnu_Month_i_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmpMenu = (ToolStripMenuItem)sender;

            string tmpMenuName = tmpMenu.Name.Replace("mnu_Month_", "");
            int tmpIntMonth = Convert.ToInt16(tmpMenuName);
            tmpIntMonth = tmpIntMonth - Globals.My.dtCurrentSelectedDate.Month;
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate.AddMonths(tmpIntMonth));
        }
        // The program ends?
        private void mnu_File_Quit_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing. With the flag set, that handler never cancels,
            // so the program ends even when Escape-hiding is on.
            Globals.My.bAllowCloseForm = true;
            System.Windows.Forms.Application.Exit();
        }
        // Display today
        private void mnu_Display_Today_Click(object sender, EventArgs e)
        {
            Globals.My.myDrawDates.Draw_Dates_Weeks(DateTime.Now);
        }
        // For selecting a new date - 12/04/2012
        public void mnu_Display_NewDate_Click(object sender, EventArgs e)
        {
            // The dialog is disposed as soon as it closes. On OK the weeks are redrawn at
            // dtCurrentSelectedDate, so a chosen date reaches the display only through that field.
            Form frmNewDate = new frm_NewDate();
            var dResult = frmNewDate.ShowDialog();
            frmNewDate.Dispose();
            if (dResult == DialogResult.OK)
            {
                Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate);
            }
        }
        // New Event
        public void mnu_Edit_Event_New_Click(object sender, EventArgs e)
        {
            // Clears any row or time range left in Planning_Selection, so New_Event starts with no
            // start or end row and no times. The context-menu New item does the same.
            Globals.My.Planning_Selection.RowStart = -1;
            Globals.My.Planning_Selection.RowEnd = -1;
            Globals.My.Planning_Selection.TimeStart = "";
            Globals.My.Planning_Selection.TimeEnd = "";

            Globals.My.myDataEvénement.New_Event(Globals.My.iSelectedIndexCurrent);
        }
        // New Special - 12/04/2012
        private void mnu_Edit_Special_New_Click(object sender, EventArgs e)
        {
            // Special items need no argument. The context menu's Spécial item makes this same
            // call.
            Globals.My.myDataSpécial.New_Spécial();
        }

        private void mnu_Aide_Version_Click(object sender, EventArgs e)
        {
            using (Form frmAbout = new frm_About())
            {
                frmAbout.ShowDialog();
            }
        }
        private void mnu_View_Today_Click(object sender, EventArgs e)
        {
            Globals.My.myDrawDates.Draw_Dates_Weeks(DateTime.Now);
        }
        private void mnu_View_Day_Previous_Click(object sender, EventArgs e)
        {
            // The day arrows fake a Left or Right key press and pass it to the shared key handler,
            // so buttons and arrow keys follow one code path.
            KeyEventArgs ke = new KeyEventArgs(Keys.Left);
            Globals.My.frmMain_Handler.FrmMain_KeyDown(sender, ke);
        }

        private void mnu_View_Day_Next_Click(object sender, EventArgs e)
        {
            KeyEventArgs ke = new KeyEventArgs(Keys.Right);
            Globals.My.frmMain_Handler.FrmMain_KeyDown(sender, ke);
        }

        private void mnu_View_Month_Previous_Click(object sender, EventArgs e)
        {
            DateTime tmpDate = Globals.My.dtCurrentSelectedDate;

            // AddMonths keeps the day when it can and otherwise clamps to the month's last day.
            // For example, 31 March minus one month gives 28 or 29 February.
            tmpDate = tmpDate.AddMonths(-1);
            Globals.My.myDrawDates.Draw_Dates_Weeks(tmpDate);
        }
        private void mnu_View_Month_Next_Click(object sender, EventArgs e)
        {
            DateTime tmpDate = Globals.My.dtCurrentSelectedDate;

            tmpDate = tmpDate.AddMonths(1);
            Globals.My.myDrawDates.Draw_Dates_Weeks(tmpDate);
        }

        private void mnu_View_Year_Previous_Click(object sender, EventArgs e)
        {
            DateTime tmpDate = Globals.My.dtCurrentSelectedDate;

            // AddYears moves 29 February to 28 February when the target year is not a leap year.
            tmpDate = tmpDate.AddYears(-1);
            Globals.My.myDrawDates.Draw_Dates_Weeks(tmpDate);
        }
        private void mnu_View_Year_Next_Click(object sender, EventArgs e)
        {
            DateTime tmpDate = Globals.My.dtCurrentSelectedDate;

            tmpDate = tmpDate.AddYears(1);
            Globals.My.myDrawDates.Draw_Dates_Weeks(tmpDate);
        }

        private void mnu_View_Day_Click(object sender, EventArgs e)
        {
            // Clicking the Day, Month or Year label opens the same new-date dialog. eNewDateFocus
            // is set first to the matching part.
            Globals.My.eNewDateFocus = Globals.My.ENUM_NewDateFocus.Jour;
            mnu_Display_NewDate_Click(sender, e);
        }
        private void mnu_View_Month_Click(object sender, EventArgs e)
        {
            Globals.My.eNewDateFocus = Globals.My.ENUM_NewDateFocus.Mois;
            mnu_Display_NewDate_Click(sender, e);
        }
        private void mnu_View_Year_Click(object sender, EventArgs e)
        {
            Globals.My.eNewDateFocus = Globals.My.ENUM_NewDateFocus.Année;
            mnu_Display_NewDate_Click(sender, e);
        }

        private void mnu_Dates_Saisons_Click(object sender, EventArgs e)
        {
            // Opens a fixed web page through RunCommand in a maximised window. The two handlers
            // below do the same with other pages.
            string sParam = "http://www.imcce.fr/fr/grandpublic/temps/saisons.php";
            Globals.My.App.RunCommand(sParam, "", "", ProcessWindowStyle.Maximized, true, true);
        }
        private void mnu_Dates_DaysOff_Click(object sender, EventArgs e)
        {
            string sParam = "http://www.lexilogos.com/fetes_date.htm";
            Globals.My.App.RunCommand(sParam, "", "", ProcessWindowStyle.Maximized, true, true);
        }
        private void mnu_Dates_Fetes_Click(object sender, EventArgs e)
        {
            string sParam = "http://www.joyeuse-fete.com/calendrier.html";
            Globals.My.App.RunCommand(sParam, "", "", ProcessWindowStyle.Maximized, true, true);
        }

        private void mnu_Display_ViewItems_Click(object sender, EventArgs e)
        {
            // Toggles the global hide flag and shows it with a checkmark and a pink back colour.
            // It then redraws the current date with the negated selection index, the same call
            // mnu_Display_Refresh_Click makes.
            Globals.My.Option_Hide_Items = !Globals.My.Option_Hide_Items;
            mnu_Display_HideItems.Checked = Globals.My.Option_Hide_Items;
            if (mnu_Display_HideItems.Checked)
                mnu_Display_HideItems.BackColor = Color.FromArgb(255, 192, 192);
            else
                mnu_Display_HideItems.BackColor = SystemColors.Control;
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
        }
        private void mnu_Display_HideItems_Outlook_Click(object sender, EventArgs e)
        {
            // Works like the handler above, but for the separate Option_Hide_Items_Outlook flag.
            // Neither of these two flags is written to the ini here.
            Globals.My.Option_Hide_Items_Outlook = !Globals.My.Option_Hide_Items_Outlook;
            mnu_Display_HideItems_Outlook.Checked = Globals.My.Option_Hide_Items_Outlook;
            if (mnu_Display_HideItems_Outlook.Checked)
                mnu_Display_HideItems_Outlook.BackColor = Color.FromArgb(255, 192, 192);
            else
                mnu_Display_HideItems_Outlook.BackColor = SystemColors.Control;
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
        }
        private void mnu_Edit_Event_Copy_Click(object sender, EventArgs e)
        {
            // Copy and cut of a normal event take no date. The special-item calls below pass
            // dtCurrentSelectedDate instead.
            Globals.My.myCopyPaste.Event_CopyCut(CopyPaste.ENUM_ActionCopyPaste.Copy);
        }
        private void mnu_Edit_Event_Cut_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Event_CopyCut(CopyPaste.ENUM_ActionCopyPaste.Cut);
        }
        private void mnu_Edit_Event_Paste_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Event_Paste();
        }
        private void mnu_Edit_Special_Copy_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Special_CopyCut(Globals.My.dtCurrentSelectedDate, CopyPaste.ENUM_ActionCopyPaste.Copy);
        }
        private void mnu_Edit_Special_Cut_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Special_CopyCut(Globals.My.dtCurrentSelectedDate, CopyPaste.ENUM_ActionCopyPaste.Cut);
        }

        private void mnu_Edit_Special_Paste_Click(object sender, EventArgs e)
        {
            // Both special-paste paths, here and in the context menu, pass the same date and true.
            Globals.My.myCopyPaste.Special_Paste(Globals.My.dtCurrentSelectedDate, true);
        }
        // ' Checks if there is a reminder
        private void mnu_Rappel_Vérifier_Click(object sender, EventArgs e)
        {
            // Passes true when the reminder check is run from the menu. The start-up call in the
            // first Paint passes false.
            Telmetec.Alarmes.cls_Alarmes.Show(true);
        }
        private void mnu_Options_Messages_Click(object sender, EventArgs e)
        {
            // Each toggle handler here flips its own checkmark first, then copies it into
            // Globals.My and writes "1" or "0" under the same ini key that Load reads.
            mnu_Options_Messages.Checked = !mnu_Options_Messages.Checked;
            Globals.My.Option_View_Messages = mnu_Options_Messages.Checked;
            Globals.My.Ini.WriteKey("Display", "Messages", Globals.My.Option_View_Messages ? "1" : "0");
        }
        private void mnu_Options_HideJournal_Click(object sender, EventArgs e)
        {
            mnu_Options_HideJournal.Checked = !mnu_Options_HideJournal.Checked;
            Globals.My.Option_Hide_Journal = mnu_Options_HideJournal.Checked;
            Globals.My.Ini.WriteKey("Display", "HideJournal", Globals.My.Option_Hide_Journal ? "1" : "0");
            // The journal controls live in myTabJournal when it exists, and otherwise in
            // myTabTextes. In either place txt_Journal and pic_Journal are always shown opposite
            // each other, so hiding the journal shows the picture instead.
            if (Globals.My.myTabJournal == null)
            {
                Globals.My.myTabTextes.TabPages["tap_Journal"].Controls["txt_Journal"].Visible = !Globals.My.Option_Hide_Journal;
                Globals.My.myTabTextes.TabPages["tap_Journal"].Controls["pic_Journal"].Visible = Globals.My.Option_Hide_Journal;
            }
            else
            {
                Globals.My.myTabJournal.TabPages["tap_Journal"].Controls["txt_Journal"].Visible = !Globals.My.Option_Hide_Journal;
                Globals.My.myTabJournal.TabPages["tap_Journal"].Controls["pic_Journal"].Visible = Globals.My.Option_Hide_Journal;
            }
        }
        private void mnu_Options_Preview2Weeks_Click(object sender, EventArgs e)
        {
            mnu_Options_Preview2Weeks.Checked = !mnu_Options_Preview2Weeks.Checked;
            Globals.My.Option_View_Preview2Weeks = mnu_Options_Preview2Weeks.Checked;
            // Changing the preview length swaps iActive_Week between its two constants. The week
            // panels are then redisplayed before the dates are redrawn.
            if (Globals.My.Option_View_Preview2Weeks)
            {
                Globals.My.iActive_Week = Globals.My.cActive_Week_Preview2Weeks;
            }
            else
            {
                Globals.My.iActive_Week = Globals.My.cActive_Week_FullView;
            }
            Globals.My.Ini.WriteKey("Display", "Preview2Weeks", Globals.My.Option_View_Preview2Weeks ? "1" : "0");
            Globals.My.myDrawWeeks.Display_Weeks_Panels();
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate);
        }
        private void mnu_Option_ColorsGradient_None_Click(object sender, EventArgs e)
        {
            // Each gradient item unchecks the other three itself, because plain menu items do not
            // act as a radio group. It then saves the enum name and redraws the panels and dates.
            mnu_Options_ColorsGradient_None.Checked = true;
            mnu_Options_ColorsGradient_Light.Checked = false;
            mnu_Options_ColorsGradient_Normal.Checked = false;
            mnu_Options_ColorsGradient_Dark.Checked = false;
            Globals.My.Option_View_ColorsGradient = Globals.My.ENUM_ColorsGradient.None;
            Globals.My.Ini.WriteKey("Display", "ColorsGradient", Globals.My.Option_View_ColorsGradient.ToString());
            Globals.My.myDrawWeeks.Display_Weeks_Panels();
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate);
        }
        private void mnu_Option_ColorsGradient_Light_Click(object sender, EventArgs e)
        {
            mnu_Options_ColorsGradient_None.Checked = false;
            mnu_Options_ColorsGradient_Light.Checked = true;
            mnu_Options_ColorsGradient_Normal.Checked = false;
            mnu_Options_ColorsGradient_Dark.Checked = false;
            Globals.My.Option_View_ColorsGradient = Globals.My.ENUM_ColorsGradient.Light;
            Globals.My.Ini.WriteKey("Display", "ColorsGradient", Globals.My.Option_View_ColorsGradient.ToString());
            Globals.My.myDrawWeeks.Display_Weeks_Panels();
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate);
        }
        private void mnu_Option_ColorsGradient_Normal_Click(object sender, EventArgs e)
        {
            mnu_Options_ColorsGradient_None.Checked = false;
            mnu_Options_ColorsGradient_Light.Checked = false;
            mnu_Options_ColorsGradient_Normal.Checked = true;
            mnu_Options_ColorsGradient_Dark.Checked = false;
            Globals.My.Option_View_ColorsGradient = Globals.My.ENUM_ColorsGradient.Normal;
            Globals.My.Ini.WriteKey("Display", "ColorsGradient", Globals.My.Option_View_ColorsGradient.ToString());
            Globals.My.myDrawWeeks.Display_Weeks_Panels();
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate);
        }
        private void mnu_Option_ColorsGradient_Dark_Click(object sender, EventArgs e)
        {
            mnu_Options_ColorsGradient_None.Checked = false;
            mnu_Options_ColorsGradient_Light.Checked = false;
            mnu_Options_ColorsGradient_Normal.Checked = false;
            mnu_Options_ColorsGradient_Dark.Checked = true;
            Globals.My.Option_View_ColorsGradient = Globals.My.ENUM_ColorsGradient.Dark;
            Globals.My.Ini.WriteKey("Display", "ColorsGradient", Globals.My.Option_View_ColorsGradient.ToString());
            Globals.My.myDrawWeeks.Display_Weeks_Panels();
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate);
        }
        private void mnu_Options_Toolbar_Click(object sender, EventArgs e)
        {
            mnu_Options_Toolbar.Checked = !mnu_Options_Toolbar.Checked;
            Globals.My.Option_View_Toolbar = mnu_Options_Toolbar.Checked;
            Globals.My.Ini.WriteKey("Display", "Toolbar", Globals.My.Option_View_Toolbar ? "1" : "0");

            // The ten navigation items on the right of the menu bar are shown or hidden together.
            // The left-hand menus always stay.
            mnu_View_Day_Previous.Visible = Globals.My.Option_View_Toolbar;
            mnu_View_Day_Next.Visible = Globals.My.Option_View_Toolbar;
            mnu_View_Day.Visible = Globals.My.Option_View_Toolbar;
            mnu_View_Month_Previous.Visible = Globals.My.Option_View_Toolbar;
            mnu_View_Month_Next.Visible = Globals.My.Option_View_Toolbar;
            mnu_View_Month.Visible = Globals.My.Option_View_Toolbar;
            mnu_View_Year_Previous.Visible = Globals.My.Option_View_Toolbar;
            mnu_View_Year_Next.Visible = Globals.My.Option_View_Toolbar;
            mnu_View_Year.Visible = Globals.My.Option_View_Toolbar;
            mnu_View_Today.Visible = Globals.My.Option_View_Toolbar;
        }
        private void mnu_Options_AlarmSound_Click(object sender, EventArgs e)
        {
            mnu_Options_AlarmSound.Checked = !mnu_Options_AlarmSound.Checked;
            Globals.My.Option_Alarm_PlaySound = mnu_Options_AlarmSound.Checked;
            Globals.My.Ini.WriteKey("Sound", "Alarm", Globals.My.Option_Alarm_PlaySound ? "1" : "0");
        }
        private void mnu_Options_AlarmeHeures_Click(object sender, EventArgs e)
        {
            mnu_Options_AlarmTime.Checked = !mnu_Options_AlarmTime.Checked;
            Globals.My.Option_Alarm_Time = mnu_Options_AlarmTime.Checked;
            Globals.My.Ini.WriteKey("Alarm", "CheckTime", Globals.My.Option_Alarm_Time ? "1" : "0");
            // Turning time checks on loads the timed alarms and starts the timer. Turning them off
            // sets the list to null but leaves the timer running, and its ticks then have nothing
            // to scan.
            Set_Timer_Alarmes();
        }
        private void mnu_Options_HideEscape_Click(object sender, EventArgs e)
        {
            mnu_Options_HideEscape.Checked = !mnu_Options_HideEscape.Checked;
            Globals.My.Option_Hide_Items_Escape = mnu_Options_HideEscape.Checked;
            Globals.My.Ini.WriteKey("Display", "HideEscape", Globals.My.Option_Hide_Items_Escape ? "1" : "0");
        }
        private void mnu_Options_Display_Planning_Click(System.Object sender, System.EventArgs e)
        {
            mnu_Options_Display_Planning.Checked = !mnu_Options_Display_Planning.Checked;
            Globals.My.Option_Display_Planning = mnu_Options_Display_Planning.Checked;
            Globals.My.Ini.WriteKey("Display", "DisplayPlanning", Globals.My.Option_Display_Planning ? "1" : "0");
        }
        private void mnu_Options_BootRun_Click(object sender, EventArgs e)
        {
            // The checkmark before the click gives the direction of the change. The state is read
            // back afterwards, so if the change fails the menu still shows the real boot setting.
            if (!mnu_Options_BootRun.Checked)
            {
                Globals.My.App.StartAutomatically(true);
            }
            else
            {
                Globals.My.App.StartAutomatically(false);
            }
            Globals.My.Option_BootRun = Globals.My.App.IsAutomaticallyStarted();
            mnu_Options_BootRun.Checked = Globals.My.Option_BootRun;
        }


        private void mnu_Display_Refresh_Click(object sender, EventArgs e)
        {
            // Redraws the current date with the negated selection index, which the other
            // refresh-style handlers in this file also pass.
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
        }
        // ' Again, a new database is opened ... we need to reload.
        private void mnu_File_Data_Click(object sender, System.EventArgs e)
        {
            // Close the DB
            String sDBName = Globals.My.myOleDB.GetFileName;
            // The database is closed before the data manager opens, and its file name is kept. On
            // Cancel, sOpenDB is rebuilt from that name without its extension ("Work.accdb" gives
            // "Work"); on any other result it is used as the dialog leaves it. The reopen result
            // only sets the title, and the dates are redrawn either way.
            Globals.My.myOleDB.CloseDB();
            Globals.My.frmMain.Text = Globals.My.App.Name;
            // Let's DataManager Manage his job !
            Globals.My.DataManagerType = Globals.My.ENUM_DataManager_Type.Data;
            var dResult = DialogResult.Cancel;
            using (var frmDM = new Telmetec.frmDataManager.frm_DataManager())
            {
                dResult = frmDM.ShowDialog();
            }
            // Chcek for cancel
            if (dResult == DialogResult.Cancel)
            {
                // Re-open the former DB
                var fi = new FileInfo(sDBName);
                Globals.My.sOpenDB = fi.Name.Replace(fi.Extension, "");
            }
            // Open the (new or the former ?) DB
            if (Globals.My.myOleDB.OpenDB(Globals.My.App.Path("db"), Globals.My.sOpenDB + ".accdb"))
            {
                // fill the form title
                Globals.My.frmMain.Text = Globals.My.App.Name + " - [" + Globals.My.myOleDB.GetSmallName + "]";
            }
            // Now, we can use (or not) our eyes ...
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
        }
        // ' Again, a new database is opened ... we need to reload.
        private void mnu_File_Backup_Click(object sender, System.EventArgs e)
        {
            // Close the DB
            String sDBName = Globals.My.myOleDB.GetFileName;
            // Same close-first flow for backups, but OK restarts the program straight away, while
            // the database is still closed. Any other result reopens the previous file.
            Globals.My.myOleDB.CloseDB();
            Globals.My.frmMain.Text = Globals.My.App.Name;
            // Let's DataManager Manage his job !
            Globals.My.DataManagerType = Globals.My.ENUM_DataManager_Type.Backup;
            var dResult = DialogResult.Cancel;
            using (var frmDM = new Telmetec.frmDataManager.frm_DataManager())
            {
                dResult = frmDM.ShowDialog();
            }
            // Check for OK
            if (dResult == DialogResult.OK)
            {
                mnu_Options_Restart_Click(sender, e);
                return;
            }
            // Re-open the former DB
            var fi = new FileInfo(sDBName);
            Globals.My.sOpenDB = fi.Name.Replace(fi.Extension, "");
            // Open the (new or the former ?) DB
            if (Globals.My.myOleDB.OpenDB(Globals.My.App.Path("db"), Globals.My.sOpenDB + ".accdb"))
            {
                // fill the form title
                Globals.My.frmMain.Text = Globals.My.App.Name + " - [" + Globals.My.myOleDB.GetSmallName + "]";
            }
            // Now, we can use (or not) our eyes ...
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);

        }

        // New Event - 17/06/2012
        private void mnu_Event_Normal_Nouveau_Click(object sender, EventArgs e)
        {
            // Same Planning_Selection reset as mnu_Edit_Event_New_Click before New_Event.
            Globals.My.Planning_Selection.RowStart = -1;
            Globals.My.Planning_Selection.RowEnd = -1;
            Globals.My.Planning_Selection.TimeStart = "";
            Globals.My.Planning_Selection.TimeEnd = "";
            Globals.My.myDataEvénement.New_Event(Globals.My.iSelectedIndexCurrent);
        }
        // Edit Event - 17/06/2012
        public void mnu_Event_Normal_Modifier_Click(object sender, EventArgs e)
        {
            // Get Former Date
            bool bEventGoogle = false;
            bool bOutlook = false;
            // The selected key is looked up first. A record with code "B" sets bEventGoogle, and
            // an _Outlook record is refused with a warning. When the lookup fails, both flags stay
            // false and Edit_Event is still called with the key.
            if (Globals.My.myOleDB.Event_GetRecord_by_Key(Globals.My.sCurrentSelectedKey, out Telmetec.OLEDB.cls_OLEDB.myEvent))
            {
                bEventGoogle = Telmetec.OLEDB.cls_OLEDB.myEvent._Code == "B";
                bOutlook = Telmetec.OLEDB.cls_OLEDB.myEvent._Outlook;
            }
            if (bOutlook)
            {
                MessageBox.Show("Vous ne pouvez pas modifier un événement importé à partir d'Outlook.", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Event created with Google, and date may have changed 
            // (Google : limited to 2 days, so it's not possible to edit an event from a date to another date)
            if (bEventGoogle)
            {
                // Set Calendar at the starting date
                DateTime dtGoogleEvent = Convert.ToDateTime(Telmetec.Dates.cls_Dates.Format_Date2String(Telmetec.OLEDB.cls_OLEDB.myEvent._DateStart, "DD-MMM-YYYY"));
                // The start date is formatted as DD-MMM-YYYY text and parsed back with the current
                // culture. The calendar moves to that day before Edit_Event runs.
                Globals.My.myDrawDates.Draw_Dates_Weeks(dtGoogleEvent);
            }
            Globals.My.myDataEvénement.Edit_Event(Globals.My.sCurrentSelectedKey, Globals.My.iSelectedIndexCurrent);
        }
        // Delete Event - 17/06/2012
        private void mnu_Event_Normal_Supprimer_Click(object sender, EventArgs e)
        {
            // Deletes by key and then redraws at once, so the view matches the data without a
            // manual refresh.
            Globals.My.myDataEvénement.Delete_Event(Globals.My.sCurrentSelectedKey);
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);
        }
        // New Special - 17/06/2012
        private void mnu_Event_Spécial_Nouveau_Click(object sender, EventArgs e)
        {
            Globals.My.myDataSpécial.New_Spécial();
        }
        // Add Copy - 13/12/2012
        private void mnu_Event_Normal_EditCopy_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Event_CopyCut(CopyPaste.ENUM_ActionCopyPaste.Copy);
        }
        // Add cut - 13/12/2012
        private void mnu_Event_Normal_EditCut_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Event_CopyCut(CopyPaste.ENUM_ActionCopyPaste.Cut);
        }
        // Add paste - 13/12/2012
        private void mnu_Event_Normal_EditPaste_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Event_Paste();
        }
        // Picture of the day
        private void mnu_Event_ImageDuJour_Click(object sender, EventArgs e)
        {
            Globals.My.myDataDayImage.New_DayImage();
        }
        // Day off
        private void mnu_Event_JourFérié_Click(object sender, EventArgs e)
        {
            Globals.My.myDataDayOff.New_JourFérié();
        }

        // Add Copy - 13/12/2012
        private void mnu_Event_Spécial_EditCopy_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Special_CopyCut(Globals.My.dtCurrentSelectedDate, CopyPaste.ENUM_ActionCopyPaste.Copy);
        }
        // Add cut - 13/12/2012
        private void mnu_Event_Spécial_EditCut_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Special_CopyCut(Globals.My.dtCurrentSelectedDate, CopyPaste.ENUM_ActionCopyPaste.Cut);
        }
        // Add paste - 13/12/2012
        private void mnu_Event_Spécial_EditPaste_Click(object sender, EventArgs e)
        {
            Globals.My.myCopyPaste.Special_Paste(Globals.My.dtCurrentSelectedDate, true);
        }

        // ' Find an element (Event or Special)
        private void mnu_Find_Click(object sender, EventArgs e)
        {
            using (var frmFind = new frm_Find())
            {
                frmFind.ShowDialog();
            }

        }

        private void mnu_Options_Styles_BorduresArrondies_Click(object sender, EventArgs e)
        {
            mnu_Options_Styles_BorduresArrondies.Checked = !mnu_Options_Styles_BorduresArrondies.Checked;
            Globals.My.Option_View_Style_BorduresArrondies = mnu_Options_Styles_BorduresArrondies.Checked;
            Globals.My.Ini.WriteKey("Styles", "RoundedCorners", Globals.My.Option_View_Style_BorduresArrondies ? "1" : "0");
            Globals.My.myDrawWeeks.Display_Weeks_Panels();
            Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate);
        }

        // Inert Left or Right panels
        private void mnu_Options_Détails_Swap_Click(object sender, EventArgs e)
        {
            // Passes the opposite side to Draw_MainPanel_Swap. This handler does not change
            // CurrentView itself.
            if (Globals.My.CurrentView == Globals.My.View_Details.Left)
            {
                Globals.My.myDrawForm.Draw_MainPanel_Swap(this, Globals.My.View_Details.Right);
                return;
            }
            Globals.My.myDrawForm.Draw_MainPanel_Swap(this, Globals.My.View_Details.Left);
        }
        private void mnu_Options_Détails_Hide_Click(object sender, EventArgs e)
        {
            // Hiding the details panel takes effect only through a restart, because the panel
            // layout is drawn once in the first Paint. bAllowCloseForm is set so the close that
            // goes with the restart is not turned into hiding.
            mnu_Options_Détails_Hide.Checked = !mnu_Options_Détails_Hide.Checked;
            Globals.My.Option_View_Details_Hide = mnu_Options_Détails_Hide.Checked;
            Globals.My.Ini.WriteKey("Details", "Hide", Globals.My.Option_View_Details_Hide ? "1" : "0");
            Globals.My.bAllowCloseForm = true;
            Globals.My.App.Restart();
        }
        private void mnu_Help_CheckUpdates_Click(object sender, EventArgs e)
        {
            using (var frmUpdate = new Telmetec.Updates.frm_Update())
            {
                frmUpdate.ShowDialog();
            }
            // The link ended the program (Application.Exit), but under Mono that ends only the dialog's loop.
            if (Globals.My.bAllowCloseForm)
                Environment.Exit(0);

        }
        private void mnu_Display_Year_Click(object sender, EventArgs e)
        {
            using (var frm = new frm_Year())
            {
                frm.ShowDialog();
            }
        }

        private void mnu_File_Synchroniser_Mois_Click(object sender, EventArgs e)
        {
            // bSynchroniseDay is set before frm_Outlook opens: false for the month item, true for
            // the day item. The view is refreshed after the dialog, whatever its result.
            Globals.My.bSynchroniseDay = false;
            using (var frm = new frm_Outlook())
            {
                frm.ShowDialog();
            }
            mnu_Display_Refresh_Click(sender, e);
        }

        private void mnu_File_Synchroniser_Jour_Click(object sender, EventArgs e)
        {
            Globals.My.bSynchroniseDay = true;
            using (var frm = new frm_Outlook())
            {
                frm.ShowDialog();
            }
            mnu_Display_Refresh_Click(sender, e);
        }

        // Display Zoom form
        public void mnu_Display_Zoom_Click(object sender, EventArgs e)
        {
            using (Form zoomForm = new frm_ZoomData())
            {
                zoomForm.ShowDialog();
            }
        }

        // Display the planning of the day, as long as it asks for another day
        public void mnu_Display_Planning_Click(object sender, EventArgs e)
        {
            // The planning dialog reopens as long as it leaves a known action in sCurrent_Action.
            // PLANNING-DAY-AFTER moves the selection one day forward and shows the planning again,
            // and PLANNING-RELOAD reopens without moving. An empty or unknown action clears the
            // field and ends the loop.
            do
            {
                // Cleared before each showing, so an action left from the previous round cannot
                // repeat.
                Globals.My.sCurrent_Action = "";
                using (Form planningForm = new frm_Planning())
                {
                    planningForm.ShowDialog();
                }
                switch (Globals.My.sCurrent_Action)
                {
                    case "PLANNING-RELOAD":
                        break;
                    case "PLANNING-DAY-BEFORE":
                        mnu_View_Day_Previous_Click(sender, e);
                        break;
                    case "PLANNING-DAY-AFTER":
                        mnu_View_Day_Next_Click(sender, e);
                        break;
                    case "PLANNING-DAY-TODAY":
                        mnu_View_Today_Click(sender, e);
                        break;
                    default:
                        // Exit the loop
                        Globals.My.sCurrent_Action = "";
                        break;
                }
            } while (Globals.My.sCurrent_Action != "");
            
        }

        // Trayicon events
        private void trayIcon_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the tray icon restores the window the same way as the tray menu's
            // Show item.
            mnu_Show_Click(sender, e);
        }
        private void mnu_Quit_Click(System.Object sender, System.EventArgs e)
        {
            // The tray menu's Quit ends the program the same way as the File menu's Quit.
            Globals.My.bAllowCloseForm = true;
            System.Windows.Forms.Application.Exit();
        }
        private void mnu_Show_Click(System.Object sender, System.EventArgs e)
        {
            HandleHotkey();
        }

        /// <summary>
        /// Runs every 5 seconds once Set_Timer_Alarmes_Status has enabled it. Only ticks in the
        /// first Interval/1000 seconds of a minute do any work: with 5000 ms that is seconds 0 to
        /// 4, normally one check per minute.
        /// </summary>
        private void tmr_Alarm_Tick(System.Object sender, System.EventArgs e)
        {
            DateTime dtNow = System.DateTime.Now;
            // Only Alarm with time is checked
            if (dtNow.Second >= 0 & dtNow.Second < tmr_Alarm.Interval / 1000)
            {
                // The timer is stopped during the check, so no further tick runs while alarms are
                // gathered or the alarm display is open. It is restarted at the end.
                Set_Timer_Alarmes_Status(false);
                // Alarms to display
                Telmetec.OLEDB.cls_OLEDB.myEvents_Alarm = new List<Telmetec.OLEDB.cls_OLEDB.Struct_Event>();
                // Alarms exist, check them
                if (Telmetec.OLEDB.cls_OLEDB.myEvents_AlarmTime != null)
                {
                    string sAlarmTime;
                    // The current time as a yyyyMMddHHmm number. For example, at 14:05 its last
                    // four digits are 1405.
                    string sTimeNow = dtNow.Year.ToString("0000") + dtNow.Month.ToString("00") + dtNow.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00");
                    long lAlarmTime;
                    long lTimeNow = Convert.ToInt64(sTimeNow);
                    // loop for all events/alarms with time
                    foreach (Telmetec.OLEDB.cls_OLEDB.Struct_Event evA in Telmetec.OLEDB.cls_OLEDB.myEvents_AlarmTime)
                    {
                        // Each alarm text needs a part after its first comma. That part loses its
                        // colon and is appended to _DateStart, so "Date,09:15" contributes "0915".
                        // The number orders correctly against lTimeNow only when _DateStart has
                        // the same eight-digit yyyyMMdd layout. Entries with no comma or
                        // non-numeric parts throw and are skipped.
                        try
                        {
                            // Get "Date" or "Date,hhmm"
                            sAlarmTime = evA._Alarm.Split(',')[1];
                            sAlarmTime = sAlarmTime.Replace(":", "");
                            sAlarmTime = evA._DateStart + sAlarmTime;
                            lAlarmTime = Convert.ToInt64(sAlarmTime);
                            // Time is passed, display it
                            if (lAlarmTime <= lTimeNow)
                            {
                                Telmetec.OLEDB.cls_OLEDB.myEvents_Alarm.Add(evA);
                            }
                        }
                        catch (Exception ex)
                        {
                            string sError = ex.Message;

                        }
                    }
                    // Display the alarms
                    if (Telmetec.OLEDB.cls_OLEDB.myEvents_Alarm != null && Telmetec.OLEDB.cls_OLEDB.myEvents_Alarm.Count > 0)
                    {
                        // Show the Alarm Form
                        Telmetec.Alarmes.cls_Alarmes.Display(true);
                    }
                }
                Set_Timer_Alarmes_Status(true);
            }
        }
        public void Set_Timer_Alarmes_Status(bool this_Enabled)
        {
            if (this_Enabled)
            {
                // Enabling always resets the interval to 5 seconds. The tick uses that interval to
                // size its window at the start of each minute.
                tmr_Alarm.Interval = 1000 * 5;
                tmr_Alarm.Enabled = true;
            }
            else
            {
                tmr_Alarm.Enabled = false;
            }
        }
        public void Set_Timer_Alarmes()
        {
            // Does nothing before the first Paint, so option changes during Load cannot start the
            // timer early.
            if (Globals.My.bFormPainted)
            {
                // ' No Timer
                if (Globals.My.Option_Alarm_Time)
                {
                    // Get_Alarm_by_Time runs before the timer starts. Each tick scans
                    // myEvents_AlarmTime, which the other branch sets to null.
                    Telmetec.Alarmes.cls_Alarmes.Get_Alarm_by_Time();
                    Set_Timer_Alarmes_Status(true);
                }
                else
                {
                    Telmetec.OLEDB.cls_OLEDB.myEvents_AlarmTime = null;
                }
            }
        }

        private void mnu_Options_Restart_Click(object sender, EventArgs e)
        {
            // The flag is set before Restart so that, if this window is closed, FormClosing lets
            // it close instead of hiding it. The backup handler reuses this method after a
            // successful backup.
            Globals.My.bAllowCloseForm = true;
            Globals.My.App.Restart();
        }

        private void mnu_Event_Planning_Click(object sender, EventArgs e)
        {
            mnu_Display_Planning_Click(sender, e);
        }

        public void mnu_File_Synchroniser_HideText_Click(object sender, EventArgs e)
        {
            mnu_File_Synchroniser_HideText.Checked = !mnu_File_Synchroniser_HideText.Checked;
            Globals.My.Option_Outlook_HideText = mnu_File_Synchroniser_HideText.Checked;
            Globals.My.Ini.WriteKey("Outlook", "HideText", Globals.My.Option_Outlook_HideText ? "1" : "0");
        }

        private void mnu_File_Google_Agenda_Click(object sender, EventArgs e)
        {
            // A stored agenda address wins over the built-in one. Writing it back keeps the key in
            // the ini, where it can be edited. The tray menu's item calls this same handler.
            string sLink = "https://www.google.com/calendar";
            sLink = Globals.My.Ini.ReadKey("Google", "Agenda", sLink);
            Globals.My.Ini.WriteKey("Google", "Agenda", sLink);
            Globals.My.App.RunCommand(sLink, null, null, ProcessWindowStyle.Maximized, true, true);
        }
        public void mnu_File_Google_Connection_Click(object sender, EventArgs e)
        {
            using (Form frmG = new frm_Google())
            {
                frmG.ShowDialog();
            }
        }

        private void cmnu_Google_Calendar_Click(object sender, EventArgs e)
        {
            mnu_File_Google_Agenda_Click(sender, e);
        }

        /// <summary>
        /// Three items start New_TW the same way: this one in the Events menu and one in each of
        /// two context menus.
        /// </summary>
        private void mnu_Edit_Hours_Click(object sender, EventArgs e)
        {
            Globals.My.myDataTW.New_TW();
        }

        private void mnu_Event_Hours_Click(object sender, EventArgs e)
        {
            Globals.My.myDataTW.New_TW();
        }

        private void mnu_TW_Hours_Click(object sender, EventArgs e)
        {
            Globals.My.myDataTW.New_TW();
        }
    }
}
