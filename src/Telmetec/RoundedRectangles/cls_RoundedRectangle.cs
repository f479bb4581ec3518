using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telmetec.RoundedRectangles
{
    /// <summary>
    /// cls_RoundedRectangle : class
    /// 
    /// Fills and outlines a rectangle whose chosen corners are rounded.
    /// </summary>
    public static class cls_RoundedRectangle
    {
        [Flags]
        public enum RectangleCorners
        {
            None = 0,
            TopLeft = 1 << 0,
            TopRight = 1 << 1,
            BottomLeft = 1 << 2,
            BottomRight = 1 << 3,
            Top = TopLeft | TopRight,
            Bottom = BottomLeft | BottomRight,
            All = Top | Bottom
        }

        /// <summary>
        /// The radius is clamped to half the smaller side (and written back); 0 gives square
        /// corners. A null pen or brush skips the outline or the fill.
        /// </summary>
        public static void DrawRoundedRectangle(Graphics g, Rectangle r, ref int radius, Pen pen, Brush brush, RectangleCorners corners)
        {
            if (r.Width <= 0 || r.Height <= 0) { return; }
            radius = Math.Max(0, Math.Min(radius, Math.Min(r.Width, r.Height) / 2));
            using (GraphicsPath path = GetPath(r, radius, corners))
            {
                if (brush != null) { g.FillPath(brush, path); }
                if (pen != null) { g.DrawPath(pen, path); }
            }
        }

        private static GraphicsPath GetPath(Rectangle r, int radius, RectangleCorners corners)
        {
            GraphicsPath path = new GraphicsPath();
            int d = radius * 2;
            // Each corner is either a quarter arc or the corner point itself, clockwise from the top left.
            if (d > 0 && (corners & RectangleCorners.TopLeft) != 0) { path.AddArc(r.Left, r.Top, d, d, 180, 90); }
            else { path.AddLine(r.Left, r.Top, r.Left, r.Top); }
            if (d > 0 && (corners & RectangleCorners.TopRight) != 0) { path.AddArc(r.Right - d, r.Top, d, d, 270, 90); }
            else { path.AddLine(r.Right, r.Top, r.Right, r.Top); }
            if (d > 0 && (corners & RectangleCorners.BottomRight) != 0) { path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); }
            else { path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom); }
            if (d > 0 && (corners & RectangleCorners.BottomLeft) != 0) { path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90); }
            else { path.AddLine(r.Left, r.Bottom, r.Left, r.Bottom); }
            path.CloseFigure();
            return path;
        }
    }
}
