namespace ElvaRio.Core.Models
{
    public enum QueryTypes
    {
        Select = 0,
        Insert = 1,
        Update = 2,
        Delete = 3
    }
}
