/*
 * Builds a closed rounded-rectangle GraphicsPath that fills a given size, using the same four
 * corner arcs as the radio button's clip region. The result can be passed to new Region(path).
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElvaRio.CommonControls
{
    public static class EllipseShape
    {
        /// <summary>
        /// Each corner is an ellipseWidth×ellipseHeight box. Any exception while adding arcs is
        /// swallowed and the path built so far is returned. The caller owns the returned path.
        /// </summary>
        public static GraphicsPath CreateRoundRectangle(Size controlSize, int ellipseWidth, int ellipseHeight)
        {
            GraphicsPath gp = new GraphicsPath();
            try
            {
                gp.StartFigure();
                int width = controlSize.Width;
                int height = controlSize.Height;
                gp.AddArc(new Rectangle(0, 0, ellipseWidth, ellipseHeight), 180, 90);
                gp.AddArc(new Rectangle(width - ellipseWidth, 0, ellipseWidth, ellipseHeight), -90, 90);
                gp.AddArc(new Rectangle(width - ellipseWidth, height - ellipseHeight, ellipseWidth, ellipseHeight), 0, 90);
                gp.AddArc(new Rectangle(0, height - ellipseHeight, ellipseWidth, ellipseHeight), 90, 90);
                gp.CloseFigure();
            }
            catch (Exception)
            {
            }
            return gp;
        }
    }
}
