namespace Calendar
{
    public partial class frm_Occurrence : System.Windows.Forms.Form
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
            this.lbl_Objet = new System.Windows.Forms.Label();
            this.rdo_1 = new System.Windows.Forms.RadioButton();
            this.rdo_Tous = new System.Windows.Forms.RadioButton();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lbl_Objet
            //
            this.lbl_Objet.AutoEllipsis = true;
            this.lbl_Objet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Objet.Location = new System.Drawing.Point(16, 12);
            this.lbl_Objet.Name = "lbl_Objet";
            this.lbl_Objet.Size = new System.Drawing.Size(330, 22);
            //
            //rdo_1
            //
            this.rdo_1.AutoSize = true;
            this.rdo_1.Checked = true;
            this.rdo_1.Location = new System.Drawing.Point(20, 44);
            this.rdo_1.Name = "rdo_1";
            this.rdo_1.TabIndex = 0;
            this.rdo_1.TabStop = true;
            this.rdo_1.Text = "Modifier cette occurrence seulement";
            //
            //rdo_Tous
            //
            this.rdo_Tous.AutoSize = true;
            this.rdo_Tous.Location = new System.Drawing.Point(20, 72);
            this.rdo_Tous.Name = "rdo_Tous";
            this.rdo_Tous.TabIndex = 1;
            this.rdo_Tous.Text = "Modifier toute la série";
            //
            //btn_Ok
            //
            this.btn_Ok.Location = new System.Drawing.Point(106, 110);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(115, 32);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.Click += new System.EventHandler(btn_Ok_Click);
            //
            //btn_Cancel
            //
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(231, 110);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(115, 32);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Annuler";
            //
            //frm_Occurrence
            //
            this.AcceptButton = this.btn_Ok;
            this.CancelButton = this.btn_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 158);
            this.Controls.Add(this.lbl_Objet);
            this.Controls.Add(this.rdo_1);
            this.Controls.Add(this.rdo_Tous);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Occurrence";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Evénement répété";
            this.Load += new System.EventHandler(frm_Occurrence_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lbl_Objet;
        private System.Windows.Forms.RadioButton rdo_1;
        private System.Windows.Forms.RadioButton rdo_Tous;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
