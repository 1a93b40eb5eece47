namespace ElvaRio.Core.Models
{
    public enum SortColumns
    {
        /// <summary>
        /// We wont kow which column will be used for sorting
        /// </summary>
        None = 0,
        /// <summary>
        /// We provide this option if we know the key column is used for sorting
        /// </summary>
        KeyColumn = 1,
        /// <summary>
        /// Values 2 and 3 name the code column and the display column as sort keys.
        /// </summary>
        CodeColumn = 2,
        DisplayColumn = 3
    }
}
