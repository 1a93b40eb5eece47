/*
 * Carries one grid cell's row, column, text and data type to handlers of an event raised before
 * the text is written into the cell. A handler may change CellText, and the raiser reads it back
 * afterwards.
 */
using System;
using ElvaRio.Core.Models;

namespace ElvaRio.WinForms.Models
{
    public class BeforeSettingCellTextEventArgs : EventArgs
    {

        private int _row = 0;
        private int _col = 0;
        private string _cellText = string.Empty;
        /// <summary>
        /// The constructor does not set this, so it stays VARCHAR unless assigned through DataType.
        /// </summary>
        private DataTypes _dataType = DataTypes.VARCHAR;

        public BeforeSettingCellTextEventArgs(int row, int col, string cellText)
        {
            _row = row;
            _col = col;
            _cellText = cellText;
        }

        public DataTypes DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }

        public string CellText
        {
            get { return _cellText; }
            set { _cellText = value; }
        }
    }
}
