/*
 * Writes tabular data to an Excel XML file chosen by the user, taking the data from either a
 * FlexCell grid or a DataTable. Export stops early for non-administrators. Otherwise it reads the
 * organization name, address and phone for a title block and turns the grid into _dT when no table
 * columns exist yet. It then writes the title rows, one or two sub-header rows, a bordered header
 * row and one row per data row before showing a save dialog. GetDataTableFromGrid keeps only grid
 * columns that are visible, have non-zero width and have non-blank header text.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using ElvaRio.WinForms.Views;
using System.IO;
using FlexCell;
using Attendance.BLL;
using ExcelExportLib;
using System.Drawing;
using ElvaRio.Common;

namespace Attendance.BLL
{
    class ExcelExport
    {
        Grid _grid;
        string _subHeader1;
        string _subHeader2;
        /// <summary>
        /// Starts as an empty table, so an instance built from a grid has zero columns and Export
        /// converts the grid first.
        /// </summary>
        DataTable _dT = new DataTable();

        public ExcelExport(Grid grid, string subHeader1, string subHeader2)
        {
            _subHeader1 = subHeader1;
            _subHeader2 = subHeader2;
            _grid = grid;
        }
        public ExcelExport(DataTable dT, string subHeader1, string subHeader2)
        {
            _subHeader1 = subHeader1;
            _subHeader2 = subHeader2;
            _dT = dT;
        }
        public void Export()
        {
            // Non-administrators get a message, and nothing is queried, built or saved.
            if(!GlobalResources.IsAdministrator)
            {
                MsgBox.Show("You do not have Export rights" , MessageBoxButtons.OK);
                return;
            }
            string _sql = @"SELECT [organization_name], [address], [phone_no]
                                    FROM acc_organization_setup";
            // Only row 0 of this setup query feeds the name, address and phone title rows.
            DataTable dti = GlobalResources.Connection.ExecuteDataTable(_sql);
            if (_dT.Columns.Count == 0)
                GetDataTableFromGrid();
            int colCount = _dT.Columns.Count;
            int rowCount = _dT.Rows.Count;
            ExcelDocument doc = new ExcelDocument();
            doc.Company = "Bralador";
            doc.Author = "Bralador";
            doc.Title = _subHeader1;
            // The document Title has already taken the original text; a blank sub-header becomes
            // one space only for the table name and the sub-header row.
            if (_subHeader1.Trim().Length == 0)
                _subHeader1 = " ";
            ExcelTable table = doc.AddTable(_subHeader1);

            ExcelCell cell;

            ExcelCellStyle groupHeader = ExcelCellStyle.AddCellStyle("Header1");
            groupHeader.Font.Bold = true;
            groupHeader.Font.Size = 18;
            groupHeader.horizontal = eHorizontalAlignment.Center;
            groupHeader.Font.Name = "Courier New";

            ExcelRow row = table.AddRow();
            cell = row.AddCell("Name");
            cell.cellStyle = groupHeader.name;
            cell.text = dti.Rows[0]["organization_name"].ToString();
            // Title cells get colSpan = colCount - 1, so a table with 5 data columns sets a value
            // of 4.
            cell.colSpan = (colCount - 1);

            ExcelCellStyle receipt2 = ExcelCellStyle.AddCellStyle("Header2");
            receipt2.horizontal = eHorizontalAlignment.Center;
            receipt2.Font.Size = (double)12;
            receipt2.Font.Name = "Courier New";

            row = table.AddRow();
            cell = row.AddCell("Address");
            cell.cellStyle = receipt2.name;
            cell.text = dti.Rows[0]["address"].ToString();
            cell.colSpan = (colCount - 1);

            ExcelCellStyle receipt3 = ExcelCellStyle.AddCellStyle("Header3");
            receipt3.horizontal = eHorizontalAlignment.Center;
            receipt3.Font.Size = (double)10;
            receipt3.Font.Name = "Courier New";
            row =  table.AddRow();
            cell = row.AddCell("Contact");
            cell.colSpan = (colCount - 1);
            cell.cellStyle = receipt3.name;
            cell.text = "Phone: " + dti.Rows[0]["phone_no"].ToString();

            // SkipRow leaves one empty row between the contact line and the sub-headers.
            table.SkipRow();
            row = table.AddRow();
            cell = row.AddCell("subHead3");
            cell.colSpan = (colCount - 1);
            cell.cellStyle = receipt3.name;
            cell.text = _subHeader1;
            // The second sub-header row is added only when its text is not blank.
            if (_subHeader2.Trim().Length > 0)
            {
                row = table.AddRow();
                cell = row.AddCell("subHead3");
                cell.colSpan = (colCount - 1);
                cell.cellStyle = receipt3.name;
                cell.text = _subHeader2;
            }
            ExcelCellStyle tableHeaderStyle = ExcelCellStyle.AddCellStyle("TableColumnHeader");
            tableHeaderStyle.Font.Bold = true;
            tableHeaderStyle.wrapText = false;
            tableHeaderStyle.AddBorder(eBorderPosition.Top, eBorderStyle.Continuous, eBorderWeight.Thin, Color.Black);
            tableHeaderStyle.AddBorder(eBorderPosition.Bottom, eBorderStyle.Continuous, eBorderWeight.Thin, Color.Black);
            tableHeaderStyle.AddBorder(eBorderPosition.Right, eBorderStyle.Continuous, eBorderWeight.Thin, Color.Black);
            tableHeaderStyle.AddBorder(eBorderPosition.Left, eBorderStyle.Continuous, eBorderWeight.Thin, Color.Black);

            row = table.AddRow();

            // Header cells use the DataTable column names, which for grid data are the grid's
            // header texts.
            for (int i = 0; i < colCount; i++)
            {

                //add a cell
                cell = row.AddCell(_dT.Columns[i].ColumnName);
                cell.cellStyle = tableHeaderStyle.name;
            }

            ExcelCellPosition cellPos = new ExcelCellPosition();

            //insert some information into cell
            ExcelCellStyle tableStyle = ExcelCellStyle.AddCellStyle("TableCells");
            tableStyle.wrapText = false;
            tableStyle.AddBorder(eBorderPosition.Bottom, eBorderStyle.Continuous, eBorderWeight.Hairline, Color.Black);
            tableStyle.AddBorder(eBorderPosition.Right, eBorderStyle.Continuous, eBorderWeight.Hairline, Color.Black);
            tableStyle.AddBorder(eBorderPosition.Left, eBorderStyle.Continuous, eBorderWeight.Hairline, Color.Black);

            // Each value is written as its ToString() text, so DBNull cells become empty strings
            // and numbers lose their type.
            for (int i = 0; i < rowCount; i++)
            {
                row = table.AddRow();
                for (int j = 0; j < colCount; j++)
                {
                    cell = row.AddCell(_dT.Rows[i][j].ToString());
                    cell.cellStyle = tableStyle.name;

                }
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel Files(*.xls) |*.xls| All Files|";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // UTF-8 is set just before Save; cancelling the dialog skips saving and shows no
                // message.
                doc.xml_encoding = System.Text.Encoding.UTF8;
                doc.Save(dialog.FileName);
                // The success message appears only if the file exists after Save.
                if (File.Exists(dialog.FileName))
                {

                    MsgBox.Show("Export Successfully!", MessageBoxButtons.OK);


                }
            }

        }
        /// <summary>
        /// Rebuilds _dT from the grid, treating row 0 as headers and skipping column 0; when the
        /// grid has no columns, _dT is left untouched.
        /// </summary>
        void GetDataTableFromGrid()
        {
            if (_grid.Cols > 0)
            {
                int cols = _grid.Cols;
                int rows = _grid.Rows;

                _dT.Rows.Clear();
                _dT.Columns.Clear();

                for (int c = 1; c < cols; c++)
                {
                    if (_grid.Column(c).Visible && _grid.Column(c).Width > 0)
                    {
                        // Header texts must be distinct, since DataTable.Columns.Add throws on a
                        // repeated column name.
                        if (_grid.Cell(0, c).Text.Trim().Length > 0)
                            _dT.Columns.Add(_grid.Cell(0, c).Text);
                    }
                }
                int rI = 0;
                for (int r = 1; r < rows; r++)
                {
                    DataRow dR = _dT.NewRow();
                    // rI counts only the kept columns, so if grid column 2 is hidden, grid column
                    // 3 fills table column 1.
                    rI = 0;
                    for (int c = 1; c < cols; c++)
                    {
                        // These are the same three tests as the header pass, which keeps each
                        // value in line with its header; changing one test without the other would
                        // shift the data into the wrong columns.
                        if (_grid.Column(c).Visible && _grid.Column(c).Width > 0 && _grid.Cell(0, c).Text.Trim().Length > 0)
                        {
                            dR[rI] = _grid.Cell(r, c).Text;
                            rI++;
                        }
                    }
                    _dT.Rows.Add(dR);
                }
            }
        }
    }
}
