/*
 * Declares an event delegate taking a sender and plain EventArgs.
 */
using System;
using System.Windows.Forms;

namespace ElvaRio.CommonControls
{
    public delegate void CustomCboDroppedDownEventHandler(Object sender, EventArgs e);
}
