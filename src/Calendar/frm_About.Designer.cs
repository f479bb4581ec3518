using System.ComponentModel;

using Telmetec.xControls;

namespace Calendar
{
    public partial class frm_About
    {
        private IContainer components;
        private xPanel xpa_About;
        private System.Windows.Forms.Button btn_Ok;
        private xPanel xpa_Programme;
        private xPanel xpa_Copyright;
        private xPanel xpa_Version;
        private xPanel xpa_Image;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frm_About));
            btn_Ok = new System.Windows.Forms.Button();
            xpa_About = new xPanel();
            xpa_Copyright = new xPanel();
            xpa_Version = new xPanel();
            xpa_Image = new xPanel();
            xpa_Programme = new xPanel();
            xpa_About.SuspendLayout();
            SuspendLayout();
            // 
            // btn_Ok
            // 
            btn_Ok.BackColor = System.Drawing.SystemColors.Control;
            btn_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_Ok.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_Ok.Location = new System.Drawing.Point(298, 211);
            btn_Ok.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new System.Drawing.Size(133, 34);
            btn_Ok.TabIndex = 1;
            btn_Ok.Text = "OK";
            btn_Ok.UseVisualStyleBackColor = false;
            btn_Ok.Click += btn_Ok_Click;
            // 
            // xpa_About
            // 
            xpa_About._BackColor = System.Drawing.Color.Transparent;
            xpa_About._BackColorGradient = System.Drawing.Color.Transparent;
            xpa_About._BackColorUseGradient = true;
            xpa_About._BorderColor = System.Drawing.Color.Black;
            xpa_About._BorderWidth = 1;
            xpa_About._GradientAdjustIndexDark = 0.5f;
            xpa_About._GradientAdjustIndexLight = 0.5f;
            xpa_About._GradientUseAutoColor = false;
            xpa_About._Image = null;
            xpa_About._ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            xpa_About._ImagePadding = 7;
            xpa_About._ImageTooltip = null;
            xpa_About.BackColor = System.Drawing.Color.Transparent;
            xpa_About.Controls.Add(xpa_Copyright);
            xpa_About.Controls.Add(xpa_Version);
            xpa_About.Controls.Add(xpa_Image);
            xpa_About.Controls.Add(xpa_Programme);
            xpa_About.Location = new System.Drawing.Point(12, 12);
            xpa_About.Name = "xpa_About";
            xpa_About.Size = new System.Drawing.Size(419, 184);
            xpa_About.TabIndex = 0;
            // 
            // xpa_Copyright
            // 
            xpa_Copyright._BackColor = System.Drawing.Color.Empty;
            xpa_Copyright._BackColorGradient = System.Drawing.Color.Empty;
            xpa_Copyright._BorderColor = System.Drawing.Color.Blue;
            xpa_Copyright._GradientAdjustIndexDark = 0.5f;
            xpa_Copyright._GradientAdjustIndexLight = 0.5f;
            xpa_Copyright._Image = null;
            xpa_Copyright._ImageTooltip = null;
            xpa_Copyright.BackColor = System.Drawing.Color.Transparent;
            xpa_Copyright.Location = new System.Drawing.Point(81, 99);
            xpa_Copyright.Name = "xpa_Copyright";
            xpa_Copyright.Size = new System.Drawing.Size(308, 63);
            xpa_Copyright.TabIndex = 4;
            // 
            // xpa_Version
            // 
            xpa_Version._BackColor = System.Drawing.Color.Empty;
            xpa_Version._BackColorGradient = System.Drawing.Color.Empty;
            xpa_Version._BorderColor = System.Drawing.Color.Blue;
            xpa_Version._GradientAdjustIndexDark = 0.5f;
            xpa_Version._GradientAdjustIndexLight = 0.5f;
            xpa_Version._Image = null;
            xpa_Version._ImageTooltip = null;
            xpa_Version.BackColor = System.Drawing.Color.Transparent;
            xpa_Version.Location = new System.Drawing.Point(81, 60);
            xpa_Version.Name = "xpa_Version";
            xpa_Version.Size = new System.Drawing.Size(308, 33);
            xpa_Version.TabIndex = 3;
            // 
            // xpa_Image
            // 
            xpa_Image._BackColor = System.Drawing.Color.Empty;
            xpa_Image._BackColorGradient = System.Drawing.Color.Empty;
            xpa_Image._BorderColor = System.Drawing.Color.Blue;
            xpa_Image._GradientAdjustIndexDark = 0.5f;
            xpa_Image._GradientAdjustIndexLight = 0.5f;
            xpa_Image._Image = (System.Drawing.Image)resources.GetObject("xpa_Image._Image");
            xpa_Image._ImageSizeMode = xPanel.ENUM_SizeMode.Ratio;
            xpa_Image._ImageTooltip = null;
            xpa_Image.BackColor = System.Drawing.Color.Transparent;
            xpa_Image.Location = new System.Drawing.Point(23, 21);
            xpa_Image.Name = "xpa_Image";
            xpa_Image.Size = new System.Drawing.Size(33, 33);
            xpa_Image.TabIndex = 2;
            // 
            // xpa_Programme
            // 
            xpa_Programme._BackColor = System.Drawing.Color.Empty;
            xpa_Programme._BackColorGradient = System.Drawing.Color.Empty;
            xpa_Programme._BorderColor = System.Drawing.Color.Blue;
            xpa_Programme._GradientAdjustIndexDark = 0.5f;
            xpa_Programme._GradientAdjustIndexLight = 0.5f;
            xpa_Programme._Image = null;
            xpa_Programme._ImageTooltip = null;
            xpa_Programme.BackColor = System.Drawing.Color.Transparent;
            xpa_Programme.Location = new System.Drawing.Point(81, 21);
            xpa_Programme.Name = "xpa_Programme";
            xpa_Programme.Size = new System.Drawing.Size(308, 33);
            xpa_Programme.TabIndex = 1;
            // 
            // frm_About
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(428, 236);
            ControlBox = false;
            Controls.Add(xpa_About);
            Controls.Add(btn_Ok);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_About";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "A propos";
            Load += frm_About_Load;
            xpa_About.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
