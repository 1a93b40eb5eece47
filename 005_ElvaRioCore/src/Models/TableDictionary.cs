/*
 * Keyed store of tables by alias. Add gives a table a unique alias before storing it and returns
 * that same table object.
 */
using System;

using ElvaRio.Common;

namespace ElvaRio.Core.Models
{
    public class TableDictionary : DictionaryFx<string, Table>
    {
        public  TableDictionary()
            : base()
        {
        }

        int _aliasCntr = 0;
        public Table Add(Table table)
        {
            if (table.Alias.Trim().Length == 0)
            {
                _aliasCntr++;
                table.Alias = "t" + _aliasCntr.ToString();
            }
            // A blank alias becomes "t" plus the next counter value, and a taken alias is renamed
            // the same way until it is free. For example, with t1 already stored and the counter
            // at 0, a blank alias goes to t1 and then to t2. The counter never resets.
            while (this.ContainsKey(table.Alias))
            {
                _aliasCntr++;
                table.Alias = "t" + _aliasCntr.ToString();
            }
            this.Add(table.Alias, table);

            return table;
        }

        public string GetTableAlias(Table table)
        {
            return string.Empty;
        }
    }
}
