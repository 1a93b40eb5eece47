/*
 * Applies one fixed look to FlexCell Grid controls. The public SetStyle(Control) checks the
 * control's runtime type and passes a Grid to SetGridStyle. SetGridStyle sets owner drawing,
 * colors, user sorting, last-column stretching and single selection on that grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FlexCell;

namespace ElvaRio.WinForms.Views
{
    public class GridStyler:IStyle, ElvaRio.Core.Views.IStyle
    {
        public GridStyler()
        {
        }

        public void SetStyle(Control control)
        {
            // A control that is not a Grid, null included, fails this test and raises an exception
            // rather than being left unstyled.
            if (control is Grid)
                SetGridStyle((Grid)control);
            else
                throw new Exception("Invalid control type! Control  must be an object of FlexCell.Grid type");
        }

        void SetGridStyle(Grid _flexGrid)
        {
            // The settings change the passed grid in place, and each call writes the same fixed
            // values.
            _flexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            _flexGrid.BackColor2 = Color.Gray;
            _flexGrid.ForeColor = Color.Black;
            _flexGrid.AllowUserSort = true;
            _flexGrid.ExtendLastCol = true;
            _flexGrid.MultiSelect = false;
        }

        #region IStyle Members

        public void SetStyle()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
