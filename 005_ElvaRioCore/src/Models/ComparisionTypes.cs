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
    }
}
