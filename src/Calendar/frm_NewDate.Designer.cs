namespace Calendar
{
    public partial class frm_NewDate : System.Windows.Forms.Form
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
            this.lbl_Jour = new System.Windows.Forms.Label();
            this.lbl_Mois = new System.Windows.Forms.Label();
            this.lbl_Année = new System.Windows.Forms.Label();
            this.nud_Jour = new System.Windows.Forms.NumericUpDown();
            this.nud_Mois = new System.Windows.Forms.NumericUpDown();
            this.nud_Année = new System.Windows.Forms.NumericUpDown();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Jour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Mois)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Année)).BeginInit();
            this.SuspendLayout();
            //
            //lbl_Jour
            //
            this.lbl_Jour.AutoSize = true;
            this.lbl_Jour.Location = new System.Drawing.Point(16, 15);
            this.lbl_Jour.Name = "lbl_Jour";
            this.lbl_Jour.Text = "Jour";
            //
            //lbl_Mois
            //
            this.lbl_Mois.AutoSize = true;
            this.lbl_Mois.Location = new System.Drawing.Point(106, 15);
            this.lbl_Mois.Name = "lbl_Mois";
            this.lbl_Mois.Text = "Mois";
            //
            //lbl_Année
            //
            this.lbl_Année.AutoSize = true;
            this.lbl_Année.Location = new System.Drawing.Point(196, 15);
            this.lbl_Année.Name = "lbl_Année";
            this.lbl_Année.Text = "Année";
            //
            //nud_Jour
            //
            this.nud_Jour.Location = new System.Drawing.Point(16, 38);
            this.nud_Jour.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.nud_Jour.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Jour.Name = "nud_Jour";
            this.nud_Jour.Size = new System.Drawing.Size(80, 22);
            this.nud_Jour.TabIndex = 0;
            this.nud_Jour.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            //nud_Mois
            //
            this.nud_Mois.Location = new System.Drawing.Point(106, 38);
            this.nud_Mois.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nud_Mois.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Mois.Name = "nud_Mois";
            this.nud_Mois.Size = new System.Drawing.Size(80, 22);
            this.nud_Mois.TabIndex = 1;
            this.nud_Mois.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            //nud_Année
            //
            this.nud_Année.Location = new System.Drawing.Point(196, 38);
            this.nud_Année.Maximum = new decimal(new int[] { 9998, 0, 0, 0 });
            this.nud_Année.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Année.Name = "nud_Année";
            this.nud_Année.Size = new System.Drawing.Size(100, 22);
            this.nud_Année.TabIndex = 2;
            this.nud_Année.Value = new decimal(new int[] { 2013, 0, 0, 0 });
            //
            //btn_Ok
            //
            this.btn_Ok.Location = new System.Drawing.Point(56, 80);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(115, 32);
            this.btn_Ok.TabIndex = 3;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.Click += new System.EventHandler(btn_Ok_Click);
            //
            //btn_Cancel
            //
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(181, 80);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(115, 32);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Annuler";
            //
            //frm_NewDate
            //
            this.AcceptButton = this.btn_Ok;
            this.CancelButton = this.btn_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 128);
            this.Controls.Add(this.lbl_Jour);
            this.Controls.Add(this.lbl_Mois);
            this.Controls.Add(this.lbl_Année);
            this.Controls.Add(this.nud_Jour);
            this.Controls.Add(this.nud_Mois);
            this.Controls.Add(this.nud_Année);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_NewDate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nouvelle date";
            this.Load += new System.EventHandler(frm_NewDate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Jour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Mois)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Année)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lbl_Jour;
        private System.Windows.Forms.Label lbl_Mois;
        private System.Windows.Forms.Label lbl_Année;
        private System.Windows.Forms.NumericUpDown nud_Jour;
        private System.Windows.Forms.NumericUpDown nud_Mois;
        private System.Windows.Forms.NumericUpDown nud_Année;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
