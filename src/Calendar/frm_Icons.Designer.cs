namespace Calendar
{
    partial class frm_Icons
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Icons));
            this.pan_Icons = new System.Windows.Forms.Panel();
            this.btn_Icon_19 = new System.Windows.Forms.Button();
            this.btn_Icon_18 = new System.Windows.Forms.Button();
            this.btn_Icon_17 = new System.Windows.Forms.Button();
            this.btn_Icon_16 = new System.Windows.Forms.Button();
            this.btn_Icon_15 = new System.Windows.Forms.Button();
            this.btn_Icon_14 = new System.Windows.Forms.Button();
            this.btn_Icon_13 = new System.Windows.Forms.Button();
            this.btn_Icon_12 = new System.Windows.Forms.Button();
            this.btn_Icon_11 = new System.Windows.Forms.Button();
            this.btn_Icon_10 = new System.Windows.Forms.Button();
            this.btn_Icon_09 = new System.Windows.Forms.Button();
            this.btn_Icon_08 = new System.Windows.Forms.Button();
            this.btn_Icon_07 = new System.Windows.Forms.Button();
            this.btn_Icon_06 = new System.Windows.Forms.Button();
            this.btn_Icon_05 = new System.Windows.Forms.Button();
            this.btn_Icon_04 = new System.Windows.Forms.Button();
            this.btn_Icon_03 = new System.Windows.Forms.Button();
            this.btn_Icon_02 = new System.Windows.Forms.Button();
            this.btn_Icon_01 = new System.Windows.Forms.Button();
            this.btn_Icon_00 = new System.Windows.Forms.Button();
            this.cmnu_Icons = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.webdingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windings2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windings3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pan_Icons.SuspendLayout();
            this.cmnu_Icons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan_Icons
            // 
            this.pan_Icons.BackColor = System.Drawing.SystemColors.Control;
            this.pan_Icons.Controls.Add(this.btn_Icon_19);
            this.pan_Icons.Controls.Add(this.btn_Icon_18);
            this.pan_Icons.Controls.Add(this.btn_Icon_17);
            this.pan_Icons.Controls.Add(this.btn_Icon_16);
            this.pan_Icons.Controls.Add(this.btn_Icon_15);
            this.pan_Icons.Controls.Add(this.btn_Icon_14);
            this.pan_Icons.Controls.Add(this.btn_Icon_13);
            this.pan_Icons.Controls.Add(this.btn_Icon_12);
            this.pan_Icons.Controls.Add(this.btn_Icon_11);
            this.pan_Icons.Controls.Add(this.btn_Icon_10);
            this.pan_Icons.Controls.Add(this.btn_Icon_09);
            this.pan_Icons.Controls.Add(this.btn_Icon_08);
            this.pan_Icons.Controls.Add(this.btn_Icon_07);
            this.pan_Icons.Controls.Add(this.btn_Icon_06);
            this.pan_Icons.Controls.Add(this.btn_Icon_05);
            this.pan_Icons.Controls.Add(this.btn_Icon_04);
            this.pan_Icons.Controls.Add(this.btn_Icon_03);
            this.pan_Icons.Controls.Add(this.btn_Icon_02);
            this.pan_Icons.Controls.Add(this.btn_Icon_01);
            this.pan_Icons.Controls.Add(this.btn_Icon_00);
            this.pan_Icons.Location = new System.Drawing.Point(6, 5);
            this.pan_Icons.Name = "pan_Icons";
            this.pan_Icons.Size = new System.Drawing.Size(248, 169);
            this.pan_Icons.TabIndex = 0;
            // 
            // btn_Icon_19
            // 
            this.btn_Icon_19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_19.FlatAppearance.BorderSize = 0;
            this.btn_Icon_19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_19.Font = new System.Drawing.Font("Wingdings 2", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_19.Location = new System.Drawing.Point(190, 115);
            this.btn_Icon_19.Name = "btn_Icon_19";
            this.btn_Icon_19.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_19.TabIndex = 19;
            this.btn_Icon_19.Text = "\uF085";
            this.btn_Icon_19.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_18
            // 
            this.btn_Icon_18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_18.FlatAppearance.BorderSize = 0;
            this.btn_Icon_18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_18.Font = new System.Drawing.Font("MS Outlook", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_18.Location = new System.Drawing.Point(144, 115);
            this.btn_Icon_18.Name = "btn_Icon_18";
            this.btn_Icon_18.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_18.TabIndex = 18;
            this.btn_Icon_18.Text = "\uF049";
            this.btn_Icon_18.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_17
            // 
            this.btn_Icon_17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_17.FlatAppearance.BorderSize = 0;
            this.btn_Icon_17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_17.Font = new System.Drawing.Font("Webdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_17.Location = new System.Drawing.Point(98, 115);
            this.btn_Icon_17.Name = "btn_Icon_17";
            this.btn_Icon_17.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_17.TabIndex = 17;
            this.btn_Icon_17.Text = "\uF091";
            this.btn_Icon_17.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_16
            // 
            this.btn_Icon_16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_16.FlatAppearance.BorderSize = 0;
            this.btn_Icon_16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_16.Font = new System.Drawing.Font("Webdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_16.Location = new System.Drawing.Point(52, 115);
            this.btn_Icon_16.Name = "btn_Icon_16";
            this.btn_Icon_16.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_16.TabIndex = 16;
            this.btn_Icon_16.Text = "\uF0C2";
            this.btn_Icon_16.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_15
            // 
            this.btn_Icon_15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_15.FlatAppearance.BorderSize = 0;
            this.btn_Icon_15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_15.Font = new System.Drawing.Font("Wingdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_15.Location = new System.Drawing.Point(6, 115);
            this.btn_Icon_15.Name = "btn_Icon_15";
            this.btn_Icon_15.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_15.TabIndex = 15;
            this.btn_Icon_15.Text = "\uF03A";
            this.btn_Icon_15.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_14
            // 
            this.btn_Icon_14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_14.FlatAppearance.BorderSize = 0;
            this.btn_Icon_14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_14.Font = new System.Drawing.Font("Wingdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_14.Location = new System.Drawing.Point(190, 79);
            this.btn_Icon_14.Name = "btn_Icon_14";
            this.btn_Icon_14.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_14.TabIndex = 14;
            this.btn_Icon_14.Text = "\uF028";
            this.btn_Icon_14.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_13
            // 
            this.btn_Icon_13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_13.FlatAppearance.BorderSize = 0;
            this.btn_Icon_13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_13.Font = new System.Drawing.Font("Webdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_13.Location = new System.Drawing.Point(144, 79);
            this.btn_Icon_13.Name = "btn_Icon_13";
            this.btn_Icon_13.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_13.TabIndex = 13;
            this.btn_Icon_13.Text = "\uF0AF";
            this.btn_Icon_13.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_12
            // 
            this.btn_Icon_12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_12.FlatAppearance.BorderSize = 0;
            this.btn_Icon_12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_12.Font = new System.Drawing.Font("Wingdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_12.Location = new System.Drawing.Point(98, 79);
            this.btn_Icon_12.Name = "btn_Icon_12";
            this.btn_Icon_12.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_12.TabIndex = 12;
            this.btn_Icon_12.Text = "\uF051";
            this.btn_Icon_12.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_11
            // 
            this.btn_Icon_11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_11.FlatAppearance.BorderSize = 0;
            this.btn_Icon_11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_11.Font = new System.Drawing.Font("Webdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_11.Location = new System.Drawing.Point(52, 79);
            this.btn_Icon_11.Name = "btn_Icon_11";
            this.btn_Icon_11.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_11.TabIndex = 11;
            this.btn_Icon_11.Text = "\uF08E";
            this.btn_Icon_11.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_10
            // 
            this.btn_Icon_10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_10.FlatAppearance.BorderSize = 0;
            this.btn_Icon_10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_10.Font = new System.Drawing.Font("Webdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_10.Location = new System.Drawing.Point(6, 79);
            this.btn_Icon_10.Name = "btn_Icon_10";
            this.btn_Icon_10.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_10.TabIndex = 10;
            this.btn_Icon_10.Text = "\uF029";
            this.btn_Icon_10.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_09
            // 
            this.btn_Icon_09.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_09.FlatAppearance.BorderSize = 0;
            this.btn_Icon_09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_09.Font = new System.Drawing.Font("Webdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_09.Location = new System.Drawing.Point(190, 43);
            this.btn_Icon_09.Name = "btn_Icon_09";
            this.btn_Icon_09.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_09.TabIndex = 9;
            this.btn_Icon_09.Text = "\uF059";
            this.btn_Icon_09.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_08
            // 
            this.btn_Icon_08.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_08.FlatAppearance.BorderSize = 0;
            this.btn_Icon_08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_08.Font = new System.Drawing.Font("Wingdings 2", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_08.Location = new System.Drawing.Point(144, 43);
            this.btn_Icon_08.Name = "btn_Icon_08";
            this.btn_Icon_08.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_08.TabIndex = 8;
            this.btn_Icon_08.Text = "\uF0CC";
            this.btn_Icon_08.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_07
            // 
            this.btn_Icon_07.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_07.FlatAppearance.BorderSize = 0;
            this.btn_Icon_07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_07.Font = new System.Drawing.Font("Wingdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_07.Location = new System.Drawing.Point(98, 43);
            this.btn_Icon_07.Name = "btn_Icon_07";
            this.btn_Icon_07.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_07.TabIndex = 7;
            this.btn_Icon_07.Text = "\uF043";
            this.btn_Icon_07.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_06
            // 
            this.btn_Icon_06.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_06.FlatAppearance.BorderSize = 0;
            this.btn_Icon_06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_06.Font = new System.Drawing.Font("Webdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_06.Location = new System.Drawing.Point(52, 43);
            this.btn_Icon_06.Name = "btn_Icon_06";
            this.btn_Icon_06.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_06.TabIndex = 6;
            this.btn_Icon_06.Text = "\uF069";
            this.btn_Icon_06.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_05
            // 
            this.btn_Icon_05.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_05.FlatAppearance.BorderSize = 0;
            this.btn_Icon_05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_05.Font = new System.Drawing.Font("Webdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_05.Location = new System.Drawing.Point(6, 43);
            this.btn_Icon_05.Name = "btn_Icon_05";
            this.btn_Icon_05.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_05.TabIndex = 5;
            this.btn_Icon_05.Text = "\uF073";
            this.btn_Icon_05.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_04
            // 
            this.btn_Icon_04.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_04.FlatAppearance.BorderSize = 0;
            this.btn_Icon_04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_04.Font = new System.Drawing.Font("Wingdings 2", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_04.Location = new System.Drawing.Point(190, 7);
            this.btn_Icon_04.Name = "btn_Icon_04";
            this.btn_Icon_04.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_04.TabIndex = 4;
            this.btn_Icon_04.Text = "\uF0EA";
            this.btn_Icon_04.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_03
            // 
            this.btn_Icon_03.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_03.FlatAppearance.BorderSize = 0;
            this.btn_Icon_03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_03.Font = new System.Drawing.Font("Wingdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_03.Location = new System.Drawing.Point(144, 7);
            this.btn_Icon_03.Name = "btn_Icon_03";
            this.btn_Icon_03.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_03.TabIndex = 3;
            this.btn_Icon_03.Text = "\uF0F0";
            this.btn_Icon_03.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_02
            // 
            this.btn_Icon_02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_02.FlatAppearance.BorderSize = 0;
            this.btn_Icon_02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_02.Font = new System.Drawing.Font("Wingdings 2", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_02.Location = new System.Drawing.Point(98, 7);
            this.btn_Icon_02.Name = "btn_Icon_02";
            this.btn_Icon_02.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_02.TabIndex = 2;
            this.btn_Icon_02.Text = "\uF0BE";
            this.btn_Icon_02.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_01
            // 
            this.btn_Icon_01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_01.FlatAppearance.BorderSize = 0;
            this.btn_Icon_01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_01.Font = new System.Drawing.Font("Wingdings 3", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_01.Location = new System.Drawing.Point(52, 7);
            this.btn_Icon_01.Name = "btn_Icon_01";
            this.btn_Icon_01.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_01.TabIndex = 1;
            this.btn_Icon_01.Text = "u";
            this.btn_Icon_01.UseVisualStyleBackColor = true;
            // 
            // btn_Icon_00
            // 
            this.btn_Icon_00.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Icon_00.FlatAppearance.BorderSize = 0;
            this.btn_Icon_00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Icon_00.Font = new System.Drawing.Font("Webdings", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Icon_00.ForeColor = System.Drawing.Color.Red;
            this.btn_Icon_00.Location = new System.Drawing.Point(6, 7);
            this.btn_Icon_00.Name = "btn_Icon_00";
            this.btn_Icon_00.Size = new System.Drawing.Size(40, 30);
            this.btn_Icon_00.TabIndex = 0;
            this.btn_Icon_00.Text = "x";
            this.btn_Icon_00.UseVisualStyleBackColor = true;
            // 
            // cmnu_Icons
            // 
            this.cmnu_Icons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webdingsToolStripMenuItem,
            this.windingsToolStripMenuItem,
            this.windings2ToolStripMenuItem,
            this.windings3ToolStripMenuItem});
            this.cmnu_Icons.Name = "cmnu_Icons";
            this.cmnu_Icons.Size = new System.Drawing.Size(153, 100);
            // 
            // webdingsToolStripMenuItem
            // 
            this.webdingsToolStripMenuItem.Name = "webdingsToolStripMenuItem";
            this.webdingsToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.webdingsToolStripMenuItem.Text = "Webdings";
            // 
            // windingsToolStripMenuItem
            // 
            this.windingsToolStripMenuItem.Name = "windingsToolStripMenuItem";
            this.windingsToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.windingsToolStripMenuItem.Text = "Windings";
            // 
            // windings2ToolStripMenuItem
            // 
            this.windings2ToolStripMenuItem.Name = "windings2ToolStripMenuItem";
            this.windings2ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.windings2ToolStripMenuItem.Text = "Windings 2";
            // 
            // windings3ToolStripMenuItem
            // 
            this.windings3ToolStripMenuItem.Name = "windings3ToolStripMenuItem";
            this.windings3ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.windings3ToolStripMenuItem.Text = "Windings 3";
            // 
            // frm_Icons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(298, 209);
            this.Controls.Add(this.pan_Icons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frm_Icons";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Icons";
            this.Load += new System.EventHandler(this.frm_Icons_Load);
            this.pan_Icons.ResumeLayout(false);
            this.cmnu_Icons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pan_Icons;
        private System.Windows.Forms.ContextMenuStrip cmnu_Icons;
        private System.Windows.Forms.ToolStripMenuItem webdingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windings2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windings3ToolStripMenuItem;
        private System.Windows.Forms.Button btn_Icon_19;
        private System.Windows.Forms.Button btn_Icon_18;
        private System.Windows.Forms.Button btn_Icon_17;
        private System.Windows.Forms.Button btn_Icon_16;
        private System.Windows.Forms.Button btn_Icon_15;
        private System.Windows.Forms.Button btn_Icon_14;
        private System.Windows.Forms.Button btn_Icon_13;
        private System.Windows.Forms.Button btn_Icon_12;
        private System.Windows.Forms.Button btn_Icon_11;
        private System.Windows.Forms.Button btn_Icon_10;
        private System.Windows.Forms.Button btn_Icon_09;
        private System.Windows.Forms.Button btn_Icon_08;
        private System.Windows.Forms.Button btn_Icon_07;
        private System.Windows.Forms.Button btn_Icon_06;
        private System.Windows.Forms.Button btn_Icon_05;
        private System.Windows.Forms.Button btn_Icon_04;
        private System.Windows.Forms.Button btn_Icon_03;
        private System.Windows.Forms.Button btn_Icon_02;
        private System.Windows.Forms.Button btn_Icon_01;
        private System.Windows.Forms.Button btn_Icon_00;
    }
}
