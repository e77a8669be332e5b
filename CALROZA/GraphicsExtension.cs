using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CALROZA
{
    internal static class GraphicsExtension
    {
        /// <summary>
        /// Fills a rectangle whose corners are rounded by radius; the radius is cut down to half
        /// the shorter side, so a narrow pad ends in half circles.
        /// </summary>
        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, float x, float y, float width, float height, float radius)
        {
            float diameter = Math.Min(radius * 2, Math.Min(width, height));

            if (diameter <= 0)
            {
                graphics.FillRectangle(brush, x, y, width, height);
                return;
            }

            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(x, y, diameter, diameter, 180, 90);
                path.AddArc(x + width - diameter, y, diameter, diameter, 270, 90);
                path.AddArc(x + width - diameter, y + height - diameter, diameter, diameter, 0, 90);
                path.AddArc(x, y + height - diameter, diameter, diameter, 90, 90);
                path.CloseFigure();
                graphics.FillPath(brush, path);
            }
        }
    }
}
