/*
 * Event data that pairs a query type with the StringBuilder holding a query clause. The builder is
 * passed by reference, so a handler that edits it changes the same object the raiser passed in.
 */
using System;
using System.Text;

namespace ElvaRio.Core.Models
{
    public class ClauseCreatedEventArgs : EventArgs
    {
        QueryTypes _queryType = QueryTypes.Select;
        StringBuilder _queryClause = null;

        public ClauseCreatedEventArgs(QueryTypes queryType, StringBuilder queryClause)
        {
            _queryType = queryType;
            _queryClause = queryClause;
        }

        public QueryTypes QueryType
        {
            get { return _queryType; }
            set { _queryType = value; }
        }

        public StringBuilder QueryClause
        {
            get { return _queryClause; }
            set { _queryClause = value; }
        }
    }
}
