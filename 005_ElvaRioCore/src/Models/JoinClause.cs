/*
 * Holds the parts of one SQL join as plain data: a left table and column, a join kind, a right
 * table and column, and an optional extra join text. Nothing here builds SQL. The constructor
 * stores its arguments, and each one is exposed through a matching get/set property.
 */
namespace ElvaRio.Core.Models
{
    public class JoinClause
    {
        private Table _leftTable = null;
        private string _leftTable_ColumnName = string.Empty;
        private JoinType _joinType = JoinType.LeftJoin;
        private Table _rightTable = null;
        private string _rightTable_ColumnName = string.Empty;
        private string _Multiple_join = string.Empty;

        /// <summary>
        /// multi_column_join defaults to an empty string, so callers that join on a single column
        /// pair can omit it. Tables and column names are stored as given, with no null or empty
        /// checks.
        /// </summary>
        public JoinClause(Table leftTable, string leftTable_columnName, JoinType joinType, Table rightTable, string rightTable_columnName, string multi_column_join = "")
        {
            this._leftTable = leftTable;
            this._leftTable_ColumnName = leftTable_columnName;
            this._joinType = joinType;
            this._rightTable = rightTable;
            this._rightTable_ColumnName = rightTable_columnName;
            this._Multiple_join = multi_column_join;
        }

        public string RightTable_ColumnName
        {
            get { return this._rightTable_ColumnName; }
            set { this._rightTable_ColumnName = value; }
        }

        public Table RightTable
        {
            get { return this._rightTable; }
            set { this._rightTable = value; }
        }

        public JoinType JoinType
        {
            get { return this._joinType; }
            set { this._joinType = value; }
        }

        public string LeftTable_ColumnName
        {
            get { return this._leftTable_ColumnName; }
            set { this._leftTable_ColumnName = value; }
        }

        public Table LeftTable
        {
            get { return this._leftTable; }
            set { this._leftTable = value; }
        }

        public string Multiple_join
        {
            get { return this._Multiple_join; }
            set { this._Multiple_join = value; }
        }
    }
}
