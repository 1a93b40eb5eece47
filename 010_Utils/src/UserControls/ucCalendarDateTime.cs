/*
 * Declares two enums whose members take default values counting from zero, for example Type_AR is
 * 3.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;



namespace UserControls
{
    public enum CalendarType
    {
        Type_EN,
        Type_ZH,
        Type_IR,
        Type_AR
    }
    public enum MoveType
    {
        MoveBoth,
        MoveLeft,
        MoveRight
    }           
}
