/*
 * Shows a small dialog that checks whether an update program can be reached on the update server.
 * It downloads that program into the application's download folder with a progress bar and lets
 * the user launch it. The main form's alarm timer is stopped in the constructor and restarted when
 * the form closes. Load lays out the panel and hooks Paint, and the first paint runs a HEAD
 * request. Only if that succeeds does a WebClient download the file asynchronously; its progress
 * and completion events drive the bar and reveal the link that starts the program and exits the
 * application.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Telmetec.xControls;

namespace Telmetec.Updates
{
    public partial class frm_Update : Form
    {
        #region CLASSES - Variables

        /// <summary>
        /// bOk records whether the HEAD request succeeded; bFormPainted makes the check run on the
        /// first paint only.
        /// </summary>
        private bool bOk, bFormPainted = false;

        /// <summary>
        /// Panel backgrounds: the red shade marks a failed check, and the green one below marks a
        /// reachable file.
        /// </summary>
        private Color cPastelRouge = Color.FromArgb(255, 192, 192);
        private Color cPastelVert = Color.FromArgb(192, 255, 192);
        private Color cPastelBleu = Color.FromArgb(192, 192, 255);
        private Color cPastelJaune = Color.FromArgb(255, 255, 192);
        private Color cPastelOrange = Color.FromArgb(255, 224, 192);

        /// <summary>
        /// Base folder of the download. Load appends sExe with Path.Combine, which keeps the
        /// trailing / as the separator instead of inserting a backslash.
        /// </summary>
        private string sURL = "http://updates.example/_Update/ftp/";
        private string sExe = "Check Update.exe";
        private string sTarget = "";
        /// <summary>
        /// Created only after a successful check, so it stays null when the server is unreachable;
        /// closing the form cancels and disposes it.
        /// </summary>
        private WebClient Client;
        #endregion

        #region CLASSES - Constructeur/Destructeur

        public frm_Update()
        {
            // The alarm timer stays off while this dialog is open; this_FormClosed turns it back
            // on.
            Globals.My.frmMain.Set_Timer_Alarmes_Status(false);

            InitializeComponent();
        }

        private void this_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Client != null)
            {
                // CancelAsync makes Download_Completed fire with Cancelled set, and that handler
                // returns at once in that case.
                Client.CancelAsync();
                Client.Dispose();
            }
            Globals.My.frmMain.Set_Timer_Alarmes();
        }

        #endregion

        #region CLASSES - Evénements Forms

        private void frm_Update_Load(object sender, EventArgs e)
        {
            FormClosed += this_FormClosed;

            TopMost = true;

            Globals.My.App.AddPath("download", "download", true);
            // The download address and the local target path end in the same file name, sExe.
            sURL = Path.Combine(sURL, sExe);
            sTarget = Path.Combine(Globals.My.App.Path("download"), sExe);

            pbar_Download.Visible = true;
            lnk_Check.Visible = true;
            pbar_Download.Maximum = 100;
            pbar_Download.Minimum = 0;
            // The bar is centred horizontally at a quarter of the free height and the link at
            // three quarters. With the designed 447 by 117 panel and 348 by 27 bar, the bar sits
            // at left 49, top 22.
            pbar_Download.Left = (xpa_Check.Width - pbar_Download.Width) / 2;
            pbar_Download.Top = (xpa_Check.Height - pbar_Download.Height) / 4;

            lnk_Check.Left = (xpa_Check.Width - lnk_Check.Width) / 2;
            lnk_Check.Top = (xpa_Check.Height - lnk_Check.Height) * 3 / 4;

            // Sizes the form to end at the Cancel button, using the panel's offset as margin and
            // adding the border sizes: client width 324 + 133 + 10 = 467 in designed units.
            Width = btn_Cancel.Left + btn_Cancel.Width + (Width - ClientSize.Width) + xpa_Check.Left;
            Height = btn_Cancel.Top + btn_Cancel.Height + (Height - ClientSize.Height) + xpa_Check.Top;

            // Paint is hooked last, so the network check starts only once the form is being shown.
            Paint += new PaintEventHandler(frm_Update_Paint);
        }

        void frm_Update_Paint(object sender, PaintEventArgs e)
        {
            if (bFormPainted == false)
            {
                // The flag is set before Refresh, which repaints at once and raises Paint again;
                // without it the check would start a second time.
                bFormPainted = true;

                pbar_Download.Visible = false;
                lnk_Check.Visible = false;

                pbar_Download.Value = 0;

                Refresh();

                xpa_Check.NewLabel(true);
                xpa_Check._BorderColor = Color.Blue;
                xpa_Check._Labels[0]._ForeColor = Color.Black;
                xpa_Check._Labels[0]._Text = "Internet ?";
                xpa_Check.Invalidate();

                try
                {
                    // A HEAD request fetches headers only, confirming the file is reachable
                    // without downloading it. A network failure or an error status makes
                    // GetResponse throw.
                    HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(sURL);
                    myHttpWebRequest.Method = "HEAD";
                    HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();
                    myHttpWebResponse.LastModified.ToString();
                    myHttpWebResponse.Close();
                    xpa_Check._BackColor = cPastelVert;
                    xpa_Check._BorderColor = Color.Green;
                    xpa_Check._Labels[0]._ForeColor = Color.Black;
                    xpa_Check._Labels[0]._Text = "";
                    bOk = true;
                }
                catch (Exception exx)
                {
                    bOk = false;
                    lnk_Check.Visible = false;
                    pbar_Download.Visible = false;

                    // The exception text is broken into lines at colons and after sentence periods
                    // so it fits inside the panel in bold red.
                    string sOutMsg = exx.Message;
                    sOutMsg = sOutMsg.Replace(": ", ":" + Environment.NewLine);
                    sOutMsg = sOutMsg.Replace(" :", ":" + Environment.NewLine);
                    sOutMsg = sOutMsg.Replace(":", " :" + Environment.NewLine);
                    sOutMsg = sOutMsg.Replace(". ", "." + Environment.NewLine);

                    xpa_Check._BackColor = cPastelRouge;
                    xpa_Check._BorderColor = Color.Red;
                    xpa_Check._Labels[0]._ForeColor = Color.Red;
                    xpa_Check._Labels[0]._Font = new Font(Font.Name, 10, FontStyle.Bold);
                    xpa_Check._Labels[0]._Text = sOutMsg;
                }

                if (bOk)
                {
                    // The WebClient is created on the UI thread, so its progress and completion
                    // events are raised there and can update the controls directly.
                    Client = new WebClient();
                    Client.DownloadProgressChanged += Download_ProgressChanged;
                    Client.DownloadFileCompleted += Download_Completed;
                    try
                    {
                        Client.DownloadFileAsync(new Uri(sURL), sTarget);
                    }
                    catch (Exception exx)
                    {
                        lnk_Check.Visible = false;
                        MessageBox.Show(exx.Message, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        #endregion

        #region CLASSES - Evénements Class
        /// <summary>
        /// ProgressPercentage runs from 0 to 100, matching the bar's range set in Load.
        /// </summary>
        void Download_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            pbar_Download.Visible = true;
            pbar_Download.Value = e.ProgressPercentage;
        }

        private void Download_Completed(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            // A failed download shows its message and leaves the link hidden, so the program
            // cannot be launched from here.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Globals.My.App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            pbar_Download.Value = 100;
            // Success is the only path that shows the link.
            lnk_Check.Visible = true;
        }

        private void lnk_Install_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sParam = "";
            // The downloaded program receives the application name, its exe name and its folder as
            // name=, exe= and target= parameters.
            sParam = "name=" + Globals.My.App.Name + "&exe=" + Globals.My.App.Name + ".exe&target=" + Globals.My.App.Path("");
            Globals.My.App.RunCommand(sTarget, sParam, "", ProcessWindowStyle.Normal, true, true);
            // Allows the main form to close before the application exits.
            Globals.My.bAllowCloseForm = true;
            Application.Exit();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing runs this_FormClosed, which cancels any download and restarts the alarm
            // timer.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
