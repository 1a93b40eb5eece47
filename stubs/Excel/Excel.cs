// Stand-in for Microsoft.Office.Interop.Excel, that is Excel itself driven through COM. There is no
// Excel here: Workbooks.Open reads an XML Spreadsheet 2003 file (what ExcelExportLib writes) and the
// sheets answer the members the member import calls: Worksheets, UsedRange, Rows/Columns.Count,
// Cells[row, col], Cells.get_Item(row, col) and Value2. Number cells give a double, other cells their
// text, empty cells null, as Excel's Value2 does. Close and Quit have no process to end.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application() { Workbooks = new Workbooks(this); }
        public Workbooks Workbooks { get; private set; }
        public void Quit() { }
    }

    public class Workbooks
    {
        readonly Application _app;
        internal Workbooks(Application app) { _app = app; }

        public Workbook Open(string Filename)
        {
            XmlDocument doc = new XmlDocument();
            using (XmlTextReader reader = new XmlTextReader(Filename) { Namespaces = false })
                doc.Load(reader);
            Workbook book = new Workbook(_app);
            foreach (XmlElement ws in Children(doc.DocumentElement, "Worksheet"))
            {
                Worksheet sheet = new Worksheet();
                foreach (XmlElement table in Children(ws, "Table"))
                {
                    int r = 0;
                    foreach (XmlElement row in Children(table, "Row"))
                    {
                        r = Index(row, r + 1);
                        int c = 0;
                        foreach (XmlElement cell in Children(row, "Cell"))
                        {
                            c = Index(cell, c + 1);
                            XmlElement data = Children(cell, "Data").FirstOrDefault();
                            sheet.Set(r, c, r + Number(cell, "MergeDown"), c + Number(cell, "MergeAcross"),
                                data == null ? null : Value(Attr(data, "Type"), data.InnerText));
                            c += Number(cell, "MergeAcross");
                        }
                    }
                }
                book.Worksheets.Add(sheet);
            }
            return book;
        }

        static string Local(string name) { return name.Substring(name.LastIndexOf(':') + 1); }
        static IEnumerable<XmlElement> Children(XmlNode n, string name) { return n.ChildNodes.OfType<XmlElement>().Where(e => Local(e.Name) == name); }
        static string Attr(XmlElement e, string name) { return e.Attributes.OfType<XmlAttribute>().Where(a => Local(a.Name) == name).Select(a => a.Value).FirstOrDefault(); }
        static int Number(XmlElement e, string name) { return Attr(e, name) == null ? 0 : int.Parse(Attr(e, name)); }
        static int Index(XmlElement e, int next) { return Attr(e, "Index") == null ? next : int.Parse(Attr(e, "Index")); }

        static object Value(string type, string text)
        {
            double d;
            if (text.Length == 0) return null;
            if (type == "Number" && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return text;
        }
    }

    public class Workbook
    {
        internal Workbook(Application app) { Application = app; Worksheets = new List<Worksheet>(); }
        public Application Application { get; private set; }
        public List<Worksheet> Worksheets { get; private set; }
        public void Close(object SaveChanges = null) { }
    }

    public class Worksheet
    {
        readonly Dictionary<long, object> _values = new Dictionary<long, object>();
        int _top, _left, _bottom, _right;

        // A cell, with the merge area it covers (all of it counts as used, its value sits top-left).
        internal void Set(int r, int c, int r2, int c2, object value)
        {
            if (value != null) _values[(long)r << 20 | (uint)c] = value;
            if (_top == 0) { _top = r; _left = c; _bottom = r2; _right = c2; return; }
            _top = Math.Min(_top, r); _left = Math.Min(_left, c); _bottom = Math.Max(_bottom, r2); _right = Math.Max(_right, c2);
        }

        internal object Get(int r, int c) { object v; return _values.TryGetValue((long)r << 20 | (uint)c, out v) ? v : null; }

        public Range Cells { get { return new Range(this, 1, 1, 1048576, 16384, 1048576L * 16384); } }

        // Excel gives A1 for a sheet with nothing in it.
        public Range UsedRange
        {
            get { return _top == 0 ? new Range(this, 1, 1, 1, 1, 1) : new Range(this, _top, _left, _bottom, _right, (long)(_bottom - _top + 1) * (_right - _left + 1)); }
        }
    }

    public class Range
    {
        readonly Worksheet _sheet;
        readonly int _top, _left, _bottom, _right;
        readonly long _count;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right, long count)
        {
            _sheet = sheet; _top = top; _left = left; _bottom = bottom; _right = right; _count = count;
        }

        public int Count { get { return (int)Math.Min(_count, int.MaxValue); } }
        public Range Rows { get { return new Range(_sheet, _top, _left, _bottom, _right, _bottom - _top + 1); } }
        public Range Columns { get { return new Range(_sheet, _top, _left, _bottom, _right, _right - _left + 1); } }

        // Row and column count from the range's top-left cell, 1-based.
        [IndexerName("_Default")]
        public Range this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = _top + Convert.ToInt32(RowIndex) - 1, c = _left + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(_sheet, r, c, r, c, 1);
            }
        }

        public Range get_Item(object RowIndex, object ColumnIndex) { return this[RowIndex, ColumnIndex]; }

        // The value of the range's (top-left) cell; the callers read single cells only.
        public object Value2 { get { return _sheet.Get(_top, _left); } }
    }
}
