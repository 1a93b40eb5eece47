using System;

namespace ElvaRio.Core.Models
{
    [Flags]
    public enum ColumnKeyTypes
    {
        None = 0,
        Unique = 1,
        UniqueRequired = 2,
        Primary = 3,
        Required = 4,
    }
}
