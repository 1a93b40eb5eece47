/*
 * Drives the attendance devices listed in gridDevice from the main form, and handles the form's
 * menus, title animation, closing and attendance-file import. Connect_DisconnectDeviceMethod works
 * on the active grid row. It reads the IP, device number and network-security columns, pings the
 * host, connects through the shared _device (a CDevice), writes serial, info and capacity counts
 * back into the row, then runs one Clear_Type operation. Connect_Only does the connect part for
 * every row, and DownloadData pulls logs from each device. Every CDevice created here gets
 * _device_TotalServiceAmountChanged attached, which puts member details on the UI through
 * InvokeTask. The file import and DataInsertInLogTable write tblAttendanceLog rows through
 * Globals.Connection and skip enroll-number/time pairs already stored.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
using System.Globalization;


using ElvaRio.Core;
using ElvaRio.Common.Log;
using ElvaRio.Common;
using ElvaRio.NepaliDate;
using ElvaRio.WinForms.Views;
using Attendance.BLL;
using Attendance.Properties;

using BusinessLayer;
using BusinessLayer.DeviceManagement;
using System.Data.SqlClient;
using zkemkeeper;

namespace Attendance
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Connects (State true) or disconnects (State false) the device in the active grid row
        /// and, once connected, performs the requested ct operation; a null ct only connects.
        /// _member_ids is passed on to DeviceDataRestore for the user download and upload
        /// operations, and autoSync_start suppresses the download-complete message boxes. Grid
        /// columns used: 1 device serial number, 3 IP, 4 device number, 5 network security, 6
        /// device type, 7 status, 8 reported serial, 9 device info, 10 to 16 record counts and
        /// capacities.
        /// </summary>
        void Connect_DisconnectDeviceMethod(bool State 
            , int? selected_row = null 
            , Clear_Type? ct = null
            , string _member_ids = ""
            , bool autoSync_start = false)
        {
            // Row 0 is the grid header, because data rows start at 1, so an active row of 0 means
            // no device is selected.
            if (gridDevice.ActiveCell.Row == 0)
            {
                MessageBox.Show("Please select the device..", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The wait cursor is set back to Default at the end of the method.
            this.Cursor = Cursors.WaitCursor;

            int _deviceNumber = -1;
            string _IpAddress = string.Empty;
            int _networkSecurity = 0;
            string _password = "";
            bool IsConnected = false;
            string _device_type = "";

            string _test = string.Empty;
            int _deviceSerialNo = 0;
            int Timezone = 0;

            int startRow = 1;
            int endRow = gridDevice.Rows;


            System.Net.NetworkInformation.Ping pg = new System.Net.NetworkInformation.Ping();
                // startRow and endRow both become the active row, so the loop body runs exactly
                // once, for the selected device.
                startRow = gridDevice.ActiveCell.Row;
                endRow = gridDevice.ActiveCell.Row;
                for (int c_r = startRow; c_r <= endRow; c_r++)
                {
                    _test = "";
                    // Rows without an IP address are skipped and keep their status text.
                    if (gridDevice.Cell(c_r, 3) == null || gridDevice.Cell(c_r, 3).Text.Trim().Length == 0) { continue; }
                    gridDevice.Cell(c_r, 7).Text = "Please Wait Connecting...";
         
                    Timezone = 0;
                    _deviceSerialNo = int.Parse(gridDevice.Cell(c_r, 1).Text);
                    _IpAddress = gridDevice.Cell(c_r, 3).Text;
                    _deviceNumber = int.Parse(gridDevice.Cell(c_r, 4).Text);
                    // Column 5 fills _networkSecurity. An empty cell leaves it at 0, and
                    // non-numeric text also yields 0, because TryParse sets its out value to 0 on
                    // failure.
                    if (gridDevice.Cell(c_r, 5).Text.Trim().Length > 0)
                        Int32.TryParse(gridDevice.Cell(c_r, 5).Text, out _networkSecurity);
                    if (gridDevice.Cell(c_r, 5).Text.Trim().Length > 0)
                        Int32.TryParse(gridDevice.Cell(c_r, 5).Text, out Timezone);
                    _device_type = gridDevice.Cell(c_r, 6).Text.ToString().Trim().ToUpper();

                    //Disconnect the Device
                    if (_device == null)
                    {
                        // The shared _device is created on first use, and its
                        // TotalServiceAmountChanged event is routed to this form so member punches
                        // show in the live panel.
                        _device = new CDevice();
                        _device.TotalServiceAmountChanged+=new CDevice.TotalServiceAmountChangedEventHandler(_device_TotalServiceAmountChanged);
                    }
                    if (!State)
                    {
                        // After disconnecting, a fresh CDevice replaces the old one and gets the
                        // handler again. IsConnected stays false on this path, so the row ends up
                        // marked Disconnected.
                        _device.Disconnect_Device();
                        _device = new CDevice();
                        _device.TotalServiceAmountChanged += new CDevice.TotalServiceAmountChangedEventHandler(_device_TotalServiceAmountChanged);
                    }
                    else     //Connect Devide
                    {
                        // The status cell was set to "Please Wait Connecting..." above, so this
                        // test always holds and every call connects anew.
                        if(gridDevice.Cell(c_r, 7).Text.Trim().ToUpper()!="CONNECTED"){
                            System.Net.NetworkInformation.PingReply reply = null;

                            try
                            {
                                // Ping.Send throws for addresses it cannot use or resolve. The
                                // exception is swallowed, so the null reply is treated as
                                // unreachable below.
                                reply = pg.Send(_IpAddress.Trim());
                            }
                            catch { }
                            
                            // ConnectDevice is called only after a successful ping; otherwise
                            // column 8 is cleared and an error box names the IP.
                            if (reply!=null && reply.Status.ToString()== "Success")
                            {
                                // ConnectDevice's result decides whether the operation switch runs
                                // and which status the row gets. The serial, info and capacity
                                // reads below happen after any successful ping, whatever
                                // ConnectDevice returned.
                                IsConnected = _device.ConnectDevice(_IpAddress, _deviceNumber, _networkSecurity, State, _password);
                                gridDevice.Cell(c_r, 8).Text = _device.Device_serial_number;

                                //read rec counts
                                int _adminCount = 0;
                                int _userCount = 0;
                                int _fpCount = 0;
                                int _trasactionCount = 0;
                                int _fpCapacity = 0;
                                int _userCapacity = 0;
                                int _transactionCapacity = 0;

                                // sta_GetCapacityInfo fills the seven counters by ref. Each starts
                                // at 0, and they are shown in columns 10 to 16 in this same order.
                                _device.sta_GetCapacityInfo(ref  _adminCount,
                                    ref _userCount,
                                    ref _fpCount,
                                    ref _trasactionCount,
                                    ref _fpCapacity,
                                    ref _userCapacity,
                                    ref _transactionCapacity);

                                gridDevice.Cell(c_r, 9).Text = _device.getDeviceInfo();
                                gridDevice.Cell(c_r, 10).Text = _adminCount.ToString();
                                gridDevice.Cell(c_r, 11).Text = _userCount.ToString();
                                gridDevice.Cell(c_r, 12).Text = _fpCount.ToString();
                                gridDevice.Cell(c_r, 13).Text = _trasactionCount.ToString();
                                gridDevice.Cell(c_r, 14).Text = _fpCapacity.ToString();
                                gridDevice.Cell(c_r, 15).Text = _userCapacity.ToString();
                                gridDevice.Cell(c_r, 16).Text = _transactionCapacity.ToString();
                                
                            }
                            else
                            {
                                gridDevice.Cell(c_r, 8).Text = "";
                                MessageBox.Show("Destination host unreachable..IP Address : "+_IpAddress, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                    //Device Clearing
                    if (IsConnected)
                    {
                        
                        // Runs one operation per call on the connected device. Backup and restore
                        // calls pass the literal "1" plus the row's IP, security value and device
                        // number. A ct with no matching case, including null, does nothing beyond
                        // the connect.
                        switch (ct)
                        {
                            case Clear_Type.ClearAttLog:
                                _device.Clear_Att_log();
                                break;
                            case Clear_Type.ClearAdminLog:
                                _device.Clear_Admin_log();
                                break;
                            case Clear_Type.Backup:
                                _device.DeviceDataBackup("1", _IpAddress, _networkSecurity, _deviceNumber);
                                break;
                            case Clear_Type.DownloadEmployee_Status:
                                _device.DeviceDataRestore("1", _IpAddress, _networkSecurity, _deviceNumber, Clear_Type.DownloadEmployee_Status, null, _member_ids);
                                break;
                            case Clear_Type.DownloadEmployee_NoStatus:
                                _device.DeviceDataRestore("1", _IpAddress, _networkSecurity, _deviceNumber, Clear_Type.DownloadEmployee_NoStatus, null, _member_ids);
                                break;                            
                            case Clear_Type.DownloadEmployee_Active:
                                _device.DeviceDataRestore("1", _IpAddress, _networkSecurity, _deviceNumber, Clear_Type.DownloadEmployee_Active, null, _member_ids);
                                break;
                            case Clear_Type.DownloadEmployee_Expired:
                                _device.DeviceDataRestore("1", _IpAddress, _networkSecurity, _deviceNumber, Clear_Type.DownloadEmployee_Expired, null, _member_ids);
                                break;
                            case Clear_Type.DownloadEmployee_Selected:
                                _device.DeviceDataRestore("1", _IpAddress, _networkSecurity, _deviceNumber, Clear_Type.DownloadEmployee_Selected, null, _member_ids);
                                break;                            
                            // Upload Users menus: the members picked, as the Clear_Type names (all, name, card, password, finger).
                            case Clear_Type.ClearAllbyFinger:
                            case Clear_Type.ClearnormalbyName:
                            case Clear_Type.ClearNormalbyCard:
                            case Clear_Type.ClearNormalbyPassword:
                            case Clear_Type.ClearNormalbyFinger:
                                // A case only matches when ct holds a value, so ct.Value cannot
                                // throw here. The chosen Clear_Type is forwarded unchanged.
                                _device.DeviceDataRestore("1", _IpAddress, _networkSecurity, _deviceNumber, ct.Value, null, _member_ids);
                                break;
                            case Clear_Type.PowerOff:
                                _device.PowerOFF();
                                break;
                            case Clear_Type.DoorOpen:
                                _device.Door_open();
                                break;
                            case Clear_Type.PowerReStart:
                                _device.Power_ReStart();
                                break;
                            case Clear_Type.AllLogDataDelete:
                            // AllLogDataDelete falls through to the same log download as
                            // DownloadInLogTable, with password 1, the grid's device serial number
                            // and progress in crudeProgressBar1. The success box appears whenever
                            // the call returns, unless autoSync_start is set.
                            case Clear_Type.DownloadInLogTable:
                                bool isOk = _device.DownloadInLogTable(_IpAddress, 1, _deviceSerialNo, _deviceNumber, crudeProgressBar1);
                                    if(!autoSync_start)
                                    MessageBox.Show(string.Concat("IP Address : ", _IpAddress, " Data Download Successfully!."), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case Clear_Type.DownloadInLogTable_New:
                                // Same flow through DownloadInLogTable_New, with its own message
                                // text.
                                bool isOk_old = _device.DownloadInLogTable_New(_IpAddress, 1, _deviceSerialNo, _deviceNumber, crudeProgressBar1);
                                    if (!autoSync_start)
                                    MessageBox.Show(string.Concat("IP Address : ", _IpAddress, "NEW Data Download Successfully!."), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                        }
                        
                    }

                    // Status column 7 ends as green Connected only when ConnectDevice succeeded in
                    // this call. Every other path, disconnects and failed pings included, shows
                    // red Disconnected.
                    if (IsConnected)
                    {
                        gridDevice.Cell(c_r, 7).Text = "Connected";
                        gridDevice.Cell(c_r, 7).ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        gridDevice.Cell(c_r, 7).Text = "Disconnected";
                        gridDevice.Cell(c_r, 7).ForeColor = System.Drawing.Color.Red;
                    }
                }
            this.Cursor = Cursors.Default;
            
        }
        /// <summary>
        /// Maps a verify-mode code to a label for the live punch grid: 1 gives Finger, 2 and 4 give
        /// Card, 3 gives Password, and any other value, for example "0", gives Emulation.
        /// </summary>
        string GetMode(string mode)
        {
            switch (mode.ToUpper())
            {
                case "1":
                    return "Finger";
                case "2":
                    return "Card";
                case "3":
                    return "Password";
                case "4":
                    return "Card";
                default:
                    return "Emulation";
            }
        }
        /// <summary>
        /// Handler for CDevice.TotalServiceAmountChanged. It shows _device.member in dataGridView3
        /// and the member labels, running the UI work through InvokeTask so it also works when
        /// raised off the UI thread. It returns early while there is no device or no member.
        /// </summary>
        void _device_TotalServiceAmountChanged(object sender, EventArgs e)
        {
            if (_device == null) return;
            if (_device.member == null) return;
            

            BLL.SimpleDelegate dlg = delegate
            {
                try
                {
                    // Keeps the live list short: once 20 rows are present the grid is emptied
                    // before the add, so it cycles between 1 and 20 rows.
                    if (dataGridView3.Rows.Count >= 20) 
                        dataGridView3.Rows.Clear();

                    load_member_info MemberInfo = _device.member;
                    // Adds the enroll number, name, punch time as HH:mm:ss tt and the mode label.
                    // The row is skipped when the grid has no columns.
                    if(dataGridView3.ColumnCount>0)
                            dataGridView3.Rows.Add(new object[] { MemberInfo.EnrollNo, MemberInfo.member_Name, Convert.ToDateTime(MemberInfo.enRolldateTime).ToString("HH:mm:ss tt").ToString(),GetMode(MemberInfo.VerifyMethod.ToString()) });

                    if (lblname != null) lblname.Text = MemberInfo.member_Name +"-"+ MemberInfo.EnrollNo;
                    if (lbladd != null) lbladd.Text = MemberInfo.address;
                    if (lblacc != null) lblacc.Text = MemberInfo.Access;
                    if (lbljoin != null) lbljoin.Text = MemberInfo.join_date_ad;
                    if (lblexp != null) lblexp.Text = MemberInfo.ExpireDate;
                    if (lblrem != null) lblrem.Text = MemberInfo.RemainingDays;
                    // The time label is set only for a non-empty enRolldateTime, formatted with
                    // the date as dd-MMM-yyyy plus the time.
                    if (lbltm != null & MemberInfo.enRolldateTime != null && MemberInfo.enRolldateTime.Trim().Length > 0) lbltm.Text = Convert.ToDateTime(MemberInfo.enRolldateTime).ToString("dd-MMM-yyyy HH:mm:ss tt");
                    if (PicMemberDisplay != null)
                    {
                        // A blank photo_path clears both images, and a non-empty one is loaded as
                        // BackgroundImage. A path that fails to load throws into the empty catch
                        // below, leaving the labels set above already updated.
                        if (MemberInfo.photo_path.Trim().Length == 0)
                        {
                            PicMemberDisplay.Image = null;
                            PicMemberDisplay.BackgroundImage = null;
                        }
                        if (MemberInfo.photo_path.Trim().Length > 0)
                            PicMemberDisplay.BackgroundImage = Image.FromFile(MemberInfo.photo_path);
                    }
                 

                }
                catch (Exception)
                {
                }

                // The repaint runs even when the update above failed.
                this.Invalidate();

            };

            InvokeTask(dlg);
        }

        /// <summary>
        /// Runs dlg on the UI thread. From another thread, Invoke blocks the caller until the
        /// delegate finishes; on the UI thread the delegate runs directly.
        /// </summary>
        private void InvokeTask(BLL.SimpleDelegate dlg)
        {
            if (this.InvokeRequired)
                this.Invoke(dlg);
            else
                dlg();
        }



        /// <summary>
        /// Connects (State true) or disconnects (State false) every grid row that has an IP
        /// address, rows 1 through gridDevice.Rows, and fills the same status, serial, info and
        /// count columns as Connect_DisconnectDeviceMethod. It runs no device operation, shows no
        /// message boxes and leaves the cursor unchanged.
        /// </summary>
        void Connect_Only(bool State)
        {
            int _deviceNumber = -1;
            string _IpAddress = string.Empty;
            int _networkSecurity = 0;
            string _password = "";
            bool IsConnected = false;
            string _device_type = "";

            string _test = string.Empty;
            int _deviceSerialNo = 0;
            int Timezone = 0;

            int startRow = 1;
            int endRow = gridDevice.Rows;


            System.Net.NetworkInformation.Ping pg = new System.Net.NetworkInformation.Ping();
            startRow = 1;
            endRow = gridDevice.Rows;
            for (int c_r = startRow; c_r <= endRow; c_r++)
            {
                _test = "";
                // Reset per row, so one row's result does not carry into the next row's status.
                IsConnected = false;
                if (gridDevice.Cell(c_r, 3) == null || gridDevice.Cell(c_r, 3).Text.Trim().Length == 0) { continue; }
                gridDevice.Cell(c_r, 7).Text = "Please Wait Connecting...";

                Timezone = 0;
                _deviceSerialNo = int.Parse(gridDevice.Cell(c_r, 1).Text);
                _IpAddress = gridDevice.Cell(c_r, 3).Text;
                _deviceNumber = int.Parse(gridDevice.Cell(c_r, 4).Text);
                if (gridDevice.Cell(c_r, 5).Text.Trim().Length > 0)
                    Int32.TryParse(gridDevice.Cell(c_r, 5).Text, out _networkSecurity);
                if (gridDevice.Cell(c_r, 5).Text.Trim().Length > 0)
                    Int32.TryParse(gridDevice.Cell(c_r, 5).Text, out Timezone);
                _device_type = gridDevice.Cell(c_r, 6).Text.ToString().Trim().ToUpper();

                //Disconnect the Device
                if (_device == null)
                {
                    _device = new CDevice();
                    _device.TotalServiceAmountChanged += new CDevice.TotalServiceAmountChangedEventHandler(_device_TotalServiceAmountChanged);
                }
                // All rows share the single _device object, so each ConnectDevice call in this
                // loop is made on the same instance unless a disconnect replaced it.
                if (!State)
                {
                    _device.Disconnect_Device();
                    _device = new CDevice();
                    _device.TotalServiceAmountChanged += new CDevice.TotalServiceAmountChangedEventHandler(_device_TotalServiceAmountChanged);
                }
                else     //Connect Devide
                {
                    // The status cell was just overwritten above, so this test passes for every
                    // row.
                    if (gridDevice.Cell(c_r, 7).Text.Trim().ToUpper() != "CONNECTED")
                    {
                        System.Net.NetworkInformation.PingReply reply = null;

                        try
                        {
                            reply = pg.Send(_IpAddress.Trim());
                        }
                        catch { }

                        if (reply != null && reply.Status.ToString() == "Success")
                        {
                            IsConnected = _device.ConnectDevice(_IpAddress, _deviceNumber, _networkSecurity, State, _password);
                            gridDevice.Cell(c_r, 8).Text = _device.Device_serial_number;

                            //read rec counts
                            int _adminCount = 0;
                            int _userCount = 0;
                            int _fpCount = 0;
                            int _trasactionCount = 0;
                            int _fpCapacity = 0;
                            int _userCapacity = 0;
                            int _transactionCapacity = 0;

                            _device.sta_GetCapacityInfo(ref  _adminCount,
                                ref _userCount,
                                ref _fpCount,
                                ref _trasactionCount,
                                ref _fpCapacity,
                                ref _userCapacity,
                                ref _transactionCapacity);

                            gridDevice.Cell(c_r, 9).Text = _device.getDeviceInfo();
                            gridDevice.Cell(c_r, 10).Text = _adminCount.ToString();
                            gridDevice.Cell(c_r, 11).Text = _userCount.ToString();
                            gridDevice.Cell(c_r, 12).Text = _fpCount.ToString();
                            gridDevice.Cell(c_r, 13).Text = _trasactionCount.ToString();
                            gridDevice.Cell(c_r, 14).Text = _fpCapacity.ToString();
                            gridDevice.Cell(c_r, 15).Text = _userCapacity.ToString();
                            gridDevice.Cell(c_r, 16).Text = _transactionCapacity.ToString();

                        }
                        else
                        {
                            // The unreachable note goes into the serial column; the status column
                            // still becomes Disconnected below.
                            gridDevice.Cell(c_r, 8).Text = "Destination host unreachable..IP Address";
                        }
                    }
                }

                if (IsConnected)
                {
                    gridDevice.Cell(c_r, 7).Text = "Connected";
                    gridDevice.Cell(c_r, 7).ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    gridDevice.Cell(c_r, 7).Text = "Disconnected";
                    gridDevice.Cell(c_r, 7).ForeColor = System.Drawing.Color.Red;
                }
            }
        }



        /// <summary>
        /// Downloads attendance logs from each device row into the log table. Each row is connected
        /// on the shared _device with an empty password, then DownloadInLogTable runs with password
        /// 1 and device id 0. The status column shows Success... or the device's last error.
        /// </summary>
        public void DownloadData()
        {
            this.Cursor = Cursors.WaitCursor;

            int _deviceNumber;
            int Password = 1;
            string _IpAddress;
            int _networkSecurity = 0;
            int transaction_count = 0;
            int dvid = 0;
            bool IsConnected = false;
            int Timezone = 0;

            string _device_type = "";

            for (int c_r = 1; c_r < gridDevice.Rows; c_r++)
            {
                gridDevice.Cell(c_r, 7).Text = "Please Wait...";
                Timezone = 0;
                _IpAddress = gridDevice.Cell(c_r, 3).Text;
                _deviceNumber = Int32.Parse(gridDevice.Cell(c_r, 4).Text);
                if (gridDevice.Cell(c_r, 5).Text.Trim().Length > 0)
                    Int32.TryParse(gridDevice.Cell(c_r, 5).Text, out _networkSecurity);
                if (gridDevice.Cell(c_r, 5).Text.Trim().Length > 0)
                    Timezone = int.Parse(gridDevice.Cell(c_r, 5).Text);
                _device_type = gridDevice.Cell(c_r, 6).Text.ToString().Trim().ToUpper();

                // Rows of these two device types are skipped entirely and keep the Please Wait...
                // status.
                if (_device_type == "FK ATTENDANCE DEVICE" )
                {
                    continue;
                }
                else if (_device_type == "SBXPC ATTENDANCE DEVICE" )
                {
                    continue;
                }

                //Connect Devide
                if (_device == null)
                {
                    _device = new CDevice();
                    _device.TotalServiceAmountChanged += new CDevice.TotalServiceAmountChangedEventHandler(_device_TotalServiceAmountChanged);
                }
                IsConnected = _device.ConnectDevice(_IpAddress, _deviceNumber, _networkSecurity, true, "");
                if (IsConnected)
                {
                    bool IsDataDownload = _device.DownloadInLogTable(_IpAddress, Password, dvid, _deviceNumber, crudeProgressBar1);

                    if (IsDataDownload)
                    {
                        gridDevice.Cell(c_r, 7).Text = "Success...";
                        // A successful download adds the device's DownloadRecord count to
                        // transaction_count; a failed one resets DownloadRecord to 0.
                        transaction_count += _device.DownloadRecord;
                    }
                    else
                    {
                        gridDevice.Cell(c_r, 7).Text = _device.GetLastError();
                        _device.DownloadRecord = 0;
                    }
                }
                else
                    gridDevice.Cell(c_r, 7).Text = _device.GetLastError();
            }
            
            this.Cursor = Cursors.Default;
        }

       

        /// <summary>
        /// Opens the holiday list modally, owned by this form.
        /// </summary>
        private void holidayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Attendance.Forms.Master.frmHolidayList __frmHolidayList
                = new Forms.Master.frmHolidayList();
            __frmHolidayList.ShowDialog(this);
        }

        /// <summary>
        /// Returns an opaque color with each RGB channel from 0 to 255, since Next's upper bound is
        /// exclusive. A new Random is built on each call.
        /// </summary>
        public static Color RandomColor()
        {
            Random r = new Random();
            return Color.FromArgb(r.Next(256), r.Next(256), r.Next(256));
        }

        /// <summary>
        /// Animates the title. Each tick rotates SubTitle left by one character, because the start
        /// index expression always equals 1, so "ABCD" becomes "BCDA". The label is then redrawn in
        /// a random color, and an empty SubTitle is left as is.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            
                if (SubTitle.Length > 0)
                SubTitle = SubTitle.Substring(Math.Abs(SubTitle.Length - SubTitle.Length - 1), SubTitle.Length - 1) + SubTitle.Substring(0, 1);

                LblCompanyInfo.Text =  MainTitle +" " + SubTitle;

                LblCompanyInfo.ForeColor = FrmMain.RandomColor();
        }

        /// <summary>
        /// After confirmation, saves the current user as LastLogin, sets Log_off so FormClosing
        /// skips its exit prompt, and restarts the application.
        /// </summary>
        private void logOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show("Do you want to log off ?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Properties.Settings.Default.LastLogin = BLL.GlobalResources._LoginUserName;
                Properties.Settings.Default.Save();

                Log_off = true; Application.Restart();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Without Log_off, the user must confirm the exit. No cancels the close; Yes saves
        /// LastLogin, ignoring errors, and ends the UI thread's message loop. The auto backup below
        /// then runs both on a confirmed exit and on log off.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Log_off)
            {
                if (MsgBox.Show("Do you want to close the Attendance application...", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true; return;
                }
                else
                {
                    try
                    {
                        Properties.Settings.Default.LastLogin = BLL.GlobalResources._LoginUserName;
                        Properties.Settings.Default.Save();
                    }
                    catch { }

                    Application.ExitThread();
                }
            }


            // ---------------------------------------------------------------------
            // 🔹 AUTO BACKUP SYSTEM
            // ---------------------------------------------------------------------
            if (DbAppSetting.is_AutoBackup && DbAppSetting.Backup_location.Trim().Length > 0)
            {
                // 🔸 Database Backup
                try
                {
                    // Copies myDB.mdb from the startup folder into Backup_location, creating the
                    // folder if needed. The copy is named backup_yyyyMMdd_HHmmss.db from local
                    // time and overwrites an existing file, so two backups within the same second
                    // keep only the last. A missing source file is skipped silently.
                    string sourceDbPath = $"{Application.StartupPath}\\myDB.mdb";
                    if (!Directory.Exists(DbAppSetting.Backup_location))
                        Directory.CreateDirectory(DbAppSetting.Backup_location);

                    if (File.Exists(sourceDbPath))
                    {
                        string backupFile = $"backup_{DateTime.Now:yyyyMMdd_HHmmss}.db";
                        string targetPath = Path.Combine(DbAppSetting.Backup_location, backupFile);

                        File.Copy(sourceDbPath, targetPath, true);
                        MessageBox.Show("Backup completed successfully.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Backup failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void changePasswordToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Settings.frmChangedPassword f = new Settings.frmChangedPassword();
            f.ShowDialog(this);
        }

        private void employeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Attendance.Forms.Employee.frmEmployeeList frmEmployeeList
                = new Forms.Employee.frmEmployeeList();
            frmEmployeeList.ShowDialog(this);
        }

        private void weekendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Attendance.Forms.Master.frmCategoryList __frmCategoryList
                = new Forms.Master.frmCategoryList();

            __frmCategoryList.ShowDialog(this);
        }

        /// <summary>
        /// Opens the renew list modally with both constructor flags false.
        /// </summary>
        private void leaveAttendancetingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Attendance.Forms.Employee.frmEmployeeRenewList __frmEmployeeRenewList
                = new Forms.Employee.frmEmployeeRenewList(false, false);
            __frmEmployeeRenewList.ShowDialog(this);
        }

        /// <summary>
        /// Imports an attendance file chosen in a file dialog into tblAttendanceLog. Each
        /// tab-separated line gives enroll number, date-time, in/out mode, machine id and verify
        /// mode. Lines already stored for the same enroll number and time are skipped, and new ones
        /// are inserted in batched INSERT ... SELECT ... UNION ALL statements.
        /// </summary>
        private void importAttendanceFromUSBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder builderB = new StringBuilder();
            StringBuilder builderA = new StringBuilder();
            OpenFileDialog opnFileStructure = new OpenFileDialog();
            opnFileStructure.Filter = "DAT Files(*.dat)|*.dat|Text Documents (*.txt)|*.txt";
            opnFileStructure.FileName = "";
            if (opnFileStructure.ShowDialog() == DialogResult.OK)
            {
                CultureInfo cultures = new CultureInfo(CultureInfo.CurrentCulture.Name);
                // When the current culture's short date pattern, upper-cased, is not MM/DD/YYYY, a
                // notice is shown and the user's sShortDate registry value under Control
                // Panel\International is set to MM/dd/yyyy.
                if (!cultures.DateTimeFormat.ShortDatePattern.ToUpper().Equals("MM/DD/YYYY"))
                {
                    ElvaRio.WinForms.Views.MsgBox.Show("System  Date Format Auot Changing, your system date format is NOW MM/DD/yyyy ", MessageBoxButtons.OK);
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey("Control Panel\\International", true);
                    rk.SetValue("sShortDate", "MM/dd/yyyy");
                    rk.Close();
                }

                FileInfo fileInfo = new FileInfo(opnFileStructure.FileName);

                // The file name must contain attlog, matched case-sensitively; any other file ends
                // the import.
                if (!fileInfo.Name.Contains("attlog"))
                {
                    ElvaRio.WinForms.Views.MsgBox.Show("Please choose correct file", MessageBoxButtons.OK);
                    return;
                }


                StreamReader fileStreamReader = new StreamReader(fileInfo.FullName);

                // All lines are read once only to size the progress bar; the StreamReader then
                // reads the file line by line.
                string[] rowsCount = File.ReadAllLines(fileInfo.FullName);

                string[] str = new string[6];
                int EnrollNo = 0, VerifyMode = 0, InOutMode = 0, MachineId = 0;

                DateTime DateTimeRecord = DateTime.Now;
                string sTime = string.Empty;
                builderA.Length = 0;

                // builderA holds the fixed INSERT header reused for every batch, while builderB
                // collects the SELECT rows of the pending batch.
                builderA.AppendFormat(@"
                        INSERT INTO tblAttendanceLog 
                     ( DeviceId, EnrollNo, EnrollTime, VerifyMode, InOutMode, EnrollDate, EnrollDate_bs )  ");

                if (rowsCount.Length != 0)
                {
                    crudeProgressBar1.Max = rowsCount.Length;
                    crudeProgressBar1.Value = 0;
                    crudeProgressBar1.Start();
                    rowsCount = null;
                }

                int InsertRowCount = 0;
                int totalInsertedRow = 0;
                DateTime dtStarting = System.DateTime.Now;
                try
                {
                    while ((sTime = fileStreamReader.ReadLine()) != null)
                    {
                        crudeProgressBar1.Increment();
                        // Closing the progress bar cancels the import: the method returns at once,
                        // and rows queued in builderB but not yet sent are not written.
                        if (crudeProgressBar1.Close)
                        {
                            crudeProgressBar1.Stop();
                            return;
                        }
                        // DoEvents lets the form repaint and process the progress bar's close
                        // between lines.
                        Application.DoEvents();

                        str = sTime.Trim().Split(new char[] { '\t' });

                        // Lines with one field or fewer are skipped, and an unparsable date skips
                        // its line. A non-numeric or missing number field throws and ends the
                        // whole import through the catch below.
                        if (str.Length > 1)
                        {
                            EnrollNo = Convert.ToInt32(str[0]);
                            try
                            {
                                DateTimeRecord = Convert.ToDateTime(str[1].ToString());
                            }
                            catch
                            {
                                continue;
                            }

                            InOutMode = Convert.ToInt32(str[2]);                        // 0 Enter 2b-break 3b-Out
                            MachineId = Convert.ToInt32(str[3]);
                            VerifyMode = Convert.ToInt32(str[4]);

                            Sql.Length = 0;
                            // Looks up an existing row by enroll number and time in yyyy-MM-dd
                            // HH:mm:ss form. Sql is the form's shared StringBuilder and is emptied
                            // before each use.
                            Sql.Append(@" SELECT 1 FROM tblAttendanceLog WHERE EnrollNo = " + EnrollNo + " AND EnrollTime = '" + Convert.ToDateTime(DateTimeRecord).ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                            DataTable dt = Globals.Connection.ExecuteDataTable(Sql.ToString());
                            if (dt.Rows.Count > 0)
                            {
                                continue;
                            }
                            // InsertRowCount counts rows in the pending batch; totalInsertedRow
                            // counts all rows queued during the import and is the number the final
                            // message reports.
                            InsertRowCount++;
                            totalInsertedRow++;

                            //Insert Attendance data to Tables
                            Sql.Length = 0;
                            // Each queued row is a SELECT of literal values: DeviceId 1, enroll
                            // number, full time, verify mode, in/out mode, the date part, and the
                            // DateConvertor.GetNepaliDate value for EnrollDate_bs.
                            Sql.AppendFormat(@" SELECT " + 1 + " , " + EnrollNo + " ,'" + Convert.ToDateTime(DateTimeRecord).ToString("yyyy-MM-dd HH:mm:ss") + "' , " + VerifyMode + " , " + InOutMode + " ,'" + Convert.ToDateTime(DateTimeRecord).ToString("yyyy-MM-dd") + "' ,'" + DateConvertor.GetNepaliDate(Convert.ToDateTime(DateTimeRecord)) + "' ");
                            builderB.Append(string.Format(@"{0}{1}", Sql.ToString(), "\nUNION ALL"));
                            
                            // At 490 queued rows the batch is sent. Substring drops the last 10
                            // characters, which are exactly the trailing "\nUNION ALL", so the
                            // statement ends on a SELECT; two rows, for example, give INSERT ...
                            // SELECT a UNION ALL SELECT b.
                            if (InsertRowCount >= 490)
                            {
                                
                                int ImpotedRecord = Globals.Connection.ExecuteNonQuery(" " + builderA.ToString() + @"
" + builderB.ToString().Substring(0,builderB.Length-10) + " ");
                                InsertRowCount = 0;
                                builderB.Length = 0;
                            }
                        }
                    }
                    // Sends the final partial batch, if any, with the same trimming.
                    if (InsertRowCount >= 1)
                    {

                        int ImpotedRecord = Globals.Connection.ExecuteNonQuery(" " + builderA.ToString() + @"
" + builderB.ToString().Substring(0, builderB.Length - 10) + " ");
                        InsertRowCount = 0;
                        builderB.Length = 0;
                    }
                }
                catch (Exception)
                {
                    // Any exception stops reading, while batches already executed stay in the
                    // table. The count and duration message below is still shown.
                    ElvaRio.WinForms.Views.MsgBox.Show(" records download fail!.", MessageBoxButtons.OK);
                }

                crudeProgressBar1.Stop();
                TimeSpan diff2 = System.DateTime.Now - dtStarting;
                ElvaRio.WinForms.Views.MsgBox.Show(totalInsertedRow.ToString() + " new records download success!. Time Duration : " + diff2.ToString(), MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Inserts one attendance log row from string fields. It returns false for an empty or
        /// non-positive enroll number, or when a row with the same enroll number and time already
        /// exists. A lookup error is logged and the insert is still tried; insert errors are
        /// swallowed and the method returns true.
        /// </summary>
        private bool DataInsertInLogTable(string DeviceId, string EnrollNo, string EnrollDuty, string VerifyMode, string InoutMode)
        {
            StringBuilder builder = new StringBuilder();

                        
            try
            {
                if (EnrollNo.Trim().Length == 0) return false;
                if (Conversion.ToInt32(EnrollNo.Trim()) < 1) return false;
               
                              try
                                {
                                    builder.Length = 0;
                                    builder.AppendFormat(@" SELECT 1 FROM tblAttendanceLog WHERE EnrollNo = " + int.Parse(EnrollNo) + " AND EnrollTime = '" + Convert.ToDateTime(EnrollDuty).ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                                    DataTable dt = Globals.Connection.ExecuteDataTable(builder.ToString());
                                    if (dt.Rows.Count > 0)
                                    {return false;}
                                }
                catch (Exception ex)
                {
                    LogTrace.WriteErrorLog("Download Log Insert :: "+ex.Message);
                }
            }
        catch (Exception ez)
        {            ElvaRio.Common.Log.LogTrace.WriteErrorLog("Attendance log Enroll and Time Searching...: " + ez.Message);}

            try
            {
                builder.Length = 0;
                // Stores the time as yyyy-MM-dd HH:mm:ss, the date as yyyy-MM-dd, and
                // EnrollDate_bs from DateConvertor.GetNepaliDate. int.Parse failures on DeviceId,
                // VerifyMode or InoutMode end in the empty catch.
                builder.AppendFormat(@" 
                    INSERT INTO tblAttendanceLog 
                     ( DeviceId, EnrollNo, EnrollTime, VerifyMode, InOutMode, EnrollDate, EnrollDate_bs ) 
                     VALUES ( 
                        "+int.Parse(DeviceId)+@" 
                        , "+ int.Parse(EnrollNo)+ @" 
                        ,'" + Convert.ToDateTime(EnrollDuty).ToString("yyyy-MM-dd HH:mm:ss") + @"' 
                        , "+ int.Parse(VerifyMode)+ @" 
                        , "+ int.Parse(InoutMode)+ @" 
                        ,'" + Convert.ToDateTime(EnrollDuty).ToString("yyyy-MM-dd") + @"'
                        ,'" + DateConvertor.GetNepaliDate(Convert.ToDateTime(EnrollDuty)) + @"' 
                    ) ");
                int ImpotedRecord = Globals.Connection.ExecuteNonQuery(builder.ToString());
            }
            catch
            {
            }
            return true;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            
            
            // With no ct, this only connects the selected device and refreshes its row.
            Connect_DisconnectDeviceMethod(true);
        }

        private void deviceSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void MnuConnect_Click(object sender, EventArgs e)
        {
            Connect_DisconnectDeviceMethod(true);

        }

        private void MnuDisconnect_Click(object sender, EventArgs e)
        {
            // Disconnects the selected device, replaces _device and marks the row Disconnected.
            Connect_DisconnectDeviceMethod(false);
        }

        private void mnuClearAttLog_Click(object sender, EventArgs e)
        {
            
            // Only administrators may clear the device log; others get a message and no device
            // call is made.
            if (BLL.GlobalResources.IsAdministrator == false)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have machine attendance log clear rights", MessageBoxButtons.OK);
                return;
            }

             DialogResult r = ElvaRio.WinForms.Views.MsgBox.Show(Application.ProductName, "Do you want to Clear Device Attendance Log ?", MessageBoxButtons.YesNo);
             if (r == DialogResult.No) return;

            {
                // Connects the selected device and, when connected, clears its attendance log.
                Connect_DisconnectDeviceMethod(true,gridDevice.ActiveCell.Row, Clear_Type.ClearAttLog);
            }
        }

        private void MnuClearAdmin_Click(object sender, EventArgs e)
        {
            if (BLL.GlobalResources.IsAdministrator == false)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have machine attendance Administrator  log clear rights", MessageBoxButtons.OK);
                return;
            }
            DialogResult r = ElvaRio.WinForms.Views.MsgBox.Show(Application.ProductName, "Do you want to Clear Device Admin Log ?", MessageBoxButtons.YesNo);
            if (r == DialogResult.No) return;

            {
                // Same path as the attendance-log clear, here clearing the device's admin log.
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearAdminLog);
            }

        }

        private void MnuDownloadUsers_Click(object sender, EventArgs e)
        {
            if (BLL.GlobalResources.IsAdministrator == false)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have download rights", MessageBoxButtons.OK);
                return;
            }

            DialogResult r = ElvaRio.WinForms.Views.MsgBox.Show(Application.ProductName, "Do you want to Download ALL User Information", MessageBoxButtons.YesNo);
            if (r == DialogResult.No) return;


                // After the admin check and confirmation, Clear_Type.Backup leads to
                // _device.DeviceDataBackup for the selected device.
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.Backup);
        }

        private void mnuUploadUsers_Click(object sender, EventArgs e)
        {
        }
    }
}
