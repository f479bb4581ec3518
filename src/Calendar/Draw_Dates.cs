/*
 * Lays out dates, holidays, day images and colours on the day cells in Globals.My.listDays for the
 * period that holds a given date. The caller picks the first cell's date through the week index,
 * and the method then walks the cells in order, giving each the next day. It reads the days-off
 * and day-image lists from the database once, then matches every cell's date against them. The
 * shared list entries are changed in place. The first and last dates shown are stored in
 * Globals.My. After that, the current day is selected and Draw_Dates_Items redraws the cell
 * contents, so both see the new dates.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;
using Telmetec;
using Plasmoid.Extensions;
using Telmetec.xControls;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Telmetec.Dates;
using Telmetec.OLEDB;
using Telmetec.Images;
namespace Calendar
{
	/// <summary>
	/// Stateless drawer. All the state it reads and writes lives in Globals.My.
	/// </summary>
	class Draw_Dates
	{
		/// <summary>
		/// this_WeekIndex above zero puts this_Date in that week row, counting from 1, with rows
		/// starting on Monday. Zero or below makes the grid start -this_WeekIndex days before
		/// this_Date, with no Monday alignment.
		/// </summary>
		public void Draw_Dates_Weeks(DateTime this_Date, int this_WeekIndex = 1)
		{
			// The memo box gets the base font size plus one point. The journal box gets the base
			// size.
			Globals.My.myTabTextes.TabPages["tap_Memo"].Controls["txt_Memo"].Font = new Font(Globals.My.frmMain.Font.Name, Globals.My.FontSize + 1f, FontStyle.Regular);

			// The journal text box lives on a separate tab control when myTabJournal exists, and
			// on the shared text tabs otherwise.
			if (Globals.My.myTabJournal is null)
			{
				Globals.My.myTabTextes.TabPages["tap_Journal"].Controls["txt_Journal"].Font = new Font(Globals.My.frmMain.Font.Name, Globals.My.FontSize, FontStyle.Regular);
			}
			else
			{
				Globals.My.myTabJournal.TabPages["tap_Journal"].Controls["txt_Journal"].Font = new Font(Globals.My.frmMain.Font.Name, Globals.My.FontSize, FontStyle.Regular);
			}

			DayOfWeek firstDayOfWeek = DayOfWeek.Monday;
			DateTime tmpDate;

			string tmpDay;
			int currentMonth;
			int currentDay = -1;
			bool bFériéAnnuel, bFériéPonctuel, bJourImage;
			IList<cls_OLEDB.Struct_DayOff> listDayOff;
			IList<cls_OLEDB.Struct_DayImage> listDayImage;

			// A failed read is replaced by an empty list and a warning only while the database is
			// open. If it fails while closed, the out value is kept as is, which is why the
			// lookups below check for null.
			if (!Globals.My.myOleDB.Event_GetRecords_DaysOff(out listDayOff) && Globals.My.myOleDB.IsOpenDB)
			{
				listDayOff = new List<cls_OLEDB.Struct_DayOff>();
				MessageBox.Show("Une erreur est survenue lors de la sélection des jours de congé", Globals.My.App.Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			if (!Globals.My.myOleDB.DaysImage_GetRecords(out listDayImage) && Globals.My.myOleDB.IsOpenDB)
			{
				listDayImage = new List<cls_OLEDB.Struct_DayImage>();
				MessageBox.Show("Une erreur est survenue lors de la sélection des jours images", Globals.My.App.Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}


			Globals.My.mnucboFontSize.Text = Globals.My.FontSize.ToString();
			currentMonth = this_Date.Month;

			// With index 1 and a Wednesday this_Date, there is no week shift, and the loop steps
			// back two days to Monday. With index 2 it first goes back 7 days, then on to the
			// Monday before, so this_Date falls in the second row.
			tmpDate = this_Date;
			if (this_WeekIndex > 0)
			{
				tmpDate = tmpDate.AddDays((this_WeekIndex - 1) * -7);
				while (tmpDate.DayOfWeek != firstDayOfWeek)
				{
					tmpDate = tmpDate.AddDays(-1);
				}
			}
			else
			{
				// Steps back one day at a time, -this_WeekIndex times. Index -3 starts the grid
				// three days before this_Date, and index 0 starts on this_Date itself.
				for (int my_Day = -this_WeekIndex; my_Day >= 1; my_Day += -1)
				{
					tmpDate = tmpDate.AddDays(-1);
				}
			}

			// First date of the grid. The end date is stored after the loop.
			Globals.My.dtCurrentWeekDébut = tmpDate;

			for (int i = 0; i < Globals.My.listDays.Count; i++)
			{
				Globals.My.structDay = Globals.My.listDays[i];
				Globals.My.structDay.myDate = tmpDate;
				// A new ToolTip is built on every redraw. The previous one is disposed first so
				// old ones do not pile up on the date strip.
				if (Globals.My.listDays[i].myTip != null)
					Globals.My.listDays[i].myTip.Dispose();
				Globals.My.structDay.myTip = new ToolTip();
				Globals.My.structDay.myTip.IsBalloon = true;
				Globals.My.structDay.myTip.ToolTipIcon = ToolTipIcon.Info;
				Globals.My.structDay.myTip.ToolTipTitle = tmpDate.ToShortDateString();
				Globals.My.structDay.myTip.SetToolTip(Globals.My.listDays[i].myShapeDate, "(" + cls_Dates.Nom_du_Jour(tmpDate.DayOfWeek, false).ToLower() + ")");

				Globals.My.listDays[i] = Globals.My.structDay;

				// Remembers which cell shows this_Date. The value stays -1 if no cell does.
				if (DateTime.Compare(tmpDate.Date, this_Date.Date)==0)
				{
					currentDay = i;
				}

				//panDate
				tmpDay = tmpDate.Day.ToString();
				Globals.My.listDays[i].myShapeDate.NewLabel(true);
				{
					var shapeDate = Globals.My.listDays[i].myShapeDate;
					shapeDate._Labels[0]._TextAlign = ContentAlignment.BottomLeft;
					shapeDate._Labels[0]._WordWrap = false;

					// Days of this_Date's month are bold, with a blue theme or the today colours.
					// Days outside it are regular and black, with grey borders or Color_Today2 for
					// today. Today's cell always gets a 2-pixel items border.
					if (tmpDate.Month == currentMonth)
					{
						shapeDate._Labels[0]._Font = new Font(Globals.My.frmMain.Font.Name, Globals.My.FontSize, FontStyle.Bold);
						Globals.My.listDays[i].myShapeItems._BorderWidth = 1;
						if (DateTime.Compare(tmpDate.Date, DateTime.Now.Date)==0)
						{
							shapeDate._Labels[0]._ForeColor = Color.Yellow;
							shapeDate._BackColor = Globals.My.Color_Today;
							shapeDate._BorderColor = Globals.My.Color_Today;
							Globals.My.listDays[i].myShapeItems._BorderColor = Globals.My.Color_Today;
							Globals.My.listDays[i].myShapeItems._BorderWidth = 2;
						}
						else
						{
							shapeDate._Labels[0]._ForeColor = Color.Blue;
							shapeDate._BackColor = Color.LightBlue;
							shapeDate._BorderColor = Color.Blue;
							Globals.My.listDays[i].myShapeItems._BorderColor = Color.Blue;
							Globals.My.listDays[i].myShapeItems._BorderWidth = 1;
						}

					}
					else
					{
						// Days outside the current month also show their month number, for example
						// "30 / 4".
						tmpDay = tmpDay + " / " + tmpDate.Month.ToString();
						shapeDate._Labels[0]._Font = new Font(Globals.My.frmMain.Font.Name, Globals.My.FontSize, FontStyle.Regular);
						shapeDate._Labels[0]._ForeColor = Color.Black;
						Globals.My.listDays[i].myShapeItems._BorderWidth = 1;
						Globals.My.listDays[i].myShapeItems._BorderColor = Color.Gainsboro;
						if (DateTime.Compare(tmpDate.Date, DateTime.Now.Date)==0)
						{
							shapeDate._BackColor = Globals.My.Color_Today2;
							shapeDate._BorderColor = Globals.My.Color_Today2;
							Globals.My.listDays[i].myShapeItems._BorderColor = Globals.My.Color_Today2;
							Globals.My.listDays[i].myShapeItems._BorderWidth = 2;
						}
						else
						{
							shapeDate._BackColor = Color.LightBlue;
							shapeDate._BorderColor = Color.Gray;
							Globals.My.listDays[i].myShapeItems._BorderColor = Color.Gray;
						}
					}
				}
				// The image is cleared first, so a picture from the previous layout does not stay
				// on a date that has none.
				Globals.My.listDays[i].myShapeItems._Image = null;


				//Jours fériés
				string sJourFerié = "";
				bFériéAnnuel = false;
				bFériéPonctuel = false;
				IList<cls_OLEDB.Struct_DayOff> listDayOffTmp = new List<cls_OLEDB.Struct_DayOff>();
				IList<cls_OLEDB.Struct_DayOff> listDayOffTmp2 = new List<cls_OLEDB.Struct_DayOff>();
				// Holidays are stored under two key forms. Annual ones use "xxxx" plus MMDD, so 1
				// May is "xxxx0501". One-off ones use the four-digit year plus MMDD. Each key is
				// compared as a string with _YYYYMMDD.ToString().
				if (listDayOff != null)
				{
					//Jour annuel ?
					sJourFerié = "xxxx" + tmpDate.Month.ToString("00") + tmpDate.Day.ToString("00");
                    listDayOffTmp = listDayOff.Where(f => string.Compare(f._YYYYMMDD.ToString(), sJourFerié) == 0).ToList();
					//Jour ponctuel ?
					sJourFerié = tmpDate.Year.ToString("0000") + tmpDate.Month.ToString("00") + tmpDate.Day.ToString("00");
                    listDayOffTmp2 = listDayOff.Where(f => string.Compare(f._YYYYMMDD.ToString(), sJourFerié) == 0).ToList();
				}
				// A date counts as a holiday only when exactly one record matches. Zero matches,
				// or duplicate records, leave the flag false.
				bFériéAnnuel = listDayOffTmp.Count == 1;
				bFériéPonctuel = listDayOffTmp2.Count == 1;

				bJourImage = false;
				// Day images are keyed by MMDD only, so they repeat every year. As with holidays,
				// only a single matching record is used.
				string sJourImage = tmpDate.Month.ToString("00") + tmpDate.Day.ToString("00");
				IList<cls_OLEDB.Struct_DayImage> listDayImageTmp = new List<cls_OLEDB.Struct_DayImage>();
				if (listDayImage != null)
				{
                    listDayImageTmp = listDayImage.Where(f => string.Compare(f._MMDD.ToString(), sJourImage) == 0).ToList();
					bJourImage = listDayImageTmp.Count == 1;
				}


				// The gradient option sets the light and dark adjust indexes of the items panel.
				// None turns the gradient off.
				switch (Globals.My.Option_View_ColorsGradient)
				{
					case Globals.My.ENUM_ColorsGradient.None:
						{
							Globals.My.listDays[i].myShapeItems._BackColorUseGradient = false;
							break;
						}
					case Globals.My.ENUM_ColorsGradient.Light:
						{
							Globals.My.listDays[i].myShapeItems._BackColorUseGradient = true;
							Globals.My.listDays[i].myShapeItems._GradientAdjustIndexLight = 1f;
							Globals.My.listDays[i].myShapeItems._GradientAdjustIndexDark = -1f;
							break;
						}
					case Globals.My.ENUM_ColorsGradient.Normal:
						{
							Globals.My.listDays[i].myShapeItems._BackColorUseGradient = true;
							Globals.My.listDays[i].myShapeItems._GradientAdjustIndexLight = 0.5f;
							Globals.My.listDays[i].myShapeItems._GradientAdjustIndexDark = -1f;
							break;
						}
					case Globals.My.ENUM_ColorsGradient.Dark:
						{
							Globals.My.listDays[i].myShapeItems._BackColorUseGradient = true;
							Globals.My.listDays[i].myShapeItems._GradientAdjustIndexLight = 1f;
							Globals.My.listDays[i].myShapeItems._GradientAdjustIndexDark = -2f;
							break;
						}
				}

				Globals.My.listDays[i].myShapeItems._GradientUseAutoColor = true;
				// Saturdays, Sundays and both kinds of holiday get a pink background, RGB
				// 255,192,192. Other days get Color_NoneGray.
				if (tmpDate.DayOfWeek == DayOfWeek.Saturday || tmpDate.DayOfWeek == DayOfWeek.Sunday || bFériéAnnuel == true || bFériéPonctuel == true)
				{
					Globals.My.listDays[i].myShapeItems._BackColor = Color.FromArgb(255, 192, 192);
				}
				else
				{
					Globals.My.listDays[i].myShapeItems._BackColor = Globals.My.Color_NoneGray;
				}

				Globals.My.listDays[i].myShapeDate._Labels[0]._WordWrap = false;
				// If a date is both an annual and a one-off holiday, the annual label text is
				// used.
				if (bFériéAnnuel == true)
				{
					Globals.My.listDays[i].myShapeDate._Labels[0]._Text = " " + tmpDay + "  (" + listDayOffTmp[0]._Info + ")";
				}
				else if (bFériéPonctuel == true)
				{
					Globals.My.listDays[i].myShapeDate._Labels[0]._Text = " " + tmpDay + "  (" + listDayOffTmp2[0]._Info + ")";
				}
				else
				{
					Globals.My.listDays[i].myShapeDate._Labels[0]._Text = " " + tmpDay;
				}

				// The date strip is resized to fit its label, with the measured width rounded up
				// plus 2 pixels.
				SizeF dateTextSize = Globals.My.listDays[i].myShapeDate._GetTextSize(Globals.My.listDays[i].myShapeDate._Labels[0]._Text, Globals.My.listDays[i].myShapeDate._Labels[0]._Font);
				Globals.My.listDays[i].myShapeDate.Width = (int)Math.Ceiling(dateTextSize.Width) + 2;

				// Any exception while applying the image is swallowed. The cell then has no image,
				// since it was cleared above, but properties set before the failure stay.
				if (bJourImage == true && !string.IsNullOrWhiteSpace(listDayImageTmp[0]._Image))
				{
					try
					{
						try
						{
							// _ScaleFit is a percentage of the cell width. If it cannot be
							// converted to a 16-bit integer, 30 is used instead.
							Globals.My.listDays[i].myShapeItems._ImageSizeFit = Convert.ToInt16(listDayImageTmp[0]._ScaleFit);
						}
						catch(Exception)
						{
							Globals.My.listDays[i].myShapeItems._ImageSizeFit = 30;
						}
						// The special value "@ DATE", in any letter case, asks for an image drawn
						// from the date itself, with a font two points above the base size,
						// instead of a file.
						if (listDayImageTmp[0]._Image.ToUpper() == "@ DATE")
						{
							cls_ImageCalendar xImage = new cls_ImageCalendar(new Font(Globals.My.listDays[i].myShapeDate.Font.Name, Globals.My.FontSize + 2f));
							// Both sides use the cell width, so the image is square. A
							// 140-pixel-wide cell with a fit of 30 gives 42 by 42.
							int imageWidth = Globals.My.listDays[i].myShapeItems.Width * Globals.My.listDays[i].myShapeItems._ImageSizeFit / 100;
							int imageHeight = Globals.My.listDays[i].myShapeItems.Width * Globals.My.listDays[i].myShapeItems._ImageSizeFit / 100;
							Globals.My.listDays[i].myShapeItems._Image = xImage.GetImage(tmpDate, imageWidth, imageHeight);
						}
						else
						{
							// Other values name a file under the application's images folder.
							// Backslashes in the stored name are turned into the platform's
							// directory separator.
							Globals.My.listDays[i].myShapeItems._Image = Image.FromFile(Path.Combine(Globals.My.App.Path("images"), listDayImageTmp[0]._Image).Replace('\\', Path.DirectorySeparatorChar));
						}
						if (!string.IsNullOrWhiteSpace(listDayImageTmp[0]._Info))
						{
							Globals.My.listDays[i].myShapeItems._ImageTooltip = listDayImageTmp[0]._Info;
						}
						Globals.My.listDays[i].myShapeItems._ImagePadding = 5;
						Globals.My.listDays[i].myShapeItems._ImageSizeMode = xPanel.ENUM_SizeMode.Fit;
						// Maps the stored alignment name to ContentAlignment. Any unknown or empty
						// name falls back to BottomRight.
						switch (listDayImageTmp[0]._Alignment)
						{
							case "BottomCenter":
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.BottomCenter;
									break;
								}

							case "BottomLeft":
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.BottomLeft;
									break;
								}

							case "BottomRight":
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.BottomRight;
									break;
								}

							case "MiddleCenter":
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.MiddleCenter;
									break;
								}

							case "MiddleLeft":
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.MiddleLeft;
									break;
								}

							case "MiddleRight":
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.MiddleRight;
									break;
								}

							case "TopCenter":
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.TopCenter;
									break;
								}

							case "TopLeft":
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.TopLeft;
									break;
								}

							case "TopRight":
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.TopRight;
									break;
								}

							default:
								{
									Globals.My.listDays[i].myShapeItems._ImageAlign = ContentAlignment.BottomRight;
									break;
								}
						}
					}
					catch (Exception)
					{
					}
				}

				//suivant
				tmpDate = tmpDate.AddDays(1);
			}
			// tmpDate is one day past the last cell here, so one day is taken off to store the
			// last date shown.
			Globals.My.dtCurrentWeekFin = tmpDate.AddDays(-1);

			//sauvegarde des bordures
			for (int saveBorder = 0; saveBorder <= Globals.My.listDays.Count - 1; saveBorder++)
			{
				// Stores the border colour and width as drawn, so they can be put back after a
				// temporary highlight changes them.
				Globals.My.Struct_Day xDay = Globals.My.listDays[saveBorder];
				xDay.mySavedBorderColor = Globals.My.listDays[saveBorder].myShapeItems._BorderColor;
				xDay.mySavedBorderWidth = Globals.My.listDays[saveBorder].myShapeItems._BorderWidth;
				Globals.My.listDays[saveBorder] = xDay;
			}

			for (int i = 0; i <= Globals.My.listDays.Count - 1; i++)
			{
				// Clears the morning and afternoon colours on every cell before items are drawn
				// again.
				Globals.My.listDays[i].myShapeItems._BackColor_AM = default(Color);
				Globals.My.listDays[i].myShapeItems._BackColor_PM = default(Color);
			}

			// In offset mode the cell for this_Date is known directly. It is cell -this_WeekIndex,
			// because the grid started that many days earlier.
			if (this_WeekIndex < 0)
				currentDay = -this_WeekIndex;

			// Runs only after all cells hold their new dates, so the selection and the item
			// drawing match the grid.
			Globals.My.myCurrentDate.Select_Current_Day(currentDay);
			Globals.My.myDrawItems.Draw_Dates_Items();
		}

	}
}
