using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calendar
{
    partial class frm_Year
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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Year));
            this.cmnu_Special = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnu_Special_Day = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnu_Special_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu_Special_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu_Special_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu_Special.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmnu_Special
            // 
            this.cmnu_Special.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnu_Special_Day,
            this.toolStripSeparator1,
            this.cmnu_Special_Copy,
            this.cmnu_Special_Cut,
            this.cmnu_Special_Paste});
            this.cmnu_Special.Name = "cmnu_Special";
            this.cmnu_Special.Size = new System.Drawing.Size(136, 106);
            this.cmnu_Special.Opening += new System.ComponentModel.CancelEventHandler(this.cmnu_Special_Opening);
            // 
            // cmnu_Special_Day
            // 
            this.cmnu_Special_Day.Name = "cmnu_Special_Day";
            this.cmnu_Special_Day.Size = new System.Drawing.Size(135, 24);
            this.cmnu_Special_Day.Text = "&Spécial...";
            this.cmnu_Special_Day.Click += new System.EventHandler(this.cmnu_Special_Day_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(132, 6);
            // 
            // cmnu_Special_Copy
            // 
            this.cmnu_Special_Copy.Name = "cmnu_Special_Copy";
            this.cmnu_Special_Copy.Size = new System.Drawing.Size(135, 24);
            this.cmnu_Special_Copy.Text = "&Copier";
            this.cmnu_Special_Copy.Click += new System.EventHandler(this.cmnu_Special_Copy_Click);
            // 
            // cmnu_Special_Cut
            // 
            this.cmnu_Special_Cut.Name = "cmnu_Special_Cut";
            this.cmnu_Special_Cut.Size = new System.Drawing.Size(135, 24);
            this.cmnu_Special_Cut.Text = "Co&uper";
            this.cmnu_Special_Cut.Click += new System.EventHandler(this.cmnu_Special_Cut_Click);
            // 
            // cmnu_Special_Paste
            // 
            this.cmnu_Special_Paste.Name = "cmnu_Special_Paste";
            this.cmnu_Special_Paste.Size = new System.Drawing.Size(135, 24);
            this.cmnu_Special_Paste.Text = "C&oller";
            this.cmnu_Special_Paste.Click += new System.EventHandler(this.cmnu_Special_Paste_Click);
            // 
            // frm_Year
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 281);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Year";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vue annuelle";
            this.Load += new System.EventHandler(this.frm_Year_Load);
            this.cmnu_Special.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ContextMenuStrip cmnu_Special;
        private ToolStripMenuItem cmnu_Special_Day;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem cmnu_Special_Copy;
        private ToolStripMenuItem cmnu_Special_Cut;
        private ToolStripMenuItem cmnu_Special_Paste;

    }
}
