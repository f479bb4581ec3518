/*
 * Edits the holiday of the day selected in Globals.My. Load reads that date's record into _oDayOff
 * and shows its name and kind. OK then deletes, adds or updates that record, chosen by whether the
 * name is blank and whether _oDayOff has a system key. Both events share _sDate and _oDayOff, so
 * Load must run first.
 */
using System;
using System.Windows.Forms;
using Telmetec.OLEDB;

namespace Calendar
{
    /// <summary>
    /// Jour férié du jour sélectionné : chaque année ce jour-là (T_DaysOff Type MMDD,
    /// "xxxx"+MMDD) ou à cette date seulement (Type YYYYMMDD), avec son nom. Un nom vide
    /// supprime le jour férié.
    /// </summary>
    public partial class frm_DayOff
    {
        #region ### Private Variables ###

        private string _sDate;
        private cls_OLEDB.Struct_DayOff _oDayOff;

        #endregion

        #region ### Constructor ###

        public frm_DayOff()
        {
            InitializeComponent();
        }

        #endregion

        #region ### Events Form ###

        private void frm_DayOff_Load(object sender, EventArgs e)
        {
            DateTime dtDate = Globals.My.dtCurrentSelectedDate;
            // This yyyyMMdd text is used to look up the record and, on OK, to build the stored
            // date; 14 July 2013 gives "20130714".
            _sDate = dtDate.ToString("yyyyMMdd");
            lbl_Date.Text = dtDate.ToLongDateString();
            rdo_MMDD.Text = "Chaque année, le " + dtDate.ToString("d MMMM");
            rdo_YYYYMMDD.Text = "Seulement le " + dtDate.ToShortDateString();

            // A null _SystemKey: no holiday on that day yet.
            if (!Globals.My.myOleDB.DayOff_GetRecords_by_Date(_sDate, out _oDayOff))
            {
                MessageBox.Show("Une erreur est survenue lors de la lecture des données", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (_oDayOff._SystemKey != null)
            {
                txt_Info.Text = _oDayOff._Info;
                // When the stored type is not YYYYMMDD, the designer default keeps the every-year
                // choice checked.
                rdo_YYYYMMDD.Checked = _oDayOff._Type == ((int)cls_OLEDB.ENUM_TypeDayOff.YYYYMMDD).ToString();
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            bool bSaved;
            cls_OLEDB.Struct_DayOff oDayOff = _oDayOff;
            if (String.IsNullOrWhiteSpace(txt_Info.Text))
            {
                // A blank name with no existing record needs no database call and counts as saved;
                // otherwise the existing record is deleted.
                bSaved = oDayOff._SystemKey == null || Globals.My.myOleDB.DayOff_DeleteRecord(oDayOff);
            }
            else
            {
                cls_OLEDB.ENUM_TypeDayOff eType = rdo_MMDD.Checked ? cls_OLEDB.ENUM_TypeDayOff.MMDD : cls_OLEDB.ENUM_TypeDayOff.YYYYMMDD;
                oDayOff._Type = ((int)eType).ToString();
                // A yearly holiday drops the year: "20130714".Substring(4) is "0714", stored as
                // "xxxx0714".
                oDayOff._YYYYMMDD = rdo_MMDD.Checked ? "xxxx" + _sDate.Substring(4) : _sDate;
                oDayOff._Info = txt_Info.Text.Trim();
                if (oDayOff._SystemKey == null)
                {
                    // Only a new record gets a fresh key; an existing one keeps its key, so the
                    // update targets that same record.
                    oDayOff._SystemKey = cls_SystemKey.NewKey();
                    bSaved = Globals.My.myOleDB.DayOff_AddRecord(oDayOff);
                }
                else
                {
                    bSaved = Globals.My.myOleDB.DayOff_UpdateRecord(oDayOff);
                }
            }

            if (!bSaved)
            {
                MessageBox.Show("Une erreur est survenue lors de l'enregistrement des données", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning leaves the dialog open with its input, so the user can retry or
                // cancel.
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
