namespace ElvaRio.Core.Models
{
    /// <summary>
    /// The where list writes these names into SQL through ToString, so renaming a member changes
    /// the queries.
    /// </summary>
    public enum LogicOperator
    {
        And = 0,
        Or = 1,
        // No operator given: the where list joins such a clause with AND.
        NULL = 2,
    }
}
