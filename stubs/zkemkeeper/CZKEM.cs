// Stand-in for the terminal SDK's COM interop assembly (Interop.zkemkeeper: CZKEM, CZKEMClass and the
// OnAttTransactionEx event), with only the members the program calls. It acts as one terminal at
// 127.0.0.1 whose data live in a text file named by the appSettings key "TerminalFile" (default
// terminal.txt beside the program). One record a line, fields split by tabs, the first field the kind;
// lines of other kinds (e.g. "# comments") are kept as they are:
//   option   NAME VALUE          GetSysOption's values, e.g. ~ZKFPVersion 10, FaceFunOn 1, and
//                                ~SerialNumber, ~ProductCode, CommKey (the key Connect_Net wants);
//                                without a line, ~ZKFPVersion and FaceFunOn answer 10 and 0, as a
//                                fingerprint terminal does
//   user     ENROLL NAME PASSWORD CARD PRIVILEGE ENABLED(1/0) GROUP TIMEZONES VALIDFROM VALIDTO
//   finger   ENROLL INDEX TEMPLATE
//   face     ENROLL INDEX LENGTH TEMPLATE
//   log      ENROLL VERIFY INOUT yyyy-MM-dd HH:mm:ss WORKCODE
//   newlogs  COUNT               logs already given by ReadNewGLogData
//   tz       ID TIMES            grouptz GROUP TZ1 TZ2 TZ3 HOLIDAY VERIFY     unlock COMB G1 G2 G3 G4 G5
// A log line appended while connected with RegEvent raises OnAttTransactionEx (the file is polled).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace zkemkeeper
{
    public delegate void _IZKEMEvents_OnAttTransactionExEventHandler(string EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second, int WorkCode);

    public interface CZKEM
    {
        event _IZKEMEvents_OnAttTransactionExEventHandler OnAttTransactionEx;
        bool SetCommPassword(int CommKey);
        bool Connect_Net(string IPAdd, int Port);
        void Disconnect();
        void GetLastError(ref int dwErrorCode);
        bool GetSerialNumber(int dwMachineNumber, out string dwSerialNumber);
        bool GetProductCode(int dwMachineNumber, out string lpszProductCode);
        bool GetSysOption(int dwMachineNumber, string Option, out string Value);
        bool RegEvent(int dwMachineNumber, int EventMask);
        bool EnableDevice(int dwMachineNumber, bool bFlag);
        bool Beep(int DelayTime);
        bool GetDeviceIP(int dwMachineNumber, ref string IPAddr);
        bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue);
        bool ReadGeneralLogData(int dwMachineNumber);
        bool ReadNewGLogData(int dwMachineNumber);
        bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode, out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode);
        bool GetGeneralLogDataStr(int dwMachineNumber, ref int dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref string TimeStr);
        bool ReadAllUserID(int dwMachineNumber);
        bool ReadAllTemplate(int dwMachineNumber);
        bool GetAllUserInfo(int dwMachineNumber, ref int dwEnrollNumber, ref string Name, ref string Password, ref int Privilege, ref bool Enabled);
        bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled);
        bool SSR_GetUserInfo(int dwMachineNumber, string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled);
        bool GetStrCardNumber(out string ACardNumber);
        bool SetStrCardNumber(string ACardNumber);
        bool GetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, ref string TmpData, ref int TmpLength);
        bool SSR_GetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out string TmpData, out int TmpLength);
        bool GetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref string TmpData, ref int TmpLength);
        bool SetUserInfo(int dwMachineNumber, int dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled);
        bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled);
        bool SSR_EnableUser(int dwMachineNumber, string dwEnrollNumber, bool bFlag);
        bool SetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, string TmpData);
        bool SSR_SetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, string TmpData);
        bool SetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, string TmpData, int TmpLength);
        bool SetUserFace(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref byte TmpData, int TmpLength);
        bool SetTZInfo(int dwMachineNumber, int TZIndex, string TZ);
        bool SSR_SetGroupTZ(int dwMachineNumber, int GroupNo, int Tz1, int Tz2, int Tz3, int HolidayValid, int VerifyStyle);
        bool SetUserGroup(int dwMachineNumber, int dwEnrollNumber, int UserGrp);
        bool SetUserTZStr(int dwMachineNumber, int dwEnrollNumber, string TZs);
        bool SetUserValidDate(int dwMachineNumber, string dwEnrollNumber, int Expires, int ValidCount, string StartDate, string EndDate);
        bool SSR_SetUnLockGroup(int dwMachineNumber, int CombNo, int Group1, int Group2, int Group3, int Group4, int Group5);
        bool RefreshData(int dwMachineNumber);
        bool RestartDevice(int dwMachineNumber);
        bool PowerOffDevice(int dwMachineNumber);
        bool GetDoorState(int dwMachineNumber, ref int State);
        bool ACUnlock(int dwMachineNumber, int Delay);
        bool CloseAlarm(int dwMachineNumber);
        bool ClearGLog(int dwMachineNumber);
        bool ClearAdministrators(int dwMachineNumber);
    }

    public class CZKEMClass : CZKEM
    {
        // error codes as the SDK gives them
        const int Ok = 1, NoData = 0, NotConnected = -1, CannotConnect = -7, BadParameter = 4, Failed = -100;
        // columns of a user line
        const int ColName = 2, ColPassword = 3, ColCard = 4, ColPrivilege = 5, ColEnabled = 6, ColGroup = 7, ColTimeZones = 8, ColValidFrom = 9, ColValidTo = 10, Columns = 11;

        static readonly object fileLock = new object();
        string ip;                        // address while connected
        int commKey, lastError;
        string card, staged;              // card of the current user; card staged by SetStrCardNumber
        List<string[]> rows = new List<string[]>();     // the file as the last call read it
        Queue<string[]> users = new Queue<string[]>(), logs = new Queue<string[]>();
        Timer watch;
        int logsSeen;
        DateTime unlockedUntil;

        public event _IZKEMEvents_OnAttTransactionExEventHandler OnAttTransactionEx;

        static string FilePath
        {
            get
            {
                string name = ConfigurationManager.AppSettings["TerminalFile"];
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(name) ? "terminal.txt" : name);
            }
        }

        static List<string[]> Load()
        {
            lock (fileLock)
            {
                if (!File.Exists(FilePath))
                    return new List<string[]>();
                // Read with write sharing, so that a program writing the file meanwhile is not refused.
                List<string> lines = new List<string>();
                using (StreamReader reader = new StreamReader(new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                        lines.Add(line);
                return lines.Select(line => Pad(line.Split('\t'))).ToList();
            }
        }

        void Save()
        {
            lock (fileLock)
                File.WriteAllLines(FilePath, rows.Select(r => string.Join("\t", r).TrimEnd('\t')).ToArray());
        }

        static string[] Pad(params object[] fields)
        {
            string[] row = Enumerable.Repeat("", Math.Max(Columns, fields.Length)).ToArray();
            for (int i = 0; i < fields.Length; i++)
                row[i] = Convert.ToString(fields[i], CultureInfo.InvariantCulture);
            return row;
        }

        // Reads the file when connected; false with the SDK's error otherwise.
        bool Open()
        {
            if (ip == null)
                return Done(false, NotConnected);
            rows = Load();
            return true;
        }

        bool Done(bool ok, int error = Failed)
        {
            lastError = ok ? Ok : error;
            return ok;
        }

        // Saves the file when the change succeeded.
        bool Saved(bool ok)
        {
            if (ok)
                Save();
            return Done(ok);
        }

        string[] Find(string kind, string key, string key2 = null)
        {
            return rows.FirstOrDefault(r => r[0] == kind && r[1] == key && (key2 == null || r[2] == key2));
        }

        IEnumerable<string[]> All(string kind)
        {
            return rows.Where(r => r[0] == kind);
        }

        // Replaces the line of the same kind and first `keys` fields, or adds it.
        void Put(int keys, params object[] fields)
        {
            string[] row = Pad(fields);
            int at = rows.FindIndex(r => Enumerable.Range(0, keys + 1).All(k => r[k] == row[k]));
            if (at < 0)
                rows.Add(row);
            else
                rows[at] = row;
        }

        static int Int(string[] row, int column)
        {
            int value;
            return row != null && int.TryParse(row[column], out value) ? value : 0;
        }

        static bool Time(string[] row, out DateTime time)
        {
            return DateTime.TryParse(row[4], CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }

        // What a fingerprint terminal reports for options the file does not set.
        static readonly Dictionary<string, string> Defaults = new Dictionary<string, string> { { "~ZKFPVersion", "10" }, { "FaceFunOn", "0" } };

        // An option's value: null when not connected, "" when neither the file nor Defaults has one.
        string Option(string name)
        {
            if (!Open())
                return null;
            string[] row = Find("option", name) ?? (Defaults.ContainsKey(name) ? Pad("option", name, Defaults[name]) : null);
            Done(row != null);
            return row == null ? "" : row[2];
        }

        // Changes a user the terminal has; fails for an unknown one.
        bool ChangeUser(string enroll, Action<string[]> change)
        {
            if (!Open())
                return false;
            string[] user = Find("user", enroll);
            if (user != null)
                change(user);
            return Saved(user != null);
        }

        bool Connected()
        {
            return Done(ip != null, NotConnected);
        }

        public bool SetCommPassword(int CommKey)
        {
            commKey = CommKey;
            return true;
        }

        // Only 127.0.0.1 answers, and only to the comm key of its "CommKey" option (0 if none).
        public bool Connect_Net(string IPAdd, int Port)
        {
            string[] key = Load().FirstOrDefault(r => r[0] == "option" && r[1] == "CommKey");
            // Port is never looked at here, whereas the SDK opens a network connection to IPAdd on
            // that port.
            ip = IPAdd != null && IPAdd.Trim() == "127.0.0.1" && Int(key, 2) == commKey ? IPAdd.Trim() : null;
            return Done(ip != null, CannotConnect);
        }

        public void Disconnect()
        {
            ip = null;
            if (watch != null)
                watch.Dispose();
            watch = null;
            users.Clear();
            logs.Clear();
        }

        public void GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = lastError;
        }

        public bool GetSerialNumber(int dwMachineNumber, out string dwSerialNumber)
        {
            dwSerialNumber = Option("~SerialNumber") ?? "";
            return lastError == Ok;
        }

        public bool GetProductCode(int dwMachineNumber, out string lpszProductCode)
        {
            lpszProductCode = Option("~ProductCode") ?? "";
            return lastError == Ok;
        }

        public bool GetSysOption(int dwMachineNumber, string Option, out string Value)
        {
            Value = this.Option(Option);
            return lastError == Ok;
        }

        // Watches the file for appended attendance records while connected.
        public bool RegEvent(int dwMachineNumber, int EventMask)
        {
            if (!Open())
                return false;
            logsSeen = All("log").Count();
            if (watch == null)
                watch = new Timer(Poll, null, 500, Timeout.Infinite);
            return true;
        }

        // Raises OnAttTransactionEx for each log line added since the last look, then looks again.
        void Poll(object state)
        {
            List<string[]> found;
            try { found = Load().Where(r => r[0] == "log").ToList(); }
            catch (IOException) { found = null; }
            if (found != null && ip != null)
            {
                List<string[]> fresh = found.Skip(logsSeen).ToList();
                logsSeen = found.Count;
                foreach (string[] log in fresh)
                {
                    DateTime time;
                    _IZKEMEvents_OnAttTransactionExEventHandler handler = OnAttTransactionEx;
                    if (handler != null && Time(log, out time))
                        handler(log[1], 0, Int(log, 3), Int(log, 2), time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, Int(log, 5));
                }
            }
            Timer timer = watch;
            if (timer != null)
                try { timer.Change(500, Timeout.Infinite); } catch (ObjectDisposedException) { }
        }

        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            // bFlag is ignored and nothing is locked or unlocked, whereas the SDK turns the
            // terminal's keypad and readers off with false and back on with true.
            return Connected();
        }

        public bool Beep(int DelayTime)
        {
            // No sound is made; only the connection is checked, whereas the SDK makes the terminal
            // beep.
            return Connected();
        }

        public bool GetDeviceIP(int dwMachineNumber, ref string IPAddr)
        {
            if (ip != null)
                IPAddr = ip;
            return Connected();
        }

        public bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue)
        {
            if (!Open())
                return false;
            IEnumerable<string[]> all = All("user");
            switch (dwStatus)
            {
                case 1: dwValue = all.Count(u => Int(u, ColPrivilege) != 0); break;
                case 2: dwValue = all.Count(); break;
                case 3: dwValue = All("finger").Count(); break;
                case 4: dwValue = all.Count(u => u[ColPassword] != ""); break;
                case 6: dwValue = All("log").Count(); break;
                case 21: dwValue = All("face").Count(); break;
                // Only codes 1, 2, 3, 4, 6 and 21 are answered here, and any other fails with
                // BadParameter (4), whereas the SDK also answers further codes, such as the
                // capacities for users, fingerprints and records.
                default: return Done(false, BadParameter);
            }
            return Done(true);
        }

        bool ReadLogs(bool onlyNew)
        {
            if (!Open())
                return false;
            List<string[]> all = All("log").ToList();
            int from = onlyNew ? Math.Min(Int(All("newlogs").FirstOrDefault(), 1), all.Count) : 0;
            logs = new Queue<string[]>(all.Skip(from).Where(r => Time(r, out DateTime time)));
            if (onlyNew && from < all.Count)
            {
                Put(0, "newlogs", all.Count);
                Save();
            }
            return Done(logs.Count > 0, NoData);
        }

        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            return ReadLogs(false);
        }

        public bool ReadNewGLogData(int dwMachineNumber)
        {
            return ReadLogs(true);
        }

        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode, out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            string[] log = logs.Count > 0 ? logs.Dequeue() : null;
            DateTime time = DateTime.MinValue;
            if (log != null)
            {
                Time(log, out time);
                dwWorkCode = Int(log, 5);
            }
            dwEnrollNumber = log == null ? "" : log[1];
            dwVerifyMode = Int(log, 2);
            dwInOutMode = Int(log, 3);
            dwYear = time.Year; dwMonth = time.Month; dwDay = time.Day;
            dwHour = time.Hour; dwMinute = time.Minute; dwSecond = time.Second;
            return Done(log != null, NoData);
        }

        public bool GetGeneralLogDataStr(int dwMachineNumber, ref int dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref string TimeStr)
        {
            string enroll;
            int year, month, day, hour, minute, second, workCode = 0;
            if (!SSR_GetGeneralLogData(dwMachineNumber, out enroll, out dwVerifyMode, out dwInOutMode, out year, out month, out day, out hour, out minute, out second, ref workCode))
                return false;
            int.TryParse(enroll, out dwEnrollNumber);
            TimeStr = new DateTime(year, month, day, hour, minute, second).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return true;
        }

        public bool ReadAllUserID(int dwMachineNumber)
        {
            if (!Open())
                return false;
            users = new Queue<string[]>(All("user"));
            return Done(true);
        }

        public bool ReadAllTemplate(int dwMachineNumber)
        {
            // Nothing is read ahead: SSR_GetUserTmpStr looks in the file on each call, whereas the
            // SDK loads the templates into its buffer here for the Get calls that follow.
            return Connected();
        }

        public bool GetAllUserInfo(int dwMachineNumber, ref int dwEnrollNumber, ref string Name, ref string Password, ref int Privilege, ref bool Enabled)
        {
            string enroll;
            if (!SSR_GetAllUserInfo(dwMachineNumber, out enroll, out Name, out Password, out Privilege, out Enabled))
                return false;
            int.TryParse(enroll, out dwEnrollNumber);
            return true;
        }

        public bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
        {
            return User(users.Count > 0 ? users.Dequeue() : null, out dwEnrollNumber, out Name, out Password, out Privilege, out Enabled);
        }

        public bool SSR_GetUserInfo(int dwMachineNumber, string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
        {
            string enroll;
            return User(Open() ? Find("user", dwEnrollNumber) : null, out enroll, out Name, out Password, out Privilege, out Enabled);
        }

        // Gives a user's fields and makes it the current user, whose card GetStrCardNumber gives.
        bool User(string[] user, out string enroll, out string name, out string password, out int privilege, out bool enabled)
        {
            enroll = user == null ? "" : user[1];
            name = user == null ? "" : user[ColName];
            password = user == null ? "" : user[ColPassword];
            privilege = Int(user, ColPrivilege);
            enabled = user != null && user[ColEnabled] == "1";
            card = user == null ? null : user[ColCard];
            return Done(user != null, ip == null ? NotConnected : NoData);
        }

        public bool GetStrCardNumber(out string ACardNumber)
        {
            ACardNumber = card ?? "";
            return Done(card != null, NoData);
        }

        public bool SetStrCardNumber(string ACardNumber)
        {
            staged = ACardNumber;
            return Done(true);
        }

        public bool GetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, ref string TmpData, ref int TmpLength)
        {
            return SSR_GetUserTmpStr(dwMachineNumber, dwEnrollNumber.ToString(), dwFingerIndex, out TmpData, out TmpLength);
        }

        public bool SSR_GetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out string TmpData, out int TmpLength)
        {
            string[] finger = Open() ? Find("finger", dwEnrollNumber, dwFingerIndex.ToString()) : null;
            TmpData = finger == null ? "" : finger[3];
            TmpLength = TmpData.Length;
            return Done(finger != null, ip == null ? NotConnected : NoData);
        }

        public bool GetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref string TmpData, ref int TmpLength)
        {
            string[] face = Open() ? Find("face", dwEnrollNumber, dwFaceIndex.ToString()) : null;
            TmpData = face == null ? "" : face[4];
            TmpLength = Int(face, 3);
            return Done(face != null, ip == null ? NotConnected : NoData);
        }

        public bool SetUserInfo(int dwMachineNumber, int dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
        {
            return SSR_SetUserInfo(dwMachineNumber, dwEnrollNumber.ToString(), Name, Password, Privilege, Enabled);
        }

        // Writes the user, with the card staged by SetStrCardNumber if any (else the user keeps its card).
        public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
        {
            if (!Open())
                return false;
            string[] user = Find("user", dwEnrollNumber) ?? Pad("user", dwEnrollNumber);
            user[ColName] = Name ?? "";
            user[ColPassword] = Password ?? "";
            user[ColPrivilege] = Privilege.ToString();
            user[ColEnabled] = Enabled ? "1" : "0";
            if (staged != null)
                user[ColCard] = staged;
            staged = null;
            Put(1, user);
            return Saved(true);
        }

        public bool SSR_EnableUser(int dwMachineNumber, string dwEnrollNumber, bool bFlag)
        {
            return ChangeUser(dwEnrollNumber, user => user[ColEnabled] = bFlag ? "1" : "0");
        }

        public bool SetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, string TmpData)
        {
            return SSR_SetUserTmpStr(dwMachineNumber, dwEnrollNumber.ToString(), dwFingerIndex, TmpData);
        }

        public bool SSR_SetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, string TmpData)
        {
            if (!Open())
                return false;
            bool known = Find("user", dwEnrollNumber) != null;
            if (known)
                Put(2, "finger", dwEnrollNumber, dwFingerIndex, TmpData);
            return Saved(known);
        }

        public bool SetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, string TmpData, int TmpLength)
        {
            if (!Open())
                return false;
            bool known = Find("user", dwEnrollNumber) != null;
            if (known)
                Put(2, "face", dwEnrollNumber, dwFaceIndex, TmpLength, TmpData);
            return Saved(known);
        }

        // Takes the face's bytes from the first one on, as the SDK does; the file keeps them in Base64.
        public unsafe bool SetUserFace(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref byte TmpData, int TmpLength)
        {
            byte[] data = new byte[TmpLength];
            fixed (byte* first = &TmpData)
                Marshal.Copy((IntPtr)first, data, 0, TmpLength);
            return SetUserFaceStr(dwMachineNumber, dwEnrollNumber, dwFaceIndex, Convert.ToBase64String(data), TmpLength);
        }

        public bool SetTZInfo(int dwMachineNumber, int TZIndex, string TZ)
        {
            if (!Open())
                return false;
            Put(1, "tz", TZIndex, TZ);
            return Saved(true);
        }

        public bool SSR_SetGroupTZ(int dwMachineNumber, int GroupNo, int Tz1, int Tz2, int Tz3, int HolidayValid, int VerifyStyle)
        {
            if (!Open())
                return false;
            Put(1, "grouptz", GroupNo, Tz1, Tz2, Tz3, HolidayValid, VerifyStyle);
            return Saved(true);
        }

        public bool SetUserGroup(int dwMachineNumber, int dwEnrollNumber, int UserGrp)
        {
            return ChangeUser(dwEnrollNumber.ToString(), user => user[ColGroup] = UserGrp.ToString());
        }

        public bool SetUserTZStr(int dwMachineNumber, int dwEnrollNumber, string TZs)
        {
            return ChangeUser(dwEnrollNumber.ToString(), user => user[ColTimeZones] = TZs);
        }

        // Expires 1 limits the user to StartDate..EndDate; 0 lifts the limit.
        public bool SetUserValidDate(int dwMachineNumber, string dwEnrollNumber, int Expires, int ValidCount, string StartDate, string EndDate)
        {
            return ChangeUser(dwEnrollNumber, user =>
            {
                user[ColValidFrom] = Expires == 0 ? "" : StartDate;
                user[ColValidTo] = Expires == 0 ? "" : EndDate;
            });
        }

        public bool SSR_SetUnLockGroup(int dwMachineNumber, int CombNo, int Group1, int Group2, int Group3, int Group4, int Group5)
        {
            if (!Open())
                return false;
            Put(1, "unlock", CombNo, Group1, Group2, Group3, Group4, Group5);
            return Saved(true);
        }

        public bool RefreshData(int dwMachineNumber)
        {
            // Only the connection is checked, since every Set call here has already saved the
            // file, whereas the SDK has the terminal reload its data after changes.
            return Connected();
        }

        // A restart or power-off ends the connection.
        public bool RestartDevice(int dwMachineNumber)
        {
            if (!Connected())
                return false;
            Disconnect();
            return true;
        }

        public bool PowerOffDevice(int dwMachineNumber)
        {
            return RestartDevice(dwMachineNumber);
        }

        // 1 while the door is unlocked by ACUnlock, else 0.
        public bool GetDoorState(int dwMachineNumber, ref int State)
        {
            if (ip != null)
                State = DateTime.Now < unlockedUntil ? 1 : 0;
            return Connected();
        }

        public bool ACUnlock(int dwMachineNumber, int Delay)
        {
            if (ip != null)
                unlockedUntil = DateTime.Now.AddSeconds(Delay);
            return Connected();
        }

        public bool CloseAlarm(int dwMachineNumber)
        {
            // No alarm state is kept, so this only checks the connection, whereas the SDK switches
            // off the terminal's alarm.
            return Connected();
        }

        public bool ClearGLog(int dwMachineNumber)
        {
            if (!Open())
                return false;
            rows.RemoveAll(r => r[0] == "log" || r[0] == "newlogs");
            logsSeen = 0;
            return Saved(true);
        }

        // Makes every user an ordinary user.
        public bool ClearAdministrators(int dwMachineNumber)
        {
            if (!Open())
                return false;
            foreach (string[] user in All("user"))
                user[ColPrivilege] = "0";
            return Saved(true);
        }
    }
}
