/*
 * Applies one fixed look to FlexCell grids through the IStyle interface. SetStyle(Control) checks
 * the control's type and passes only FlexCell.Grid instances to CooperativeGrid, which sets font,
 * borders, colours, whole-row selection and user sorting. Other controls are left unchanged.
 */
using System.Windows.Forms;
using System.Drawing;
using FlexCell;
using ElvaRio.WinForms.Views;

namespace Attendance.BLL
{
    class MeldevikGridStyle : IStyle
    {

        #region Meldevik Grid Style
        public void CooperativeGrid(FlexCell.Grid _flexGrid)
        {

            _flexGrid.DisplayFocusRect = true;
            _flexGrid.DefaultFont = new Font("Arial", 10);
            _flexGrid.DrawMode = FlexCell.DrawModeEnum.Enhanced;
            _flexGrid.ExtendLastCol = true;
            _flexGrid.BorderStyle = (FlexCell.BorderStyleEnum)FlexCell.BorderStyleEnum.FixedSingle;
            _flexGrid.FixedRowColStyle = FlexCell.FixedRowColStyleEnum.ThreeDFlat;
            // Fixed cells get the same colour whether selected or not, so headers keep their
            // colour as the selection moves.
            _flexGrid.BackColorFixed = Color.FromArgb(111, 186, 212);
            _flexGrid.BackColorFixedSel = Color.FromArgb(111, 186, 212);
            _flexGrid.BackColorBkg = Color.White;
            _flexGrid.BackColor1 = Color.FromArgb(214, 214, 214);
            _flexGrid.BackColor2 = Color.FromArgb(221, 221, 221);
            _flexGrid.CellBorderColorFixed = Color.White;
            _flexGrid.GridColor = Color.White;
            _flexGrid.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            _flexGrid.AllowUserSort = true;

            _flexGrid.SelectionBorderColor = Color.Red;

        }

        #endregion
        public void SetStyle(Control control)
        {
            if (control is FlexCell.Grid)
            {
                CooperativeGrid((FlexCell.Grid)control);
            }
        }

        public void SetStyle()
        {
        }
    }
}
