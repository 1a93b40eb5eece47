namespace ElvaRio.Data
{
    /// <summary>
    /// Looks at and extends the schema of the database its connection string names.
    /// </summary>
    public abstract class DBStructureBase
    {
        private readonly DBKeywordsBase _keywords;
        private readonly DBConnectionBase _connection;

        protected DBStructureBase(DBKeywordsBase keywords, DBConnectionBase connection)
        {
            _keywords = keywords;
            _connection = connection;
        }

        public string NVarcharType
        {
            get { return _keywords.NVarcharType; }
        }

        public bool DoesTableExists(string table)
        {
            return Answers("SELECT * FROM " + table + " WHERE 1=0");
        }

        public bool DoesColumnExists(string table, string column)
        {
            return Answers("SELECT " + column + " FROM " + table + " WHERE 1=0");
        }

        /// <summary>
        /// Adds a column of the given type, with its size when size is above 0 (text), else with
        /// precision and scale when precision is above 0. False when the database refuses it.
        /// </summary>
        public bool AddColumn(string table, string column, string type, int size, int precision, int scale)
        {
            if (size > 0)
                type = string.Format("{0}({1})", type, size);
            else if (precision > 0)
                type = string.Format("{0}({1},{2})", type, precision, scale);
            return _connection.ExecuteNonQuery(string.Format("ALTER TABLE {0} ADD COLUMN {1} {2}", table, column, type)) >= 0;
        }

        /// <summary>True when the database runs the statement; a missing name makes it fail.</summary>
        private bool Answers(string sql)
        {
            try
            {
                using (System.Data.IDbConnection connection = _connection.Connection)
                {
                    connection.Open();
                    using (System.Data.IDbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        command.ExecuteReader().Dispose();
                        return true;
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
