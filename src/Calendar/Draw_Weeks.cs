/*
 * Builds and sizes the six-week month grid inside Globals.My.panViews. Draw_Weeks_Panels runs
 * first. It adds seven weekday header labels, then 42 day cells, each a date strip (xPanel) over
 * an items panel (xPanelDay), and appends them in order to Globals.My.listDays.
 * Display_Weeks_Panels later lays those 42 cells out again by index, either as six equal rows or
 * as two tall preview rows and two half rows. The header height is kept in a field between the two
 * calls, so both must run on the same instance, in that order.
 */
using System.Windows.Forms;
using System.Drawing;
using Telmetec;
using Plasmoid.Extensions;
using Telmetec.xControls;
namespace Calendar
{
	class Draw_Weeks
	{
		/// <summary>
		/// Height of the weekday header row, set from the first label built. Display_Weeks_Panels
		/// uses it, so it stays -1 until Draw_Weeks_Panels has run on this instance.
		/// </summary>
		int iHday = -1;
		/// <summary>
		/// Every cell gets a Tag equal to its index in listDays. Every cell shares the same mouse
		/// handlers from frmMain_Handler.
		/// </summary>
		public void Draw_Weeks_Panels()
		{

			int iTop, iLeft;
			int lWidth, i;
			xPanel myShapeDate;
			xPanelDay myShapeItems;
			Size myTextSize;
			string[] myArrayJours;

			int myDateHeight;
			Size mySize = Globals.My.panViews.ClientSize;
			lWidth = mySize.Width;
			// Seven columns share the client width with a margin before each one. For a width of
			// 750 and a margin of 5, each column is (745 / 7) - 5, which is 101 pixels.
			lWidth = (lWidth - Globals.My.Draw_Margin) / 7 - Globals.My.Draw_Margin;
			iTop = Globals.My.Draw_Margin;
			iLeft = Globals.My.Draw_Margin;
			myArrayJours = new string[] {
				"Lundi",
				"Mardi",
				"Mercredi",
				"Jeudi",
				"Vendredi",
				"Samedi",
				"Dimanche"
			};
			// Runs 7 times, once per weekday header; iLeft is the running left edge, advanced by the
			// width plus the 7-pixel gap.
			for (int jour = 0; jour <= 6; jour++)
			{

				Label myLabel = new Label();
				myLabel.AutoSize = false;
				myLabel.Top = 0;
				myLabel.Left = iLeft;
				myLabel.Width = lWidth;
				myLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				myLabel.TextAlign = ContentAlignment.MiddleCenter;
				myLabel.Font = new Font(Globals.My.frmMain.Font.Name, Globals.My.FontSize + 1f, FontStyle.Bold);
				myLabel.Text = myArrayJours[jour];
				// The label's graphics are used only to read font metrics. The header height is
				// the font height plus 4 pixels, and the using block disposes the graphics
				// afterwards.
				Graphics MyGraphics = myLabel.CreateGraphics();
				{
					using (MyGraphics)
					{
						FontMetrics FontM = MyGraphics.GetFontMetrics(myLabel.Font);
						myLabel.Height = FontM.Height + 4;
					}
				}
				myLabel.ForeColor = Color.Black;
				myLabel.BackColor = Color.LightGray;
				// The header height is captured only once, from Monday's label. All labels use the
				// same font, so they share that height.
				if (iHday == -1)
					iHday = myLabel.Height;
				myLabel.AutoSize = false;
				Globals.My.panViews.Controls.Add(myLabel);

				iLeft = iLeft + myLabel.Width + Globals.My.Draw_Margin;
			}
			// iTop is the running top of each week row and starts just under the header row.
			iTop = Globals.My.Draw_Margin + iHday;
			i = 0;
			myDateHeight = -1;
			// Six rows of seven cells give indexes 0 to 41 in listDays. Display_Weeks_Panels and
			// the date drawing rely on that order.
			for (int semaine = 1; semaine <= 6; semaine++)
			{
				// One Struct_Day is created per row. Its shape fields are overwritten for each day
				// before the entry is appended.
				Globals.My.structDay = new Globals.My.Struct_Day();
				iLeft = Globals.My.Draw_Margin;
				for (int jour = 1; jour <= 7; jour++)
				{
					//panDate
					myShapeDate = new xPanel();
					myShapeItems = new xPanelDay();

					myShapeDate.Top = iTop;
					myShapeDate.Left = iLeft;
					myShapeDate.Width = lWidth;
					myShapeDate._CornerIsTopLeft = true;
					myShapeDate._CornerIsTopRight = true;
					myShapeDate._CornerIsBottomLeft = true;
					myShapeDate._CornerIsBottomRight = true;
					myShapeDate._CornerRadius = 20;
					myShapeDate._BorderWidth = 1;
					myShapeDate._BackColorUseGradient = false;
					myShapeDate._Labels.Clear();
					myShapeDate._Labels.Add(new xPanel.xPanelLabels());
					myShapeDate._Labels[0]._Font = new Font(Globals.My.frmMain.Font.Name, Globals.My.FontSize, FontStyle.Regular);
					myShapeDate._Labels[0]._TextAlign = ContentAlignment.MiddleCenter;
					myShapeDate._ShapeType = xPanel.ENUM_TypeShape.FullShape;
					// The Tag holds the running cell index, which the shared mouse handlers
					// receive through the sender control.
					myShapeDate.Tag = i;

					// The date strip height is measured once, on the sample text "12/12", and
					// reused for all 42 cells.
					if (myDateHeight == -1)
					{
						myTextSize = myShapeDate._GetTextSize("12/12", myShapeDate._Labels[0]._Font);
						myDateHeight = myTextSize.Height;
					}
					myShapeDate._Labels[0]._Text = "";
					myShapeDate.Height = myDateHeight;

					//panItems
					myShapeItems.Top = iTop + myShapeDate.Height - 5;
					myShapeItems.Left = iLeft;
					// The items panel starts 5 pixels above the bottom of the date strip, so the
					// two overlap. Its height splits the panel height, minus the header, the strip
					// and a fixed 42, over six rows, less 5.
					myShapeItems.Height = (Globals.My.panViews.Height - myShapeDate.Height - iHday - 42) / 6 - 5;
					myShapeItems._CornerRadius = 20;
					myShapeItems._CornerIsTopLeft = Globals.My.Option_View_Style_BorduresArrondies;
					myShapeItems._CornerIsTopRight = Globals.My.Option_View_Style_BorduresArrondies;
					myShapeItems._CornerIsBottomLeft = Globals.My.Option_View_Style_BorduresArrondies;
					myShapeItems._CornerIsBottomRight = Globals.My.Option_View_Style_BorduresArrondies;
					myShapeItems.Width = lWidth;
					myShapeItems._ShapeType = xPanel.ENUM_TypeShape.FullShape;
					myShapeItems._TextFont = new Font(Globals.My.frmMain.Font.Name, Globals.My.FontSize, FontStyle.Regular);
					myShapeItems._TextAlign = ContentAlignment.TopCenter;
					myShapeItems._TextColor = Color.Black;
					myShapeItems._TextBackColor = Color.WhiteSmoke;
					myShapeItems._TextPadding = 4;
					myShapeItems._AM_PM_DecalText = true;
					myShapeItems._AM_PM_Padding = 1;
					myShapeItems.Tag = i;

					Globals.My.structDay.myShapeDate = myShapeDate;
					Globals.My.structDay.myShapeItems = myShapeItems;

					Globals.My.panViews.Controls.Add(myShapeDate);
					Globals.My.panViews.Controls.Add(myShapeItems);

					// Mouse-up and double-click go to the same handlers from the date strip, the
					// items panel and the items panel's image, so a click anywhere in a cell is
					// handled one way.
					myShapeDate.MouseUp += Globals.My.frmMain_Handler.Item_MouseUp;
					myShapeDate.MouseDoubleClick += Globals.My.frmMain_Handler.Item_MouseDoubleClick;

					myShapeItems.MouseUp += Globals.My.frmMain_Handler.Item_MouseUp;
					myShapeItems.MouseDoubleClick += Globals.My.frmMain_Handler.Item_MouseDoubleClick;
					myShapeItems._ImageMouseUp += Globals.My.frmMain_Handler.Item_MouseUp;
					myShapeItems._ImageMouseDoubleClick += Globals.My.frmMain_Handler.Item_MouseDoubleClick;

					Globals.My.listDays.Add(Globals.My.structDay);

					iLeft = iLeft + myShapeItems.Width + Globals.My.Draw_Margin;
					i = i + 1;
				}
				// The next row starts below the last cell's strip and items, plus the margin. That
				// overlaps the rows by the 5 pixels the items panel was raised.
				iTop = iTop + Globals.My.listDays[i - 1].myShapeDate.Height + Globals.My.listDays[i - 1].myShapeItems.Height + Globals.My.Draw_Margin;
			}
		}


