/*
 * Loads and saves values in the cop_All_Groups_Category table. The LoadGroup overloads point a
 * shared ComboBoxLoader at one column of that table, keyed by ID, and fill the given combo box;
 * SelectCombo then picks an item by key. InsertRecord writes one column for a given ID, updating
 * the row when it exists and inserting it otherwise. The connection is taken from
 * Globals.Connection when the object is built, and the SQL builder and result table are fields
 * reused by every call.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using Attendance.BLL;
using System.Data;
using ElvaRio.WinForms.Views;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms;
using ElvaRio.Data;
namespace Attendance.BLL
{
    class GroupLoader
    {
        #region Globel Vairable Declaration
        StringBuilder sqlStr = new StringBuilder();
        DataTable dt = new DataTable();
        CrudeComboBox ComboBox = new CrudeComboBox();
        ElvaRio.WinForms.Models.ComboBoxLoader _comboLoader = new ElvaRio.WinForms.Models.ComboBoxLoader();
        protected DBConnectionBase _con = null;
        #endregion


        #region Contructor
        public GroupLoader()
        {
            // Captured once, so a connection set in Globals later is not seen by this instance.
            _con = Globals.Connection;
        }
        #endregion
        #region Methods

        public void LoadGroup(string ColName, CrudeComboBox comboBox)
        {
            // Clearing the list first makes LoadData fill only this combo, not combos added by
            // earlier calls.
            _comboLoader.ComboLoadinfoItems.Clear();
            // This overload always passes true as the last ComboBoxLoadInfo argument; the next
            // overload lets the caller choose.
            _comboLoader.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("ID", ColName, "cop_All_Groups_Category", comboBox, true));
            _comboLoader.LoadData();
        }

        public void LoadGroup(string ColName, CrudeComboBox comboBox, bool IsCompulsory)
        {
            _comboLoader.ComboLoadinfoItems.Clear();
            _comboLoader.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("ID", ColName, "cop_All_Groups_Category", comboBox, IsCompulsory));
            _comboLoader.LoadData();
        }

        public void SelectCombo(CrudeComboBox comboBox, string Key)
        {
            ComboUtilities.SelectComboBoxItem(comboBox, Key);
        }




        public void InsertRecord(string ColumnName, int ID, string Value)
        {
            // Quotes are doubled so the value stays a single SQL literal, e.g. it's becomes
            // 'it''s'; a null value is stored as an empty string. ColumnName is placed into the
            // SQL as given.
            string safeValue = (Value ?? string.Empty).Replace("'", "''");
            sqlStr.Length = 0;
            sqlStr.AppendLine("SELECT [ID] FROM [cop_All_Groups_Category]");
            sqlStr.AppendFormat("WHERE ID = {0}", ID);
            dt = _con.ExecuteDataTable(sqlStr.ToString());
            // If a row with this ID exists it is updated; otherwise a new row is inserted with
            // only the ID and this column.
            if (dt.Rows != null && dt.Rows.Count > 0)//update
            {
                sqlStr.Length = 0;
                sqlStr.AppendLine("UPDATE [cop_All_Groups_Category]");
                sqlStr.AppendFormat(" SET {0} = '{1}'", ColumnName, safeValue);
                sqlStr.AppendFormat(" WHERE ID = {0}", ID);
                _con.ExecuteNonQuery(sqlStr.ToString());
            }
            else//Inert
            {
                sqlStr.Length = 0;
                sqlStr.AppendLine(" INSERT INTO [cop_All_Groups_Category]");
                sqlStr.AppendFormat("(ID,{0})", ColumnName);
                sqlStr.AppendLine(" VALUES");
                sqlStr.AppendFormat(" ({0},'{1}')", ID, safeValue);
                _con.ExecuteNonQuery(sqlStr.ToString());
            }
        }

        #endregion
    }
}
