using System.Drawing;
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
            Assert.Equal(cls_Color.cColor_VertPastel.ToArgb(), ColorTranslator.FromHtml(html).ToArgb());
            Color back;
            Assert.True(c.FromHtml(html, out back));
            Assert.Equal(cls_Color.cColor_VertPastel.ToArgb(), back.ToArgb());
            // A half saved without colour ("") still shows (with Empty); ColorNone hides it.
            c.ToHtml(Color.Empty, out html);
            Assert.True(c.FromHtml(html, out back) && back.IsEmpty);
            Assert.False(c.FromHtml(c.ColorNone, out back));
            Assert.False(c.FromHtml("#zz", out back));
            Assert.True(c.IsNone(c.ColorNone) && c.IsNone(null) && !c.IsNone(html + "#FF0000"));
        }
    }
}
