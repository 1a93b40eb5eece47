/*
 * Runs the OleDb connection and structure classes against a new Access database for each test,
 * using table definitions written in Access DDL. The constructor only builds the connection string
 * and an OleDbDBConnection for a unique temp folder. Each test creates the tables it needs, runs
 * SQL through ExecuteNonQuery, ExecuteDataTable, ExecuteScalar or Dapper, and checks what comes
 * back, including how failures are reported. Dispose deletes the folder with the database file in
 * it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Dapper;
using ElvaRio.Data;
using ElvaRio.Data.OleDb;
using Xunit;

namespace Attendance.Tests.Data
{
    /// <summary>ElvaRio.Data on the Access stand-in: each test gets a new database file.</summary>
    public class DataTests : IDisposable
    {
        // Statements as ChangeDBStructure.UpdateStructure writes them (Access DDL).
        const string CreateOrganization = @" CREATE TABLE acc_organization_setup (
            organization_id AUTOINCREMENT PRIMARY KEY NOT NULL, organization_name varchar (170) NULL,
            changed_date_ad date, valid_till_date datetime NULL, DateFormat bit, photo OLEObject,
            fiscalId Number NULL, is_AutoBackup BIT NOT NULL DEFAULT 0, Backup_location [VARCHAR](200) NULL ) ";
        const string CreateRole = @"
                CREATE TABLE role_master 
                    (
                        role_id AUTOINCREMENT PRIMARY KEY NOT NULL,
                        role_name varchar(15),
                        is_deleted Number NULL, 
                        Status Bit,
                        updated_datetime datetime NULL 
                        )";
        /// <summary>
        /// An INSERT ... SELECT with no FROM and a True literal; the test expects it to add exactly
        /// one row.
        /// </summary>
        const string SeedRole = " INSERT INTO role_master (role_name, Status ) SELECT 'Administrator',True \r\n";
        const string CreateMember = @" CREATE TABLE member ( member_id AUTOINCREMENT PRIMARY KEY NOT NULL,
            member_name varchar(100), EnrollNo  int, status Bit DEFAULT 1 ) ";
        /// <summary>
        /// EnrollTime holds date and time and EnrollDate only the date; the queries below match on
        /// each separately.
        /// </summary>
        const string CreateLog = " CREATE TABLE tblAttendanceLog \n ( \n ID AUTOINCREMENT PRIMARY KEY NOT NULL \n , DeviceId int \n , EnrollNo int \n , EnrollTime datetime NULL  \n , EnrollDate date  \n )  ";
        const string CreateRenew = @" CREATE TABLE member_renew_details ( id AUTOINCREMENT PRIMARY KEY NOT NULL,
            member_id int  REFERENCES member(member_id), date_to_ad date ) ";

        /// <summary>
        /// One connection object serves every step of a single test.
        /// </summary>
        readonly DBConnectionBase _db;
        /// <summary>
        /// Kept so the structure object can be given the same database file as _db.
        /// </summary>
        readonly string _connectionString;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-data-" + Guid.NewGuid().ToString("N"));

        public DataTests()
        {
            Directory.CreateDirectory(_dir);
            _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(_dir, "myDB.mdb");
            _db = new OleDbDBConnection(_connectionString);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void Structure_sees_tables_and_columns_that_the_DDL_creates_and_adds()
        {
            // The structure object receives the connection string rather than _db, yet it is
            // expected to see tables created through _db.
            DBStructureBase structure = new OleDbStructure(new OleDbKeywords(), _connectionString);
            Assert.True(_db.Open());
            Assert.False(structure.DoesTableExists("acc_organization_setup"));

            // A CREATE TABLE reports zero affected rows, which differs from the -1 that marks a
            // failed statement.
            Assert.Equal(0, _db.ExecuteNonQuery(CreateOrganization));
            Assert.True(structure.DoesTableExists("acc_organization_setup"));
            Assert.True(structure.DoesColumnExists("acc_organization_setup", "Backup_location"));
            Assert.False(structure.DoesColumnExists("acc_organization_setup", "sms_url"));

            // AddColumn returns true when it adds the column; the repeat call below returns false
            // once sms_url exists.
            Assert.True(structure.AddColumn("acc_organization_setup", "sms_url", "VARCHAR", 200, 0, 0));
            _db.ExecuteNonQuery("  alter table acc_organization_setup add column  expire_email bit ");
            // Column lookup here ignores case: sms_url was added and SMS_URL is found.
            Assert.True(structure.DoesColumnExists("acc_organization_setup", "SMS_URL"));
            Assert.True(structure.DoesColumnExists("acc_organization_setup", "expire_email"));
            Assert.False(structure.AddColumn("acc_organization_setup", "sms_url", "VARCHAR", 200, 0, 0));

            _db.ExecuteNonQuery(CreateRole);
            // role_id starts at 1, and the Bit column reads back as the bool true.
            Assert.Equal(1, _db.ExecuteNonQuery(SeedRole));
            DataRow role = _db.ExecuteDataTable("SELECT * FROM role_master").Rows[0];
            Assert.Equal(1, Convert.ToInt32(role["role_id"]));
            Assert.Equal(true, role["Status"]);
        }

        [Fact]
        public void Access_concatenation_date_literals_DateDiff_and_Now_run()
        {
            _db.ExecuteNonQuery(CreateMember);
            _db.ExecuteNonQuery(CreateLog);
            _db.ExecuteNonQuery(CreateRenew);
            // The ampersand inside the quoted name is literal text, while the & outside quotes in
            // the query below joins strings.
            _db.ExecuteNonQuery("INSERT INTO member (member_name, EnrollNo, status) VALUES ('Ram & Sita', 7, True)");
            _db.ExecuteNonQuery("INSERT INTO member (member_name, EnrollNo, status) VALUES ('Hari', 8, False)");

            // 007 DbAppSetting: only active members, the name joined with '&'.
            DataTable members = _db.ExecuteDataTable(" SELECT member_id, EnrollNo, member_name & ' [' & EnrollNo & ']' as member_name from member Where 1=1 and Status = true  Order by EnrollNo ");
            // Hari has status False and is dropped; Single also checks that exactly one row
            // remains.
            Assert.Equal("Ram & Sita [7]", members.Rows.Cast<DataRow>().Single()["member_name"]);

            // Written with '...' text as CDevice does, read back with #...# literals, whose
            // month/day order is Access's: US first, day first where the month is out of range.
            _db.ExecuteNonQuery("INSERT INTO tblAttendanceLog (DeviceId, EnrollNo, EnrollTime, EnrollDate) VALUES (1, 7, '2024-01-31 08:05:00', '2024-01-31')");
            _db.ExecuteNonQuery("INSERT INTO tblAttendanceLog (DeviceId, EnrollNo, EnrollTime, EnrollDate) VALUES (1, 7, '2024-02-01 08:00:00', '2024-02-01')");
            Assert.Equal(1, _db.ExecuteDataTable("SELECT * FROM tblAttendanceLog AL where 1=1 \n and AL.EnrollDate BETWEEN #2024-01-01# AND #2024-01-31# ").Rows.Count);
            Assert.Equal(1, _db.ExecuteDataTable("SELECT * FROM tblAttendanceLog WHERE EnrollNo = 7 AND EnrollTime = #2024-01-31 08:05:00# ").Rows.Count);
            // #01/31/2024# reads as 31 January. 13 cannot be a month, so #13/02/2024# reads as 13
            // February, and both rows fall in that range.
            Assert.Equal(2, _db.ExecuteDataTable("SELECT * FROM tblAttendanceLog WHERE EnrollDate between #01/31/2024# and #13/02/2024#").Rows.Count);
            // Text written into a datetime column comes back as a DateTime value; the test expects
            // the first row returned to be the 31 January entry.
            Assert.Equal(new DateTime(2024, 1, 31, 8, 5, 0), _db.ExecuteDataTable("SELECT EnrollTime FROM tblAttendanceLog").Rows[0][0]);
            // A join repeats a member's key once per log row (CRawLogReport).
            Assert.Equal(3, _db.ExecuteDataTable("select e.member_id, L.ID from ( member e left join tblAttendanceLog as l on l.EnrollNo = e.EnrollNo )").Rows.Count);

            // FrmMain.MenusAndReminders (expiry reminders): days left until date_to_ad.
            _db.ExecuteNonQuery(string.Format("INSERT INTO member_renew_details (member_id, date_to_ad) VALUES (1, '{0:yyyy-MM-dd}')", DateTime.Today.AddDays(5)));
            // The "d" interval counts day boundaries, so a date five days ahead gives 5 whatever
            // the time of day now() returns; the result is expected as a long.
            Assert.Equal(5L, _db.ExecuteScalar("select DateDiff(\"d\", now(), date_to_ad) as days from member_renew_details"));

            // GetServerDateTime parses what SELECT Now() gives.
            DateTime now = DateTime.Parse(_db.ExecuteScalar("SELECT Now()").ToString());
            // A one-minute window on each side allows for the gap between the query and reading
            // the local clock.
            Assert.InRange(now, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ExecuteScalar_on_an_empty_table_gives_null()
        {
            _db.ExecuteNonQuery(CreateOrganization);
            object count = _db.ExecuteScalar("SELECT  max(organization_id) from acc_organization_setup");
            // MAX over no rows gives NULL, which ExecuteScalar hands back as null, and
            // Convert.ToInt32 turns that null into 0.
            Assert.Null(count);
            Assert.Equal(0, Convert.ToInt32(count));
            // A query that matches no row also gives null.
            Assert.Null(_db.ExecuteScalar(" SELECT  1 FROM acc_organization_setup Where organization_name = 'x' "));
            // QueryBuilder's next key: the maximum plus one, 1 for an empty table.
            Assert.Equal(1, Convert.ToInt32(_db.ExecuteScalar(string.Format("SELECT ({0}) + 1 FROM acc_organization_setup",
                _db.DBFunctions.IsNull(" MAX(organization_id)", "0")))));
        }

        /// <summary>
        /// Property names match the log table's columns, so Dapper maps EnrollNo and EnrollTime and
        /// ignores the other columns SELECT * returns.
        /// </summary>
        public class AttendanceLog
        {
            public int EnrollNo { get; set; }
            public DateTime EnrollTime { get; set; }
        }

        [Fact]
        public void Dapper_queries_run_on_Connection_with_parameters()
        {
            _db.ExecuteNonQuery(CreateLog);
            // Dapper's extension methods work on the IDbConnection exposed here and open it when
            // it is closed; the using block disposes it at the end.
            using (IDbConnection connection = _db.Connection)
            {
                // Here the dates are bound as typed parameters, unlike the quoted text literals
                // the other tests use.
                connection.Execute("INSERT INTO tblAttendanceLog (EnrollNo, EnrollTime, EnrollDate) VALUES (@EnrollNo, @EnrollTime, @EnrollDate)",
                    new { EnrollNo = 7, EnrollTime = new DateTime(2024, 3, 1, 9, 30, 0), EnrollDate = new DateTime(2024, 3, 1) });
                // The local is named EnrollNo so the anonymous object's member, and so the
                // parameter, carries that name; its value is text compared against an int column.
                string EnrollNo = "7";
                // Both ends of the date range are the same day, so only rows dated 1 March 2024
                // qualify, and Single below expects exactly that one row with its time intact.
                var logs = connection.Query<AttendanceLog>(" SELECT *  FROM tblAttendanceLog L Where 1=1 AND L.EnrollDate >= '2024-03-01' AND L.EnrollDate<='2024-03-01' \n and EnrollNo = @EnrollNo  ORDER BY EnrollTime", new { EnrollNo }).ToList();
                Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 0), Assert.Single(logs).EnrollTime);
            }
        }

        [Fact]
        public void A_bad_statement_is_logged_and_answered_with_null_or_minus_one()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            // Failures come back as values rather than exceptions: null from ExecuteDataTable and
            // ExecuteScalar, and -1 from ExecuteNonQuery.
            Assert.Null(_db.ExecuteDataTable("SELECT * FROM no_such_table"));
            Assert.Null(_db.ExecuteScalar("SELECT 1 FROM no_such_table"));
            Assert.Equal(-1, _db.ExecuteNonQuery("UPDATE no_such_table SET x = 1"));
            // The failed statement's text is written to ErrorLog.txt in the application base
            // directory.
            Assert.Contains("UPDATE no_such_table SET x = 1", File.ReadAllText(log));
            // A database path in a folder that does not exist makes Open return false instead of
            // throwing.
            Assert.False(new OleDbDBConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=/no/such/dir/x.mdb").Open());
        }
    }
}
