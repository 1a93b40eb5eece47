namespace BusinessLayer.Model
{
    /// <summary>
    /// One Leave row (a kind of leave).
    /// </summary>
    public class LeaveModel
    {
        public int id { get; set; }
        public string LeaveName { get; set; }
        public string Symbol { get; set; }
    }
}
