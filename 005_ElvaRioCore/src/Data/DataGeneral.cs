using System.Data;

namespace ElvaRio.Data
{
    public static class DataGeneral
    {
        /// <summary>Releases a table the caller is done with; null is allowed.</summary>
        public static void DisposeObject(DataTable table)
        {
            if (table != null)
                table.Dispose();
        }
    }
}
