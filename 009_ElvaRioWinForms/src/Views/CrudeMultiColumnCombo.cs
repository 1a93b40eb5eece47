/*
 * Builds a drop-down picker from a TextBox, a button and a DataGridView, and moves the grid onto
 * the owning form when the list opens. All selection state is _selectedIndex, an index into the
 * DataSource table's DefaultView (or the DataView itself). SelectedItem, SelectedKey,
 * selectedKeyItem and CrudeValue all read or write through SelectedIndex, whose setter also
 * rewrites the text box. ShowList opens the list and lays the grid out each time it opens; a click
 * or Enter goes through Choose. Setting DataSource clears the selection, so set a key after the
 * data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaRio.WinForms.Views
{
    /// <summary>
    /// A combo whose list is a grid of several columns of its DataSource table: a text box shows
    /// the DisplayMember of the chosen row, the button (or Down/F4) drops the grid below it, and a
    /// click or Enter on a row chooses it. SelectedKey is the ValueMember of the chosen row.
    /// ColumnHeader, ColumnWidth (0 hides) and FontName are keyed by column number from 1.
    /// </summary>
    public class CrudeMultiColumnCombo : UserControl, ICrudeControl
    {
        public event ValueResetedEventHandler ValueReseted;

        private TextBox _text = new TextBox();
        private Button _dropButton = new Button();
        /// <summary>
        /// The grid belongs to no control until ShowList gives it the form as parent, so it can
        /// reach beyond the combo's 21-pixel height.
        /// </summary>
        private DataGridView _grid = new DataGridView();
        private object _dataSource = null;
        /// <summary>
        /// -1 means no row is chosen; only the SelectedIndex setter assigns it, and it turns any
        /// out-of-range value into -1.
        /// </summary>
        private int _selectedIndex = -1;

        public CrudeMultiColumnCombo()
        {
            _dropButton.Dock = DockStyle.Right;
            _dropButton.Width = 20;
            _dropButton.Text = "v";
            _dropButton.TabStop = false;
            // The button toggles on the grid's visibility: a click while the grid shows closes it.
            _dropButton.Click += delegate { ShowList(!_grid.Visible); };
            _text.Dock = DockStyle.Fill;
            _text.KeyDown += text_KeyDown;
            Controls.Add(_text);
            Controls.Add(_dropButton);
            Size = new Size(200, 21);

            _grid.Visible = false;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.MultiSelect = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Clicks on the header give RowIndex -1 and are ignored.
            _grid.CellClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Choose(e.RowIndex); };
            _grid.KeyDown += grid_KeyDown;
            // Moving focus out of the grid hides it, so the list does not stay open after focus
            // moves on.
            _grid.Leave += delegate { ShowList(false); };

            ColumnHeader = new Dictionary<int, string>();
            ColumnWidth = new Dictionary<int, int>();
            FontName = new Dictionary<int, string>();
            Items = new List<object>();
            // Until the columns are named, SelectedIndex shows blank text and SelectedKey returns
            // "".
            DisplayMember = ValueMember = string.Empty;
            ValueResetType = ValueResetTypes.Empty;
            DefaultBackColor = Color.YellowGreen;
            DefaultForeColor = Color.Black;
            EnableFocusEffect = true;
            // Defaults: the drop-down opens at least 257 pixels wide, at most 400, and 184 tall.
            GridWidth = 257;
            GridHeight = 184;
            GridHeightInRows = 8;
            MaxListControlWidth = 400;
            new ControlEffectController(this, _text.SelectAll);
        }

        public ValueResetTypes ValueResetType { get; set; }
        public new Color DefaultBackColor { get; set; }
        public FontStyle DefaultStyle { get; set; }
        public new Color DefaultForeColor { get; set; }
        public bool EnableFocusEffect { get; set; }

        /// <summary>The drop-down grid.</summary>
        public DataGridView DataGrid
        {
            get { return _grid; }
        }

        /// <summary>A DataTable (or a DataView of one) whose rows are the list.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _grid.DataSource = value;
                SelectedIndex = -1;
            }
        }

        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public Dictionary<int, string> ColumnHeader { get; set; }
        public Dictionary<int, int> ColumnWidth { get; set; }
        public Dictionary<int, string> FontName { get; set; }
        public List<object> Items { get; set; }
        public bool ColumnHeadersVisible { get; set; }
        public int GridWidth { get; set; }
        public int GridHeight { get; set; }
        public int GridHeightInRows { get; set; }
        /// <summary>The drop-down is never wider than this.</summary>
        public int MaxListControlWidth { get; set; }
        /// <summary>The drop-down's right edge is under the combo's right edge.</summary>
        public bool RightAlignGrid { get; set; }
        public int English_Display_Col { get; set; }
        public bool IsNepali_Font_Grid_Cell { get; set; }
        public bool IsShangrila { get; set; }
        /// <summary>The last key that selectedKeyItem was given and no row has.</summary>
        public string errorselectedKeyItem { get; set; }

        /// <summary>
        /// Both accepted data-source kinds are read through one DataView, a DataTable through its
        /// DefaultView. Any other source gives null, and the selection then stays -1.
        /// </summary>
        private DataView Rows
        {
            get
            {
                DataTable table = _dataSource as DataTable;
                return table != null ? table.DefaultView : _dataSource as DataView;
            }
        }

        public override string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        /// <summary>-1 when no row is chosen; setting it shows that row's DisplayMember.</summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                DataView rows = Rows;
                // With 5 rows, setting 7 or -3 stores -1; with no usable data source every value
                // stores -1.
                _selectedIndex = rows != null && value >= 0 && value < rows.Count ? value : -1;
                // A DBNull cell shows as "" because Convert.ToString turns DBNull into an empty
                // string.
                _text.Text = _selectedIndex < 0 || DisplayMember.Length == 0 ? string.Empty : Convert.ToString(rows[_selectedIndex][DisplayMember]);
            }
        }

        /// <summary>The chosen row (a DataRowView); null for none.</summary>
        public object SelectedItem
        {
            // The row comes from Rows at each call, as a DataRowView.
            get { return _selectedIndex < 0 ? null : Rows[_selectedIndex]; }
            set
            {
                DataView rows = Rows;
                int index = -1;
                // The loop keeps the last matching row, not the first; a value that matches no row
                // selects none.
                for (int i = 0; value != null && rows != null && i < rows.Count; i++)
                    if (rows[i].Equals(value))
                        index = i;
                SelectedIndex = index;
            }
        }

        /// <summary>The ValueMember of the chosen row; "" for none.</summary>
        public object SelectedKey
        {
            get
            {
                // With no row or no ValueMember, the result is an empty string, not null.
                if (_selectedIndex < 0 || ValueMember.Length == 0)
                    return string.Empty;
                return Rows[_selectedIndex][ValueMember];
            }
        }

        /// <summary>Chooses the row whose ValueMember has this text; null or "" chooses none.</summary>
        public string selectedKeyItem
        {
            get { return Convert.ToString(SelectedKey); }
            set
            {
                DataView rows = Rows;
                int index = -1;
                // Keys are compared as trimmed strings, and the first match wins; for example, an
                // int key 5 matches the value " 5 ".
                for (int i = 0; value != null && rows != null && ValueMember.Length > 0 && i < rows.Count; i++)
                    if (Convert.ToString(rows[i][ValueMember]).Trim() == value.Trim())
                    {
                        index = i;
                        break;
                    }
                // A missing key is stored here and the selection cleared. A null or empty key also
                // clears the selection but leaves the stored miss as it was.
                if (index < 0 && !string.IsNullOrEmpty(value))
                    errorselectedKeyItem = value;
                SelectedIndex = index;
            }
        }

        public object CrudeValue
        {
            get { return SelectedKey; }
            // Writing goes through the key lookup, so a value whose ToString matches no row clears
            // the selection.
            set { selectedKeyItem = value == null ? null : value.ToString(); }
        }

        public void ResetValue()
        {
            // Every reset type except NoChange, SelectFirst included, clears the chosen row.
            if (ValueResetType != ValueResetTypes.NoChange)
                SelectedIndex = -1;
            // ValueReseted fires even when NoChange kept the row.
            if (ValueReseted != null)
                ValueReseted(this, new EventArgs());
        }

        public void SetFocus()
        {
            _text.Focus();
        }

        private void Choose(int row)
        {
            // Sets the text, then hides the grid, then gives focus back to the text box so typing
            // resumes there.
            SelectedIndex = row;
            ShowList(false);
            _text.Focus();
        }

        /// <summary>Drops the grid below the combo on its form, with the columns set up by number.</summary>
        private void ShowList(bool show)
        {
            Form form = FindForm();
            // Closing, or opening while the combo has no form or no data, only hides the grid.
            if (!show || form == null || Rows == null)
            {
                _grid.Visible = false;
                return;
            }
            // The width is the larger of the grid's current width and GridWidth, capped by
            // MaxListControlWidth unless that is 0 or less. With the defaults, a 240-wide grid
            // opens at 257 and a 500-wide one at 400.
            int width = Math.Min(Math.Max(_grid.Width, GridWidth), MaxListControlWidth > 0 ? MaxListControlWidth : int.MaxValue);
            // The point under the combo's bottom-left corner, or "width" pixels left of its right
            // edge when right-aligned, is mapped to the screen and then to the form's client area.
            // Nesting the combo in panels therefore does not shift the drop-down.
            Point at = form.PointToClient(PointToScreen(new Point(RightAlignGrid ? Width - width : 0, Height)));
            // With the form as parent, the grid can cover sibling controls; BringToFront puts it
            // above them.
            _grid.Parent = form;
            _grid.SetBounds(at.X, at.Y, width, GridHeight);
            _grid.Visible = true;
            _grid.BringToFront();
            // The columns exist once the shown grid is bound.
            _grid.ColumnHeadersVisible = ColumnHeadersVisible;
            foreach (DataGridViewColumn column in _grid.Columns)
            {
                // Keys start at 1, so key 1 sets up the grid column with index 0.
                int number = column.Index + 1;
                if (ColumnHeader.ContainsKey(number))
                    column.HeaderText = ColumnHeader[number];
                if (ColumnWidth.ContainsKey(number))
                {
                    // A width of 0 or less hides the column, and a hidden column keeps its old
                    // width.
                    column.Visible = ColumnWidth[number] > 0;
                    if (column.Visible)
                        column.Width = ColumnWidth[number];
                }
                // The font takes its name from FontName and its size from the combo's own font.
                if (FontName.ContainsKey(number) && !string.IsNullOrEmpty(FontName[number]))
                    column.DefaultCellStyle.Font = new Font(FontName[number], Font.Size);
            }
            // The chosen row is made current in its first visible column, because DataGridView
            // refuses an invisible cell as the current one.
            if (_selectedIndex >= 0 && _selectedIndex < _grid.Rows.Count)
                _grid.CurrentCell = _grid.Rows[_selectedIndex].Cells[FirstShownColumn()];
            _grid.Focus();
        }

        private int FirstShownColumn()
        {
            foreach (DataGridViewColumn column in _grid.Columns)
                if (column.Visible)
                    return column.Index;
            // When every column is hidden, this falls back to column 0.
            return 0;
        }

        private void text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.F4)
            {
                ShowList(true);
                // Handled stops the text box from also acting on Down or F4.
                e.Handled = true;
            }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with no current row does nothing.
            if (e.KeyCode == Keys.Enter && _grid.CurrentRow != null)
            {
                Choose(_grid.CurrentRow.Index);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the list without changing the chosen row.
                ShowList(false);
                _text.Focus();
            }
        }
    }
}
