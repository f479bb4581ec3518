using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calendar
{
	public class frm_Planning : Form
	{
		public frm_Planning()
		{
			// The alarm timer stays paused while this form is open, and this_FormClosed rearms it,
			// so the two calls must stay paired.
			Globals.My.frmMain.Set_Timer_Alarmes_Status(false);
			InitializeComponent();
		}

		#region Variables locales, globales et autres
		private string s;
		private DateTime dt;
		private DateTime dtNow;

		private string sNow = "";
		private string sTime1 = "";
		private string sTime2 = "";


		private DataGridViewRow row;
		private DataGridViewCell cell_0;
		private DataGridViewCell cell_1;

		private Telmetec.Colors.cls_Color oColor = new Telmetec.Colors.cls_Color();

		private struct Struct_Planning
		{
			public bool isFrozen;
			public Telmetec.OLEDB.cls_OLEDB.Struct_Event oEvent;
		}

		private IList<Struct_Planning> lEvents = new List<Struct_Planning>();

		private int iFrozen;

		private int iCurrentMouseRow = -1;
		private int iCurrentMouseColumn = -1;

		private bool bSameTop;
		private bool bSameBottom;

		#endregion

		#region Contrôles du formulaire
		private IContainer components;
		private DataGridView grd_Planning;
		private Button btn_Cancel;
		private Button btn_Day_Before;
		private Button btn_Day_After;
		private Label lbl_Buzy;
		private ToolTip tipInfo;
		private ContextMenuStrip cmnu_Planning;
		private ToolStripMenuItem cmnu_Planning_Ajouter;
		private ToolStripMenuItem cmnu_Planning_Modifier;
		private ToolStripMenuItem cmnu_Planning_Supprimer;
		private Telmetec.xControls.xSplitButton xbtn_Action;
		private ContextMenuStrip cmnu_Button;
		private ToolStripMenuItem cmnu_Action_FindFree;
		private ToolStripMenuItem cmnu_Action_FindBuzy;
		private Telmetec.xControls.xPanel xpa_Date;
		private DataGridViewTextBoxColumn Heures;
		private DataGridViewTextBoxColumn RV1;
		private DataGridViewTextBoxColumn Separ1;
		#endregion


		#region Evénements du Form
		private void this_FormClosed(object sender, FormClosedEventArgs e)
		{
			Globals.My.frmMain.Set_Timer_Alarmes();
		}

		private void frm_Planning_Load(object sender, EventArgs e)
		{
			FormClosed += this_FormClosed;
			this.KeyDown += frm_Planning_KeyDown;
			this.ResizeEnd += frm_Planning_ResizeEnd;


			grd_Planning.CellClick += grd_Planning_CellClick;
			grd_Planning.CellContentDoubleClick += grd_Planning_CellContentDoubleClick;
			grd_Planning.CellMouseDown += grd_Planning_CellMouseDown;
			grd_Planning.CellMouseUp += grd_Planning_CellMouseUp;
			grd_Planning.CellPainting += grd_Planning_CellPainting;

			grd_Planning.RowHeadersWidth = 24;

			s = Globals.My.listDays[Globals.My.iSelectedIndexCurrent].myDate.ToLongDateString();
			s = s.Substring(0, 1).ToUpper() + s.Substring(1);
			xpa_Date.NewLabel(true);
			xpa_Date._Labels[0]._Font = new Font(this.Font.Name, 14, FontStyle.Bold);
			xpa_Date._Labels[0]._ForeColor = Color.Yellow;
			xpa_Date._Labels[0]._Text = s;
			this.Text = "Planning  -  " + Globals.My.listDays[Globals.My.iSelectedIndexCurrent].myDate.ToShortDateString();



			// Nettoyage des rangées sélectionnés s'il y a lieu (nouvel affichage)
			Globals.My.Planning_Selection.RowStart = -1;  // Effacement des plages d'heures
			Globals.My.Planning_Selection.RowEnd = -1;    // Idem


			// Partir de l'heure el plus tôt possible (30 minutes avant l'heure presente)
			dtNow = DateTime.Now;
			sNow = dtNow.Hour.ToString("00") + ":" + dtNow.Minute.ToString("00");
			// GetTime30 runs before dt is reset below because it overwrites dt. Example: 14:47
			// becomes "14:30", the row the view opens on. If nothing matches, i stays 0 and the
			// view opens at the top.
			sNow = GetTime30("-", sNow);

			// Le premier temps à écrire est minuit (00:00)
			dt = dtNow;
			dt = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);

			// La police du DataGrid
			grd_Planning.Font = new Font(grd_Planning.Font.Name, Globals.My.FontSize);

			grd_Planning.Columns[0].HeaderCell.Tag = null;
			int i = 0;
			string sKey;
			// Compter les rendez-vous sans heure de début (rangées gelées)
			iFrozen = 0;
			int i2;
			i = 0;
			// Frozen rows are counted before any row is built because they must be added above the
			// time rows. A frozen DataGridView row also freezes every row above it.
			for (i2 = 0; i2 < Globals.My.listDays[Globals.My.iSelectedIndexCurrent].myKeys.Count; i2++) {
				sKey = Globals.My.listDays[Globals.My.iSelectedIndexCurrent].myKeys[i2];
				// The record arrives in the static myEvent and is copied into the list before the
				// next call overwrites it. Keys whose record fails to load are skipped in both the
				// count and lEvents, so banner rows match frozen entries one to one.
				if (Globals.My.myOleDB.Event_GetRecord_by_Key(sKey, out Telmetec.OLEDB.cls_OLEDB.myEvent)) {
					Struct_Planning oEvent = new Struct_Planning();
					oEvent.oEvent = Telmetec.OLEDB.cls_OLEDB.myEvent;
					oEvent.isFrozen = string.IsNullOrWhiteSpace(Telmetec.OLEDB.cls_OLEDB.myEvent._TimeStart);
					if (oEvent.isFrozen == true) {
						iFrozen = iFrozen + 1;
					}
					lEvents.Add(oEvent);
				}
			}


			// 1) Rangées (bannière) pour les rendez-vous sans heure de début (rangées gelées)
			int iLoop1;
			for (iLoop1 = 0; iLoop1 <= (iFrozen - 1); iLoop1++) {
				row = new DataGridViewRow();
				row.Frozen = true;
				row.DefaultCellStyle.Padding = new Padding(3, 3, 3, 3);
				row.Height = 30;

				// 1) Type ou couleurs des événements sans heure de début (coté gauche)
				cell_0 = new DataGridViewTextBoxCell();
				// ":" keeps column 0 non-null for GetRowTime and never matches a time.
				cell_0.Tag = ":";
				cell_0.Value = "";
				row.Cells.Add(cell_0);

				// 2) Événements sans heure de début
				cell_1 = new DataGridViewTextBoxCell();
				cell_1.Tag = "";
				cell_1.Value = "";
				row.Cells.Add(cell_1);

				grd_Planning.Rows.Add(row);
			}

			// 2) Ajout des rangées pour les 96 quarts d'heure dans la journée (plus 24:00)
			int iLoop2;
			// This builds 97 rows (0 through 96): quarters from 00:00 to 23:45 plus a closing
			// 24:00 row. A time row's index is the frozen-row count plus the quarters since
			// midnight. With 2 frozen rows, 09:15 sits at 2 + 37 = 39.
			for (iLoop2 = 0; iLoop2 <= 96; iLoop2++) {
				s = dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00");

				row = new DataGridViewRow();
				row.DefaultCellStyle.Padding = new Padding(3, 3, 3, 3);
				row.Height = 30;


				// 1 - Zone à gauche des horaires
				cell_0 = new DataGridViewTextBoxCell();
				cell_0.Tag = s;

				// Réécrire les minuit (00:00) => (24:00)
				if (iLoop2 > 0 && s == "00:00") {
					cell_0.Tag = "24:00";
					s = "";
				}

				// The Tag keeps the plain "HH:mm" for lookups. Only the displayed Value is styled:
				// hours bold and larger, quarters smaller and indented.
				if (dt.Minute == 0) {
					cell_0.Style.Font = new Font(grd_Planning.Font.Name, grd_Planning.Font.Size + 1, FontStyle.Bold);
					cell_0.Value = s;
				} else if (dt.Minute == 30) {
					cell_0.Style.Font = new Font(grd_Planning.Font.Name, grd_Planning.Font.Size + 0, FontStyle.Regular);
					cell_0.Value = s;
				} else if (dt.Minute == 45) {
					cell_0.Style.Font = new Font(grd_Planning.Font.Name, grd_Planning.Font.Size - 1, FontStyle.Regular);
					cell_0.Value = "  " + s;
				} else if (dt.Minute == 15) {
					cell_0.Style.Font = new Font(grd_Planning.Font.Name, grd_Planning.Font.Size - 1, FontStyle.Regular);
					cell_0.Value = "  " + s;
				}

				row.Cells.Add(cell_0);

				// 2 - Zone à droite des horaires (libre)
				cell_1 = new DataGridViewTextBoxCell();
				cell_1.Tag = null;
				cell_1.Value = "";
				row.Cells.Add(cell_1);


				// 3) Finalement ajouter la rangées avec les bonnes options de cellule(s)
				grd_Planning.Rows.Add(row);

				// s has no indent here and is "" on the 24:00 row, so only plain hour and
				// half-hour times can match.
				if (s == sNow) {
					i = grd_Planning.Rows.Count - 1;
				}

				// Ajouter le prochain quart d'heure (soit 15 minutes)
				dt = dt.AddMinutes(15);
			}

			// Pas d'Ordering et aucune resize de colonnes
			grd_Planning.Columns[1].Resizable = DataGridViewTriState.True;
			grd_Planning.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
			grd_Planning.Columns[2].Resizable = DataGridViewTriState.False;
			grd_Planning.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;



			// Ajouter les événements de tous les jours à partir du Global DataGrid journalier
			iFrozen = -1;

			int iRow;
			int iLoop3;
			for (iLoop3 = 0; iLoop3 <= lEvents.Count - 1; iLoop3++) {
				Struct_Planning oEvent = new Struct_Planning();
				oEvent = lEvents[iLoop3];

				if (oEvent.isFrozen) {
					iFrozen = iFrozen + 1;

					grd_Planning.Rows[iFrozen].Cells[1].Tag = oEvent.oEvent;
					grd_Planning.Rows[iFrozen].Cells[1].Style.BackColor = ColorTranslator.FromHtml(oEvent.oEvent._ColorBack);
					grd_Planning.Rows[iFrozen].Cells[1].Style.ForeColor = ColorTranslator.FromHtml(oEvent.oEvent._ColorText);
					grd_Planning.Rows[iFrozen].Cells[1].ToolTipText = oEvent.oEvent._Info;

					// Le style de la police
					FontStyle oGraisPenchee = FontStyle.Regular;
					// _Style may hold several tokens, and each adds one flag. For example,
					// "{g}{i}" gives bold italic.
					if (oEvent.oEvent._Style.Contains("{g}")) {
						oGraisPenchee |= FontStyle.Bold;
					}
					if (oEvent.oEvent._Style.Contains("{i}")) {
						oGraisPenchee |= FontStyle.Italic;
					}
					if (oEvent.oEvent._Style.Contains("{-}")) {
						oGraisPenchee |= FontStyle.Strikeout;
					}
					grd_Planning.Rows[iFrozen].Cells[1].Style.Font = new Font(grd_Planning.Font.Name, grd_Planning.Font.Size, oGraisPenchee);

					// Le membre "_Objet" doit être modifier en dernier pour permettre le redimensionnement de la rangée si les autres attributs dépasse
					grd_Planning.Rows[iFrozen].Cells[1].Value = oEvent.oEvent._Objet;

				} else {
					// Déterminer les rangées à combiner (span) pour le rendez-vous
					sTime1 = GetTime15("-", oEvent.oEvent._TimeStart);
					sTime2 = GetTime15("+", oEvent.oEvent._TimeEnd);



					// Un ou des événements non "Frozen"
					bool bAllDay = (oEvent.oEvent._TimeStart == oEvent.oEvent._TimeEnd);
					bool loopAdd = false;
					int iColumn = 1;

					sTime1 = GetTime15("-", oEvent.oEvent._TimeStart);
					iRow = GetRowTime(sTime1);

					// Chercher une colonne libre pour toute la plage horaire, sinon ajouter une colonne supplémentaire
					do {

						sTime1 = GetTime15("-", oEvent.oEvent._TimeStart);
						// Vérifier chaque quart d'heure du rendez-vous dans la colonne courante
						do {
							// Stepping sTime1 by quarters must reach sTime2 exactly. If the end is
							// at or before the start, or a time is not zero-padded HH:mm,
							// GetRowTime returns -1 and the row index is out of range.
							iRow = GetRowTime(sTime1);
							// A null Tag marks a free cell. Time rows start with null in every
							// appointment column.
							loopAdd = grd_Planning.Rows[iRow].Cells[iColumn].Tag == null;

							// Ajouter le prochain quart d'heure (soit 15 minutes)
							sTime1 = NextTime15(sTime1);
						} while (sTime1 != sTime2 && bAllDay == false && loopAdd == true);


						// Au moins une cellule est occupée : passer à la colonne suivante
						if (loopAdd == false) {

							// Attention à la position des colonnes séparateurs. Il faut se déplacer de deux colonnes à la fois
							iColumn = iColumn + 2;

							// Ajouter la colonne à la fin (Heures, RV1, Separ1, RV2, Separ2, RVn ...)
							if (iColumn == grd_Planning.Columns.Count) {
								// La colonne RVn manquante
								DataGridViewColumn oNewColumn = new DataGridViewColumn();
								oNewColumn.CellTemplate = new DataGridViewTextBoxCell();
								oNewColumn.Name = "RV" + (iColumn - 1).ToString("0");
								oNewColumn.HeaderText = "RV (" + (iColumn - 1).ToString("0") + ")";
								oNewColumn.Width = grd_Planning.Columns[iColumn - 2].Width;
								oNewColumn.MinimumWidth = grd_Planning.Columns[iColumn - 2].MinimumWidth;
								oNewColumn.Resizable = DataGridViewTriState.True;
								oNewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
								oNewColumn.Visible = true;
								grd_Planning.Columns.Add(oNewColumn);

								int iLoop4;
								for (iLoop4 = 0; iLoop4 < grd_Planning.Rows.Count; iLoop4++) {
									cell_1 = new DataGridViewTextBoxCell();
									cell_1.Tag = null;
									cell_1.Value = "";
									grd_Planning.Rows[iLoop4].Cells[iColumn - 1] = cell_1;
								}


								// La colonne Separateur manquante
								oNewColumn = new DataGridViewColumn();
								oNewColumn.CellTemplate = new DataGridViewTextBoxCell();
								oNewColumn.Name = "Separ" + iColumn.ToString("0");
								oNewColumn.HeaderText = "";
								oNewColumn.HeaderCell.Tag = null;
								oNewColumn.Width = grd_Planning.Columns[iColumn - 1].Width;
								oNewColumn.Resizable = DataGridViewTriState.False;
								oNewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
								oNewColumn.Visible = true;
								grd_Planning.Columns.Add(oNewColumn);

								int iLoop5;
								for (iLoop5 = 0; iLoop5 < grd_Planning.Rows.Count; iLoop5++) {
									cell_1 = new DataGridViewTextBoxCell();
									cell_1.Tag = null;
									cell_1.Value = "";
									grd_Planning.Rows[iLoop5].Cells[iColumn] = cell_1;
								}

								// Sortir de la boucle maintenant que la colonne RVn existe
								loopAdd = true;
							}
						}

					} while (loopAdd == false);



					// Colorier les cellules avec l'évenement pour le tooltip du Click .Tag
					sTime1 = GetTime15("-", oEvent.oEvent._TimeStart);
					do {
						iRow = GetRowTime(sTime1);

						// Colorier l'événement du jour (Backcolor Row(i)Cell(0))
						grd_Planning.Rows[iRow].Cells[0].Style.BackColor = lbl_Buzy.BackColor;
						grd_Planning.Rows[iRow].Cells[0].Style.ForeColor = lbl_Buzy.ForeColor;

						// Struct_Event is a value type (it is used as Nullable), so each cell's
						// Tag holds its own boxed copy. The painting and the edit and delete menus
						// read the event back from here.
						grd_Planning.Rows[iRow].Cells[iColumn].Tag = oEvent.oEvent;
						grd_Planning.Rows[iRow].Cells[iColumn].Style.BackColor = ColorTranslator.FromHtml(oEvent.oEvent._ColorBack);
						grd_Planning.Rows[iRow].Cells[iColumn].Style.ForeColor = ColorTranslator.FromHtml(oEvent.oEvent._ColorText);
						grd_Planning.Rows[iRow].Cells[iColumn].ToolTipText = oEvent.oEvent._Info;

						// Le style de la police
						FontStyle oGraisPenchee = FontStyle.Regular;
						if (oEvent.oEvent._Style.Contains("{g}")) {
							oGraisPenchee |= FontStyle.Bold;
						}
						if (oEvent.oEvent._Style.Contains("{i}")) {
							oGraisPenchee |= FontStyle.Italic;
						}
						if (oEvent.oEvent._Style.Contains("{-}")) {
							oGraisPenchee |= FontStyle.Strikeout;
						}
						grd_Planning.Rows[iRow].Cells[iColumn].Style.Font = new Font(grd_Planning.Font.Name, grd_Planning.Font.Size, oGraisPenchee);

						// Le membre "_Objet" doit être modifier en dernier pour permettre le redimensionnement de la rangée si les autres attributs dépasse
						grd_Planning.Rows[iRow].Cells[iColumn].Value = oEvent.oEvent._Objet;


						// Ajouter le prochain quart d'heure (soit 15 minutes)
						sTime1 = NextTime15(sTime1);
					} while (!(sTime1 == sTime2 || bAllDay == true));
				}
			}

			// Afficher les rendez-vous à partir de l'heure actuelle
			grd_Planning.FirstDisplayedScrollingRowIndex = i;

			grd_Planning.ClearSelection();
			grd_Planning.CurrentCell = grd_Planning.Rows[i].Cells[0];

			// Ajuster (Manuel) la fenêtre en largeur
			int iWidth = 0;
			int iLoop;
			for (iLoop = 0; iLoop < grd_Planning.Columns.Count; iLoop++) {
				iWidth += grd_Planning.Columns[iLoop].Width;
			}
			// Example at design sizes with one RV column: Heures keeps the default 100, so 100 +
			// 300 + 24 = 424, plus 2 × (12 + 24) = 72, plus the scroll bar and frame width. The
			// result is capped at 9/10 of the main window using integer division.
			iWidth = 2 * (grd_Planning.Left + grd_Planning.RowHeadersWidth) + iWidth + SystemInformation.VerticalScrollBarWidth + (this.Width - this.ClientSize.Width);
			if (iWidth > Globals.My.frmMain.Width * 9 / 10) {
				iWidth = Globals.My.frmMain.Width * 9 / 10;
			}
			this.Width = iWidth;

			// Ajuster (Manuel) la fenêtre en hauteur
			this.Height = Globals.My.frmMain.Height * 4 / 5;

			// Centré la fenetre (Manual)
			this.Top = Globals.My.frmMain.Top + (Globals.My.frmMain.Height - this.Height) / 2;
			this.Left = Globals.My.frmMain.Left + (Globals.My.frmMain.Width - this.Width) / 2;
		}

		private void frm_Planning_ResizeEnd(object sender, EventArgs e)
		{
			// Mimimun une grille entière + Thumb de scrolling vertical pour ce défilement, la colonne contient les boutons standards
			if (btn_Cancel.Left < btn_Day_After.Left + btn_Day_After.Width - 10) {
				// Cancel is anchored right and the day buttons left. Once Cancel would overlap >>
				// (10 px allowed), the width snaps back to the hour column, RV1, the scroll bar
				// and the frame.
				this.Width = 2 * (grd_Planning.Left + grd_Planning.RowHeadersWidth) + grd_Planning.Columns[0].Width + grd_Planning.Columns[1].Width + SystemInformation.VerticalScrollBarWidth + (this.Width - this.ClientSize.Width);
			} else {
				// Maximun 9/10 de la largeur de la fenêtre principale
				if (this.Width > Globals.My.frmMain.Width * 9 / 10) {
					this.Width = Globals.My.frmMain.Width * 9 / 10;
				}
			}
			// Hauteur minimum = 1/4 de la largeur de la fenêtre principale
			if (this.Height < Globals.My.frmMain.Width / 4) {
				this.Height = Globals.My.frmMain.Width / 4;
			}
			// Centrer le Form sur la fenêtre principale
			this.Top = Globals.My.frmMain.Top + (Globals.My.frmMain.Height - this.Height) / 2;
			this.Left = Globals.My.frmMain.Left + (Globals.My.frmMain.Width - this.Width) / 2;
		}

		private void grd_Planning_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			DataGridView GrdSender = (DataGridView)sender;

			// Désactivation du Highlite dans DataGridView
			if (e.State == DataGridViewElementStates.Selected && e.ColumnIndex > 0) {
				e.Handled = true;
				return;
			}

			if (e.RowIndex >= 0 && e.ColumnIndex > 0 && GrdSender.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null && GrdSender.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString() != "") {

				Telmetec.OLEDB.cls_OLEDB.Struct_Event? oPreviousEvent = null;
				Telmetec.OLEDB.cls_OLEDB.Struct_Event? oTagEvent = null;
				Telmetec.OLEDB.cls_OLEDB.Struct_Event? oNextEvent = null;

				if (e.RowIndex > 0 && GrdSender.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Tag != null) {
					if (GrdSender.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Tag is Telmetec.OLEDB.cls_OLEDB.Struct_Event) {
						oPreviousEvent = (Telmetec.OLEDB.cls_OLEDB.Struct_Event)GrdSender.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Tag;
					} else {
						oPreviousEvent = null;
					}
				}

				// By the test above, this Tag is an event. Column-0 string Tags are excluded, and
				// other cells hold only null, "" or a Struct_Event.
				oTagEvent = (Telmetec.OLEDB.cls_OLEDB.Struct_Event)GrdSender.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;

				if (e.RowIndex < GrdSender.Rows.Count - 1 && GrdSender.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Tag != null) {
					if (GrdSender.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Tag is Telmetec.OLEDB.cls_OLEDB.Struct_Event) {
						oNextEvent = (Telmetec.OLEDB.cls_OLEDB.Struct_Event)GrdSender.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Tag;
					} else {
						oNextEvent = null;
					}
				}



				// Back color fill for SELECTION CELL
				using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor)) {
					e.Graphics.FillRectangle(backColorBrush, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
				}

				bSameTop = false;
				bSameBottom = false;


				//######## // DESSIN DE L'ÉVÉNEMENT > EN COURS <

				if (oTagEvent != null) {
					// COLORIER LA CELLULE DE FOND
					using (Brush oColorBrush = new SolidBrush(ColorTranslator.FromHtml(oTagEvent.Value._ColorBack))) {
						e.Graphics.FillRectangle(oColorBrush, e.CellBounds);
					}

					if (!String.IsNullOrWhiteSpace(oTagEvent.Value._ColorBorder)) {
						// TRACER LE CADRE DE L'ÉVÉNEMENT (SI IL Y A LIEU...)
						if (oPreviousEvent != null)
							bSameTop = oPreviousEvent.Value._SystemKey == oTagEvent.Value._SystemKey;
						if (oNextEvent != null)
							bSameBottom = oNextEvent.Value._SystemKey == oTagEvent.Value._SystemKey;

						using (Pen ColorPen = new Pen(ColorTranslator.FromHtml(oTagEvent.Value._ColorBorder), 1)) {
							e.Graphics.DrawLine(ColorPen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1);
							e.Graphics.DrawLine(ColorPen, e.CellBounds.X + e.CellBounds.Width - 2, e.CellBounds.Y, e.CellBounds.X + e.CellBounds.Width - 2, e.CellBounds.Y + e.CellBounds.Height - 1);

							if (bSameTop == false) {
								e.Graphics.DrawLine(ColorPen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.X + e.CellBounds.Width - 2, e.CellBounds.Y);
							}
							if (bSameBottom == false) {
								e.Graphics.DrawLine(ColorPen, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 2, e.CellBounds.X + e.CellBounds.Width - 2, e.CellBounds.Y + e.CellBounds.Height - 2);
							}
						}
					}
				}

				//###### // FIN DU DESSIN DE L'ÉVÉNEMENT

				using (Pen GridLinesPen = new Pen(GrdSender.GridColor, 1)) {
					e.Graphics.DrawLine(GridLinesPen, e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y, e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + e.CellBounds.Height - 1);
					// The grid line under the cell is left out inside a framed event so its rows
					// join. Without a border color bSameBottom stays false, and every row keeps
					// its line.
					if (bSameBottom == false) {
						e.Graphics.DrawLine(GridLinesPen, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1, e.CellBounds.X + e.CellBounds.Width - 2, e.CellBounds.Y + e.CellBounds.Height - 1);
					}
				}

				// ÉCRIRE LE TEXTE DE L'ÉVÉNEMENT
				if (e.ColumnIndex > 0) {
					if (e.Value != null) {
						var myFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
						// Every row of an event holds _Objet, so the title repeats on each quarter
						// and is cut with an ellipsis when too wide.
						TextRenderer.DrawText(e.Graphics, e.Value.ToString(), e.CellStyle.Font, e.CellBounds, ColorTranslator.FromHtml(oTagEvent.Value._ColorText), myFlags);
					}
				} else {
					e.PaintContent(e.ClipBounds);
				}
				e.Handled = true;
				return;
			}


		}


		/// <summary>
		/// Left presses clear the selection, and releases outside column 0 clear it again. A
		/// multi-row selection therefore survives only when released in the hour column, and that
		/// is the range Ajouter reads.
		/// </summary>
		private void grd_Planning_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				if (grd_Planning.SelectedRows.Count > 0) {
					grd_Planning.ClearSelection();
				}
			}
		}

		private void grd_Planning_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Recorded on every release. The Modifier and Supprimer handlers read this cell, not
			// CurrentCell.
			iCurrentMouseRow = e.RowIndex;
			iCurrentMouseColumn = e.ColumnIndex;

			if (e.Button == MouseButtons.Left) {
				// Désélectionner tous les propres sélectionnés par l'utilisateur
				if (e.ColumnIndex > 0) {
					grd_Planning.ClearSelection();
				}
			}


			if (e.Button == MouseButtons.Right) {
				// Modifier and Supprimer are hidden unless the clicked cell holds an event, while
				// Ajouter stays available anywhere. The menu opens at the screen mouse position.
				if (e.RowIndex >= 0 && e.ColumnIndex > 0 && grd_Planning.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is Telmetec.OLEDB.cls_OLEDB.Struct_Event) {
					cmnu_Planning_Modifier.Enabled = true;
					cmnu_Planning_Modifier.Visible = cmnu_Planning_Modifier.Enabled;
					cmnu_Planning_Supprimer.Enabled = cmnu_Planning_Modifier.Enabled;
					cmnu_Planning_Supprimer.Visible = cmnu_Planning_Supprimer.Enabled;

				} else {
					cmnu_Planning_Modifier.Enabled = false;
					cmnu_Planning_Modifier.Visible = cmnu_Planning_Modifier.Enabled;
					cmnu_Planning_Supprimer.Enabled = cmnu_Planning_Modifier.Enabled;
					cmnu_Planning_Supprimer.Visible = cmnu_Planning_Supprimer.Enabled;
				}
				cmnu_Planning.Show(Control.MousePosition);
			}
		}

		private void grd_Planning_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void grd_Planning_CellClick(object sender, DataGridViewCellEventArgs e)
		{
		}
		#endregion

		#region Événements des commandes du menu (KeyDown, ContextMenu Events, Menu Click Event, Button Events)
		private void frm_Planning_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so these keys reach the form first. e.Handled is not set, so the
			// grid still processes them. PageUp and PageDown change day only with Ctrl. Space and
			// F1 both search for a free quarter.
			switch (e.KeyCode) {
				case Keys.Escape:
					btn_Cancel_Click(sender, e);
					break;
				case Keys.Home:
					ShowNow();
					break;
				case Keys.Prior:
					if (e.Control) {
						btn_Day_Before_Click(sender, e);
					}
					break;
				case Keys.Next:
					if (e.Control) {
						btn_Day_After_Click(sender, e);
					}
					break;
				case Keys.F1:
					FindFree();
					break;
				case Keys.F2:
					FindBuzy();
					break;
				case Keys.Space:
					FindFree();
					break;
				default:
					break;
			}
		}

		private void btn_Day_Before_Click(object sender, EventArgs e)
		{
			//Prendre la journée précédente
			Globals.My.sCurrent_Action = "PLANNING-DAY-BEFORE";

			// The form never changes its own day. It returns OK with the action code left in
			// sCurrent_Action.
			DialogResult = DialogResult.OK;
			this.Close();
		}


		private void btn_Day_After_Click(object sender, EventArgs e)
		{
			//Prendre la prochaine journée
			Globals.My.sCurrent_Action = "PLANNING-DAY-AFTER";

			DialogResult = DialogResult.OK;
			this.Close();
		}


		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			// Cancel clears any action code left by an earlier step.
			Globals.My.sCurrent_Action = "";

			DialogResult = DialogResult.Cancel;
			this.Close();
		}


		#endregion

		#region Les fonctions surchargées et sous-fonctions de traitements
		// temps à utiliser avec le grd_Planning (Traitement des quarts d'heures avec fonction et fonction Next automatique)
		private string GetTime15(string this_PlusMoins, string this_Time = null)
		{
			// Side effect: this overwrites the field dt with DateTime.Now even when this_Time is
			// given. Load builds its rows from dt, so neither this nor GetTime30 may be called
			// inside that loop. With "-", 09:10 gives 09:00. With "+", 09:10 gives 09:15, 09:46
			// gives 10:00, 10:00 stays 10:00 and 23:50 gives 24:00. Hours pass through as written,
			// so "9:10" becomes "9:00", which no row Tag matches. Any other sign leaves the time
			// unchanged. Input without a colon or with non-numeric minutes returns null.
			string sTime = "";
			dt = DateTime.Now;
			if (String.IsNullOrWhiteSpace(this_Time))
				this_Time = dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00");

			//Récupération du temps HH:mm
			string[] aTimes = null;
			try {
				aTimes = this_Time.Split(':');
				sTime = aTimes[1];

				//Calcul de la plage horaire de RV
				int iTime = System.Convert.ToInt16(sTime);
				if (this_PlusMoins == "-") {
					if (iTime < 15) {
						sTime = ("00");
					} else if (iTime < 30) {
						sTime = ("15");
					} else if (iTime < 45) {
						sTime = ("30");
					} else {
						sTime = ("45");
					}
				} else if (this_PlusMoins == "+") {
					if (iTime == 0) {
						sTime = ("00");
					} else if (iTime > 45) {
						sTime = ("00");
						int hh = System.Convert.ToInt16(aTimes[0]) + 1;
						aTimes[0] = hh.ToString("00");
					} else if (iTime > 30) {
						sTime = ("45");
					} else if (iTime > 15) {
						sTime = ("30");
					} else {
						sTime = ("15");
					}
				}
				//On concatene le temps HH:mm
				sTime = aTimes[0] + ":" + sTime;
			} catch (Exception) {
				sTime = null;
			}

			return sTime;
		}


		// temps à utiliser avec le grd_Planning (Traitement des demi-heures avec fonction et fonction Next automatique)
		private string GetTime30(string this_PlusMoins, string this_Time = null)
		{
			// This overwrites dt like GetTime15. With "-", 14:47 gives 14:30 and 14:10 gives
			// 14:00. With "+", 14:10 gives 14:30 and 14:31 gives 15:00. Malformed input returns
			// null.
			string sTime = "";
			dt = DateTime.Now;
			if (String.IsNullOrWhiteSpace(this_Time))
				this_Time = dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00");

			//Récupération du temps HH:mm
			string[] aTimes = null;
			try {
				aTimes = this_Time.Split(':');
				sTime = aTimes[1];

				//Calcul de la plage horaire de RV
				int iTime = System.Convert.ToInt16(sTime);
				if (this_PlusMoins == "-") {
					if (iTime < 30) {
						sTime = "00";
					} else {
						sTime = "30";
					}
				} else if (this_PlusMoins == "+") {
					if (iTime == 0) {
						sTime = "00";
					} else if (iTime > 30) {
						sTime = "00";
						int hh = System.Convert.ToInt16(aTimes[0]) + 1;
						aTimes[0] = hh.ToString("00");
					} else {
						sTime = "30";
					}
				}
				//On concatene le temps HH:mm
				sTime = aTimes[0] + ":" + sTime;
			} catch (Exception) {
				sTime = null;
			}

			return sTime;
		}


		// Calculer le temps quart d'heure suivant mais s'il le prochain quart est sur l'heure suivante, ajouter 1 heure
		private string NextTime15(string this_Time)
		{
			// Only quarter values are expected. Any minutes other than 0, 15 or 30 take the last
			// branch and roll the hour: 09:45 gives 10:00 and 23:45 gives 24:00. Malformed input
			// returns null.
			string sTime = "";

			//Récupération du temps HH:mm
			string[] aTimes = null;
			try {
				aTimes = this_Time.Split(':');
				sTime = aTimes[1];

				//Calcul de la plage horaire de RV
				int iTime = System.Convert.ToInt16(sTime);
				if (iTime == 0) {
					sTime = "15";
				} else if (iTime == 15) {
					sTime = "30";
				} else if (iTime == 30) {
					sTime = "45";
				} else {
					//iTime == 45
					sTime = "00";
					int hh = System.Convert.ToInt16(aTimes[0]) + 1;
					aTimes[0] = hh.ToString("00");
				}
				//On concatene le temps HH:mm
				sTime = aTimes[0] + ":" + sTime;
			} catch (Exception) {
				sTime = null;
			}

			return sTime;
		}


		// Atteindre la rangée correspondant au temps demandé (Ex: 09:15)
		private int GetRowTime(string this_Time)
		{
			int RowIndex = -1;

			int i;
			for (i = 0; i < grd_Planning.Rows.Count; i++) {
				// Every column-0 Tag is set (":" on banners, "HH:mm" or "24:00" on time rows), so
				// ToString does not meet null. The match is exact text, the first match wins and
				// -1 means no row. This overwrites the shared field s.
				s = grd_Planning.Rows[i].Cells[0].Tag.ToString() ?? "";
				if (s == this_Time) {
					RowIndex = i;
					break;
				}
			}

			return RowIndex;
		}


		// Manipuler le DataGrid pour amener le pointeur sur l'heure courante (Home KEY pressed)
		private void ShowNow()
		{

			// Dé-sélectionner les lignes (At First) pour les 30 minutes (Parfois)
			grd_Planning.ClearSelection();
			// This works in three steps: jump to the first time row, scroll to the current half
			// hour, then move the current cell forward to the current quarter. Example at 14:47:
			// the view scrolls to 14:30 and the current cell lands on 14:45.
			grd_Planning.FirstDisplayedScrollingRowIndex = iFrozen + 1;
			grd_Planning.CurrentCell = grd_Planning.Rows[iFrozen + 1].Cells[0];


			// Partir de l'heure el plus tôt possible (30 minutes avant l'heure presente)
			dtNow = DateTime.Now;
			sNow = dtNow.Hour.ToString("00") + ":" + dtNow.Minute.ToString("00");
			sNow = GetTime30("-", sNow);

			// Positionnement initial du DataGrid à l'heure presente
			int i;
			for (i = 0; i < grd_Planning.Rows.Count; i++) {
				s = grd_Planning.Rows[i].Cells[0].Tag.ToString();
				if (s == sNow) {
					// Dé-sélectionner les lignes (Again) pour les périodes de 15 minutes déjà passées
					grd_Planning.ClearSelection();
					grd_Planning.FirstDisplayedScrollingRowIndex = i;
					grd_Planning.CurrentCell = grd_Planning.Rows[i].Cells[0];
					break;
				}
			}


			// Partir de l'heure el plus tôt possible (15 minutes avant l'heure presente)
			dtNow = DateTime.Now;
			sNow = dtNow.Hour.ToString("00") + ":" + dtNow.Minute.ToString("00");
			sNow = GetTime15("-", sNow);

			// Positionnement initial du DataGrid à l'heure presente
			int iLoop;
			for (iLoop = grd_Planning.CurrentCell.RowIndex; iLoop < grd_Planning.Rows.Count; iLoop++) {
				s = grd_Planning.Rows[iLoop].Cells[0].Tag.ToString();
				if (s == sNow) {
					// Sélectionner la ligne courante
					grd_Planning.CurrentCell = grd_Planning.Rows[iLoop].Cells[0];
					break;
				}
			}

			grd_Planning.Select();
		}


		// Continuer la recherche d'une rangée où l'heure est libre
		private void FindFree()
		{
			int iCurrRow = grd_Planning.CurrentRow.Index + 1;

			// Déterminer le nombre total de ligne du rangées Frozen dans le DataGrid
			iFrozen = 0;
			int iLoop;
			for (iLoop = 0; iLoop < grd_Planning.Rows.Count; iLoop++) {
				if (grd_Planning.Rows[iLoop].Frozen == false) {
					break;
				}
				iFrozen = iFrozen + 1;
			}

			// Rechercher une rangée où la couleur est non significative (Free) quart d'heure
			bool bFindFree = false;
			for (int i = iCurrRow; i < grd_Planning.Rows.Count; i++) {
				// A quarter counts as free only when both busy colors are absent from column 0,
				// and banner rows never count. The search only moves downward from the row after
				// the current one and stops silently at the end.
				bFindFree = grd_Planning.Rows[i].Frozen == false && grd_Planning.Rows[i].Cells[0].Style.BackColor != lbl_Buzy.BackColor && grd_Planning.Rows[i].Cells[0].Style.ForeColor != lbl_Buzy.ForeColor;
				if (bFindFree == true) {
					try {
						// The view scrolls to one row above the hit so the preceding quarter stays
						// visible. It never scrolls above the first time row, which keeps the
						// target off the banner rows. If the scroll throws, the search moves on to
						// the next candidate.
						grd_Planning.FirstDisplayedScrollingRowIndex = (i > iFrozen ? i - 1 : i);
						// Dé-sélectionner les lignes
						grd_Planning.ClearSelection();

						// Sélectionner la ligne courante
						grd_Planning.CurrentCell = grd_Planning.Rows[i].Cells[0];
					} catch (Exception) {
						continue;
					}

					break;
				}
			}
		}


		// Continuer la recherche d'une rangée où l'heure n'est pas libre
		private void FindBuzy()
		{
			int iCurrRow = grd_Planning.CurrentRow.Index + 1;

			// Rechercher une rangée où la couleur est significative (Buzy) quart d'heure
			bool bFindBuzy = false;
			for (int i = iCurrRow; i < grd_Planning.Rows.Count; i++) {
				// Banner rows keep the default column-0 colors, so only time rows can match. This
				// search also runs downward only. As in FindFree, the view never scrolls to a banner
				// row, which cannot be the first displayed one.
				bFindBuzy = grd_Planning.Rows[i].Cells[0].Style.BackColor == lbl_Buzy.BackColor && grd_Planning.Rows[i].Cells[0].Style.ForeColor == lbl_Buzy.ForeColor;
				if (bFindBuzy == true) {
					grd_Planning.FirstDisplayedScrollingRowIndex = (i > 0 && grd_Planning.Rows[i - 1].Frozen == false ? i - 1 : i);
					// Dé-sélectionner les lignes
					grd_Planning.ClearSelection();

					// Sélectionner la ligne courante
					grd_Planning.CurrentCell = grd_Planning.Rows[i].Cells[0];

					return;
				}
			}
		}


		// Ajouter un rendez-vous à la journée (via grd_Plannin de la journée)
		private void cmnu_Planning_Ajouter_Click(object sender, EventArgs e)
		{
			// The range is the current row, widened to the lowest and highest selected row index.
			int i = grd_Planning.CurrentRow.Index;
			Globals.My.Planning_Selection.RowStart = i;
			Globals.My.Planning_Selection.TimeStart = grd_Planning.CurrentRow.Cells[0].Tag.ToString();

			Globals.My.Planning_Selection.RowEnd = i;
			Globals.My.Planning_Selection.TimeEnd = grd_Planning.CurrentRow.Cells[0].Tag.ToString();

			for (i = 0; i < grd_Planning.SelectedRows.Count; i++) {
				if (grd_Planning.SelectedRows[i].Index < Globals.My.Planning_Selection.RowStart) {
					Globals.My.Planning_Selection.RowStart = grd_Planning.SelectedRows[i].Index;
				}
				if (grd_Planning.SelectedRows[i].Index > Globals.My.Planning_Selection.RowEnd) {
					Globals.My.Planning_Selection.RowEnd = grd_Planning.SelectedRows[i].Index;
				}
			}
			// Ajouter 15 minutes à la dernière rangée sélectionnée, sauf derniere rangée
			if (Globals.My.Planning_Selection.RowEnd < grd_Planning.RowCount - 1) Globals.My.Planning_Selection.RowEnd += 1;

			// Example: with rows 09:00–09:45 selected, RowEnd moves to the 10:00 row, giving 09:00
			// to 10:00. On the 24:00 row the end stays "24:00".
			Globals.My.Planning_Selection.TimeStart = grd_Planning.Rows[Globals.My.Planning_Selection.RowStart].Cells[0].Tag.ToString();
			Globals.My.Planning_Selection.TimeEnd = grd_Planning.Rows[Globals.My.Planning_Selection.RowEnd].Cells[0].Tag.ToString();


			// Faire l'ajout d'un rendez-vous pour la plage horaire
			Globals.My.myDataEvénement.New_Event(Globals.My.iSelectedIndexCurrent);

			// New_Event reports through Globals.My.dialogResult. Only OK closes this form with
			// PLANNING-RELOAD; otherwise the form stays open unchanged.
			if (Globals.My.dialogResult == System.Windows.Forms.DialogResult.OK) {
				Globals.My.sCurrent_Action = "PLANNING-RELOAD";

				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		// Modifier un événement existant
		private void cmnu_Planning_Modifier_Click(object sender, EventArgs e)
		{
			if (!(grd_Planning.Rows[iCurrentMouseRow].Cells[iCurrentMouseColumn].Tag is Telmetec.OLEDB.cls_OLEDB.Struct_Event))
				return;
			Telmetec.OLEDB.cls_OLEDB.Struct_Event oEvent = (Telmetec.OLEDB.cls_OLEDB.Struct_Event)grd_Planning.Rows[iCurrentMouseRow].Cells[iCurrentMouseColumn].Tag;
			Globals.My.sCurrentSelectedKey = oEvent._SystemKey;

			var Outlook = false;
			var Birthday = false;
			if (Globals.My.myOleDB.Event_GetRecord_by_Key(Globals.My.sCurrentSelectedKey, out Telmetec.OLEDB.cls_OLEDB.myEvent)) {
				Birthday = Telmetec.OLEDB.cls_OLEDB.myEvent._Code == "B";
				Outlook = Telmetec.OLEDB.cls_OLEDB.myEvent._Outlook;
			}


			// Un événements provenant d'Outlook ne peut être modifié dans Calendar
			if (Outlook == true) {
				MessageBox.Show("Vous ne pouvez pas modifier un événement importé à partir d'Outlook.", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			} else if (Birthday == true) {
				// Dans ce cas, c'est sure il s'agit d"une journée (Code = "B")
				// On repart à toutes les données de la journée (simplement)
				DateTime day = Convert.ToDateTime(Telmetec.Dates.cls_Dates.Format_Date2String(Telmetec.OLEDB.cls_OLEDB.myEvent._DateStart, "DD-MMM-YYYY", false));

				// Avant de modifier la journée, il faut reccharger les données de la journée courrante pour la date modiifié
				Globals.My.myDrawDates.Draw_Dates_Weeks(day, 1);     // on reccharge le planning de l'année en première passe (Important...)
			}

			// Permet la modification d'un événement à partir du Planning
			Globals.My.myDataEvénement.Edit_Event(Globals.My.sCurrentSelectedKey, Globals.My.iSelectedIndexCurrent);
			if (Globals.My.dialogResult == System.Windows.Forms.DialogResult.OK) {
				Globals.My.sCurrent_Action = "PLANNING-RELOAD";
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		// Afficher le jour actuel (ici)
		private void xbtn_Action_Click(object sender, EventArgs e)
		{
			// Prendre la journée d'aujourd'hui
			Globals.My.sCurrent_Action = "PLANNING-DAY-TODAY";

			this.DialogResult = DialogResult.OK;
			this.Close();
		}


		// Aller au premier quart d'heure sans événement
		private void cmnu_Action_FindFree_Click(object sender, EventArgs e)
		{
			FindFree();
		}


		// Aller au premier quart d'heure avec événement
		private void cmnu_Action_FindBuzy_Click(object sender, EventArgs e)
		{
			FindBuzy();
		}

		// Supprimer l'événement sélectionné (clic droit de la souris)
		private void cmnu_Planning_Supprimer_Click(object sender, EventArgs e)
		{
			if (!(grd_Planning.Rows[iCurrentMouseRow].Cells[iCurrentMouseColumn].Tag is Telmetec.OLEDB.cls_OLEDB.Struct_Event))
				return;
			Telmetec.OLEDB.cls_OLEDB.Struct_Event oEvent = (Telmetec.OLEDB.cls_OLEDB.Struct_Event)grd_Planning.Rows[iCurrentMouseRow].Cells[iCurrentMouseColumn].Tag;
			Globals.My.sCurrentSelectedKey = oEvent._SystemKey;

			Globals.My.myDataEvénement.Delete_Event(Globals.My.sCurrentSelectedKey);

			// Rafraîchir le tableau du jour car l'événement à été supprimé
			if (Globals.My.dialogResult == System.Windows.Forms.DialogResult.OK) {
				// Avant de modifier la journée, il faut reccharger les données de la journée courrante pour la date modiifié
				Globals.My.myDrawDates.Draw_Dates_Weeks(Globals.My.dtCurrentSelectedDate, -Globals.My.iSelectedIndexCurrent);        // on reccharge le planning de l'année en première passe (Important...)

				Globals.My.sCurrent_Action = "PLANNING-RELOAD";         // on recharge la journée

				DialogResult = DialogResult.OK;
				this.Close();
			}

		}
		#endregion

		#region Code généré par le concepteur
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_Planning));
			grd_Planning = new DataGridView();
			btn_Cancel = new Button();
			btn_Day_Before = new Button();
			btn_Day_After = new Button();
			lbl_Buzy = new Label();
			tipInfo = new ToolTip(components);
			cmnu_Planning = new ContextMenuStrip(components);
			cmnu_Planning_Ajouter = new ToolStripMenuItem();
			cmnu_Planning_Modifier = new ToolStripMenuItem();
			cmnu_Planning_Supprimer = new ToolStripMenuItem();
			cmnu_Button = new ContextMenuStrip(components);
			cmnu_Action_FindFree = new ToolStripMenuItem();
			cmnu_Action_FindBuzy = new ToolStripMenuItem();
			xpa_Date = new Telmetec.xControls.xPanel();
			xbtn_Action = new Telmetec.xControls.xSplitButton();
			Heures = new DataGridViewTextBoxColumn();
			RV1 = new DataGridViewTextBoxColumn();
			Separ1 = new DataGridViewTextBoxColumn();
			((ISupportInitialize)grd_Planning).BeginInit();
			cmnu_Planning.SuspendLayout();
			cmnu_Button.SuspendLayout();
			this.SuspendLayout();
			// 
			// grd_Planning
			// 
			grd_Planning.AllowUserToAddRows = false;
			grd_Planning.AllowUserToDeleteRows = false;
			grd_Planning.AllowUserToResizeColumns = false;
			grd_Planning.AllowUserToResizeRows = false;
			grd_Planning.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grd_Planning.BorderStyle = BorderStyle.Fixed3D;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = SystemColors.Control;
			headerStyle.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			grd_Planning.ColumnHeadersDefaultCellStyle = headerStyle;
			grd_Planning.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grd_Planning.Columns.AddRange(new DataGridViewColumn[] { Heures, RV1, Separ1 });
			grd_Planning.EditMode = DataGridViewEditMode.EditProgrammatically;
			grd_Planning.Location = new Point(12, 63);
			grd_Planning.Name = "grd_Planning";
			grd_Planning.ReadOnly = true;
			grd_Planning.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			grd_Planning.RowTemplate.Height = 24;
			grd_Planning.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grd_Planning.ShowCellErrors = false;
			grd_Planning.ShowEditingIcon = false;
			grd_Planning.ShowRowErrors = false;
			grd_Planning.Size = new Size(832, 487);
			grd_Planning.TabIndex = 2;
			// 
			// btn_Cancel
			// 
			btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btn_Cancel.BackColor = SystemColors.Control;
			btn_Cancel.FlatStyle = FlatStyle.System;
			btn_Cancel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btn_Cancel.ForeColor = SystemColors.ControlText;
			btn_Cancel.Location = new Point(711, 555);
			btn_Cancel.Margin = new Padding(3, 2, 3, 2);
			btn_Cancel.Name = "btn_Cancel";
			btn_Cancel.Size = new Size(133, 34);
			btn_Cancel.TabIndex = 6;
			btn_Cancel.Text = "&Fermer";
			btn_Cancel.UseVisualStyleBackColor = false;
			btn_Cancel.Click += btn_Cancel_Click;
			// 
			// btn_Day_Before
			// 
			btn_Day_Before.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btn_Day_Before.BackColor = SystemColors.Control;
			btn_Day_Before.FlatStyle = FlatStyle.System;
			btn_Day_Before.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btn_Day_Before.ForeColor = SystemColors.ControlText;
			btn_Day_Before.Location = new Point(12, 555);
			btn_Day_Before.Margin = new Padding(3, 2, 3, 2);
			btn_Day_Before.Name = "btn_Day_Before";
			btn_Day_Before.Size = new Size(50, 34);
			btn_Day_Before.TabIndex = 3;
			btn_Day_Before.Text = "<<";
			tipInfo.SetToolTip(btn_Day_Before, " Affiche le jour précédent ");
			btn_Day_Before.UseVisualStyleBackColor = false;
			btn_Day_Before.Click += btn_Day_Before_Click;
			// 
			// btn_Day_After
			// 
			btn_Day_After.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btn_Day_After.BackColor = SystemColors.Control;
			btn_Day_After.FlatStyle = FlatStyle.System;
			btn_Day_After.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btn_Day_After.ForeColor = SystemColors.ControlText;
			btn_Day_After.Location = new Point(207, 555);
			btn_Day_After.Margin = new Padding(3, 2, 3, 2);
			btn_Day_After.Name = "btn_Day_After";
			btn_Day_After.Size = new Size(50, 34);
			btn_Day_After.TabIndex = 4;
			btn_Day_After.Text = ">>";
			tipInfo.SetToolTip(btn_Day_After, " Affiche le jour suivant ");
			btn_Day_After.UseVisualStyleBackColor = false;
			btn_Day_After.Click += btn_Day_After_Click;
			// 
			// lbl_Buzy
			// 
			lbl_Buzy.AutoSize = true;
			lbl_Buzy.BackColor = Color.LightGray;
			lbl_Buzy.Enabled = false;
			lbl_Buzy.ForeColor = Color.Red;
			lbl_Buzy.Location = new Point(470, 565);
			lbl_Buzy.Name = "lbl_Buzy";
			lbl_Buzy.Size = new Size(61, 17);
			lbl_Buzy.TabIndex = 0;
			lbl_Buzy.Text = "lbl_Buzy";
			lbl_Buzy.Visible = false;
			// 
			// cmnu_Planning
			// 
			cmnu_Planning.Items.AddRange(new ToolStripItem[] { cmnu_Planning_Ajouter, cmnu_Planning_Modifier, cmnu_Planning_Supprimer });
			cmnu_Planning.Name = "cmnu_Planning";
			cmnu_Planning.ShowImageMargin = false;
			cmnu_Planning.Size = new Size(123, 76);
			// 
			// cmnu_Planning_Ajouter
			// 
			cmnu_Planning_Ajouter.Name = "cmnu_Planning_Ajouter";
			cmnu_Planning_Ajouter.Size = new Size(122, 24);
			cmnu_Planning_Ajouter.Text = "&Ajouter";
			cmnu_Planning_Ajouter.Click += cmnu_Planning_Ajouter_Click;
			// 
			// cmnu_Planning_Modifier
			// 
			cmnu_Planning_Modifier.Name = "cmnu_Planning_Modifier";
			cmnu_Planning_Modifier.Size = new Size(122, 24);
			cmnu_Planning_Modifier.Text = "&Modifier";
			cmnu_Planning_Modifier.Click += cmnu_Planning_Modifier_Click;
			// 
			// cmnu_Planning_Supprimer
			// 
			cmnu_Planning_Supprimer.Name = "cmnu_Planning_Supprimer";
			cmnu_Planning_Supprimer.Size = new Size(122, 24);
			cmnu_Planning_Supprimer.Text = "&Supprimer";
			cmnu_Planning_Supprimer.Click += cmnu_Planning_Supprimer_Click;
			// 
			// cmnu_Button
			// 
			cmnu_Button.Items.AddRange(new ToolStripItem[] { cmnu_Action_FindFree, cmnu_Action_FindBuzy });
			cmnu_Button.Name = "cmnu_Button";
			cmnu_Button.Size = new Size(187, 52);
			// 
			// cmnu_Action_FindFree
			// 
			cmnu_Action_FindFree.Name = "cmnu_Action_FindFree";
			cmnu_Action_FindFree.ShortcutKeyDisplayString = "F1";
			cmnu_Action_FindFree.Size = new Size(186, 24);
			cmnu_Action_FindFree.Text = "Plage &libre ?";
			cmnu_Action_FindFree.Click += cmnu_Action_FindFree_Click;
			// 
			// cmnu_Action_FindBuzy
			// 
			cmnu_Action_FindBuzy.Name = "cmnu_Action_FindBuzy";
			cmnu_Action_FindBuzy.ShortcutKeyDisplayString = "F2";
			cmnu_Action_FindBuzy.Size = new Size(186, 24);
			cmnu_Action_FindBuzy.Text = "&Evénement ?";
			cmnu_Action_FindBuzy.Click += cmnu_Action_FindBuzy_Click;
			// 
			// xpa_Date
			// 
			xpa_Date._BackColor = Color.Red;
			xpa_Date._BackColorGradient = Color.Empty;
			xpa_Date._BorderColor = Color.Red;
			xpa_Date._BorderWidth = 1;
			xpa_Date._CornerRadius = 10;
			xpa_Date._GradientAdjustIndexDark = 0.5f;
			xpa_Date._GradientAdjustIndexLight = 0.5f;
			xpa_Date._Image = null;
			xpa_Date._ImageTooltip = null;
			xpa_Date.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			xpa_Date.BackColor = Color.Transparent;
			xpa_Date.Location = new Point(12, 11);
			xpa_Date.Name = "xpa_Date";
			xpa_Date.Size = new Size(832, 46);
			xpa_Date.TabIndex = 1;
			// 
			// xbtn_Action
			// 
			xbtn_Action._ArrowButtonWidth = 24;
			xbtn_Action._ArrowSize = 7;
			xbtn_Action._DropDownOpenForm = null;
			xbtn_Action._DropDownOpenMenu = cmnu_Button;
			xbtn_Action._OpenAlign = HorizontalAlignment.Left;
			xbtn_Action._TextAlign = ContentAlignment.MiddleLeft;
			xbtn_Action._TextColor = Color.Empty;
			xbtn_Action._TextFont = null;
			xbtn_Action.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			xbtn_Action.Location = new Point(68, 555);
			xbtn_Action.Name = "xbtn_Action";
			xbtn_Action.Padding = new Padding(7, 0, 0, 0);
			xbtn_Action.Size = new Size(133, 34);
			xbtn_Action.TabIndex = 4;
			xbtn_Action.Text = "Aujourd'hui";
			xbtn_Action.TextAlign = ContentAlignment.MiddleLeft;
			xbtn_Action.UseVisualStyleBackColor = true;
			xbtn_Action.Click += xbtn_Action_Click;
			// 
			// Heures
			// 
			Heures.Frozen = true;
			Heures.HeaderText = "HH";
			Heures.Name = "Heures";
			Heures.ReadOnly = true;
			Heures.Resizable = DataGridViewTriState.False;
			Heures.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// RV1
			// 
			RV1.HeaderText = "RV (1)";
			RV1.MinimumWidth = 300;
			RV1.Name = "RV1";
			RV1.ReadOnly = true;
			RV1.SortMode = DataGridViewColumnSortMode.NotSortable;
			RV1.Width = 300;
			// 
			// Separ1
			// 
			Separ1.HeaderText = "";
			Separ1.Name = "Separ1";
			Separ1.ReadOnly = true;
			Separ1.Resizable = DataGridViewTriState.False;
			Separ1.SortMode = DataGridViewColumnSortMode.NotSortable;
			Separ1.Width = 24;
			// 
			// frm_Planning
			// 
			this.AutoScaleDimensions = new SizeF(8f, 16f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(856, 600);
			this.ControlBox = false;
			this.Controls.Add(xpa_Date);
			this.Controls.Add(xbtn_Action);
			this.Controls.Add(lbl_Buzy);
			this.Controls.Add(btn_Day_After);
			this.Controls.Add(btn_Day_Before);
			this.Controls.Add(btn_Cancel);
			this.Controls.Add(grd_Planning);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.Name = "frm_Planning";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Planning du jour";
			this.Load += frm_Planning_Load;
			((ISupportInitialize)grd_Planning).EndInit();
			cmnu_Planning.ResumeLayout(false);
			cmnu_Button.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}


}
