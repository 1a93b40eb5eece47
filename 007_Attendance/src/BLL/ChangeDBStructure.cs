/*
 * Brings an OleDb database up to the schema the attendance and membership program expects, and can
 * be run against an empty database or an older one. The constructor builds a structure helper, and
 * UpdateStructure then walks one table at a time. If a table is missing, it runs a CREATE TABLE
 * and sometimes seeds default rows; if the table exists, it adds any missing columns one by one.
 * Existence checks go through the helper, while CREATE, INSERT and ALTER statements run on
 * Globals.Connection, so both must reach the same database. Blocks run in dependency order, so
 * each table named in a REFERENCES clause exists before the table that points at it.
 */
using ElvaRio.Core;
using ElvaRio.Data;
using ElvaRio.Data.OleDb;
using ElvaRio.NepaliDate;
using System;
using System.Data.OleDb;
using System.Linq;
using System.Text;

namespace Attendance.BLL
{
    public class ChangeDBStructure
    {
        /// <summary>
        /// Structure helper used for every DoesTableExists, DoesColumnExists and AddColumn call; it
        /// is only set in the constructor, so UpdateStructure depends on the constructor having
        /// run.
        /// </summary>
        DBStructureBase _dbStruct = null;
        // The default Device row's address: App.config "DefaultDeviceIp", else the code's own.
        static readonly string DefaultDeviceIp = System.Configuration.ConfigurationManager.AppSettings["DefaultDeviceIp"] ?? "192.168.1.201";
        public static string _IptServerDate = string.Empty;

        System.Text.StringBuilder Sql = new System.Text.StringBuilder();

        /// <summary>
        /// Binds the structure helper to GlobalResources.ConnectionString with the OleDb keyword
        /// set; nothing is read or changed in the database until UpdateStructure is called.
        /// </summary>
        public ChangeDBStructure()
        {
            _dbStruct = new OleDbStructure(new OleDbKeywords(), GlobalResources.ConnectionString);
        }

