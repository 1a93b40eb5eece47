using System;
using System.Text;

namespace ElvaRio.Core.Models
{
    /// <summary>
    /// Renders its clauses in order as one WHERE body, without the WHERE keyword. A clause that
    /// renders empty is left out.
    /// </summary>
    public class WhereClauseListBase<T> : ColumnListBase<T> where T : WhereClauseBase
    {
        public WhereClauseListBase()
        {
        }

        private ComparisionTypes _defaultComparisionType = ComparisionTypes.Equals;
        /// <summary>
        /// Default Comparision For Where class
        /// </summary>
        public ComparisionTypes DefaultComparisionType
        {
            get { return _defaultComparisionType; }
            set { _defaultComparisionType = value; }
        }

        private QueryTypes _queryType = QueryTypes.Select;
        /// <summary>
        /// This is used to check whether the query is used for 
        /// Report query or Data Entry query to GetColumn Value with or with 
        /// prefix of table
        /// </summary>
        public QueryTypes QueryType
        {
            get { return _queryType; }
            set { _queryType = value; }
        }

        public System.Text.StringBuilder GetWhereClause()
        {
            return GetWhereClause(false);
        }

        public System.Text.StringBuilder GetWhereClause(bool forCrystalReport)
        {
            System.Text.StringBuilder whereClause = new System.Text.StringBuilder();
            string columnConclause = string.Empty;
            Table intTable = null;
            GetPrimaryTable();

            foreach (T whereClauseBase in this)
            {
                intTable = GetTable(whereClauseBase);
                // Sets each clause's QueryType from the list before rendering, so a value set on a
                // single clause is overwritten.
                whereClauseBase.QueryType = this._queryType;
                columnConclause = whereClauseBase.GetWhereClause(this.SelectedTableList, forCrystalReport);
                if (columnConclause.Trim().Length > 0)
                {
                    // The first clause kept gets no operator, so its LogicalOperator is ignored.
                    // For example, A(Or) then B(Or) gives "\n\tA\n\tOR B".
                    if (whereClause.Length > 0)
                        whereClause.AppendFormat("\n\t{0} {1}", (whereClauseBase.LogicalOperator == LogicOperator.NULL ? LogicOperator.And : whereClauseBase.LogicalOperator).ToString().ToUpper(), columnConclause);
                    else
                        whereClause.AppendFormat("\n\t{0}", columnConclause);
                }
            }

            return whereClause;
        }


        private bool _isPhysicalUnDeleteClauseAdded = false;
        /// <summary>
        /// If we are building where clause for ActiveRecord class, and we need to filter
        /// for the unDeleted records, we will limit the where clause to filter by unDeleted
        /// records. if we manually add the where clause by calling alias();, we will need to 
        /// see if this is true, we will not add filter to for the filter of undeleted records
        /// </summary>
        public bool IsPhysicalUnDeleteClauseAdded
        {
            get { return _isPhysicalUnDeleteClauseAdded; }
            set { _isPhysicalUnDeleteClauseAdded = value; }
        }

        /// <summary>
        /// Resets the flag together with the items, so it never outlives the clauses it described.
        /// </summary>
        public void Clear()
        {
            _isPhysicalUnDeleteClauseAdded = false;
            base.Clear();
        }
    }
}
