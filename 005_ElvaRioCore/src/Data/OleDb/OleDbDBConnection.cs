using System.Data;
using System.Data.OleDb;

namespace ElvaRio.Data.OleDb
{
    /// <summary>
    /// The program's MS Access database through OLE DB; the connection string is an OLE DB one,
    /// e.g. "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=myDB.mdb".
    /// </summary>
    public class OleDbDBConnection : DBConnectionBase
    {
        private static readonly OleDbKeywords _keywords = new OleDbKeywords();

        public OleDbDBConnection(string connectionString)
            : base(connectionString)
        {
        }

        public override DBKeywordsBase DBFunctions
        {
            get { return _keywords; }
        }

        protected override IDbConnection CreateConnection()
        {
            return new OleDbConnection(ConnectionString);
        }
    }
}
