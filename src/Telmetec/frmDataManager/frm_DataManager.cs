using System;
using System.IO;
using System.Windows.Forms;
using Telmetec.OLEDB;

namespace Telmetec.frmDataManager
{
    /// <summary>
    /// Gestion des bases de données, selon Globals.My.DataManagerType (l'appelant a fermé la base) :
    /// Data : choisir une base du dossier "db"; OK la met dans Globals.My.sOpenDB et dans
    /// [Settings] Open du fichier .ini. Backup : copier les bases dans un dossier choisi
    /// (gardé dans Globals.My.sFolderBackup).
    /// </summary>
    public partial class frm_DataManager : Form
    {
        #region ### Constructor ###

        public frm_DataManager()
        {
            // Also built while Globals.My is being set up: no Globals here, only in Load.
            InitializeComponent();
        }

        #endregion

        #region ### Events Form ###

        private void frm_DataManager_Load(object sender, EventArgs e)
        {
            bool bBackup = Globals.My.DataManagerType == Globals.My.ENUM_DataManager_Type.Backup;
            Text = bBackup ? "Sauvegarde des données" : "Ouvrir une base de données";
            lbl_Title.Text = bBackup ? "Copier les bases de données dans le dossier :" : "Bases de données :";
            lst_DB.Visible = !bBackup;
            txt_Folder.Visible = bBackup;
            btn_Folder.Visible = bBackup;
            txt_Folder.Text = Globals.My.sFolderBackup;
            if (bBackup)
            {
                // No list: the buttons come up under the folder.
                btn_Ok.Top = txt_Folder.Bottom + 20;
                btn_Cancel.Top = btn_Ok.Top;
                ClientSize = new System.Drawing.Size(ClientSize.Width, btn_Ok.Bottom + 16);
            }

            foreach (string sFile in Directory.GetFiles(Globals.My.App.Path("db"), "*" + cls_OLEDB.cDB_Ext))
            {
                lst_DB.Items.Add(Path.GetFileNameWithoutExtension(sFile));
            }
            // The database that was open is selected first.
            lst_DB.SelectedItem = Globals.My.sOpenDB;
        }

        private void btn_Folder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = txt_Folder.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    txt_Folder.Text = fbd.SelectedPath;
                }
            }
        }

        private void lst_DB_DoubleClick(object sender, EventArgs e)
        {
            btn_Ok.PerformClick();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (Globals.My.DataManagerType == Globals.My.ENUM_DataManager_Type.Backup)
            {
                if (!Backup(txt_Folder.Text.Trim()))
                {
                    return;
                }
            }
            else
            {
                if (lst_DB.SelectedItem == null)
                {
                    MessageBox.Show("Choisissez une base de données", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Globals.My.sOpenDB = lst_DB.SelectedItem.ToString();
                Globals.My.Ini.WriteKey("Settings", "Open", Globals.My.sOpenDB);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region ### Private Methods ###

        /// <summary>
        /// Copies every database of the "db" folder into this_Folder (replacing older copies).
        /// </summary>
        private bool Backup(string this_Folder)
        {
            if (this_Folder == "")
            {
                MessageBox.Show("Choisissez un dossier pour la sauvegarde", Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            try
            {
                Directory.CreateDirectory(this_Folder);
                foreach (string sFile in Directory.GetFiles(Globals.My.App.Path("db"), "*" + cls_OLEDB.cDB_Ext))
                {
                    File.Copy(sFile, Path.Combine(this_Folder, Path.GetFileName(sFile)), true);
                }
                Globals.My.sFolderBackup = this_Folder;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Une erreur est survenue lors de la sauvegarde :\n" + ex.Message, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion
    }
}
