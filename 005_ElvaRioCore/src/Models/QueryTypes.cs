namespace ElvaRio.Core.Models
{
    public enum QueryTypes
    {
        Select = 0,
        Insert = 1,
        Update = 2,
        Delete = 3,
        /// <summary>
        /// None is 4, after Delete; the aliases below reuse only the first four values.
        /// </summary>
        None = 4,

        // Other names callers give the same tasks: a list load is a Select ("Normal"), so is an
        // entry form's load ("Fetch").
        New = Insert,
        Add = Insert,
        Edit = Update,
        Fetch = Select,
        Normal = Select
    }
}
