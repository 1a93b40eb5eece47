/*
 * Declares a delegate for item-measuring events that carry MeasureItemEventArgs.
 */
using System;
using System.Windows.Forms;

namespace ElvaRio.CommonControls
{
    public delegate void CustomCboMeasureItemEventHandler(Object sender, MeasureItemEventArgs e);
}
