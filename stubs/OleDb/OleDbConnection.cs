// Stands in for System.Data.OleDb.OleDbConnection (the Jet/ACE OLE DB provider for MS Access
// databases), which Mono lacks: Open() throws there and the finalizer crashes the process.
// Compiled as source into each assembly that uses it, so it wins over System.Data's type. The
// connection string's Data Source names an SQLite file, created when missing; Access SQL is
// rewritten for SQLite by AccessSql.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection : DbConnection
    {
        static OleDbConnection()
        {
            AccessSql.RegisterFunctions();
        }

        private SqliteConnection _sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        /// <summary>The file named by Data Source, with Windows separators made native.</summary>
        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
                return builder["Data Source"].ToString().Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        public override string Database { get { return DataSource; } }
        public override string ServerVersion { get { return _sqlite == null ? "" : _sqlite.ServerVersion; } }
        public override ConnectionState State { get { return _sqlite == null ? ConnectionState.Closed : _sqlite.State; } }

        internal SqliteConnection Sqlite { get { return _sqlite; } }

        public override void Open()
        {
            _sqlite = new SqliteConnection("Data Source=" + DataSource);
            _sqlite.Open();
        }

        public override void Close()
        {
            if (_sqlite != null)
                _sqlite.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return _sqlite.BeginTransaction();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
