namespace ElvaRio.Data.OleDb
{
    /// <summary>The schema of the Access database the OLE DB connection string names.</summary>
    public class OleDbStructure : DBStructureBase
    {
        public OleDbStructure(OleDbKeywords keywords, string connectionString)
            : base(keywords, new OleDbDBConnection(connectionString))
        {
        }
    }
}
