/*
 * Declares the handler type for events that carry BeforeSettingCellTextEventArgs.
 */
namespace ElvaRio.WinForms.Models
{
    public delegate void BeforeSettingCellTextEventHandler(object sender, BeforeSettingCellTextEventArgs e);
}
