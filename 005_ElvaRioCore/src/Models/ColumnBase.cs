using System;
using System.Globalization;
using System.Linq;

using ElvaRio.Common;

namespace ElvaRio.Core.Models
{
    /// <summary>
    /// One database column of a query or a screen: its name, kind of data, key role and value,
    /// and how that value is written into Access SQL and shown to the user.
    /// </summary>
    public class ColumnBase : IColumnBase, IDisposable
    {
        protected string _columnName = string.Empty;
        protected DataTypes _dataType = DataTypes.String;
        protected object _value = null;
        protected object _customValue = null;
        protected ColumnKeyTypes _columnKeyType = ColumnKeyTypes.None;

        private NewIDSources _newIDSource = NewIDSources.None;
        private string _columnAlias = string.Empty;
        private string _invalidFieldName = string.Empty;
        private string _errorMsg = string.Empty;
        private Table _table = null;
        private bool _disposed = false;

        public ColumnBase()
        {
        }

        /// <summary>
        /// displayFieldName names the column in messages to the user; customErrorMessage is the
        /// message of an invalid value. Quotes in text values are always doubled, whatever
        /// removeEscapeCharacters says.
        /// </summary>
        public ColumnBase(string columnName, DataTypes dataType, ColumnKeyTypes columnKeyType, NewIDSources newIDSource,
            string columnAlias, bool removeEscapeCharacters, string displayFieldName, string customErrorMessage,
            object customValue, Table table)
        {
            _columnName = columnName;
            _dataType = dataType;
            _columnKeyType = columnKeyType;
            _newIDSource = newIDSource;
            _columnAlias = columnAlias;
            _invalidFieldName = displayFieldName;
            _errorMsg = customErrorMessage;
            _customValue = customValue;
            _table = table;
        }

        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        /// <summary>
        /// The name the column has in a select's result; without one set, the column name after
        /// its table part ("e.member_id" gives "member_id").
        /// </summary>
        public string ColumnAlias
        {
            get { return _columnAlias.Length > 0 ? _columnAlias : _columnName.Substring(_columnName.LastIndexOf('.') + 1); }
            set { _columnAlias = value; }
        }

        public string ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }

        /// <summary>The name of the column in messages to the user; empty when none was given.</summary>
        public string InvalidFieldName
        {
            get { return _invalidFieldName; }
            set { _invalidFieldName = value; }
        }

