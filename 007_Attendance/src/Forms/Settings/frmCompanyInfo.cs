/*
 * Binds each column of the acc_organization_setup row to a control on this form through an
 * EntryPresenter, which the Save button then uses to write the row. The constructor works in a
 * fixed order: it sets the key first, then fills every combo box with its items, and only then
 * registers the table and its columns. That way each bound combo already holds the values its
 * column can take. A Boolean column's combo offers "False"/"True" as its values, while the one
 * text column that is shown as a choice (Auto_Logon) offers "N"/"Y".
 */
using System;
using System.Windows.Forms;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Settings
{
    /// <summary>
    /// The company setup (acc_organization_setup): organisation and its registration key,
    /// supplier, fiscal year, date format, device, SMS, e-mail and backup settings, as
    /// DbAppSetting.loadData reads them. A given organisation id opens that record for editing,
    /// 0 a new one.
    /// </summary>
    public partial class frmCompanyInfo : FormBase
    {
        /// <summary>
        /// Built once in the constructor and then used by cmdSave_Click. It holds the table and the
        /// column-to-control mapping for the whole form.
        /// </summary>
        EntryPresenter _Entry = null;

        public frmCompanyInfo(int organizationId, Form owner)
        {
            InitializeComponent();
            // Set before the presenter is built, so the key (0 for a new record) is in place when
            // the columns are registered.
            this.PrimaryKeyValue = organizationId;
            ComboBoxLoader CmbLoad = new ComboBoxLoader();
            // The fiscal-year choices are read from acc_fiscal_year using its FISCAL_ID and name
            // columns. The fiscalId column below is bound to this combo.
            CmbLoad.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("FISCAL_ID", "name", "acc_fiscal_year", cboFiscalYear, false));
            CmbLoad.LoadData();
            // These six combos are bound below to DataTypes.Boolean columns, so their item values
            // are the strings "False" and "True".
            foreach (CrudeComboBox cbo in new[] { cboDateFormat, cboDeviceAutoConnect, cboRealTimeEvents, cboExpireSmsNotify, cboExpireEmail, cboAutoBackup })
                YesNo(cbo, "False", "True");
            // Auto_Logon is a Text column, so its values are "N" and "Y" rather than
            // "False"/"True".
            YesNo(cboAutoLogon, "N", "Y");

            _Entry = new EntryPresenter(this, null);
            _Entry.AddTable(new Table("acc_organization_setup", true));
            // The primary key is shown in txtid, and a new row takes its id from the table's
            // identity.
            _Entry.AddColumn(new ControlColumn("organization_id", DataTypes.Int, this.txtid, ColumnKeyTypes.PK, NewIDSources.Identity));
            // This is the only column marked Required, and "Organization Name" is the name given
            // for it.
            _Entry.AddColumn(new ControlColumn("organization_name", DataTypes.Text, this.txtOrganizationName, ColumnKeyTypes.Required, "Organization Name"));
            _Entry.AddColumn(new ControlColumn("address", DataTypes.Text, this.txtAddress));
            _Entry.AddColumn(new ControlColumn("mailing_address", DataTypes.Text, this.txtMailingAddress));
            _Entry.AddColumn(new ControlColumn("phone_no", DataTypes.Text, this.txtPhoneNo));
            _Entry.AddColumn(new ControlColumn("PAN_NO", DataTypes.Text, this.txtPanNo));
            _Entry.AddColumn(new ControlColumn("org_registration_no", DataTypes.Text, this.txtRegistrationNo));
            _Entry.AddColumn(new ControlColumn("org_registration_key", DataTypes.Text, this.txtRegistrationKey));
            _Entry.AddColumn(new ControlColumn("software_operator", DataTypes.Text, this.txtSoftwareOperator));
            // An Int column fed by the FISCAL_ID values loaded into cboFiscalYear above.
            _Entry.AddColumn(new ControlColumn("fiscalId", DataTypes.Int, this.cboFiscalYear));
            _Entry.AddColumn(new ControlColumn("DateFormat", DataTypes.Boolean, this.cboDateFormat));
            _Entry.AddColumn(new ControlColumn("Device_Auto_Connect", DataTypes.Boolean, this.cboDeviceAutoConnect));
            _Entry.AddColumn(new ControlColumn("Real_Time_Events", DataTypes.Boolean, this.cboRealTimeEvents));
            _Entry.AddColumn(new ControlColumn("Auto_Logon", DataTypes.Text, this.cboAutoLogon));
            _Entry.AddColumn(new ControlColumn("person_photo_path", DataTypes.Text, this.txtPhotoPath));
            _Entry.AddColumn(new ControlColumn("supplier_name", DataTypes.Text, this.txtSupplierName));
            _Entry.AddColumn(new ControlColumn("supplier_address", DataTypes.Text, this.txtSupplierAddress));
            _Entry.AddColumn(new ControlColumn("supplier_email", DataTypes.Text, this.txtSupplierEmail));
            _Entry.AddColumn(new ControlColumn("supplier_phone", DataTypes.Text, this.txtSupplierPhone));
            _Entry.AddColumn(new ControlColumn("supplier_officer", DataTypes.Text, this.txtSupplierOfficer));
            _Entry.AddColumn(new ControlColumn("sms_url", DataTypes.Text, this.txtSmsUrl));
            _Entry.AddColumn(new ControlColumn("sms_token_key", DataTypes.Text, this.txtSmsTokenKey));
            _Entry.AddColumn(new ControlColumn("sms_client_code", DataTypes.Text, this.txtSmsClientCode));
            _Entry.AddColumn(new ControlColumn("sms_days_parms", DataTypes.Text, this.txtSmsDays));
            _Entry.AddColumn(new ControlColumn("sms_message_format", DataTypes.Text, this.txtSmsMessageFormat));
            _Entry.AddColumn(new ControlColumn("expire_sms_notify", DataTypes.Boolean, this.cboExpireSmsNotify));
            _Entry.AddColumn(new ControlColumn("expire_email", DataTypes.Boolean, this.cboExpireEmail));
            _Entry.AddColumn(new ControlColumn("email_message_format", DataTypes.Text, this.txtEmailMessageFormat));
            _Entry.AddColumn(new ControlColumn("is_AutoBackup", DataTypes.Boolean, this.cboAutoBackup));
            _Entry.AddColumn(new ControlColumn("Backup_location", DataTypes.Text, this.txtBackupLocation));
        }

        /// <summary>A No/Yes choice, No first; a reset (new record) selects No.</summary>
        private static void YesNo(CrudeComboBox cbo, string no, string yes)
        {
            // The item's value is the stored string, such as "False" or "N", while "No" or "Yes"
            // is only the text shown.
            cbo.Items.Add(new ComboItem(no, "No", DataTypes.String));
            cbo.Items.Add(new ComboItem(yes, "Yes", DataTypes.String));
            cbo.ValueResetType = ValueResetTypes.SelectFirst;
            // The form shows No until a record's value replaces it.
            cbo.SelectedIndex = 0;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The presenter writes the row, and the form stays open afterwards.
            _Entry.Save();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving, so any unsaved edits are lost.
            this.Close();
        }
    }
}
