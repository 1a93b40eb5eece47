namespace ElvaRio.Core.Models
{
    /// <summary>
    /// One entry of a drop-down list: the key stored in the database, the text shown (Value) and
    /// an optional code.
    /// </summary>
    public class ComboItem
    {
        private readonly string _key;
        private readonly string _value;
        private readonly string _code;
        private readonly DataTypes _keyType;

        /// <summary>An item with a numeric key.</summary>
        public ComboItem(string key, string value)
            : this(key, value, DataTypes.Number)
        {
        }

        public ComboItem(string key, string value, DataTypes keyType)
            : this(key, value, string.Empty, keyType, SortColumns.None)
        {
        }

        /// <summary>Nothing sorts the items by sortColumn; the list keeps the order they come in.</summary>
        public ComboItem(string key, string value, string code, DataTypes keyType, SortColumns sortColumn)
        {
            _key = key;
            _value = value;
            _code = code;
            _keyType = keyType;
        }

        public string Key
        {
            get { return _key; }
        }

        public string Value
        {
            get { return _value; }
        }

        public string Code
        {
            get { return _code; }
        }

        /// <summary>The key as an SQL literal of its kind; NULL for the empty item.</summary>
        public static string GetDBValue(ComboItem item)
        {
            string value = ColumnBase.GetDBValue(item._keyType, item._key, false);
            return value.Length == 0 ? "NULL" : value;
        }

        /// <summary>The combo box shows an item through ToString.</summary>
        public override string ToString()
        {
            return _value;
        }
    }
}
