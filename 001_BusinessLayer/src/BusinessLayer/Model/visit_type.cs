namespace BusinessLayer.Model
{
    /// <summary>
    /// A kind of office visit.
    /// </summary>
    public class visit_type
    {
        public int id { get; set; }
        public string type_name { get; set; }
    }
}
