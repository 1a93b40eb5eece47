/*
 * Fills a FlexCell grid from a DataTable, with one grid column per entry of the column list.
 * AddGridColumns runs first: it sizes the grid, writes header cells in row 0 and sets per-type
 * masks that LoadDataInRow later reads, then optionally applies an XML layout. LoadDataInGrid
 * moves itself onto the grid's UI thread when needed, resizes the rows and calls LoadDataInRow for
 * each table row while driving a progress bar that can cancel the load. LoadDataInRow formats each
 * value, lets BeforeSettingCellText handlers replace it, and applies wrap, font and color.
 */
using System;
using System.Data;
using System.Windows.Forms ;
using ElvaRio.Core.Models;
using FlexCell ;
using ElvaRio.WinForms.Views;


namespace ElvaRio.WinForms.Models
{
    /// <summary>
    /// Load a datatable into a FlexCell Grid
    /// </summary>
    public class GridLoader 
	{				        
        /// <summary>
        /// Raised once per cell in LoadDataInRow, only when a handler is attached; whatever text
        /// the handler leaves in CellText is what gets written.
        /// </summary>
        public event BeforeSettingCellTextEventHandler BeforeSettingCellText;
        private Grid _flexGrid = null;
        /// <summary>
        /// Entry i describes grid column i + 1 and is read from DataTable column i, falling back to
        /// its ColumnName.
        /// </summary>
        protected ColumnListBase<GridColumn> _gridColumns = null;
        /// <summary>
        /// While false, AddGridColumns locks each column it configures without a custom XML layout.
        /// </summary>
        public bool _no_header = false;

        public GridLoader(Grid flexGrid, ColumnListBase<GridColumn> gridColumns)
        {
           _flexGrid = flexGrid;
           _gridColumns = gridColumns;
        }

        public Grid FlexGrid
        {
            get {return _flexGrid;}
            set {_flexGrid = value;}
        }

        /// <summary>
        /// Load data in grid
        /// </summary>
        public virtual bool LoadDataInGrid(CrudeProgressBar progressBar,DataTable dt)
        {
            bool status=false;
            // From another thread the method re-runs itself through Invoke, which waits for the UI
            // thread, and returns the status the delegate captured.
            if (_flexGrid.InvokeRequired)
            {                                
                SimpleDelegate dlg = new SimpleDelegate(delegate() { status = LoadDataInGrid(progressBar,dt); });
                _flexGrid.Invoke(dlg);
                return status;
            }                
            // Shrinking to the fixed rows first drops rows from an earlier load; e.g. 1 fixed row
            // and 50 table rows give 51 rows, data starting at grid row 1.
            _flexGrid.Rows = _flexGrid.FixedRows;
            _flexGrid.Rows = (dt != null ? dt.Rows.Count : 0) + _flexGrid.FixedRows;            
            if (dt != null && dt.Rows.Count > 0)
            {                
                // The grid stays disabled with layout suspended while rows are written, because
                // DoEvents keeps the form responsive during the loop.
                _flexGrid.SuspendLayout();
                _flexGrid.Enabled = false;
                progressBar.Max = dt.Rows.Count;
                int i;
                Application.DoEvents();
                progressBar.IncrementBy = Config.ProgressBarIncrementBy;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    // Closing the progress bar stops the loop before row i is loaded.
                    if (progressBar.Close) break;
                    this.LoadDataInRow(i + _flexGrid.FixedRows, dt.Rows[i]);
                    // With IncrementBy 10 the bar advances and events are pumped at i = 0, 10, 20
                    // and so on.
                    if (i % progressBar.IncrementBy == 0)
                    {
                        progressBar.Increment();
                        Application.DoEvents();
                    }
                }
                // After a cancel, i equals the number of rows loaded, so empty trailing rows are
                // cut; stopping at i = 30 keeps 30 data rows.
                if (progressBar.Close)
                {
                    _flexGrid.Rows = i + _flexGrid.FixedRows;
                }
                // True whenever the table had rows, even after a cancel; a null or empty table
                // returns false.
                status = true;
                _flexGrid.Enabled = true;
                _flexGrid.ResumeLayout();                
            }            
            return status;
        }

