/*
 * Fills a WinForms combo box with fiscal years read from the acc_fiscal_year table and preselects
 * the current one. An instance holds the target combo. The static LoadData creates an instance for
 * a given combo and runs its LoadData. That method sets the combo to a pick-only list, queries the
 * table, clears the items and adds one FiscalYear per row, selecting the one whose text equals
 * DbAppSetting.Current_fiscal_year. GetSelectedFiscalYear reads a selection back out of a combo
 * filled this way.
 */
using System.Text;
using System.Windows.Forms;
using ElvaRio.Date;
using System;
using System.Data;
using ElvaRio.Core;
using ElvaRio.NepaliDate;
using ElvaRio.Common;

namespace Attendance.BLL
{
    /// <summary>
    /// Responsible for loading data for fiscal_year Combobox.
    /// </summary>
    public class FiscalYearLoader
    {
        #region Constructors
        /// <summary>
        /// Constructor assigning Combobox control.
        /// </summary>
        /// <param name="cbo"></param>
        public FiscalYearLoader(ComboBox cbo)
        {
            _cbo = cbo;
        }
        #endregion
        #region Methods

        /// <summary>
        /// This method will load the data.
        /// </summary>
        /// <returns></returns>
        public bool LoadData()
        {
            // DropDownList stops free typing, so any selection is one of the added FiscalYear
            // objects that GetSelectedFiscalYear expects.
            _cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbo.AutoCompleteSource = AutoCompleteSource.ListItems;
            _cbo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            bool result = false;
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT fiscal_id, Name as FiscalYear, date_from_np, date_to_np  FROM acc_fiscal_year  ");
            sql.AppendLine("WHERE 1 = 1 ");
            // Keeps only years whose end date is at or before the literal built from the largest
            // allowed Nepali year; for a year of 2080 the clause reads date_to_np <= '2080/04/01'.
            sql.AppendFormat("\n\t AND date_to_np <= '{0}/04/01'", DateConvertor.MaxAllowedNepaliYear);
            sql.Append("\n ORDER BY Name Desc");
            // A failing query throws out of this method; the true result below is reached only
            // after all rows are added.
            DataTable dt = Globals.Connection.ExecuteDataTable(sql.ToString());

            // Clearing first makes a repeated call replace the list instead of appending to it,
            // and leaves nothing selected until a matching row is found.
            _cbo.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                // Columns are read by position: 2 and 3 are the Nepali start and end dates and 0
                // is fiscal_id; the Name column at position 1 is not passed in.
                FiscalYear fy = new FiscalYear(dr[2].ToString(), dr[3].ToString(), Convert.ToInt32(dr[0].ToString()));
                _cbo.Items.Add(fy);
                // Items.Count - 1 is the index of the item just added; if several rows match, the
                // last one stays selected.
                if (DbAppSetting.Current_fiscal_year == fy.ToString()) _cbo.SelectedIndex = _cbo.Items.Count - 1;
            }

            result = true;
            return result;
        }

        /// <summary>
        /// Returns selected FiscalYear object from provided combo control.
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        private static FiscalYear GetSelectedFiscalYear(ComboBox cbo)
        {
            // Returns null when nothing is selected, and throws when the selected item is of
            // another type, for example when the combo was filled by other code.
            if (cbo.SelectedIndex < 0) { return null; }

            if (cbo.SelectedItem == null) return null;

            if (cbo.SelectedItem is FiscalYear)
            {
                return (FiscalYear)cbo.SelectedItem;
            }
            throw new Exception("Invalid class object type. The combo item must be an object of the class FiscalYear.");
        }
        #endregion

        #region Properties
        /// <summary>
        /// Target of the instance LoadData; it must be set, through the constructor or Cbo, before
        /// that call.
        /// </summary>
        private ComboBox _cbo = null;
        /// <summary>
        /// Gets/Set Combo control to fill data.
        /// </summary>
        public ComboBox Cbo
        {
            get { return _cbo; }
            set { _cbo = value; }
        }
        #endregion

        #region static routines
        /// <summary>
        /// Load fiscal_year to a fiscalYear Combobox
        /// </summary>
        /// <param name="cbo"></param>
        /// <returns></returns>
        public static bool LoadData(ComboBox cbo)
        {
            FiscalYearLoader fiscalYearLoader = new FiscalYearLoader(cbo);
            bool result = fiscalYearLoader.LoadData();
            return result;
        }
        #endregion
    }

}
