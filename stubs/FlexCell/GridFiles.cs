// Stand-in for the commercial FlexCell.Grid control (FlexCell.dll), its printing and files:
// Print/PrintPreview through System.Drawing.Printing (titles, then the cells page by page),
// ExportToExcel writing an XML Spreadsheet 2003 file, LoadFromXMLString reading one back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FlexCell
{
    public partial class Grid
    {
        static readonly XNamespace Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        #region Printing

        public void Print()
        {
            EndEdit(true, true);
            using (PrintDocument doc = Document())
                doc.Print();
        }

        public void PrintPreview()
        {
            EndEdit(true, true);
            using (PrintDocument doc = Document())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = doc })
                dialog.ShowDialog(FindForm());
        }

        PrintDocument Document()
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = ReportTitles.Select(t => t.Text).FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? Name;
            doc.DefaultPageSettings.Landscape = PageSetup.Landscape;
            doc.DefaultPageSettings.Margins = new Margins((int)(PageSetup.LeftMargin * 100), (int)(PageSetup.RightMargin * 100),
                (int)(PageSetup.TopMargin * 100), (int)(PageSetup.BottomMargin * 100));
            int next = -1;
            doc.BeginPrint += delegate { next = -1; };
            doc.PrintPage += (s, e) => next = PrintPage(e, next);
            return doc;
        }

        /// <summary>Prints the titles (first page only) and the rows from first on that fit; returns the next row.</summary>
        int PrintPage(PrintPageEventArgs e, int first)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            float y = m.Top;
            if (first < 0)
            {
                foreach (ReportTitle t in ReportTitles)
                {
                    Font f = t.Font ?? DefaultFont;
                    float h = f.GetHeight(g);
                    using (SolidBrush b = new SolidBrush(PageSetup.BlackAndWhite ? Color.Black : t.Color))
                    using (StringFormat sf = new StringFormat { Alignment = t.Alignment == HorizontalAlignment.Center ? StringAlignment.Center
                        : t.Alignment == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near })
                        g.DrawString(t.Text ?? string.Empty, f, b, new RectangleF(m.Left, y, m.Width, h), sf);
                    y += h;
                }
                first = FR;
            }

            Plan l = Place(0, 0, 0, true);
            int width = l.Width;
            float scale = width > m.Width ? m.Width / (float)width : 1f;
            float room = (m.Bottom - y) / scale - l.FixedH;
            int last = first, used = 0;
            while (last < _rows.Count && (used + RowH(last, true) <= room || last == first))
                used += RowH(last++, true);

            l = Place(0, l.Y[first] - l.FixedH, 0, true);
            float x = m.Left + (PageSetup.CenterHorizontally ? (m.Width - width * scale) / 2 : 0);
            var state = g.Save();
            g.TranslateTransform(x, y);
            g.ScaleTransform(scale, scale);
            DrawCells(g, l, width, l.FixedH + used, true);
            if (PageSetup.PrintGridLines)
                g.DrawRectangle(Pens.Gray, 0, 0, width - 1, l.FixedH + used - 1);
            g.Restore(state);
            e.HasMorePages = last < _rows.Count;
            return last;
        }

        #endregion

        #region Excel XML

        /// <summary>
        /// Writes the cells to fileName as an XML Spreadsheet 2003 workbook (asks for the file when
        /// fileName is empty), with or without the header row and column.
        /// </summary>
        public void ExportToExcel(string fileName, bool exportFixedRow, bool exportFixedCol)
        {
            EndEdit(true, true);
            if (string.IsNullOrEmpty(fileName))
                using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel XML (*.xls)|*.xls|All files (*.*)|*.*", DefaultExt = "xls" })
                {
                    if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                        return;
                    fileName = dialog.FileName;
                }
            int r0 = exportFixedRow ? 0 : FR, c0 = exportFixedCol ? 0 : FC;
            Dictionary<string, XElement> styles = new Dictionary<string, XElement>();
            XElement table = new XElement(Ss + "Table");
            for (int c = c0; c < _cols.Count; c++)
                table.Add(new XElement(Ss + "Column", new XAttribute(Ss + "Index", c - c0 + 1),
                    new XAttribute(Ss + "Width", _cols[c].Width * 0.75), _cols[c].Visible ? null : new XAttribute(Ss + "Hidden", 1)));
            for (int r = r0; r < _rows.Count; r++)
            {
                XElement row = new XElement(Ss + "Row", new XAttribute(Ss + "Index", r - r0 + 1),
                    new XAttribute(Ss + "Height", _rows[r].Height * 0.75), _rows[r].Visible ? null : new XAttribute(Ss + "Hidden", 1));
                for (int c = c0; c < _cols.Count; c++)
                {
                    int[] m = MergeAt(r, c);
                    if (m != null && (m[0] != r || Math.Max(m[1], c0) != c))
                        continue;
                    int[] shown = m == null ? new[] { r, c } : ShownCell(m);
                    string text = Data(shown[0], shown[1], false) == null ? string.Empty : Data(shown[0], shown[1], false).Text;
                    XElement cell = new XElement(Ss + "Cell", new XAttribute(Ss + "Index", c - c0 + 1),
                        new XAttribute(Ss + "StyleID", StyleId(styles, shown[0], shown[1])));
                    if (m != null && m[3] > c) cell.Add(new XAttribute(Ss + "MergeAcross", m[3] - c));
                    if (m != null && m[2] > r) cell.Add(new XAttribute(Ss + "MergeDown", m[2] - r));
                    if (text.Length > 0)
                        cell.Add(new XElement(Ss + "Data", new XAttribute(Ss + "Type", Regex.IsMatch(text, @"^-?(0|[1-9]\d{0,14})(\.\d+)?$") ? "Number" : "String"), text));
                    row.Add(cell);
                }
                table.Add(row);
            }
            XElement book = new XElement(Ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", Ss.NamespaceName), new XAttribute("xmlns", Ss.NamespaceName),
                new XElement(Ss + "Styles", styles.Values),
                new XElement(Ss + "Worksheet", new XAttribute(Ss + "Name", "Sheet1"), table));
            new XDocument(new XDeclaration("1.0", "utf-8", null), new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""), book).Save(fileName);
        }

        /// <summary>The id of the workbook style for a cell's font, colours, alignment, wrapping and bottom line.</summary>
        string StyleId(Dictionary<string, XElement> styles, int r, int c)
        {
            Cell cell = Cell(r, c);
            CellData d = Data(r, c, false) ?? CellData.None;
            Font f = cell.Font;
            string align = AlignOf(r, c).ToString();
            XElement style = new XElement(Ss + "Style",
                new XElement(Ss + "Alignment",
                    new XAttribute(Ss + "Horizontal", align.Contains("Right") ? "Right" : align.Contains("Center") && align != "CenterGeneral" ? "Center" : "General"),
                    new XAttribute(Ss + "Vertical", align.StartsWith("Bottom") ? "Bottom" : "Center"), new XAttribute(Ss + "WrapText", d.Wrap ? 1 : 0)),
                d.Bottom != LineStyleEnum.Double ? null : new XElement(Ss + "Borders", new XElement(Ss + "Border",
                    new XAttribute(Ss + "Position", "Bottom"), new XAttribute(Ss + "LineStyle", "Double"), new XAttribute(Ss + "Weight", 3))),
                new XElement(Ss + "Font", new XAttribute(Ss + "FontName", f.Name), new XAttribute(Ss + "Size", f.SizeInPoints),
                    new XAttribute(Ss + "Bold", f.Bold ? 1 : 0), new XAttribute(Ss + "Italic", f.Italic ? 1 : 0), new XAttribute(Ss + "Color", Html(cell.ForeColor))),
                d.Back.IsEmpty && r >= FR && c >= FC ? null : new XElement(Ss + "Interior",
                    new XAttribute(Ss + "Color", Html(d.Back.IsEmpty ? BackColorFixed : d.Back)), new XAttribute(Ss + "Pattern", "Solid")));
            string key = style.ToString(SaveOptions.DisableFormatting);
            XElement known;
            if (!styles.TryGetValue(key, out known))
            {
                style.Add(new XAttribute(Ss + "ID", "s" + (styles.Count + 1)));
                styles.Add(key, known = style);
            }
            return (string)known.Attribute(Ss + "ID");
        }

        static string Html(Color c)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
        }

        /// <summary>
        /// Lays the grid out from an XML Spreadsheet 2003 workbook (as ExportToExcel writes): the
        /// first table's texts from row 0 and column 0, column widths, row heights, hidden rows and
        /// columns and merged cells.
        /// </summary>
        public void LoadFromXMLString(string xml)
        {
            EndEdit(false, true);
            XElement book = XElement.Parse(xml);
            XElement table = book.Descendants(Ss + "Table").First();
            int r = -1, c = -1;
            foreach (XElement col in table.Elements(Ss + "Column"))
            {
                c = (int?)col.Attribute(Ss + "Index") - 1 ?? c + 1;
                if (c >= Cols) Cols = c + 1;
                if (col.Attribute(Ss + "Width") != null) Column(c).Width = (short)((double)col.Attribute(Ss + "Width") / 0.75);
                Column(c).Visible = (int?)col.Attribute(Ss + "Hidden") != 1;
            }
            Rows = 0;
            foreach (XElement row in table.Elements(Ss + "Row"))
            {
                r = (int?)row.Attribute(Ss + "Index") - 1 ?? r + 1;
                if (r >= Rows) Rows = r + 1;
                if (row.Attribute(Ss + "Height") != null) Row(r).Height = (short)((double)row.Attribute(Ss + "Height") / 0.75);
                Row(r).Visible = (int?)row.Attribute(Ss + "Hidden") != 1;
                c = -1;
                foreach (XElement cellXml in row.Elements(Ss + "Cell"))
                {
                    c = (int?)cellXml.Attribute(Ss + "Index") - 1 ?? c + 1;
                    if (c >= Cols) Cols = c + 1;
                    Cell(r, c).Text = (string)cellXml.Element(Ss + "Data") ?? string.Empty;
                    int across = (int?)cellXml.Attribute(Ss + "MergeAcross") ?? 0, down = (int?)cellXml.Attribute(Ss + "MergeDown") ?? 0;
                    if (across > 0 || down > 0)
                    {
                        if (r + down >= Rows) Rows = r + down + 1;
                        if (c + across >= Cols) Cols = c + across + 1;
                        Merge(r, c, r + down, c + across);
                    }
                    c += across;
                }
            }
            Rows = Math.Max(Rows, 1);
        }

        #endregion
    }
}
