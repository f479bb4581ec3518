namespace Calendar
{
    partial class frm_DayImage
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_DayImage));
            this.lbl_I = new System.Windows.Forms.Label();
            this.lbl_SystemKey = new System.Windows.Forms.Label();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.nud_Zoom = new System.Windows.Forms.NumericUpDown();
            this.lbl_Zoom = new System.Windows.Forms.Label();
            this.lbl_Alignment = new System.Windows.Forms.Label();
            this.sha_Preview = new Telmetec.xControls.xPanel();
            this.sha_Image = new Telmetec.xControls.xPanel();
            this.txt_Info = new System.Windows.Forms.TextBox();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.cbo_Image = new System.Windows.Forms.ComboBox();
            this.lbl_Image = new System.Windows.Forms.Label();
            this.sha_Alignment = new Telmetec.xControls.xPanel();
            this.opt_Alignment_BottomRight = new System.Windows.Forms.RadioButton();
            this.opt_Alignment_BottomCenter = new System.Windows.Forms.RadioButton();
            this.opt_Alignment_BottomLeft = new System.Windows.Forms.RadioButton();
            this.opt_Alignment_MiddleRight = new System.Windows.Forms.RadioButton();
            this.opt_Alignment_MiddleCenter = new System.Windows.Forms.RadioButton();
            this.opt_Alignment_MiddleLeft = new System.Windows.Forms.RadioButton();
            this.opt_Alignment_TopRight = new System.Windows.Forms.RadioButton();
            this.opt_Alignment_TopCenter = new System.Windows.Forms.RadioButton();
            this.opt_Alignment_TopLeft = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Zoom)).BeginInit();
            this.sha_Image.SuspendLayout();
            this.sha_Alignment.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_I
            // 
            this.lbl_I.AutoSize = true;
            this.lbl_I.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_I.Enabled = false;
            this.lbl_I.Location = new System.Drawing.Point(252, -8);
            this.lbl_I.Name = "lbl_I";
            this.lbl_I.Size = new System.Drawing.Size(35, 17);
            this.lbl_I.TabIndex = 10;
            this.lbl_I.Text = "< i >";
            this.lbl_I.Visible = false;
            // 
            // lbl_SystemKey
            // 
            this.lbl_SystemKey.AutoSize = true;
            this.lbl_SystemKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_SystemKey.Enabled = false;
            this.lbl_SystemKey.Location = new System.Drawing.Point(120, -8);
            this.lbl_SystemKey.Name = "lbl_SystemKey";
            this.lbl_SystemKey.Size = new System.Drawing.Size(102, 17);
            this.lbl_SystemKey.TabIndex = 9;
            this.lbl_SystemKey.Text = "< SystemKey >";
            this.lbl_SystemKey.Visible = false;
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Delete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Delete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Delete.Location = new System.Drawing.Point(369, 343);
            this.btn_Delete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(133, 34);
            this.btn_Delete.TabIndex = 6;
            this.btn_Delete.Text = "Effacer";
            this.btn_Delete.UseVisualStyleBackColor = false;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Ok.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Ok.Location = new System.Drawing.Point(369, 381);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(133, 34);
            this.btn_Ok.TabIndex = 7;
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
            this.btn_Cancel.Location = new System.Drawing.Point(369, 419);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(133, 34);
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // nud_Zoom
            // 
            this.nud_Zoom.Location = new System.Drawing.Point(369, 267);
            this.nud_Zoom.Name = "nud_Zoom";
            this.nud_Zoom.Size = new System.Drawing.Size(67, 22);
            this.nud_Zoom.TabIndex = 5;
            this.nud_Zoom.ValueChanged += new System.EventHandler(this.nud_Zoom_ValueChanged);
            // 
            // lbl_Zoom
            // 
            this.lbl_Zoom.AutoSize = true;
            this.lbl_Zoom.Location = new System.Drawing.Point(366, 247);
            this.lbl_Zoom.Name = "lbl_Zoom";
            this.lbl_Zoom.Size = new System.Drawing.Size(70, 17);
            this.lbl_Zoom.TabIndex = 4;
            this.lbl_Zoom.Text = "Zoom (%)";
            // 
            // lbl_Alignment
            // 
            this.lbl_Alignment.AutoSize = true;
            this.lbl_Alignment.Location = new System.Drawing.Point(366, 120);
            this.lbl_Alignment.Name = "lbl_Alignment";
            this.lbl_Alignment.Size = new System.Drawing.Size(78, 17);
            this.lbl_Alignment.TabIndex = 2;
            this.lbl_Alignment.Text = "Alignement";
            // 
            // sha_Preview
            // 
            this.sha_Preview._BackColor = System.Drawing.Color.Empty;
            this.sha_Preview._BackColorGradient = System.Drawing.Color.Empty;
            this.sha_Preview._BorderColor = System.Drawing.Color.DarkGray;
            this.sha_Preview._BorderWidth = 1;
            this.sha_Preview._GradientAdjustIndexDark = 0.5F;
            this.sha_Preview._GradientAdjustIndexLight = 0.5F;
            this.sha_Preview._Image = null;
            this.sha_Preview._ImageTooltip = null;
            this.sha_Preview.BackColor = System.Drawing.Color.Transparent;
            this.sha_Preview.Location = new System.Drawing.Point(12, 120);
            this.sha_Preview.Name = "sha_Preview";
            this.sha_Preview.Size = new System.Drawing.Size(336, 333);
            this.sha_Preview.TabIndex = 1;
            // 
            // sha_Image
            // 
            this.sha_Image._BackColor = System.Drawing.Color.Empty;
            this.sha_Image._BackColorGradient = System.Drawing.Color.Empty;
            this.sha_Image._BorderColor = System.Drawing.Color.Blue;
            this.sha_Image._BorderWidth = 1;
            this.sha_Image._GradientAdjustIndexDark = 0.5F;
            this.sha_Image._GradientAdjustIndexLight = 0.5F;
            this.sha_Image._Image = null;
            this.sha_Image._ImageTooltip = null;
            this.sha_Image._ShapeType = Telmetec.xControls.xPanel.ENUM_TypeShape.LineBottom;
            this.sha_Image.BackColor = System.Drawing.Color.Transparent;
            this.sha_Image.Controls.Add(this.txt_Info);
            this.sha_Image.Controls.Add(this.lbl_Info);
            this.sha_Image.Controls.Add(this.cbo_Image);
            this.sha_Image.Controls.Add(this.lbl_Image);
            this.sha_Image.Location = new System.Drawing.Point(12, 9);
            this.sha_Image.Name = "sha_Image";
            this.sha_Image.Size = new System.Drawing.Size(490, 85);
            this.sha_Image.TabIndex = 0;
            // 
            // txt_Info
            // 
            this.txt_Info.Location = new System.Drawing.Point(103, 42);
            this.txt_Info.Name = "txt_Info";
            this.txt_Info.Size = new System.Drawing.Size(370, 22);
            this.txt_Info.TabIndex = 3;
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.Location = new System.Drawing.Point(10, 45);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(31, 17);
            this.lbl_Info.TabIndex = 2;
            this.lbl_Info.Text = "Info";
            // 
            // cbo_Image
            // 
            this.cbo_Image.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Image.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_Image.FormattingEnabled = true;
            this.cbo_Image.Location = new System.Drawing.Point(103, 3);
            this.cbo_Image.Name = "cbo_Image";
            this.cbo_Image.Size = new System.Drawing.Size(370, 28);
            this.cbo_Image.TabIndex = 1;
            this.cbo_Image.SelectedIndexChanged += new System.EventHandler(this.cbo_Image_SelectedIndexChanged);
            // 
            // lbl_Image
            // 
            this.lbl_Image.AutoSize = true;
            this.lbl_Image.Location = new System.Drawing.Point(10, 6);
            this.lbl_Image.Name = "lbl_Image";
            this.lbl_Image.Size = new System.Drawing.Size(46, 17);
            this.lbl_Image.TabIndex = 0;
            this.lbl_Image.Text = "Image";
            // 
            // sha_Alignment
            // 
            this.sha_Alignment._BackColor = System.Drawing.Color.Empty;
            this.sha_Alignment._BackColorGradient = System.Drawing.Color.Empty;
            this.sha_Alignment._BorderColor = System.Drawing.Color.DarkGray;
            this.sha_Alignment._BorderWidth = 1;
            this.sha_Alignment._CornerRadius = 7;
            this.sha_Alignment._GradientAdjustIndexDark = 0.5F;
            this.sha_Alignment._GradientAdjustIndexLight = 0.5F;
            this.sha_Alignment._Image = null;
            this.sha_Alignment._ImageTooltip = null;
            this.sha_Alignment.BackColor = System.Drawing.Color.Transparent;
            this.sha_Alignment.Controls.Add(this.opt_Alignment_BottomRight);
            this.sha_Alignment.Controls.Add(this.opt_Alignment_BottomCenter);
            this.sha_Alignment.Controls.Add(this.opt_Alignment_BottomLeft);
            this.sha_Alignment.Controls.Add(this.opt_Alignment_MiddleRight);
            this.sha_Alignment.Controls.Add(this.opt_Alignment_MiddleCenter);
            this.sha_Alignment.Controls.Add(this.opt_Alignment_MiddleLeft);
            this.sha_Alignment.Controls.Add(this.opt_Alignment_TopRight);
            this.sha_Alignment.Controls.Add(this.opt_Alignment_TopCenter);
            this.sha_Alignment.Controls.Add(this.opt_Alignment_TopLeft);
            this.sha_Alignment.Location = new System.Drawing.Point(369, 140);
            this.sha_Alignment.Name = "sha_Alignment";
            this.sha_Alignment.Size = new System.Drawing.Size(96, 92);
            this.sha_Alignment.TabIndex = 3;
            // 
            // opt_Alignment_BottomRight
            // 
            this.opt_Alignment_BottomRight.AutoSize = true;
            this.opt_Alignment_BottomRight.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opt_Alignment_BottomRight.Location = new System.Drawing.Point(69, 69);
            this.opt_Alignment_BottomRight.Name = "opt_Alignment_BottomRight";
            this.opt_Alignment_BottomRight.Size = new System.Drawing.Size(17, 16);
            this.opt_Alignment_BottomRight.TabIndex = 8;
            this.opt_Alignment_BottomRight.TabStop = true;
            this.opt_Alignment_BottomRight.UseVisualStyleBackColor = true;
            this.opt_Alignment_BottomRight.CheckedChanged += new System.EventHandler(this.opt_Alignment_BottomRight_CheckedChanged);
            // 
            // opt_Alignment_BottomCenter
            // 
            this.opt_Alignment_BottomCenter.AutoSize = true;
            this.opt_Alignment_BottomCenter.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opt_Alignment_BottomCenter.Location = new System.Drawing.Point(39, 69);
            this.opt_Alignment_BottomCenter.Name = "opt_Alignment_BottomCenter";
            this.opt_Alignment_BottomCenter.Size = new System.Drawing.Size(17, 16);
            this.opt_Alignment_BottomCenter.TabIndex = 7;
            this.opt_Alignment_BottomCenter.TabStop = true;
            this.opt_Alignment_BottomCenter.UseVisualStyleBackColor = true;
            this.opt_Alignment_BottomCenter.CheckedChanged += new System.EventHandler(this.opt_Alignment_BottomCenter_CheckedChanged);
            // 
            // opt_Alignment_BottomLeft
            // 
            this.opt_Alignment_BottomLeft.AutoSize = true;
            this.opt_Alignment_BottomLeft.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opt_Alignment_BottomLeft.Location = new System.Drawing.Point(9, 69);
            this.opt_Alignment_BottomLeft.Name = "opt_Alignment_BottomLeft";
            this.opt_Alignment_BottomLeft.Size = new System.Drawing.Size(17, 16);
            this.opt_Alignment_BottomLeft.TabIndex = 6;
            this.opt_Alignment_BottomLeft.TabStop = true;
            this.opt_Alignment_BottomLeft.UseVisualStyleBackColor = true;
            this.opt_Alignment_BottomLeft.CheckedChanged += new System.EventHandler(this.opt_Alignment_BottomLeft_CheckedChanged);
            // 
            // opt_Alignment_MiddleRight
            // 
            this.opt_Alignment_MiddleRight.AutoSize = true;
            this.opt_Alignment_MiddleRight.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opt_Alignment_MiddleRight.Location = new System.Drawing.Point(69, 39);
            this.opt_Alignment_MiddleRight.Name = "opt_Alignment_MiddleRight";
            this.opt_Alignment_MiddleRight.Size = new System.Drawing.Size(17, 16);
            this.opt_Alignment_MiddleRight.TabIndex = 5;
            this.opt_Alignment_MiddleRight.TabStop = true;
            this.opt_Alignment_MiddleRight.UseVisualStyleBackColor = true;
            this.opt_Alignment_MiddleRight.CheckedChanged += new System.EventHandler(this.opt_Alignment_MiddleRight_CheckedChanged);
            // 
            // opt_Alignment_MiddleCenter
            // 
            this.opt_Alignment_MiddleCenter.AutoSize = true;
            this.opt_Alignment_MiddleCenter.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opt_Alignment_MiddleCenter.Location = new System.Drawing.Point(39, 39);
            this.opt_Alignment_MiddleCenter.Name = "opt_Alignment_MiddleCenter";
            this.opt_Alignment_MiddleCenter.Size = new System.Drawing.Size(17, 16);
            this.opt_Alignment_MiddleCenter.TabIndex = 4;
            this.opt_Alignment_MiddleCenter.TabStop = true;
            this.opt_Alignment_MiddleCenter.UseVisualStyleBackColor = true;
            this.opt_Alignment_MiddleCenter.CheckedChanged += new System.EventHandler(this.opt_Alignment_MiddleCenter_CheckedChanged);
            // 
            // opt_Alignment_MiddleLeft
            // 
            this.opt_Alignment_MiddleLeft.AutoSize = true;
            this.opt_Alignment_MiddleLeft.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opt_Alignment_MiddleLeft.Location = new System.Drawing.Point(9, 39);
            this.opt_Alignment_MiddleLeft.Name = "opt_Alignment_MiddleLeft";
            this.opt_Alignment_MiddleLeft.Size = new System.Drawing.Size(17, 16);
            this.opt_Alignment_MiddleLeft.TabIndex = 3;
            this.opt_Alignment_MiddleLeft.TabStop = true;
            this.opt_Alignment_MiddleLeft.UseVisualStyleBackColor = true;
            this.opt_Alignment_MiddleLeft.CheckedChanged += new System.EventHandler(this.opt_Alignment_MiddleLeft_CheckedChanged);
            // 
            // opt_Alignment_TopRight
            // 
            this.opt_Alignment_TopRight.AutoSize = true;
            this.opt_Alignment_TopRight.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opt_Alignment_TopRight.Location = new System.Drawing.Point(69, 9);
            this.opt_Alignment_TopRight.Name = "opt_Alignment_TopRight";
            this.opt_Alignment_TopRight.Size = new System.Drawing.Size(17, 16);
            this.opt_Alignment_TopRight.TabIndex = 2;
            this.opt_Alignment_TopRight.TabStop = true;
            this.opt_Alignment_TopRight.UseVisualStyleBackColor = true;
            this.opt_Alignment_TopRight.CheckedChanged += new System.EventHandler(this.opt_Alignment_TopRight_CheckedChanged);
            // 
            // opt_Alignment_TopCenter
            // 
            this.opt_Alignment_TopCenter.AutoSize = true;
            this.opt_Alignment_TopCenter.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opt_Alignment_TopCenter.Location = new System.Drawing.Point(39, 9);
            this.opt_Alignment_TopCenter.Name = "opt_Alignment_TopCenter";
            this.opt_Alignment_TopCenter.Size = new System.Drawing.Size(17, 16);
            this.opt_Alignment_TopCenter.TabIndex = 1;
            this.opt_Alignment_TopCenter.TabStop = true;
            this.opt_Alignment_TopCenter.UseVisualStyleBackColor = true;
            this.opt_Alignment_TopCenter.CheckedChanged += new System.EventHandler(this.opt_Alignment_TopCenter_CheckedChanged);
            // 
            // opt_Alignment_TopLeft
            // 
            this.opt_Alignment_TopLeft.AutoSize = true;
            this.opt_Alignment_TopLeft.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opt_Alignment_TopLeft.Location = new System.Drawing.Point(9, 9);
            this.opt_Alignment_TopLeft.Name = "opt_Alignment_TopLeft";
            this.opt_Alignment_TopLeft.Size = new System.Drawing.Size(17, 16);
            this.opt_Alignment_TopLeft.TabIndex = 0;
            this.opt_Alignment_TopLeft.TabStop = true;
            this.opt_Alignment_TopLeft.UseVisualStyleBackColor = true;
            this.opt_Alignment_TopLeft.CheckedChanged += new System.EventHandler(this.opt_Alignment_TopLeft_CheckedChanged);
            // 
            // frm_DayImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 474);
            this.Controls.Add(this.sha_Preview);
            this.Controls.Add(this.sha_Image);
            this.Controls.Add(this.nud_Zoom);
            this.Controls.Add(this.lbl_I);
            this.Controls.Add(this.lbl_Zoom);
            this.Controls.Add(this.lbl_SystemKey);
            this.Controls.Add(this.sha_Alignment);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.lbl_Alignment);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_DayImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image du jour";
            this.Load += new System.EventHandler(this.frm_DayImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Zoom)).EndInit();
            this.sha_Image.ResumeLayout(false);
            this.sha_Image.PerformLayout();
            this.sha_Alignment.ResumeLayout(false);
            this.sha_Alignment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_I;
        private System.Windows.Forms.Label lbl_SystemKey;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.TextBox txt_Info;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.NumericUpDown nud_Zoom;
        private System.Windows.Forms.Label lbl_Zoom;
        private Telmetec.xControls.xPanel sha_Alignment;
        private System.Windows.Forms.RadioButton opt_Alignment_BottomRight;
        private System.Windows.Forms.RadioButton opt_Alignment_BottomCenter;
        private System.Windows.Forms.RadioButton opt_Alignment_BottomLeft;
        private System.Windows.Forms.RadioButton opt_Alignment_MiddleRight;
        private System.Windows.Forms.RadioButton opt_Alignment_MiddleCenter;
        private System.Windows.Forms.RadioButton opt_Alignment_MiddleLeft;
        private System.Windows.Forms.RadioButton opt_Alignment_TopRight;
        private System.Windows.Forms.RadioButton opt_Alignment_TopCenter;
        private System.Windows.Forms.RadioButton opt_Alignment_TopLeft;
        private System.Windows.Forms.Label lbl_Alignment;
        private System.Windows.Forms.ComboBox cbo_Image;
        private System.Windows.Forms.Label lbl_Image;
        private Telmetec.xControls.xPanel sha_Preview;
        private Telmetec.xControls.xPanel sha_Image;
    }
}
