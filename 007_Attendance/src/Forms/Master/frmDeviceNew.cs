using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Master
{
    /// <summary>
    /// Adds or edits one device: name, IP address, port, comm key (kept in ModelNo, the grids'
    /// "License"), device type, device number and category. The device lists and the main
    /// window's device grid open it.
    /// </summary>
    public partial class frmDeviceNew : FormBase
    {
        private EntryPresenter _Entry = null;

        public frmDeviceNew()
        {
            InitializeComponent();
            ComboBoxLoader.LoadData(new ComboBoxLoadInfo("Id", "category_name", "gyam_category", cboCategory, false));
            // The types the main window tells apart when it downloads.
            cboDeviceType.Items.AddRange(new object[] { new ComboItem("ZK ATTENDANCE DEVICE", "ZK ATTENDANCE DEVICE"),
                new ComboItem("FK ATTENDANCE DEVICE", "FK ATTENDANCE DEVICE"), new ComboItem("SBXPC ATTENDANCE DEVICE", "SBXPC ATTENDANCE DEVICE") });
            cboDeviceType.SelectedIndex = 0;

            _Entry = new EntryPresenter(this, null);
            _Entry.AddTable(new Table("Device", true));
            _Entry.AddColumn(new ControlColumn("deviceId", DataTypes.Int, txtid, ColumnKeyTypes.PK, NewIDSources.Identity));
            _Entry.AddColumn(new ControlColumn("name", DataTypes.Text, txtName, ColumnKeyTypes.Required, NewIDSources.UserInput));
            _Entry.AddColumn(new ControlColumn("ipAddress", DataTypes.Text, txtIPAddress, ColumnKeyTypes.Required, NewIDSources.UserInput));
            _Entry.AddColumn(new ControlColumn("Port", DataTypes.Int, txtPort));
            _Entry.AddColumn(new ControlColumn("ModelNo", DataTypes.Text, txtLicense));
            _Entry.AddColumn(new ControlColumn("Device_type", DataTypes.Text, cboDeviceType));
            _Entry.AddColumn(new ControlColumn("sn_No", DataTypes.Text, txtDeviceNo));
            _Entry.AddColumn(new ControlColumn("category_id", DataTypes.Int, cboCategory, ColumnKeyTypes.Foreign));
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The list adds the new row by the key the form holds once it closes.
            if (_Entry.Save() && QueryType == QueryTypes.Insert)
                PrimaryKeyValue = _Entry.AutoNumber;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
