/*
 * Drives a networked biometric attendance terminal through the zkemkeeper CZKEM object and moves
 * data between it and the application database. Once a Connect method opens the session, callers
 * pull punch logs into tblAttendanceLog, back users and templates up into member and
 * tblDeviceEnrollUsers, restore them, and push time zones, groups, unlock combinations and
 * validity periods from database tables. Live punches from OnAttTransactionEx are matched to a
 * member and announced through TotalServiceAmountChanged, with the details left in the member
 * field. Methods share the CtrlBioComm session, a static connection flag, the _errorCode that
 * GetLastError translates, and a reused Sql builder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using zkemkeeper;
using ElvaRio.Core;
using ElvaRio.NepaliDate;
using System.Text;
using Riss.Devices;
using System.Data;
using BusinessLayer.Model;
using ElvaRio.Data;
using ElvaRio.Common.Log;
using ElvaRio.WinForms.Views;
using ElvaRio.Common;

namespace BusinessLayer.DeviceManagement
{
    /// <summary>
    /// Inherits Form so the class has InvokeRequired and Invoke for moving set_message onto the UI
    /// thread, and a Cursor property for the wait cursor shown during batch transfers;
    /// InitializeComponent only sets its Name.
    /// </summary>
    public class CDevice : Form
    {
        #region Variable Declaration
        private int _DeviceId; //device auto id
        private string _DeviceName; //device name
        private int _MachineNo; //machine no
        private string _IPAddress; // ip address
        private int _CommunicationKey; //communication key
        private int _BoudRate; //boud Rate
        private int _PortNo; //port no
        private long _ConnectedBy; //connected by user id
        private DateTime _ConnectionDay; //connection day
        private DateTime _DataDownloadDate; //data download date
        private DateTime sDay; //start day
        private DateTime eDay; // end day
        /// <summary>
        /// Maps SDK error codes to user-facing text; filled once in the constructor and read only
        /// by GetLastError(), which returns an empty string for any code not listed here.
        /// </summary>
        private readonly Dictionary<int, string> _errors;
        /// <summary>
        /// The SDK session that every device call goes through; each instance creates its own in
        /// the constructor, and ConnectDevice, ConnectDeviceValidation or ConnectDeviceSerialNumber
        /// opens it.
        /// </summary>
        public zkemkeeper.CZKEM CtrlBioComm;
        /// <summary>
        /// Static, so the flag is shared by every CDevice instance: a Connect or Disconnect on one
        /// instance changes what GetConnectState returns on all of them, and sta_GetCapacityInfo
        /// refuses to run while it is false.
        /// </summary>
        private static bool bIsConnected = false;
        public string Licance_No { get; set; }
        public string Device_Provider { get; set; }

        private string _SaveMode = string.Empty;
        /// <summary>
        /// Counts rows inserted into tblAttendanceLog; DataInsertInLogTable adds one per successful
        /// insert and nothing in this class resets it, so callers clear it through DownloadRecord
        /// between downloads.
        /// </summary>
        private int _DownloadRecord = 0;
        private string _SN = "";
        private string _key = "";
        public bool _isConnected = false;
        private DataTable dtDeviceUser = new DataTable();
        private DataTable dtDutyAssign = new DataTable();
        /// <summary>
        /// OnAttTransactionEx returns at once when this is null, so setting it to null switches off
        /// live punch handling.
        /// </summary>
        public DataGridView _Grid = new DataGridView();
        private DataTable _CustomAttLog = new DataTable();
        public string ZKFinger_Version = "";
        /// <summary>
        /// Holds the member details of the most recent live punch; subscribers to
        /// TotalServiceAmountChanged read them here because the event passes only an empty
        /// EventArgs.
        /// </summary>
        public load_member_info member = null;
        /// <summary>
        /// Last SDK error recorded by the connect, download and restore paths; it starts at -1,
        /// which GetLastError() maps to the SDK-not-initialized message until a real error is
        /// stored.
        /// </summary>
        private int _errorCode = -1;
        /// <summary>
        /// Shared by both getRenew_Date overloads and the Set* configuration methods, each of which
        /// resets Length to zero before building. Set_Renew_Date_Period calls getRenew_Date inside
        /// its loop, which works only because its own member query has already run by then.
        /// </summary>
        private StringBuilder Sql = new StringBuilder();
        /// <summary>
        /// Receives SDK errors from the configuration push methods, kept apart from _errorCode so
        /// those failures do not change what GetLastError() reports.
        /// </summary>
        private int idwErrorCode = 0;
        #endregion

        public Label lblDisplayName { get; set; }
        public PictureBox picBox { get; set; }
        public Label lblDisplayTime { get; set; }
        public Label lblAddress { get; set; }
        public Label lblAccess { get; set; }
        public Label lblJoinDate { get; set; }
        public Label lblExpireDate { get; set; }
        public Label lblremainingDays { get; set; }
        public string SN
        {
            get { return _SN; }
            set { _SN = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public int DownloadRecord
        {
            get { return _DownloadRecord; }
            set { _DownloadRecord = value; }
        }

        public DataTable CustomAttLog
        {
            get { return _CustomAttLog; }
            set { _CustomAttLog = value; }
        }

        public int DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; }
        }

        public string DeviceName
        {
            get { return _DeviceName; }
            set { _DeviceName = value; }
        }

        public int MachineNo
        {
            get { return _MachineNo; }
            set { _MachineNo = value; }
        }

        public string IPAddress
        {
            get { return _IPAddress; }
            set { _IPAddress = value; }
        }

        public int CommunicationKey
        {
            get { return _CommunicationKey; }
            set { _CommunicationKey = value; }
        }

        public int BoudRate
        {
            get { return _BoudRate; }
            set { _BoudRate = value; }
        }

        public int PortNo
        {
            get { return _PortNo; }
            set { _PortNo = value; }
        }

        public long ConnectedBy
        {
            get { return _ConnectedBy; }
            set { _ConnectedBy = value; }
        }

        public DateTime ConnectionDay
        {
            get { return _ConnectionDay; }
            set { _ConnectionDay = value; }
        }

        public DateTime DataDownLoadDate
        {
            get { return _DataDownloadDate; }
            set { _DataDownloadDate = value; }
        }

        /// <summary>
        /// Filled by ConnectDevice with the serial number read from the device;
        /// ConnectDeviceSerialNumber returns its serial instead of storing it here.
        /// </summary>
        public string Device_serial_number { get; set; } = "";

        /// <summary>
        /// When set, DeviceDataRestore reports completion by prepending a line here through
        /// set_message instead of showing a message box.
        /// </summary>
        public RichTextBox txtResult { get; set; }

        /// <summary>
        /// Parameterless callback type that InvokeTask runs on the form's UI thread.
        /// </summary>
        public delegate void SimpleDelegate();
        public delegate void TotalServiceAmountChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised once per live punch after the member field is filled; the sender is this CDevice.
        /// </summary>
        public event TotalServiceAmountChangedEventHandler TotalServiceAmountChanged;

        /// <summary>
        /// Builds the error-text table and creates this instance's own COM SDK object; no
        /// connection is opened here.
        /// </summary>
        public CDevice()
        {
            InitializeComponent();
            _errors = new Dictionary<int, string>()
            {
                { -100, "Operation failed or data not exist." },
                { -10, "Transmitted data length is incorrect." },
                { -7, "Couldn't connect to device." },
                { -5, "Data already exists." },
                { -4, "Space is not enough." },
                { -3, "Error size." },
                { -2, "Error in file read/write" },
                { -1, "SDK is not initialized and needs to be reconnected." },
                { 0, "Data not found or data repeated." },
                { 1, "Operation is correct." },
                { 4, "Parameter is incorrect." },
                { 101, "Error in allocating buffer." }
            };
            CtrlBioComm = new zkemkeeper.CZKEMClass();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null passes through as null. Only values placed between quotes are
        /// handled this way; numeric values are put into the SQL as they are.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Connects, reads the serial number and fingerprint algorithm version, and calls RegEvent
        /// with 65535, returning the serial or an empty string on failure. Unlike ConnectDevice it
        /// sets the comm password even when commonkey is zero, leaves IPAddress and MachineNo
        /// unchanged and attaches no punch handler.
        /// </summary>
        public string ConnectDeviceSerialNumber(string deviceIpAddress, int portNo, int commonkey, bool State, string key, string MachineNO)
        {
            CtrlBioComm.SetCommPassword(commonkey);
            string serialNumber = "";
            if (CtrlBioComm.Connect_Net(deviceIpAddress, portNo))
            {
                // Convert.ToInt16 throws FormatException for non-numeric text and
                // OverflowException above 32767, so MachineNO must be a small integer string.
                int machineNumber = Convert.ToInt16(MachineNO);
                CtrlBioComm.GetSerialNumber(machineNumber, out serialNumber);
                string fpVersion = "";
                CtrlBioComm.GetSysOption(machineNumber, "~ZKFPVersion", out fpVersion);
                CtrlBioComm.RegEvent(machineNumber, 65535);
                ZKFinger_Version = fpVersion;
                SetConnectState(true);
            }
            else
            {
                SetConnectState(false);
                // Stores the SDK error so GetLastError() can describe the failure; the returned
                // serial stays empty.
                CtrlBioComm.GetLastError(ref _errorCode);
            }
            return serialNumber;
        }

        /// <summary>
        /// Only opens the connection and updates the static flag, without reading device data or
        /// hooking events; a zero or negative commonkey leaves the SDK's comm password untouched.
        /// </summary>
        public bool ConnectDeviceValidation(string deviceIpAddress, int portNo, int commonkey, bool State, string key, string MachineNO)
        {
            if (commonkey > 0)
                CtrlBioComm.SetCommPassword(commonkey);
            if (CtrlBioComm.Connect_Net(deviceIpAddress, portNo))
            {
                SetConnectState(true);
                return true;
            }
            SetConnectState(false);
            CtrlBioComm.GetLastError(ref _errorCode);
            return false;
        }

        /// <summary>
        /// The full connect used for live monitoring: on success it records the IP, fixes MachineNo
        /// at 1 for later calls such as sta_GetCapacityInfo and getDeviceInfo, and stores the
        /// serial number and fingerprint version.
        /// </summary>
        public bool ConnectDevice(string deviceIpAddress, int portNo, int commonkey, bool State, string key)
        {
            if (commonkey > 0)
                CtrlBioComm.SetCommPassword(commonkey);
            if (CtrlBioComm.Connect_Net(deviceIpAddress, portNo))
            {
                string serialNumber = "";
                string fpVersion = "";
                IPAddress = deviceIpAddress;
                MachineNo = 1;
                CtrlBioComm.GetSerialNumber(MachineNo, out serialNumber);
                Device_serial_number = serialNumber;
                CtrlBioComm.GetSysOption(MachineNo, "~ZKFPVersion", out fpVersion);
                ZKFinger_Version = fpVersion;
                // The handler is attached only when RegEvent succeeds. Removing it before adding
                // keeps repeated ConnectDevice calls on the same instance from subscribing it
                // twice, which would raise TotalServiceAmountChanged twice per punch.
                if (CtrlBioComm.RegEvent(MachineNo, 65535))
                {
                    CtrlBioComm.OnAttTransactionEx -= CtrlBioComm_OnAttTransactionEx;
                    CtrlBioComm.OnAttTransactionEx += CtrlBioComm_OnAttTransactionEx;
                }
                SetConnectState(true);
                return true;
            }
            SetConnectState(false);
            CtrlBioComm.GetLastError(ref _errorCode);
            return false;
        }

        /// <summary>
        /// Clears the shared flag and closes the SDK session; returns false only when CtrlBioComm
        /// is null. DisconnectDevice does the same without the null check and in the opposite
        /// order.
        /// </summary>
        public bool Disconnect_Device()
        {
            if (CtrlBioComm != null)
            {
                SetConnectState(false);
                CtrlBioComm.Disconnect();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The member argument is not passed on; the event carries an empty EventArgs, so
        /// subscribers read the member field set just before this call.
        /// </summary>
        private void RaiseTotalAdditionalValueChangedEvent(load_member_info member)
        {
            if (TotalServiceAmountChanged != null)
                TotalServiceAmountChanged(this, new EventArgs());
        }

        /// <summary>
        /// SDK callback for each live punch. It resolves the enroll number to member details,
        /// attaches the punch time, verify method and enroll number, and raises
        /// TotalServiceAmountChanged. Any exception, including one from the lookup, is caught and
        /// dropped so the callback never throws back into the SDK.
        /// </summary>
        private void CtrlBioComm_OnAttTransactionEx(string EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second, int WorkCode)
        {
            if (_Grid == null)
                return;
            try
            {
                // getEmpName always returns an object, so the assignments below need no null check
                // even for an unknown enroll number.
                member = getEmpName(EnrollNumber.ToString());
                // Parts are joined without zero padding, so month 3, day 5 at 9:07:03 produce -3-5
                // 9:7:3 after the year; readers must parse this text rather than compare it as
                // fixed-width.
                string punchTime = Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute + ":" + Second;
                member.VerifyMethod = VerifyMethod;
                member.enRolldateTime = punchTime;
                member.EnrollNo = EnrollNumber;
                RaiseTotalAdditionalValueChangedEvent(member);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs dlg on the thread that owns the form's handle: when called from another thread,
        /// Invoke blocks the caller until the UI thread has run it; otherwise dlg runs directly.
        /// </summary>
        private void InvokeTask(SimpleDelegate dlg)
        {
            if (InvokeRequired)
                Invoke(dlg);
            else
                dlg();
        }

        public bool DisconnectDevice()
        {
            CtrlBioComm.Disconnect();
            SetConnectState(false);
            return true;
        }

        /// <summary>
        /// Reads the log records already loaded into the SDK buffer by ReadGeneralLogData or
        /// ReadNewGLogData, so it must follow one of those calls. It disables the device and leaves
        /// it disabled; both callers re-enable it. All records are gathered into a list before any
        /// database insert, so the SDK read loop finishes before the slower per-row inserts start.
        /// </summary>
        private void CollectAttendanceLogs(int machineId, int deviceId)
        {
            List<AttendanceLog> logs = new List<AttendanceLog>();
            string fpVersion = "";
            string faceOn = "";
            CtrlBioComm.EnableDevice(machineId, false);
            CtrlBioComm.GetSysOption(machineId, "~ZKFPVersion", out fpVersion);
            CtrlBioComm.GetSysOption(machineId, "FaceFunOn", out faceOn);

            // Versions 10 and 9, or version 0 on a device with FaceFunOn 1, use the SSR reader,
            // whose enroll numbers are strings and whose times come as separate parts; any other
            // version uses the older reader with an integer enroll number and a time string. A
            // null version throws here and ends in the caller's catch.
            if (fpVersion.Trim() == "10" || fpVersion.Trim() == "9" || (fpVersion.Trim() == "0" && faceOn == "1"))
            {
                string enrollNo;
                int verifyMode, inOutMode, year, month, day, hour, minute, second;
                int workCode = 0;
                // Each successful call returns the next record, and the loop stops once the SDK
                // reports none left; new DateTime throws if the parts do not form a valid date.
                while (CtrlBioComm.SSR_GetGeneralLogData(machineId, out enrollNo, out verifyMode, out inOutMode, out year, out month, out day, out hour, out minute, out second, ref workCode))
                {
                    logs.Add(new AttendanceLog
                    {
                        DeviceId = deviceId.ToString(),
                        EnrollNo = enrollNo.ToString(),
                        VerifyMode = verifyMode,
                        InoutMode = inOutMode,
                        EnrollTime = new DateTime(year, month, day, hour, minute, second)
                    });
                }
            }
            else
            {
                int enrollNumber = 0;
                int verifyMode = 0;
                int inOutMode = 0;
                string punchTime = string.Empty;
                while (CtrlBioComm.GetGeneralLogDataStr(machineId, ref enrollNumber, ref verifyMode, ref inOutMode, ref punchTime))
                {
                    logs.Add(new AttendanceLog
                    {
                        DeviceId = deviceId.ToString(),
                        EnrollNo = enrollNumber.ToString(),
                        VerifyMode = verifyMode,
                        InoutMode = inOutMode,
                        EnrollTime = Convert.ToDateTime(punchTime)
                    });
                }
            }

            // Application.DoEvents keeps the window responsive during long downloads. Each time is
            // formatted as yyyy-MM-dd HH:mm:ss and parsed back inside DataInsertInLogTable.
            foreach (AttendanceLog log in logs)
            {
                Application.DoEvents();
                DataInsertInLogTable(log.DeviceId, log.EnrollNo.ToString(), log.EnrollTime.ToString("yyyy-MM-dd HH:mm:ss"), log.VerifyMode.ToString(), log.InoutMode.ToString());
            }
        }

        /// <summary>
        /// Downloads the whole log: ReadGeneralLogData loads every record into the SDK buffer,
        /// CollectAttendanceLogs stores them, then the device is re-enabled, beeps and is
        /// disconnected. The disconnect goes straight to the SDK rather than through
        /// SetConnectState, so the shared flag keeps its value, and any later device call needs a
        /// new Connect.
        /// </summary>
        public bool DownloadInLogTable(string machineIpAddress, int machineId, int DeviceId, int machinePort, CrudeProgressBar ProBar)
        {
            try
            {
                // On a failed read the error is recorded and the device is still re-enabled,
                // beeped and disconnected, so the session ends the same way as on success.
                if (!CtrlBioComm.ReadGeneralLogData(machineId))
                {
                    CtrlBioComm.GetLastError(ref _errorCode);
                    CtrlBioComm.EnableDevice(machineId, true);
                    CtrlBioComm.Beep(1);
                    CtrlBioComm.Disconnect();
                    return false;
                }
                CollectAttendanceLogs(machineId, DeviceId);
                CtrlBioComm.EnableDevice(machineId, true);
                CtrlBioComm.Beep(1);
                CtrlBioComm.Disconnect();
                return true;
            }
            catch (Exception)
            {
                // An exception only records the SDK error; this path neither re-enables nor
                // disconnects the device.
                CtrlBioComm.GetLastError(ref _errorCode);
                return false;
            }
        }

        /// <summary>
        /// Same sequence as DownloadInLogTable except that the buffer is loaded with
        /// ReadNewGLogData instead of ReadGeneralLogData.
        /// </summary>
        public bool DownloadInLogTable_New(string machineIpAddress, int machineId, int DeviceId, int machinePort, CrudeProgressBar ProBar)
        {
            try
            {
                if (!CtrlBioComm.ReadNewGLogData(machineId))
                {
                    CtrlBioComm.GetLastError(ref _errorCode);
                    CtrlBioComm.EnableDevice(machineId, true);
                    CtrlBioComm.Beep(1);
                    CtrlBioComm.Disconnect();
                    return false;
                }
                CollectAttendanceLogs(machineId, DeviceId);
                CtrlBioComm.EnableDevice(machineId, true);
                CtrlBioComm.Beep(1);
                CtrlBioComm.Disconnect();
                return true;
            }
            catch (Exception)
            {
                CtrlBioComm.GetLastError(ref _errorCode);
                return false;
            }
        }

        /// <summary>
        /// Returns the static flag, so it reflects the last SetConnectState call made by any
        /// instance, not a live check of the device.
        /// </summary>
        public bool GetConnectState()
        {
            return bIsConnected;
        }

        public void SetConnectState(bool state)
        {
            bIsConnected = state;
        }

        /// <summary>
        /// Fills capacity counters from GetDeviceStatus and returns 1, or returns -1024 when the
        /// shared flag says not connected. Every output is zeroed first, so callers get defined
        /// values on both paths. Each status code fills the counter passed with it, and individual
        /// GetDeviceStatus results are not checked. It addresses MachineNo, which ConnectDevice
        /// sets to 1.
        /// </summary>
        public int sta_GetCapacityInfo(ref int adminCnt, ref int userCount, ref int fpCnt, ref int recordCnt, ref int pwdCnt, ref int oplogCnt, ref int faceCnt)
        {
            adminCnt = 0;
            userCount = 0;
            fpCnt = 0;
            recordCnt = 0;
            pwdCnt = 0;
            oplogCnt = 0;
            faceCnt = 0;
            if (!GetConnectState())
                return -1024;

            // The device is disabled during the reads and re-enabled afterwards.
            CtrlBioComm.EnableDevice(MachineNo, false);
            CtrlBioComm.GetDeviceStatus(MachineNo, 2, ref userCount);
            CtrlBioComm.GetDeviceStatus(MachineNo, 1, ref adminCnt);
            CtrlBioComm.GetDeviceStatus(MachineNo, 3, ref fpCnt);
            CtrlBioComm.GetDeviceStatus(MachineNo, 4, ref pwdCnt);
            CtrlBioComm.GetDeviceStatus(MachineNo, 5, ref oplogCnt);
            CtrlBioComm.GetDeviceStatus(MachineNo, 6, ref recordCnt);
            CtrlBioComm.GetDeviceStatus(MachineNo, 21, ref faceCnt);
            CtrlBioComm.EnableDevice(MachineNo, true);
            return 1;
        }

        /// <summary>
        /// Returns the product code string the SDK hands back for MachineNo.
        /// </summary>
        public string getDeviceInfo()
        {
            string productCode = "";
            CtrlBioComm.GetProductCode(MachineNo, out productCode);
            return productCode;
        }

        /// <summary>
        /// Translates the last stored _errorCode through _errors; for example a stored -7 yields
        /// Couldn't connect to device. Codes missing from the table give an empty string.
        /// </summary>
        public string GetLastError()
        {
            string message;
            if (_errors.TryGetValue(_errorCode, out message))
                return message;
            return string.Empty;
        }

        /// <summary>
        /// This and the device commands below address machine number 1 directly instead of
        /// MachineNo and return the SDK's own success flag.
        /// </summary>
        public bool Power_ReStart()
        {
            return CtrlBioComm.RestartDevice(1);
        }

        public bool PowerOFF()
        {
            return CtrlBioComm.PowerOffDevice(1);
        }

        /// <summary>
        /// Reads the door state and then calls ACUnlock on machine 1 with 10; nothing is returned
        /// to the caller.
        /// </summary>
        public void Door_open()
        {
            int doorState = -1;
            CtrlBioComm.GetDoorState(1, ref doorState);
            CtrlBioComm.ACUnlock(1, 10);
        }

        public void CloseAlarm()
        {
            CtrlBioComm.CloseAlarm(1);
        }

        public bool Clear_Att_log()
        {
            return CtrlBioComm.ClearGLog(1);
        }

        public bool Clear_Admin_log()
        {
            return CtrlBioComm.ClearAdministrators(1);
        }

        /// <summary>
        /// Writes users from a grid to the device. The grid must have the columns EnrollNum,
        /// EmpName, FingerTemp, Privilege, Password and coEnabled, and a null cell throws when its
        /// Value is converted. An empty grid returns false before the device is touched; otherwise
        /// the device is disabled, the matching blocks below run, it is re-enabled, Finish! is
        /// shown and true is returned.
        /// </summary>
        public bool DeviceDataUpload(string DeviceId, string machineIpAddress, int MachineId, int machinePort, DataGridView Grid)
        {
            if (Grid.Rows.Count < 1)
                return false;

            int enrollNumber = 0;
            int privilege = 0;
            byte[] faceData = new byte[131072];
            string password = "";
            string name = "";
            bool enabled = false;
            string fpVersion = "";
            string faceOn = "";
            string template = "";

            CtrlBioComm.EnableDevice(MachineId, false);
            Cursor = Cursors.WaitCursor;
            // Version and face options are read from machine 1 regardless of MachineId.
            CtrlBioComm.GetSysOption(1, "~ZKFPVersion", out fpVersion);
            CtrlBioComm.GetSysOption(1, "FaceFunOn", out faceOn);
            // A null version means the option could not be read; the method shows a message and
            // returns false here, before the device is re-enabled and while the wait cursor is
            // still set.
            if (fpVersion == null)
            {
                MsgBox.Show("Device connection problem..", MessageBoxButtons.OK);
                return false;
            }

            // The three ifs are independent: version 9 uses the integer-ID API, version 10 the SSR
            // string-ID API, and FaceFunOn 1 additionally sends face data, so a face-capable
            // device also goes through its version block. Each block writes only rows whose
            // enabled flag is true, and a template is sent only after its user info is accepted.
            if (fpVersion.Trim() == "9")
            {
                for (int i = 0; i < Grid.Rows.Count; i++)
                {
                    DataGridViewRow row = Grid.Rows[i];
                    enrollNumber = Convert.ToInt32(row.Cells["EnrollNum"].Value.ToString());
                    name = row.Cells["EmpName"].Value.ToString();
                    template = row.Cells["FingerTemp"].Value.ToString();
                    privilege = Convert.ToInt32(row.Cells["Privilege"].Value.ToString());
                    password = row.Cells["Password"].Value.ToString();
                    // bool.ToString() yields True or False, so the comparison just turns the
                    // converted flag back into a bool.
                    enabled = Conversion.ToBoolean(row.Cells["coEnabled"].Value.ToString()).ToString() == "True";
                    if (enabled && CtrlBioComm.SetUserInfo(MachineId, enrollNumber, name, password, privilege, enabled))
                        CtrlBioComm.SetUserTmpStr(MachineId, enrollNumber, 15, template);
                }
            }
            if (fpVersion.Trim() == "10")
            {
                for (int i = 0; i < Grid.Rows.Count; i++)
                {
                    DataGridViewRow row = Grid.Rows[i];
                    enrollNumber = Conversion.ToInt32(row.Cells["EnrollNum"].Value.ToString());
                    name = row.Cells["EmpName"].Value.ToString();
                    template = row.Cells["FingerTemp"].Value.ToString();
                    privilege = Convert.ToInt32(row.Cells["Privilege"].Value.ToString());
                    password = row.Cells["Password"].Value.ToString();
                    enabled = Conversion.ToBoolean(row.Cells["coEnabled"].Value.ToString()).ToString() == "True";
                    // The SSR calls in this block address machine 1 rather than MachineId.
                    if (enabled && CtrlBioComm.SSR_SetUserInfo(1, enrollNumber.ToString(), name, password, privilege, enabled))
                        CtrlBioComm.SSR_SetUserTmpStr(1, enrollNumber.ToString(), 15, template);
                }
            }
            if (faceOn.Trim() == "1")
            {
                for (int i = 0; i < Grid.Rows.Count; i++)
                {
                    DataGridViewRow row = Grid.Rows[i];
                    enrollNumber = Convert.ToInt32(row.Cells["EnrollNum"].Value.ToString());
                    name = row.Cells["EmpName"].Value.ToString();
                    template = row.Cells["FingerTemp"].Value.ToString();
                    privilege = Convert.ToInt32(row.Cells["Privilege"].Value.ToString());
                    password = row.Cells["Password"].Value.ToString();
                    enabled = Conversion.ToBoolean(row.Cells["coEnabled"].Value.ToString()).ToString() == "True";
                    if (enabled && CtrlBioComm.SSR_SetUserInfo(MachineId, enrollNumber.ToString(), name, password, privilege, enabled))
                    {
                        // The template string is encoded as UTF-16, so a template of n characters
                        // becomes 2n bytes, and that length is passed with a reference to the
                        // first byte; the preallocated 131072-byte buffer is replaced.
                        faceData = Encoding.Unicode.GetBytes(template);
                        CtrlBioComm.SetUserFace(MachineId, enrollNumber.ToString(), 50, ref faceData[0], faceData.GetLength(0));
                    }
                }
            }
            Cursor = Cursors.Default;
            CtrlBioComm.EnableDevice(MachineId, true);
            MessageBox.Show("Finish!");
            return true;
        }

        /// <summary>
        /// Upserts a member by enroll number and stores one template for it, returning true only
        /// when the template row is inserted. A non-numeric enroll number returns false before any
        /// database work, and a card number of 0 is treated as no card. Existing members get only
        /// the fields that pass their checks updated; new members are created with defaults and
        /// then re-read to get their member_id.
        /// </summary>
        private bool inSertDeviceBackup(string MachineId, string _enrollNo, string _name, string _enrollData, string _machinePrivilege, string _password, string _enabled, string User_Type, string card_number, string FingerIndex, int? face_length = 0)
        {
            StringBuilder sql = new StringBuilder();
            string memberId = "";
            long enrollValue;
            if (!long.TryParse(_enrollNo, out enrollValue))
                return false;
            if (card_number != null && card_number == "0")
                card_number = "";

            // The enroll number is placed unquoted because it has already been parsed as a long.
            sql.AppendFormat(" SELECT member_id FROM member WHERE EnrollNo = {0} ", enrollValue);
            DataTable dtMember = Globals.Connection.ExecuteDataTable(sql.ToString());
            if (dtMember.Rows.Count > 0)
            {
                memberId = dtMember.Rows[0]["member_id"].ToString();
                sql.Length = 0;
                // Setting EnrollNo to the value it was found by leaves it unchanged; it gives the
                // SET clause a first item so each optional field below can start with a comma.
                sql.AppendFormat(" update member set EnrollNo = {0} ", enrollValue);
                // Privilege and password are written only when Conversion.ToInt32 of them is zero
                // or more, the card only when non-blank, and Enabled only when a value is given,
                // stored as 1 for TRUE in any letter case and 0 otherwise.
                if (Conversion.ToInt32(_machinePrivilege) >= 0)
                    sql.AppendFormat(", Privilege_id = '{0}' ", SqlText(_machinePrivilege));
                if (Conversion.ToInt32(_password) >= 0)
                    sql.AppendFormat(", pwd = '{0}' ", SqlText(_password));
                if (card_number.Trim().Length > 0)
                    sql.AppendFormat(", CardNo = '{0}' ", SqlText(card_number));
                if (_enabled != null && _enabled.Trim().Length > 0)
                    sql.AppendFormat(", Enabled = '{0}' ", _enabled.Trim().ToUpper() == "TRUE" ? 1 : 0);
                sql.AppendFormat(" WHERE member_id = {0} ", memberId);
                Globals.Connection.ExecuteNonQuery(sql.ToString());
            }
            else
            {
                // New members take the enroll number as their name when the device name is blank,
                // Male as gender, today's date in both AD and Nepali form as join dates, and
                // status true.
                sql.Length = 0;
                sql.Append(" Insert into member ( EnrollNo, member_name, Gender, join_date_ad, join_date_bs, Enabled, pwd, CardNo, Privilege_id, status ) ");
                sql.AppendFormat(" values ( '{0}', '{1}', 'Male','{2}', '{3}' ",
                    SqlText(_enrollNo),
                    SqlText(_name.Trim().Length == 0 ? _enrollNo : _name),
                    DateTime.Now.ToString("yyyy-MM-dd"),
                    DateConvertor.GetNepaliDate(DateTime.Now));
                // Enabled defaults to 1 when no value is given, and privilege to '0' when its
                // converted value is negative; the parenthesis closing the VALUES list is appended
                // together with the privilege.
                if (_enabled != null && _enabled.Trim().Length > 0)
                    sql.AppendFormat(", '{0}', '{1}' ", _enabled.Trim().ToUpper() == "TRUE" ? 1 : 0, SqlText(_password));
                else
                    sql.AppendFormat(",1, '{0}' ", SqlText(_password));
                sql.AppendFormat(", '{0}' ", SqlText(card_number));
                if (Conversion.ToInt32(_machinePrivilege) >= 0)
                    sql.AppendFormat(", '{0}', true ) ", SqlText(_machinePrivilege));
                else
                    sql.Append(", '0', true ) ");
                Globals.Connection.ExecuteNonQuery(sql.ToString());

                // The new member_id is read back by enroll number; if that finds nothing, memberId
                // stays empty and no template row is written.
                sql.Length = 0;
                sql.AppendFormat(" SELECT member_id FROM member WHERE EnrollNo = {0} ", enrollValue);
                dtMember = Globals.Connection.ExecuteDataTable(sql.ToString());
                if (dtMember.Rows.Count > 0)
                    memberId = dtMember.Rows[0]["member_id"].ToString();
            }

            // Nothing is stored for a blank template, though the member row above is still
            // written. Deleting the row for the same member and FingerIndex first keeps one
            // template per slot, so a repeated backup replaces rather than duplicates. Callers use
            // index 50 for faces and 51 for card-only entries.
            if (Conversion.ToInt32(memberId) > 0 && _enrollData.Trim().Length > 0)
            {
                sql.Length = 0;
                sql.Append(" Delete from tblDeviceEnrollUsers  where member_id = " + memberId + " and FingerIndex = '" + SqlText(FingerIndex) + "' ");
                Globals.Connection.ExecuteNonQuery(sql.ToString());

                sql.Length = 0;
                sql.AppendFormat(@" 
                INSERT INTO tblDeviceEnrollUsers 
              (DeviceId, EnrollNo, member_id ,uName, FingerIndex, FingerTemplete , UserType, face_length ) 
                 values( {0}, '{1}', '{2}', '{3}' ", MachineId, SqlText(_enrollNo), memberId, _name.Replace("'", "''"));
                // FingerIndex and face_length go in unquoted; User_Type is Finger or Face as
                // passed by DeviceDataBackup.
                sql.AppendFormat("\n, {0}, '{1}', '{2}', {3} ) ", FingerIndex, _enrollData.Replace("'", "''"), User_Type, face_length);
                try
                {
                    Globals.Connection.ExecuteNonQuery(sql.ToString());
                    return true;
                }
                catch
                {
                    // An insert failure is reported as false rather than thrown, so the backup
                    // loop continues with the next template.
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Records a duty period for an employee unless an identical row is already in
        /// DUTY_HISTORY, so repeated calls add it once. It returns at once without a join date or a
        /// start time. Only the time of day of start and end is stored, as HH:mm:ss, and dtEndTime
        /// must have a value or .Value throws.
        /// </summary>
        private void save_duty_history(string EmpId, string joindate_bs, DateTime? joindate_ad, DateTime? dtStartTime, DateTime? dtEndTime)
        {
            if (!joindate_ad.HasValue || !dtStartTime.HasValue)
                return;

            StringBuilder sql = new StringBuilder();
            sql.Append(@" 
            SELECT  1 FROM DUTY_HISTORY Where employeeId = " + EmpId + @" 
                    AND joindate_bs = '" + SqlText(joindate_bs) + @"'
                    and joindate_ad = '" + joindate_ad.Value.ToString("yyyy-MM-dd") + @"'
                    and start_time = '" + dtStartTime.Value.ToString("HH:mm:ss") + @"' 
                    and end_time = '" + dtEndTime.Value.ToString("HH:mm:ss") + "' ");
            DataTable dtHistory = Globals.Connection.ExecuteDataTable(sql.ToString());
            if (dtHistory != null && dtHistory.Rows.Count > 0)
                return;

            sql.Length = 0;
            sql.Append(@" 
            INSERT INTO DUTY_HISTORY (employeeId,  joindate_bs, joindate_ad, start_time, end_time)
            SELECT " + EmpId + @",
            '" + SqlText(joindate_bs) + @"', 
            '" + joindate_ad.Value.ToString("yyyy-MM-dd") + @"', 
            '" + dtStartTime.Value.ToString("HH:mm:ss") + @"',
            '" + dtEndTime.Value.ToString("HH:mm:ss") + "' ");
            Globals.Connection.ExecuteNonQuery(sql.ToString());
        }

        /// <summary>
        /// Copies users from the device into the database through inSertDeviceBackup, one call per
        /// template found. The device is disabled, ReadAllUserID and ReadAllTemplate load users and
        /// templates, and the user loop reads each user's ten finger slots, 0 to 9, plus a face at
        /// index 50. Version 9 and 10 use the integer and SSR string APIs; any other version with
        /// an empty FaceFunOn reads fingers only, and other devices save nothing.
        /// </summary>
        public bool DeviceDataBackup(string DeviceId, string machineIpAddress, int MachineId, int machinePort)
        {
            int enrollNumber = 0;
            int privilege = 0;
            int templateLength = 0;
            string template = "";
            string password = "";
            string name = "";
            bool enabled = false;
            string fpVersion = "";
            string faceOn = "";
            string cardNo = "";

            CtrlBioComm.EnableDevice(MachineId, false);
            Cursor = Cursors.WaitCursor;
            CtrlBioComm.GetSysOption(1, "~ZKFPVersion", out fpVersion);
            CtrlBioComm.GetSysOption(1, "FaceFunOn", out faceOn);
            // When the version cannot be read the method returns false at once, leaving the device
            // disabled.
            if (fpVersion == null)
                return false;

            if (fpVersion.Trim() == "9")
            {
                CtrlBioComm.ReadAllUserID(MachineId);
                CtrlBioComm.ReadAllTemplate(MachineId);
                while (CtrlBioComm.GetAllUserInfo(MachineId, ref enrollNumber, ref name, ref password, ref privilege, ref enabled))
                {
                    // The card number is read right after each user is fetched and reused for all
                    // of that user's templates; null becomes empty.
                    CtrlBioComm.GetStrCardNumber(out cardNo);
                    if (cardNo == null)
                        cardNo = "";
                    for (int fingerIndex = 0; fingerIndex < 10; fingerIndex++)
                    {
                        // Cleared per finger, so a finger with no template is not saved with the one before.
                        template = "";
                        CtrlBioComm.GetUserTmpStr(MachineId, enrollNumber, fingerIndex, ref template, ref templateLength);
                        if (template != null && template.Trim().Length > 0)
                            inSertDeviceBackup(MachineId.ToString(), enrollNumber.ToString(), name, template, privilege.ToString(), password, enabled.ToString(), "Finger", cardNo, fingerIndex.ToString(), 0);
                    }
                    template = "";
                    templateLength = 0;
                    // The face read shares the template variables, which were reset just above so
                    // a missing face is not taken for the last finger template.
                    CtrlBioComm.GetUserFaceStr(MachineId, enrollNumber.ToString(), 50, ref template, ref templateLength);
                    if (template != null && template.Trim().Length > 0)
                        inSertDeviceBackup(MachineId.ToString(), enrollNumber.ToString(), name, template, privilege.ToString(), password, enabled.ToString(), "Face", cardNo, "50", templateLength);
                }
            }
            else if (fpVersion.Trim() == "10")
            {
                CtrlBioComm.ReadAllUserID(MachineId);
                CtrlBioComm.ReadAllTemplate(MachineId);
                string userId = "";
                bool hasData = false;
                // User IDs here are strings, passed on to inSertDeviceBackup, which still requires
                // them to parse as a number.
                while (CtrlBioComm.SSR_GetAllUserInfo(MachineId, out userId, out name, out password, out privilege, out enabled))
                {
                    // hasData is reset per user and set when a finger or face template is saved.
                    hasData = false;
                    CtrlBioComm.GetStrCardNumber(out cardNo);
                    if (cardNo == null)
                        cardNo = "";
                    for (int fingerIndex = 0; fingerIndex < 10; fingerIndex++)
                    {
                        CtrlBioComm.SSR_GetUserTmpStr(MachineId, userId, fingerIndex, out template, out templateLength);
                        // A template must be longer than one character to count here, unlike the
                        // Trim check in the version 9 branch.
                        if (template != null && template.Length > 1)
                        {
                            inSertDeviceBackup(MachineId.ToString(), userId, name, template, privilege.ToString(), password, enabled.ToString(), "Finger", cardNo, fingerIndex.ToString(), 0);
                            hasData = true;
                        }
                    }
                    template = "";
                    templateLength = 0;
                    CtrlBioComm.GetUserFaceStr(MachineId, userId, 50, ref template, ref templateLength);
                    if (template != null && template.Length > 1)
                    {
                        inSertDeviceBackup(MachineId.ToString(), userId, name, template, privilege.ToString(), password, enabled.ToString(), "Face", cardNo, "50", templateLength);
                        hasData = true;
                    }
                    // A user with no templates but a card still gets a member row: index 51 is
                    // passed with whatever template text is left, and inSertDeviceBackup writes
                    // only the member row when that text is blank.
                    if (!hasData && cardNo != null && cardNo.Trim().Length > 0)
                        inSertDeviceBackup(MachineId.ToString(), userId, name, template, privilege.ToString(), password, enabled.ToString(), "Face", cardNo, "51", templateLength);
                }
            }
            else if (faceOn.Trim() == "")
            {
                // Reached for versions other than 9 and 10 when FaceFunOn is empty; this path
                // reads finger templates only, with no face pass.
                CtrlBioComm.ReadAllUserID(MachineId);
                CtrlBioComm.ReadAllTemplate(MachineId);
                while (CtrlBioComm.GetAllUserInfo(MachineId, ref enrollNumber, ref name, ref password, ref privilege, ref enabled))
                {
                    CtrlBioComm.GetStrCardNumber(out cardNo);
                    if (cardNo == null)
                        cardNo = "";
                    for (int fingerIndex = 0; fingerIndex < 10; fingerIndex++)
                    {
                        template = "";
                        CtrlBioComm.GetUserTmpStr(MachineId, enrollNumber, fingerIndex, ref template, ref templateLength);
                        if (template != null && template.Trim().Length > 0)
                            inSertDeviceBackup(MachineId.ToString(), enrollNumber.ToString(), name, template, privilege.ToString(), password.ToString(), enabled.ToString(), "Finger", cardNo, fingerIndex.ToString(), 0);
                    }
                }
            }
            Cursor = Cursors.Default;
            CtrlBioComm.EnableDevice(MachineId, true);
            MessageBox.Show("Backup Finish!");
            return true;
        }

        /// <summary>
        /// Sends every row of tbl_timezone to machine 1. Each row's columns dt1 to dt14 are
        /// formatted as HH:mm, joined and stripped of colons, so dt1 08:00 and dt2 17:30 start the
        /// text as 08001730 and 14 slots give 56 digits. The parsing sits outside the try, so an
        /// unreadable dt cell ends the method with an exception, while SDK failures go to
        /// idwErrorCode and the next row proceeds. RefreshData runs once after the loop.
        /// </summary>
        public bool SetTimgZoneInfo()
        {
            DataTable dtZones = Globals.Connection.ExecuteDataTable("SELECT * FROM tbl_timezone " + Environment.NewLine);
            int machineNumber = 1;
            StringBuilder zoneTimes = new StringBuilder();
            for (int i = 0; i < dtZones.Rows.Count; i++)
            {
                DataRow row = dtZones.Rows[i];
                zoneTimes.Length = 0;
                int zoneId = Conversion.ToInt32(row["id"].ToString());
                for (int slot = 1; slot <= 14; slot++)
                    zoneTimes.Append(Convert.ToDateTime(row["dt" + slot].ToString()).ToString("HH:mm"));
                zoneTimes.Replace(":", "");
                try
                {
                    if (!CtrlBioComm.SetTZInfo(machineNumber, zoneId, zoneTimes.ToString()))
                        CtrlBioComm.GetLastError(ref idwErrorCode);
                }
                catch (Exception)
                {
                }
            }
            CtrlBioComm.RefreshData(machineNumber);
            return true;
        }

        /// <summary>
        /// Returns the earliest start and latest end across all renewals of a member. An aggregate
        /// query without GROUP BY returns one row even when the member has none, so callers get a
        /// row with empty dates rather than null and must check date_from_ad.
        /// </summary>
        public DataRow getRenew_Date(int member_id)
        {
            Sql.Length = 0;
            Sql.AppendFormat(" select min(date_from_ad) as date_from_ad, max(date_to_ad) as date_to_ad  from  member_renew_details \r\nwhere member_id = {0}  ", member_id);
            DataTable dtRenew = Globals.Connection.ExecuteDataTable(Sql.ToString());
            if (dtRenew != null && dtRenew.Rows.Count > 0)
                return dtRenew.Rows[0];
            return null;
        }

        /// <summary>
        /// Pushes time-zone settings for members selected by member_ids, a comma-separated id list
        /// placed as-is inside IN (...), and by category when category_id is positive; with neither
        /// filter every member is sent to machine 1.
        /// </summary>
        public bool SetUserTimeZone(string member_ids = "", int? category_id = null)
        {
            Sql.Length = 0;
            Sql.AppendLine(@" 
SELECT  e.member_id, e.enrollno, 
        e.time_zone_group_id as group_id, 
                                G.Timezone1_Id, 
                                G.Timezone2_Id, 
                                G.Timezone3_Id ,
                                e.time_zone_group_id,
                                e.time_zone_user_type_id,
                        e.time_zone_user_id,
                        e.time_zone_user_id_one, 
                        e.time_zone_user_id_two
              FROM ( member as e     
                     left join tbl_Group AS G ON e.time_zone_group_id = g.id )  
              WHERE 1 =1  ");
            if (member_ids != null && member_ids.Length > 0)
                Sql.Append(" and e.member_id in (" + member_ids + ") ");
            if (category_id.HasValue && category_id.Value > 0)
                Sql.AppendFormat(" and  exists ( \r\nselect 1 from employee_category gg where gg.member_id = e.member_id \r\nand gg.category_id = {0} ) ", category_id);

            DataTable dtMembers = Globals.Connection.ExecuteDataTable(Sql.ToString());
            int machineNumber = 1;
            for (int i = 0; i < dtMembers.Rows.Count; i++)
            {
                DataRow row = dtMembers.Rows[i];
                int enrollNo = Conversion.ToInt32(row["enrollno"].ToString());
                int groupId = Conversion.ToInt32(row["group_id"].ToString());
                int userType = Conversion.ToInt32(row["time_zone_user_type_id"].ToString());
                int userZone = Conversion.ToInt32(row["time_zone_user_id"].ToString());
                int userZoneOne = Conversion.ToInt32(row["time_zone_user_id_one"].ToString());
                int userZoneTwo = Conversion.ToInt32(row["time_zone_user_id_two"].ToString());
                // A positive stored user type is shifted down by one, so 1 becomes 0 and 2 becomes
                // 1. Only a shifted value above zero sends the member's own three zones; otherwise
                // all zones are sent as 0. For example type 2 with zones 3, 4 and 0 sends 3:4:0:1,
                // and type 1 sends 0:0:0:0.
                if (userType > 0)
                    userType--;

                int zone1 = 0, zone2 = 0, zone3 = 0;
                if (userType > 0)
                {
                    zone1 = userZone;
                    zone2 = userZoneOne;
                    zone3 = userZoneTwo;
                }
                string zoneText = zone1 + ":" + zone2 + ":" + zone3 + ":" + userType;
                try
                {
                    if (!CtrlBioComm.SetUserTZStr(machineNumber, enrollNo, zoneText))
                        CtrlBioComm.GetLastError(ref idwErrorCode);
                }
                catch (Exception)
                {
                }
            }
            // RefreshData is skipped when no member matched.
            if (dtMembers != null && dtMembers.Rows.Count > 0)
                CtrlBioComm.RefreshData(machineNumber);
            return true;
        }

        /// <summary>
        /// Sends each active member's validity period to machine 1, using the range
        /// getRenew_Date(int) returns; filters work as in SetUserTimeZone. Members whose earliest
        /// renewal start is blank are skipped, and no RefreshData call follows, unlike the other
        /// configuration pushes.
        /// </summary>
        public bool Set_Renew_Date_Period(string member_ids, int? category_id = null)
        {
            Sql.Length = 0;
            Sql.AppendLine(" \r\n                SELECT e.member_id, e.enrollno \r\nfrom member e where e.status = true ");
            if (member_ids != null && member_ids.Length > 0)
                Sql.Append(" and e.member_id in (" + member_ids + ") ");
            if (category_id.HasValue && category_id.Value > 0)
                Sql.AppendFormat(" and  exists ( \r\nselect 1 from employee_category gg where gg.member_id = e.member_id \r\nand gg.category_id = {0} ) ", category_id);

            DataTable dtMembers = Globals.Connection.ExecuteDataTable(Sql.ToString());
            int machineNumber = 1;
            for (int i = 0; i < dtMembers.Rows.Count; i++)
            {
                int enrollNo = Conversion.ToInt32(dtMembers.Rows[i]["enrollno"].ToString());
                // A null row comes back only when the query result itself is null; members without
                // renewals get a row with blank dates, which the check below skips.
                DataRow renew = getRenew_Date(Conversion.ToInt32(dtMembers.Rows[i]["member_id"].ToString()));
                if (renew == null)
                    continue;
                try
                {
                    if (renew["date_from_ad"].ToString().Trim().Length > 0)
                    {
                        DateTime dateFrom = Convert.ToDateTime(renew["date_from_ad"].ToString());
                        DateTime dateTo = Convert.ToDateTime(renew["date_to_ad"].ToString());
                        // The range covers whole days, starting at 00:00:00 and ending at
                        // 23:59:59, with month and day unpadded, so a renewal ending on day 5 of
                        // month 3 gives an end text of -3-5 23:59:59 after the year.
                        string startText = dateFrom.Year + "-" + dateFrom.Month + "-" + dateFrom.Day + " 00:00:00";
                        string endText = dateTo.Year + "-" + dateTo.Month + "-" + dateTo.Day + " 23:59:59";
                        try
                        {
                            if (!CtrlBioComm.SetUserValidDate(machineNumber, enrollNo.ToString(), 1, 0, startText, endText))
                                CtrlBioComm.GetLastError(ref idwErrorCode);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Assigns each member that has a time_zone_group_id to that group on machine 1, with the
        /// same member_ids and category filters as SetUserTimeZone. RefreshData runs even when no
        /// member matched.
        /// </summary>
        public bool SetUserGroup(string member_ids = "", int? category_id = null)
        {
            Sql.Length = 0;
            Sql.AppendLine(@" 
SELECT  e.member_id, e.enrollno, e.time_zone_group_id as group_id  
              FROM ( member as e    
             LEFT JOIN tbl_Group AS G ON e.time_zone_group_id = g.id )  
              WHERE e.time_zone_group_id IS NOT NULL ");
            if (member_ids != null && member_ids.Length > 0)
                Sql.Append(" and e.member_id in (" + member_ids + ") ");
            if (category_id.HasValue && category_id.Value > 0)
                Sql.AppendFormat(" and  exists ( \r\nselect 1 from employee_category gg where gg.member_id = e.member_id \r\nand gg.category_id = {0} ) ", category_id);

            DataTable dtMembers = Globals.Connection.ExecuteDataTable(Sql.ToString());
            int machineNumber = 1;
            for (int i = 0; i < dtMembers.Rows.Count; i++)
            {
                int enrollNo = Conversion.ToInt32(dtMembers.Rows[i]["enrollno"].ToString());
                int groupId = Conversion.ToInt32(dtMembers.Rows[i]["group_id"].ToString());
                try
                {
                    if (!CtrlBioComm.SetUserGroup(machineNumber, enrollNo, groupId))
                        CtrlBioComm.GetLastError(ref idwErrorCode);
                }
                catch (Exception)
                {
                }
            }
            CtrlBioComm.RefreshData(machineNumber);
            return true;
        }

        /// <summary>
        /// Sends each tbl_Unlock_combination row to machine 1 as an unlock combination whose id is
        /// the row id and whose members are Group_Id1 to Group_Id5 in that order.
        /// </summary>
        public bool Set_Unlock_Group()
        {
            Sql.Length = 0;
            Sql.AppendLine(" select * from tbl_Unlock_combination  ");
            DataTable dtCombinations = Globals.Connection.ExecuteDataTable(Sql.ToString());
            int machineNumber = 1;
            for (int i = 0; i < dtCombinations.Rows.Count; i++)
            {
                DataRow row = dtCombinations.Rows[i];
                int combinationId = Conversion.ToInt32(row["id"].ToString());
                int group1 = Conversion.ToInt32(row["Group_Id1"].ToString());
                int group2 = Conversion.ToInt32(row["Group_Id2"].ToString());
                int group3 = Conversion.ToInt32(row["Group_Id3"].ToString());
                int group4 = Conversion.ToInt32(row["Group_Id4"].ToString());
                int group5 = Conversion.ToInt32(row["Group_Id5"].ToString());
                try
                {
                    if (!CtrlBioComm.SSR_SetUnLockGroup(machineNumber, combinationId, group1, group2, group3, group4, group5))
                        CtrlBioComm.GetLastError(ref idwErrorCode);
                }
                catch (Exception)
                {
                }
            }
            CtrlBioComm.RefreshData(machineNumber);
            return true;
        }

        /// <summary>
        /// Sends each tbl_Group row with its three time-zone ids and a verify style to machine 1;
        /// the holiday setting is always sent as 0. A positive verifystyle_id is shifted down by
        /// one, as the user type is in SetUserTimeZone, so 1 is sent as 0 and 3 as 2.
        /// </summary>
        public bool SetGroupSSR_SetGroupTZ()
        {
            DataTable dtGroups = Globals.Connection.ExecuteDataTable(" SELECT * FROM tbl_Group");
            int holidayValid = 0;
            int machineNumber = 1;
            for (int i = 0; i < dtGroups.Rows.Count; i++)
            {
                DataRow row = dtGroups.Rows[i];
                int groupId = Conversion.ToInt32(row["Id"].ToString());
                int zone1 = Conversion.ToInt32(row["Timezone1_Id"].ToString());
                int zone2 = Conversion.ToInt32(row["Timezone2_Id"].ToString());
                int zone3 = Conversion.ToInt32(row["Timezone3_Id"].ToString());
                int verifyStyle = Conversion.ToInt32(row["verifystyle_id"].ToString());
                if (verifyStyle > 0)
                    verifyStyle--;
                try
                {
                    if (!CtrlBioComm.SSR_SetGroupTZ(machineNumber, groupId, zone1, zone2, zone3, holidayValid, verifyStyle))
                        CtrlBioComm.GetLastError(ref idwErrorCode);
                }
                catch (Exception)
                {
                }
            }
            CtrlBioComm.RefreshData(machineNumber);
            return true;
        }

        /// <summary>
        /// Combines the database user with what the device already holds before DeviceDataRestore
        /// writes it. If the user exists on the device, a blank database name or password takes the
        /// device value, a blank card is read from the device, and for upload_card or upload_ALL
        /// the card is staged with SetStrCardNumber, trimmed when trimCard is set. If the user is
        /// not on the device, any non-blank database card is staged whatever the type.
        /// </summary>
        private void MergeDeviceUserInfo(int MachineId, int enrollNo, Clear_Type _type, bool trimCard, ref string name, ref string password, ref string cardNo)
        {
            string deviceName;
            string devicePassword;
            int devicePrivilege;
            bool deviceEnabled;
            if (CtrlBioComm.SSR_GetUserInfo(MachineId, enrollNo.ToString(), out deviceName, out devicePassword, out devicePrivilege, out deviceEnabled))
            {
                if (password == "" && devicePassword != "")
                    password = devicePassword;
                if (name == "" && deviceName != "")
                    name = deviceName;
                if (cardNo == null || cardNo.Trim().Length == 0)
                    CtrlBioComm.GetStrCardNumber(out cardNo);
                if (_type == Clear_Type.upload_card || _type == Clear_Type.upload_ALL)
                {
                    if (cardNo != null && cardNo.Trim().Length > 0)
                        CtrlBioComm.SetStrCardNumber(trimCard ? cardNo.Trim() : cardNo);
                }
            }
            else if (cardNo != null && cardNo.Trim().Length > 0)
            {
                CtrlBioComm.SetStrCardNumber(cardNo);
            }
        }

        /// <summary>
        /// Writes active members from the database to the device, filtered by member ids and
        /// category as the configuration methods are, and returns false without touching the device
        /// when none match. For each member it merges in device data, writes user info and the
        /// enabled flag, and for upload_finger also the stored templates. Completion goes to
        /// txtResult when set, otherwise to a message box chosen by _type.
        /// </summary>
        public bool DeviceDataRestore(string DeviceId, string machineIpAddress, int MachineId, int machinePort, Clear_Type _type, int? category_id = null, string _member_ids = "")
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("  select * from member e where status=true ");
            if (_member_ids != null && _member_ids.Length > 0)
                sql.Append(" and e.member_id in (" + _member_ids + ") ");
            if (category_id.HasValue && category_id.Value > 0)
                sql.AppendFormat(" and  exists ( \r\nselect 1 from employee_category gg where gg.member_id = e.member_id \r\nand gg.category_id = {0} ) ", category_id);
            // Ordering by EnrollNo writes users to the device in ascending enroll number.
            sql.AppendLine(" order by EnrollNo asc ");
            DataTable dtMembers = Globals.Connection.ExecuteDataTable(sql.ToString());
            if (dtMembers.Rows.Count < 1)
                return false;

            // Enroll rows are filtered by member ids only; the per-member Select below picks out
            // each member's rows.
            sql.Length = 0;
            sql.Append(" select * from tblDeviceEnrollUsers where 1=1 ");
            if (_member_ids != null && _member_ids.Length > 0)
                sql.Append(" and member_id in (" + _member_ids + ") ");
            DataTable dtEnroll = Globals.Connection.ExecuteDataTable(sql.ToString());

            string fpVersion = "";
            string faceOn = "";
            CtrlBioComm.EnableDevice(MachineId, false);
            Cursor = Cursors.WaitCursor;
            CtrlBioComm.GetSysOption(1, "~ZKFPVersion", out fpVersion);
            CtrlBioComm.GetSysOption(1, "FaceFunOn", out faceOn);
            if (fpVersion == null)
            {
                MsgBox.Show("Device connection problem..", MessageBoxButtons.OK);
                return false;
            }

            for (int i = 0; i < dtMembers.Rows.Count; i++)
            {
                DataRow row = dtMembers.Rows[i];
                // Convert.ToInt32 throws on a blank or non-numeric EnrollNo, ending the restore at
                // that member.
                int enrollNo = Convert.ToInt32(row["EnrollNo"].ToString());
                string name = row["member_name"].ToString();
                string cardNo = row["CardNo"].ToString();
                string password = row["pwd"].ToString();
                bool enabled = Conversion.ToBoolean(row["Enabled"].ToString());
                int privilege = Conversion.ToInt32(row["Privilege_id"].ToString());

                // Version 9 keeps the card untrimmed and uses integer enroll numbers; version 10
                // trims the card and uses SSR string IDs; otherwise a device with FaceFunOn 1 gets
                // SSR user info and raw face bytes. Devices matching none of these receive nothing
                // for any member.
                if (fpVersion.Trim() == "9")
                {
                    MergeDeviceUserInfo(MachineId, enrollNo, _type, false, ref name, ref password, ref cardNo);
                    CtrlBioComm.SetUserInfo(MachineId, enrollNo, name, password, privilege, enabled);
                    CtrlBioComm.SSR_EnableUser(MachineId, enrollNo.ToString(), enabled);
                    if (_type == Clear_Type.upload_finger)
                    {
                        // Rows marked face, in any letter case, go back as face data at index 50
                        // with their stored length; all others go to the finger slot they were
                        // saved from.
                        foreach (DataRow enrollRow in dtEnroll.Select(string.Format("EnrollNo = '{0}' ", enrollNo)))
                        {
                            string template = enrollRow["FingerTemplete"].ToString();
                            int fingerIndex = Conversion.ToInt32(enrollRow["FingerIndex"].ToString());
                            string userType = enrollRow["UserType"].ToString();
                            int faceLength = Conversion.ToInt32(enrollRow["face_length"].ToString());
                            if (userType.Trim().ToLower() == "face")
                                CtrlBioComm.SetUserFaceStr(1, enrollNo.ToString(), 50, template, faceLength);
                            else
                                CtrlBioComm.SetUserTmpStr(MachineId, enrollNo, fingerIndex, template);
                        }
                    }
                }
                else if (fpVersion.Trim() == "10")
                {
                    MergeDeviceUserInfo(MachineId, enrollNo, _type, true, ref name, ref password, ref cardNo);
                    CtrlBioComm.SSR_SetUserInfo(MachineId, enrollNo.ToString(), name, password, privilege, enabled);
                    CtrlBioComm.SSR_EnableUser(MachineId, enrollNo.ToString(), enabled);
                    if (_type == Clear_Type.upload_finger)
                    {
                        foreach (DataRow enrollRow in dtEnroll.Select(string.Format("EnrollNo = '{0}' ", enrollNo)))
                        {
                            string template = enrollRow["FingerTemplete"].ToString();
                            int fingerIndex = Conversion.ToInt32(enrollRow["FingerIndex"].ToString());
                            string userType = enrollRow["UserType"].ToString();
                            int faceLength = Conversion.ToInt32(enrollRow["face_length"].ToString());
                            if (userType.Trim().ToLower() == "face")
                                CtrlBioComm.SetUserFaceStr(1, enrollNo.ToString(), 50, template, faceLength);
                            else
                                CtrlBioComm.SSR_SetUserTmpStr(1, enrollNo.ToString(), fingerIndex, template);
                            // Recorded after each template write so GetLastError() describes the
                            // outcome of the last one.
                            CtrlBioComm.GetLastError(ref _errorCode);
                        }
                    }
                }
                else if (faceOn.Trim() == "1")
                {
                    MergeDeviceUserInfo(MachineId, enrollNo, _type, true, ref name, ref password, ref cardNo);
                    CtrlBioComm.SSR_SetUserInfo(MachineId, enrollNo.ToString(), name, password, privilege, enabled);
                    if (_type == Clear_Type.upload_finger)
                    {
                        foreach (DataRow enrollRow in dtEnroll.Select(string.Format("EnrollNo = '{0}' ", enrollNo)))
                        {
                            string template = enrollRow["FingerTemplete"].ToString();
                            // The stored text is sent as its UTF-16 bytes, with the row's
                            // FingerIndex used as the face index.
                            byte[] faceData = Encoding.Unicode.GetBytes(template);
                            int fingerIndex = Conversion.ToInt32(enrollRow["FingerIndex"].ToString());
                            CtrlBioComm.SetUserFace(MachineId, enrollNo.ToString(), fingerIndex, ref faceData[0], faceData.GetLength(0));
                        }
                    }
                }
            }

            Cursor = Cursors.Default;
            CtrlBioComm.EnableDevice(MachineId, true);
            if (txtResult != null)
            {
                // {1} is the current time and {0} the IPAddress set by ConnectDevice.
                set_message(string.Format("[{1}] ALL User Information Sync Success!({0}).....", IPAddress, DateTime.Now));
            }
            else if (_type == Clear_Type.upload_ALL)
                MessageBox.Show("ALL User Information sync success!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (_type == Clear_Type.upload_name)
                MessageBox.Show("User Name sync success!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (_type == Clear_Type.upload_finger)
                MessageBox.Show("User FingerPrint sync success!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (_type == Clear_Type.upload_password)
                MessageBox.Show("User Password sync success!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (_type == Clear_Type.upload_card)
                MessageBox.Show("User Card Number sync success!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return true;
        }

        /// <summary>
        /// Prepends msg to txtResult on the UI thread, newest first, clears the box once its
        /// trimmed text reaches 2147482147 characters, and repaints the form; txtResult must be set
        /// before calling.
        /// </summary>
        public void set_message(string msg)
        {
            SimpleDelegate update = () =>
            {
                txtResult.Text = string.Format("{0} \n {1}", msg, txtResult.Text);
                if (txtResult.Text.Trim().Length >= 2147482147)
                    txtResult.Clear();
                Invalidate();
            };
            InvokeTask(update);
        }

        /// <summary>
        /// Stores one attendance record unless it is rejected or already present, and counts it in
        /// DownloadRecord. A blank enroll number or one that converts to less than 1 returns false.
        /// A record with the same EnrollNo and EnrollTime is treated as a duplicate and skipped, so
        /// downloading the same log twice does not double it.
        /// </summary>
        private bool DataInsertInLogTable(string DeviceId, string EnrollNo, string EnrollDuty, string VerifyMode, string InoutMode)
        {
            StringBuilder sql = new StringBuilder();
            try
            {
                if (EnrollNo.Trim().Length == 0)
                    return false;
                if (Conversion.ToInt32(EnrollNo.Trim()) < 1)
                    return false;
                try
                {
                    // The time is wrapped in # delimiters as a date literal. If this check throws,
                    // the error is logged and the insert below still runs.
                    sql.AppendFormat(" SELECT * FROM tblAttendanceLog WHERE EnrollNo = {0} AND EnrollTime = #{1}# ", EnrollNo, Convert.ToDateTime(EnrollDuty).ToString("yyyy-MM-dd HH:mm:ss"));
                    DataTable dtExisting = Globals.Connection.ExecuteDataTable(sql.ToString());
                    if (dtExisting.Rows.Count > 0)
                        return false;
                }
                catch (Exception ex)
                {
                    LogTrace.WriteErrorLog("Download Log Insert :: " + ex.Message);
                }
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog("Attendance log Enroll and Time Searching...: " + ex.Message);
            }

            try
            {
                DateTime enrollTime = Convert.ToDateTime(EnrollDuty);
                // Clears the duplicate-check query left in the builder before the insert is built.
                sql.Length = 0;
                // EnrollDate holds the AD calendar date and EnrollDate_bs the Nepali date from
                // DateConvertor for the same moment.
                sql.AppendFormat(@" 
                    INSERT INTO tblAttendanceLog 
                     ( DeviceId, EnrollNo, EnrollTime, VerifyMode, InOutMode, EnrollDate, EnrollDate_bs ) 
                     VALUES ( 
                        {0} 
                        , {1} 
                        ,'{2}' 
                        , {3} 
                        , {4} 
                        ,'{5}'
                        ,'{6}' 
                    ) ", DeviceId, EnrollNo, enrollTime.ToString("yyyy-MM-dd HH:mm:ss"), VerifyMode, InoutMode, enrollTime.ToString("yyyy-MM-dd"), DateConvertor.GetNepaliDate(enrollTime));
                // A negative affected-row count counts as failure; only a completed insert
                // increments DownloadRecord.
                if (Globals.Connection.ExecuteNonQuery(sql.ToString()) < 0)
                    return false;
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog("Download Log Insert :: " + ex.Message);
                return false;
            }
            DownloadRecord += 1;
            return true;
        }

        /// <summary>
        /// Pads to two digits by value: 7 gives 07 and 12 stays 12.
        /// </summary>
        private string GetFormatValue(string val)
        {
            if (Conversion.ToInt32(val) >= 10)
                return val.ToString();
            return "0" + val.ToString();
        }

        /// <summary>
        /// Reads H.MM as hours and minutes rather than decimal hours: 08.30 gives 8*60+30 = 510 and
        /// 1.5 gives 60+5 = 65. Text without a dot is returned as its own number, and a value that
        /// converts to zero returns 0.
        /// </summary>
        public static double get_Hour_to_Minute(string hour)
        {
            double minutes = 0d;
            if (Conversion.ToDouble(hour) == 0d)
                return minutes;

            string[] parts = hour.Split('.');
            if (parts.Length > 1)
                minutes = Conversion.ToDouble(parts[0]) * 60d + Conversion.ToDouble(parts[1]);
            else
                minutes = Conversion.ToDouble(parts[0]);
            return minutes;
        }

        /// <summary>
        /// Decides whether a day counts as a half day; with both settings blank it returns false.
        /// With single-check half day on, having exactly one of the in and out punches makes it a
        /// half day. Otherwise the minimum work hour is turned into minutes, and worked time above
        /// zero but below that is a half day. Min_work_minute is reset to 0 and filled only on the
        /// minimum-hours path.
        /// </summary>
        public static bool Get_Half_day_Present(DataRow dRow, ref double Min_work_minute, string WorkedHour)
        {
            bool halfDay = false;
            Min_work_minute = 0d;
            if (dRow["is_single_check_half_day"].ToString().Length == 0 && dRow["Minimum_Work_Hour"].ToString().Length == 0)
                return false;

            if (dRow["is_single_check_half_day"].ToString().Length > 0 && Conversion.ToBoolean(dRow["is_single_check_half_day"].ToString()))
            {
                bool hasIn = dRow["A_InTime"].ToString().Trim().Length > 0;
                bool hasOut = dRow["A_outTime"].ToString().Trim().Length > 0;
                if (hasIn != hasOut)
                    halfDay = true;
            }
            if (!halfDay)
            {
                double minimumHour = Conversion.ToDouble(dRow["Minimum_Work_Hour"].ToString());
                // Formatting as 00.00 feeds get_Hour_to_Minute: 8 becomes 08.00 and 480 minutes,
                // while 4.5 becomes 04.50 and 4*60+50 = 290.
                Min_work_minute = get_Hour_to_Minute(minimumHour.ToString("00.00"));
                // WorkedHour is truncated to a whole number and compared directly with
                // Min_work_minute.
                double worked = Math.Truncate(Conversion.ToDouble(WorkedHour));
                if (Min_work_minute > 0d && worked > 0d && worked < Min_work_minute)
                    halfDay = true;
            }
            return halfDay;
        }

        /// <summary>
        /// Maps day numbers 1 to 7 to Sunday through Saturday; anything else gives an empty string.
        /// </summary>
        private string GetWeekName(string Day)
        {
            switch (Day)
            {
                case "1": return "Sunday";
                case "2": return "Monday";
                case "3": return "Tuesday";
                case "4": return "Wednesday";
                case "5": return "Thursday";
                case "6": return "Friday";
                case "7": return "Saturday";
                default: return "";
            }
        }

        /// <summary>
        /// Linear search of dtDeviceUser for an exact EnrollNo text match; returns 0 as text when
        /// none matches, including when the table has no rows.
        /// </summary>
        public string GetEmployeeId(string EnrollNo)
        {
            foreach (DataRow row in dtDeviceUser.Rows)
            {
                if (EnrollNo.Equals(row["EnrollNo"].ToString()))
                    return row["EmployeeId"].ToString();
            }
            return "0";
        }

        /// <summary>
        /// Looks up EmployeeId in the Employee table; a blank, non-numeric or unmatched enroll
        /// number gives an empty string.
        /// </summary>
        private string GetEmpId(string EnrollNo)
        {
            if (EnrollNo.Trim().Length < 1)
                return string.Empty;
            long enrollValue;
            if (!long.TryParse(EnrollNo, out enrollValue))
                return string.Empty;

            string query = string.Format("SELECT EmployeeId from Employee where EnrollNo = {0}", enrollValue);
            DataTable dtEmployee = Globals.Connection.ExecuteDataTable(query);
            if (dtEmployee.Rows.Count > 0)
                return dtEmployee.Rows[0]["EmployeeId"].ToString();
            return string.Empty;
        }

        private void InitializeComponent()
        {
            this.Name = "CDevice";
        }

        /// <summary>
        /// Builds display details for a punching member and never returns null: an unparsable or
        /// unknown enroll number gives an empty object. After the member row, renewal data for the
        /// device's category fills Access, ExpireDate and RemainingDays; any error there is
        /// swallowed, keeping what was already set.
        /// </summary>
        private load_member_info getEmpName(string enroll)
        {
            load_member_info info = new load_member_info();
            long enrollValue;
            if (!long.TryParse(enroll, out enrollValue))
                return info;
            string query = string.Format("SELECT member_id, member_Name, EnrollNo, photo_path,\r\njoin_date_bs, join_date_ad, home_address FROM member Where EnrollNo = {0} ", enrollValue);
            DataTable dtMember = Globals.Connection.ExecuteDataTable(query);
            if (dtMember == null || dtMember.Rows.Count == 0)
                return info;

            DataRow row = dtMember.Rows[0];
            info.member_id = row["member_id"].ToString();
            info.EnrollNo = row["EnrollNo"].ToString();
            info.member_Name = row["member_Name"].ToString();
            info.photo_path = row["photo_path"].ToString();
            info.join_date_bs = row["join_date_bs"].ToString();
            if (row["join_date_ad"].ToString().Trim().Length > 0)
                info.join_date_ad = Convert.ToDateTime(row["join_date_ad"].ToString()).ToString("dd-MMM-yyyy");
            info.address = row["home_address"].ToString();

            string deviceIp = "";
            // The IP is read from the device itself rather than the IPAddress property, so the
            // renewal lookup works after any of the Connect methods.
            CtrlBioComm.GetDeviceIP(1, ref deviceIp);
            if (deviceIp != null && deviceIp.Trim().Length > 0)
            {
                DataRow renew = getRenew_Date(deviceIp, info.member_id);
                try
                {
                    if (renew != null)
                        info.Access = renew["category_name"].ToString();
                    if (renew != null && renew["date_from_ad"].ToString().Trim().Length > 0)
                    {
                        DateTime expireDate = Convert.ToDateTime(renew["date_to_ad"].ToString());
                        TimeSpan remaining = expireDate - DateTime.Now;
                        info.ExpireDate = expireDate.ToString("dd-MMM-yyyy");
                        // Adding one before truncating counts the expiry day itself: an expiry 2.5
                        // days ahead gives 3, and one half a day past gives 0.
                        info.RemainingDays = Math.Truncate(remaining.TotalDays + 1d).ToString();
                    }
                    else
                    {
                        // ExpireDate carries this text when no renewal row or start date is found,
                        // and RemainingDays stays unset.
                        info.ExpireDate = "Renew Data not found !";
                    }
                }
                catch
                {
                }
            }
            return info;
        }

        /// <summary>
        /// Returns the latest renewal, by date_to_ad, of a member in the category assigned to the
        /// device at ipAddress, with the category name joined in. The subquery must yield a single
        /// category_id for the comparison to work. When nothing matches, the full query is written
        /// to the error log and null is returned.
        /// </summary>
        public DataRow getRenew_Date(string ipAddress, string member_id)
        {
            Sql.Length = 0;
            Sql.Append(" select c.*, g.category_name from  member_renew_details c\r\n    left join gyam_category g on g.id = c.category_id\r\nwhere c.member_id = " + member_id + " and c.category_id = (select  distinct category_id from Device where ipAddress = '" + SqlText(ipAddress) + "' ) \r\norder by c.date_to_ad desc ");
            DataTable dtRenew = Globals.Connection.ExecuteDataTable(Sql.ToString());
            if (dtRenew != null && dtRenew.Rows.Count > 0)
                return dtRenew.Rows[0];

            LogTrace.WriteErrorLog(" Renew Script:: " + Sql.ToString());
            return null;
        }

        /// <summary>
        /// Maps verify mode text 1 to 4 to a label and anything else to ---; ToUpper has no effect
        /// on these digit keys.
        /// </summary>
        private string GetMode(string mode)
        {
            switch (mode.ToUpper())
            {
                case "1": return "Finger";
                case "2": return "Card";
                case "3": return "Password";
                case "4": return "Emulation";
                default: return "---";
            }
        }

        private void CtrlBioComm_OnConnected(object sender, EventArgs e)
        {
        }
    }
}
