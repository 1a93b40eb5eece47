namespace ElvaRio.Core.Models
{
    /// <summary>
    /// Contract for an object that names a column of a table and moves a value to and from it.
    /// OrderByClause fills the value members with fixed results.
    /// </summary>
    public interface IColumnBase
    {
        #region Our Properties
        Table Table
        {
            get;
            set;
        }

        /// <summary>
        /// For example Table=tbl_students s (is aliased table=s, columnName=student_name, 
        /// Alias_Name=[name]. this will generate query s.student_name [name]
        /// </summary>
        string ColumnAlias
        {
            get;
            set;
        }

        string ColumnName
        {
            get;
            set;
        }

        string ErrorMsg
        {
            get;
            set;
        }
        #endregion

        object GetValue();
        bool IsValid();
        void SetFocus();
        void SetValue();

        object Value
        {
            get;
            set;
        }
    }
}