        /// <summary>
        /// Each block acts only on what is absent, so a second run finds every table and column
        /// present and changes nothing, except that an empty Device table is seeded again. Seed
        /// rows for other tables are inserted only right after their CREATE, so rerunning never
        /// duplicates them. Missing columns are added only when a table already existed; a fresh
        /// CREATE already lists them. Affected-row counts are stored but never checked, and any
        /// exception from ExecuteNonQuery other than in the fiscal year seed propagates and stops
        /// the rest of the upgrade.
        /// </summary>
        public void UpdateStructure()
        {
            // One builder is reused for every statement; each block sets Length to 0 first, or the
            // previous statement's text would be sent ahead of the new one.
            StringBuilder Sb = new StringBuilder();
            // Receives ExecuteNonQuery's row counts; no decision in this method reads it.
            int Result = 0;

            // A fresh organization table gets every column at once, including is_AutoBackup as NOT
            // NULL DEFAULT 0; older tables get the same columns through the else branch.
            if (!_dbStruct.DoesTableExists("acc_organization_setup"))
            {
                Sb.Length = 0;
                // AppendFormat is called with no arguments, so the text still goes through format
                // parsing: any literal brace added to these SQL strings must be doubled or the
                // call throws a FormatException.
                Sb.AppendFormat(" \r\n                    CREATE TABLE acc_organization_setup ( \r\n                        organization_id AUTOINCREMENT PRIMARY KEY NOT NULL,  \r\n                        organization_name varchar (170) NULL,\r\n                        org_registration_no varchar (170) NULL,\r\n                        org_registration_key varchar (170) NULL,\r\n                        process_key varchar (170) NULL,\r\n                        address varchar(150) NULL, \r\n                        mailing_address varchar(50) NULL, \r\n                        phone_no varchar (50) NULL, \r\n                        software_operator varchar (50) NULL,\r\n                        supplier_name varchar (50) NULL,\r\n                        supplier_address varchar (50) NULL,\r\n                        supplier_email varchar (50) NULL,\r\n                        supplier_phone varchar (50) NULL,\r\n                        supplier_officer varchar (50) NULL,\r\n                        changed_date_bs varchar (15) NULL,\r\n                        changed_date_ad date,\r\n                        valid_till_date datetime NULL,  \r\n                        fiscal_year varchar(15) NULL,  \r\n                Device_Auto_Connect bit,  \r\n                Real_Time_Events bit , \r\n                        DateFormat bit, \r\n                        photo OLEObject ,  \r\n                        PAN_NO varchar(200) ,\r\n                        Auto_Logon varchar(2) NULL , \r\n                        is_deleted int NULL,  \r\n                        updated_datetime datetime NULL, \r\n                    fiscalId Number NULL,  \r\n            sms_url varchar (200) NULL,\r\n            sms_token_key varchar (200) NULL,\r\n            sms_client_code varchar (200) NULL,\r\n            sms_days_parms varchar (200) NULL,\r\nsms_message_format varchar (250) NULL,\r\nemail_message_format varchar (250) NULL,\r\nexpire_sms_notify bit  , \r\nexpire_email_notify bit  , \r\nexpire_email bit  , \r\nperson_photo_path varchar(200) NULL,\r\nis_AutoBackup BIT NOT NULL DEFAULT 0,\r\nBackup_location [VARCHAR](200) NULL\r\n                ) \r\n        ");

                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }
            else
            {
                // Each column check is independent, so an old database missing several columns
                // gets all of them in one run, in the order written here.
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "Backup_location"))
                    _dbStruct.AddColumn("acc_organization_setup", "Backup_location", "VARCHAR", 200, 0, 0);
                // is_AutoBackup is added with a raw ALTER as an INTEGER column, not through
                // AddColumn, and without the DEFAULT that the CREATE form has.
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "is_AutoBackup"))
                {
                    Sb.Length = 0;
                    Sb.AppendFormat(" ALTER TABLE acc_organization_setup ADD COLUMN is_AutoBackup INTEGER; ");
                    Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());
                    Sb.Length = 0;
                    // The UPDATE must follow the ALTER: it sets 0 on every existing row, so rows
                    // added before the column existed do not keep NULL there.
                    Sb.AppendFormat(" UPDATE acc_organization_setup SET is_AutoBackup = 0;");
                    Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());
                }
                // AddColumn takes the table, column, type name and a length; the length is 0 for
                // types such as bit and int that take no size.
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "expire_email_notify"))
                    _dbStruct.AddColumn("acc_organization_setup", "expire_email_notify", "bit", 0, 0, 0);
                // expire_email is added with a raw ALTER statement instead of AddColumn; the
                // result count is stored in a local and not used.
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "expire_email"))
                {
                    Sb.Length = 0;
                    Sb.Append("  alter table acc_organization_setup add column  expire_email bit ");
                    int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
                }
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "email_message_format"))
                    _dbStruct.AddColumn("acc_organization_setup", "email_message_format", "VARCHAR", 250, 0, 0);
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "sms_message_format"))
                    _dbStruct.AddColumn("acc_organization_setup", "sms_message_format", "VARCHAR", 250, 0, 0);
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "expire_sms_notify"))
                    _dbStruct.AddColumn("acc_organization_setup", "expire_sms_notify", "bit", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "sms_days_parms"))
                    _dbStruct.AddColumn("acc_organization_setup", "sms_days_parms", "VARCHAR", 200, 0, 0);
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "sms_url"))
                    _dbStruct.AddColumn("acc_organization_setup", "sms_url", "VARCHAR", 200, 0, 0);
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "sms_token_key"))
                    _dbStruct.AddColumn("acc_organization_setup", "sms_token_key", "VARCHAR", 200, 0, 0);
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "sms_client_code"))
                    _dbStruct.AddColumn("acc_organization_setup", "sms_client_code", "VARCHAR", 200, 0, 0);
                if (!_dbStruct.DoesColumnExists("acc_organization_setup", "sms_days_parms"))
                    _dbStruct.AddColumn("acc_organization_setup", "sms_days_parms", "VARCHAR", 200, 0, 0);
            }

            // system_setup is only ever created here; there is no branch that adds columns to an
            // existing copy.
            if (!_dbStruct.DoesTableExists("system_setup"))
            {
                Sb.Length = 0;
                Sb.AppendFormat(" \r\n                    CREATE TABLE system_setup \r\n                    ( \r\n                        id AUTOINCREMENT PRIMARY KEY NOT NULL,  \r\n                        process_key varchar (170) NULL,\r\n                        mac_address varchar (170) NULL\r\n                    )  ");

                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }

            // Fiscal Year
            if (!_dbStruct.DoesTableExists("acc_fiscal_year"))
            {
                Sb.Length = 0;
                Sb.AppendLine(" \r\n            CREATE TABLE acc_fiscal_year(  \r\n                    FISCAL_ID  AUTOINCREMENT PRIMARY KEY NOT NULL, \r\n                    name varchar(20) NULL, \r\n                    date_from date ,  \r\n                    date_to date ,  \r\n                    date_from_np varchar(12) , \r\n                    date_to_np varchar(12) , \r\n                    is_current varchar(6) , \r\n                    is_deleted Number NULL, \r\n                    updated_datetime Date NULL  \r\n                   ) ");

                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                // input  fiscalyear;
                if (_dbStruct.DoesTableExists("acc_fiscal_year"))
                {
                    // Any exception during date conversion or the insert is caught and ignored.
                    // Because the table already exists on the next run, this seed is not attempted
                    // again, and acc_fiscal_year can stay empty.
                    try
                    {
                        // The seed covers the whole current Nepali year. For year Y, if month 12
                        // of Y has 30 days, the range is "Y/01/01" to "Y/12/30".
                        NepaliDate NDate = NepaliDate.Today;
                        // Returns the day count of month 12 of the current year, which becomes the
                        // last day in NToDate.
                        var NepMonthsList = DateConvertor.GetDaysInNepaliMoth(NDate.Year, 12);

                        var NFromDate = string.Format("{0}/01/01", NDate.Year);
                        var NToDate = string.Format("{0}/12/{1}", NDate.Year, NepMonthsList);

                        // Both ends are converted to Gregorian DateTime values so that date_from
                        // and date_to can be filled alongside the _np text columns.
                        DateTime EFromDate = DateConvertor.GetEnglishDate(NFromDate);
                        DateTime EToDate = DateConvertor.GetEnglishDate(NToDate);


                        Sb.Length = 0;
                        // The row's name is the bare year number. is_current, is_deleted and
                        // updated_datetime are not set and stay NULL; the Gregorian dates are
                        // written as yyyy-MM-dd text.
                        Sb.AppendFormat(string.Format(" \r\n                        Insert into acc_fiscal_year (name, date_from_np, date_to_np, date_from, date_to) \r\n                        values ('{0}','{1}','{2}', '{3}', '{4}' ); \r\n                    ",
                            NDate.Year, NFromDate, NToDate, EFromDate.ToString("yyyy-MM-dd"), EToDate.ToString("yyyy-MM-dd") )  );

                        Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());
                    }
                    catch (Exception) { }
                }

            }
            else
            {
                // Only is_current is back-filled for older fiscal year tables; the other columns
                // are assumed to exist already.
                if (!_dbStruct.DoesColumnExists("acc_fiscal_year", "is_current"))
                    _dbStruct.AddColumn("acc_fiscal_year", "is_current", "varchar", 6, 0, 0);
            }

            // rights
            if (!_dbStruct.DoesTableExists("rights"))
            {
                // The rights table is built with one Append per line, with each line starting with
                // a newline; the CREATE runs before the five seed inserts below, which need the
                // table.
                Sb.Length = 0;
                Sb.Append("\n CREATE TABLE rights ( ");
                Sb.Append("\n rights_id AUTOINCREMENT PRIMARY KEY NOT NULL,");
                Sb.Append("\n rights_code varchar (100) NULL,");
                Sb.Append("\n rights_name varchar (100) NULL,");
                Sb.Append("\n is_deleted Number NULL,");
                Sb.Append("\n updated_datetime datetime NULL ");
                Sb.Append("\n  ) ");
                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                Sb.Length = 0;
                // Each seed uses INSERT … SELECT with constants and no FROM clause. All five
                // rights rows are written with is_deleted set to 1.
                Sb.AppendFormat(" insert into rights (rights_code, rights_name, is_deleted ) select 'system_manager','System Manager', 1");
                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                Sb.Length = 0;
                Sb.AppendFormat(" insert into rights (rights_code, rights_name, is_deleted ) select 'device_management', 'Device Management', 1");
                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                Sb.Length = 0;
                Sb.AppendFormat(" insert into rights (rights_code, rights_name, is_deleted ) select 'access_levels','Access Levels', 1");
                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                Sb.Length = 0;
                Sb.AppendFormat(" insert into rights (rights_code, rights_name, is_deleted ) select 'member_management','Member Management', 1");
                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                Sb.Length = 0;
                Sb.AppendFormat(" insert into rights (rights_code, rights_name, is_deleted ) select 'reports','Reports', 1");
                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }

            // role
            if (!_dbStruct.DoesTableExists("role_master"))
            {
                // role_master must exist before role_rights and UserMaster, because both declare
                // REFERENCES role_master (role_id).
                Sb.Length = 0;
                Sb.AppendFormat(@"
                CREATE TABLE role_master 
                    (
                        role_id AUTOINCREMENT PRIMARY KEY NOT NULL,
                        role_name varchar(15),
                        is_deleted Number NULL, 
                        Status Bit,
                        updated_datetime datetime NULL 
                        )
                ");
                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                Sb.Length = 0;
                // Seeds one role row, Administrator with Status True; role_id is left to
                // AUTOINCREMENT.
                Sb.Append(" INSERT INTO role_master (role_name, Status )");
                Sb.AppendLine(" SELECT 'Administrator',True ");
                UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }

            // role rights mapping
            if (!_dbStruct.DoesTableExists("role_rights"))
            {
                // role_rights references both role_master and rights, which the two earlier blocks
                // create, so this block must stay after them.
                Sb.Length = 0;
                Sb.AppendFormat(@"
                CREATE TABLE role_rights 
                    (
                        Id AUTOINCREMENT PRIMARY KEY NOT NULL,
                        role_id int REFERENCES role_master (role_id),
                        rights_id int REFERENCES rights (rights_id),
                                isControl number,
                                isView number,
                                isNew number,                    
                                isEdit number,
                                isDelete number,
                                is_deleted number, 
                        Status Bit ,
                        updated_datetime datetime NULL 
                        )
                ");
                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }
            else
            {
                // Older role_rights tables get isNew as int; the CREATE above declares it as
                // number.
                if (!_dbStruct.DoesColumnExists("role_rights", "isNew"))
                    _dbStruct.AddColumn("role_rights", "isNew", "int", 0, 0, 0);
            }


            // User 
            if (!_dbStruct.DoesTableExists("UserMaster"))
            {
                // UserName and UserGroup are NOT NULL, so every insert into UserMaster must supply
                // both.
                Sb.Length = 0;
                Sb.AppendLine(@" CREATE TABLE UserMaster   
                 (  
                 USERID AUTOINCREMENT PRIMARY KEY NOT NULL,  
                  UserName varchar (255) NOT NULL,  
                  FullName varchar (255),  
                  UserGroup varchar (255)  NOT NULL ,  
                role_id int REFERENCES role_master (role_id), 
                  Pwd varchar (255),  
                  Description varchar (255),  
                  Status char (2) ,  
                  Remarks varchar (254),  
                  Allow bit NULL ,  
                  LastSavedUserID Number NULL ,   
                  LastSavedDate date NULL   
                  ) ");

                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                // Runs only when the CREATE above succeeded, so the Admin row is inserted at most
                // once.
                if (_dbStruct.DoesTableExists("UserMaster"))
                {
                    // insert admin user
                    Sb.Length = 0;
                    Sb.Append(" INSERT INTO UserMaster (UserName, UserGroup, status, allow, role_id )");
                    // role_id is the literal 1, so the Admin user points at whichever role_master
                    // row has id 1. The status, allow and UserGroup values are fixed text and
                    // numbers; Pwd is not set.
                    Sb.AppendLine(" SELECT 'Admin','Super admin','R',1, 1 ");
                    int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
                }
            }

            // Device 
            if (!_dbStruct.DoesTableExists("Device"))
            {
                // Device rows carry name, address, port and type, and status defaults to True.
                Sb.Length = 0;
                Sb.AppendFormat(" \r\n                Create table Device ( \r\n                deviceId AUTOINCREMENT PRIMARY KEY NOT NULL,\r\n                category_id int,\r\n                name varchar(200),\r\n                ipAddress varchar(25),\r\n                Port Int ,\r\n                sn_No varchar(100),\r\n                ModelNo varchar(100),\r\n            device_model_name varchar(200),\r\n\r\n                status bit DEFAULT True,\r\n                Device_type varchar(100) ) ");

                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                Sb.Length = 0;
                // {0} is filled with DefaultDeviceIp, and the port is written as the quoted text
                // '4370' into the Int Port column.
                Sb.AppendFormat(" \r\n                    insert into Device (name, ipAddress, Port,  status, Device_type)\r\n                    values ('Attendance','{0}', '4370',True, 'ZK ATTENDANCE DEVICE');\r\n                        ", DefaultDeviceIp);

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }
            else
            {
                // These two columns are added only to Device tables that existed before; sn_No is
                // added here with length 15.
                if (!_dbStruct.DoesColumnExists("Device", "device_model_name"))
                    _dbStruct.AddColumn("Device", "device_model_name", "VARCHAR", 200, 0, 0);
                if (!_dbStruct.DoesColumnExists("Device", "sn_No"))
                    _dbStruct.AddColumn("Device", "sn_No", "VARCHAR", 15, 0, 0);

                // Even when Device exists, an empty table gets the default row again: "select 1"
                // returns one row per device, so a count of 0 triggers the insert. A null result
                // skips the seed.
                Sb.Length = 0;
                Sb.AppendFormat(" select 1 from Device");
                System.Data.DataTable dt = Globals.Connection.ExecuteDataTable(Sb.ToString());
                if (dt != null && dt.Rows.Count == 0)
                {
                    Sb.Length = 0;
                    Sb.AppendFormat(" \r\n                    insert into Device (name, ipAddress, Port,  status, Device_type)\r\n                    values ('Attendance','{0}', '4370',True, 'ZK ATTENDANCE DEVICE') ", DefaultDeviceIp);
                    int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
                }
            }


            // education
            if (!_dbStruct.DoesTableExists("education"))
            {
                // education must exist before member, whose education_id column references it.
                Sb.Length = 0;
                Sb.Append("\n CREATE TABLE education ( ");
                Sb.Append("\n education_id AUTOINCREMENT PRIMARY KEY NOT NULL,");
                Sb.Append("\n education_name varchar (100) NULL,");
                Sb.Append("\n is_deleted Number NULL,");
                Sb.Append("\n updated_datetime datetime NULL ");
                Sb.Append("\n  ) ");
                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }

            // Holiday
            if (!_dbStruct.DoesTableExists("Holiday"))
            {
                // Holiday references acc_fiscal_year(FISCAL_ID), so it comes after the fiscal year
                // block; Status defaults to 1.
                Sb.Length = 0;
                Sb.Append("\n CREATE TABLE Holiday ( ");
                Sb.Append("\n id AUTOINCREMENT PRIMARY KEY NOT NULL,");
                Sb.Append("\n HolidayName varchar (200) NULL,");
                Sb.Append("\n FiscalYearID int REFERENCES acc_fiscal_year(FISCAL_ID) ,");
                Sb.Append("\n Date_bs varchar(15) NULL,");
                Sb.Append("\n Gender varchar(15) NULL,");
                Sb.Append("\n dep_id Int NULL,");
                Sb.Append("\n Date_ad date NULL,");
                Sb.Append("\n Status Bit DEFAULT 1,");
                Sb.Append("\n is_deleted Number NULL,");
                Sb.Append("\n updated_datetime datetime NULL ");
                Sb.Append("\n  ) ");
                Result = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }


            // member
            if (!_dbStruct.DoesTableExists("member"))
            {
                // member references education. Its EnrollNo column is an int, while
                // tblDeviceEnrollUsers stores EnrollNo as VARCHAR.
                Sb.Length = 0;
                Sb.AppendFormat(@"
    CREATE TABLE member (
            member_id AUTOINCREMENT PRIMARY KEY NOT NULL,
            member_name varchar(100),
            Gender varchar(15) NULL,
            education_id int REFERENCES education(education_id),
            designation varchar(100),
            join_date_bs varchar(15),
            join_date_ad date,
            birth_date_bs varchar(15),
            birth_date_ad date,
        home_address varchar(100),
        home_contact_no varchar(100),
        mobile_no varchar(100),
        office_name varchar(100),
        office_address varchar(100),
        office_contact_no varchar(100),
        email varchar(100),
        EnrollNo  int,
        Enabled bit DEFAULT 1,
        Privilege_id int,
    time_zone_group_id int,
    time_zone_user_id int,
    time_zone_user_id_one int,
    time_zone_user_id_two int,
    time_zone_user_type_id int,
    pwd varchar(25),
    cardno varchar(50),
    status Bit DEFAULT 1,
    discount BIT DEFAULT 0,
    photo_path varchar(200)
        )
                ");

                // The start_time and end_time columns are not in this CREATE; the block at the end
                // of the method adds them to both fresh and older member tables.
                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }
            else
            {
                // Upgrade path for older member tables: each missing column is added on its own,
                // with the same type names the CREATE uses.
                if (!_dbStruct.DoesColumnExists("member", "discount"))
                    _dbStruct.AddColumn("member", "discount", "bit", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member", "time_zone_user_id_one"))
                    _dbStruct.AddColumn("member", "time_zone_user_id_one", "int", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member", "time_zone_user_id_two"))
                    _dbStruct.AddColumn("member", "time_zone_user_id_two", "int", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member", "photo_path"))
                    _dbStruct.AddColumn("member", "photo_path", "VARCHAR", 200, 0, 0);
                if (!_dbStruct.DoesColumnExists("member", "email"))
                    _dbStruct.AddColumn("member", "email", "VARCHAR", 100, 0, 0);
                if (!_dbStruct.DoesColumnExists("member", "time_zone_group_id"))
                    _dbStruct.AddColumn("member", "time_zone_group_id", "INT", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member", "time_zone_user_id"))
                    _dbStruct.AddColumn("member", "time_zone_user_id", "int", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member", "time_zone_user_type_id"))
                    _dbStruct.AddColumn("member", "time_zone_user_type_id", "int", 0, 0, 0);
            }

            // gyam_category 
            if (!_dbStruct.DoesTableExists("gyam_category"))
            {
                // category_name allows 15 characters, and fee_amount is a FLOAT.
                Sb.Length = 0;
                Sb.AppendFormat(@"
                CREATE TABLE gyam_category 
                    (
                        Id AUTOINCREMENT PRIMARY KEY NOT NULL,
                        category_name varchar(15),
                        fee_amount FLOAT  ,
                        is_deleted Number NULL, 
                        Status Bit ,
                        updated_datetime datetime NULL 
                        )
                ");
                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                // insert default category
                if (_dbStruct.DoesTableExists("gyam_category"))
                {
                    Sb.Length = 0;
                    // The default category is inserted with an explicit ID of 1, even though the
                    // column is AUTOINCREMENT; other tables reference gyam_category(ID).
                    Sb.AppendFormat(@"  INSERT INTO gyam_category  
                 (ID, category_name, fee_amount ) 
                 SELECT 1, 'Fitness', 0 ");
                    UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
                }
            }


            // member_renew
            if (!_dbStruct.DoesTableExists("member_renew"))
            {
                // member_renew references member and acc_fiscal_year, so it must follow both.
                Sb.Length = 0;
                Sb.AppendFormat(@"
                CREATE TABLE member_renew 
                    (
                        ID AUTOINCREMENT PRIMARY KEY NOT NULL,
                        member_id int  REFERENCES member(member_id)   ,
                        FiscalYearID int REFERENCES acc_fiscal_year(FISCAL_ID) ,
                        days FLOAT,
                        date_from_bs varchar(15),
                        date_to_bs varchar(15),

                        date_from_ad date,
                        date_to_ad date,

                        renew_date_bs varchar(15),
                        renew_date_ad date,
                        amount FLOAT,
                        remarks varchar(255),
                    add_user_id int,
                    add_date date,
                    edit_user_id int,
                    edit_date date
                    )
                ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }
            else
            {
                // Audit and renewal-date columns are back-filled on older tables. amount is added
                // here as int, while the CREATE declares it FLOAT.
                if (!_dbStruct.DoesColumnExists("member_renew", "add_user_id"))
                    _dbStruct.AddColumn("member_renew", "add_user_id", "int", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member_renew", "edit_user_id"))
                    _dbStruct.AddColumn("member_renew", "edit_user_id", "int", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member_renew", "add_date"))
                    _dbStruct.AddColumn("member_renew", "add_date", "DATE", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member_renew", "edit_date"))
                    _dbStruct.AddColumn("member_renew", "edit_date", "DATE", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member_renew", "amount"))
                    _dbStruct.AddColumn("member_renew", "amount", "int", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("member_renew", "renew_date_bs"))
                    _dbStruct.AddColumn("member_renew", "renew_date_bs", "VARCHAR", 15, 0, 0);
                if (!_dbStruct.DoesColumnExists("member_renew", "renew_date_ad"))
                    _dbStruct.AddColumn("member_renew", "renew_date_ad", "DATE", 0, 0, 0);
            }

            // member_renew_details
            if (!_dbStruct.DoesTableExists("member_renew_details"))
            {
                // Per-category detail rows for a renewal; the table references member_renew,
                // member and gyam_category, all of which are created earlier.
                Sb.Length = 0;
                Sb.AppendFormat(@"
                CREATE TABLE member_renew_details 
                    (
                        id AUTOINCREMENT PRIMARY KEY NOT NULL,
                        member_renew_id int  REFERENCES member_renew(id),
                        member_id int  REFERENCES member(member_id),
                        category_id INT REFERENCES gyam_category(ID),
                        Amount FLOAT,
                        days FLOAT,
                        date_from_bs varchar(15),
                        date_to_bs varchar(15),
                        date_from_ad date,
                        date_to_ad date
                    )
                ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }


            // member_sms_log
            if (!_dbStruct.DoesTableExists("member_sms_log"))
            {
                // One row per message sent to a member; on older tables the else branch adds only
                // message_type.
                Sb.Length = 0;
                Sb.AppendFormat(@"
                CREATE TABLE member_sms_log 
                (
                    ID AUTOINCREMENT PRIMARY KEY NOT NULL,
                    member_id int  REFERENCES member(member_id)   ,
                    days FLOAT,
                    date_bs varchar(15),
                    date_ad date,
                    mobile_no varchar(25),
                    sms_message varchar(255),
                    message_type varchar(50),
                    add_user_id int,
                    add_date date
                    )
                ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }
            else
            {
                if (!_dbStruct.DoesColumnExists("member_sms_log", "message_type"))
                    _dbStruct.AddColumn("member_sms_log", "message_type", "VARCHAR", 50, 0, 0);
            }

            // member_renew_category
            if (!_dbStruct.DoesTableExists("member_renew_category"))
            {
                // Links a renewal to categories with an amount, using the same three references as
                // member_renew_details.
                Sb.Length = 0;
                Sb.AppendFormat(@"
                CREATE TABLE member_renew_category 
                    (
                        ID AUTOINCREMENT PRIMARY KEY NOT NULL,
                        member_renew_id int  REFERENCES member_renew(id),
                        member_id int  REFERENCES member(member_id),
                        category_id INT REFERENCES gyam_category(ID),
                        Amount FLOAT
                    )
                ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }

            // attendance
            if (!_dbStruct.DoesTableExists("tblAttendanceLog"))
            {
                // Attendance punches reference neither Device nor member: rows tie to them only
                // through the DeviceId and EnrollNo values.
                Sb.Length = 0;
                Sb.Append(" CREATE TABLE tblAttendanceLog ");
                Sb.Append("\n ( ");
                Sb.Append("\n ID AUTOINCREMENT PRIMARY KEY NOT NULL ");
                Sb.Append("\n , DeviceId int ");
                Sb.Append("\n , EnrollNo int ");
                Sb.Append("\n , EnrollTime datetime NULL  ");
                Sb.Append("\n , EnrollDate date  ");
                Sb.Append("\n , EnrollDate_bs VARCHAR(25)  ");
                Sb.Append("\n , VerifyMode int  ");
                Sb.Append("\n , isAdjust Bit   ");
                Sb.Append("\n , InoutMode int  ");
                Sb.Append("\n , Remarks VARCHAR(255)  ");
                Sb.Append("\n )  ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }

            // Employee Categort
            if (!_dbStruct.DoesTableExists("employee_category"))
            {
                // Maps members to gyam_category rows with an amount; the table has no upgrade
                // branch.
                Sb.Length = 0;
                Sb.AppendFormat(@"
                    CREATE TABLE employee_category 
                    ( 
                        ID AUTOINCREMENT PRIMARY KEY NOT NULL,  
                        member_id int REFERENCES member(member_id)  ,
                        category_id INT REFERENCES gyam_category(ID),
                        Amount FLOAT
                    )  ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }
            // tblDeviceEnrollUsers
            if (!_dbStruct.DoesTableExists("tblDeviceEnrollUsers"))
            {
                // Users enrolled on a device. EnrollNo is text here, so comparing it with the int
                // EnrollNo in member or tblAttendanceLog needs a conversion; fingerprint data goes
                // into FingerTemplete text and the FPdata OLEObject.
                Sb.Length = 0;
                Sb.AppendFormat(@"
                    CREATE TABLE tblDeviceEnrollUsers 
                    ( 
                        ID AUTOINCREMENT PRIMARY KEY NOT NULL,  
                        DeviceId int,
                        member_id int REFERENCES member(member_id)  ,
                        EnrollNo VARCHAR(25),
                        UserType VARCHAR(25),
                        uname varchar(200), 
                        FingerIndex int, 
                        face_length int,
                        FingerTemplete text,
                        FPdata OLEObject  )  ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }

            if (!_dbStruct.DoesTableExists("AttendanceReport"))
            {
                Sb.Length = 0;
                // One row per member per duty day. All minute counters default to 0, so a new row
                // reads as zero minutes until the calculation writes them.
                Sb.AppendFormat(@"
                    CREATE TABLE AttendanceReport 
                    ( 
                        ID AUTOINCREMENT PRIMARY KEY NOT NULL,  
                        member_id int REFERENCES member (member_id)  ,
                        FiscalYearID int REFERENCES acc_fiscal_year(FISCAL_ID) ,
                        duty_day_ad Date,
                        duty_day_bs varchar(15),
                        DayName varchar(25),
                        inTime  time,
                        outTime time,
                        Duty_inTime time,
                        Duty_outTime time,
                        Status  varchar ,
                        Remarks varchar,
                        holiday_ID int,
                        Holiday_Name varchar,
                        Leave_ID int,
                        Leave_Name varchar,
                        Leave_Symbol varchar(10),
                        Weekend_ID int,
                        Weekend_Name varchar ,
                        office_visit_type_id int,
                        office_visit_type_name varchar(200) ,
                        office_visit_remarks varchar(255),
                        office_visit_location varchar(255),
                        WorkedHours_minutes   FLOAT DEFAULT 0,
                        duty_Hours_minutes    FLOAT DEFAULT 0,
                        Adjusted bit  ,
                        early_in_minutes FLOAT DEFAULT 0,
                        early_out_minutes FLOAT DEFAULT 0,
                        late_in_minutes FLOAT DEFAULT 0,
                        late_out_minutes FLOAT DEFAULT 0,
                        rawot_minutes FLOAT DEFAULT 0,
                        Approved_Minutes FLOAT DEFAULT 0
                )  ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }

            // id is a plain int primary key rather than AUTOINCREMENT, so every insert must supply
            // it.
            if (!_dbStruct.DoesTableExists("tbl_timezone"))
            {
                Sb.Length = 0;
                Sb.AppendLine(" CREATE TABLE tbl_timezone ");
                Sb.AppendLine(" ( ");
                Sb.AppendLine(" id int PRIMARY KEY NOT NULL ");
                Sb.AppendLine(" ,remarks varchar(100) ");
                Sb.AppendLine(" ,dt1 time ");
                Sb.AppendLine(" ,dt2 time ");
                Sb.AppendLine(" ,dt3 time ");
                Sb.AppendLine(" ,dt4 time ");
                Sb.AppendLine(" ,dt5 time ");
                Sb.AppendLine(" ,dt6 time ");
                Sb.AppendLine(" ,dt7 time ");
                Sb.AppendLine(" ,dt8 time ");
                Sb.AppendLine(" ,dt9 time ");
                Sb.AppendLine(" ,dt10 time ");
                Sb.AppendLine(" ,dt11 time ");
                Sb.AppendLine(" ,dt12 time ");
                Sb.AppendLine(" ,dt13 time ");
                Sb.AppendLine(" ,dt14 time ");
                Sb.AppendLine(" ) ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                // insert 24 Hours
                if (_dbStruct.DoesTableExists("tbl_timezone"))
                {
                    Sb.Length = 0;
                    // The default zone, id 1, fills all fourteen time columns as seven pairs
                    // running from 00:00 to 23:59.
                    Sb.AppendFormat(@"  INSERT INTO tbl_timezone  
                 (id, remarks, dt1, dt2, dt3, dt4, dt5, dt6, dt7, dt8, dt9, dt10,dt11, dt12, dt13, dt14) 
                 SELECT 

	                 1, 'Default – 24 hours' 
	                , '00:00', '23:59' 
	                , '00:00', '23:59' 
	                , '00:00', '23:59' 
	                , '00:00', '23:59' 
	                , '00:00', '23:59' 
	                , '00:00', '23:59' 
	                , '00:00', '23:59' ");
                    UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
                }

            }

            // tbl_Group's three timezone columns reference tbl_timezone, so this block must follow
            // the timezone block; ID is also supplied by the caller.
            if (!_dbStruct.DoesTableExists("tbl_Group"))
            {
                Sb.Length = 0;
                Sb.AppendLine(" CREATE TABLE tbl_Group ");
                Sb.AppendLine(" ( ");
                Sb.AppendLine(" ID int PRIMARY KEY NOT NULL ");
                Sb.AppendLine(" ,remarks varchar(100) ");
                Sb.AppendLine(" ,Timezone1_Id int REFERENCES tbl_timezone (id) ");
                Sb.AppendLine(" ,Timezone2_Id int REFERENCES tbl_timezone (id) ");
                Sb.AppendLine(" ,Timezone3_Id int REFERENCES tbl_timezone (id) ");
                Sb.AppendLine(" ,verifystyle_id int, validholiday_id int ) ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());

                // insert default group
                if (_dbStruct.DoesTableExists("tbl_Group"))
                {
                    Sb.Length = 0;
                    // The default group gets ID 1 and Timezone1_Id 1, pointing at the timezone row
                    // seeded just above; the other two timezone columns stay NULL.
                    Sb.AppendFormat(@"  INSERT INTO tbl_Group  
                 (ID, remarks, Timezone1_Id, verifystyle_id) 
                 SELECT 1, '– Group 1', 1, 1  ");
                    UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
                }

            }
            else
            {
                // Older group tables get the verify style and holiday columns added as int.
                if (!_dbStruct.DoesColumnExists("tbl_Group", "VerifyStyle_id"))
                    _dbStruct.AddColumn("tbl_Group", "VerifyStyle_id", "int", 0, 0, 0);
                if (!_dbStruct.DoesColumnExists("tbl_Group", "validholiday_id"))
                    _dbStruct.AddColumn("tbl_Group", "validholiday_id", "int", 0, 0, 0);
            }

            // The Group_Id columns are plain ints with no REFERENCES clause, so the database does
            // not check them against tbl_Group.
            if (!_dbStruct.DoesTableExists("tbl_Unlock_combination"))
            {
                Sb.Length = 0;
                Sb.AppendLine(" CREATE TABLE tbl_Unlock_combination ");
                Sb.AppendLine(" ( ");
                Sb.AppendLine(" ID  int PRIMARY KEY NOT NULL ");
                Sb.AppendLine(" ,remarks varchar(100) ");
                Sb.AppendLine(" ,Group_Id1 int  ");
                Sb.AppendLine(" ,Group_Id2 int  ");
                Sb.AppendLine(" ,Group_Id3 int  ");
                Sb.AppendLine(" ,Group_Id4 int  ");
                Sb.AppendLine(" ,Group_Id5 int  ");
                Sb.AppendLine(" ) ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }


            // Pairs a member_id with a Group_ID as plain ints with no foreign keys; Id is
            // AUTOINCREMENT.
            if (!_dbStruct.DoesTableExists("tbl_Ac_privilege"))
            {
                Sb.Length = 0;
                Sb.AppendLine(" CREATE TABLE tbl_Ac_privilege ");
                Sb.AppendLine(" ( ");
                Sb.AppendLine(" Id AUTOINCREMENT PRIMARY KEY NOT NULL  ");
                Sb.AppendLine(" ,member_id INT ");
                Sb.AppendLine(" ,Group_ID INT ");
                Sb.AppendLine(" ) ");

                int UpdateAffectedRows = Globals.Connection.ExecuteNonQuery(Sb.ToString());
            }

            // What the monthly attendance calculation (CalculationAttendance) reads and writes.
            // Its employee is the member: Employee (which frmAttendanceJustMentNew's manual punches
            // also read) is member under that name, employeeId its member_id; a member's duty
            // times are start_time and end_time.
            if (!_dbStruct.DoesColumnExists("member", "start_time"))
                _dbStruct.AddColumn("member", "start_time", "datetime", 0, 0, 0);
            // These checks sit after every CREATE, so they reach both new and existing member and
            // AttendanceReport tables; end_time is added only if missing, independent of
            // start_time.
            if (!_dbStruct.DoesColumnExists("member", "end_time"))
                _dbStruct.AddColumn("member", "end_time", "datetime", 0, 0, 0);
            // employeeId is added to AttendanceReport as a plain int with no reference to member.
            if (!_dbStruct.DoesColumnExists("AttendanceReport", "employeeId"))
                _dbStruct.AddColumn("AttendanceReport", "employeeId", "int", 0, 0, 0);
            // The view is created whenever DoesTableExists reports no Employee; it exposes
            // member_id as employeeId along with EnrollNo and status.
            if (!_dbStruct.DoesTableExists("Employee"))
                Globals.Connection.ExecuteNonQuery(" CREATE VIEW Employee AS SELECT member_id AS employeeId, EnrollNo, status FROM member ");
            // duty_history keys rows by employeeId with no foreign key, storing duty times, join
            // dates and exception times plus an exc_day text column.
            if (!_dbStruct.DoesTableExists("duty_history"))
                Globals.Connection.ExecuteNonQuery(@" CREATE TABLE duty_history ( id AUTOINCREMENT PRIMARY KEY NOT NULL, employeeId int,
                    start_time datetime, end_time datetime, joindate_bs varchar(15), joindate_ad date,
                    exc_start_time datetime, exc_end_time datetime, exc_day varchar(15) ) ");
            // Leave types with a name, a symbol of up to 10 characters, and Active defaulting to
            // 1.
            if (!_dbStruct.DoesTableExists("Leave"))
                Globals.Connection.ExecuteNonQuery(" CREATE TABLE Leave ( id AUTOINCREMENT PRIMARY KEY NOT NULL, LeaveName varchar(100), Symbol varchar(10), Active bit DEFAULT 1 ) ");
            // A leave spans from date_from_ad to date_to_ad and links to an employee and a Leave
            // row only through plain int columns.
            if (!_dbStruct.DoesTableExists("EmployeeLeave"))
                Globals.Connection.ExecuteNonQuery(@" CREATE TABLE EmployeeLeave ( id AUTOINCREMENT PRIMARY KEY NOT NULL, employeeId int, leaveId int,
                    date_from_ad date, date_to_ad date, remarks varchar(255) ) ");
            // Allowance amounts per employee, keyed by AllowanceID as a plain int.
            if (!_dbStruct.DoesTableExists("EmployeeAllowance"))
                Globals.Connection.ExecuteNonQuery(" CREATE TABLE EmployeeAllowance ( id AUTOINCREMENT PRIMARY KEY NOT NULL, employeeId int, AllowanceID int, Amount FLOAT ) ");
            // Allowance totals per employee for a DateFrom–DateTo range within a fiscal year; none
            // of its ids carry REFERENCES.
            if (!_dbStruct.DoesTableExists("EmployeeAllowanceReport"))
                Globals.Connection.ExecuteNonQuery(@" CREATE TABLE EmployeeAllowanceReport ( id AUTOINCREMENT PRIMARY KEY NOT NULL, employeeId int, FiscalYearID int,
                    DateFrom date, DateTo date, AllowanceID int, AllowanceAmount FLOAT ) ");
            // Weekend rows per employee, with a name of up to 15 characters and the date the
            // weekend changed; the return value of this last statement is not kept.
            if (!_dbStruct.DoesTableExists("Weekend"))
                Globals.Connection.ExecuteNonQuery(" CREATE TABLE Weekend ( id AUTOINCREMENT PRIMARY KEY NOT NULL, employeeId int, Weekend_name varchar(15), changed_date_ad date ) ");
        }
    }

}