        /// <summary>
        /// Load a data row in Grid
        /// </summary>
        public virtual void LoadDataInRow(int rowNum,DataRow dataRow)
        {
            string cellText = string.Empty;
            // One args object is reused for every column of the row, so handlers should not keep
            // it.
            BeforeSettingCellTextEventArgs e = new BeforeSettingCellTextEventArgs(0, 0, string.Empty);
            for (int col = 0; col < _gridColumns.Count; col++)
            {
                cellText = string.Empty;
                try
                {
                    // Columns given a Number mask by AddGridColumns take the raw ToString,
                    // skipping GetDisplayValue formatting.
                    if (_flexGrid.Column(col + 1).Mask == MaskEnum.Number)
                        cellText = dataRow[col].ToString();
                    else
                    {
                        try
                        {
                            // Reads by position first; if that throws, the value is looked up by
                            // the column's name.
                            cellText = ColumnBase.GetDisplayValue(_gridColumns[col].DataType, dataRow[col]);
                        }
                        catch
                        {
                            cellText = ColumnBase.GetDisplayValue(_gridColumns[col].DataType, dataRow[_gridColumns[col].ColumnName]);
                        }
                    }
                    if (BeforeSettingCellText != null)
                    {
                        e.Row = rowNum;
                        e.Col = col + 1;
                        e.CellText = cellText;

                        // Handlers see HIDDEN_REFERENCE columns as BOOLEAN.
                        if ((_gridColumns[col].DataType == DataTypes.HIDDEN_REFERENCE))
                        {
                            e.DataType = DataTypes.BOOLEAN;
                        }
                        else
                        {
                            e.DataType = _gridColumns[col].DataType;
                        }


                        BeforeSettingCellText(this, e);
                        cellText = e.CellText;
                    }
                    _flexGrid.Cell(rowNum, col+1).WrapText = _gridColumns[col].WrapText;
                    _flexGrid.Cell(rowNum, col+1).Text = cellText;
                    if (_gridColumns[col].WrapText)
                        _flexGrid.Row(rowNum).AutoFit();
                    if (_gridColumns[col].Font != null)
                        _flexGrid.Cell(rowNum, col+1).Font = _gridColumns[col].Font;
                    if (!_gridColumns[col].Column_ForeColor.IsEmpty)
                    {
                        // The fore color is applied only to cells whose written text is not blank.
                        if (_flexGrid.Cell(rowNum, col+1).Text.Trim().Length > 0)
                            _flexGrid.Cell(rowNum, col+1).ForeColor = _gridColumns[col].Column_ForeColor;
                    }
                }
                catch (Exception)
                {

                }
            }            			
        }

        /// <summary>
        /// Add Columns to the Grid
        /// </summary>
        public void AddGridColumns(string customResourceXML,bool removeFirstHeader)
        {
            // A non-empty layout XML skips the default header, width, lock and visibility setup;
            // masks are still set and the XML is applied last.
            bool status = customResourceXML.Trim().Length > 0;            
            // One extra column so list entry i sits at grid column i + 1.
            _flexGrid.Cols = _gridColumns.Count + 1;
            _flexGrid.Rows = _flexGrid.FixedRows;
            int col = 0;
            foreach (GridColumn gridColumn in _gridColumns)
            {
                col++;
                if (!status)
                {                    
                    _flexGrid.Cell(0, col).Alignment = AlignmentEnum.General;
                    _flexGrid.Cell(0, col).FontBold = true;
                    
                    _flexGrid.Cell(0, col).Text = gridColumn.HeaderText;
                    _flexGrid.Column(col).CellType = CellTypeEnum.General;
                    _flexGrid.Column(col).UserSortIndicator = SortIndicatorEnum.General;
                    _flexGrid.Column(col).Width = gridColumn.Width;
                    if (!_no_header)
                        _flexGrid.Column(col).Locked = true;
                    // A width of zero or less hides the column.
                    if (_flexGrid.Column(col).Width <= 0)
                        _flexGrid.Column(col).Visible = false;
                }
                // The Number mask set here is what LoadDataInRow checks; HIDDEN_REFERENCE gets a
                // date mask and drop-down calendar.
                switch (gridColumn.DataType)
                {
                    case DataTypes.NUMERIC:                    
                    case DataTypes.FLOAT:
                    case DataTypes.INTEGER:
                    case DataTypes.BIG_INT:
                    case DataTypes.UNSIGNED_INTEGER:
                        _flexGrid.Column(col).Mask = MaskEnum.Number;
                        _flexGrid.Column(col).Alignment = AlignmentEnum.VerticalAndHorizontalCenter;
                        break;
                    case DataTypes.HIDDEN_REFERENCE:
                        _flexGrid.Column(col).Mask = MaskEnum.Date;
                        _flexGrid.Column(col).CellType = CellTypeEnum.DropDownCalendar;
                        _flexGrid.Column(col).Alignment = AlignmentEnum.General;                        
                        break;
                    default:
                        _flexGrid.Column(col).Alignment = AlignmentEnum.BottomLeft;
                        _flexGrid.Column(col).Mask = MaskEnum.Any;                        
                        break;
                }
            }
            if (status)
            {
                // Loaded after the loop so it overrides those settings; row 0, holding the
                // headers, is then hidden.
                this._flexGrid.LoadFromXMLString(customResourceXML);
                this._flexGrid.Row(0).Visible = false;
            }
        }
    }
}
