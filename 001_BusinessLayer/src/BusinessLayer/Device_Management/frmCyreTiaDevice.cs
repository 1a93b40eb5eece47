/*
 * Connects to an attendance device over TCP through the Riss.Devices library, then moves data
 * between the device and the SQL tables tblAttendanceLog, Employee and tblDeviceEnrollUsers
 * through Globals.Connection. The shared fields device and deviceConnection are set up by
 * ConnectDevice, and every other device method uses deviceConnection without checking it, so
 * ConnectDevice must succeed first. DisconnectDevice sets deviceConnection back to null. Clearing
 * logs, backup and restore each set EnRegMode to 1 before working and set it back to 0 in a
 * finally block. DownloadInLogTable feeds each record to DataInsertInLogTable, and
 * DeviceDataBackup feeds each user to inSertDeviceBackup.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

using ElvaRio.Core;
using ElvaRio.Common.Log;
using ElvaRio.Common;
using ElvaRio.WinForms.Views;
using BusinessLayer.Model;
using System.Drawing;
using Riss.Devices;
using ElvaRio.NepaliDate;
using System.Drawing.Imaging;

namespace BusinessLayer.Device_Management
{
    /// <summary>
    /// The form is never laid out with controls; it hosts the device operations and supplies the
    /// Cursor and MessageBox owner used during backup and restore.
    /// </summary>
    public class frmCyreTiaDevice : Form
    {
        /// <summary>
        /// Passed by ref to CreateConnection and GetProperty, so the library may replace this
        /// instance; DisconnectDevice resets it to a fresh Device.
        /// </summary>
        Device device; //Device Object For Device Connection.
        /// <summary>
        /// Null until ConnectDevice runs and again after DisconnectDevice.
        /// </summary>
        DeviceConnection deviceConnection; //Device Connection Object For Device Conenction management.
        /// <summary>
        /// Counts rows inserted by DataInsertInLogTable; nothing in this class resets it, so it
        /// keeps growing across repeated downloads.
        /// </summary>
        public int _DownloadRecord = 0;
        private System.ComponentModel.IContainer components = null;
        public frmCyreTiaDevice()
        {
            InitializeComponent();
            device = new Device();
        }
        /// <summary>
        /// Fills the shared device with a fixed DN of 1, a fixed model and TCP settings, then opens
        /// a connection; the common key is sent as its decimal text, for example 0 becomes "0".
        /// </summary>
        public bool ConnectDevice(string deviceIpAddress, int portNo, int commonkey, bool State, string SN)
        {
            device.DN = 1;
            device.Model = "ZDC2911";
            device.Password = commonkey.ToString();
            device.ConnectionModel = (int)ConnectionModel.TCP_IP;
            device.IpAddress = deviceIpAddress.Trim();
            device.IpPort = portNo;
            device.CommunicationType = CommunicationType.Network;

            //Connecting with device
            deviceConnection = DeviceConnection.CreateConnection(ref device);
            // Open returning any positive value counts as success; zero or negative shows a
            // warning box and returns false.
            if (deviceConnection.Open() > 0)
            {
                return true;
            }
            else
            {
                MessageBox.Show("Device not found.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        /// <summary>
        /// Disconnecting Device.
        /// </summary>
        /// <returns></returns>
        public bool DisconnectDevice()
        {
            // Closes the link and clears both fields, so another ConnectDevice call is needed
            // before any further device call; the result is always false.
            deviceConnection.Close();
            device = new Device();
            deviceConnection = null;
            return false;
        }
        /// <summary>
        /// Insert Download log data in database
        /// </summary>
        /// <param name="machineIpAddress">Device IP address</param>
        /// <param name="machinePort">Device machinePort</param>
        /// <param name="ProBar">View Progress bar Log .. Optional</param>
        /// <returns></returns>

        public bool DownloadInLogTable(string machineIpAddress, int machineId, int DeviceId, int machinePort, CrudeProgressBar ProBar)
        {

            // Both objects are replaced below: the parameter becomes a two-item flag list and
            // new_LOG an empty date list, which GetProperty overwrites through ref with the
            // records it reads.
            object deviceProperty_Param = new object(); ////Param for getting new logs
            object new_LOG = new object(); /// Param for Data to cast from satatus

            List<DateTime> availabeDate_List = new List<DateTime>();
            try
            {
                List<bool> availableStatus_bool = new List<bool> { true, true };
                deviceProperty_Param = availableStatus_bool;
                new_LOG = availabeDate_List;
                List<Record> logRecord_List = new List<Record>(); // to store refined log

                //Get status
                bool getPropertyStatus = deviceConnection.GetProperty(DeviceProperty.AttRecords, deviceProperty_Param, ref device, ref new_LOG);
                // If the read fails, a warning is shown and logRecord_List stays empty, so control
                // falls into the else branch and the method returns false.
                if (getPropertyStatus)
                {
                    // The cast needs the library to have stored a List<Record> in new_LOG; any
                    // other type throws InvalidCastException, which the outer catch turns into
                    // false.
                    logRecord_List = (List<Record>)new_LOG; /////Cast the property object to a list of record
                }
                else
                {
                    MessageBox.Show("Get New Glog Fail", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (logRecord_List.Count > 0)
                {
                    if (logRecord_List.Count > 0)
                    {
                        ProBar.Visible = true;
                        // Max is one more than the record count, so with 250 records the bar
                        // reaches 250 of 251 after the last increment.
                        ProBar.Max = logRecord_List.Count + 1;
                        ProBar.Start();
                    }
                    //Get Data of these current logs
                    foreach (Record enrollLog in logRecord_List)
                    {
                        // DoEvents lets the UI repaint and lets the user close the progress bar
                        // while records are still being processed.
                        Application.DoEvents();
                        ProBar.Increment();
                        ProBar.SubTaskLabel.Refresh();
                        ProBar.MainTaskLabel.Refresh();

                        // Closing the bar stops the loop, and the method still returns true even
                        // though later records were not inserted.
                        if (ProBar.Close)
                        {
                            break;
                        }



                        // Every value is passed as text, and the clock is formatted as yyyy-MM-dd
                        // HH:mm:ss; DataInsertInLogTable parses it back with Convert.ToDateTime.
                        DataInsertInLogTable(DeviceId.ToString(), enrollLog.DIN.ToString(), enrollLog.Clock.ToString("yyyy-MM-dd HH:mm:ss").ToString(), enrollLog.Verify.ToString(), enrollLog.Action.ToString());


                    }
                }
                else
                {
                    // An empty download, whether from a failed read or a device with no records,
                    // hides the bar and returns false.
                    ProBar.Stop();
                    ProBar.Visible = false;
                    return false;
                }

                ProBar.Stop();
                ProBar.Visible = false;
                return true;
            }
            catch (Exception ex)
            {

                // Any exception, including one from a database call that is not caught further
                // down, ends the download with false and logs nothing.
                return false;
            }


        }
        /// <summary>
        /// log data to be inserted in the local database
        /// </summary>
        /// <param name="DeviceId">Device Id</param>
        /// <param name="EnrollNo">Attendance EnrollNumber</param>
        /// <param name="EnrollDuty">Attendance Data and time</param>
        /// <param name="VerifyMode">Attendance Verify mode</param>
        /// <param name="InoutMode">Attendance Inout mode</param>
        /// <returns></returns>
        private bool DataInsertInLogTable(string DeviceId, string EnrollNo, string EnrollDuty, string VerifyMode, string InoutMode)
        {
            // Returns true only after an insert succeeds. It rejects blank enroll numbers and
            // those below 1, and skips a row when EnrollNo and EnrollTime already match an
            // existing row.
            StringBuilder sql = new StringBuilder();




            try
            {
                // For example, "0" or "-3" is rejected before any query runs.
                if (EnrollNo.Trim().Length == 0) return false;
                if (Conversion.ToInt32(EnrollNo.Trim()) < 1) return false;
                ///check if the same log is already exists
                try
                {
                    sql.Length = 0;
                    sql.AppendFormat(" SELECT * FROM tblAttendanceLog WHERE EnrollNo = {0} AND EnrollTime = '{1}' ", EnrollNo, Convert.ToDateTime(EnrollDuty).ToString("yyyy-MM-dd HH:mm:ss"));
                    DataTable _dt = Globals.Connection.ExecuteDataTable(sql.ToString()); ;
                    // A matching row means the record was downloaded before; returning false here
                    // also keeps _DownloadRecord from counting it.
                    if (_dt.Rows.Count > 0) return false;
                }
                catch (Exception ex)
                {
                    // If the duplicate check itself throws, the error is only logged and the
                    // method goes on to the insert, so a duplicate can be written.
                    LogTrace.WriteErrorLog("Download Log Insert :: " + ex.Message);
                }

            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog("Attendance log Enroll and Time Searching...: " + ex.Message);
            }
            try
            {
                sql.Length = 0;
                // EnrollTime keeps the full timestamp, EnrollDate keeps only the yyyy-MM-dd part,
                // and EnrollDate_bs holds the same day converted by DateConvertor.GetNepaliDate.
                sql.AppendFormat(String.Format(@" 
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
                    ) ", DeviceId, EnrollNo, Convert.ToDateTime(EnrollDuty).ToString("yyyy-MM-dd HH:mm:ss"), VerifyMode, InoutMode,Convert.ToDateTime(EnrollDuty).ToString("yyyy-MM-dd"), DateConvertor.GetNepaliDate(Convert.ToDateTime(EnrollDuty))));
                // The affected-row count is not checked; only an exception makes the insert count
                // as failed.
                int _rowAffected = Globals.Connection.ExecuteNonQuery(sql.ToString());
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog("Download Log Insert :: " + ex.Message);
                return false;
            }
            _DownloadRecord++;
            return true;
        }
        /// <summary>
        /// Writes the AttRecords property with the value 1L while EnRegMode is 1. It returns true
        /// only when that write succeeds, because the result of the EnRegMode write is overwritten.
        /// </summary>
        public bool Clear_Att_log()
        {
            object deviceProperty_Param = new object(); //params for device property.
            object obj = new object();

            obj = 1L;
            try
            {
                bool setPropertyStatus = deviceConnection.SetProperty(DeviceProperty.EnRegMode, deviceProperty_Param, device, obj);
                // A failed write shows a warning and falls through to the final return false.
                setPropertyStatus = deviceConnection.SetProperty(DeviceProperty.AttRecords, deviceProperty_Param, device, obj);
                //Clear device glog that has clear tag
                if (setPropertyStatus)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Clear All Glog Fail", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }


            catch (Exception ex)
            {

                return false;
            }
            finally
            {
                // Runs on every path, including the early returns, so the device leaves EnRegMode
                // 1 even after an exception.
                obj = 0L;
                deviceConnection.SetProperty(DeviceProperty.EnRegMode, deviceProperty_Param, device, obj);
            }
            return false;
        }

        /// <summary>
        /// Sends an eight-byte value made of two copies of the four-byte BitConverter encoding of
        /// the integer 1 to the PowerMngr property. It returns the library's status without showing
        /// any message.
        /// </summary>
        public bool PowerOFF()
        {
            object deviceProperty_Param = new object(); //params for device property.
            object obj = new object();

            byte[] poweroffcmdbyte = BitConverter.GetBytes(1);
            byte[] condcmdfalsebyte = BitConverter.GetBytes(1);
            // The second copy starts at index 4, right after the first one's four bytes.
            byte[] downUpByteArray = new byte[poweroffcmdbyte.Length + condcmdfalsebyte.Length];
            Array.Copy(poweroffcmdbyte, 0, downUpByteArray, 0, poweroffcmdbyte.Length);
            Array.Copy(condcmdfalsebyte, 0, downUpByteArray, poweroffcmdbyte.Length, condcmdfalsebyte.Length);
            obj = downUpByteArray;
            bool setPropertyStatus = deviceConnection.SetProperty(DeviceProperty.PowerMngr, deviceProperty_Param, device, obj);

            return setPropertyStatus;
        }
        /// <summary>
        /// The operation is always refused: a warning is shown and false is returned.
        /// </summary>
        public bool Clear_Admin_log()
        {
            MessageBox.Show("Not support", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }


        /// <summary>
        /// Reads every enrolled user with EnRegMode set to 1. For each user it fetches one
        /// fingerprint as hex and stores the user through inSertDeviceBackup. Any exception stops
        /// the whole loop, logs the error and returns false.
        /// </summary>
        public bool DeviceDataBackup()
        {
            Cursor = Cursors.Hand;
            object deviceProperty_Param = new object(); //params for device property.
            object obj = new object();
            obj = 1L;
            string strEmpIamge = "";
            try
            {
                bool setPropertyStatus = deviceConnection.SetProperty(DeviceProperty.EnRegMode, deviceProperty_Param, device, obj);
                deviceProperty_Param = 0UL;
                // The 0UL parameter goes with the Enrolls read, and obj receives the user list
                // through ref.
                setPropertyStatus = deviceConnection.GetProperty(DeviceProperty.Enrolls, deviceProperty_Param, ref device, ref obj);
                if (!setPropertyStatus)
                {
                    // This early return skips the cursor reset below, though the finally still
                    // restores EnRegMode.
                    return false;
                }

                int temp_max = 1;
                List<User> _UserList = new List<User>();
                _UserList = (List<User>)obj;
                foreach (User _objUesr in _UserList)
                {
                    // Only the first enroll is used; a user with no enrolls throws, which aborts
                    // the whole backup through the catch.
                    Enroll denroll = _objUesr.Enrolls[0];
                    User usr = _objUesr;
                    obj = 1L;
                    strEmpIamge = "";
                    denroll.Fingerprint = new byte[498];

                    deviceProperty_Param = UserEnrollCommand.AllEnroll;
                    // Bits 0 through 9 of EnrollType are tested. The request inside does not
                    // depend on point, so the same fetch is repeated for each set bit until one
                    // succeeds.
                    for (int point = 0; point < 10; point++)
                    {
                        if (Zd2911Utils.BitCheck((int)denroll.EnrollType, point) != 0)
                        {
                            User umpUser = new User();
                            Enroll newEnroll = new Enroll();
                            umpUser.DIN = usr.DIN;
                            newEnroll.DIN = umpUser.DIN;
                            newEnroll.EnrollType = 0;
                            newEnroll.Fingerprint = new byte[498];
                            umpUser.Enrolls.Add(newEnroll);
                            deviceProperty_Param = UserEnrollCommand.AllEnroll;
                            // A temporary user carrying only the DIN and an empty buffer is sent,
                            // and the library fills its first Enroll.
                            setPropertyStatus = deviceConnection.GetProperty(UserProperty.Enroll, deviceProperty_Param, ref umpUser, ref obj);
                            if (setPropertyStatus)
                            {
                                byte[] fingerprintBytes = umpUser.Enrolls[0].Fingerprint;
                                // The hex string stays empty when no bit is set or every fetch
                                // fails; inSertDeviceBackup then skips the tblDeviceEnrollUsers
                                // row.
                                strEmpIamge = ConvertObject.ConvertByteToHex(fingerprintBytes);
                                break;
                            }
                        }
                    }
                    // The machine id is always "1" and enabled is always "true"; the enroll type
                    // is passed as User_Type.
                    inSertDeviceBackup("1", _objUesr.DIN.ToString(), _objUesr.UserName, strEmpIamge, _objUesr.Privilege.ToString(), denroll.Password,"true",denroll.EnrollType.ToString());

                    temp_max++;
                }
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog("Device Backup :: " + ex.Message);
                Cursor = Cursors.Default;
                return false;
            }
            finally
            {
                obj = 0L;
                deviceConnection.SetProperty(DeviceProperty.EnRegMode, deviceProperty_Param, device, obj);

            }
            Cursor = Cursors.Default;
            MessageBox.Show("Backup Finish!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Finds or creates the Employee row for the enroll number, then, if it has a positive
        /// employeeId and a non-empty template, adds a tblDeviceEnrollUsers row. It returns true
        /// only when that last insert succeeds. Errors from the Employee queries are not caught
        /// here and reach the caller's catch.
        /// </summary>
        private bool inSertDeviceBackup(string MachineId,
                                       string _enrollNo, string _name,
                                       string _enrollData, string _machinePrivilege, string _password, string _enabled, string User_Type)
        {

            StringBuilder sql = new StringBuilder();
            string _empID = "";
            sql.Length = 0;
            sql.AppendFormat(" SELECT employeeId FROM Employee WHERE EnrollNo = '{0}' ", _enrollNo);
            DataTable _dt = Globals.Connection.ExecuteDataTable(sql.ToString());
            if (_dt.Rows.Count > 0)
            {

                _empID = _dt.Rows[0]["employeeId"].ToString();
                sql.Length = 0;
                // Setting EnrollNo to its own value gives the UPDATE a first column, so each
                // optional clause below can start with a comma.
                sql.AppendFormat(" update Employee set EnrollNo = '{0}' ", _enrollNo);
                if (Conversion.ToInt32(_machinePrivilege) >= 0) sql.AppendFormat(", Privilege_id = '{0}' ", _machinePrivilege);
                if (Conversion.ToInt32(_password) >= 0) sql.AppendFormat(", pwd = '{0}' ", (_password ?? "").Replace("'", "''"));
                // "true" in any letter case stores 1 and any other non-blank text stores 0; null
                // or blank leaves Enabled unchanged.
                if (_enabled != null && _enabled.Trim().Length > 0) sql.AppendFormat(", Enabled = '{0}' ", (_enabled.Trim().ToUpper() == "TRUE" ? 1 : 0));
                sql.AppendFormat(" wHERE employeeId = '{0}' ", _empID);
                int _rowaffect = Globals.Connection.ExecuteNonQuery(sql.ToString());
            }
            else
            {
                sql.Length = 0;
                sql.AppendFormat(@" Insert into Employee ( EnrollNo, Employee_Name, Gender, 
                joindate_ad, joindate_bs, Enabled, pwd, Privilege_id, start_time, end_time, status ) ");
                // A blank name falls back to the enroll number. Gender defaults to Male, and the
                // join date is today in both the AD and BS forms.
                sql.AppendFormat(@" values ( '{0}', '{1}', '{2}','{3}', '{4}' ", _enrollNo, (_name.Trim().Length == 0 ? _enrollNo : _name).Replace("'", "''"), "Male", DateTime.Now.ToString("yyyy-MM-dd"), DateConvertor.GetNepaliDate(DateTime.Now));
                // The values follow the column order Enabled, pwd, then Privilege_id; without an
                // enabled value the row is stored as enabled (1).
                if (_enabled != null && _enabled.Trim().Length > 0) sql.AppendFormat(", '{0}', '{1}' ", (_enabled.Trim().ToUpper() == "TRUE" ? 1 : 0), (_password ?? "").Replace("'", "''"));
                else sql.AppendFormat(",1, '{0}' ", (_password ?? "").Replace("'", "''"));
                // A privilege that does not convert to a non-negative number is stored as '0'.
                if (Conversion.ToInt32(_machinePrivilege) >= 0) sql.AppendFormat(", '{0}' ", _machinePrivilege);
                else sql.AppendFormat(", '0' ");
                // New employees always get a 10:00 to 17:00 schedule and status 1.
                sql.AppendFormat(", '10:00:00', '17:00:00', 1 ) ");
                int _rowaffect = Globals.Connection.ExecuteNonQuery(sql.ToString());
                sql.Length = 0;
                // The new employeeId is read back by EnrollNo, because the insert does not return
                // it.
                sql.AppendFormat(" SELECT employeeId FROM Employee WHERE EnrollNo = '{0}' ", _enrollNo);
                _dt = Globals.Connection.ExecuteDataTable(sql.ToString());
                if (_dt.Rows.Count > 0) _empID = _dt.Rows[0]["employeeId"].ToString();
            }
            if (Conversion.ToInt32(_empID) > 0 && _enrollData.Trim().Length > 0)
            {
                //BioEnrollUsers
                sql.Length = 0;
                sql.AppendFormat(@" 
                INSERT INTO tblDeviceEnrollUsers 
              (DeviceId, EnrollNo, employeeId ,uName, FingerIndex, FingerTemplete , UserType ) 
                 values( {0}, '{1}', '{2}', '{3}' ", MachineId, _enrollNo, _empID, _name.Replace("'", "''"));
                // FingerIndex is always written as 15, and the template's single quotes are
                // doubled.
                sql.AppendFormat("\n, {0}, '{1}', '{2}' ) ", 15, _enrollData.Replace("'", "''"),User_Type);
                try
                {
                    int _rowAffected = Globals.Connection.ExecuteNonQuery(sql.ToString());
                    return true;
                }
                catch
                {
                }
            }
            // Reached when there is no employeeId, the template is empty, or the insert threw and
            // the exception was swallowed.
            return false;
        }

        /// <summary>
        /// Pushes every Employee row with status 1 to the device as a user while EnRegMode is 1. If
        /// there are no such rows it returns false before touching the device. The per-user results
        /// are overwritten and never checked, so only an exception makes it return false.
        /// </summary>
        public bool DeviceDataRestore()
        {
            int enrollNo = 0;
            string name = "";
            int machinePrivilege = 0;
            bool enableFlag = false;
            string password = "";
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("  SELECT * FROM Employee where status=1");
            DataTable _dt = Globals.Connection.ExecuteDataTable(sql.ToString());
            if (_dt.Rows.Count < 1) return false;
            sql.Length = 0;
            sql.AppendFormat(" SELECT * FROM tblDeviceEnrollUsers ");
            DataTable _dtFinger = Globals.Connection.ExecuteDataTable(sql.ToString());
            object deviceProperty_Param = new object();
            object obj = new object();
            obj = 1L;
            Cursor = Cursors.Hand;
            try
            {
                bool setPropertyStatus = deviceConnection.SetProperty(DeviceProperty.EnRegMode, deviceProperty_Param, device, obj);
                User userInfo = new User();
                for (int m = 0; m < _dt.Rows.Count; m++)
                {
                    // A non-numeric EnrollNo throws here, which stops the loop and leaves the
                    // remaining employees unsent.
                    enrollNo = Convert.ToInt32(_dt.Rows[m]["EnrollNo"].ToString());
                    name = _dt.Rows[m]["Employee_Name"].ToString();
                    password = _dt.Rows[m]["pwd"].ToString();
                    enableFlag = Conversion.ToBoolean(_dt.Rows[m]["Enabled"].ToString());
                    machinePrivilege = Conversion.ToInt32(_dt.Rows[m]["Privilege_id"].ToString());
                    userInfo = new User();
                    // DIN is unsigned, so a negative enroll number throws when it is converted.
                    userInfo.DIN = Convert.ToUInt32(enrollNo.ToString());
                    // The device name is cut to 12 characters; for example, a 20-character name
                    // keeps only its first 12.
                    userInfo.UserName = name.Length > 12 ? name.Substring(0, 12) : name;
                    userInfo.Privilege = machinePrivilege;
                    userInfo.Enable = enableFlag;
                    deviceProperty_Param = new object();
                    obj = new object();
                    // UserInfo and UserEnroll are both sent with fresh empty parameter and value
                    // objects.
                    setPropertyStatus = deviceConnection.SetProperty(UserProperty.UserInfo, deviceProperty_Param, userInfo, obj);

                    deviceProperty_Param = new object();
                    obj = new object();
                    setPropertyStatus = deviceConnection.SetProperty(UserProperty.UserEnroll, deviceProperty_Param, userInfo, obj);
                }
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog("Device Restore :: " + ex.Message);
                Cursor = Cursors.Default;
                return false;
            }
            finally
            {
                obj = 0L;
                // Restores EnRegMode 0 even when the loop failed.
                deviceConnection.SetProperty(DeviceProperty.EnRegMode, deviceProperty_Param, device, obj);
            }
            Cursor = Cursors.Default;
            MessageBox.Show("Upload Finish!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Follows the usual Form pattern: the designer container is disposed only on an explicit
        /// Dispose, then the base releases the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the form's scaling, name and caption; no controls are created.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "frmCyreTiaDevice";
            this.Text = "frmCyreTiaDevice";
            this.ResumeLayout(false);
        }
    }
}
