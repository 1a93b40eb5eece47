/*
 * Lists the configured devices in a presenter-driven grid, then on SYNC connects to each listed
 * device and pushes member and access-control data to it through a shared CDevice. The constructor
 * defines the query columns and starts an asynchronous load. When the select completes and
 * auto-connect was requested, the SYNC handler runs by itself. Every sync pass runs through
 * InvokeTask on the UI thread, rewrites the grid's status cell per row, and writes progress lines
 * into txtResult via set_message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using ElvaRio.WinForms.Presenters;
using BusinessLayer.DeviceManagement;
using FlexCell;
using Attendance.Forms.Master;
using ElvaRio.Core.Models;
using BusinessLayer;
using ElvaRio.WinForms.Models;
using Attendance.Properties;

namespace Attendance.Forms
{
    public partial class frmDeviceSync : Form
    {

        #region Variable
        /// <summary>
        /// Binds gridDevice to the device query and raises the load, query and child-form events
        /// handled below.
        /// </summary>
        private ListPresenter _Present = null;
        /// <summary>
        /// Passed unchanged to every CDevice sync call that takes member ids.
        /// </summary>
        private string _member_ids = "";
        /// <summary>
        /// When true, SYNC starts by itself once the device list has been selected.
        /// </summary>
        private bool _autoConnect = false;
        /// <summary>
        /// Chooses the sync kind for SYNC: true sends only time-zone, group and renew settings,
        /// false also runs DeviceDataRestore first.
        /// </summary>
        private bool _upload_Sync_Renew_only = false;

        /// <summary>
        /// Created on the first processed row and then reused for every later row and every later
        /// SYNC click, so one connection object serves all devices in turn.
        /// </summary>
        CDevice _device = null;
        #endregion

        #region Constructor
        public frmDeviceSync(string member_ids = "", bool autoConnect = false, bool upload_Sync_Renew_only = false)
        {
            // Must run before the presenter is built, because gridDevice is null until the
            // designer code creates it.
            InitializeComponent();

            _member_ids = member_ids;
            _autoConnect = autoConnect;
            _upload_Sync_Renew_only = upload_Sync_Renew_only;
            _Present = new ListPresenter(this, gridDevice);
            // Handlers are attached before LoadDataAsync so a fast-finishing load still reaches
            // PresenterTaskCompleted.
            _Present.BeforeOpeningChildForm += new BeforeOpeningChildFormEventHandler(_Present_BeforeOpeningChildForm);
            _Present.QueryCreated += _Present_QueryCreated;
            _Present.PresenterTaskCompleted += _Present_PresenterTaskCompleted;

            // Columns are registered before loading so the first query already selects them.
            AddColumns();

            _Present.LoadDataAsync();
           
        }

        /// <summary>
        /// Reacts only to completed selects; other query types leave the form idle.
        /// </summary>
        private void _Present_PresenterTaskCompleted(object sender, PresenterTaskCompletedEventArgs e)
        {
            if (e.QueryType == QueryTypes.Select)
            {
                // Reuses the button handler so an automatic sync follows the same path and error
                // handling as a manual click.
                if (_autoConnect)
                    btnConnect_Click(sender, e);
            }
        }
        private void _Present_QueryCreated(object sender, ElvaRio.Core.Models.QueryCreatedEventArgs e)
        {
        }
        /// <summary>
        /// Gives the presenter a frmDeviceNew whenever it is about to open a child form.
        /// </summary>
        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            e.ChildForm = new frmDeviceNew();
        }

        # endregion

        # region Method

        /// <summary>
        /// Builds the device query: Device aliased u, left-joined to gyam_category aliased cc on
        /// category_id, plus the grid columns and widths shown.
        /// </summary>
        private void AddColumns()
        {
            // Clears earlier columns so a repeated call does not add duplicates.
            _Present.SelectedColumns.Clear();

            var tblDevice = new Table("Device", "u", true);
            _Present.AddTable(tblDevice);

            var tblCharges = new Table("gyam_category", "cc", false);
            _Present.AddJoin(new JoinClause(tblDevice, "category_id", JoinType.Left, tblCharges, "Id ", ""));
                     

            _Present.AddTable(new Table("Device", "u", true));

            // The id column carries deviceId as an int with width 0; its three extra flags are
            // ListPresenter options.
            _Present.AddColumn(new GridColumn("id", 0, "deviceId", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Device Name", 140, "u.name"));
            _Present.AddColumn(new GridColumn("IPAddress", 105, "ipAddress"));
            _Present.AddColumn(new GridColumn("Port", 50, "Port"));
            _Present.AddColumn(new GridColumn("License", 0, "ModelNo"));
            _Present.AddColumn(new GridColumn("Category", 140, "cc.category_name"));

            _Present.AddColumn((new GridColumn("Device Type", 0, "Device_type")));
            _Present.AddColumn((new GridColumn("Status", 111, "u.status")));
            _Present.AddColumn((new GridColumn("Device No.", 121, "sn_No")));
            _Present.AddColumn((new GridColumn("category_id", 0, "u.category_id")));
        }

        void frmDeviceList_Load(object sender, System.EventArgs e)
        {

        }
       
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// Toggles the result log and resizes the form to 327 pixels when hidden or 462 when shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (txtResult.Visible)
            {
                txtResult.Visible = false;
                this.Height = 327;
            }

            else
            {
                txtResult.Visible = true;
                this.Height = 462;
            }



        }

        /// <summary>
        /// Starts a sync of every grid row in result mode, so no row selection is needed.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Runs inside InvokeTask, so any exception from the sync loop, such as an int.Parse
            // failure or a ping error, lands in this catch.
            SimpleDelegate dlg = delegate
            {
                try
                {
                    // Marquee shows activity without a measured percentage; Blocks is restored
                    // afterwards on both success and failure.
                    progressBar1.Style = ProgressBarStyle.Marquee;
                    progressBar1.Show();

                    if (_upload_Sync_Renew_only)
                        Connect_DisconnectDeviceMethod(true, null, Clear_Type.NewRenew_User_Sync, true);
                    else
                        Connect_DisconnectDeviceMethod(true, null, Clear_Type.Data_Sync, true);


                    progressBar1.Style = ProgressBarStyle.Blocks;
                }
                catch (Exception ex)
                {
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    // Resets the wait cursor that the sync loop sets, since an exception skips the
                    // loop's own reset.
                    Cursor = Cursors.Default;
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            InvokeTask(dlg);
        }
        /// <summary>
        /// Connects (State true) or disconnects (State false) devices and runs the action chosen by
        /// ct. With isShow_result true it walks rows 1 through gridDevice.Rows and logs progress;
        /// with false it handles only the active row and requires a selection.
        /// </summary>
        private void Connect_DisconnectDeviceMethod(bool State, int? selected_row, Clear_Type? ct, bool isShow_result = false)
        {
            // An active row of 0 with isShow_result false is treated as no device selected.
            if (gridDevice.ActiveCell.Row == 0 && isShow_result == false)
            {
                MessageBox.Show("Please select the device..", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else
            {
                Cursor = Cursors.WaitCursor;
                int nMachineNumber = -1;
                string ipAddress = string.Empty;
                int timezone = -1;
                int devPort = 0;
                string password = "";
                bool isConnected = false;
                string device_type = "";
                string device_license = "";
                string output = string.Empty;
                int legacy_keypad = 0;
                int device_id = 0;

                int start_row_index = 1;
                int end_row_index = gridDevice.Rows;
                Ping ping = new Ping();

                if (isShow_result == false)
                    start_row_index = gridDevice.ActiveCell.Row;

                if (isShow_result == true)
                    end_row_index = gridDevice.Rows;
                else
                    end_row_index = gridDevice.ActiveCell.Row;

                // For example, with gridDevice.Rows = 4 in result mode the loop visits rows 1, 2,
                // 3 and 4.
                for (int i = start_row_index; i <= end_row_index; i++)
                {
                    // Per-row values are reset so one device's connection or time zone does not
                    // carry over to the next.
                    output = "";
                    isConnected = false;
                    timezone = -1;
                    // Rows with a missing or blank column 3 (the IP text) are skipped before any
                    // cell is parsed.
                    if (gridDevice.Cell(i, 3) == null || gridDevice.Cell(i, 3).Text.Trim().Length == 0)
                        continue;

                    gridDevice.Cell(i, 8).Text = "Please Wait Connecting...";
                    legacy_keypad = 0;
                    // int.Parse throws on empty or non-numeric text; the exception ends the whole
                    // pass.
                    device_id = int.Parse(gridDevice.Cell(i, 1).Text);

                    ipAddress = gridDevice.Cell(i, 3).Text.Trim();
                    if (isShow_result == true)
                        set_message(string.Format("[{1}] Connecting to Device IP ({0}).....", ipAddress, DateTime.Now));
                    nMachineNumber = int.Parse(gridDevice.Cell(i, 4).Text);
                    // TryParse writes 0 on failure, so unparseable text gives 0 rather than
                    // keeping the earlier value.
                    if (gridDevice.Cell(i, 5).Text.Trim().Length > 0)
                        Int32.TryParse(gridDevice.Cell(i, 5).Text, out devPort);
                    if (gridDevice.Cell(i, 5).Text.Trim().Length > 0)
                        Int32.TryParse(gridDevice.Cell(i, 5).Text, out legacy_keypad);
                    // An empty cell keeps timezone at -1, while text that fails to parse sets it
                    // to 0.
                    if (gridDevice.Cell(i, 10).Text.Trim().Length > 0)
                        Int32.TryParse(gridDevice.Cell(i, 10).Text, out timezone);
                    device_license = gridDevice.Cell(i, 6).Text.ToString().Trim().ToUpper();

                    if (_device == null)
                    {
                        _device = new CDevice();
                        _device.txtResult = txtResult;
                    }

                    // Disconnecting replaces _device with a fresh CDevice that is again wired to
                    // txtResult, so the next connect starts from a new object.
                    if (State == false)
                    {
                        _device.Disconnect_Device();
                        _device = new CDevice();
                        _device.txtResult = txtResult;
                    }
                    else
                    {

                        if (gridDevice.Cell(i, 8).Text.Trim().ToUpper() != "CONNECTED")
                        {

                            // A successful ping is the condition for attempting ConnectDevice; its
                            // status is compared by its enum name.
                            PingReply pingReply = ping.Send(ipAddress.Trim());
                            if (pingReply.Status.ToString() == "Success")
                            {
                                isConnected = this._device.ConnectDevice(ipAddress, nMachineNumber, devPort, State, password);
                                if (isShow_result == true)
                                    set_message(string.Format("[{0}] IP Address :=> Connection successfully! " + ipAddress, DateTime.Now));
                            }
                            else
                            {
                                gridDevice.Cell(i, 8).Text = "Destination host unreachable..IP Address : " + ipAddress;
                                if (isShow_result == true)
                                    set_message(string.Format("[{0}] Destination host unreachable IP Address :=> " + ipAddress, DateTime.Now));
                            }
                        }
                    }
                    // Exactly one action runs per connected row, chosen by ct; a null ct performs
                    // no action.
                    if (isConnected)
                    {
                        if (ct == Clear_Type.Att_Log)
                        { this._device.Clear_Att_log(); }
                        else if (ct == Clear_Type.Admin)
                        { this._device.Clear_Admin_log(); }
                        else if (ct == Clear_Type.BackUP)
                        { this._device.DeviceDataBackup("1", ipAddress, 1, nMachineNumber); }
                        else if (ct == Clear_Type.Data_Sync)
                        {
                            // Full sync: restores data from the restore source, then sends time
                            // zones, group settings, user groups, user time zones, renew periods
                            // and the unlock group, in that order.
                            this._device.DeviceDataRestore(String.Format("{0}", "1"), ipAddress, 1, nMachineNumber, Clear_Type.Data_Sync, timezone, _member_ids);
                            this._device.SetTimgZoneInfo();
                            this._device.SetGroupSSR_SetGroupTZ();
                            this._device.SetUserGroup(_member_ids, timezone);
                            this._device.SetUserTimeZone(_member_ids, timezone);
                            this._device.Set_Renew_Date_Period(_member_ids, timezone);
                            this._device.Set_Unlock_Group();

                            set_message(string.Format("[{0}] IP Address :=> Data Sync complete successfully! " + ipAddress, DateTime.Now));
                        }
                        else if (ct == Clear_Type.NewRenew_User_Sync)
                        {
                            // Same settings sequence as a full sync, without the DeviceDataRestore
                            // step.
                            this._device.SetTimgZoneInfo();
                            this._device.SetGroupSSR_SetGroupTZ();
                            this._device.SetUserGroup(_member_ids, timezone);
                            this._device.SetUserTimeZone(_member_ids, timezone);
                            this._device.Set_Renew_Date_Period(_member_ids, timezone);
                            this._device.Set_Unlock_Group();

                            set_message(string.Format("[{0}] IP Address :=> Data Sync complete successfully! " + ipAddress, DateTime.Now));
                        }
                        else if (ct == Clear_Type.Data_Sync_Admin)
                        { this._device.DeviceDataRestore(String.Format("{0}", "1"), ipAddress, 1, nMachineNumber, Clear_Type.Data_Sync_Admin, timezone, _member_ids); }
                        else if (ct == Clear_Type.Data_Sync_Holiday)
                        { this._device.DeviceDataRestore(String.Format("{0}", "1"), ipAddress, 1, nMachineNumber, Clear_Type.Data_Sync_Holiday, timezone, _member_ids); }
                        else if (ct == Clear_Type.Data_Sync_Users)
                        { this._device.DeviceDataRestore(String.Format("{0}", "1"), ipAddress, 1, nMachineNumber, Clear_Type.Data_Sync_Users, timezone, _member_ids); }
                        else if (ct == Clear_Type.Data_Sync_Templates)
                        { this._device.DeviceDataRestore(String.Format("{0}", "1"), ipAddress, 1, nMachineNumber, Clear_Type.Data_Sync_Templates, timezone, _member_ids); }
                        else if (ct == Clear_Type.PowerOFF)
                        { this._device.PowerOFF(); }
                        else if (ct == Clear_Type.Data_Download)
                        {
                            // Shows a modal message per downloaded device, so a result-mode pass
                            // waits for each one to be dismissed.
                            this._device.DownloadInLogTable( ipAddress,  1,  device_id,  nMachineNumber,  null);
                            MessageBox.Show("IP Address : " + ipAddress + " Data Download Successfully!.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                    }
                    // The status cell finally shows Connected in green or Disconnected in red,
                    // based only on this pass's connect result.
                    if (isConnected) // If the device is connected
                    {
                        gridDevice.Cell(i, 8).Text = "Connected";
                        gridDevice.Cell(i, 8).ForeColor = Color.Green;
                    }
                    else // Disconnected
                    {
                        gridDevice.Cell(i, 8).Text = "Disconnected";
                        gridDevice.Cell(i, 8).ForeColor = Color.Red;
                    }
                }

                gridDevice.ExtendLastCol = true;
                Cursor = Cursors.Default;
            }
        }


        public delegate void SimpleDelegate();

        
        /// <summary>
        /// Prepends msg with a newline so the newest entry appears at the top of txtResult.
        /// </summary>
        public void set_message(string msg)
        {
            SimpleDelegate dlg = delegate
            {
                txtResult.Text = string.Format("{0} \n {1}", msg, txtResult.Text);
                // Empties the log once its trimmed length reaches the threshold, dropping all
                // older entries.
                if (txtResult.Text.Trim().Length >= 2147482147)
                    txtResult.Clear();
                Invalidate();
            };

            InvokeTask(dlg);
        }

        /// <summary>
        /// Calls dlg on the UI thread, blocking the caller until it finishes, or runs it directly
        /// when already on that thread.
        /// </summary>
        void InvokeTask(SimpleDelegate dlg)
        {
            if (InvokeRequired)
                Invoke(dlg);
            else
                dlg();
        }




        #endregion
    }
}
