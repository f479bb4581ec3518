namespace Telmetec.frmDataManager
{
    partial class frm_DataManager
    {
        private System.ComponentModel.IContainer components;

        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //REMARQUE*: la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lst_DB = new System.Windows.Forms.ListBox();
            this.txt_Folder = new System.Windows.Forms.TextBox();
            this.btn_Folder = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lbl_Title
            //
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Location = new System.Drawing.Point(16, 12);
            this.lbl_Title.Name = "lbl_Title";
            //
            //lst_DB (Data)
            //
            this.lst_DB.FormattingEnabled = true;
            this.lst_DB.ItemHeight = 16;
            this.lst_DB.Location = new System.Drawing.Point(16, 36);
            this.lst_DB.Name = "lst_DB";
            this.lst_DB.Size = new System.Drawing.Size(400, 164);
            this.lst_DB.Sorted = true;
            this.lst_DB.TabIndex = 0;
            this.lst_DB.DoubleClick += new System.EventHandler(lst_DB_DoubleClick);
            //
            //txt_Folder (Backup)
            //
            this.txt_Folder.Location = new System.Drawing.Point(16, 36);
            this.txt_Folder.Name = "txt_Folder";
            this.txt_Folder.Size = new System.Drawing.Size(356, 22);
            this.txt_Folder.TabIndex = 1;
            //
            //btn_Folder (Backup)
            //
            this.btn_Folder.Location = new System.Drawing.Point(378, 34);
            this.btn_Folder.Name = "btn_Folder";
            this.btn_Folder.Size = new System.Drawing.Size(38, 26);
            this.btn_Folder.TabIndex = 2;
            this.btn_Folder.Text = "...";
            this.btn_Folder.Click += new System.EventHandler(btn_Folder_Click);
            //
            //btn_Ok
            //
            this.btn_Ok.Location = new System.Drawing.Point(176, 212);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(115, 32);
            this.btn_Ok.TabIndex = 3;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.Click += new System.EventHandler(btn_Ok_Click);
            //
            //btn_Cancel
            //
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(301, 212);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(115, 32);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Annuler";
            //
            //frm_DataManager
            //
            this.AcceptButton = this.btn_Ok;
            this.CancelButton = this.btn_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 260);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lst_DB);
            this.Controls.Add(this.txt_Folder);
            this.Controls.Add(this.btn_Folder);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_DataManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(frm_DataManager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.ListBox lst_DB;
        private System.Windows.Forms.TextBox txt_Folder;
        private System.Windows.Forms.Button btn_Folder;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
