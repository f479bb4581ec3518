namespace Calendar
{
    public partial class frm_DayOff : System.Windows.Forms.Form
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
            this.lbl_Date = new System.Windows.Forms.Label();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.txt_Info = new System.Windows.Forms.TextBox();
            this.rdo_MMDD = new System.Windows.Forms.RadioButton();
            this.rdo_YYYYMMDD = new System.Windows.Forms.RadioButton();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lbl_Date
            //
            this.lbl_Date.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Date.Location = new System.Drawing.Point(16, 12);
            this.lbl_Date.Name = "lbl_Date";
            this.lbl_Date.Size = new System.Drawing.Size(360, 22);
            //
            //lbl_Info
            //
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.Location = new System.Drawing.Point(16, 42);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Text = "Jour férié (vide pour le supprimer) :";
            //
            //txt_Info
            //
            this.txt_Info.Location = new System.Drawing.Point(16, 64);
            this.txt_Info.MaxLength = 50;
            this.txt_Info.Name = "txt_Info";
            this.txt_Info.Size = new System.Drawing.Size(360, 22);
            this.txt_Info.TabIndex = 0;
            //
            //rdo_MMDD
            //
            this.rdo_MMDD.AutoSize = true;
            this.rdo_MMDD.Checked = true;
            this.rdo_MMDD.Location = new System.Drawing.Point(20, 98);
            this.rdo_MMDD.Name = "rdo_MMDD";
            this.rdo_MMDD.TabIndex = 1;
            this.rdo_MMDD.TabStop = true;
            this.rdo_MMDD.Text = "Chaque année";
            //
            //rdo_YYYYMMDD
            //
            this.rdo_YYYYMMDD.AutoSize = true;
            this.rdo_YYYYMMDD.Location = new System.Drawing.Point(20, 126);
            this.rdo_YYYYMMDD.Name = "rdo_YYYYMMDD";
            this.rdo_YYYYMMDD.TabIndex = 2;
            this.rdo_YYYYMMDD.Text = "Seulement à cette date";
            //
            //btn_Ok
            //
            this.btn_Ok.Location = new System.Drawing.Point(136, 164);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(115, 32);
            this.btn_Ok.TabIndex = 3;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.Click += new System.EventHandler(btn_Ok_Click);
            //
            //btn_Cancel
            //
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(261, 164);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(115, 32);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Annuler";
            //
            //frm_DayOff
            //
            this.AcceptButton = this.btn_Ok;
            this.CancelButton = this.btn_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 212);
            this.Controls.Add(this.lbl_Date);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.txt_Info);
            this.Controls.Add(this.rdo_MMDD);
            this.Controls.Add(this.rdo_YYYYMMDD);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_DayOff";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Jour férié";
            this.Load += new System.EventHandler(frm_DayOff_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lbl_Date;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.TextBox txt_Info;
        private System.Windows.Forms.RadioButton rdo_MMDD;
        private System.Windows.Forms.RadioButton rdo_YYYYMMDD;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
