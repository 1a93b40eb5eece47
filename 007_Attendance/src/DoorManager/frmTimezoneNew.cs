/*
 * Form for creating or editing one row of tbl_timezone: an id from 1 to 50, a description, and a
 * start and end time for each day of the week. On load it fills the id list and sets every day to
 * 00:00–23:59, then, if _Edit_Id is set, reads that row over those defaults. Save rejects an id
 * held by another row, then builds an INSERT or UPDATE as text and runs it. A positive
 * affected-row count closes the form with DialogResult.OK. The caller sets _Edit_Id before the
 * form loads, because Load_Data reads it only from the Load handler.
 */
using System;
using System.Windows.Forms;
using ElvaRio.Core;
using System.Text;

namespace Attendance.DoorManager
{
    public partial class frmTimezoneNew : _AMSFormBase
    {
        public frmTimezoneNew()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Id of the row being edited, or 0 for a new row. Load_Data and Save_Data both branch on
        /// it, and Save_Data leaves this id out of the duplicate check.
        /// </summary>
        public int _Edit_Id = 0;
        /// <summary>
        /// One builder shared by every statement; each method sets Length to 0 before appending so
        /// text from an earlier query is not carried over.
        /// </summary>
        StringBuilder Sql = new StringBuilder();

        
        private void frmTimezoneNew_Load(object sender, EventArgs e)
        {
            cboTimeZoneId.Items.Clear();
            // Ids 1 to 50 as strings, so index 0 picks "1" by default.
            for (int i = 1; i <= 50; i++)
            {
                cboTimeZoneId.Items.Add(i.ToString());
            }
            cboTimeZoneId.SelectedIndex = 0;

            // Odd pickers hold each day's start and even pickers its end, paired as grouped on the
            // form: Sunday is dt1/dt2 and Saturday is dt13/dt14. The defaults cover the whole day.
            dt1.Text = "00:00";
            dt2.Text = "23:59";
            dt3.Text = "00:00";
            dt4.Text = "23:59";
            dt5.Text = "00:00";
            dt6.Text = "23:59";
            dt7.Text = "00:00";
            dt8.Text = "23:59";
            dt9.Text = "00:00";
            dt10.Text = "23:59";
            dt11.Text = "00:00";
            dt12.Text = "23:59";
            dt13.Text = "00:00";
            dt14.Text = "23:59";

            // Runs after the defaults so a stored row's values replace them.
            Load_Data();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save_Data();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void Save_Data()
        {
            Sql.Length = 0;
            // Any row with the chosen id counts as a duplicate. For an edit, the next line skips
            // the row's own id, so editing row 5 and keeping id 5 finds nothing.
            Sql.AppendFormat(" SELECT 1 FROM tbl_timezone  Where Id = {0} ", cboTimeZoneId.Text);
            if (_Edit_Id > 0) Sql.AppendFormat("\n and id <> {0}", _Edit_Id);
            System.Data.DataTable Dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(Sql.ToString());
            if (Dt.Rows.Count > 0)
            {
                MessageBox.Show("Duplicate timezone id not allowed", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (cboTimeZoneId.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please fill at list one  TimeZone.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Sql.Length = 0;
            try
            {
                // New row: INSERT ... SELECT with literal values listed in the same order as the
                // column list.
                if (_Edit_Id == 0)
                {
                    Sql.AppendLine(" INSERT INTO tbl_timezone  ");
                    Sql.AppendLine(" (id, remarks, dt1, dt2, dt3, dt4, dt5, dt6, dt7, dt8, dt9, dt10,dt11, dt12, dt13, dt14) ");
                    Sql.AppendLine(" SELECT ");
                    // Quotes in the description are doubled so the text stays inside its string
                    // literal.
                    Sql.AppendFormat("\n\t {0}, '{1}' ", cboTimeZoneId.Text, txtDescription.Text.Replace("'", "''"));
                    // Picker Text follows the HH:mm format set on the form, so each time is
                    // written as text such as '08:30'.
                    Sql.AppendFormat("\n\t, '{0}', '{1}' ", dt1.Text, dt2.Text);
                    Sql.AppendFormat("\n\t, '{0}', '{1}' ", dt3.Text, dt4.Text);
                    Sql.AppendFormat("\n\t, '{0}', '{1}' ", dt5.Text, dt6.Text);
                    Sql.AppendFormat("\n\t, '{0}', '{1}' ", dt7.Text, dt8.Text);
                    Sql.AppendFormat("\n\t, '{0}', '{1}' ", dt9.Text, dt10.Text);
                    Sql.AppendFormat("\n\t, '{0}', '{1}' ", dt11.Text, dt12.Text);
                    Sql.AppendFormat("\n\t, '{0}', '{1}' ", dt13.Text, dt14.Text);
                }
                else
                {
                    Sql.Length = 0;
                    Sql.AppendLine(" UPDATE tbl_timezone SET ");
                    Sql.AppendFormat("\n\t remarks= '{0}' ", txtDescription.Text.Replace("'", "''"));
                    Sql.AppendFormat("\n\t, dt1= '{0}', dt2='{1}' ", dt1.Text, dt2.Text);
                    Sql.AppendFormat("\n\t, dt3='{0}', dt4='{1}' ", dt3.Text, dt4.Text);
                    Sql.AppendFormat("\n\t, dt5='{0}', dt6='{1}' ", dt5.Text, dt6.Text);
                    Sql.AppendFormat("\n\t, dt7='{0}', dt8='{1}' ", dt7.Text, dt8.Text);
                    Sql.AppendFormat("\n\t, dt9='{0}', dt10='{1}' ", dt9.Text, dt10.Text);
                    Sql.AppendFormat("\n\t, dt11='{0}', dt12='{1}' ", dt11.Text, dt12.Text);
                    Sql.AppendFormat("\n\t, dt13='{0}', dt14='{1}' ", dt13.Text, dt14.Text);
                    // The id picked in the combo, checked above against the other rows.
                    Sql.AppendFormat("\n\t, id= {0} ", cboTimeZoneId.Text);
                    // Matches on the old id, so the id column can change in the same statement.
                    Sql.AppendFormat("\n Where ID = {0} ", _Edit_Id);
                }

                int rst = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
                // rst is the affected-row count; 0 means nothing was written, for example when the
                // edited row no longer exists.
                if (rst > 0)
                {
                    // DialogResult OK tells the caller that a row was saved.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    MessageBox.Show("Save successfully !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Save fail !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
            }
        }

        private void Load_Data()
        {
            Sql.Length = 0;
            // A new row stops here and keeps the load-time defaults.
            if (_Edit_Id == 0) return;
            Sql.AppendFormat(" SELECT * FROM tbl_timezone   ");
            Sql.AppendFormat("\n\t Where ID = {0} ", _Edit_Id);
            System.Data.DataTable Dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(Sql.ToString());
            // With no matching row the form keeps its defaults and saves as an update of _Edit_Id.
            if (Dt.Rows.Count > 0)
            {
                // On a DropDownList, setting Text selects the item whose text equals the stored
                // id.
                cboTimeZoneId.Text = Dt.Rows[0]["Id"].ToString(); ;
                txtDescription.Text = Dt.Rows[0]["remarks"].ToString();
                // The times come back as date-times; the pickers take them as Value (Mono parses a
                // picker's Text only in the picker's own HH:mm format).
                dt1.Value = Convert.ToDateTime(Dt.Rows[0]["dt1"]);
                dt2.Value = Convert.ToDateTime(Dt.Rows[0]["dt2"]);
                dt3.Value = Convert.ToDateTime(Dt.Rows[0]["dt3"]);
                dt4.Value = Convert.ToDateTime(Dt.Rows[0]["dt4"]);
                dt5.Value = Convert.ToDateTime(Dt.Rows[0]["dt5"]);
                dt6.Value = Convert.ToDateTime(Dt.Rows[0]["dt6"]);
                dt7.Value = Convert.ToDateTime(Dt.Rows[0]["dt7"]);
                dt8.Value = Convert.ToDateTime(Dt.Rows[0]["dt8"]);
                dt9.Value = Convert.ToDateTime(Dt.Rows[0]["dt9"]);
                dt10.Value = Convert.ToDateTime(Dt.Rows[0]["dt10"]);
                dt11.Value = Convert.ToDateTime(Dt.Rows[0]["dt11"]);
                dt12.Value = Convert.ToDateTime(Dt.Rows[0]["dt12"]);
                dt13.Value = Convert.ToDateTime(Dt.Rows[0]["dt13"]);
                dt14.Value = Convert.ToDateTime(Dt.Rows[0]["dt14"]);
            }
        }

        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach the id list.
        /// </summary>
        public System.Windows.Forms.ComboBox cboTimeZoneId;
    }
}
