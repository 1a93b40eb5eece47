using System;
using System.Data;
using System.Data.Common;
using System.Text;
using ElvaRio.Common.Log;

namespace ElvaRio.Data
{
    /// <summary>
    /// The program's database. Every call opens its own connection from the connection string,
    /// runs one statement and closes it again, so callers on other threads do not share one. A
    /// statement that fails is written to the error log and answered as the callers test for it:
    /// ExecuteDataTable and ExecuteScalar give null, ExecuteNonQuery gives -1.
    /// </summary>
    public abstract class DBConnectionBase
    {
        protected DBConnectionBase(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        /// <summary>The dialect's pieces of SQL that the query builders ask for.</summary>
        public abstract DBKeywordsBase DBFunctions { get; }

        /// <summary>A new, closed connection to the database; Dapper opens and closes it.</summary>
        public IDbConnection Connection
        {
            get { return CreateConnection(); }
        }

        protected abstract IDbConnection CreateConnection();

        /// <summary>The date part of a date column, for comparing it with a date.</summary>
        public string GetDBDate(string column)
        {
            return DBFunctions.GetDBDate(column);
        }

        /// <summary>True when the database can be opened.</summary>
        public bool Open()
        {
            return Execute("", command => true, false);
        }

        public DataTable ExecuteDataTable(StringBuilder sql)
        {
            return ExecuteDataTable(sql.ToString());
        }

        public DataTable ExecuteDataTable(string sql)
        {
            return Execute(sql, command =>
            {
                DataTable table = new DataTable();
                using (IDataReader reader = command.ExecuteReader())
                    new TableFiller().Fill(table, reader);
                return table;
            }, null);
        }

        /// <summary>The number of rows the statement changed.</summary>
        public int ExecuteNonQuery(string sql)
        {
            return Execute(sql, command => command.ExecuteNonQuery(), -1);
        }

        public object ExecuteScalar(StringBuilder sql)
        {
            return ExecuteScalar(sql.ToString());
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row or the value is NULL
        /// (callers test the result against null, or pass it to Convert.ToInt32 to get 0).
        /// </summary>
        public object ExecuteScalar(string sql)
        {
            return Execute(sql, command =>
            {
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }, null);
        }

        /// <summary>
        /// Fills a table as a data adapter does: columns and rows only, without the keys and
        /// lengths of the schema, so rows of a join may repeat a key.
        /// </summary>
        private sealed class TableFiller : DataAdapter
        {
            public void Fill(DataTable table, IDataReader reader)
            {
                Fill(new[] { table }, reader, 0, 0);
            }
        }

        private T Execute<T>(string sql, Func<IDbCommand, T> run, T failed)
        {
            try
            {
                using (IDbConnection connection = CreateConnection())
                {
                    connection.Open();
                    using (IDbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        return run(command);
                    }
                }
            }
            catch (Exception ex)
            {
                LogTrace.WriteErrorLog(GetType().Name, "Execute", ex.Message + Environment.NewLine + sql);
                return failed;
            }
        }
    }
}
