/*
 * Builds a workbook with ExcelExportLib, saves it as XML and loads it back with XmlDocument,
 * checking it through XPath over the SpreadsheetML namespaces. It covers the document description,
 * a named style on a merged cell, a skipped row, string and number cells, a named cell, a link to
 * a cell, and a commented number and a date written under German culture. AddRow numbers rows from
 * 1, and SkipRow leaves a gap, so the rows checked are 1, 3, 4 and 5.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using ExcelExportLib;
using Xunit;

namespace Attendance.Tests.Libs
{
    public class ExcelExportTests
    {
        [Fact]
        public void ExcelDocument_saves_a_workbook_that_loads_as_xml_with_its_cells()
        {
            ExcelDocument doc = new ExcelDocument();
            doc.Title = "Report";
            // The ampersand and angle brackets must come back unchanged once the parser has undone
            // the XML escaping.
            doc.Description = "Fees & dues <2024>";
            ExcelTable table = doc.AddTable("Sheet1");
            // Registers a named style; cells refer to it by its name.
            ExcelCellStyle header = ExcelCellStyle.AddCellStyle("TestHeader");
            header.Font.Bold = true;
            header.Font.Name = "Courier New";
            header.horizontal = eHorizontalAlignment.Center;
            header.AddBorder(eBorderPosition.Bottom, eBorderStyle.Continuous, eBorderWeight.Thin, Color.Black);

            ExcelCell title = table.AddRow().AddCell("Org");
            // A style taken off again (back to the type's default) and put back.
            title.cellStyle = header.name;
            title.cellStyle = null;
            title.cellStyle = header.name;
            // colSpan 1 appears as MergeAcross='1', one extra column merged to the right.
            title.colSpan = 1;
            table.SkipRow();
            ExcelRow row = table.AddRow();
            row.AddCell("Ram");
            ExcelCell total = row.AddCell(42L);
            // Naming the cell adds a NamedRange whose reference ends at the cell's own position,
            // R3C2.
            total.cellName = "Total";
            // A cell that links to total in this table's sheet, written as an HRef.
            table.AddRow().AddCell("go", table, total);
            CultureInfo culture = CultureInfo.CurrentCulture;
            // German culture writes a decimal comma, so the saved "1234.5" and ISO date prove the
            // output does not follow the current culture; the culture is restored after Save.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            ExcelRow values = table.AddRow();
            values.AddCell(1234.5).comment = new ExcelCellComment("Paid & checked");
            values.cells[0].comment.AddLine("by Ram");
            values.AddCell(eDateType.DateTime, new System.DateTime(2024, 3, 2, 14, 5, 0));

            string file = Path.GetTempFileName();
            // The chosen encoding is used to write the saved XML.
            doc.xml_encoding = System.Text.Encoding.UTF8;
            doc.Save(file);
            CultureInfo.CurrentCulture = culture;
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            File.Delete(file);

            XmlNamespaceManager ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            ns.AddNamespace("x", "urn:schemas-microsoft-com:office:excel");
            ns.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
            Assert.Equal("Fees & dues <2024>", xml.SelectSingleNode("//o:DocumentProperties/o:Description", ns).InnerText);
            XmlNode sheet = xml.SelectSingleNode("//ss:Worksheet[@ss:Name='Sheet1']", ns);
            Assert.NotNull(sheet);
            XmlNode merged = sheet.SelectSingleNode("ss:Table/ss:Row[@ss:Index='1']/ss:Cell[@ss:MergeAcross='1']", ns);
            Assert.Equal("TestHeader", merged.Attributes["ss:StyleID"].Value);
            Assert.Equal("Org", merged.InnerText.Trim());
            XmlNode cells = sheet.SelectSingleNode("ss:Table/ss:Row[@ss:Index='3']", ns);
            Assert.Equal("Ram", cells.SelectSingleNode("ss:Cell[@ss:Index='1']/ss:Data[@ss:Type='String']", ns).InnerText);
            Assert.Equal("42", cells.SelectSingleNode("ss:Cell[@ss:Index='2']/ss:Data[@ss:Type='Number']", ns).InnerText);

            // Numbers and dates in the format's own forms; a two-line comment with & in its text.
            XmlNode written = sheet.SelectSingleNode("ss:Table/ss:Row[@ss:Index='5']", ns);
            Assert.Equal("1234.5", written.SelectSingleNode("ss:Cell[1]/ss:Data[@ss:Type='Number']", ns).InnerText);
            Assert.Equal("2024-03-02T14:05:00", written.SelectSingleNode("ss:Cell[2]/ss:Data[@ss:Type='DateTime']", ns).InnerText);
            // The comment's two lines come back joined by a newline, with the ampersand unescaped.
            Assert.Equal("Paid & checked\nby Ram", written.SelectSingleNode("ss:Cell[1]/ss:Comment/ss:Data", ns).InnerText);

            XmlNode font = xml.SelectSingleNode("//ss:Style[@ss:ID='TestHeader']/ss:Font", ns);
            // Style attributes sit in the ss namespace, so they are looked up by that namespace's
            // URI.
            Assert.Equal("1", font.Attributes["Bold", ns.LookupNamespace("ss")].Value);
            Assert.Equal("Courier New", font.Attributes["FontName", ns.LookupNamespace("ss")].Value);
            Assert.NotNull(xml.SelectSingleNode("//ss:Style[@ss:ID='Default']/ss:Font[@x:CharSet='204']", ns));
            Assert.NotNull(xml.SelectSingleNode("//ss:Style[@ss:ID='TestHeader']/ss:Borders/ss:Border[@ss:Position='Bottom']", ns));

            // Named cells and links to cells use the R1C1 text of the cell's position.
            Assert.Equal("=R1C1:R3C2", xml.SelectSingleNode("//ss:Names/ss:NamedRange[@ss:Name='Total']/@ss:RefersTo", ns).Value);
            // The link gives the sheet name in brackets followed by the R1C1 position of the
            // target cell.
            Assert.Equal("[Sheet1]!R3C2", sheet.SelectSingleNode("ss:Table/ss:Row[@ss:Index='4']/ss:Cell/@ss:HRef", ns).Value);
        }
    }
}
