/*
 * Turns a list grid into an in-place editor. Grid column n maps to _selectedColumns[n - 1]. When a
 * cell in a column with a CrudeControl is entered, that control is laid over the cell and loaded
 * with the cell's text. When the cell is left, the control's value is written back and the control
 * is hidden. Enter in an editor, and leaving an editor by keyboard, are turned into Tab presses.
 * Mouse events set a flag that suppresses the Tab on leave. Leave handlers are attached on form
 * load and detached on close and in the finalizer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElvaRio.Common;
using ElvaRio.Common.Log;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Views;
using FlexCell;
using ElvaRio.Core.Collections;

namespace ElvaRio.WinForms.Presenters
{
	public class EditableListPresenter: ListPresenter
    {
        /// <summary>
        /// Becomes the editor's DefaultBackColor each time a cell is entered.
        /// </summary>
        private Color _EditableGridControlColor = Config.EditableGridControlColor;
        /// <summary>
        /// Set by mouse up or click. Cleared on key press and after every grid LeaveCell event.
        /// While set, ctrl_Leave sends no Tab.
        /// </summary>
        private bool _isMouseClicked = false;

		public EditableListPresenter(FormBase viewForm, Grid flexGrid): base(viewForm, flexGrid)
        {
            flexGrid.SelectionMode = FlexCell.SelectionModeEnum.CellRange;
            flexGrid.LeaveCell += new Grid.LeaveCellEventHandler(flexGrid_LeaveCell);
            flexGrid.MouseClick += new MouseEventHandler(flexGrid_MouseClick);
            flexGrid.MouseUp += new Grid.MouseUpEventHandler(flexGrid_MouseUp);
            flexGrid.MouseEnter += new EventHandler(flexGrid_MouseEnter);
        }    

        private void flexGrid_MouseEnter(object sender, EventArgs e)
        {
        }
        
        private void flexGrid_MouseUp(object Sender, MouseEventArgs e)
        {
            _isMouseClicked = true;
        }

        private void flexGrid_MouseClick(object sender, MouseEventArgs e)
        {
            _isMouseClicked = true;
        }
        
        protected override void OnViewFormClosed(FormClosedEventArgs e)
        {
            base.OnViewFormClosed(e);
            
            // Detaches the Leave handlers that OnViewFormLoaded attached. Columns without a
            // control are skipped.
            foreach (GridColumn column in _selectedColumns)
            {
                if (column.CrudeControl == null)
                    continue;

                Control ctrl = (Control) column.CrudeControl;
                ctrl.Leave -= ctrl_Leave;
            }
        }

		protected override void OnViewFormLoaded(EventArgs e)
		{
            base.OnViewFormLoaded(e);
    
            foreach (GridColumn column in _selectedColumns)
            {
                if (column.CrudeControl == null)
                    continue;

                Control ctrl = (Control)column.CrudeControl;
                ctrl.Leave +=new EventHandler(ctrl_Leave);
                // Editors start hidden and appear only through EnterCell.
                ctrl.Visible = false;
            }
		}
		
        protected override void OnViewFormKeyPress(KeyPressEventArgs e)
		{
            _isMouseClicked = false;
			base.OnViewFormKeyPress(e);
		
			// Key presses are handled only when the focused control is an ICrudeControl owned by
			// one of the selected columns.
			if (_veiwForm.ActiveControl is ICrudeControl)
			{
                bool controlFound = false;
                foreach (GridColumn column in _selectedColumns)
                {
                    if (column.CrudeControl == null)
                        continue;
                    if (((Control)column.CrudeControl).Equals(_veiwForm.ActiveControl))
                    {
                        controlFound = true;
                        break;
                    }
                }

                if (!controlFound)
                    return;
    
				// Enter (character 13) becomes a Tab press, which moves focus onward. Both
				// branches behave the same.
				if (e.KeyChar == Convert.ToChar(13))	
				{
					if (_veiwForm.ActiveControl is TextBox)
					{						
						TextBox txtBox = (TextBox) _veiwForm.ActiveControl;
						SendKeys.Send("{TAB}");
						LogTrace.WriteInfoLog("OnViewFormKeyPress");
					}
					else
					{
						SendKeys.Send("{TAB}");
						LogTrace.WriteInfoLog("OnViewFormKeyPress");
					}
				}	
			}
		}
		
		/// <summary>
		/// Repeats the Leave-handler detach done in OnViewFormClosed.
		/// </summary>
		~EditableListPresenter()
		{
			foreach (GridColumn column in _selectedColumns)
            {
                if (column.CrudeControl == null)
                    continue;
                
                Control ctrl = (Control) column.CrudeControl;
                ctrl.Leave -= ctrl_Leave;
            }
		}
		
		public Color EditableGridControlColor
        {
            get { return _EditableGridControlColor; }
            set { _EditableGridControlColor = value; }
        }
        
		/// <summary>
		/// Both overloads return true without opening any form.
		/// </summary>
		public override bool OpenChildForm(QueryTypes formMode)
		{
			return true;	
		}
		
		public override bool OpenChildForm(QueryTypes formMode, FormBase chidForm)
		{
			return true;
		}	

		private void ctrl_Leave(System.Object sender, System.EventArgs e)
        {
			// Keyboard exits from an editor send one more Tab. After a mouse click the flag is
			// set, so no Tab is sent.
			if (!_isMouseClicked)
			{
				LogTrace.WriteInfoLog("ctrl_Leave");
				SendKeys.Send("{TAB}");
			}
        }
        
        private void flexGrid_LeaveCell(System.Object Sender, Grid.LeaveCellEventArgs e)
        {            
            LogTrace.WriteInfoLog(string.Format("Row:{0}, Col:{1}, NewRow: {2}, NewCol: {3}", e.Row, e.Col, e.NewRow, e.NewCol));

            Cell newCell = _flexGrid.Cell(e.NewRow, e.NewCol);

            // Editor swap only happens for columns that have an entry in _selectedColumns (grid
            // column n is _selectedColumns[n - 1]); either way the mouse flag is reset.
            if (e.NewCol <= _selectedColumns.Count)
            {
                // LeaveCell must run first. When moving within one column, the same control is
                // reused. If EnterCell ran first, it would load the new cell's text into the
                // control, and LeaveCell would then copy that text into the old cell.
                LeaveCell(e);
                EnterCell(e);
                _isMouseClicked = false;
            }
            else
            {
                _isMouseClicked = false;
            }

        }
        
        private void LeaveCell(Grid.LeaveCellEventArgs e)
        {
            // Column 0 has no entry in _selectedColumns, since column n maps to index n - 1.
            if (e.Col <= 0)
                return;

            // Staying in the same cell keeps the editor shown.
            if (e.NewCol == e.Col && e.NewRow == e.Row)
                return;

            if (((GridColumn)_selectedColumns[e.Col - 1]).CrudeControl != null)
            {
                Cell oldCell = _flexGrid.Cell(e.Row, e.Col);
                Control ctrl = (Control) ((GridColumn)_selectedColumns[e.Col - 1]).CrudeControl;
                ctrl.TabStop = false;
                // Commits the editor's value to the cell it is leaving, as text.
                _flexGrid.Cell(e.Row, e.Col).Text = ((GridColumn)_selectedColumns[e.Col - 1]).CrudeControl.CrudeValue.ToString();
                ctrl.Visible = false;
            }
        }
        
        private void EnterCell(Grid.LeaveCellEventArgs e)
        {
            if (e.NewCol <= 0)
                return;

            if (((GridColumn)_selectedColumns[e.NewCol - 1]).CrudeControl != null)
            {
                Cell newCell = _flexGrid.Cell(e.NewRow, e.NewCol);
                Control ctrl = (Control) ((GridColumn)_selectedColumns[e.NewCol - 1]).CrudeControl;
               
                // The control is parented to the grid's container, not the grid, so the grid's own
                // offset is added. Example: grid Left 10 plus cell bounds Left 50, minus 1, gives
                // ctrl.Left 59. The minus one and the width plus two make the control cover the
                // cell's border.
                ctrl.Parent = _flexGrid.Parent;       
                ctrl.Top = _flexGrid.Top + newCell.Bounds.Top - 1;
                ctrl.Left = _flexGrid.Left + newCell.Bounds.Left - 1;
                ctrl.Font = _flexGrid.Cell(e.NewRow, e.NewCol).Font;
                ctrl.Width = _flexGrid.Column(e.NewCol).Width + 2;
                ctrl.Height = (int) _flexGrid.Row(e.NewRow).Height;
                ctrl.TabIndex = _flexGrid.TabIndex;
                ctrl.TabStop = true;
                ((GridColumn)_selectedColumns[e.NewCol - 1]).CrudeControl.CrudeValue = _flexGrid.Cell(e.NewRow, e.NewCol).Text;
                ((GridColumn)_selectedColumns[e.NewCol - 1]).CrudeControl.DefaultBackColor = _EditableGridControlColor;                
                ctrl.BringToFront();
                ctrl.Visible = true;
                // Focus moves into the editor, so typing goes to it rather than the grid.
                ctrl.Focus();
            }
        }
    }
}
