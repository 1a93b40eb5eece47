namespace ElvaRio.Date
{
    /// <summary>
    /// A fiscal year as a combo item: ToString gives its name. Without a name, the name comes
    /// from the BS dates ("yyyy/MM/dd"): "2080" for a year within BS 2080 (as the program seeds
    /// it), "2080/81" for one that runs from 2080 into 2081.
    /// </summary>
    public class FiscalYear
    {
        private readonly string _name;

        public FiscalYear(string fromNp, string toNp, int id, string name)
        {
            _name = name;
        }

        public FiscalYear(string fromNp, string toNp, int id)
            : this(fromNp, toNp, id, fromNp.Substring(0, 4) == toNp.Substring(0, 4) ? fromNp.Substring(0, 4) : fromNp.Substring(0, 4) + "/" + toNp.Substring(2, 2))
        {
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
