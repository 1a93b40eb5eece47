namespace ElvaRio.Core.Models
{
    public enum SortTypes
    {
        /// <summary>
        /// ToString of these names goes into ORDER BY, so renaming a member changes the SQL.
        /// </summary>
        Asc = 0,
        Desc = 1,
        // Written as ASC: the name itself is no SQL.
        Ascending = 2
    }
}
