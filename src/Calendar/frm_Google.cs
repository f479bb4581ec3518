/*
 * A modal dialog collects a calendar name, account, password, event prefix and proxy choice, and
 * closes with OK or Cancel. On load it fills the prefix from Globals.My.sGoogle_Préfixe, focuses
 * the first blank field and trims its height to the Ok button. Ok writes the prefix back to that
 * global. Escape and Return act as Cancel and Ok, and the split button's menu clears the fields or
 * cancels.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calendar
{
    public class frm_Google : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox txt_Calendar;
        private Label lbl_Calendar;
        private TextBox txt_Login;
        private Label lbl_Login;
        private Label lbl_Password;
        private TextBox txt_Password;
        private CheckBox chk_Proxy;
        private Telmetec.xControls.xSplitButton xbtn_Ok;
        private ContextMenuStrip cmnu_Ok;
        private ToolStripMenuItem cmnu_Ok_Effacer;
        private ToolStripMenuItem cmnu_Ok_Annuler;
        private TextBox txt_Préfixe;
        private Label label1;

        public frm_Google()
        {
            InitializeComponent();
        }

        private void frm_Google_Load(object sender, EventArgs e)
        {
            // KeyPreview is true, so this handler gets keys before the focused text box does.
            KeyDown += frm_Google_KeyDown;
            txt_Préfixe.Text = Globals.My.sGoogle_Préfixe;
            
            // Focus goes to the calendar field if it is blank, then to the login field, otherwise
            // to the password.
            if (string.IsNullOrWhiteSpace(txt_Calendar.Text))
            {
                txt_Calendar.Select();  
            }
            else if (string.IsNullOrWhiteSpace(txt_Login.Text))
            {
                txt_Login.Select();
            }
            else
            {
                txt_Password.Select();
            }

            // Sets the bottom margin equal to txt_Calendar.Top plus the window frame: client
            // height 212 + 34 + 22 = 268.
            Height = xbtn_Ok.Top + xbtn_Ok.Height + txt_Calendar.Top + (Height - ClientSize.Height);
        }

        private void frm_Google_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    cmnu_Ok_Annuler_Click(sender, e);
                    break;
                // Return confirms from any field, even while typing in a text box.
                case Keys.Return:
                    xbtn_Ok_Click(sender, e);
                    break;
            }
        }

        private void xbtn_Ok_Click(object sender, EventArgs e)
        {
            // The prefix is put before the Google events of the synchronisation (frm_Outlook).
            Globals.My.sGoogle_Préfixe = txt_Préfixe.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmnu_Ok_Effacer_Click(object sender, EventArgs e)
        {
            // Clears the inputs without closing the dialog.
            txt_Calendar.Text = txt_Login.Text = txt_Password.Text = txt_Préfixe.Text = "";
            chk_Proxy.Checked = false;
        }

        private void cmnu_Ok_Annuler_Click(object sender, EventArgs e)
        {
            // Cancel leaves the saved prefix unchanged.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Google));
            this.txt_Calendar = new System.Windows.Forms.TextBox();
            this.lbl_Calendar = new System.Windows.Forms.Label();
            this.txt_Login = new System.Windows.Forms.TextBox();
            this.lbl_Login = new System.Windows.Forms.Label();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.chk_Proxy = new System.Windows.Forms.CheckBox();
            this.cmnu_Ok = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnu_Ok_Effacer = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnu_Ok_Annuler = new System.Windows.Forms.ToolStripMenuItem();
            this.xbtn_Ok = new Telmetec.xControls.xSplitButton();
            this.txt_Préfixe = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmnu_Ok.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_Calendar
            // 
            this.txt_Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Calendar.Location = new System.Drawing.Point(157, 22);
            this.txt_Calendar.MaxLength = 255;
            this.txt_Calendar.Name = "txt_Calendar";
            this.txt_Calendar.Size = new System.Drawing.Size(272, 27);
            this.txt_Calendar.TabIndex = 1;
            // 
            // lbl_Calendar
            // 
            this.lbl_Calendar.AutoSize = true;
            this.lbl_Calendar.Location = new System.Drawing.Point(24, 28);
            this.lbl_Calendar.Name = "lbl_Calendar";
            this.lbl_Calendar.Size = new System.Drawing.Size(73, 17);
            this.lbl_Calendar.TabIndex = 0;
            this.lbl_Calendar.Text = "Calendrier";
            // 
            // txt_Login
            // 
            this.txt_Login.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Login.Location = new System.Drawing.Point(157, 62);
            this.txt_Login.MaxLength = 255;
            this.txt_Login.Name = "txt_Login";
            this.txt_Login.Size = new System.Drawing.Size(272, 27);
            this.txt_Login.TabIndex = 3;
            // 
            // lbl_Login
            // 
            this.lbl_Login.AutoSize = true;
            this.lbl_Login.Location = new System.Drawing.Point(24, 68);
            this.lbl_Login.Name = "lbl_Login";
            this.lbl_Login.Size = new System.Drawing.Size(56, 17);
            this.lbl_Login.TabIndex = 2;
            this.lbl_Login.Text = "Compte";
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(24, 108);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(93, 17);
            this.lbl_Password.TabIndex = 4;
            this.lbl_Password.Text = "Mot de passe";
            // 
            // txt_Password
            // 
            this.txt_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Password.Location = new System.Drawing.Point(157, 102);
            this.txt_Password.MaxLength = 255;
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(272, 27);
            this.txt_Password.TabIndex = 5;
            // 
            // chk_Proxy
            // 
            this.chk_Proxy.AutoSize = true;
            this.chk_Proxy.Location = new System.Drawing.Point(157, 220);
            this.chk_Proxy.Name = "chk_Proxy";
            this.chk_Proxy.Size = new System.Drawing.Size(126, 21);
            this.chk_Proxy.TabIndex = 8;
            this.chk_Proxy.Text = "Utiliser le proxy";
            this.chk_Proxy.UseVisualStyleBackColor = true;
            // 
            // cmnu_Ok
            // 
            this.cmnu_Ok.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnu_Ok_Effacer,
            this.cmnu_Ok_Annuler});
            this.cmnu_Ok.Name = "cmnu_Ok";
            this.cmnu_Ok.Size = new System.Drawing.Size(130, 52);
            // 
            // cmnu_Ok_Effacer
            // 
            this.cmnu_Ok_Effacer.Name = "cmnu_Ok_Effacer";
            this.cmnu_Ok_Effacer.Size = new System.Drawing.Size(129, 24);
            this.cmnu_Ok_Effacer.Text = "Effacer";
            this.cmnu_Ok_Effacer.Click += new System.EventHandler(this.cmnu_Ok_Effacer_Click);
            // 
            // cmnu_Ok_Annuler
            // 
            this.cmnu_Ok_Annuler.Name = "cmnu_Ok_Annuler";
            this.cmnu_Ok_Annuler.Size = new System.Drawing.Size(129, 24);
            this.cmnu_Ok_Annuler.Text = "Annuler";
            this.cmnu_Ok_Annuler.Click += new System.EventHandler(this.cmnu_Ok_Annuler_Click);
            // 
            // xbtn_Ok
            // 
            this.xbtn_Ok._ArrowButtonWidth = 24;
            this.xbtn_Ok._ArrowSize = 7;
            this.xbtn_Ok._DropDownOpenForm = null;
            this.xbtn_Ok._DropDownOpenMenu = this.cmnu_Ok;
            this.xbtn_Ok._TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xbtn_Ok._TextColor = System.Drawing.Color.Empty;
            this.xbtn_Ok._TextFont = null;
            this.xbtn_Ok.Location = new System.Drawing.Point(296, 212);
            this.xbtn_Ok.Name = "xbtn_Ok";
            this.xbtn_Ok.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.xbtn_Ok.Size = new System.Drawing.Size(133, 34);
            this.xbtn_Ok.TabIndex = 9;
            this.xbtn_Ok.Text = "Ok";
            this.xbtn_Ok.UseVisualStyleBackColor = true;
            this.xbtn_Ok.Click += new System.EventHandler(this.xbtn_Ok_Click);
            // 
            // txt_Préfixe
            // 
            this.txt_Préfixe.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Préfixe.Location = new System.Drawing.Point(157, 152);
            this.txt_Préfixe.MaxLength = 14;
            this.txt_Préfixe.Name = "txt_Préfixe";
            this.txt_Préfixe.Size = new System.Drawing.Size(272, 27);
            this.txt_Préfixe.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Préfixe";
            // 
            // frm_Google
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 267);
            this.ControlBox = false;
            this.Controls.Add(this.txt_Préfixe);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.xbtn_Ok);
            this.Controls.Add(this.chk_Proxy);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.txt_Login);
            this.Controls.Add(this.lbl_Login);
            this.Controls.Add(this.txt_Calendar);
            this.Controls.Add(this.lbl_Calendar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frm_Google";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connexion à Google Calendar";
            this.Load += new System.EventHandler(this.frm_Google_Load);
            this.cmnu_Ok.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
