/*
 * Holds the display settings for one grid column: header text, width, sort, visibility, wrapping,
 * fore colour, font and an attached ICrudeControl. The name, data type and key type it also fills
 * come from ColumnBase. Every parameterised constructor chains down to the nine-argument one,
 * filling any omitted argument with a fixed default. The properties are plain get/set wrappers
 * with no checks, so any value, including null or a zero width, is stored as given.
 */
using System.Drawing;

using ElvaRio.Core.Models;
using ElvaRio.WinForms.Views;

namespace ElvaRio.WinForms.Models
{
    public class GridColumn : ColumnBase
    {
        private Color _Column_ForeColor;
        private string _headerText = string.Empty;
        private short _width = 20;
        private bool _isSortable = false;
        private bool _wrapText = false;
        private bool _isVisible = true;
        private System.Drawing.Font _font = null;
        private ICrudeControl _crudeControl = null;

        /// <summary>
        /// Leaves every field at its initializer: empty header, width 20, visible, not sortable, no
        /// wrapping, no font and no control.
        /// </summary>
        public GridColumn()
        {
        }

        /// <summary>
        /// Defaults the data type to DataTypes.String. For example, ("Name", 80, "name") becomes a
        /// visible, unsorted, unwrapped string column 80 wide.
        /// </summary>
        public GridColumn(string headerText, short width, string columnName)
            : this(headerText, width, columnName, DataTypes.String)
        {
        }

        public GridColumn(string headerText, short width, string columnName, DataTypes dataType)
            : this(headerText, width, columnName, dataType, false)
        {
        }

        /// <summary>
        /// Fixes isPrimaryKey to false, isVisible to true, wrapText to false and the control to
        /// null.
        /// </summary>
        public GridColumn(string headerText, short width, string columnName, DataTypes dataType, bool isSortable)
            : this(headerText, width, columnName, dataType, isSortable, false, true, false)
        {
        }

        public GridColumn(string headerText, short width, string columnName, DataTypes dataType, bool isSortable, bool isPrimaryKey, bool isVisible)
            : this(headerText, width, columnName, dataType, isSortable, isPrimaryKey, isVisible, false)
        {
        }

        public GridColumn(string headerText, short width, string columnName, DataTypes dataType, bool isSortable, bool isPrimaryKey, bool isVisible, bool wrapText)
            : this(headerText, width, columnName, dataType, isSortable, isPrimaryKey, isVisible, wrapText, (ICrudeControl)null)
        {
        }

        /// <summary>
        /// Attaches a control while keeping the other defaults: not sortable, not a key, visible,
        /// no wrapping.
        /// </summary>
        public GridColumn(string headerText, short width, string columnName, DataTypes dataType, ICrudeControl crudeControl)
            : this(headerText, width, columnName, dataType, false, false, true, false, crudeControl)
        {
        }

        public GridColumn(string headerText, short width, string columnName, DataTypes dataType, bool isSortable, bool isPrimaryKey, ICrudeControl crudeControl)
            : this(headerText, width, columnName, dataType, isSortable, isPrimaryKey, true, false, crudeControl)
        {
        }

        /// <summary>
        /// Every other parameterised constructor ends here, so any new field set from a constructor
        /// belongs in this body.
        /// </summary>
        public GridColumn(string headerText, short width, string columnName, DataTypes dataType, bool isSortable, bool isPrimaryKey, bool isVisible, bool wrapText, ICrudeControl crudeControl)
        {
            _headerText = headerText;
            _width = width;
            _columnName = columnName;
            _dataType = dataType;
            _isSortable = isSortable;
            _wrapText = wrapText;
            // Runs only when isPrimaryKey is true, so passing false leaves the key type ColumnBase
            // already holds.
            if (isPrimaryKey) _columnKeyType = ColumnKeyTypes.PrimaryKey;
            _isVisible = isVisible;
            _crudeControl = crudeControl;
        }

        /// <summary>
        /// No constructor sets this, so it keeps the default Color value until assigned.
        /// </summary>
        public Color Column_ForeColor
        {
            get { return _Column_ForeColor; }
            set { _Column_ForeColor = value; }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; }
        }

        public short Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public bool IsSortable
        {
            get { return _isSortable; }
            set { _isSortable = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        public bool WrapText
        {
            get { return _wrapText; }
            set { _wrapText = value; }
        }

        public ICrudeControl CrudeControl
        {
            get { return _crudeControl; }
            set { _crudeControl = value; }
        }

        /// <summary>
        /// Stays null until assigned, because no constructor takes a font.
        /// </summary>
        public System.Drawing.Font Font
        {
            get { return _font; }
            set { _font = value; }
        }
    }
}
