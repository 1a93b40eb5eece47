using System;

namespace ElvaRio.Core.Models {
	public class GroupByClause : IColumnBase {
		#region Constructors
		public GroupByClause(string columnName)
			: this(columnName, null) {
		}

		private string _columnName = string.Empty;
		private Table _table = null;

		public GroupByClause(string columnName, Table table) {
			// The value is stored as given with no check, so a null here replaces the empty
			// default.
			_columnName = columnName;
			_table = table;
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// Column Name to be used in the Group By Clause without the table Name
		/// </summary>
		public string ColumnName {
			get { return _columnName; }
			set { _columnName = value; }
		}

		/// <summary>
		/// Associated table name,if any. This is used to get the aliased column for disambiguation.
		/// </summary>
		public Table Table {
			get { return _table; }
			set { _table = value; }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Builds the Group as it will be used in the SQL statement.
		/// </summary>
		/// <param name="tableList">Collection of table aliases defined for the query</param>
		/// <returns>String to be used in SQL statement</returns>
		public string GetGroupByClause(TableDictionary tableList) {
			// The "{0}" format passes the aliased column through unchanged, except that a null
			// result becomes an empty string.
			return string.Format("{0}", ColumnBase.GetTableAliasedColumn(tableList, _columnName, false));
		}
		#endregion
		#region IColumnBase Members
		//Dummy!!! Implemented to satisfy the interface
		public string ColumnAlias {
			// Any alias assigned is discarded, so a grouping entry never writes a column alias.
			get { return string.Empty; }
			set { }
		}
		//Dummy!!! Implemented to satisfy the interface
		public string ErrorMsg {
			get { return string.Empty; }
			set {  }
		}

		//Dummy!!! Implemented to satisfy the interface
		public object GetValue() {
			return null;
		}

		//Dummy!!! Implemented to satisfy the interface
		public bool IsValid() {
			// Grouping entries always pass validation and have no error message.
			return true;
		}

		//Dummy!!! Implemented to satisfy the interface
		public void SetFocus() {
		}

		//Dummy!!! Implemented to satisfy the interface
		public void SetValue() {
		}

		//Dummy!!! Implemented to satisfy the interface
		public object Value {
			get { return null; }
			set { }
		}

		#endregion
	}
}
