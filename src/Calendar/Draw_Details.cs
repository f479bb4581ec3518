/*
 * Builds the contents of the details panel and handles the double-clicks on its memo and journal
 * texts. Draw_Details_Panel stacks a date header and a week strip at the top and places the
 * Saisons/Lune tab control at the bottom of panDetails. The memo and journal tabs then fill the
 * height left between them, as one tab control or two. It reads panDetails' size, so
 * Draw_MainPanel_Form must already have created and sized that panel. All shared controls live in
 * Globals.My, and the double-click handlers find the journal controls by the names given here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telmetec;
using Telmetec.xControls;
using Telmetec.Lune;
using Telmetec.OLEDB;
using Telmetec.Scrollbar;

namespace Calendar
{
    class Draw_Details
    {
        /// <summary>
        /// Lays the controls out from the top, but places the Saisons tab before the text tabs,
        /// because the text tabs get exactly the height left between the week strip and the Saisons
        /// tab. myTabSaisons and myTabTextes are used as they already exist in Globals.My; only
        /// myTabJournal is created here.
        /// </summary>
        public void Draw_Details_Panel()
        {
            string sText;
            
            int iTextWidth, iSpace;

            // Holds the font size tried by each fitting loop below; it is reset before each loop.
            int iInit;
            int iTabWidth;

            xPanel xpaWeek = new xPanel();
            xPanel xpaLabel_Detail = new xPanel();

            //**********************************************

            //***** Date du jour *****

            xpaLabel_Detail.Top = 14;
            // A left and top of 14 plus a width of panDetails minus 28 leave a 14-pixel margin on
            // each side; the week strip and every tab control reuse this left and width.
            xpaLabel_Detail.Left = 14;
            xpaLabel_Detail.Width = Globals.My.panDetails.Width - 28;
            xpaLabel_Detail.Height = 80;
            xpaLabel_Detail.Name = "label_Detail";

            xpaLabel_Detail._Labels.Clear();
            xpaLabel_Detail._Labels.Add(new xPanel.xPanelLabels());

            // The text starts empty; nothing in this method fills it.
            xpaLabel_Detail._Labels[0]._Text = "";
            xpaLabel_Detail._Labels[0]._TextAlign = ContentAlignment.MiddleCenter;

            // With the option set the fitting is skipped and no font is assigned, and
            // Draw_MainPanel_Form has given panDetails a width of 0.
            if (!Globals.My.Ini_Option_Details_Hide)
            {
                //***** Afficher le détail *****
                //Dimension la taille de la typo
                iInit = 16;
                // The sample string sets the font size. Each pass lowers the size by one before
                // measuring, so the first size tried is 15, and the loop stops at the first size
                // whose measured width is no wider than the panel. For example, if size 15
                // measures 190 pixels on a 178-pixel panel, size 14 is tried next.
                sText = "septembre 9999";
                do
                {
                    iInit--;
                    xpaLabel_Detail._Labels[0]._Font = new Font(Globals.My.frmMain.Font.Name, iInit, FontStyle.Bold);
                    SizeF myTextMonth = TextRenderer.MeasureText(sText, xpaLabel_Detail._Labels[0]._Font);
                    iTextWidth = Convert.ToInt32(Math.Ceiling(myTextMonth.Width));
                } while (iTextWidth > xpaLabel_Detail.Width);
            }
            xpaLabel_Detail._BackColor = Color.Red;
            xpaLabel_Detail._Labels[0]._ForeColor = Color.Yellow;
            xpaLabel_Detail._CornerRadius = 10;
            // The border takes the fill colour, so no outline shows. The square bottom corners let
            // the week strip below join this panel as one block.
            xpaLabel_Detail._BorderColor = xpaLabel_Detail._BackColor;
            xpaLabel_Detail._BorderWidth = 1;
            xpaLabel_Detail._CornerIsBottomLeft = false;
            xpaLabel_Detail._CornerIsBottomRight = false;
            // Clicking the header or the week strip goes through oL_Click to the new-date command.
            xpaLabel_Detail.Click += new EventHandler(oL_Click);
            Globals.My.shapeDetails = xpaLabel_Detail;
            Globals.My.panDetails.Controls.Add(xpaLabel_Detail);
            xpaLabel_Detail.BringToFront();

            //***** Semaine *****
            
            xpaWeek.Top = xpaLabel_Detail.Top + xpaLabel_Detail.Height;
            xpaWeek.Left = xpaLabel_Detail.Left;
            xpaWeek.Width = Globals.My.panDetails.Width - 28;
            xpaWeek.Height = 24;
            xpaWeek.Name = "label_Week";

            xpaWeek._Labels.Clear();
            xpaWeek._Labels.Add(new xPanel.xPanelLabels());

            xpaWeek._Labels[0]._Text = "";
            xpaWeek._Labels[0]._TextAlign = ContentAlignment.MiddleCenter;

            if (!Globals.My.Ini_Option_Details_Hide)
            {
                //***** Afficher le détail *****
                //Dimension la taille de la typo
                iInit = 12;
                // Same fitting loop as the header, starting from size 12, so the first size tried
                // is 11, in regular style, against this sample text.
                sText = " Jour 999 / Semaine 99 ";
                do
                {
                    iInit--;
                    xpaWeek._Labels[0]._Font = new Font(Globals.My.frmMain.Font.Name, iInit, FontStyle.Regular);
                    SizeF myTextWeek = TextRenderer.MeasureText(sText, xpaWeek._Labels[0]._Font);
                    iTextWidth = Convert.ToInt32(Math.Ceiling(myTextWeek.Width));
                } while (iTextWidth > xpaWeek.Width);
            }
            xpaWeek._BackColor = Color.FromArgb(255, 192, 192);
            xpaWeek._Labels[0]._ForeColor = Color.Blue;
            // The red border matches the header's fill, and with square top corners the strip
            // closes the block that the header opens.
            xpaWeek._BorderColor = xpaLabel_Detail._BackColor;
            xpaWeek._BorderWidth = 1;
            xpaWeek._CornerRadius = 10;
            xpaWeek._CornerIsTopLeft = false;
            xpaWeek._CornerIsTopRight = false;
            xpaWeek.Click += new EventHandler(oL_Click);
            Globals.My.shapeWeek = xpaWeek;
            Globals.My.panDetails.Controls.Add(xpaWeek);
            xpaWeek.BringToFront();

            //***** Afficher tous les mois en réduit + Saisons *****
            //***** Tab *****

            iTabWidth = xpaWeek.Width;

            Globals.My.myTabSaisons.Name = "tab_Saisons";
            Globals.My.myTabSaisons.Width = iTabWidth;
            Globals.My.myTabSaisons.Left = xpaWeek.Left;
            Globals.My.myTabSaisons.TabStop = false;

            Globals.My.panDetails.Controls.Add(Globals.My.myTabSaisons);

            //***** Saisons *****

            TabPage ttpCurrentTab;

            ttpCurrentTab = new TabPage();
            ttpCurrentTab.Name = "tap_Saisons";
            ttpCurrentTab.Text = " Saisons ";
            ttpCurrentTab.BackColor = Color.LightGray;
            ttpCurrentTab.AutoScroll = false;
            Globals.My.myTabSaisons.TabPages.Add(ttpCurrentTab);

            // This font is used only to measure "Printemps". Its height sizes the season panel:
            // 150 plus the text height plus 14. The label itself draws in the form's font.
            Font myFontX = new Font(Globals.My.frmMain.Font.Name, 11, FontStyle.Regular);
            sText = "Printemps";
            SizeF mySizeXpaSeason = TextRenderer.MeasureText(sText, myFontX);

            xPanel myxpaSeason = new xPanel();
            myxpaSeason.Name = "pan_Season";

            myxpaSeason.Left = 1;
            // Fills the tab page's client width starting one pixel in.
            myxpaSeason.Width = Globals.My.myTabSaisons.TabPages["tap_Saisons"].ClientSize.Width;
            myxpaSeason.Height = 150 + (int)mySizeXpaSeason.Height + 14;
            myxpaSeason.Top = 0;
            myxpaSeason.BackColor = Color.Transparent;

            myxpaSeason._BackColor = Color.LightGray;
            myxpaSeason._BorderColor = Color.DarkSlateGray;
            myxpaSeason._CornerRadius = 14;
            myxpaSeason._ShapeType = xPanel.ENUM_TypeShape.FullShape;

            myxpaSeason._Labels.Clear();
            myxpaSeason._Labels.Add(new xPanel.xPanelLabels());
            myxpaSeason._Labels[0]._TextAlign = ContentAlignment.BottomCenter;
            myxpaSeason._Labels[0]._ForeColor = Color.Black;
            
            myxpaSeason._Labels[0]._Font = Globals.My.frmMain.Font;
            // A click on the panel's image goes to frmMain_Handler.pic_Season_Click.
            myxpaSeason._ImageClick += new xPanel.ImageClickHandler(Globals.My.frmMain_Handler.pic_Season_Click);

            myxpaSeason.Visible = true;

            //Ajuster la tab à sa tab
            Globals.My.myTabSaisons.Height = myxpaSeason.Height + Globals.My.myTabSaisons.ItemSize.Height + 7;
            Globals.My.myTabSaisons.Top = Globals.My.panDetails.Height - Globals.My.myTabSaisons.Height - Globals.My.myTabSaisons.Left;

            Globals.My.myTabSaisons.TabPages["tap_Saisons"].Controls.Add(myxpaSeason);

            // Passes the season panel to AutiClock.cls_Season, as the moon panel is passed to
            // cls_Lune below.
            AutiClock.cls_Season.xpaSeason = myxpaSeason;

            xPanel myxpaLune = new xPanel();
            // Stays hidden while it is built and its tab is selected; it is shown only after the
            // selection below.
            myxpaLune.Visible = false;

            myxpaLune.Name = "pan_Lune";

            myxpaLune.Left = 1;
            myxpaLune.Width = myxpaSeason.Width;
            myxpaLune.Height = myxpaSeason.Height;
            myxpaLune.Top = 0;

            myxpaLune._BackColor = Color.DarkSlateGray;
            myxpaLune._BorderColor = myxpaLune._BackColor;
            myxpaLune._CornerRadius = 14;
            myxpaLune._ShapeType = xPanel.ENUM_TypeShape.FullShape;

            // The moon image is drawn once here, for the current moment, by cls_Lune.Show.
            myxpaLune._Image = cls_Lune.Show(DateTime.Now);

            ttpCurrentTab = new TabPage();
            ttpCurrentTab.Name = "tap_Lune";
            ttpCurrentTab.Text = " Lune ";
            ttpCurrentTab.BackColor = Color.DarkSlateGray;
            ttpCurrentTab.AutoScroll = false;
            Globals.My.myTabSaisons.TabPages.Add(ttpCurrentTab);
            Globals.My.myTabSaisons.TabPages["tap_Lune"].Controls.Add(myxpaLune);
            cls_Lune.xpaLune = myxpaLune;

            //***** Customisation *****
            Globals.My.myTabSaisons._TabColor = Color.Black;
            Globals.My.myTabSaisons._TabColorBack = Color.LightGray;
            Globals.My.myTabSaisons._TabFont = Globals.My.frmMain.Font;
            Globals.My.myTabSaisons._TabUseColors = true;

            Globals.My.myTabSaisons._TabSelectedColor = Color.Red;
            Globals.My.myTabSaisons._TabSelectedColorBack = Color.LightGray;
            // The selected tab uses a bold copy of the form font at the same size.
            Globals.My.myTabSaisons._TabSelectedFont = new Font(Globals.My.frmMain.Font.Name, Globals.My.frmMain.Font.Size, FontStyle.Bold);
            Globals.My.myTabSaisons._TabUseSelectedColors = true;

            ///****************************************/
            // SELECTION DE LA TAB : Astuce horaire
            ///****************************************/
            DateTime dtCurrent = DateTime.Now;

            // The hour is unpadded and the minutes and seconds take two digits, so the number
            // reads as hmmss or hhmmss. For example, 6:05:09 gives 60509, and 17:59:59 gives
            // 175959.
            String sCurrentTime = dtCurrent.Hour.ToString("0") + dtCurrent.Minute.ToString("00") + dtCurrent.Second.ToString("00");

            int iCurrentTime = Convert.ToInt32(sCurrentTime);

            // The range therefore covers 06:00:00 to 17:59:59 and selects Saisons then, and Lune
            // at any other time; 18:00:00 gives 180000 and falls outside.
            if (iCurrentTime >= 60000 && iCurrentTime <= 175959)
            {
                Globals.My.myTabSaisons.SelectedTab = Globals.My.myTabSaisons.TabPages["tap_Saisons"];
            }
            else
            {
                Globals.My.myTabSaisons.SelectedTab = Globals.My.myTabSaisons.TabPages["tap_Lune"];
            }
            ///****************************************/
            myxpaLune.Visible = true;

            //***** Tab Textes *****
            //***** Chercher la hauteur restante pour les textes *****
            iSpace = Globals.My.myTabSaisons.Top - xpaWeek.Top - xpaWeek.Height - 21;

            //***** Tab *****
            Globals.My.myTabTextes.Name = "tab_Textes";
            Globals.My.myTabTextes.Width = iTabWidth;
            Globals.My.myTabTextes.Left = xpaWeek.Left;
            Globals.My.myTabTextes.Top = xpaWeek.Top + xpaWeek.Height + 14;
            Globals.My.myTabTextes.TabStop = false;

            // Integer halving; two tab controls are built only when each half would still be
            // taller than cTabTextes_MaxHeight.
            if ((iSpace / 2) > Globals.My.cTabTextes_MaxHeight)
            {
                //Deux Tab
                iSpace = (iSpace - Globals.My.Draw_Margin) / 2;

                Globals.My.myTabTextes.Height = iSpace;

                Globals.My.myTabJournal = new xTabControl();
                Globals.My.myTabJournal.Name = "tab_Textes2";
                Globals.My.myTabJournal.Width = iTabWidth;
                Globals.My.myTabJournal.Height = iSpace;
                Globals.My.myTabJournal.Top = Globals.My.myTabTextes.Top + Globals.My.myTabTextes.Height + Globals.My.Draw_Margin;
                Globals.My.myTabJournal.Left = xpaWeek.Left;
                Globals.My.myTabJournal.TabStop = false;
            }
            else
            {
                //Une seule Tab
                Globals.My.myTabTextes.Height = iSpace;

                // A null myTabJournal marks the single-tab layout. Every later branch, here and in
                // the handlers, tests it to find the journal page.
                Globals.My.myTabJournal = null;
            }

            //Textes
            //***** Mémo *****
            ttpCurrentTab = new TabPage();
            ttpCurrentTab.Name = "tap_Memo";
            ttpCurrentTab.Text = " Mémo ";
            ttpCurrentTab.BackColor = Color.FromArgb(255, 255, 192);
            ttpCurrentTab.AutoScroll = true;
            Globals.My.myTabTextes.TabPages.Add(ttpCurrentTab);

            //***** Journal *****
            ttpCurrentTab = new TabPage();
            ttpCurrentTab.Name = "tap_Journal";
            ttpCurrentTab.Text = " Journal ";
            ttpCurrentTab.BackColor = Color.White;
            ttpCurrentTab.AutoScroll = true;
            if (Globals.My.myTabJournal == null)
            {
                Globals.My.myTabTextes.TabPages.Add(ttpCurrentTab);
            }
            else
            {
                Globals.My.myTabJournal.TabPages.Add(ttpCurrentTab);
            }

            // With one tab control, Mémo and Journal share it, so the selected-tab colour marks
            // which page is open. With two, each control holds only one page, and the highlight is
            // turned off.
            if (Globals.My.myTabJournal == null )
            {
                Globals.My.myTabTextes._TabUseSelectedColors = true;
                Globals.My.myTabTextes._TabSelectedColor = Color.Red;
                
            }
            else
            {
                Globals.My.myTabTextes._TabUseSelectedColors = false;
                Globals.My.myTabJournal._TabUseSelectedColors = false;
            }

            Globals.My.panDetails.Controls.Add(Globals.My.myTabTextes);
            if (Globals.My.myTabJournal != null)
            {
                Globals.My.panDetails.Controls.Add(Globals.My.myTabJournal);
            }

            //***** MEMO *****
            TextBox tbxControl = new TextBox();
            tbxControl.Name = "txt_Memo";
            tbxControl.Tag = "Mémo";
            tbxControl.Left = 7;
            // A 7-pixel inset on every side: width and height are the page's client size minus 14.
            tbxControl.Width = Globals.My.myTabTextes.TabPages["tap_Memo"].ClientSize.Width - 2 * tbxControl.Left;
            tbxControl.Top = tbxControl.Left;
            tbxControl.TabStop = false;
            tbxControl.ReadOnly = true;
            tbxControl.Multiline = true;
            tbxControl.BorderStyle = BorderStyle.None;
            tbxControl.Height = Globals.My.myTabTextes.TabPages["tap_Memo"].ClientSize.Height - 2 * tbxControl.Top;
            tbxControl.Font = new Font("Arial", 12, FontStyle.Regular);
            tbxControl.BackColor = Color.FromArgb(255, 255, 192);
            tbxControl.ForeColor = Color.Blue;
            tbxControl.Cursor = Cursors.Hand;
            // A double-click on the memo opens the edit dialog through txt_Mémo_DoubleClick.
            tbxControl.DoubleClick += new System.EventHandler(this.txt_Mémo_DoubleClick);
            Globals.My.myTabTextes.TabPages["tap_Memo"].Controls.Add(tbxControl);

            //***** JOURNAL *****
            tbxControl = new TextBox();
            tbxControl.Name = "txt_Journal";
            tbxControl.Tag = "Journal";
            tbxControl.Left = 7;
            tbxControl.Top = 7;
            tbxControl.TabStop = false;
            tbxControl.ReadOnly = true;
            tbxControl.Multiline = true;
            tbxControl.BorderStyle = BorderStyle.None;
            tbxControl.Font = new Font("Century Gothic", 10, FontStyle.Regular);
            tbxControl.BackColor = Color.White;
            tbxControl.ForeColor = Color.Blue;
            tbxControl.Cursor = Cursors.Hand;
            tbxControl.DoubleClick += new EventHandler(this.txt_Journal_DoubleClick);
            // Sized to whichever page holds tap_Journal, with the same 7-pixel inset as the memo.
            if (Globals.My.myTabJournal == null)
            {
                tbxControl.Width = Globals.My.myTabTextes.TabPages["tap_Journal"].ClientSize.Width - 2 * tbxControl.Left;
                tbxControl.Height = Globals.My.myTabTextes.TabPages["tap_Journal"].ClientSize.Height - 2 * tbxControl.Top;
                Globals.My.myTabTextes.TabPages["tap_Journal"].Controls.Add(tbxControl);
            }
            else
            {
                tbxControl.Width = Globals.My.myTabJournal.TabPages["tap_Journal"].ClientSize.Width - 2 * tbxControl.Left;
                tbxControl.Height = Globals.My.myTabJournal.TabPages["tap_Journal"].ClientSize.Height - 2 * tbxControl.Top;
                Globals.My.myTabJournal.TabPages["tap_Journal"].Controls.Add(tbxControl);
            }

            PictureBox pic_Control = new PictureBox();
            pic_Control.Name = "pic_Journal";
            pic_Control.Tag = "Journal";
            // The picture is square, half the page width, and centred horizontally. It shares the
            // page with the text box: frm_Main shows one or the other (Masquer le journal).
            pic_Control.Top = 21;
            pic_Control.TabStop = false;
            pic_Control.BorderStyle = BorderStyle.None;
            pic_Control.SizeMode = PictureBoxSizeMode.Zoom;
            // Journal0 is the starting image. txt_Journal_DoubleClick switches to Journal1 when
            // the stored journal text is not blank, and back to Journal0 when it is.
            pic_Control.Image = Properties.Resources.Journal0;
            pic_Control.Cursor = Cursors.Hand;
            pic_Control.DoubleClick += new EventHandler(this.pic_Journal_DoubleClick);

            if (Globals.My.myTabJournal == null)
            {
                pic_Control.Width = Globals.My.myTabTextes.TabPages["tap_Journal"].ClientSize.Width / 2;
                pic_Control.Height = pic_Control.Width;
                pic_Control.Left = (Globals.My.myTabTextes.TabPages["tap_Journal"].ClientSize.Width - pic_Control.Width) / 2;

                Globals.My.myTabTextes.TabPages["tap_Journal"].Controls.Add(pic_Control);
            }
            else
            {
                pic_Control.Width = Globals.My.myTabJournal.TabPages["tap_Journal"].ClientSize.Width / 2;
                pic_Control.Height = pic_Control.Width;
                pic_Control.Left = (Globals.My.myTabJournal.TabPages["tap_Journal"].ClientSize.Width - pic_Control.Width) / 2;

                Globals.My.myTabJournal.TabPages["tap_Journal"].Controls.Add(pic_Control);
            }
        }
        /// <summary>
        /// Opens frm_InputText with the memo's text and colour. On OK it reloads the text box from
        /// the memo record, not from what was typed in the dialog.
        /// </summary>
        private void txt_Mémo_DoubleClick(object sender, EventArgs e)
        {
            TextBox txtControl = (TextBox)sender;

            using (frm_InputText frmInput = new frm_InputText())
            {
                frmInput.Text = "Mémo";

                frmInput.Controls["txt_Input"].Text = txtControl.Text;
                frmInput.Controls["txt_Input"].BackColor = txtControl.BackColor;
                frmInput.Controls["txt_Input"].Font = new Font(frmInput.Font.Name, 12, FontStyle.Bold);

                // Sets the dialog's lbl_Tag label, which the journal handler sets to JOURNAL
                // instead.
                frmInput.Controls["lbl_Tag"].Text = "MEMO";

                DialogResult myDialogResult = frmInput.ShowDialog();
                if (myDialogResult == DialogResult.OK)
                {
                    // The reload happens only when Memo_GetRecord returns true and a non-null
                    // list; the first record's text is shown. On Cancel or a failed read, the text
                    // box keeps its old text.
                    if (Globals.My.myOleDB.Memo_GetRecord(out cls_OLEDB.myMemos) && cls_OLEDB.myMemos != null)
                    {
                        cls_OLEDB.myMemo = cls_OLEDB.myMemos[0];

                        cls_Scrollbar.TextBox_SetText(txtControl, cls_OLEDB.myMemo._Text);
                    }
                }//Fin Ok
            }// End using
        }

        /// <summary>
        /// A double-click on the journal picture finds txt_Journal on whichever page holds it and
        /// runs the text box's own handler, so both paths edit the same box.
        /// </summary>
        private void pic_Journal_DoubleClick(object sender, EventArgs e)
        {
            TextBox txtControl = new TextBox();

            if (Globals.My.myTabJournal == null)
            {
                txtControl = (TextBox)Globals.My.myTabTextes.TabPages["tap_Journal"].Controls["txt_Journal"];
            }
            else
            {
                txtControl = (TextBox)Globals.My.myTabJournal.TabPages["tap_Journal"].Controls["txt_Journal"];
            }

            txt_Journal_DoubleClick(txtControl, e);


        }

        /// <summary>
        /// The same dialog flow as the memo, but keyed by the selected date. It also refreshes the
        /// journal picture.
        /// </summary>
        private void txt_Journal_DoubleClick(object sender, EventArgs e)
        {
            TextBox txtControl = (TextBox)sender;

            using (frm_InputText frmInput = new frm_InputText())
            {
                frmInput.Text = "Journal";

                frmInput.Controls["txt_Input"].Text = txtControl.Text;
                frmInput.Controls["txt_Input"].BackColor = txtControl.BackColor;
                frmInput.Controls["txt_Input"].Font = new Font(frmInput.Font.Name, 11, FontStyle.Regular);

                frmInput.Controls["lbl_Tag"].Text = "JOURNAL";

                DialogResult myDialogResult = frmInput.ShowDialog();
                if (myDialogResult == DialogResult.OK)
                {
                    string sDate;

                    // The key is the selected date as a four-digit year followed by a two-digit
                    // month and day; month 3, day 5 add "0305".
                    sDate = Globals.My.dtCurrentSelectedDate.Year.ToString("0000") + Globals.My.dtCurrentSelectedDate.Month.ToString("00") +
                              Globals.My.dtCurrentSelectedDate.Day.ToString("00");
                    // The first journal record for that date replaces the text box content, but
                    // only when the read succeeds and returns a list.
                    if (Globals.My.myOleDB.Journal_GetRecords_by_Date(sDate, out cls_OLEDB.myJournals) && cls_OLEDB.myJournals != null)
                    {
                        cls_OLEDB.myJournal = cls_OLEDB.myJournals[0];

                        cls_Scrollbar.TextBox_SetText(txtControl, cls_OLEDB.myJournal._Text);
                    }
                    //Picture

                    if (Globals.My.myTabJournal == null)
                    {
                        if (String.IsNullOrWhiteSpace(cls_OLEDB.myJournal._Text))
                        {
                            PictureBox pic_Control = (PictureBox)Globals.My.myTabTextes.TabPages["tap_Journal"].Controls["pic_Journal"]; 
                            pic_Control.Image = Properties.Resources.Journal0;
                        }
                        else
                        {
                            PictureBox pic_Control = (PictureBox)Globals.My.myTabTextes.TabPages["tap_Journal"].Controls["pic_Journal"];
                            pic_Control.Image = Properties.Resources.Journal1;
                        }
                    }
                    else
                    {
                        if (String.IsNullOrWhiteSpace(cls_OLEDB.myJournal._Text))
                        {
                            PictureBox pic_Control = (PictureBox)Globals.My.myTabJournal.TabPages["tap_Journal"].Controls["pic_Journal"];
                            pic_Control.Image = Properties.Resources.Journal0;
                        }
                        else
                        {
                            PictureBox pic_Control = (PictureBox)Globals.My.myTabJournal.TabPages["tap_Journal"].Controls["pic_Journal"];
                            pic_Control.Image = Properties.Resources.Journal1;
                        }
                    }
                }//Fin Ok
            }// End using
            
        }

        /// <summary>
        /// Shared by the header and the week strip.
        /// </summary>
        private void oL_Click(object sender, EventArgs e)
        {
            //Force de date à focus
            Globals.My.eNewDateFocus = Globals.My.ENUM_NewDateFocus.Jour;
            // The focus value is set first, so it is already in place when
            // mnu_Display_NewDate_Click runs.
            Globals.My.frmMain.mnu_Display_NewDate_Click(sender, e);
        }
    }
}
