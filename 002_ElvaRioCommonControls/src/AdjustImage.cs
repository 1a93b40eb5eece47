/*
 * Builds 5x5 colour matrices for a grayscale or a brightened copy of a bitmap and passes each,
 * with the colour to keep transparent, to ColorMatrix.Apply, which returns the new image.
 */
using System.Drawing;

namespace ElvaRio.CommonControls
{
    /// <summary>
    /// Derives the state images of RoundRectButton from its background image through ColorMatrix.
    /// </summary>
    public static class AdjustImage
    {
        public static Image MakeGrayscale(Bitmap original, Color transparentKey)
        {
            ColorMatrix cm = new ColorMatrix();
            cm.TransparentKey = transparentKey;
            // Each colour column gets the same luminance weights (.3, .59, .11), so red, green and
            // blue come out equal and the result is gray.
            cm.Matrix = new float[][] {
                new float[] { .3f, .3f, .3f, 0, 0 },
                new float[] { .59f, .59f, .59f, 0, 0 },
                new float[] { .11f, .11f, .11f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 } };
            return cm.Apply(original);
        }//end MakeGrayscale()

        /// <summary>
        /// Shifts red, green and blue by the same amount; a negative value darkens.
        /// </summary>
        public static Image AdjustBrightness(Bitmap original, int value, Color transparentKey)
        {
            // Scales the 0–255 value to the matrix's 0–1 range: 51 gives v = 0.2 and -51 gives
            // -0.2.
            float v = value / 255f;
            ColorMatrix cm = new ColorMatrix();
            cm.TransparentKey = transparentKey;
            // The fifth row carries the offset v in its three colour columns; the rest is the
            // identity.
            cm.Matrix = new float[][] {
                new float[] { 1, 0, 0, 0, 0 },
                new float[] { 0, 1, 0, 0, 0 },
                new float[] { 0, 0, 1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { v, v, v, 0, 1 } };
            return cm.Apply(original);
        }//end AdjustBrightness()
    }//end AdjustImage
}//end ElvaRio.CommonControls
