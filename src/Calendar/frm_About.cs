using MsgBox = Microsoft.VisualBasic.Interaction;

using Telmetec.xControls;

namespace Calendar
{
    public partial class frm_About : System.Windows.Forms.Form
    {
        public frm_About()
        {
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);

            InitializeComponent();
        }

        private void this_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Mise en place des timers
            Globals.My.frmMain.Set_Timer_Alarmes();
        }

        private void frm_About_Load(object sender, System.EventArgs e)
        {
            FormClosed += this_FormClosed;

            // Nom du logiciel
            xpa_Programme.NewLabel(true);
            xpa_Programme._Labels[0]._Text = Globals.My.App.Name;
            xpa_Programme._Labels[0]._Font = new System.Drawing.Font("Arial Black", 14, System.Drawing.FontStyle.Bold);

            // Version
            xpa_Version.NewLabel(true);
            xpa_Version._Labels[0]._Text = "Version : " + Globals.My.App.Version;
            xpa_Version._Labels[0]._Font = new System.Drawing.Font(Font.Name, 10, System.Drawing.FontStyle.Bold);

            // Copyright
            xpa_Copyright.NewLabel(true);
            xpa_Copyright._Labels[0]._Text = Globals.My.App.Copyright + System.Environment.NewLine + Globals.My.App.Company;
            xpa_Copyright._Labels[0]._Font = new System.Drawing.Font(Font.Name, 10, System.Drawing.FontStyle.Regular);

            // Couleur de fond de la zone d'informations
            System.DateTime Maintenant = System.DateTime.Now;
            // Packs the time as hmmss with no leading hour zero: 9:05:07 gives "9"+"05"+"07" =
            // 90507.
            int Heure = System.Convert.ToInt32(Maintenant.Hour.ToString("0") + Maintenant.Minute.ToString("00") + Maintenant.Second.ToString("00"));
            // With that packing, 60000 to 175959 covers 06:00:00 through 17:59:59, which get the
            // daytime colours.
            if (Heure >= 60000 && Heure <= 175959)
            {
                xpa_About._BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
                xpa_About._BackColorGradient = System.Drawing.Color.FromArgb(192, 255, 192);
            }
            else
            {
                xpa_About._BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
                xpa_About._BackColorGradient = System.Drawing.Color.FromArgb(255, 192, 192);
            }

            // Taille de la forme
            Width = (2 * xpa_About.Left) + xpa_About.Width + (Width - ClientRectangle.Width);
            // Height reaches the button's bottom plus 1.4 times the non-client height, leaving a
            // bottom margin; the width above adds the panel's left offset on both sides plus the
            // frame.
            Height = btn_Ok.Top + btn_Ok.Height + (int)(1.4 * (Height - ClientRectangle.Height));
        }

        private void btn_Ok_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
