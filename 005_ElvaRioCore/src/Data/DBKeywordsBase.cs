namespace ElvaRio.Data
{
    /// <summary>
    /// The pieces of SQL that differ between databases: what the query builders and the schema
    /// helper write for a null test, the current time, a date column's date and a text type.
    /// </summary>
    public abstract class DBKeywordsBase
    {
        /// <summary>The column type of Unicode text.</summary>
        public abstract string NVarcharType { get; }

        /// <summary>The database's current date and time.</summary>
        public abstract string DBDateFunction { get; }

        /// <summary>expr, or replacement where expr is NULL.</summary>
        public abstract string IsNull(string expr, string replacement);

        public abstract string GetDBDate(string column);
    }
}
