/*
 * Static and instance helpers that find the fiscal year containing a date, build quoted SQL text
 * literals and tonumber() expressions, and copy a DataGridView into a DataTable. The fiscal year
 * lookup runs two queries in sequence and leaves its results in three shared static fields, so
 * later readers see whatever the last call set. The quoting and number helpers store their result
 * in instance fields before returning it.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Attendance.BLL.GeneralClasses
{
    class GeneralClass
    {
        public static string FiscalYear;
        public static string FyStartDate;//FiscalYear Start Date
        public static string FyEndDate;//FiscalYear End Date

        /// <summary>
        /// Finds the fiscalyears row whose DateFrom to DateTo range contains the date, stores its
        /// bounds in FyStartDate and FyEndDate, then asks the private overload for the Fiscalyear
        /// name. An empty or null date returns empty at once and leaves all three statics
        /// unchanged. When no row matches, both bounds are set to empty before the second query
        /// runs.
        /// </summary>
        public static string GetFiscalyear(string _NepaliDate)
        {
            if (_NepaliDate == "" || _NepaliDate == null)
                return string.Empty;

            var sqlGetFY = new StringBuilder();
            sqlGetFY.Append("SELECT");
            sqlGetFY.Append("\n\tDateFrom, ");
            sqlGetFY.Append("\n\tDateTo ");
            sqlGetFY.Append("\nFROM ");
            sqlGetFY.Append("\n\tfiscalyears");
            sqlGetFY.Append("\nWHERE");
            sqlGetFY.AppendFormat("\n\t '{0}'", _NepaliDate.Replace("'", "''"));
            sqlGetFY.Append(">=Datefrom");
            sqlGetFY.AppendFormat("\n\t AND '{0}'", _NepaliDate.Replace("'", "''"));
            sqlGetFY.Append("<=Dateto");

            DataTable dtFY = new DataTable();
            dtFY = ElvaRio.Core.Globals.Connection.ExecuteDataTable(sqlGetFY.ToString());

            if (dtFY.Rows.Count > 0)
            {
                FyStartDate = dtFY.Rows[0]["DateFrom"].ToString();
                FyEndDate = dtFY.Rows[0]["DateTo"].ToString();
            }
            else
            {
                FyStartDate = string.Empty;
                FyEndDate = string.Empty;
            }

            FiscalYear = GetFiscalyear(FyStartDate, FyEndDate);
            return FiscalYear;
        }

        /// <summary>
        /// Looks up the Fiscalyear whose bounds match exactly, or returns empty when no row
        /// matches. The end date comes from the static FyEndDate, which the public overload has
        /// just set.
        /// </summary>
        private static string GetFiscalyear(string _fyStartdt, string _fyEnddt)
        {
            var sqlGetFY = new StringBuilder();
            sqlGetFY.Append("select");
            sqlGetFY.Append("\n\t Fiscalyear");
            sqlGetFY.Append("\nfrom");
            sqlGetFY.Append("\n\t fiscalyears");
            sqlGetFY.Append("\nwhere");
            sqlGetFY.AppendFormat("\n\t Datefrom='{0}'", (_fyStartdt ?? string.Empty).Replace("'", "''"));
            sqlGetFY.AppendFormat("\n\t and DateTo='{0}'", (FyEndDate ?? string.Empty).Replace("'", "''"));
            DataTable dtFY = new DataTable();
            dtFY = ElvaRio.Core.Globals.Connection.ExecuteDataTable(sqlGetFY.ToString());

            if (dtFY.Rows.Count == 0)
                return string.Empty;
            return dtFY.Rows[0]["Fiscalyear"].ToString();
        }

        //returns a string surrounding with its single cots.
        private string quotedString;
        /// <summary>
        /// Doubles quotes, then turns each newline into a concatenation. For example, a'b becomes
        /// 'a''b' and x\ny becomes 'x'+ChrW(13)+'y'. Null or empty gives ''.
        /// </summary>
        public string SQuote(string strToQuote)
        {
            if (strToQuote != null)
                strToQuote = strToQuote.Replace("'", "''");
            if (strToQuote == "" || strToQuote == null)
            {
                quotedString = "''";
            }
            else
            {
                quotedString = "'" + strToQuote.Replace("\n", "'+ChrW(13)+'") + "'";
            }

            return quotedString;
        }

        //returns a string number converting a decimal numeric value.
        private string CrystalNumber;
        /// <summary>
        /// Wraps the decimal's text in tonumber(), so 12.5 gives tonumber(12.5).
        /// </summary>
        public string CrNumber(decimal numericValue)
        {
            if (numericValue.ToString() == "")
            {
                CrystalNumber = "tonumber(0)";
            }
            else
            {
                CrystalNumber = "tonumber(" + numericValue.ToString() + ")";
            }

            return CrystalNumber;
        }

        //returns a string number converting a string representation of numeric value.
        public string CrNumber(string numericValue)
        {
            // Null or empty text gives tonumber(0). Any other text is placed inside unchanged, so
            // it has to be a number literal already.
            if (numericValue == null || numericValue.ToString() == "")
            {
                CrystalNumber = "tonumber(0)";
            }
            else
            {
                CrystalNumber = "tonumber(" + numericValue + ")";
            }

            return CrystalNumber;
        }

        //convert a datagridview to its parent DataTable object
        public static DataTable LoadDataGridToDataTable(DataGridView Grid)
        {
            // Builds one unnamed column per grid column, then fills the table column by column.
            // The first column's pass creates the rows, so a grid with no columns yields no rows.
            // Each cell write is accepted at once, leaving every row Unchanged.
            var dt = new DataTable();
            for (int i = 0; i < Grid.Columns.Count; i++)
            {
                dt.Columns.Add();
            }
            for (int j = 0; j < Grid.Columns.Count; j++)
            { //For each column in gridview
                for (int k = 0; k < Grid.Rows.Count; k++)
                { //For each row in gridview
                    if (dt.Rows.Count < Grid.Rows.Count)
                    {
                        dt.Rows.Add();
                    }
                    dt.Rows[k][j] = Grid[j, k].Value;
                    dt.AcceptChanges();
                }
            }
            return dt;
        }

        /// <summary>
        /// Null becomes an empty string; anything else uses its own ToString.
        /// </summary>
        public static string ReplaceNullValue(object val)
        {
            if(val == null)
            {
                return string.Empty;
            }
            return val.ToString();
        }
    }
}
