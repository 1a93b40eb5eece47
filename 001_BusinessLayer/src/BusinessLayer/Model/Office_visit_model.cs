namespace BusinessLayer.Model
{
    /// <summary>
    /// An employee's office visit on a day.
    /// </summary>
    public class Office_visit_model
    {
        public int office_visit_type { get; set; }
        public string remarks { get; set; }
        public string location { get; set; }
    }
}
