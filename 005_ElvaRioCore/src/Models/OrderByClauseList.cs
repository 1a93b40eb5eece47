/*
 * Joins the ORDER BY entries of the list into one text block. Each column is resolved against the
 * list's SelectedTableList, after GetPrimaryTable and a per-entry GetTable from the base list have
 * run.
 */
using System.Collections.Generic;
using System.Text;


namespace ElvaRio.Core.Models
{
    public class OrderByClauseList : ColumnListBase<OrderByClause>
    {
        public OrderByClauseList()
        {
        }

        public System.Text.StringBuilder GetOrderByClause()
        {
            System.Text.StringBuilder orderByClause = new System.Text.StringBuilder();
            string result = string.Empty;
            Table intTable = null;
            GetPrimaryTable();
            foreach (OrderByClause columnBase in this)
            {
                intTable = GetTable(columnBase);
                result = columnBase.GetOrderClause(this.SelectedTableList);
                if (result.Trim().Length > 0)
                {
                    orderByClause.AppendFormat("{0}\n\t,", result);
                }
            }
            // Each entry is followed by "\n\t,", so only the final comma is cut. For example, "a
            // Asc" and "b Desc" give "a Asc\n\t,b Desc\n\t". Entries that render blank are
            // skipped, and an empty list stays empty.
            if (orderByClause.Length > 1)
            {
                orderByClause.Remove(orderByClause.Length - 1, 1);
            }
            return orderByClause;
        }
    }
}
