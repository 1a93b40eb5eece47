/*
 * Declares a delegate for item-drawing events that carry DrawItemEventArgs.
 */
using System;
using System.Windows.Forms;
namespace ElvaRio.CommonControls {
    public delegate void CustomCboDrawItemEventHandler(Object sender, DrawItemEventArgs e);
}
