// Stands in for System.Data.OleDb.OleDbCommand (MS Access through OLE DB), which Mono lacks. It
// runs its Access SQL, rewritten by AccessSql, on the SQLite file of its OleDbConnection stand-in.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbCommand : DbCommand
    {
        private readonly SqliteCommand _sqlite = new SqliteCommand();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return _sqlite.CommandTimeout; } set { _sqlite.CommandTimeout = value; } }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return _sqlite.Parameters; } }

        public override void Cancel()
        {
            _sqlite.Cancel();
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return _sqlite.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            return Ready().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Ready().ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Ready().ExecuteReader(behavior);
        }

        /// <summary>
        /// Points the SQLite command at the open file, with the Access SQL rewritten and date
        /// values written as Access date literals are (see AccessSql.DateText).
        /// </summary>
        private SqliteCommand Ready()
        {
            _sqlite.Connection = ((OleDbConnection)DbConnection).Sqlite;
            _sqlite.Transaction = (SqliteTransaction)DbTransaction;
            _sqlite.CommandText = AccessSql.ToSqlite(CommandText);
            foreach (SqliteParameter parameter in _sqlite.Parameters)
                if (parameter.Value is DateTime)
                {
                    parameter.Value = AccessSql.DateText((DateTime)parameter.Value);
                    parameter.DbType = DbType.String;
                }
            return _sqlite;
        }
    }
}
