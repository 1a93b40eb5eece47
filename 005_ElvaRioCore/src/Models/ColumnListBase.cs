/*
 * Provides a list of columns that can be looked up by name, validated as a group and resolved to
 * the tables they belong to. Assigning SelectedTableList recomputes the primary table.
 * GetTableName and GetTable then use that table as the fallback for columns that name no table.
 * Validation calls SetValue on each column before its IsValid check and keeps the first failure in
 * ErrorMsg.
 */
using System;
using System.Linq;
using System.Text;

using ElvaRio.Core.Collections;
namespace ElvaRio.Core.Models
{
    public class ColumnListBase<T> : CrudeList<T> where T : IColumnBase
    {
        protected string _errMsg = string.Empty;
        protected Table _primaryTable = null;
        protected TableDictionary _selectedTableList = new TableDictionary();

        public ColumnListBase()
        {
        }

        public ColumnListBase(string tableName)
        {
        }


        public string ErrorMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }

        public T this[string columnName]
        {
            get {
                return this[GetColumnIndex(columnName)];
            }
            set {
                this[GetColumnIndex(columnName)] = value;
            }
        }


        public Table PrimaryTable
        {
            get
            {
                return _primaryTable;
            }
            set
            {
                _primaryTable = value;
            }
        }

        public TableDictionary SelectedTableList
        {
            get { return _selectedTableList; }
            set
            {
                _selectedTableList = value;
                // Recomputes _primaryTable for the new list; the table the method returns is not
                // used here.
                GetPrimaryTable();
            }
        }

        public Table GetPrimaryTable()
        {
            if (_selectedTableList != null && _selectedTableList.Count > 0)
            {
                Table tbl = null;
                // A table flagged IsPrimaryTable wins and is returned. Otherwise the first table
                // in enumeration order is stored as primary and the method returns null. An empty
                // or null list leaves _primaryTable unchanged.
                foreach (Table tb in _selectedTableList.Values)
                {
                    if (tb.IsPrimaryTable)
                    {
                        _primaryTable = tb;
                        return tb;
                    }

                    if (tbl == null)
                    {
                        tbl = tb;
                    }
                }

                _primaryTable = tbl;
            }

            return null;
        }
        public int GetColumnIndex(string columnName)
        {
            int iRetVal = -1;
            int iCnt = 0;
            foreach (T col in this)
            {
                // string.Equals compares ordinally and case-sensitively, so "Name" does not match
                // "name"; a name that is not found gives -1.
                if (col.ColumnName.Equals(columnName))
                {
                    iRetVal = iCnt;
                    break;
                }
                iCnt++;
            }
            return iRetVal;
        }



        public StringBuilder RemoveLastComma(StringBuilder sb)
        {
            // Only the last character is examined: "a,b," becomes "a,b", while "a,b" is left
            // unchanged. An empty builder gives a start index of -1, which StringBuilder.Replace
            // rejects with ArgumentOutOfRangeException.
            sb.Replace(",", string.Empty, sb.Length - 1, 1);
            return sb;
        }


        public void Remove(string columnName)
        {
            RemoveAt(GetColumnIndex(columnName));
        }

        /// <summary>
        /// Stops at the first invalid column, focuses it and records its message. Any exception is
        /// recorded in ErrorMsg and the method returns false.
        /// </summary>
        public bool AreAllFieldsValid()
        {
            try
            {
                foreach (T col in this)
                {
                    col.SetValue();
                    if (!col.IsValid())
                    {
                        col.SetFocus();
                        _errMsg = col.ColumnName + " " + col.ErrorMsg;
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                _errMsg = ex.Message;
                return false;
            }
            return true;
        }

        protected string GetTableName(string dbColumnNameExpress)
        {
            if (_selectedTableList.Count == 0)
                return string.Empty;

            string tableName = string.Empty;
            // The table name is the text before the first dot, so "Orders.Amount" gives "Orders".
            // An expression with no dot, or with an empty prefix such as ".Amount", falls back to
            // the primary table's name.
            if (dbColumnNameExpress.Contains("."))
            {
                string[] names = dbColumnNameExpress.Split('.');
                tableName = names[0].Trim();
            }

            if (tableName.Trim().Length == 0)
                tableName = _primaryTable.Name;

            return tableName;
        }

        protected Table GetTable(IColumnBase column)
        {
            // A column with no table is assigned the primary table, and the column keeps that
            // assignment for later calls.
            if (column.Table == null)
            {
                column.Table = _primaryTable;
            }

            if (column.Table == null)
                throw new Exception("The column is not related to any table.");

            return column.Table;
        }

    }
}
