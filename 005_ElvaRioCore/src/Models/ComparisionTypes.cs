/*
 * Comparison kinds that a where clause can render. The second, uppercase and other names are
 * aliases that share the first names' numbers, so Like and CONTAINS mean Exists and
 * DOES_NOT_CONTAIN means NotExists. WhereClauseBase decides which pairings of comparison and data
 * type render, and it throws on the rest.
 */
namespace ElvaRio.Core.Models
{
    public enum ComparisionTypes
    {
        Equals = 0,
        GreaterThan = 1,
        GreaterOrEquals = 2,
        LessThan = 3,
        LessOrEquals = 4,
        Between = 5,
        StartsWith = 6,
        EndsWith = 7,
        Exists = 8,
        NotEquals = 9,
        NotExists = 10,
        CheckBox_Between = 11,
        NOT_BETWEEN = 12,

        // Other names callers give the same comparisons.
        Equal = Equals,
        Eual = Equals,
        EQUAL = Equals,
        DOES_NOT_EQUAL = NotEquals,
        GREATERTHAN = GreaterThan,
        GREATERTHAN_OR_EQUAL = GreaterOrEquals,
        LESSTHAN = LessThan,
        LESSTHAN_OR_EQUAL = LessOrEquals,
        BETWEEN = Between,
        STARTS_WITH = StartsWith,
        ENDS_WITH = EndsWith,
        CONTAINS = Exists,
        Like = Exists,
        DOES_NOT_CONTAIN = NotExists,
    }
}
