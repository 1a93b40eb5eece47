namespace ElvaRio.Core.Models
{
    /// <summary>
    /// Class to build queries by providing only details on Tables, 
    /// Columns, and Where Clause.
    /// </summary>
    public class QueryBuilder : QueryBuilderBase<ColumnBase, WhereClauseBase>
    {
        /// <summary>
        /// Fixes the generic arguments to ColumnBase and WhereClauseBase; queryType goes on to the
        /// base.
        /// </summary>
        public QueryBuilder(QueryTypes queryType) 
            : base(queryType)
        {
        }
    }
}
