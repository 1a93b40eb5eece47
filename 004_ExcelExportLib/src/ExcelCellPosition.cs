namespace ExcelExportLib
{
    /// <summary>
    /// Class representing cell position references
    /// </summary>
    public class ExcelCellPosition
    {
        #region Variables

        /// <summary>
        /// Reference to the table name that the cell resides in
        /// </summary>
        public readonly string tableName;

        /// <summary>
        /// Reference to the row that the cell resides in
        /// </summary>
        public readonly int row;

        /// <summary>
        /// Reference to the column that the cell resides in
        /// </summary>
        public readonly int column;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Default constructor, creates a null/empty object
        /// </summary>
        public ExcelCellPosition()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="row">Row index reference</param>
        /// <param name="column">Column index reference</param>
        public ExcelCellPosition(int row, int column)
        {
            this.row = row;
            this.column = column;
            this.tableName = null;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tableName">Table Name reference</param>
        /// <param name="row">Row index reference</param>
        /// <param name="column">Column index reference</param>
        public ExcelCellPosition(string tableName, int row, int column)
        {
            this.row = row;
            this.column = column;
            this.tableName = tableName;
        }

        #endregion Constructors

        #region Functions

        /// <summary>
        /// Operator override ToString
        /// <returns>Returns a string representation of the object</returns>
        /// </summary>
        public override string ToString()
        {
            // R1C1 text, e.g. row 3 column 2 gives "R3C2"; named ranges and hyperlinks build on it.
            return "R" + row + "C" + column;
        }
        #endregion Functions
    }
}
