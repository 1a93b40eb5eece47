/*
 * Wraps a FlexCell grid for list display. The constructor sets list selection mode, creates a
 * GridLoader over the same grid and column list, forwards the loader's BeforeSettingCellText
 * event, and hooks the grid's key, double-click and owner-draw events. Enter and a left
 * double-click on a data row raise GridRowSelected, Ctrl+D raises GridDeleteKeyPressed, and the
 * Delete key is suppressed. Non-empty numeric and decimal cells are drawn with formatted display
 * values.
 */
using System;
using System.Drawing;

using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;


namespace ElvaRio.WinForms.Presenters
{
    /// <summary>
    /// This class is used as a presenter for the FlexCell grid.
    /// It takes event handling and associates with the model.
    /// </summary>
    public class FlexGridPrensenter
    {
        #region Events raised by this Flex Grid presenter
        public event EventHandler GridRowSelected;
        public event EventHandler GridDeleteKeyPressed;
        public event BeforeSettingCellTextEventHandler BeforeSettingCellText;
        #endregion
        #region Variable declaration
        private FlexCell.Grid _flexGrid = null;
        protected ColumnListBase<GridColumn> _gridColumns = null;
        private GridLoader _gridLoader = null;
        #endregion
        #region Constructores
        public FlexGridPrensenter(FlexCell.Grid flexGrid, ColumnListBase<GridColumn> gridColumns)
        {
            //Get the grid and initialize the grid presenter.
            _flexGrid = flexGrid;
            _gridColumns = gridColumns;
            // The fields are assigned before the check, but a null grid still throws before any
            // handler is attached or the loader is created.
            if (flexGrid == null)
                throw new Exception("Grid can't be null.");
            SetGridStyle();
            // The loader works on the same grid and column list as this presenter.
            _gridLoader = new GridLoader(flexGrid, gridColumns);
            _gridLoader.BeforeSettingCellText += new BeforeSettingCellTextEventHandler(gridLoader_BeforeSettingCellText);
            flexGrid.KeyPress += new FlexCell.Grid.KeyPressEventHandler(flexGrid_KeyPress);
            flexGrid.KeyDown += new FlexCell.Grid.KeyDownEventHandler(flexGrid_KeyDown);
            //Emulate the double click to be the click of the button.
            flexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(flexGrid_MouseDoubleClick);
            _flexGrid.OwnerDrawCell += new FlexCell.Grid.OwnerDrawCellEventHandler(flexGrid_OwnerDrawCell);
        }
        #endregion

        #region Public Props
        /// <summary>
        /// This properties get and sets the underlying flexCell grid.
        /// </summary>
        public FlexCell.Grid FlexGrid
        {
            get { return _flexGrid; }
            // Replacing the grid here does not move the event handlers or the loader to the new
            // grid.
            set { _flexGrid = value; }
        }
        /// <summary>
        /// This property gets or sets the underlying grid loader component.
        /// </summary>
        public GridLoader GridLoader
        {
            get { return _gridLoader; }
            set { _gridLoader = value; }
        }
        #endregion

        #region Private methods

        private void SetGridStyle()
        {
            //Sets the grid style for the grid.
            _flexGrid.SelectionMode = FlexCell.SelectionModeEnum.SelectionModeList;
        }

        private void flexGrid_OwnerDrawCell(object Sender, FlexCell.Grid.OwnerDrawCellEventArgs e)
        {
            if (e.Graphics == null)
                return;

            // Header row 0 keeps the grid's default drawing.
            if (e.Row == 0)
            {
                //For Header.
            }
            else
            {
                //For all other items.

                if (_flexGrid.Cell(e.Row, e.Col).Text == "")
                {
                    // Empty cells are left to default drawing.
                    return;
                }

                // Only cells in Numerical or Decimal mask columns are drawn here.
                if (_flexGrid.Column(e.Col).Mask == FlexCell.MaskEnum.Numerical || _flexGrid.Column(e.Col).Mask == FlexCell.MaskEnum.Decimal)
                {
                    StringFormat aStringFormat = new StringFormat();
                    // Alignment is swapped: a cell whose alignment name contains RIGHT is drawn
                    // Near, LEFT or GENERAL is drawn Far, and anything else is centered.
                    if (_flexGrid.Cell(e.Row, e.Col).Alignment.ToString().ToUpper().Contains("RIGHT"))
                    {
                        aStringFormat.Alignment = StringAlignment.Near;
                    }
                    else if (_flexGrid.Cell(e.Row, e.Col).Alignment.ToString().ToUpper().Contains("LEFT") || _flexGrid.Cell(e.Row, e.Col).Alignment.ToString().ToUpper().Contains("GENERAL"))
                    {
                        aStringFormat.Alignment = StringAlignment.Far;
                    }
                    else
                    {
                        aStringFormat.Alignment = StringAlignment.Center;
                    }

                    // The column list is offset by one from grid columns, so grid column 3 uses
                    // _gridColumns[2] to format its text.
                    var tempvar = ColumnBase.GetDisplayValue(_gridColumns[e.Col - 1].DataType, _flexGrid.Cell(e.Row, e.Col).Text);
                    if (e.Graphics != null)
                    {
                        e.Graphics.DrawString(tempvar, _flexGrid.Cell(e.Row, e.Col).Font, new SolidBrush(_flexGrid.ForeColor), new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), aStringFormat);
                        // Marking the event handled stops the grid from drawing its own text over
                        // the formatted value.
                        e.Handled = true;
                    }
                }
            }
        }
        private void flexGrid_KeyDown(object Sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // Suppressing Delete keeps the grid from acting on it; deletion is signalled
                // through Ctrl+D in the key-press handler.
                e.SuppressKeyPress = true;
            }
        }
        private void flexGrid_KeyPress(object Sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') // Enter key.
            {
                // Enter is consumed and raises GridRowSelected, the same event as a double-click.
                e.Handled = true;
                // Raise the DataGridRowSelected event.
                if (this.GridRowSelected != null)
                    this.GridRowSelected.Invoke(this, new EventArgs());
            }
            else if (e.KeyChar == (char)4) // ctrl+d
            {
                // Ctrl+D arrives in KeyPress as character code 4; subscribers are notified first,
                // then the character is replaced with code 1 before the grid gets it.
                if (this.GridDeleteKeyPressed != null)
                    this.GridDeleteKeyPressed.Invoke(this, new EventArgs());
                e.KeyChar = (char)1;
            }
        }
        private void gridLoader_BeforeSettingCellText(object sender, BeforeSettingCellTextEventArgs e)
        {
            // Re-raises the loader's event with this presenter as sender, passing the same
            // arguments object on.
            if (this.BeforeSettingCellText != null)
                this.BeforeSettingCellText(this, e);
        }

        private void flexGrid_DoubleClick(object Sender, System.EventArgs e)
        {
        }

        private void flexGrid_MouseDoubleClick(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Right-button double-clicks and double-clicks on the header row are ignored; any
            // other double-click raises GridRowSelected.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                return;
            if (this._flexGrid.MouseRow == 0)
                return;
            if (this.GridRowSelected != null)
                this.GridRowSelected.Invoke(this, new EventArgs());
        }





        #endregion
    }
}
