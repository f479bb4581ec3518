namespace Calendar
{
    public partial class frm_CopyPaste : System.Windows.Forms.Form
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
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lst_CopyPaste = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            //
            //btn_Ok
            //
            this.btn_Ok.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Ok.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Ok.Location = new System.Drawing.Point(309, 293);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(133, 34);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "Copier";
            this.btn_Ok.UseVisualStyleBackColor = false;
            this.btn_Ok.Click += new System.EventHandler(btn_Ok_Click);
            //
            //btn_Cancel
            //
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cancel.Location = new System.Drawing.Point(452, 293);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(133, 34);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(btn_Cancel_Click);
            //
            //lst_CopyPaste
            // 
            this.lst_CopyPaste.Font = new System.Drawing.Font("Courier New", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lst_CopyPaste.FormattingEnabled = true;
            this.lst_CopyPaste.ItemHeight = 21;
            this.lst_CopyPaste.Location = new System.Drawing.Point(16, 15);
            this.lst_CopyPaste.Margin = new System.Windows.Forms.Padding(4);
            this.lst_CopyPaste.Name = "lst_CopyPaste";
            this.lst_CopyPaste.Size = new System.Drawing.Size(568, 256);
            this.lst_CopyPaste.TabIndex = 0;
            //
            //frm_CopyPaste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 343);
            this.Controls.Add(this.lst_CopyPaste);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_CopyPaste";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copier / Coller";
            this.Load += new System.EventHandler(frm_CopyPaste_Load);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ListBox lst_CopyPaste;
    }
}
