/*
 * Deletes one record by its integer primary key and removes its row from the FlexCell grid. Delete
 * checks the key, asks for confirmation, builds a WHERE clause that sets the primary column equal
 * to the key, and runs the built SQL. The active grid row is removed only when some rows were
 * affected. Each return path raises the task-completed notification first, so listeners hear about
 * success and failure alike.
 */
using System;
using System.Diagnostics;
using ElvaRio.WinForms.Views;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using FlexCell;
using System.Windows.Forms;
using ElvaRio.Core.Collections;

namespace ElvaRio.WinForms.Presenters
{
	public class DeletePresenter : PresenterBase<GridColumn>
	{
        public DeletePresenter(FormBase viewForm, Grid flexGrid): base(viewForm, flexGrid, QueryTypes.Delete)
        {
            _queryType = QueryTypes.Delete;
        }


        public DeletePresenter(Form viewForm, Grid flexGrid) : base(viewForm, flexGrid, QueryTypes.Delete)
        {
            _queryType = QueryTypes.Delete;
        }

        public virtual bool Delete(int primaryKeyValue)
        {            
            _primaryKeyValue = primaryKeyValue;

            // Keys below 1 are rejected before any confirmation or query.
            if (_primaryKeyValue < 1)
            {
                RaisePresenterTaskCompleted();
                return false;
            }

            bool success = false;

            if (!GetConfirmation())
            {
                RaisePresenterTaskCompleted();
                return false;
            }

            ColumnBase tableColumn = GetPrimaryColumn();

            // For a non-physical delete, the selected column list is replaced by just the primary
            // column before the query is built.
            if (_performPhysicalDelete == false)
            {               
              _selectedColumns = new ColumnListBase<GridColumn>();
              _selectedColumns.Add((GridColumn)tableColumn);
            }

            _whereStatement.Clear();
            _whereStatement.SelectedTableList = _selectedTables;

            // A qualified name such as "Orders.Id" is reduced to the text after its first dot,
            // "Id".
            if (tableColumn.ColumnName.Contains("."))
            {
                string[] coll = tableColumn.ColumnName.Split(new Char[] { '.' });
                if (coll.Length > 1)
                    AddWhere(new WhereClause(coll[1].ToString(), DataTypes.Int32, ComparisionTypes.Eual, _primaryKeyValue));
                else
                    AddWhere(new WhereClause(coll[0].ToString(), DataTypes.Int32, ComparisionTypes.Eual, _primaryKeyValue));
            }
            else
                AddWhere(new WhereClause(tableColumn.ColumnName, DataTypes.Int32, ComparisionTypes.Eual, _primaryKeyValue));
            _sql = BuildQuery();            
            Debug.Print(_sql.ToString());
            // Success requires PeformDML to return more than zero.
            if (PeformDML(_sql) > 0)
                success = true;

            if (!success)
            {
                RaisePresenterTaskCompleted();
                return false;
            }

            int activeRow = _flexGrid.ActiveCell.Row;
            int activeCol = _flexGrid.ActiveCell.Col;

            // The active cell's row is removed only when that cell lies outside the fixed header
            // rows and columns.
            if (activeCol >= _flexGrid.FixedCols && activeRow >= _flexGrid.FixedRows)
            {
                if(_flexGrid.Rows >= activeRow)
                {
                    _flexGrid.RemoveItem(activeRow);
                }
            }

            RaisePresenterTaskCompleted();

            return success;
        }
        
        private bool DeleteData()
        {
            return true;
        }
	}
}
