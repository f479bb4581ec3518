using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telmetec.OLEDB;

namespace Calendar
{
    /// <summary>
    /// Editeur de texte sur plusieurs lignes. L'appelant remplit txt_Input et met dans lbl_Tag
    /// ce qu'il édite : MEMO et JOURNAL (du jour sélectionné) sont enregistrés ici sur OK, car
    /// l'appelant relit la base; OUTLOOK (ou autre) rend seulement le texte dans txt_Input.
    /// </summary>
    public partial class frm_InputText
    {
        #region ### Constructor ###

        public frm_InputText()
        {
            InitializeComponent();
        }

        #endregion

        #region ### Events Form ###

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            bool bSaved = true;
            switch (lbl_Tag.Text)
            {
                case "MEMO":
                    bSaved = Save_Memo();
                    break;
                case "JOURNAL":
                    bSaved = Save_Journal();
                    break;
            }

            if (!bSaved)
            {
                MessageBox.Show("Une erreur est survenue lors de l'enregistrement des données", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region ### Private Methods ###

        /// <summary>
        /// The first memo is the memo (Draw_Details shows myMemos[0]): update it, or add it.
        /// </summary>
        private bool Save_Memo()
        {
            IList<cls_OLEDB.Struct_Memo> lMemos;
            if (!Globals.My.myOleDB.Memo_GetRecord(out lMemos))
            {
                return false;
            }

            cls_OLEDB.Struct_Memo oMemo = new cls_OLEDB.Struct_Memo();
            oMemo._Text = txt_Input.Text;
            if (lMemos == null)
            {
                oMemo._SystemKey = cls_SystemKey.NewKey();
                return Globals.My.myOleDB.Memo_AddRecord(oMemo);
            }
            oMemo._SystemKey = lMemos[0]._SystemKey;
            return Globals.My.myOleDB.Memo_UpdateRecord(oMemo);
        }

        /// <summary>
        /// The journal of the selected day (Draw_Details shows the first one of that date): update
        /// it, or add it. An emptied journal is kept as an empty text, so the caller reads it back.
        /// </summary>
        private bool Save_Journal()
        {
            string sDate = Globals.My.dtCurrentSelectedDate.ToString("yyyyMMdd");
            IList<cls_OLEDB.Struct_Journal> lJournals;
            if (!Globals.My.myOleDB.Journal_GetRecords_by_Date(sDate, out lJournals))
            {
                return false;
            }

            cls_OLEDB.Struct_Journal oJournal = new cls_OLEDB.Struct_Journal();
            oJournal._DateStart = sDate;
            oJournal._Text = txt_Input.Text;
            if (lJournals == null)
            {
                oJournal._SystemKey = cls_SystemKey.NewKey();
                return Globals.My.myOleDB.Journal_AddRecord(oJournal);
            }
            oJournal._SystemKey = lJournals[0]._SystemKey;
            return Globals.My.myOleDB.Journal_UpdateRecord(oJournal);
        }

        #endregion
    }
}