		/// <summary>
		/// Assumes 42 cells exist in listDays and that iHday has been set by Draw_Weeks_Panels.
		/// Week one's date strips keep their existing Top. Each later row is placed below the row
		/// seven indexes earlier, plus the margin.
		/// </summary>
		public void Display_Weeks_Panels()
		{
			int iDayEnd, iRowHeight, iHalfRowHeight;
			Globals.My.Struct_Day myDay;

			Size myTextSize;
			// The strip height comes from the first cell's current label. When that label is
			// blank, the sample "31/12" is measured instead and the label is left empty.
			if (string.IsNullOrWhiteSpace(Globals.My.listDays[0].myShapeDate._Labels[0]._Text))
			{
				myTextSize = Globals.My.listDays[0].myShapeDate._GetTextSize("31/12", Globals.My.listDays[0].myShapeDate._Labels[0]._Font);
				Globals.My.listDays[0].myShapeDate._Labels[0]._Text = "";
			}
			else
			{
				myTextSize = Globals.My.listDays[0].myShapeDate._GetTextSize(Globals.My.listDays[0].myShapeDate._Labels[0]._Text, Globals.My.listDays[0].myShapeDate._Labels[0]._Font);
			}
			// A zero measured height falls back to Shape_Height. Either way 2 pixels are added.
			if (myTextSize.Height == 0)
				myTextSize.Height = Globals.My.Shape_Height;
			myTextSize.Height = myTextSize.Height + 2;

			//coins arrondis
			for (int iDay = 0; iDay < 42; iDay++)
			{
				// Applies the current rounded-border option to every items panel, so a change to
				// that option shows on the next layout.
				Globals.My.listDays[iDay].myShapeItems._CornerIsTopLeft = Globals.My.Option_View_Style_BorduresArrondies;
				Globals.My.listDays[iDay].myShapeItems._CornerIsTopRight = Globals.My.Option_View_Style_BorduresArrondies;
				Globals.My.listDays[iDay].myShapeItems._CornerIsBottomLeft = Globals.My.Option_View_Style_BorduresArrondies;
				Globals.My.listDays[iDay].myShapeItems._CornerIsBottomRight = Globals.My.Option_View_Style_BorduresArrondies;
			}

			// In preview mode three row heights share the panel. For a panel 600 pixels high with
			// a 20-pixel header, iRowHeight is (600 - 20 - 28) / 3, which is 184, and each half
			// row is 92.
			if (Globals.My.Option_View_Preview2Weeks == true)
			{
				//2 semaines Aperçu + 2 semaines normales
				iRowHeight = (Globals.My.panViews.Height - iHday - 28) / 3;
				iHalfRowHeight = iRowHeight / 2;
				//première semaine en Aperçu
				iDayEnd = 7;
				// Unlike the first layout, the items panel here starts exactly at the bottom of
				// its date strip.
				for (int iDay = 0; iDay < iDayEnd; iDay++)
				{
					Globals.My.listDays[iDay].myShapeDate.Height = myTextSize.Height;
					Globals.My.listDays[iDay].myShapeItems.Height = iRowHeight - myTextSize.Height;
					Globals.My.listDays[iDay].myShapeItems.Top = Globals.My.listDays[iDay].myShapeDate.Top + Globals.My.listDays[iDay].myShapeDate.Height;
					myDay = Globals.My.listDays[iDay];
					myDay.myViewMode = Globals.My.View_Mode.Aperçu;
					Globals.My.listDays[iDay] = myDay;
				}
				//deuxième semaine en Aperçu
				iDayEnd = 14;
				for (int iDay = 7; iDay < iDayEnd; iDay++)
				{
					Globals.My.listDays[iDay].myShapeDate.Height = myTextSize.Height;
					Globals.My.listDays[iDay].myShapeItems.Height = iRowHeight - myTextSize.Height;
					// Stacks each cell under the cell seven indexes earlier, which is the same
					// weekday in the row above.
					Globals.My.listDays[iDay].myShapeDate.Top = Globals.My.listDays[iDay - 7].myShapeItems.Top + Globals.My.listDays[iDay - 7].myShapeItems.Height + Globals.My.Draw_Margin;
					Globals.My.listDays[iDay].myShapeItems.Top = Globals.My.listDays[iDay].myShapeDate.Top + Globals.My.listDays[iDay].myShapeDate.Height;
					myDay = Globals.My.listDays[iDay];
					myDay.myViewMode = Globals.My.View_Mode.Aperçu;
					Globals.My.listDays[iDay] = myDay;
				}
				//3eme et 4eme semaine normales
				iDayEnd = 28;
				for (int iDay = 14; iDay < iDayEnd; iDay++)
				{
					Globals.My.listDays[iDay].myShapeDate.Height = myTextSize.Height;
					// Weeks three and four get half a row each, so together they take the height
					// of one preview row.
					Globals.My.listDays[iDay].myShapeItems.Height = iHalfRowHeight - myTextSize.Height;
					Globals.My.listDays[iDay].myShapeDate.Top = Globals.My.listDays[iDay - 7].myShapeItems.Top + Globals.My.listDays[iDay - 7].myShapeItems.Height + Globals.My.Draw_Margin;
					Globals.My.listDays[iDay].myShapeItems.Top = Globals.My.listDays[iDay].myShapeDate.Top + Globals.My.listDays[iDay].myShapeDate.Height;
					myDay = Globals.My.listDays[iDay];
					myDay.myViewMode = Globals.My.View_Mode.Normal;
					Globals.My.listDays[iDay] = myDay;
				}
				//5ème et 6ème semaine cachées
				iDayEnd = 42;
				for (int iDay = 28; iDay < 42; iDay++)
				{
					// Weeks five and six are hidden in preview mode. The normal layout below shows
					// them again.
					Globals.My.listDays[iDay].myShapeDate.Hide();
					Globals.My.listDays[iDay].myShapeItems.Hide();
					myDay = Globals.My.listDays[iDay];
					myDay.myViewMode = Globals.My.View_Mode.Normal;
					Globals.My.listDays[iDay] = myDay;
				}
				return;
			}
			//toutes les semaines normales
			iRowHeight = (Globals.My.panViews.Height - iHday - 49) / 6;

			//première semaine
			iDayEnd = 7;
			// Without preview, six equal rows share the panel height minus the header and a fixed
			// 49 pixels, and every cell is in Normal mode.
			for (int iDay = 0; iDay < iDayEnd; iDay++)
			{
				Globals.My.listDays[iDay].myShapeDate.Height = myTextSize.Height;
				Globals.My.listDays[iDay].myShapeItems.Height = iRowHeight - myTextSize.Height;
				Globals.My.listDays[iDay].myShapeItems.Top = Globals.My.listDays[iDay].myShapeDate.Top + Globals.My.listDays[iDay].myShapeDate.Height;
				myDay = Globals.My.listDays[iDay];
				myDay.myViewMode = Globals.My.View_Mode.Normal;
				Globals.My.listDays[iDay] = myDay;
			}
			//deuxième semaine
			iDayEnd = 14;
			for (int iDay = 7; iDay < iDayEnd; iDay++)
			{
				Globals.My.listDays[iDay].myShapeDate.Height = myTextSize.Height;
				Globals.My.listDays[iDay].myShapeItems.Height = iRowHeight - myTextSize.Height;
				Globals.My.listDays[iDay].myShapeDate.Top = Globals.My.listDays[iDay - 7].myShapeItems.Top + Globals.My.listDays[iDay - 7].myShapeItems.Height + Globals.My.Draw_Margin;
				Globals.My.listDays[iDay].myShapeItems.Top = Globals.My.listDays[iDay].myShapeDate.Top + Globals.My.listDays[iDay].myShapeDate.Height;
				myDay = Globals.My.listDays[iDay];
				myDay.myViewMode = Globals.My.View_Mode.Normal;
				Globals.My.listDays[iDay] = myDay;
			}
			//3ème et 4ème semaine
			iDayEnd = 28;
			for (int iDay = 14; iDay < iDayEnd; iDay++)
			{
				Globals.My.listDays[iDay].myShapeDate.Height = myTextSize.Height;
				Globals.My.listDays[iDay].myShapeItems.Height = iRowHeight - myTextSize.Height;
				Globals.My.listDays[iDay].myShapeDate.Top = Globals.My.listDays[iDay - 7].myShapeItems.Top + Globals.My.listDays[iDay - 7].myShapeItems.Height + Globals.My.Draw_Margin;
				Globals.My.listDays[iDay].myShapeItems.Top = Globals.My.listDays[iDay].myShapeDate.Top + Globals.My.listDays[iDay].myShapeDate.Height;
				myDay = Globals.My.listDays[iDay];
				myDay.myViewMode = Globals.My.View_Mode.Normal;
				Globals.My.listDays[iDay] = myDay;
			}
			//Afficher les semaines 5 et 6
			iDayEnd = 42;
			for (int iDay = 28; iDay < 42; iDay++)
			{
				Globals.My.listDays[iDay].myShapeDate.Height = myTextSize.Height;
				Globals.My.listDays[iDay].myShapeItems.Height = iRowHeight - myTextSize.Height;
				Globals.My.listDays[iDay].myShapeDate.Top = Globals.My.listDays[iDay - 7].myShapeItems.Top + Globals.My.listDays[iDay - 7].myShapeItems.Height + Globals.My.Draw_Margin;
				Globals.My.listDays[iDay].myShapeItems.Top = Globals.My.listDays[iDay].myShapeDate.Top + Globals.My.listDays[iDay].myShapeDate.Height;
				// Shows the last two weeks again in case an earlier preview layout had hidden
				// them.
				Globals.My.listDays[iDay].myShapeDate.Show();
				Globals.My.listDays[iDay].myShapeItems.Show();
				myDay = Globals.My.listDays[iDay];
				myDay.myViewMode = Globals.My.View_Mode.Normal;
				Globals.My.listDays[iDay] = myDay;
			}
		}
	}
}