        public Table Table
        {
            get { return _table; }
            set { _table = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public DataTypes DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public ColumnKeyTypes ColumnKeyType
        {
            get { return _columnKeyType; }
            set { _columnKeyType = value; }
        }

        public NewIDSources NewIDSource
        {
            get { return _newIDSource; }
            set { _newIDSource = value; }
        }

        public object CustomValue
        {
            get { return _customValue; }
            set { _customValue = value; }
        }

        public bool Disposed
        {
            get { return _disposed; }
        }

        public virtual object GetValue()
        {
            return _value;
        }

        public virtual bool GetValue_CheckBox()
        {
            return false;
        }

        public virtual void SetValue()
        {
            _value = GetValue();
        }

        public virtual void SetFocus()
        {
        }

        /// <summary>
        /// False when a Required or UniqueRequired column is empty, or when the value is not of
        /// the column's kind (letters in a number column, a date that is none).
        /// </summary>
        public virtual bool IsValid()
        {
            if (_value == null || _value is DBNull || _value.ToString().Trim().Length == 0)
                return _columnKeyType != ColumnKeyTypes.Required && _columnKeyType != ColumnKeyTypes.UniqueRequired;
            return GetDBValue(_dataType, _value, false).Length > 0;
        }

        /// <summary>The value as an SQL literal; NULL when empty.</summary>
        public string GetDBValue()
        {
            return GetDBValue(false);
        }

        public string GetDBValue(bool forCrystalReport)
        {
            string value = GetDBValue(_dataType, GetValue(), forCrystalReport);
            return value.Length == 0 ? "NULL" : value;
        }

        /// <summary>
        /// The value as an Access SQL literal: text quoted with its quotes doubled, numbers as they
        /// are, True/False, #yyyy-MM-dd# dates. An empty value, or one that is not of the kind,
        /// gives "", which where clauses take as "no condition". There are no Crystal Reports in
        /// this program, so forCrystalReport changes nothing.
        /// </summary>
        public static string GetDBValue(DataTypes dataType, object value, bool forCrystalReport)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            if (text.Length == 0)
                return string.Empty;
            decimal number;
            DateTime date;
            switch (dataType)
            {
                case DataTypes.Number:
                case DataTypes.Integer:
                case DataTypes.Amount:
                case DataTypes.AmountRound2:
                case DataTypes.AmountRound:
                case DataTypes.MoneyDouble:
                case DataTypes.Decimal:
                case DataTypes.Double:
                case DataTypes.BIG_INT:
                case DataTypes.UNSIGNED_INTEGER:
                    return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                        ? number.ToString(CultureInfo.InvariantCulture) : string.Empty;
                case DataTypes.Boolean:
                case DataTypes.Boolean_YES_NO:
                    return Conversion.ToBoolean(value) ? "True" : "False";
                case DataTypes.EnglishDate:
                case DataTypes.EnglishDateTime:
                case DataTypes.Time_Only:
                    return TryGetDate(value, out date) ? "#" + date.ToString(DateFormat(dataType), CultureInfo.InvariantCulture) + "#" : string.Empty;
                case DataTypes.QueryPart:
                    return text;
                default:
                    return "'" + text.Replace("'", "''") + "'";
            }
        }

        public string GetDisplayValue()
        {
            return GetDisplayValue(_dataType, _value);
        }

        /// <summary>
        /// A database or control value as the grid and the controls show it: dates as
        /// yyyy-MM-dd (with HH:mm:ss for date-times), times as HH:mm:ss, anything else as text.
        /// </summary>
        public static string GetDisplayValue(DataTypes dataType, object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            string format = DateFormat(dataType);
            DateTime date;
            if (format != null && TryGetDate(value, out date))
                return date.ToString(format, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        private static string DateFormat(DataTypes dataType)
        {
            switch (dataType)
            {
                case DataTypes.EnglishDate:
                    return "yyyy-MM-dd";
                case DataTypes.EnglishDateTime:
                    return "yyyy-MM-dd HH:mm:ss";
                case DataTypes.Time_Only:
                    return "HH:mm:ss";
                default:
                    return null;
            }
        }

        private static bool TryGetDate(object value, out DateTime date)
        {
            if (value is DateTime)
            {
                date = (DateTime)value;
                return true;
            }
            return DateTime.TryParse(value.ToString(), out date);
        }

        public string GetSelectClause(TableDictionary tableList, bool forCrystalReport)
        {
            return GetTableAliasedColumn(tableList, forCrystalReport);
        }

        /// <summary>The column with its table's alias; bare when no tables are listed.</summary>
        public string GetTableAliasedColumn(TableDictionary tableList, bool forCrystalReport)
        {
            if (_table != null && tableList.Count > 0 && !_columnName.Contains("."))
                return _table.Alias + "." + _columnName;
            return GetTableAliasedColumn(tableList, _columnName, forCrystalReport);
        }

        /// <summary>
        /// A column without a table part gets the alias of the list's primary table (the first
        /// one when none is marked); with no tables listed, or with a table part, it stays as it is.
        /// </summary>
        public static string GetTableAliasedColumn(TableDictionary tableList, string columnName, bool forCrystalReport)
        {
            if (tableList.Count == 0 || columnName.Contains("."))
                return columnName;
            Table table = tableList.Values.FirstOrDefault(t => t.IsPrimaryTable) ?? tableList.Values.First();
            return table.Alias + "." + columnName;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            _disposed = true;
        }
    }
}
