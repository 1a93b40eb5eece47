/*
 * Gives the Access SQL text for a null test, the current time, a column's date and a text type.
 */
namespace ElvaRio.Data.OleDb
{
    /// <summary>Access SQL's spelling of the pieces the query builders ask for.</summary>
    public class OleDbKeywords : DBKeywordsBase
    {
        public override string NVarcharType
        {
            get { return "VARCHAR"; }
        }

        public override string DBDateFunction
        {
            get { return "Now()"; }
        }

        public override string IsNull(string expr, string replacement)
        {
            // IsNull("Amount", "0") gives "IIF(Amount IS NULL, 0, Amount)"; expr is written twice.
            return string.Format("IIF({0} IS NULL, {1}, {0})", expr, replacement);
        }

        public override string GetDBDate(string column)
        {
            return string.Format("DateValue({0})", column);
        }
    }
}
