/*
 * Specializes WhereClauseListBase for WhereClause items and adds no members of its own.
 */
using ElvaRio.Core.Models;

namespace ElvaRio.WinForms.Models
{
    public class WhereClauseList : WhereClauseListBase<WhereClause>
    {
        public WhereClauseList(){}
    }
}
