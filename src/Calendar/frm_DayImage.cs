/*
 * Lets the user choose an image for the month and day selected in the main form, either a file
 * from the application's "images" folder or a generated date picture, and set its alignment, zoom
 * percentage and info text before saving it as a day-image record. Loading fills the combo box,
 * then restores any single record stored under the "MMDD" key into the controls. Each control's
 * change handler pushes its value straight into the preview panel. OK deletes the first existing
 * record for the day and adds a new one built from the controls, reading the alignment back from
 * the preview panel. The main form's alarm timer is off from construction until the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Calendar
{
    public partial class frm_DayImage : Form
    {
        #region CONSTANTES

        /// <summary>
        /// Sentinel placed first in the combo box: selecting it previews a generated calendar
        /// picture of the selected date instead of a file, and it is saved as the image name like
        /// any file name.
        /// </summary>
        private const string cAction_Date = "@ Date";

        #endregion

        #region MODULE VARIABLES

        /// <summary>
        /// Records found for the selected day at load time; btn_Ok_Click deletes its first element
        /// before writing the new record.
        /// </summary>
        private IList<Telmetec.OLEDB.cls_OLEDB.Struct_DayImage> myDaysImages;
        /// <summary>
        /// Filled field by field in btn_Ok_Click and passed to DaysImage_AddRecord, only when an
        /// image is selected.
        /// </summary>
        private Telmetec.OLEDB.cls_OLEDB.Struct_DayImage MyDayImage;

        #endregion

        #region INITIALIZE FORM
        public frm_DayImage()
        {
            // Alarms stay paused while this dialog is open; this_FormClosed turns them back on.
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);
            InitializeComponent();
        }

        private void this_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.My.frmMain.Set_Timer_Alarmes();
        }

        private void frm_DayImage_Load(object sender, EventArgs e)
        {
            FormClosed += this_FormClosed;

            cbo_Image.Items.Clear();

            // Checking fires the CheckedChanged handler, so the preview gets an alignment even
            // when no record exists.
            opt_Alignment_BottomRight.Checked = true;

            sha_Preview._ImageSizeMode = Telmetec.xControls.xPanel.ENUM_SizeMode.Fit;
            sha_Preview._ImagePadding = 5;

            // The ValueChanged handler copies this default into the preview; the designer sets no
            // range, so the control keeps its default 0 to 100.
            nud_Zoom.Value = 30;

            // TYPE DE FICHIERS
            const string cExtensions = "/.png/.jpeg/.jpg" +
                                       "/.gif/.bmp/" +
                                       "";

            cbo_Image.Items.Add(cAction_Date);

            // The same folder is combined with the chosen name in cbo_Image_SelectedIndexChanged
            // to load the file.
            var images = new DirectoryInfo(Globals.My.App.Path("images"));
            foreach (FileInfo f in images.GetFiles("*.*"))
            {
                // Each extension is wrapped in slashes so only whole extensions match, and case is
                // ignored. A file without an extension, or named with a leading "_", never matches.
                if (cExtensions.IndexOf("/" + f.Extension.ToLower() + "/") > -1 && !f.Name.StartsWith("_"))
                    cbo_Image.Items.Add(f.Name);
            }

            // RECUPERE RECORD EN COURS
            DateTime dt = Globals.My.dtCurrentSelectedDate;
            // Year is dropped from the key, e.g. 5 March gives "0305", so a record applies to that
            // day every year; btn_Ok_Click builds the same key.
            string sDate = dt.Month.ToString("00") + dt.Day.ToString("00");

            if (!Globals.My.myOleDB.DaysImage_GetRecord_by_Date(sDate, out myDaysImages))
            {
                // An empty list keeps the Count tests below and in btn_Ok_Click working after a
                // failed read.
                myDaysImages = new List<Telmetec.OLEDB.cls_OLEDB.Struct_DayImage>();
                MessageBox.Show("Une erreur est survenue lors de la sélection du jour image", Globals.My.App.Name,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Zero or several records leave the defaults set above.
            if (myDaysImages != null && myDaysImages.Count == 1)
            {
                // FindString returns the first item starting with the stored name, ignoring case,
                // or -1 when the file is gone; setting SelectedIndex raises SelectedIndexChanged,
                // which loads the preview.
                Telmetec.OLEDB.cls_OLEDB.Struct_DayImage m = myDaysImages[0];

                // SELECTIONNE IMAGE
                cbo_Image.SelectedIndex = cbo_Image.FindString(m._Image);

                // POSITION DE L'IMAGE
                switch (m._Alignment)
                {
                    // Cases are ContentAlignment names, as written by btn_Ok_Click; an unknown
                    // value falls back to BottomRight.
                    case "BottomCenter":
                        opt_Alignment_BottomCenter.Checked = true;
                        break;
                    case "BottomLeft":
                        opt_Alignment_BottomLeft.Checked = true;
                        break;
                    case "BottomRight":
                        opt_Alignment_BottomRight.Checked = true;
                        break;
                    case "MiddleCenter":
                        opt_Alignment_MiddleCenter.Checked = true;
                        break;
                    case "MiddleLeft":
                        opt_Alignment_MiddleLeft.Checked = true;
                        break;
                    case "MiddleRight":
                        opt_Alignment_MiddleRight.Checked = true;
                        break;
                    case "TopCenter":
                        opt_Alignment_TopCenter.Checked = true;
                        break;
                    case "TopLeft":
                        opt_Alignment_TopLeft.Checked = true;
                        break;
                    case "TopRight":
                        opt_Alignment_TopRight.Checked = true;
                        break;
                    default:
                        opt_Alignment_BottomRight.Checked = true;
                        break;
                }

                // INFO
                txt_Info.Text = m._Info;

                // ZOOM
                if (string.IsNullOrWhiteSpace(m._ScaleFit))
                {
                    nud_Zoom.Value = 30;
                }
                else
                {
                    try
                    {
                        // Convert.ToInt16 throws on non-numeric text and Value throws outside 0 to
                        // 100, so "abc" or "250" both end at 30.
                        nud_Zoom.Value = Convert.ToInt16(m._ScaleFit);
                    }
                    catch (Exception)
                    {
                        nud_Zoom.Value = 30;
                    }
                }
            }

            // KeyPreview is set in the designer, so Escape reaches this handler even when a child
            // control has focus.
            KeyDown += frm_DayImage_KeyDown;

            // Makes the bottom margin equal the preview's left offset: at design size 419 + 34 +
            // 12 = 465 client pixels, plus the title bar and border height.
            Height = btn_Cancel.Top + btn_Cancel.Height + sha_Preview.Left + (Height - ClientSize.Height);
        }

        #endregion

        #region FORM EVENTS

        private void frm_DayImage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
                return;
            // Escape behaves exactly like the Cancel button, closing without saving.
            btn_Cancel_Click(sender, e);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Only resets the controls; a selection of -1 makes OK delete the day's record without
            // adding one.
            cbo_Image.SelectedIndex = -1;
            opt_Alignment_BottomRight.Checked = true;
            txt_Info.Text = "";
            nud_Zoom.Value = 30;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // RECUPERE RECORD EN COURS
            DateTime dt = Globals.My.dtCurrentSelectedDate;
            // Same key as in Load, so the record deleted and the one added share one date.
            string sDate = dt.Month.ToString("00") + dt.Day.ToString("00");

            // SUPPRIME EVENTUELLE IMAGE ET RECREE UNE NOUVELLE
            if (myDaysImages != null && myDaysImages.Count > 0 && !Globals.My.myOleDB.DaysImage_DeleteRecord(myDaysImages[0]))
            {
                myDaysImages = new List<Telmetec.OLEDB.cls_OLEDB.Struct_DayImage>();
                MessageBox.Show("Une erreur est survenue lors de la suppression du jour image", Globals.My.App.Name,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // With no image selected, OK ends after the delete above, removing the day image.
            if (cbo_Image.SelectedIndex != -1)
            {

                // MAJ
                MyDayImage._MMDD = sDate;
                MyDayImage._Info = txt_Info.Text;
                MyDayImage._Image = cbo_Image.SelectedItem.ToString();
                // With no decimal places this gives e.g. "30", which Convert.ToInt16 reads back in
                // Load.
                MyDayImage._ScaleFit = nud_Zoom.Value.ToString();
                // Taken from the preview, where the last CheckedChanged handler set it; the name
                // string matches the switch cases in Load.
                MyDayImage._Alignment = sha_Preview._ImageAlign.ToString();

                // ADD
                if (!Globals.My.myOleDB.DaysImage_AddRecord(MyDayImage))
                {
                    myDaysImages = new List<Telmetec.OLEDB.cls_OLEDB.Struct_DayImage>();
                    MessageBox.Show("Une erreur est survenue lors de l'ajout du jour image", Globals.My.App.Name,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // RECUPERE EVENTUELLE IMAGE
                if (!Globals.My.myOleDB.DaysImage_GetRecord_by_Date(sDate, out myDaysImages))
                {
                    myDaysImages = new List<Telmetec.OLEDB.cls_OLEDB.Struct_DayImage>();
                    MessageBox.Show("Une erreur est survenue lors de la sélection du jour image", Globals.My.App.Name,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // OK is returned even when a database call failed; failures only show warnings.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region ZOOM EVENTS

        private void nud_Zoom_ValueChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageSizeFit = (int)nud_Zoom.Value;
        }

        #endregion

        #region IMAGE EVENTS

        private void cbo_Image_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reached after Delete or when the stored name was not found; empties the preview.
            if (cbo_Image.SelectedIndex == -1)
            {
                sha_Preview._Image = null;
                return;
            }

            try
            {
                string sImage = cbo_Image.SelectedItem.ToString();
                switch (sImage)
                {
                    case cAction_Date:
                        // Picture drawn with the main form's font family at size 44 for the
                        // currently selected date.
                        var _ImageCalendar = new Telmetec.Images.cls_ImageCalendar(
                            new Font(Globals.My.frmMain.Font.Name, 44));
                        sha_Preview._Image = _ImageCalendar.GetImage(Globals.My.dtCurrentSelectedDate, 0, 0);
                        break;
                    default:
                        // Backslashes become the platform separator; a missing or unreadable file
                        // throws, and the catch below leaves the preview unchanged.
                        sha_Preview._Image = Image.FromFile(Path.Combine(Globals.My.App.Path("images"), sImage).Replace('\\', Path.DirectorySeparatorChar));
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region ALIGNMENT EVENTS

        /// <summary>
        /// Each alignment handler runs whether its button is checked or unchecked, since it does
        /// not test Checked.
        /// </summary>
        private void opt_Alignment_TopLeft_CheckedChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageAlign = ContentAlignment.TopLeft;
        }

        private void opt_Alignment_TopCenter_CheckedChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageAlign = ContentAlignment.TopCenter;
        }

        private void opt_Alignment_TopRight_CheckedChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageAlign = ContentAlignment.TopRight;
        }

        private void opt_Alignment_MiddleLeft_CheckedChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageAlign = ContentAlignment.MiddleLeft;
        }

        private void opt_Alignment_MiddleCenter_CheckedChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageAlign = ContentAlignment.MiddleCenter;
        }

        private void opt_Alignment_MiddleRight_CheckedChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageAlign = ContentAlignment.MiddleRight;
        }

        private void opt_Alignment_BottomLeft_CheckedChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageAlign = ContentAlignment.BottomLeft;
        }

        private void opt_Alignment_BottomCenter_CheckedChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageAlign = ContentAlignment.BottomCenter;
        }

        private void opt_Alignment_BottomRight_CheckedChanged(object sender, EventArgs e)
        {
            sha_Preview._ImageAlign = ContentAlignment.BottomRight;
        }

        #endregion
    }
}
