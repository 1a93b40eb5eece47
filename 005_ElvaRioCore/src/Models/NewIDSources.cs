namespace ElvaRio.Core.Models
{
    public enum NewIDSources
    {
        None = 0,
        MaxValue = 1,
        AutoNumer = 2,
        Sequence = 3,
        CustomValue = 4,
        SystemDateTime = 5
    }
}
