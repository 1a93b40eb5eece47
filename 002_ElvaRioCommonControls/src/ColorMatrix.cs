/*
 * Applies a GDI+ color matrix to a bitmap and then makes one color of the result transparent.
 * Apply first looks in the original image for the first pixel equal to Color.Transparent, falling
 * back to the top-left corner. It then draws the original onto a new bitmap of the same size
 * through ImageAttributes carrying Matrix. Unless TransparentKey is set to another color, the
 * color found at that point in the converted image becomes the transparent color.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ElvaRio.CommonControls
{
    public class ColorMatrix
    {
        /// <summary>
        /// Apply hands this array to the GDI+ ColorMatrix constructor, which expects a 5x5 layout.
        /// </summary>
        private float[][] _matrix = null;

        public System.Drawing.Color TransparentKey
        {
            get { return _transparentKey; }
            set { _transparentKey = value; }
        }
        /// <summary>
        /// Color.Transparent is the default and means no key was chosen, so Apply samples one from
        /// the image.
        /// </summary>
        Color _transparentKey = Color.Transparent;

        public ColorMatrix()
        {        
        }//end constructor()

        public float[][] Matrix
        {
            get
            {
                return _matrix;
            }//end get()
            set
            {
                _matrix = value;
            }//end set();
        }//end Matrix

        public Bitmap Apply(Bitmap OriginalImage)
        {
            Bitmap result = new Bitmap(OriginalImage.Width, OriginalImage.Height);
            // The point is taken from the original before conversion, because after drawing the
            // sampled color is the converted one.
            Point TransKey = GetTransparentPoint(OriginalImage);

            using (Graphics g = Graphics.FromImage(result))
            {
                System.Drawing.Imaging.ColorMatrix ColorImage = new System.Drawing.Imaging.ColorMatrix(Matrix);
                using (ImageAttributes Attribute = new ImageAttributes())
                {
                    Attribute.SetColorMatrix(ColorImage);

                    g.DrawImage(OriginalImage,
                        new System.Drawing.Rectangle(0, 0, OriginalImage.Width, OriginalImage.Height),
                        0, 0, OriginalImage.Width, OriginalImage.Height,
                        GraphicsUnit.Pixel,
                        Attribute);
                }
            }

            Color TransColor = TransparentKey;
            if (TransColor == Color.Transparent)
            {
                // Use the background color of the converted image.
                TransColor = result.GetPixel(TransKey.X, TransKey.Y);
            }
            // Every pixel of exactly TransColor becomes transparent, not only the pixels of the
            // background.
            result.MakeTransparent(TransColor);
            return result;
        }//end Apply()


        /// <summary>
        /// Scans row by row and returns the first pixel equal to Color.Transparent; when none
        /// matches, (0,0) is returned, so the top-left pixel decides the key.
        /// </summary>
        private Point GetTransparentPoint(Bitmap img)
        {
            Point result = new Point(0, 0);
            for (int y = 0; y < img.Height; y++)
            {
                for (int x = 0; x < img.Width; x++)
                {
                    if (img.GetPixel(x, y) == Color.Transparent)
                        return new Point(x, y);
                }
            }
            return result;
        }
    }//end ColorMatrix
}//end ElvaRio.CommonControls
