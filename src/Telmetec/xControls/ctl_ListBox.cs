/*
 * An owner-drawn ListBox whose rows are STRUCT_Item values, each with up to three text sections
 * (Text, Info, Comment) that carry their own font and color. MeasureItem sets each row's height
 * from the measured heights of its non-blank sections. DrawItem paints a gradient rounded box
 * chosen by the selected and focused states, then draws the same sections stacked down the row.
 * Both handlers return early when the entry at e.Index cannot be read as a STRUCT_Item, so rows
 * must be added as that struct to be sized and painted.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using Telmetec.Flags;
using Telmetec.RoundedRectangles;

namespace Telmetec.xControls
{
    /// <summary>    
    /// ctl_ListBox : class
    /// 
    /// A listbox with more powerful items
    /// </summary>
    public class ctl_ListBox : ListBox
    {
        public ctl_ListBox()
        {
            // The handlers are attached once, here, so that they are in place whenever rows are
            // measured (also when the draw mode change in OnCreateControl re-adds the items).
            DrawItem += new DrawItemEventHandler(ctl_ListBox_DrawItem);
            MeasureItem += new MeasureItemEventHandler(ctl_ListBox_MeasureItem);
        }

        private void ctl_ListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            STRUCT_Item myItem = new STRUCT_Item();
            // Items[e.Index] throws for an index of -1 or an entry of another type, and the catch
            // then leaves the row unpainted.
            try
            {
                myItem = (STRUCT_Item)Items[e.Index];
            }
            catch (Exception)
            {
                return;
            }
            

            
            // The box is one pixel narrower and two pixels shorter than the row, e.g. a 200x33 row
            // gives a 199x31 box at the same origin, leaving a two-pixel strip at the bottom of
            // each row.
            Rectangle r = new Rectangle();		
            r = e.Bounds;
            r.Width -= 1;
            r.Height -= 2;


            //--Draw item background - item not selected
            if (!cls_Flags.IsSet( e.State, DrawItemState.Selected))	    
            {                
                
                Color clr = Color.FromArgb(234, 240, 207);
                Color clr2 = Color.FromArgb(178, 193, 140);
               
                clr2 = Color.WhiteSmoke;
                // ControlPaint.Light with 1.5 gives a lighter shade of WhiteSmoke, and the
                // 90-degree brush runs from that shade at the top of the box to WhiteSmoke at the
                // bottom.
                clr = ControlPaint.Light(clr2, 1.5f);                
                
                LinearGradientBrush lgb = new LinearGradientBrush(r, clr, clr2, 90);


                // Unselected rows use radius 0 and selected rows radius 10; the value goes by ref,
                // so each draw starts from a fresh local.
                int radius = 0;

                // Focus only chooses the outline pen: black here, red for a selected row, and
                // light gray when the row lacks focus.
                if (cls_Flags.IsSet(e.State, DrawItemState.Focus))
                {
                    cls_RoundedRectangle.DrawRoundedRectangle(
                        e.Graphics,
                        r,
                        ref radius,
                        Pens.Black,
                        lgb,
                        cls_RoundedRectangle.RectangleCorners.All);
                    
                }
                else
                {
                    cls_RoundedRectangle.DrawRoundedRectangle(
                        e.Graphics,
                        r,
                        ref radius,
                        Pens.LightGray,
                        lgb,
                        cls_RoundedRectangle.RectangleCorners.All);                    
                }                
                lgb.Dispose();
            }
            else    //--When selected
            {	                
                Color c1 = Color.FromArgb(255, 255, 220);
                Color c2 = Color.FromArgb(247, 192, 91);

                LinearGradientBrush lgb = new LinearGradientBrush(r, c1, c2, 90);

                int radius = 10;

                if (cls_Flags.IsSet(e.State, DrawItemState.Focus))
                {
                    cls_RoundedRectangle.DrawRoundedRectangle(
                        e.Graphics,
                        r,
                        ref radius,
                        Pens.Red,
                        lgb,
                        cls_RoundedRectangle.RectangleCorners.All);                    
                }
                else
                {
                    cls_RoundedRectangle.DrawRoundedRectangle(
                        e.Graphics,
                        r,
                        ref radius,
                        Pens.LightGray,
                        lgb,
                        cls_RoundedRectangle.RectangleCorners.All);                    
                }                
                lgb.Dispose();
            }

            SizeF Size;
            int i_totalH_Text = 0;
            int i_totalH_Info = 0;
            int i_totalH_Comment = 0;
            // i_X starts 5 pixels in from the row's left edge and moves 5 more after the Text
            // section, so Info and Comment are indented 10; i_Y grows by each drawn section's
            // height. With Text 15 px and Info 13 px high, Info is drawn 15 px down and Comment 28
            // px down.
            int i_X;
            int i_Y;
            
            i_X = e.Bounds.X + 5;
            i_Y = e.Bounds.Y;
            // Null, empty or whitespace sections are skipped and take no vertical space, the same
            // test MeasureItem uses, so both handlers lay out the same sections.
            if (!string.IsNullOrWhiteSpace(myItem.Text.text))
            {
                // Heights come from TextRenderer.MeasureText, the same call MeasureItem sums, so
                // the stacked sections fit the height reserved for the row, though the text itself
                // is drawn with Graphics.DrawString.
                Size = TextRenderer.MeasureText(myItem.Text.text, myItem.Text.font);                
                i_totalH_Text = (int)Math.Ceiling(Size.Height);
                using (SolidBrush _brush = new SolidBrush(myItem.Text.color))
                {
                    e.Graphics.DrawString(myItem.Text.text,
                        myItem.Text.font, _brush,
                        i_X, i_Y);
                }
                i_Y += i_totalH_Text;
                i_X += 5;
            }
            
            if (!string.IsNullOrWhiteSpace(myItem.Info.text))
            {
                Size = TextRenderer.MeasureText(myItem.Info.text, myItem.Info.font);
                i_totalH_Info = (int)Math.Ceiling(Size.Height);
                using (SolidBrush _brush = new SolidBrush(myItem.Info.color))
                {
                    e.Graphics.DrawString(myItem.Info.text,
                        myItem.Info.font, _brush,
                        i_X, i_Y );
                }
                i_Y += i_totalH_Info;
            }

            if (!string.IsNullOrWhiteSpace(myItem.Comment.text))
            {
                Size = TextRenderer.MeasureText(myItem.Comment.text, myItem.Comment.font);
                i_totalH_Comment = (int)Math.Ceiling(Size.Height);
                using (SolidBrush _brush = new SolidBrush(myItem.Comment.color))
                {
                    e.Graphics.DrawString(myItem.Comment.text,
                        myItem.Comment.font, _brush,
                        i_X, i_Y);
                }
                i_Y += i_totalH_Comment;
            }

        }
        
        /// <summary>
        /// Sums the rounded-up heights of the non-blank sections and adds 5, e.g. Text 15 px, Info
        /// 13 px and a blank Comment give 33; a row with all sections blank gets 5, and an
        /// unreadable entry keeps the height it was given.
        /// </summary>
        private void ctl_ListBox_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            STRUCT_Item myItem = new STRUCT_Item();
            try
            {
                myItem = (STRUCT_Item)Items[e.Index];
            }
            catch (Exception)
            {
                return;
            }

            SizeF Size;

            int i_totalH = 0;

            if (!string.IsNullOrWhiteSpace(myItem.Text.text))
            {
                Size = TextRenderer.MeasureText(myItem.Text.text, myItem.Text.font);                
                i_totalH += (int)Math.Ceiling(Size.Height);
            }

            if (!string.IsNullOrWhiteSpace(myItem.Info.text))
            {                        
                Size = TextRenderer.MeasureText(myItem.Info.text, myItem.Info.font);                                    
                i_totalH += (int)Math.Ceiling(Size.Height);
            }

            if (!string.IsNullOrWhiteSpace(myItem.Comment.text))
            {                        
                Size = TextRenderer.MeasureText(myItem.Comment.text, myItem.Comment.font);                 
                i_totalH += (int)Math.Ceiling(Size.Height);
            }

            e.ItemHeight = i_totalH + 5;
        }

        /// <summary>
        /// Counts CRLF pairs plus one: "a\r\nb" gives 2 and an empty string gives 1, while a lone
        /// "\n" is not counted; stepping i past each pair resumes the search after it.
        /// </summary>
        private int GetLinesNumber(string text)
        {
            int count = 1;
            int i = 0;
            while ((i = text.IndexOf("\r\n", i)) != -1)
            {
                count++;
                i += 2;
            }
            return count;
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Owner-draw variable mode is what makes MeasureItem run for each row.
            DrawMode = DrawMode.OwnerDrawVariable;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// One text section: the string with the font used to measure it and the font and color
        /// used to draw it.
        /// </summary>
        public struct STRUCT_Data
        {
            public string text;//Text
            public Font font;//font
            public Color color;//color
        }
        /// <summary>
        /// A value type, so Items hold boxed copies; changing a field of a copy read back from
        /// Items leaves the row unchanged until the entry is replaced.
        /// </summary>
        public struct STRUCT_Item
        {
            public STRUCT_Data Text;//Text section
            public STRUCT_Data Info;//Info section
            public STRUCT_Data Comment;//Comment section
            /// <summary>
            /// The control itself never reads Tag.
            /// </summary>
            public string Tag;//user information
        }
    }
}
