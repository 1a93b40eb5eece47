/*
 * Describes one ORDER BY entry: a column name and a sort direction, plus an optional table. It
 * implements IColumnBase so that it can sit in a column list, but its value, alias, error and
 * focus members are fixed stubs. GetOrderClause renders the entry as text for OrderByClauseList.
 */
namespace ElvaRio.Core.Models
{
    public class OrderByClause : IColumnBase
    {
        /// <summary>
        /// For Sorting By Class
        /// </summary>
        /// <param name="columnName"></param>
        public OrderByClause(string columnName)
            : this(columnName, SortTypes.Asc, null)
        {
        }

        /// <summary>
        /// For sorting By Class
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="sortType"></param>
        public OrderByClause(string columnName, SortTypes sortType)
            : this(columnName, sortType, null)
        {
        }


        string _columnName = string.Empty;
        SortTypes _sortType = SortTypes.Asc;

        /// <summary>
        /// The table is stored and exposed here, but GetOrderClause does not read it; the column is
        /// resolved through the table list that is passed in.
        /// </summary>
        Table _table = null;
        public OrderByClause(string columnName, SortTypes sortType, Table table)
        {
            this._columnName = columnName;
            this._sortType = sortType;
            this._table = table;
        }

        public SortTypes SortType
        {
            get { return _sortType; }
            set { _sortType = value; }
        }

        public  string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        public Table Table
        {
            get { return _table; }
            set { _table = value; }
        }

        /// <summary>
        /// Passes the table list and column name to ColumnBase.GetTableAliasedColumn, with false as
        /// the last argument, then appends the direction name from the enum's ToString. Ascending
        /// is mapped to Asc first, so both Ascending and Asc end in "Asc", while Desc ends in
        /// "Desc".
        /// </summary>
        public string GetOrderClause(TableDictionary tableList)
        {
            return string.Format("{0} {1}", ColumnBase.GetTableAliasedColumn(tableList, _columnName, false), (_sortType == SortTypes.Ascending ? SortTypes.Asc : _sortType).ToString());
        }

        /// <summary>
        /// The alias and error stubs always return an empty string and discard any value that is
        /// set.
        /// </summary>
        public string ColumnAlias
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public string ErrorMsg
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        /// <summary>
        /// GetValue and Value always return null and IsValid always reports true, so an ordering
        /// entry never carries a value and never fails validation.
        /// </summary>
        public object GetValue()
        {
            return null;
        }

        public bool IsValid()
        {
            return true;
        }

        public void SetFocus()
        {
        }

        public void SetValue()
        {
        }

        public object Value
        {
            get { return null; }
            set { }
        }
    }
}
