namespace ElvaRio.Core.Models
{
    public enum SortTypes
    {
        Asc = 0,
        Desc = 1
    }
}
