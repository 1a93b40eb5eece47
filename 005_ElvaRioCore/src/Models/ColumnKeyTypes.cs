using System;

namespace ElvaRio.Core.Models
{
    [Flags]
    public enum ColumnKeyTypes
    {
        None = 0,
        Unique = 1,
        UniqueRequired = 2,
        /// <summary>
        /// Primary is 3, the bits of Unique and UniqueRequired together, so HasFlag(Unique) is true
        /// for it.
        /// </summary>
        Primary = 3,
        Required = 4,
        Foreign = 8,

        // Other names callers give the same roles.
        NotAKey = None,
        PrimaryKey = Primary,
        PK = Primary,
    }
}
