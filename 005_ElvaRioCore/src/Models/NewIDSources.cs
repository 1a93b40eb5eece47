namespace ElvaRio.Core.Models
{
    /// <summary>
    /// How a new key value is obtained. Aliases share values, so a switch labels each number once
    /// only.
    /// </summary>
    public enum NewIDSources
    {
        None = 0,
        MaxValue = 1,
        AutoNumer = 2,
        Sequence = 3,
        CustomValue = 4,
        SystemDateTime = 5,

        // Other names callers give the same sources: the user types the value, the database
        // numbers it, or it is the table's maximum plus one.
        UserProvided = None,
        UserInput = None,
        Identity = AutoNumer,
        IDTable = MaxValue
    }
}
