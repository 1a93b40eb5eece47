using System;

namespace ElvaRio.Core.Models
{
    public class Table : IEquatable<Table>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Table(string tableName) : this(tableName, string.Empty, false)
        {
        }

        /// <summary>
        /// constructor with alias
        /// </summary>
        public Table(string tableName, string alias) : this (tableName, alias, false)
        {
        }

        /// <summary>
        /// constructor with primary table flag
        /// </summary>
        public Table(string tableName, bool isPrimarytable) : this(tableName, string.Empty, isPrimarytable)
        {
        }

        /// <summary>
        /// Constructor with all values
        /// </summary>
        public Table(string tableName, string alias, bool isPrimaryTable)
        {
            // Every constructor ends here, so these arguments replace the field defaults; a null
            // passed in stays null.
            _name = tableName;
            _alias = alias;
            _isPrimaryTable = isPrimaryTable;
        }

        private string _name = string.Empty;
        private string _alias = string.Empty;
        private bool _isPrimaryTable = false;

        /// <summary>
        /// Alias for table
        /// </summary>
        public string Alias { get => _alias; set => _alias = value; }

        /// <summary>
        /// Name of table
        /// </summary>
        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// Flag to indicate if this is the primary table
        /// </summary>
        public bool IsPrimaryTable { get => _isPrimaryTable; set => _isPrimaryTable = value; }

        /// <summary>
        /// Defines equality command for table
        /// </summary>
        public bool Equals(Table other)
        {
            // A null other is never equal.
            if (other == null)
                return false;
            // Ordinal, case-sensitive comparison of name and alias only; IsPrimaryTable is
            // ignored. A null Name or Alias on this instance throws, while a null on the other
            // gives false.
            if (_name.Equals(other._name) && _alias.Equals(other._alias))
                return true;
            else
                return false;
        }
    }
}
