/*
 * Holds process-wide WinForms settings as mutable static fields and properties: grid and form
 * stylers, focus colours, row height, default column names and progress step. Connection string
 * and decimal places are not stored here. Their properties read and write the shared core
 * configuration, so a change made through either class is seen by both.
 */
using System.Drawing;

using ElvaRio.WinForms.Views;

namespace ElvaRio.WinForms
{
    public static class Config
    {
        static Config()
        {

        }

        private static FormStyler _formStyler = new FormStyler();
        public static IStyle GridStyler
        {
            get
            {
                return _gridStyler;
            }
            set
            {
                _gridStyler = value;
            }
        }
        private static IStyle _gridStyler = new GridStyler();
        public static Color FocusBackColor = Color.Purple;
        public static FontStyle FocusStyle = FontStyle.Bold;
        public static Color FocusForeColor = Color.Black;
        public static bool InsertNewRecordInTheTopOfGrid = true;
        public static int ProgressBarIncrementBy = 1;
        public static short DefaultRowHeight = 25;
        public static string DefaultIsDeletedColumn = "is_deleted";
        public static string DefaultLastUpdatedColumnName = "updated_datetime";
        public static Color EditableGridControlColor = System.Drawing.Color.Yellow;
        /// <summary>
        /// Setting stores the value in the core configuration first and then pushes it onto the
        /// shared core connection object, so a connection that already exists picks up the new
        /// string without being rebuilt.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                return Core.Config.ConnectionString;
            }
            set
            {
                Core.Config.ConnectionString = value;
                Core.Globals.Connection.ConnectionString = value;
            }
        }
        /// <summary>
        /// Derived from the core decimal places, where 0 or less gives true: e.g. 0 → true, 2 →
        /// false.
        /// </summary>
        public static bool UseRoundedValue
        {
            get
            {
                return Core.Config.DecimalPlaces <= 0;
            }
        }
        public static int DecimalPlaces
        {
            get
            {
                return ElvaRio.Core.Config.DecimalPlaces;
            }
            set
            {
                ElvaRio.Core.Config.DecimalPlaces = value;
            }
        }
        public static FormStyler FormStyler
        {
            get
            {
                return _formStyler;
            }
            set
            {
                _formStyler = value;
            }
        }
    }
}
