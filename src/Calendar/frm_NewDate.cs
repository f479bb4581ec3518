using System;
using System.Windows.Forms;

namespace Calendar
{
    /// <summary>
    /// Aller à une date : part de la date sélectionnée, le focus sur le jour, le mois ou l'année
    /// (Globals.My.eNewDateFocus); OK met la date choisie dans Globals.My.dtCurrentSelectedDate.
    /// </summary>
    public partial class frm_NewDate
    {
        #region ### Constructor ###

        public frm_NewDate()
        {
            // Also built while Globals.My is being set up: no Globals here, only in Load.
            InitializeComponent();
        }

        #endregion

        #region ### Events Form ###

        private void frm_NewDate_Load(object sender, EventArgs e)
        {
            nud_Jour.Value = Globals.My.dtCurrentSelectedDate.Day;
            nud_Mois.Value = Globals.My.dtCurrentSelectedDate.Month;
            nud_Année.Value = Globals.My.dtCurrentSelectedDate.Year;

            switch (Globals.My.eNewDateFocus)
            {
                case Globals.My.ENUM_NewDateFocus.Mois:
                    ActiveControl = nud_Mois;
                    break;
                case Globals.My.ENUM_NewDateFocus.Année:
                    ActiveControl = nud_Année;
                    break;
                default:
                    ActiveControl = nud_Jour;
                    break;
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            int iYear = (int)nud_Année.Value;
            int iMonth = (int)nud_Mois.Value;
            // A day past the end of the month (31 in April) becomes the last day of that month.
            int iDay = Math.Min((int)nud_Jour.Value, DateTime.DaysInMonth(iYear, iMonth));
            Globals.My.dtCurrentSelectedDate = new DateTime(iYear, iMonth, iDay);

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
