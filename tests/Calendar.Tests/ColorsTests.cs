/*
 * Exercises the colour helpers: the HTML round trip of cls_Color with its empty, none and
 * malformed cases, and the owner-drawn combo that cls_ColorPicker fills. The picker test runs
 * inside TestApp.Run after TestApp.Init. It draws single items by invoking the combo's protected
 * OnDrawItem through reflection onto a small bitmap, then scans that bitmap for dark pixels to
 * prove a label was drawn.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telmetec.Colors;
using Xunit;

namespace Calendar.Tests
{
    public class ColorsTests
    {
        [Fact]
        public void Stored_colours_read_back_and_the_none_sentinel_switches_a_half_off()
        {
            var c = new cls_Color();
            string html;
            c.ToHtml(cls_Color.cColor_VertPastel, out html);
            // The HTML written by ToHtml must decode through the framework's ColorTranslator to
            // the same ARGB value, and FromHtml must also read it back.
            Assert.Equal(cls_Color.cColor_VertPastel.ToArgb(), ColorTranslator.FromHtml(html).ToArgb());
            Color back;
            Assert.True(c.FromHtml(html, out back));
            Assert.Equal(cls_Color.cColor_VertPastel.ToArgb(), back.ToArgb());
            // A half saved without colour ("") still shows (with Empty); ColorNone hides it.
            c.ToHtml(Color.Empty, out html);
            Assert.True(c.FromHtml(html, out back) && back.IsEmpty);
            // Both the ColorNone sentinel and an unparsable string make FromHtml return false.
            Assert.False(c.FromHtml(c.ColorNone, out back));
            Assert.False(c.FromHtml("#zz", out back));
            // IsNone is true for the sentinel and for null, but false for an ordinary colour
            // string.
            Assert.True(c.IsNone(c.ColorNone) && c.IsNone(null) && !c.IsNone(html + "#FF0000"));
        }

        [Fact]
        public void A_colour_combo_selects_white_for_white_and_shows_the_labels_Aucun_and_Autre()
        {
            TestApp.Init();
            TestApp.Run(() =>
            {
                var cbo = new ComboBox();
                var picker = new cls_ColorPicker(cbo, new List<cls_ColorPicker.STRUCT_ColorPicker>(), cls_ColorPicker.ENUM_ColorList.Background);
                picker.Color = Color.White;
                // White is selected at index 1, right after "Aucun" at index 0, and reading Color
                // back returns it unchanged.
                Assert.Equal(1, cbo.SelectedIndex);
                Assert.Equal(Color.White, picker.Color);
                // "Aucun" (first) and "Autre..." (last) drawn as the open list draws them: their label is in black.
                foreach (int index in new[] { 0, cbo.Items.Count - 1 })
                {
                    using (var bmp = new Bitmap(100, 20))
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        var args = new DrawItemEventArgs(g, cbo.Font, new Rectangle(0, 0, 100, 20), index, DrawItemState.None);
                        typeof(ComboBox).GetMethod("OnDrawItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cbo, new object[] { args });
                        bool bText = false;
                        // A margin of 3 pixels is skipped on each side of the 100 by 20 bitmap.
                        // Any pixel with brightness under 0.3 counts as label text, so one dark
                        // pixel is enough for the item to pass.
                        for (int x = 3; x < 97; x++)
                        {
                            for (int y = 3; y < 17; y++)
                            {
                                bText |= bmp.GetPixel(x, y).GetBrightness() < 0.3f;
                            }
                        }
                        Assert.True(bText, "item " + index);
                    }
                }
            });
        }
    }
}
