/*
 * Shows the events in cls_OLEDB.myEvents_Alarm as a list and, for the selected one, reads its
 * record by key into the shared static cls_OLEDB.myEvent. It then fills colored panels with the
 * event's object, info, date and times, plus a banner that says how many days late or ahead the
 * alarm is. The constructor calls Set_Timer_Alarmes_Status(false) and the FormClosed handler calls
 * Set_Timer_Alarmes, so those two calls bracket the life of the form. Validating an item writes
 * its next alarm date back through Event_UpdateRecord_Alarm and removes it from the list. The menu
 * can move the calendar to the event, or open it for editing, which closes the form with
 * sAlarmAction set to RELOAD and Globals.My.sAlarmkey set so the next load selects that item
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telmetec.xControls;
using Telmetec.Dates;
using Telmetec.Sounds;

using Telmetec.OLEDB;

namespace Calendar
{
    public class frm_Alarme : Form
    {
        public frm_Alarme() : base()
        {   // Conserver le minutage non Actif
            // Car l'utilisation de Boites à messages arretent le minutage
            // et la sortie de cette boite à message permet au minutage de redécompter
            // (même à partir du dernier temps si elle est de moins d'une Seconde)
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);
            InitializeComponent();
        }
        // ==================================================================
        // ==================================================================
        #region .NET Generated Code
        private System.ComponentModel.IContainer components = null;
        private Button btn_Cancel;
        private Button btn_Previous;
        private Button btn_Next;
        private ContextMenuStrip DropDownMenu_Alarm;
        private ToolStripMenuItem mnu_Alarme_UpdateItem;
        private ToolStripMenuItem mnu_Alarme_Goto_Calendar;
        /// <summary>
        /// Split button whose drop-down menu and right-click menu are both DropDownMenu_Alarm, so
        /// update and go-to-calendar are reachable either way.
        /// </summary>
        private xSplitButton xbtn_Alarme;
        private ToolStripSeparator toolStripSeparator1;
        private xPanel xpa_Alarm;
        private xPanel xpa_ListAlarm;
        /// <summary>
        /// Each item is a ctl_ListBox.STRUCT_Item whose Tag holds the event's system key; every
        /// handler below reloads the record from that key rather than from the list text.
        /// </summary>
        private ctl_ListBox clst_Alarm;
        private xPanel xpa_Objet;
        private xPanel xpa_TimeEnd;
        private xPanel xpa_TimeStart;
        private xPanel xpa_Info;
        private xPanel xpa_Date;
        private xPanel xpa_DayAlarm;
        private PictureBox pic_Alarme_R;
        private PictureBox pic_Alarme_L;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: banner xpa_DayAlarm on top, event panels on the left, alarm list on the right,
        /// and the four buttons on one row at y 464. KeyPreview is set here so the form's KeyDown
        /// sees keys before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Alarme));
            this.btn_Cancel = new Button();
            this.btn_Previous = new Button();
            this.btn_Next = new Button();
            this.DropDownMenu_Alarm = new ContextMenuStrip(this.components);
            this.mnu_Alarme_UpdateItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.mnu_Alarme_Goto_Calendar = new ToolStripMenuItem();
            this.xpa_DayAlarm = new xPanel();
            this.pic_Alarme_R = new PictureBox();
            this.pic_Alarme_L = new PictureBox();
            this.xpa_Alarm = new xPanel();
            this.xpa_Date = new xPanel();
            this.xpa_TimeEnd = new xPanel();
            this.xpa_TimeStart = new xPanel();
            this.xpa_Info = new xPanel();
            this.xpa_Objet = new xPanel();
            this.xpa_ListAlarm = new xPanel();
            this.clst_Alarm = new ctl_ListBox();
            this.xbtn_Alarme = new xSplitButton();
            this.DropDownMenu_Alarm.SuspendLayout();
            this.xpa_DayAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Alarme_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Alarme_L)).BeginInit();
            this.xpa_Alarm.SuspendLayout();
            this.xpa_ListAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = SystemColors.Control;
            this.btn_Cancel.FlatStyle = FlatStyle.System;
            this.btn_Cancel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.ForeColor = SystemColors.ControlText;
            this.btn_Cancel.Location = new Point(605, 464);
            this.btn_Cancel.Margin = new Padding(3, 2, 3, 2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(133, 34);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Previous
            // 
            this.btn_Previous.BackColor = SystemColors.Control;
            this.btn_Previous.FlatStyle = FlatStyle.System;
            this.btn_Previous.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Previous.ForeColor = SystemColors.ControlText;
            this.btn_Previous.Location = new Point(16, 464);
            this.btn_Previous.Margin = new Padding(3, 2, 3, 2);
            this.btn_Previous.Name = "btn_Previous";
            this.btn_Previous.Size = new Size(133, 34);
            this.btn_Previous.TabIndex = 2;
            this.btn_Previous.Text = "< <";
            this.btn_Previous.UseVisualStyleBackColor = false;
            this.btn_Previous.Click += new EventHandler(this.btn_Previous_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.BackColor = SystemColors.Control;
            this.btn_Next.FlatStyle = FlatStyle.System;
            this.btn_Next.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Next.ForeColor = SystemColors.ControlText;
            this.btn_Next.Location = new Point(460, 464);
            this.btn_Next.Margin = new Padding(3, 2, 3, 2);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new Size(133, 34);
            this.btn_Next.TabIndex = 4;
            this.btn_Next.Text = "> >";
            this.btn_Next.UseVisualStyleBackColor = false;
            this.btn_Next.Click += new EventHandler(this.btn_Next_Click);
            // 
            // DropDownMenu_Alarm
            // 
            this.DropDownMenu_Alarm.Items.AddRange(new ToolStripItem[] {
            this.mnu_Alarme_UpdateItem,
            this.toolStripSeparator1,
            this.mnu_Alarme_Goto_Calendar});
            this.DropDownMenu_Alarm.Name = "SplitButtonDropDown";
            this.DropDownMenu_Alarm.ShowImageMargin = false;
            this.DropDownMenu_Alarm.Size = new Size(175, 58);
            // 
            // mnu_Alarme_UpdateItem
            // 
            this.mnu_Alarme_UpdateItem.Name = "mnu_Alarme_UpdateItem";
            this.mnu_Alarme_UpdateItem.Size = new Size(174, 24);
            this.mnu_Alarme_UpdateItem.Text = "Modifier l'alarme";
            this.mnu_Alarme_UpdateItem.Click += new EventHandler(this.mnu_Alarme_Update_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(171, 6);
            // 
            // mnu_Alarme_Goto_Calendar
            // 
            this.mnu_Alarme_Goto_Calendar.Name = "mnu_Alarme_Goto_Calendar";
            this.mnu_Alarme_Goto_Calendar.Size = new Size(174, 24);
            this.mnu_Alarme_Goto_Calendar.Text = "Aller au calendrier";
            this.mnu_Alarme_Goto_Calendar.Click += new EventHandler(this.mnu_Alarme_Goto_Calendar_Click);
            // 
            // xpa_DayAlarm
            // 
            this.xpa_DayAlarm._BackColor = Color.Empty;
            this.xpa_DayAlarm._BackColorGradient = Color.Empty;
            this.xpa_DayAlarm._BorderColor = Color.Black;
            this.xpa_DayAlarm._BorderWidth = 1;
            this.xpa_DayAlarm._GradientAdjustIndexDark = 0.5F;
            this.xpa_DayAlarm._GradientAdjustIndexLight = 0.5F;
            this.xpa_DayAlarm._Image = null;
            this.xpa_DayAlarm._ImageTooltip = null;
            this.xpa_DayAlarm.BackColor = Color.Transparent;
            this.xpa_DayAlarm.Controls.Add(this.pic_Alarme_R);
            this.xpa_DayAlarm.Controls.Add(this.pic_Alarme_L);
            this.xpa_DayAlarm.Location = new Point(16, 12);
            this.xpa_DayAlarm.Name = "xpa_DayAlarm";
            this.xpa_DayAlarm.Size = new Size(801, 51);
            this.xpa_DayAlarm.TabIndex = 6;
            // 
            // pic_Alarme_R
            // 
            this.pic_Alarme_R.Location = new Point(739, 9);
            this.pic_Alarme_R.Name = "pic_Alarme_R";
            this.pic_Alarme_R.Size = new Size(46, 39);
            this.pic_Alarme_R.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pic_Alarme_R.TabIndex = 10;
            this.pic_Alarme_R.TabStop = false;
            // 
            // pic_Alarme_L
            // 
            this.pic_Alarme_L.Location = new Point(3, 7);
            this.pic_Alarme_L.Name = "pic_Alarme_L";
            this.pic_Alarme_L.Size = new Size(46, 39);
            this.pic_Alarme_L.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pic_Alarme_L.TabIndex = 9;
            this.pic_Alarme_L.TabStop = false;
            // 
            // xpa_Alarm
            // 
            this.xpa_Alarm._BackColor = Color.Cornsilk;
            this.xpa_Alarm._BackColorGradient = Color.Transparent;
            this.xpa_Alarm._BorderColor = Color.Red;
            this.xpa_Alarm._BorderWidth = 3;
            this.xpa_Alarm._CornerRadius = 24;
            this.xpa_Alarm._GradientAdjustIndexDark = 0.5F;
            this.xpa_Alarm._GradientAdjustIndexLight = 0.5F;
            this.xpa_Alarm._Image = null;
            this.xpa_Alarm._ImageTooltip = null;
            this.xpa_Alarm.BackColor = Color.Transparent;
            this.xpa_Alarm.Controls.Add(this.xpa_Date);
            this.xpa_Alarm.Controls.Add(this.xpa_TimeEnd);
            this.xpa_Alarm.Controls.Add(this.xpa_TimeStart);
            this.xpa_Alarm.Controls.Add(this.xpa_Info);
            this.xpa_Alarm.Controls.Add(this.xpa_Objet);
            this.xpa_Alarm.Location = new Point(16, 79);
            this.xpa_Alarm.Margin = new Padding(4);
            this.xpa_Alarm.Name = "xpa_Alarm";
            this.xpa_Alarm.Size = new Size(428, 365);
            this.xpa_Alarm.TabIndex = 0;
            // 
            // xpa_Date
            // 
            this.xpa_Date._BackColor = Color.GhostWhite;
            this.xpa_Date._BackColorGradient = Color.Empty;
            this.xpa_Date._BorderColor = Color.Black;
            this.xpa_Date._BorderWidth = 1;
            this.xpa_Date._CornerRadius = 50;
            this.xpa_Date._GradientAdjustIndexDark = 0.5F;
            this.xpa_Date._GradientAdjustIndexLight = 0.5F;
            this.xpa_Date._Image = null;
            this.xpa_Date._ImageTooltip = null;
            this.xpa_Date.BackColor = Color.Transparent;
            this.xpa_Date.Location = new Point(20, 275);
            this.xpa_Date.Name = "xpa_Date";
            this.xpa_Date.Size = new Size(389, 33);
            this.xpa_Date.TabIndex = 2;
            // 
            // xpa_TimeEnd
            // 
            this.xpa_TimeEnd._BackColor = Color.GhostWhite;
            this.xpa_TimeEnd._BackColorGradient = Color.Empty;
            this.xpa_TimeEnd._BorderColor = Color.Black;
            this.xpa_TimeEnd._BorderWidth = 1;
            this.xpa_TimeEnd._CornerRadius = 50;
            this.xpa_TimeEnd._GradientAdjustIndexDark = 0.5F;
            this.xpa_TimeEnd._GradientAdjustIndexLight = 0.5F;
            this.xpa_TimeEnd._Image = null;
            this.xpa_TimeEnd._ImageTooltip = null;
            this.xpa_TimeEnd.BackColor = Color.Transparent;
            this.xpa_TimeEnd.Location = new Point(218, 314);
            this.xpa_TimeEnd.Name = "xpa_TimeEnd";
            this.xpa_TimeEnd.Size = new Size(191, 33);
            this.xpa_TimeEnd.TabIndex = 4;
            // 
            // xpa_TimeStart
            // 
            this.xpa_TimeStart._BackColor = Color.GhostWhite;
            this.xpa_TimeStart._BackColorGradient = Color.Empty;
            this.xpa_TimeStart._BorderColor = Color.Black;
            this.xpa_TimeStart._BorderWidth = 1;
            this.xpa_TimeStart._CornerRadius = 50;
            this.xpa_TimeStart._GradientAdjustIndexDark = 0.5F;
            this.xpa_TimeStart._GradientAdjustIndexLight = 0.5F;
            this.xpa_TimeStart._Image = null;
            this.xpa_TimeStart._ImageTooltip = null;
            this.xpa_TimeStart.BackColor = Color.Transparent;
            this.xpa_TimeStart.Location = new Point(20, 314);
            this.xpa_TimeStart.Name = "xpa_TimeStart";
            this.xpa_TimeStart.Size = new Size(191, 33);
            this.xpa_TimeStart.TabIndex = 3;
            // 
            // xpa_Info
            // 
            this.xpa_Info._BackColor = Color.White;
            this.xpa_Info._BackColorGradient = Color.Empty;
            this.xpa_Info._BorderColor = Color.DimGray;
            this.xpa_Info._BorderWidth = 2;
            this.xpa_Info._GradientAdjustIndexDark = 0.5F;
            this.xpa_Info._GradientAdjustIndexLight = 0.5F;
            this.xpa_Info._Image = null;
            this.xpa_Info._ImageTooltip = null;
            this.xpa_Info.BackColor = Color.Transparent;
            this.xpa_Info.Location = new Point(20, 84);
            this.xpa_Info.Name = "xpa_Info";
            this.xpa_Info.Size = new Size(389, 182);
            this.xpa_Info.TabIndex = 1;
            // 
            // xpa_Objet
            // 
            this.xpa_Objet._BackColor = Color.White;
            this.xpa_Objet._BackColorGradient = Color.Empty;
            this.xpa_Objet._BorderColor = Color.Black;
            this.xpa_Objet._BorderWidth = 2;
            this.xpa_Objet._GradientAdjustIndexDark = 0.5F;
            this.xpa_Objet._GradientAdjustIndexLight = 0.5F;
            this.xpa_Objet._Image = null;
            this.xpa_Objet._ImageTooltip = null;
            this.xpa_Objet.BackColor = Color.Transparent;
            this.xpa_Objet.Location = new Point(20, 18);
            this.xpa_Objet.Name = "xpa_Objet";
            this.xpa_Objet.Size = new Size(389, 60);
            this.xpa_Objet.TabIndex = 0;
            // 
            // xpa_ListAlarm
            // 
            this.xpa_ListAlarm._BackColor = Color.Transparent;
            this.xpa_ListAlarm._BackColorGradient = Color.Transparent;
            this.xpa_ListAlarm._BorderColor = Color.Gray;
            this.xpa_ListAlarm._BorderWidth = 1;
            this.xpa_ListAlarm._CornerRadius = 24;
            this.xpa_ListAlarm._GradientAdjustIndexDark = 0.5F;
            this.xpa_ListAlarm._GradientAdjustIndexLight = 0.5F;
            this.xpa_ListAlarm._Image = null;
            this.xpa_ListAlarm._ImageTooltip = null;
            this.xpa_ListAlarm.BackColor = Color.Transparent;
            this.xpa_ListAlarm.Controls.Add(this.clst_Alarm);
            this.xpa_ListAlarm.Location = new Point(460, 79);
            this.xpa_ListAlarm.Margin = new Padding(4);
            this.xpa_ListAlarm.Name = "xpa_ListAlarm";
            this.xpa_ListAlarm.Size = new Size(357, 365);
            this.xpa_ListAlarm.TabIndex = 1;
            // 
            // clst_Alarm
            // 
            this.clst_Alarm.BackColor = SystemColors.Control;
            this.clst_Alarm.BorderStyle = BorderStyle.None;
            this.clst_Alarm.DrawMode = DrawMode.OwnerDrawVariable;
            this.clst_Alarm.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.clst_Alarm.FormattingEnabled = true;
            this.clst_Alarm.Location = new Point(17, 17);
            this.clst_Alarm.Margin = new Padding(4);
            this.clst_Alarm.Name = "clst_Alarm";
            this.clst_Alarm.ScrollAlwaysVisible = true;
            this.clst_Alarm.Size = new Size(333, 336);
            this.clst_Alarm.TabIndex = 0;
            this.clst_Alarm.SelectedIndexChanged += new EventHandler(this.clst_Alarm_SelectedIndexChanged);
            // 
            // xbtn_Alarme
            // 
            this.xbtn_Alarme._DisplayFocusCues = false;
            this.xbtn_Alarme._DropDownOpenForm = null;
            this.xbtn_Alarme._DropDownOpenMenu = this.DropDownMenu_Alarm;
            this.xbtn_Alarme._TextColor = Color.Empty;
            this.xbtn_Alarme._TextFont = null;
            this.xbtn_Alarme._VisualStyle = xSplitButton.ENUM_VisualStyles.Normal;
            this.xbtn_Alarme.ContextMenuStrip = this.DropDownMenu_Alarm;
            this.xbtn_Alarme.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xbtn_Alarme.Location = new Point(156, 464);
            this.xbtn_Alarme.Margin = new Padding(4);
            this.xbtn_Alarme.Name = "xbtn_Alarme";
            this.xbtn_Alarme.Size = new Size(288, 34);
            this.xbtn_Alarme.TabIndex = 3;
            this.xbtn_Alarme.Text = "Valider l'alarme";
            this.xbtn_Alarme.UseVisualStyleBackColor = true;
            this.xbtn_Alarme.Click += new EventHandler(this.xbtn_Alarme_Click);
            // 
            // frm_Alarme
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(834, 497);
            this.ControlBox = false;
            this.Controls.Add(this.xpa_DayAlarm);
            this.Controls.Add(this.xpa_Alarm);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.xpa_ListAlarm);
            this.Controls.Add(this.btn_Previous);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.xbtn_Alarme);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "frm_Alarme";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Alarme";
            this.Load += new EventHandler(this.frm_Alarme_Load);
            this.DropDownMenu_Alarm.ResumeLayout(false);
            this.xpa_DayAlarm.ResumeLayout(false);
            this.xpa_DayAlarm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Alarme_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Alarme_L)).EndInit();
            this.xpa_Alarm.ResumeLayout(false);
            this.xpa_ListAlarm.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        // ==================================================================
        // ==================================================================        
        #region Private Fields
        // ==================================================================
        private bool bFormPainted = false;  // Forme affichée ?
        /// <summary>
        /// Index in clst_Alarm of the item whose key equals Globals.My.sAlarmkey, or -1 when none
        /// matches; at load it decides whether that item or the first one is selected.
        /// </summary>
        private int iReloadKey = -1;        // Mémoire pour recharger niveau actif
        #endregion  // Private Fields
        // ==================================================================
        #region Private Events
        // ==================================================================
        private void this_FormClosed(object sender, FormClosedEventArgs e)
        {   // Réactiver les Tmers
            // Attached in Load, so it runs only for a form that was loaded, and pairs with the
            // timer call made in the constructor.
            Globals.My.frmMain.Set_Timer_Alarmes();
        }
        /// <summary>
        /// Init Form
        /// </summary>        
        private void frm_Alarme_Load(object sender, EventArgs e)
        {   // Gestion des événements
            // These handlers are attached here rather than in InitializeComponent; Paint only
            // matters for the first paint, see frm_Alarme_Paint.
            FormClosed += this_FormClosed;
            Paint += frm_Alarme_Paint;
            // ----------------------------------------
            // * Initialiser et Calculer le vitrail
            // ----------------------------------------
            xpa_Objet.NewLabel(true);
            // Each panel gets one label here, and every later access uses _Labels[0], so a panel
            // without this call would fail in the selection handler.
            xpa_Date.NewLabel(true);
            xpa_Info.NewLabel(true);
            xpa_TimeStart.NewLabel(true);
            xpa_TimeEnd.NewLabel(true);
            xpa_DayAlarm.NewLabel(true);
            // Only the banner label gets a fixed 20 point bold font; the other labels get their
            // fonts on each selection.
            xpa_DayAlarm._Labels[0]._Font = new Font(this.Font.Name, 20, FontStyle.Bold);
            xpa_Alarm.NewLabel(true);
            xpa_Alarm._Labels[0]._Margin = 7;
            // ----------------------------------------
            // * Remplir la liste des alarmes
            // ----------------------------------------
            clst_Alarm.Items.Clear();
            // One list line per pending alarm: the object in bold at FontSize + 3, the start date
            // as DD-MM-YYYY, and the start time in parentheses only when it is not blank, for
            // example "(14:30)".
            foreach (cls_OLEDB.Struct_Event s in cls_OLEDB.myEvents_Alarm)
            {
                ctl_ListBox.STRUCT_Item iItem = new ctl_ListBox.STRUCT_Item();
                iItem.Text.text = s._Objet;
                iItem.Text.font = new Font(clst_Alarm.Font.Name, Globals.My.FontSize + 3, FontStyle.Bold);
                iItem.Text.color = Color.Black;
                iItem.Info.text = cls_Dates.Format_Date2String(s._DateStart, "DD-MM-YYYY", false);
                iItem.Info.font = new Font(clst_Alarm.Font.Name, Globals.My.FontSize, FontStyle.Regular);
                iItem.Info.color = Color.Black;
                if (!String.IsNullOrWhiteSpace(s._TimeStart))
                {
                    iItem.Comment.text = "(" + s._TimeStart + ")";
                    iItem.Comment.font = new Font(clst_Alarm.Font.Name, Globals.My.FontSize, FontStyle.Regular);
                    iItem.Comment.color = Color.Black;
                }
                // This key is what Event_GetRecord_by_Key receives later, and what sAlarmkey is
                // compared with just below.
                iItem.Tag = s._SystemKey;
                clst_Alarm.Items.Add(iItem);
                // Recharger Niveau
                if (s._SystemKey == Globals.My.sAlarmkey)
                {
                    // If several items carried the same key, the last one would be kept, since
                    // each match overwrites the index.
                    iReloadKey = clst_Alarm.Items.Count - 1;
                }
            }
            // A double click on a line has the same effect as the "Aller au calendrier" menu item.
            clst_Alarm.DoubleClick += clst_Alarm_DoubleClick;
            // Button
            btn_Previous.Enabled = false;
            btn_Next.Enabled = false;
            xbtn_Alarme.Enabled = false;
            if (clst_Alarm.Items.Count > 0)
            {
                // Setting SelectedIndex fires clst_Alarm_SelectedIndexChanged, which reads
                // _Labels[0] of every panel, so the NewLabel calls above must come first. The list
                // was just cleared, so this is always a real change and the handler always runs.
                if (iReloadKey != -1)
                { clst_Alarm.SelectedIndex = iReloadKey; }
                else
                { clst_Alarm.SelectedIndex = 0; }
            }
            // ----------------------------------------
            // Redimmensionner la forme si besoin
            // ----------------------------------------
            this.Height = btn_Cancel.Top + btn_Cancel.Height + xpa_DayAlarm.Top + (this.Height - this.ClientSize.Height);
            // Attached last; together with KeyPreview it gives the whole form Return and Escape
            // shortcuts.
            this.KeyDown += frm_Alarme_KeyDown;
        }
        /// <summary>
        /// Event on Paint Form
        /// </summary>
        private void frm_Alarme_Paint(object sender, PaintEventArgs e)
        {   // Amorcer le repaint si besoin
            // Only the first paint does anything: TopMost is turned off once, so if the form is
            // shown on top it does not stay above other windows afterwards.
            if (!bFormPainted)
            {
                bFormPainted = true;
                this.TopMost = false;
            }
        }
        /// <summary>
        /// KeyDown
        /// </summary>
        private void frm_Alarme_KeyDown(object sender, KeyEventArgs e)
        {
            // Return acts like the validate button and Escape like Cancel; other keys are left to
            // the controls. The handlers check the selection themselves, so Return with nothing
            // selected does nothing.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    xbtn_Alarme_Click(sender, e);
                    return;
                case Keys.Escape:
                    btn_Cancel_Click(sender, e);
                    return;
            }
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel clears the action flag; mnu_Alarme_Update_Click is the only place here that
            // sets it, to "RELOAD".
            Globals.My.sAlarmAction = "";
            DialogResult = DialogResult.Cancel;
            // ----------------------------------------
            this.Close();
        }
        private void clst_Alarm_SelectedIndexChanged(object sender, EventArgs e)
        {   // Les boutons
            // The cast is valid because this handler is attached only to clst_Alarm.
            ctl_ListBox clst = (ctl_ListBox)sender;
            // .... le Fond des Vitraux
            xpa_Alarm._BackColor = Color.Empty;
            xpa_Objet._BackColor = Color.Empty;
            xpa_Info._BackColor = Color.Empty;
            xpa_DayAlarm._BackColor = Color.Empty;
            // Both boxes show the one picture made for the previous selection: it is released.
            pic_Alarme_L.Image?.Dispose();
            pic_Alarme_L.Image = null;
            pic_Alarme_R.Image = null;
            // Every text and color is cleared before the selection is checked, so with no
            // selection or a failed read the panels stay blank instead of showing the previous
            // event.
            xpa_Objet._Labels[0]._Text = "";
            xpa_Info._Labels[0]._Text = "";
            xpa_Date._Labels[0]._Text = "";
            xpa_TimeStart._Labels[0]._Text = "";
            xpa_TimeEnd._Labels[0]._Text = "";
            xpa_DayAlarm._Labels[0]._Text = "";
            if (clst.SelectedIndex == -1)
            {
                xbtn_Alarme.Enabled = false;
                return;
            }
            // Example with 3 items and index 2 selected: Previous is enabled and Next is disabled
            // because 2 is not below 3 - 1.
            btn_Previous.Enabled = (clst.SelectedIndex > 0);
            btn_Next.Enabled = (clst.SelectedIndex < clst_Alarm.Items.Count - 1);
            xbtn_Alarme.Enabled = (clst_Alarm.Items.Count > 0);
            ctl_ListBox.STRUCT_Item iItem = new ctl_ListBox.STRUCT_Item();
            iItem = (ctl_ListBox.STRUCT_Item)clst.SelectedItem;
            string skey = iItem.Tag;
            // The record lands in the static field cls_OLEDB.myEvent, which the rest of this
            // method and the other handlers read; on failure the panels stay cleared and the
            // buttons stay as just set.
            if (Globals.My.myOleDB.Event_GetRecord_by_Key(skey, out cls_OLEDB.myEvent) == false)
            {
                MessageBox.Show("Une erreur est survenue lors de la sélection d'une donnée [Event]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // ----------------------------------------
            // * Remplir les Labels pour les affichages
            // ----------------------------------------
            xpa_Alarm._BackColor = ColorTranslator.FromHtml(cls_OLEDB.myEvent._ColorBack);
            // OBJET
            xpa_Objet._Labels[0]._Font?.Dispose();
            // The old Font is disposed on the line above because a new one is made on every
            // selection change; sizes follow Globals.My.FontSize, +4 for the object and +1 for the
            // other panels.
            xpa_Objet._Labels[0]._Font = new Font(clst_Alarm.Font.Name, Globals.My.FontSize + 4, FontStyle.Bold);
            xpa_Objet._Labels[0]._Text = cls_OLEDB.myEvent._Objet;
            xpa_Objet._BackColor = ColorTranslator.FromHtml(cls_OLEDB.myEvent._ColorBack);
            xpa_Objet._Labels[0]._ForeColor = ColorTranslator.FromHtml(cls_OLEDB.myEvent._ColorText);
            // INFO
            xpa_Info._Labels[0]._Font?.Dispose();
            xpa_Info._Labels[0]._Font = new Font(clst_Alarm.Font.Name, Globals.My.FontSize + 1, FontStyle.Regular);
            xpa_Info._Labels[0]._Text = cls_OLEDB.myEvent._Info;
            xpa_Info._BackColor = ColorTranslator.FromHtml(cls_OLEDB.myEvent._ColorBack);
            xpa_Info._Labels[0]._ForeColor = ColorTranslator.FromHtml(cls_OLEDB.myEvent._ColorText);
            // DATE
            xpa_Date._Labels[0]._Font?.Dispose();
            xpa_Date._Labels[0]._Font = new Font(clst_Alarm.Font.Name, Globals.My.FontSize + 1, FontStyle.Bold);
            xpa_Date._Labels[0]._Text = cls_Dates.Format_Date2String(cls_OLEDB.myEvent._DateStart, "DDDD DD MMM", true);
            xpa_Date.Tag = cls_OLEDB.myEvent._DateStart;
            // Date Start
            xpa_TimeStart._Labels[0]._Font?.Dispose();
            xpa_TimeStart._Labels[0]._Font = new Font(clst_Alarm.Font.Name, Globals.My.FontSize + 1, FontStyle.Regular);
            xpa_TimeStart._Labels[0]._Text = cls_OLEDB.myEvent._TimeStart;
            // Date End
            xpa_TimeEnd._Labels[0]._Font?.Dispose();
            xpa_TimeEnd._Labels[0]._Font = new Font(clst_Alarm.Font.Name, Globals.My.FontSize + 1, FontStyle.Regular);
            xpa_TimeEnd._Labels[0]._Text = cls_OLEDB.myEvent._TimeEnd;
            // DATE ALARM
            string date_alarm = cls_OLEDB.myEvent._DateAlarm;
            // With no stored alarm date, the event's start date is used as the base for the day
            // count.
            if (String.IsNullOrWhiteSpace(date_alarm))
            { date_alarm = cls_OLEDB.myEvent._DateStart; } // Utiliser_date-Start
            date_alarm = cls_Dates.Format_Date2String(date_alarm, "DD-MMM-YYYY", false);
            // A date that can't be formatted ends the method after the message, leaving the banner
            // blank and both pictures without an image.
            if (String.IsNullOrWhiteSpace(date_alarm))
            {
                MessageBox.Show("L'alarme pour [" + cls_OLEDB.myEvent._Objet + "] n'est pas correcte !", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DateTime ev_alarm = Convert.ToDateTime(date_alarm);
            // Calcul des X jours avant l'evenement
            string s = cls_OLEDB.myEvent._Alarm;
            // _Alarm is a comma list whose first value is used as the day count. Split throws only
            // when _Alarm is null; then s stays null, and Convert.ToInt16 of a null string gives 0
            // without a message.
            try
            { s = s.Split(',')[0]; }
            catch (Exception)
            { }
            int iDaysBefore;
            try
            {
                // Empty or non-numeric text, or a value outside the short range, throws; the
                // message is shown and 0 is used, so the alarm date itself is then compared with
                // today.
                iDaysBefore = Convert.ToInt16(s);
            }
            catch (Exception)
            {
                iDaysBefore = 0;
                MessageBox.Show("L'alarme pour [" + cls_OLEDB.myEvent._Objet + "] n'est pas correcte !", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Example: alarm date 20-Dec-2015 and _Alarm "0" give newdate 20-Dec-2015; a first
            // value of "3" would move it to 23-Dec-2015.
            DateTime newdate = ev_alarm.AddDays(iDaysBefore);
            DateTime now = DateTime.Now;
            // Both branches leave iDays as the signed day count from today to newdate. Example:
            // newdate 20-Dec, today 22-Dec gives -2, which shows "Retard +2 jours"; newdate 23-Dec
            // gives 1, which shows "Dans 1 jour (demain)".
            int iDays = DateTime.Compare(newdate.Date, now.Date);
            if (iDays <= 0)
            {   // si pour mémoire la date est dans le passé 
                TimeSpan spanDay = now.Date - newdate.Date;
                iDays = -spanDay.Days;
            }
            else if (iDays > 0)
            {
                TimeSpan spanDay = newdate.Date - now.Date;
                iDays = spanDay.Days;
            }
            // Three cases pick the picture, the banner text, the banner color and the sound: late,
            // today, or still to come.
            if (iDays < 0)
            {
                pic_Alarme_L.Image = Calendar.Properties.Resources.Alarme_0.ToBitmap();
                // The right box shows the same bitmap object as the left one, not a copy, which is
                // why only the left image is disposed on the next selection change.
                pic_Alarme_R.Image = pic_Alarme_L.Image;
                iDays = -iDays;
                // A singular count means yesterday, so one day late reads "Retard +1 jour (hier)".
                xpa_DayAlarm._Labels[0]._Text = "Retard +" + iDays + " jour" + (iDays > 1 ? "s" : " (hier)");
                Color color1 = Color.FromArgb(255, 224, 192);
                Color color2 = color1;
                // The banner is drawn as a gradient from a lighter shade of the case color to the
                // color itself.
                color1 = ControlPaint.Light(color1, 1);
                xpa_DayAlarm._BackColor = color1;
                xpa_DayAlarm._BackColorGradient = color2;
                // Son
                if (Globals.My.Option_Alarm_PlaySound == true)
                {
                    // The sound plays on every selection change, including the first selection at
                    // load and each Previous/Next step, when Option_Alarm_PlaySound is set.
                    cls_Sound.PlayWav(System.IO.Path.Combine(Globals.My.App.Path("sound"), "Alarme-1.wav"));
                }
            }
            else if (iDays == 0)
            {
                pic_Alarme_L.Image = Calendar.Properties.Resources.Alarme.ToBitmap();
                pic_Alarme_R.Image = pic_Alarme_L.Image;
                xpa_DayAlarm._Labels[0]._Text = "Aujourd'hui";
                Color color1 = Color.FromArgb(255, 255, 192);
                Color color2 = color1;
                color1 = ControlPaint.Light(color1, 1);
                xpa_DayAlarm._BackColor = color1;
                xpa_DayAlarm._BackColorGradient = color2;
                // Son
                if (Globals.My.Option_Alarm_PlaySound == true)
                {
                    cls_Sound.PlayWav(System.IO.Path.Combine(Globals.My.App.Path("sound"), "Alarme.wav"));
                }
            }
            else
            {
                pic_Alarme_L.Image = Calendar.Properties.Resources.Alarme_1.ToBitmap();
                pic_Alarme_R.Image = pic_Alarme_L.Image;
                xpa_DayAlarm._Labels[0]._Text = "Dans " + iDays + " jour" + (iDays > 1 ? "s" : " (demain)");
                Color color1 = Color.FromArgb(192, 255, 255);
                Color color2 = color1;
                color1 = ControlPaint.Light(color1, 1);
                xpa_DayAlarm._BackColor = color1;
                xpa_DayAlarm._BackColorGradient = color2;
                // Son
                if (Globals.My.Option_Alarm_PlaySound == true)
                {
                    cls_Sound.PlayWav(System.IO.Path.Combine(Globals.My.App.Path("sound"), "Alarme+1.wav"));
                }
            }
            // Reached only after one of the three branches has set an image, so Image is not null
            // here; both pictures are centered vertically with a 7 pixel margin from their side of
            // the banner.
            pic_Alarme_L.Top = (xpa_DayAlarm.Height - pic_Alarme_L.Image.Height) / 2;
            pic_Alarme_L.Left = 7;
            pic_Alarme_R.Top = (xpa_DayAlarm.Height - pic_Alarme_R.Image.Height) / 2;
            pic_Alarme_R.Left = xpa_DayAlarm.Width - pic_Alarme_R.Image.Width - 7;
        }
        private void clst_Alarm_DoubleClick(object sender, EventArgs e)
        {   // Aller calendrier
            // Double click reuses the menu handler, including its own check for a selection.
            mnu_Alarme_Goto_Calendar_Click(sender, e);
        }
        private void btn_Previous_Click(object sender, EventArgs e)
        {   // Precedent
            // The guard keeps the index in range even though the button is disabled on the first
            // item.
            if (clst_Alarm.SelectedIndex>0)
            { clst_Alarm.SelectedIndex = clst_Alarm.SelectedIndex - 1; }
        }
        private void btn_Next_Click(object sender, EventArgs e)
        {   // Suivant
            // The same guard for the last item; the index change fires the selection handler,
            // which refreshes the panels and both buttons.
            if (clst_Alarm.SelectedIndex < clst_Alarm.Items.Count-1)
            { clst_Alarm.SelectedIndex = clst_Alarm.SelectedIndex + 1; }
        }
        private void mnu_Alarme_Goto_Calendar_Click(object sender, EventArgs e)
        {   // Aller à l'evenement dans le calendrier
            // This can be reached from a double click with nothing selected, so the selection is
            // checked again.
            if (clst_Alarm.SelectedIndex == -1)
            { return; }
            ctl_ListBox.STRUCT_Item iItem = (ctl_ListBox.STRUCT_Item)clst_Alarm.SelectedItem;
            string skey = iItem.Tag;
            if (Globals.My.myOleDB.Event_GetRecord_by_Key(skey, out cls_OLEDB.myEvent) == false)
            {
                MessageBox.Show("Une erreur est survenue lors de la sélection d'une donnée [Event]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The start date is reformatted to DD-MMM-YYYY before parsing, and the calendar is
            // redrawn around that date.
            string s = cls_Dates.Format_Date2String(cls_OLEDB.myEvent._DateStart, "DD-MMM-YYYY", false);
            DateTime newdate = Convert.ToDateTime(s);
            Globals.My.myDrawDates.Draw_Dates_Weeks(newdate, 1);
        }
        private void mnu_Alarme_Update_Click(object sender, EventArgs e)
        {   // Modifier l'evenement
            if (clst_Alarm.SelectedIndex == -1)
            { return; }
            // ----------------------------------------
            // Recharger Niveau = key alarme
            // ----------------------------------------
            Globals.My.sAlarmkey = ((ctl_ListBox.STRUCT_Item)clst_Alarm.SelectedItem).Tag;
            // sAlarmkey is stored before the record is read, so the next load of this form selects
            // the same item through iReloadKey.
            if (Globals.My.myOleDB.Event_GetRecord_by_Key(Globals.My.sAlarmkey, out cls_OLEDB.myEvent) == false)
            {
                MessageBox.Show("Une erreur est survenue lors de la sélection d'une donnée [Event]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string s = cls_Dates.Format_Date2String(cls_OLEDB.myEvent._DateStart, "DD-MMM-YYYY", false);
            DateTime newdate = Convert.ToDateTime(s);
            Globals.My.myDrawDates.Draw_Dates_Weeks(newdate, 1);
            // The editor receives the event key and Globals.My.iSelectedIndexCurrent; the form
            // then closes with "RELOAD" as its action.
            Globals.My.myDataEvénement.Edit_Event(Globals.My.sAlarmkey, Globals.My.iSelectedIndexCurrent);
            // Quitter et revalider
            Globals.My.sAlarmAction = "RELOAD";
            this.Close();
        }
        /// <summary>
        /// Event on Click for button Alarme
        /// </summary>
        private void xbtn_Alarme_Click(object sender, EventArgs e)
        {   // Valider selon le code de récurrence
            if (clst_Alarm.SelectedIndex == -1)
            { return; }
            ctl_ListBox.STRUCT_Item iItem = (ctl_ListBox.STRUCT_Item)clst_Alarm.SelectedItem;
            string skey = iItem.Tag;
            if (Globals.My.myOleDB.Event_GetRecord_by_Key(skey, out cls_OLEDB.myEvent) == false)
            {
                MessageBox.Show("Une erreur est survenue lors de la sélection d'une donnée [Event]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // ---------------------------
            // Calculer Date_Alarme++
            // ---------------------------
            DateTime mydate = DateTime.Now;
            // The default new alarm date is today written as YYYYMMDD, for example 22-Dec-2015
            // gives "20151222".
            string DateAlarm = mydate.Year.ToString("0000") + mydate.Month.ToString("00") + mydate.Day.ToString("00");
            // Code "B" keeps _Alarm and moves the alarm date to the next anniversary; every other
            // code clears _Alarm and stores today's date.
            switch (cls_OLEDB.myEvent._Code)
            {
                // For code "B", the next alarm is _Alarm days before the first anniversary of
                // _DateStart whose alarm date is still to come, and _Alarm is kept. Example: start
                // 25-Dec, _Alarm "5", now 22-Dec-2015. This year's alarm date, 20-Dec, is not in the
                // future, so iYear = 1, giving "20161220". On the alarm day itself Now is past
                // midnight, so it also moves to next year. When _Alarm is empty, today's date is
                // kept.
                case "B":       // les jours X jours avant l'anniversaire
                    string s = cls_OLEDB.myEvent._Alarm;
                    if (!String.IsNullOrEmpty(s))
                    {
                        // As in the display above, the day count is the first value of the list, and one
                        // that can't be read counts as 0.
                        int iDaysBefore;
                        try
                        { iDaysBefore = Convert.ToInt16(s.Split(',')[0]); }
                        catch (Exception)
                        { iDaysBefore = 0; }
                        DateAlarm = cls_OLEDB.myEvent._DateStart;
                        // The day is read in the leap year 2000, so that 29 February is read too, and
                        // brought to this year (on the 28th in other years).
                        DateAlarm = cls_Dates.Format_Date2String(DateAlarm, "DD", false) + "-" + cls_Dates.Format_Date2String(DateAlarm, "MMM", false) + "-2000";
                        DateTime evdate = Convert.ToDateTime(DateAlarm).AddYears(DateTime.Now.Year - 2000);
                        // iYear counts the years added; each loop pass moves the candidate one
                        // year later, until it lies after the current time.
                        int iYear = 0;
                        while (DateTime.Compare(DateTime.Now, evdate.AddYears(iYear).AddDays(-iDaysBefore)) >= 0)
                        { iYear++; }
                        evdate = evdate.AddYears(iYear).AddDays(-iDaysBefore);
                        DateAlarm = evdate.Year.ToString("0000") + evdate.Month.ToString("00") + evdate.Day.ToString("00");
                    }
                    // Mettre à jour
                    if (Globals.My.myOleDB.Event_UpdateRecord_Alarm(cls_OLEDB.myEvent, cls_OLEDB.myEvent._Alarm, DateAlarm) == false)
                    {
                        MessageBox.Show("Une erreur est survenue lors de la mise à jour de l'alarme d'une donnée [Event]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    break;
                default:
                    // Clearing _Alarm here means that a later day-count parse for this record
                    // reads an empty string.
                    if (Globals.My.myOleDB.Event_UpdateRecord_Alarm(cls_OLEDB.myEvent, "", DateAlarm) == false)
                    {
                        MessageBox.Show("Une erreur est survenue lors de la mise à jour de l'alarme d'une donnée [Event]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    break;
            }
            // il faut supprimer de la liste des alarmes Actives, l'item sélectionné
            // rester sur place à ce point.
            int newSelIndex = clst_Alarm.SelectedIndex;
            // Example: with 3 items and the last one (index 2) validated, 2 items remain; index 2
            // is not below 2, so the selection goes to index 0. Each new selection fires the
            // selection handler, which reloads the panels.
            clst_Alarm.Items.RemoveAt(newSelIndex);
            if (clst_Alarm.Items.Count == 0)
            {   // plus d'alarme
                // Selecting -1 runs the selection handler, which clears the panels and disables
                // the validate button.
                clst_Alarm.SelectedIndex = -1;
                return;
            }
            if (newSelIndex < clst_Alarm.Items.Count)
            {   // il en reste encore au dessous
                clst_Alarm.SelectedIndex = newSelIndex;
                return;
            }
            if (clst_Alarm.Items.Count > 0)
            {   // atterrir en 0
                clst_Alarm.SelectedIndex = 0;
                return;
            }
            clst_Alarm.SelectedIndex = -1;
        }
        #endregion  // Private Events
    }
}
