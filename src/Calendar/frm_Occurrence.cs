using System;
using System.Windows.Forms;
using Telmetec.OLEDB;

namespace Calendar
{
    /// <summary>
    /// Modifier un événement d'une série : cette occurrence seulement (Globals.My.cOccurrence_1)
    /// ou toute la série (Globals.My.cOccurrence_Tous), rendu dans Globals.My.Action_Occurrence.
    /// Annuler laisse Action_Occurrence tel quel et abandonne la modification.
    /// </summary>
    public partial class frm_Occurrence
    {
        #region ### Constructor ###

        public frm_Occurrence()
        {
            // Also built while Globals.My is being set up: no Globals here, only in Load.
            InitializeComponent();
        }

        #endregion

        #region ### Events Form ###

        private void frm_Occurrence_Load(object sender, EventArgs e)
        {
            // Edit_Event has just read the event into cls_OLEDB.myEvent.
            lbl_Objet.Text = cls_OLEDB.myEvent._Objet;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            Globals.My.Action_Occurrence = rdo_Tous.Checked ? Globals.My.cOccurrence_Tous : Globals.My.cOccurrence_1;

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
