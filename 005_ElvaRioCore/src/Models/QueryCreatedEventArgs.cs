/*
 * Event data that carries a query type and the StringBuilder of a query. The builder is shared by
 * reference, so a handler's edits reach the same object the raiser passed in.
 */
using System;
using System.Text;

namespace ElvaRio.Core.Models
{
    public class QueryCreatedEventArgs : EventArgs
    {
        QueryTypes _queryType = QueryTypes.Select;
        StringBuilder _query = null;

        public QueryCreatedEventArgs(QueryTypes queryType, StringBuilder query)
        {
            _queryType = queryType;
            _query = query;
        }

        public QueryTypes QueryType
        {
            get { return _queryType; }
            set { _queryType = value; }
        }

        public StringBuilder Query
        {
            get { return _query; }
            set { _query = value; }
        }
    }
}
