using System.Windows.Forms;

namespace Telmetec.Updates
{
    partial class frm_Update
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ProgressBar pbar_Download;
        private LinkLabel lnk_Check;
        private xControls.xPanel xpa_Check;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Telmetec.Updates.frm_Update));
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.xpa_Check = new Telmetec.xControls.xPanel();
            this.lnk_Check = new System.Windows.Forms.LinkLabel();
            this.pbar_Download = new System.Windows.Forms.ProgressBar();
            this.xpa_Check.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cancel.Location = new System.Drawing.Point(324, 144);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(133, 34);
            this.btn_Cancel.TabIndex = 12;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // xpa_Check
            // 
            this.xpa_Check._BackColor = System.Drawing.Color.Empty;
            this.xpa_Check._BackColorGradient = System.Drawing.Color.Empty;
            this.xpa_Check._BorderColor = System.Drawing.Color.Black;
            this.xpa_Check._BorderWidth = 1;
            this.xpa_Check._GradientAdjustIndexDark = 0.5F;
            this.xpa_Check._GradientAdjustIndexLight = 0.5F;
            this.xpa_Check._Image = null;
            this.xpa_Check._ImageTooltip = null;
            this.xpa_Check.BackColor = System.Drawing.Color.Transparent;
            this.xpa_Check.Controls.Add(this.lnk_Check);
            this.xpa_Check.Controls.Add(this.pbar_Download);
            this.xpa_Check.Location = new System.Drawing.Point(10, 10);
            this.xpa_Check.Name = "xpa_Check";
            this.xpa_Check.Size = new System.Drawing.Size(447, 117);
            this.xpa_Check.TabIndex = 15;
            // 
            // lnk_Check
            // 
            this.lnk_Check.AutoSize = true;
            this.lnk_Check.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnk_Check.Location = new System.Drawing.Point(114, 66);
            this.lnk_Check.Name = "lnk_Check";
            this.lnk_Check.Size = new System.Drawing.Size(187, 20);
            this.lnk_Check.TabIndex = 14;
            this.lnk_Check.TabStop = true;
            this.lnk_Check.Text = "Vérifier les mises à jour";
            this.lnk_Check.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_Install_LinkClicked);
            // 
            // pbar_Download
            // 
            this.pbar_Download.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pbar_Download.Location = new System.Drawing.Point(48, 21);
            this.pbar_Download.Name = "pbar_Download";
            this.pbar_Download.Size = new System.Drawing.Size(348, 27);
            this.pbar_Download.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbar_Download.TabIndex = 13;
            // 
            // frm_Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 190);
            this.ControlBox = false;
            this.Controls.Add(this.xpa_Check);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frm_Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vérification des mises à jour";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frm_Update_Load);
            this.xpa_Check.ResumeLayout(false);
            this.xpa_Check.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
