/*
 * Splits the form's client area below the menu into the details panel and the views panel, then
 * puts them side by side. Draw_MainPanel_Form creates both panels in Globals.My.
 * Draw_MainPanel_Swap decides which side the details panel takes and saves that choice in the ini
 * file.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Management;

using Telmetec;
using Telmetec.xControls;
using Telmetec.Lune;
using Telmetec.OLEDB;
using Telmetec.Scrollbar;

namespace Calendar
{
    class Draw_Form
    {
        public void Draw_MainPanel_Form(Form this_Form, Globals.My.View_Details this_View)
        {
            int iMenu, iWidth, iHeight;
            Rectangle rMyRec;

            //***** dimensions du menu principal *****
            iMenu = SystemInformation.MenuHeight;

            rMyRec = this_Form.ClientRectangle;
            iWidth = rMyRec.Width;
            iHeight = this_Form.ClientRectangle.Height - iMenu;

            //***** Panel Principale *****
            Globals.My.panDetails = new Panel();
            Globals.My.panDetails.Top = Globals.My.Draw_Margin + iMenu;
            // Multiplying before dividing keeps the integer share precise. For example, a width of
            // 1000 with a share of 30/100 and a margin of 5 gives 300 - 10 = 290. The minimum is
            // 206.
            int iLargeur = (iWidth * Globals.My.Size_Details / Globals.My.Size_Full) - 2 * Globals.My.Draw_Margin;
            if (iLargeur < 206)
            {
                iLargeur = 206;
            }
            if (Globals.My.Ini_Option_Details_Hide)
            {
                // When details are hidden, the width becomes 0, so panViews takes the whole width
                // less two margins.
                iLargeur = 0;
            }
            Globals.My.panDetails.Width = iLargeur;
            Globals.My.panDetails.Left = iWidth - Globals.My.panDetails.Width - Globals.My.Draw_Margin;
            Globals.My.panDetails.Height = iHeight - 2 * Globals.My.Draw_Margin;
            Globals.My.panDetails.BorderStyle = BorderStyle.FixedSingle;
            Globals.My.panDetails.BackColor = Color.FromArgb(240, 240, 240);
            Globals.My.panDetails.Name = "panel_Details";
            Globals.My.panDetails.Visible = !Globals.My.Ini_Option_Details_Hide;
            this_Form.Controls.Add(Globals.My.panDetails);

            Globals.My.panViews = new Panel();
            Globals.My.panViews.Top = Globals.My.Draw_Margin + iMenu;

            Globals.My.panViews.Left = Globals.My.Draw_Margin;
            Globals.My.panViews.Width = iWidth - Globals.My.panDetails.Width - 2 * Globals.My.Draw_Margin;
            Globals.My.panViews.Height = iHeight - 2 * Globals.My.Draw_Margin;
            Globals.My.panViews.BorderStyle = BorderStyle.None;
            Globals.My.panViews.BackColor = Color.LightGray;
            Globals.My.panViews.Name = "panel_Views";
            this_Form.Controls.Add(Globals.My.panViews);

            Draw_MainPanel_Swap(this_Form, this_View );
        }

        /// <summary>
        /// Moves the two panels to opposite sides without resizing them, and stores "L" or "R"
        /// under Details/Swap.
        /// </summary>
        public void Draw_MainPanel_Swap(Form this_Form, Globals.My.View_Details this_View)
        {
            int iWidth;
            
            iWidth = this_Form.ClientRectangle.Width;

            Globals.My.CurrentView = this_View;

            if (this_View == Globals.My.View_Details.Left)
            {
                Globals.My.panDetails.Left = Globals.My.Draw_Margin;
                Globals.My.panViews.Left = iWidth - Globals.My.panViews.Width - Globals.My.Draw_Margin;
                Globals.My.Ini.WriteKey("Details", "Swap", "L");
            }
            else
            {
                Globals.My.panDetails.Left = iWidth - Globals.My.panDetails.Width - Globals.My.Draw_Margin;
                Globals.My.panViews.Left = Globals.My.Draw_Margin;
                Globals.My.Ini.WriteKey("Details", "Swap", "R");
            }
        }
    }
}
