/*
 * Rebuilds the per-day item display of the calendar view from four record sets fetched for the
 * visible span of days. Draw_Dates_Items fetches events, birthdays, specials and worked-time rows
 * once for the range, then walks each day column in order. For each column it deletes the picture
 * boxes left by the last pass, sets the day shape's special text, colours and borders, adds the
 * worked-time label, and then stacks birthday and event picture boxes from top to bottom. Items
 * are found again by control names built from the column and a running index, so drawing and
 * removal must use the same naming.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telmetec.OLEDB;
using Telmetec.Colors;
using TextRenderer = System.Windows.Forms.TextRenderer;
using Telmetec.Dates;
using Telmetec.RoundedRectangles;
using System.Linq;
using System.Globalization;

namespace Calendar
{
    /// <summary>
    /// Holds the vertical cursor and spacing constant shared by the drawing methods below; every
    /// drawing entry point goes through Draw_Dates_Items.
    /// </summary>
    class Draw_Items
    {
        /// <summary>
        /// Vertical position in pixels where the next item of the current day is placed; reset to 5
        /// at each column and passed by ref so birthdays and events share one cursor.
        /// </summary>
        int iTop = 5;
        /// <summary>
        /// Pixel spacing reused as label padding, as the extra gap before each item in preview mode
        /// and as extra item height.
        /// </summary>
        const int cDecal = 2;

        /// <summary>
        /// Needs at least one entry in listDays, since the first and last entries give the queried
        /// range; an empty list throws on the index.
        /// </summary>
        public void Draw_Dates_Items()
        {            
            Globals.My.dtCurrentWeekDébut = Globals.My.listDays[0].myDate;
            Globals.My.dtCurrentWeekFin = Globals.My.listDays[Globals.My.listDays.Count -1].myDate;


            // Recherche x lignes
            string sDt1 = Globals.My.dtCurrentWeekDébut.Year.ToString("0000")
                                   + Globals.My.dtCurrentWeekDébut.Month.ToString("00")
                                   + Globals.My.dtCurrentWeekDébut.Day.ToString("00");
            // Both bounds are written as a four-digit year, two-digit month and two-digit day with
            // no separators, so month 3 day 7 gives "03" and "07"; the same form is matched
            // against each record's _DateStart below.
            string sDt2 = Globals.My.dtCurrentWeekFin.Year.ToString("0000")
                                   + Globals.My.dtCurrentWeekFin.Month.ToString("00")
                                   + Globals.My.dtCurrentWeekFin.Day.ToString("00");
            //Organise items by day.

            if (!Globals.My.myOleDB.Event_GetRecords_by_Dates(sDt1, sDt2, out cls_OLEDB.myEvents))
            {
                // A failed fetch only stops the redraw when the database is open; with a closed
                // database the drawing goes on with whatever the out field holds.
                if (Globals.My.myOleDB.IsOpenDB)
                {
                    MessageBox.Show("Une erreur est survenue lors de la sélection des données [Events]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (!Globals.My.myOleDB.Birthday_GetRecords_by_Dates(sDt1, sDt2, out cls_OLEDB.myBirthdays))
            {
                if (Globals.My.myOleDB.IsOpenDB)
                {
                    MessageBox.Show("Une erreur est survenue lors de la sélection des données [Birthdays]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (!Globals.My.myOleDB.Special_GetRecords_by_Dates(sDt1, sDt2, out cls_OLEDB.mySpecials))
            {
                if (Globals.My.myOleDB.IsOpenDB)
                {
                    MessageBox.Show("Une erreur est survenue lors de la sélection des données [Specials]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (!Globals.My.myOleDB.TW_GetRecords_by_Dates(sDt1, sDt2, out cls_OLEDB.myTWs))
            {
                if (Globals.My.myOleDB.IsOpenDB)
                {
                    MessageBox.Show("Une erreur est survenue lors de la sélection des données [Heures prestées]", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Shared by the birthday and event calls of one day so the offset for special or
            // worked-time text is added to iTop once, by whichever call draws first.
            int iSpecialHeight; // Ensure all items are draw at SAME position
            // Traçage y lignes
            int iC; // Colonne
            // Each column passes listDays[iC] again to every helper, so changes stored back into
            // listDays by the removal step are seen by the next steps.
            for (iC = 0; iC < Globals.My.listDays.Count; iC++)
            {
                iSpecialHeight = 0;
                // Removal runs first because it clears the shape's text and labels, which the
                // special and worked-time steps then fill again.
                Draw_Dates_Items_Remove_Control(Globals.My.listDays[iC], iC);
                Draw_Dates_Items_Add_Special(Globals.My.listDays[iC], iC, cls_OLEDB.mySpecials);
                Draw_Dates_Items_Add_TW(Globals.My.listDays[iC], iC, cls_OLEDB.myTWs);
                // The cursor restarts per column; birthdays are drawn before events, so events
                // stack below them in the same column.
                iTop = 5;
                // With items hidden, only the special text, colours and the worked-time label are
                // kept for the day.
                if (!Globals.My.Option_Hide_Items)
                {
                    Draw_Dates_Items_Add_Control(Globals.My.listDays[iC], iC, cls_OLEDB.myBirthdays, ref iTop, "B", ref iSpecialHeight);
                    Draw_Dates_Items_Add_Control(Globals.My.listDays[iC], iC, cls_OLEDB.myEvents, ref iTop, "E", ref iSpecialHeight);
                }
            }
        }

        /// <summary>
        /// Supprimer les anciens contrôles.
        /// </summary>
        public void Draw_Dates_Items_Remove_Control(Globals.My.Struct_Day this_Day, int iC)
        {
            string sI;  // Index item
            string sIKey;// Index item Key
            int iL;     // Ligne
            Control c;
            Boolean bCont = true; // Continuer
            // Clearing the text and labels here means a day that no longer has a special or
            // worked-time row shows neither after redraw.
            this_Day.myShapeItems._Text = "";
            this_Day.myShapeItems._Labels.Clear();

            if (this_Day.myKeys != null) { this_Day.myKeys.Clear(); }
            // The key list is rebuilt by the add step in drawing order, birthdays first and then
            // events.
            this_Day.myKeys = new List<string>();

            // Label
            IList<Control> txtToRem = new List<Control>();
            iL = 0;
            bCont = true;
            // The scan stops at the first missing index, so it relies on names being numbered
            // 0,1,2… without gaps: items are numbered as they are drawn.
            do
            {
                sIKey = iC.ToString() + "_" + iL.ToString();
                // For column 2 the scan looks for "_xXBXx_2_0", "_xXBXx_2_1" and so on, the same
                // names the add step gives birthday items.
                sI = "_xXBXx_" + sIKey;
                c = this_Day.myShapeItems.Controls[sI];
                if (c != null)
                {
                    txtToRem.Add(c);
                    iL++;
                }
                else
                {
                    bCont = false;
                }
            } while (bCont == true);

            // Item
            iL = 0;
            bCont = true;
            do
            {
                sIKey = iC.ToString() + "_" + iL.ToString();
                sI = "_xXEXx_" + sIKey;
                c = this_Day.myShapeItems.Controls[sI];
                if (c != null)
                {
                    txtToRem.Add(c);
                    iL++;
                }
                else
                {
                    bCont = false;
                }
            } while (bCont == true);
            // Cleaner
            for (iL = 0; iL < txtToRem.Count; iL++)
            {
                // Dispose also removes the control from its parent. That is why removal is
                // collected into a list first, instead of disposing while the name scan is
                // running. An item's image is its own, and the picture box does not dispose it.
                (txtToRem[iL] as PictureBox)?.Image?.Dispose();
                txtToRem[iL].Dispose();
            }
            txtToRem.Clear();
            // The day with its new key list is stored back at its column so later lookups through
            // listDays see it.
            Globals.My.listDays[iC] = this_Day;
        }

        /// <summary>
        /// Ajouter un item spécial 
        /// </summary>
        public void Draw_Dates_Items_Add_Special(Globals.My.Struct_Day this_Day, int iC, IList<cls_OLEDB.Struct_Special> this_Items)
        {
            // AM and PM markers are switched off before any early return, so a day without a
            // special row loses markers from an earlier pass.
            this_Day.myShapeItems._Display_AM = false;
            this_Day.myShapeItems._BorderWidth_AM = 0;
            this_Day.myShapeItems._Display_PM = false;
            this_Day.myShapeItems._BorderWidth_PM = 0;
            if (this_Items == null) { return; }
            string sDt1 = this_Day.myDate.Year.ToString("0000")
                                    + this_Day.myDate.Month.ToString("00")
                                    + this_Day.myDate.Day.ToString("00");
            // Find in the list
            var myList = this_Items.Where(f => string.Compare(f._DateStart.ToString(), sDt1) == 0).ToList();
            // Only the first matching special row of the day is used; further rows for the same
            // date are ignored.
            if (myList.Count == 0)
            {
                return;
            }
            Color OutColor;

            cls_Color cColors = new cls_Color();

            string code_AM = "";
            string code_PM = "";
            // Load label
            this_Day.myShapeItems._Text = "<";
            if (!string.IsNullOrWhiteSpace(myList[0]._Code_AM))
            {
                code_AM = myList[0]._Code_AM;
                this_Day.myShapeItems._Text += code_AM;
            }
            this_Day.myShapeItems._Text += "/";
            if (!string.IsNullOrWhiteSpace(myList[0]._Code_PM))
            {
                code_PM = myList[0]._Code_PM;
                this_Day.myShapeItems._Text += code_PM;
            }
            this_Day.myShapeItems._Text += ">";
            
            // With AM "R" and PM empty the text is "<R/>"; with both empty the bare "</>" is
            // removed so no empty brackets remain.
            this_Day.myShapeItems._Text = this_Day.myShapeItems._Text.Replace("</>", "");
            if (!string.IsNullOrWhiteSpace(myList[0]._Code_AMPM))
            {
                // The combined code is put in front, giving for example "[ X ] <R/V>", and the
                // result is trimmed since it may start empty.
                this_Day.myShapeItems._Text = "[ " + myList[0]._Code_AMPM + " ] " + this_Day.myShapeItems._Text;
            }
            this_Day.myShapeItems._Text = this_Day.myShapeItems._Text.Trim();
            // The subject follows after " - " only when some code text exists, so "<R/V>" and
            // subject "Note" give "<R/V> - Note".
            if (!string.IsNullOrWhiteSpace(myList[0]._Objet))
            {
                if (!string.IsNullOrWhiteSpace(this_Day.myShapeItems._Text))
                {
                    this_Day.myShapeItems._Text += " - ";
                }
                this_Day.myShapeItems._Text += myList[0]._Objet;
            }
            // Load color to shape.

            if (cColors.FromHtml(myList[0]._Color, out OutColor) && !OutColor.IsEmpty)
            {
                this_Day.myShapeItems._BackColor = OutColor;
            }            
            // Unlike the main background, an AM or PM colour turns its marker on whenever the
            // parse succeeds, with no check for an empty colour.
            if (cColors.FromHtml(myList[0]._Color_AM, out OutColor))
            {
                this_Day.myShapeItems._Display_AM = true;
                this_Day.myShapeItems._BackColor_AM = OutColor;
            }
            if (cColors.FromHtml(myList[0]._Color_PM, out OutColor))
            {
                this_Day.myShapeItems._Display_PM = true;
                this_Day.myShapeItems._BackColor_PM = OutColor;
            }
            if (myList[0]._Border_AM)
            {
                this_Day.myShapeItems._BorderWidth_AM = 1;
                // Every code gives a black border except "M", which gives red; an empty or unknown
                // code falls to the black default.
                switch (code_AM)
                {
                    case "R":
                        this_Day.myShapeItems._BorderColor_AM = Color.Black;
                        break;
                    case "V":
                        this_Day.myShapeItems._BorderColor_AM = Color.Black;
                        break;
                    case "Z":
                        this_Day.myShapeItems._BorderColor_AM = Color.Black;
                        break;
                    case "T":
                        this_Day.myShapeItems._BorderColor_AM = Color.Black;
                        break;
                    case "H":
                        this_Day.myShapeItems._BorderColor_AM = Color.Black;
                        break;
                    case "E":
                        this_Day.myShapeItems._BorderColor_AM = Color.Black;
                        break;
                    case "M":
                        this_Day.myShapeItems._BorderColor_AM = Color.Red;
                        break;
                    case "D":
                        this_Day.myShapeItems._BorderColor_AM = Color.Black;
                        break;
                    case "C":
                        this_Day.myShapeItems._BorderColor_AM = Color.Black;
                        break;
                    default:
                        this_Day.myShapeItems._BorderColor_AM = Color.Black;
                        break;
                }
            }
            if (myList[0]._Border_PM)
            {
                this_Day.myShapeItems._BorderWidth_PM = 1;
                switch (code_PM)
                {
                    case "R":
                        this_Day.myShapeItems._BorderColor_PM = Color.Black;
                        break;
                    case "V":
                        this_Day.myShapeItems._BorderColor_PM = Color.Black;
                        break;
                    case "Z":
                        this_Day.myShapeItems._BorderColor_PM = Color.Black;
                        break;
                    case "T":
                        this_Day.myShapeItems._BorderColor_PM = Color.Black;
                        break;
                    case "H":
                        this_Day.myShapeItems._BorderColor_PM = Color.Black;
                        break;
                    case "E":
                        this_Day.myShapeItems._BorderColor_PM = Color.Black;
                        break;
                    case "M":
                        this_Day.myShapeItems._BorderColor_PM = Color.Red;
                        break;
                    case "D":
                        this_Day.myShapeItems._BorderColor_PM = Color.Black;
                        break;
                    case "C":
                        this_Day.myShapeItems._BorderColor_PM = Color.Black;
                        break;
                    default:
                        this_Day.myShapeItems._BorderColor_PM = Color.Black;
                        break;
                }
            }
        }

        /// <summary>
        /// Dessine les temps prestés sur les jours.
        /// </summary>
        public void Draw_Dates_Items_Add_TW(Globals.My.Struct_Day this_Day, int iC, IList<cls_OLEDB.Struct_TW> this_TW)
        {
            // A null list or a day with no worked-time row adds no label, so the day keeps the
            // empty label list left by the removal step.
            if (this_TW == null) { return; }
            string sDt1 = this_Day.myDate.Year.ToString("0000")
                                    + this_Day.myDate.Month.ToString("00")
                                    + this_Day.myDate.Day.ToString("00");
            // Find in the list
            var myList = this_TW.Where(f => string.Compare(f._DateStart.ToString(), sDt1) == 0).ToList();
            if (myList.Count == 0)
            {
                return;
            }

            // The labels were cleared for this column just before, so the label created here is
            // the one read at index 0.
            this_Day.myShapeItems.NewLabel(true);

            // Only a "%" marker is shown, placed top-right and styled from the shape's own font,
            // colours, corner radius and border.
            this_Day.myShapeItems._Labels[0]._Text = "%";
            this_Day.myShapeItems._Labels[0]._Font = this_Day.myShapeItems._TextFont;
            this_Day.myShapeItems._Labels[0]._ForeColor = this_Day.myShapeItems._TextColor;
            this_Day.myShapeItems._Labels[0]._BackColor = this_Day.myShapeItems._TextBackColor;
            this_Day.myShapeItems._Labels[0]._TextAlign = ContentAlignment.TopRight;
            this_Day.myShapeItems._Labels[0]._Padding = cDecal;
            this_Day.myShapeItems._Labels[0]._Margin = 1;
            this_Day.myShapeItems._Labels[0]._CornerRadius = this_Day.myShapeItems._CornerRadius;
            this_Day.myShapeItems._Labels[0]._BorderColor = this_Day.myShapeItems._BorderColor;
            this_Day.myShapeItems._Labels[0]._AreaIndex = 1;

        }

        /// <summary>
        /// Adds one picture box per matching record for the day, placed from iTop downward, and
        /// moves iTop below the last one; code "B" selects birthday matching, any other code date
        /// matching.
        /// </summary>
        public void Draw_Dates_Items_Add_Control(Globals.My.Struct_Day this_Day, int iC, IList<cls_OLEDB.Struct_Event> this_Items, ref int iTop, string code, ref int iSpecialHeight)
        {
            if (this_Items == null) { return; }

            DateTime dtCurrentDt = this_Day.myDate;
            IList<cls_OLEDB.Struct_Event> myList;
            switch (code)
            {
                case "B":
                    string sDt1 = dtCurrentDt.Month.ToString("00")
                               + dtCurrentDt.Day.ToString("00");
                    // Birthdays match on month and day only, taking four characters from index 4
                    // of the stored yyyyMMdd value, so they appear every year; the stored value
                    // must hold at least eight characters.
                    myList = this_Items.Where(f => string.Compare(f._DateStart.ToString().Substring(4, 4), sDt1) == 0).ToList();
                    break;
                case "E":
                default:
                    sDt1 = dtCurrentDt.Year.ToString("0000")
                               + dtCurrentDt.Month.ToString("00")
                               + dtCurrentDt.Day.ToString("00");
                    // Events match only when the whole stored value equals the day's yyyyMMdd
                    // string.
                    myList = this_Items.Where(f => string.Compare(f._DateStart.ToString(), sDt1) == 0).ToList();
                    break;
            }
            if (myList.Count == 0)
            {
                return;
            }
            // Start times sort as strings, so "09:30" comes before "10:00" but "9:30" would come
            // after it; equal widths keep the order right.
            myList = myList.OrderBy(f => f._TimeStart).ToList();

            // Left inset in pixels; the item width subtracts it on both sides, so a 120 pixel wide
            // shape gives 106 pixel items.
            int iH = 7;

            // *************** Calcul location Special/label
            // Gestion spécial menage
            if (iSpecialHeight == 0)
            {
                // The special text takes the top of the day, so items start below it: a measured
                // height of 13.4 rounds to 14 and moves iTop from 5 to 17.
                if (!string.IsNullOrEmpty(this_Day.myShapeItems._Text))
                {
                    SizeF textSize = this_Day.myShapeItems._GetTextSize(this_Day.myShapeItems._Text, this_Day.myShapeItems._TextFont);
                    iSpecialHeight = (int)Math.Ceiling(textSize.Height);
                    iTop += (iSpecialHeight - 2);
                }
            }
            // Gestion spécial TW
            if (iSpecialHeight == 0 && this_Day.myShapeItems._Labels.Count > 0)
            {
                // The worked-time label is checked only when no special text set the offset, so
                // the two never add up.
                if (!string.IsNullOrEmpty(this_Day.myShapeItems._Labels[0]._Text))
                {
                    SizeF textSize = this_Day.myShapeItems._GetTextSize(this_Day.myShapeItems._Labels[0]._Text, this_Day.myShapeItems._Labels[0]._Font);
                    iSpecialHeight = (int)Math.Ceiling(textSize.Height);
                    iTop += (iSpecialHeight - 2);
                }
            }
            PictureBox _Lb = null;
            int iDrawn = 0; // Items drawn, skipped ones aside
            for (int iL = 0; iL < myList.Count; iL++)
            {
                // Check Outlook mode 
                Boolean CanPrint = true;
                // With this option on, records flagged by _Outlook are skipped and get no key,
                // name or index.
                if (Globals.My.Option_Hide_Items_Outlook) { CanPrint = !myList[iL]._Outlook; }

                if (CanPrint)
                {
                    // Keys are added only for drawn items, so the key list follows drawing order,
                    // not the full record list.
                    this_Day.myKeys.Add(myList[iL]._SystemKey);
                    // Preview mode leaves an extra cDecal pixels between items, on top of the
                    // one-pixel gap added for every mode.
                    if (Globals.My.listDays[iC].myViewMode == Globals.My.View_Mode.Aperçu)
                    {
                        iTop += cDecal;
                    }
                    iTop += 1;

                    // The index counts drawn items only, so names stay gapless when records are
                    // skipped, as the removal scan needs.
                    string sI = iC.ToString() + "_" + (iDrawn++).ToString();
                    _Lb = new PictureBox();
                    switch (code)
                    {
                        case "B":
                            _Lb.Name = "_xXBXx_" + sI;
                            break;
                        case "E":
                        default:
                            _Lb.Name = "_xXEXx_" + sI;
                            break;
                    }
                    _Lb.Tag = myList[iL]._SystemKey;
                    _Lb.BorderStyle = BorderStyle.None;
                    _Lb.BackColor = Color.Transparent;                    
                    _Lb.Top = iTop;
                    _Lb.Left = iH;
                    // The width is set before Add_Item_I because that method sizes its bitmap from
                    // it.
                    _Lb.Width = (this_Day.myShapeItems.Width - (2 * _Lb.Left));
                    Add_Item_I(this_Day, _Lb, iC, sI, myList[iL]);
                    // Every item gets the main form's mouse handlers; the system key stored in Tag
                    // lets them tell which record was hit.
                    _Lb.MouseUp += Globals.My.frmMain_Handler.Event_MouseUp;
                    _Lb.MouseDoubleClick += Globals.My.frmMain_Handler.Event_MouseDoubleClick;
                    this_Day.myShapeItems.Controls.Add(_Lb);
                    _Lb.Show();
                    _Lb.BringToFront();

                    // The next item starts one pixel below this image's bottom, so items stack in
                    // order of start time. The height comes from Add_Item_I, set even when the
                    // drawing of the image fails.
                    iTop += _Lb.Height + 1;
                }
            }
        }

        /// <summary>
        /// Builds the item's bitmap and sets the box height: optional symbol at left, start time,
        /// subject text, and repeat and alarm symbols at the right edge. Any failure while drawing
        /// is swallowed, which leaves the box with its height but no image.
        /// </summary>
        void Add_Item_I(Globals.My.Struct_Day this_Day, PictureBox picBox, int iC, string sI, cls_OLEDB.Struct_Event myDay)
        {
            Rectangle rctEle;
            int iFontSize;
            Font _Font = null;
            string sTxt;

            cls_Color cColors = new cls_Color();
            int _Height;
            int _Width;

            SizeF iTextSize = new SizeF(0, 0);
            SizeF iTextSize0 = new SizeF(0, 0);
            SizeF iTextSize1 = new SizeF(0, 0);
            SizeF iTextSize2 = new SizeF(0, 0);
            SizeF iTextSize3 = new SizeF(0, 0);

            int iLeft = 0;
            // Libellé
            string sText = myDay._Objet;

            // Heure
            string sText0 = myDay._TimeStart;
            if (!string.IsNullOrWhiteSpace(sText0))
            {
                // Only preview mode shows a range, and only when start and end differ, so "09:00"
                // and "10:00" give "09:00-10:00".
                if (Globals.My.listDays[iC].myViewMode == Globals.My.View_Mode.Aperçu)
                {
                    if (myDay._TimeStart != myDay._TimeEnd)
                    {
                        sText0 += "-" + myDay._TimeEnd;
                    }
                }
            }

            // Style markers in _Style combine: "{g}" bold, "{i}" italic, "{-}" strikeout; "{r}"
            // rounds the corners and "{b}" draws a border, further down.
            FontStyle _fontStyle = new FontStyle();
            _fontStyle = FontStyle.Regular;
            if (myDay._Style.Contains("{g}"))
            {
                _fontStyle = _fontStyle | FontStyle.Bold;
            }
            if (myDay._Style.Contains("{i}"))
            {
                _fontStyle = _fontStyle | FontStyle.Italic;
            }
            if (myDay._Style.Contains("{-}"))
            {
                _fontStyle = _fontStyle | FontStyle.Strikeout;
            }
            // Preview mode uses the configured size; the other mode uses one point less.
            if (Globals.My.listDays[iC].myViewMode == Globals.My.View_Mode.Aperçu)
            {
                _Font = new Font(Globals.My.frmMain.Font.Name, Globals.My.FontSize, _fontStyle);
            }
            else
            {
                _Font = new Font(Globals.My.frmMain.Font.Name, (Globals.My.FontSize - 1), _fontStyle);
            }
            // Calcul de la longueur totale
            iTextSize = TextRenderer.MeasureText(sText, _Font);

            iFontSize = Convert.ToInt32(iTextSize.Height);

            if (Globals.My.listDays[iC].myViewMode == Globals.My.View_Mode.Aperçu)
            {
                if (!string.IsNullOrWhiteSpace(sText0))
                {
                    // In preview mode with a time, the height is doubled because the time and the
                    // subject sit on two rows.
                    iFontSize = iFontSize * 2;
                }
            }
            // A measured height of 15 gives 17 pixels without a time or outside preview, and 32 in
            // preview with a time.
            iFontSize += cDecal;



            _Height = iFontSize;
            _Width = picBox.Width;
            picBox.Height = _Height;

            try
            {
                // La création de l'image pour l'étiquette.
                Bitmap myImage = new Bitmap(_Width, _Height);

                // Le rendu de l'image.
                using (Graphics gr = Graphics.FromImage(myImage))
                {
                    // Réduit les craquellements.
                    gr.SmoothingMode = SmoothingMode.AntiAlias;

                    // Border text
                    Color borderColor;
                    // A border colour that fails to parse falls back to black; it is only drawn
                    // when "{b}" is set.
                    try { borderColor = ColorTranslator.FromHtml(myDay._ColorBorder); }
                    catch (Exception) { borderColor = Color.Black; }

                    // Color background
                    Color myBackColor = this_Day.myShapeItems._BackColor;
                    Pen currentPen;
                    // Background and text colours fall back to the shape's own colours when the
                    // record's value does not parse.
                    if (cColors.FromHtml(myDay._ColorBack, out myBackColor))
                    {
                        currentPen = new Pen(myBackColor);
                    }
                    else
                    {
                        currentPen = new Pen(this_Day.myShapeItems._BackColor);
                    }

                    // Color text
                    Color myForeColor = this_Day.myShapeItems._TextColor;
                    SolidBrush myForeBrush;
                    if (cColors.FromHtml(myDay._ColorText, out myForeColor))
                    {
                        myForeBrush = new SolidBrush(myForeColor);
                    }
                    else
                    {
                        myForeBrush = new SolidBrush(this_Day.myShapeItems._TextColor);
                    }

                    // Créer le graphique
                    rctEle = new Rectangle();
                    // One pixel less on each side keeps the outline inside the bitmap, since the
                    // right and bottom edges would fall outside it.
                    rctEle.Size = new Size(myImage.Width - 1, myImage.Height - 1);

                    // Gestion du style rounded
                    int _Round = 0;
                    if (myDay._Style.Contains("{r}"))
                    {
                        _Round = 10;
                    }

                    Color colorTop;
                    colorTop = currentPen.Color;
                    Color colorBottom;
                    colorBottom = colorTop;
                    // Top and bottom colours are the same, so the gradient brush fills with one
                    // solid colour.
                    Brush myBrush = new LinearGradientBrush(rctEle, colorTop, colorBottom, 90);
                    int _BorderWidth = _Round;

                    // Without "{b}" the outline is drawn in the fill colour, so no separate border
                    // shows.
                    if (myDay._Style.Contains("{b}"))
                    {
                        using (Pen borderPen = new Pen(borderColor))
                        {
                            cls_RoundedRectangle.DrawRoundedRectangle(gr, rctEle, ref _BorderWidth, borderPen, myBrush, cls_RoundedRectangle.RectangleCorners.All);
                        }
                    }
                    else
                    {
                        cls_RoundedRectangle.DrawRoundedRectangle(gr, rctEle, ref _BorderWidth, currentPen, myBrush, cls_RoundedRectangle.RectangleCorners.All);
                    }

                    // ******************************************************
                    // Gestion Pictogram
                    // ******************************************************
                    // Ajout doit être la première dans l'image
                    // ******************************************************
                    iTextSize1 = new SizeF(0, 0);
                    iLeft = 0;

                    string sPicto = myDay._Icon;
                    Font iFont1;
                    if (!string.IsNullOrWhiteSpace(sPicto))
                    {
                        iFont1 = null;
                        try
                        {
                            // _Icon holds a font name and the text to draw, split by a comma; the
                            // symbol's width becomes iLeft so the time and subject start after it.
                            string[] myIcon = sPicto.Split(',');
                            iFont1 = new Font(myIcon[0], _Font.Size + 1, FontStyle.Regular);
                            sTxt = myIcon[1];

                            iTextSize1 = gr.MeasureString(sTxt, iFont1);
                            iLeft = Convert.ToInt32(Math.Ceiling(iTextSize1.Width));
                            gr.DrawString(sTxt, iFont1, myForeBrush, 0, 0);
                        }
                        catch (Exception)
                        { }                    
                        iFont1.Dispose();
                    }

                    // Affiche l'heure
                    iTextSize0 = TextRenderer.MeasureText(sText0, _Font);
                    // The time is drawn at the top row after the symbol; an empty time draws
                    // nothing and measures zero wide.
                    gr.DrawString(sText0, _Font, myForeBrush, iLeft, 0);

                    // ******************************************************
                    // Gestion icone Outlook Rendez-vous périodique
                    // ******************************************************
                    // Cet icone est toujours positionné le plus à droite
                    // ******************************************************
                    iTextSize2 = new SizeF(0, 0);
                    Font iFont2;
                    if (!string.IsNullOrWhiteSpace(myDay._CodeRepeat))
                    {
                        sTxt = Convert.ToChar(67).ToString();
                        iFont2 = new Font("MS Outlook", _Font.Size - 2, FontStyle.Regular);
                        iTextSize2 = gr.MeasureString(sTxt, iFont2);
                        // The repeat symbol is right-aligned: its measured width is taken from the
                        // bitmap width to give its left edge.
                        gr.DrawString(sTxt, iFont2, myForeBrush, _Width - (int)iTextSize2.Width, 0);
                        iFont2.Dispose();
                    }

                    // ******************************************************
                    // Gestion de l'alarme
                    // ******************************************************
                    Font iFont3;
                    if (!string.IsNullOrWhiteSpace(myDay._Alarm))
                    {                    
                        sTxt = Convert.ToChar(37).ToString(); //eMail wingdings
                        iFont3 = new Font("Wingdings", _Font.Size, FontStyle.Bold);
                        iTextSize3 = gr.MeasureString(sTxt, iFont3);
                        // The alarm symbol sits just left of the repeat symbol; with no repeat
                        // symbol the width subtracted is zero and it touches the right edge.
                        gr.DrawString(sTxt, iFont3, myForeBrush, _Width - (int)iTextSize3.Width - iTextSize2.Width, 0);
                        iFont3.Dispose();
                    }

                    sTxt = myDay._Objet;
                    sText = sTxt;
                    if (myDay._Code == "B")
                    {
                        string sDt1 = this_Day.myDate.Year.ToString("0000")
                                         + this_Day.myDate.Month.ToString("00")
                                         + this_Day.myDate.Day.ToString("00");
                        // Birthday items show the age reached on the drawn day, so a subject
                        // "Anna" with age 40 shows "Anna (40)".
                        int iAge = Date_GetAge(myDay._DateStart, sDt1);
                        sText = sText + " (" + iAge.ToString() + ")";
                    }
                    // Affiche le texte
                    if (iTextSize0.Width == 0)
                    {
                        // With no time, the subject takes the first row right after any symbol.
                        gr.DrawString(sText, _Font, myForeBrush, iLeft, 0);
                    }
                    else
                    {
                        // Affiche la durée et le texte.
                        if (Globals.My.listDays[iC].myViewMode == Globals.My.View_Mode.Aperçu)
                        {
                            // In preview mode the subject goes on the second row, one measured
                            // subject height down, matching the doubled height.
                            gr.DrawString(sText, _Font, myForeBrush, iLeft, iTextSize.Height);
                        }
                        else
                        {
                            // In the other mode the subject follows the time on the same row.
                            gr.DrawString(sText, _Font, myForeBrush, iLeft + iTextSize0.Width, 0);
                        }
                    }

                    // The box keeps the bitmap; the removal step disposes it along with the box.
                    picBox.Image = myImage;
                    picBox.Tag = myDay._SystemKey;
                    _Font.Dispose();
                    currentPen.Dispose();
                    myForeBrush.Dispose();
                    myBrush.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the time with the prefix in front, so "10:00" with " - " gives " - 10:00"; an
        /// empty time or "99:99" gives an empty string with no prefix.
        /// </summary>
        public string Item_Get_Time(string this_Time, string this_Concat = "")
        {
            if (string.IsNullOrEmpty(this_Time)) { return ""; }
            if (this_Time == "99:99") { return ""; }
            return this_Concat + this_Time;
        }

        /// <summary>
        /// Both values are turned into text by Format_Date2String and parsed by Convert.ToDateTime,
        /// so the parse follows the current culture. The age is the year difference, minus one when
        /// the current month and day come before the birthday.
        /// </summary>
        public int Date_GetAge(string this_Date_Birthday, string this_Date_Now)
        {
            // Local variable(s) to hold information.
            int iAge = 0;
            // Declare two variables to hold the two dates.
            DateTime dtBirthday = Convert.ToDateTime(Telmetec.Dates.cls_Dates.Format_Date2String(this_Date_Birthday, "DD-MMM-YYYY", false));
            DateTime dtCurrent = Convert.ToDateTime(Telmetec.Dates.cls_Dates.Format_Date2String(this_Date_Now, "DD-MMM-YYYY", false));

            // Subtract the year of birth from the current year.
            iAge = dtCurrent.Year - dtBirthday.Year;

            // Month of the birthday.
            int iBirthdayMonth = dtBirthday.Month;
            // Month of the current date.
            int iCurrentMonth = dtCurrent.Month;

            // If the current month is earlier than the birthday month, the
            // birthday has not yet come this year. If the months are the same,
            // the day is checked.
            if (iCurrentMonth < iBirthdayMonth)
            {
                iAge--;
            }
            else if (iCurrentMonth == iBirthdayMonth)
            {
                // Day of the birthday.
                int iBirthdayDay = dtBirthday.Day;
                // Day of the current date.
                int iCurrentDay = dtCurrent.Day;
                // If the current day is earlier than the birthday, the birthday
                // has not yet come this year.
                if (iCurrentDay < iBirthdayDay)
                {
                    iAge--;
                }
            }
            // Born in month 5 on day 20 with a 30-year difference: current month 5 day 10 gives
            // 29, current month 6 gives 30; a day-29 birthday in month 2 is not reached on day 28.
            return iAge;
        }
    }
}
