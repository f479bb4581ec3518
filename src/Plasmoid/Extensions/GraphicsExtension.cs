/*
 * Measures a font's line height on a Graphics, rounded up to a whole number, as FontMetrics.
 */
using System;
using System.Drawing;

namespace Plasmoid.Extensions
{
    public static class GraphicsExtension
    {
        public static FontMetrics GetFontMetrics(this Graphics this_Graphics, Font this_Font)
        {
            return new FontMetrics { Height = (int)Math.Ceiling(this_Font.GetHeight(this_Graphics)) };
        }
    }
}
