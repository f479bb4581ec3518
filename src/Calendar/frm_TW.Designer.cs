namespace Calendar
{
    partial class frm_TW
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbl_I;
        private System.Windows.Forms.Label lbl_SystemKey;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.DataGridView grd_Heures;
        private System.Windows.Forms.Label lbl_Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time_Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time_End;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time_Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comment;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_TW));
            this.lbl_I = new System.Windows.Forms.Label();
            this.lbl_SystemKey = new System.Windows.Forms.Label();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.grd_Heures = new System.Windows.Forms.DataGridView();
            this.Time_Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time_End = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_Total = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Heures)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_I
            // 
            this.lbl_I.AutoSize = true;
            this.lbl_I.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_I.Enabled = false;
            this.lbl_I.Location = new System.Drawing.Point(121, 2);
            this.lbl_I.Name = "lbl_I";
            this.lbl_I.Size = new System.Drawing.Size(35, 17);
            this.lbl_I.TabIndex = 16;
            this.lbl_I.Text = "< i >";
            this.lbl_I.Visible = false;
            // 
            // lbl_SystemKey
            // 
            this.lbl_SystemKey.AutoSize = true;
            this.lbl_SystemKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_SystemKey.Enabled = false;
            this.lbl_SystemKey.Location = new System.Drawing.Point(2, 2);
            this.lbl_SystemKey.Name = "lbl_SystemKey";
            this.lbl_SystemKey.Size = new System.Drawing.Size(102, 17);
            this.lbl_SystemKey.TabIndex = 15;
            this.lbl_SystemKey.Text = "< SystemKey >";
            this.lbl_SystemKey.Visible = false;
            // 
            // btn_Ok
            // 
            this.btn_Ok.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Ok.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Ok.Location = new System.Drawing.Point(191, 321);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(133, 34);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cancel.Location = new System.Drawing.Point(329, 321);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(133, 34);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // grd_Heures
            // 
            this.grd_Heures.AllowUserToResizeColumns = false;
            this.grd_Heures.AllowUserToResizeRows = false;
            this.grd_Heures.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grd_Heures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_Heures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Time_Start,
            this.Time_End,
            this.Time_Total,
            this.Comment});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grd_Heures.DefaultCellStyle = dataGridViewCellStyle1;
            this.grd_Heures.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grd_Heures.Location = new System.Drawing.Point(12, 12);
            this.grd_Heures.MultiSelect = false;
            this.grd_Heures.Name = "grd_Heures";
            this.grd_Heures.RowHeadersVisible = false;
            this.grd_Heures.RowTemplate.Height = 24;
            this.grd_Heures.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grd_Heures.Size = new System.Drawing.Size(450, 298);
            this.grd_Heures.TabIndex = 0;
            // 
            // Time_Start
            // 
            this.Time_Start.HeaderText = "Début";
            this.Time_Start.MaxInputLength = 5;
            this.Time_Start.Name = "Time_Start";
            this.Time_Start.Width = 60;
            // 
            // Time_End
            // 
            this.Time_End.HeaderText = "Fin";
            this.Time_End.MaxInputLength = 5;
            this.Time_End.Name = "Time_End";
            this.Time_End.Width = 60;
            // 
            // Time_Total
            // 
            this.Time_Total.HeaderText = "Durée";
            this.Time_Total.MaxInputLength = 5;
            this.Time_Total.Name = "Time_Total";
            this.Time_Total.Width = 60;
            // 
            // Comment
            // 
            this.Comment.HeaderText = "Commentaire";
            this.Comment.MaxInputLength = 255;
            this.Comment.Name = "Comment";
            this.Comment.Width = 240;
            // 
            // lbl_Total
            // 
            this.lbl_Total.AutoSize = true;
            this.lbl_Total.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_Total.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl_Total.Location = new System.Drawing.Point(12, 328);
            this.lbl_Total.Name = "lbl_Total";
            this.lbl_Total.Size = new System.Drawing.Size(41, 18);
            this.lbl_Total.TabIndex = 17;
            this.lbl_Total.Text = "Total";
            // 
            // frm_TW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 377);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_Total);
            this.Controls.Add(this.grd_Heures);
            this.Controls.Add(this.lbl_I);
            this.Controls.Add(this.lbl_SystemKey);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frm_TW";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Heures prestées";
            this.Load += new System.EventHandler(this.frm_TW_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grd_Heures)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
