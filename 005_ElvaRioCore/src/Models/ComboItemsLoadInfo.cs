/*
 * Describes how to fill one combo box from a database table: the table, the columns for the key,
 * the display text and an optional code, an extra condition, and whether a blank choice is
 * allowed. GetSelectSQL turns this into one SELECT. That SELECT aliases the columns as key_,
 * value_ and code_ and adds a constant LoaderInfoKey. ComboItemList receives the loaded items.
 * ComboItemsLoadInfoList groups several such descriptions so ComboItemsLoader can fetch them all
 * in a single query.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ElvaRio.Core.Models
{
    public class ComboItemsLoadInfo
    {

        private string _keyColumn = string.Empty;
        private string _codeColumn = string.Empty;
        private string _displayColumn = string.Empty;
        /// <summary>
        /// Numeric keys are the default; KeyColumnForSelect wraps them in Str(...) so key_ comes
        /// back through that call.
        /// </summary>
        private DataTypes _keyColumnType = DataTypes.Number;
        private string _tableName = string.Empty;
        /// <summary>
        /// When false, the loader puts an empty item at the head of the list so that choosing
        /// nothing is also possible.
        /// </summary>
        private bool _isCompulsory = false;
        private string _condition = string.Empty;
        private string _dependentOnColumn = string.Empty;
        private SortColumns _sortColumn = SortColumns.None;

        /// <summary>
        /// GetSelectSQL reuses this builder on every call and returns this same instance, so a
        /// later call overwrites text a caller still holds.
        /// </summary>
        private StringBuilder _sql = new StringBuilder();
        private ComboItemList<ComboItem> _comboItemList = new ComboItemList<ComboItem>();
        /// <summary>
        /// Tags each row of this description's SELECT so that rows from a UNION of several
        /// descriptions can be split apart again. It is stored with single quotes doubled, ready to
        /// sit inside an SQL string literal.
        /// </summary>
        private string _loaderInfoKey = string.Empty;

        /// <summary>
        /// The shorter constructors forward to the full one. They default to no code column, a
        /// numeric key, not compulsory, no condition, no dependency and SortColumns.None.
        /// </summary>
        public ComboItemsLoadInfo(string keyColumn, string displayColumn, 
                                       string tableName)
            : this(keyColumn, displayColumn, string.Empty, DataTypes.Number, tableName, false, string.Empty, string.Empty, SortColumns.None)
        {
        }

        public ComboItemsLoadInfo(string keyColumn, string displayColumn, DataTypes keyColumnType,
                                       string tableName)
            : this(keyColumn, displayColumn, string.Empty, keyColumnType, tableName, false, string.Empty, string.Empty, SortColumns.None)
        {
        }

        public ComboItemsLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType,
                                       string tableName)
            : this(keyColumn, displayColumn, codeColumn, keyColumnType, tableName, false, string.Empty, string.Empty, SortColumns.None)
        {
        }

        public ComboItemsLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType,
                                       string tableName, bool isCompulsory)
            : this(keyColumn, displayColumn, codeColumn, keyColumnType, tableName, isCompulsory, string.Empty, string.Empty, SortColumns.None)
        {
        }

        public ComboItemsLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType,
                                       string tableName, bool isCompulsory, string condition)
            : this(keyColumn, displayColumn, codeColumn, keyColumnType, tableName, isCompulsory, condition, string.Empty, SortColumns.None)
        {
        }

        public ComboItemsLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType,
                                       string tableName, bool isCompulsory, string condition, string dependsOnColumn)
            : this(keyColumn, displayColumn, codeColumn, keyColumnType, tableName, isCompulsory, condition, dependsOnColumn, SortColumns.None)
        {
        }

        public ComboItemsLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType,
                                       string tableName, bool isCompulsory, string condition, string dependsOnColumn,
                                        SortColumns sortColumn)
        {
            _keyColumn = keyColumn;
            _codeColumn = codeColumn;
            _displayColumn = displayColumn;
            _keyColumnType = keyColumnType;
            _tableName = tableName;
            _isCompulsory = isCompulsory;
            _dependentOnColumn = dependsOnColumn;
            _condition = condition;
            _sortColumn = sortColumn;
        }

        public string CodeColumn
        {
            get { return _codeColumn; }
            set { _codeColumn = value; }
        }

        public string KeyColumn
        {
            get { return _keyColumn; }
            set { _keyColumn = value; }
        }

        public string DisplayColumn
        {
            get { return _displayColumn; }
            set { _displayColumn = value; }
        }

        public DataTypes KeyColumnType
        {
            get { return _keyColumnType; }
            set { _keyColumnType = value; }
        }

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public bool IsCompulsory
        {
            get { return _isCompulsory; }
            set { _isCompulsory = value; }
        }

        public string Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        public string DependentOnColumn
        {
            get { return _dependentOnColumn; }
            set { _dependentOnColumn = value; }
        }

        public ComboItemList<ComboItem> ComboItemList
        {
            get { return _comboItemList; }
            set { _comboItemList = value; }
        }

        public SortColumns SortColumn
        {
            get { return _sortColumn; }
            set { _sortColumn = value; }
        }

        /// <summary>
        /// The setter doubles single quotes and the getter undoes it, so callers see the plain key
        /// while the field holds the literal-ready form. For example, setting O'Neil stores O''Neil
        /// and reads back O'Neil. The setter needs a non-null value because it calls Replace on it.
        /// </summary>
        public string LoaderInfoKey
        {
            get { return _loaderInfoKey.Replace("''", "'"); }
            set { _loaderInfoKey = value.Replace("'", "''"); }
        }

        public string KeyColumnForSelect()
        {
            return GetColumnForSelect(_keyColumn, _keyColumnType);
        }
        
        /// <summary>
        /// Chooses by the instance's own key column type. For Number it returns the passed column
        /// as Str(column); for String it returns _keyColumn; any other type throws.
        /// </summary>
        private string GetColumnForSelect(string column, DataTypes columnType)
        {
            switch (_keyColumnType)
            {
                case DataTypes.Number:
                    return string.Format(" Str({0})", column, Globals.DbStrcuture.NVarcharType);

                case DataTypes.String:
                    return _keyColumn;

                default:
                    throw new Exception(@"Invalid keyColumn type");
            }
        }

        /// <summary>
        /// Builds the query for one description. For key CustId (Number), display Name, no code
        /// column and table Customers it yields: SELECT Str(CustId) as key_, Name as value_, '' as
        /// code_, 'Customers' as LoaderInfoKey FROM Customers WHERE Name &lt;&gt; ''.
        /// </summary>
        public StringBuilder GetSelectSQL()
        {
            // With no key set, the table name (quotes doubled) becomes the LoaderInfoKey. This
            // call therefore also fixes the key that the loader later filters rows by.
            if (_loaderInfoKey.Trim().Length == 0)
                _loaderInfoKey = _tableName.Replace("'", "''");

            // Clears the shared builder so that repeated calls don't accumulate text.
            _sql.Remove(0, _sql.Length);
            // An empty or blank code column becomes the literal '' so that code_ is always present
            // in the result set.
            _sql.AppendFormat("SELECT " +
                                 "\n\t{0} as key_, " +
                                 "\n\t{1} as value_, " +
                                 "\n\t {2} as code_, " +
                                 "\n\t'{3}' as LoaderInfoKey " +
                                 "\nFROM " +
                                 "\n\t{4}",
                                 KeyColumnForSelect(), _displayColumn,
                                 (_codeColumn.Trim().Length == 0) ? "''" : _codeColumn,
                                 _loaderInfoKey,
                                 _tableName);

            // Rows whose display value is empty are dropped; rows where it is NULL are excluded
            // too, since a comparison with NULL is not true in SQL.
            _sql.AppendFormat("\n WHERE \n\t {0} <> '' ", _displayColumn);

            // The extra condition is inserted as raw SQL after AND, so it must be a complete
            // boolean expression over the table's columns.
            if (_condition.Trim().Length > 0)
            {
                _sql.AppendFormat("\n AND \n\t{0}", _condition);
            }

            return _sql;
        }

    }

    /// <summary>
    /// Typed list of load descriptions; ComboItemsLoader holds one and unions all its entries into
    /// one query.
    /// </summary>
    public class ComboItemsLoadInfoList<T> : ElvaRio.Core.Collections.CrudeList<T>
        where T : ComboItemsLoadInfo
    {

        public ComboItemsLoadInfoList() : base()
        {
        }

    }

}
