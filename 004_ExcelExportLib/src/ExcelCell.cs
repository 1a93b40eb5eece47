using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;

namespace ExcelExportLib
{
    /// <summary>
    ///  Class representing an excel cell and its formatting
    /// </summary>
    [XmlRoot("Cell")]
    public class ExcelCell : IXmlSerializable
    {
        /// <summary>
        /// cell text
        /// </summary>
        public String text;
        /// <summary>
        /// defines the type of the cell text
        /// <remarks>
        /// - the ean is generated as text, yet mso will store it as a number and apply a number style to it
        /// </remarks>
        /// </summary>
        public eCellType type;
        /// <summary>
        /// Only written out for hyperlink cells, as the ss:HRef attribute of the cell.
        /// </summary>
        private string href = null;

        /// <summary>
        /// allow to name a cell for future reference
        /// asume 1-based indexing
        /// </summary>
        public string cellName = null;

        /// <summary>
        /// Null means no explicit style has been set, so the getter falls back to the style
        /// associated with the cell type.
        /// </summary>
        private string cellStyleName = null;

        /// <summary>
        /// Cell style associated to the cell
        /// </summary>
        public string cellStyle
        {
            get
            {
                // With no explicit style the name comes from styleAssociation, which may itself be
                // null for types without an association (String, Number, Percent and others).
                if (cellStyleName == null)
                {
                    return ExcelCellStyle.GetStyleForCellType(type);
                }
                return cellStyleName;
            }
            set
            {
                // update the number of times a cell style is used
                if (cellStyleName != null)
                {
                    // The previous style may have been removed from the static dictionary, for
                    // example by CleanUpStyles, so its counter is only decremented when it still
                    // exists.
                    if (ExcelCellStyle.styles.ContainsKey(cellStyleName))
                    {
                        ExcelCellStyle.styles[cellStyleName].TimesUsed--;
                    }
                }

                // set the new cell style name
                cellStyleName = value;

                // update the number of times the new cell style will be used
                if (cellStyleName != null && ExcelCellStyle.styles.ContainsKey(cellStyleName))
                {
                    // TimesUsed feeds CleanUpStyles: a style whose count is below 1 is removed
                    // from the document.
                    ExcelCellStyle.styles[cellStyleName].TimesUsed++;
                }
            }
        }

        /// <summary>
        /// Indicates the no of cells to span horizontally 
        /// </summary>
        public int colSpan = 0;

        /// <summary>
        /// indicates the no of cells to span vertically
        /// </summary>
        public int rowSpan = 0;

        /// <summary>
        /// allows to define the absolute position of the cell in the excel sheet
        /// assumes 1-based indexing
        /// </summary>
        public int index = 1;

        /// <summary>
        /// Set by the owning row. GetPosition throws while this is null, and ToString calls
        /// GetPosition, so ToString also throws on a detached cell.
        /// </summary>
        internal ExcelRow rowParent = null;
        internal ExcelRow parent { get { return rowParent; } set { rowParent = value; } }

        #region Constructors
        /// <summary>
        /// Constructor to support VS serialization
        /// </summary>
        public ExcelCell()
        { }

        /// <summary>
        /// default constructor for an excel cell of type datetime, date or time
        /// depending on the eDateType attribute
        /// </summary>
        /// <param name="edt">Describes the date/time value type</param>
        /// <param name="date">Represents a date</param>
        public ExcelCell(eDateType edt, DateTime date)
        {
            // The date text is produced the same way for all three variants; only the type and the
            // style that gets counted differ.
            text = Utils.GetExcelDate(date);
            switch (edt)
            {
                case eDateType.Date:
                    type = eCellType.Date;
                    // These constructors count a use of the type's default style directly, because
                    // cellStyleName stays null and the cellStyle setter never runs. This keeps the
                    // predefined date styles from being dropped by CleanUpStyles.
                    ExcelCellStyle.styles["Item_Date"].TimesUsed++;
                    break;
                case eDateType.DateTime:
                    type = eCellType.DateTime;
                    ExcelCellStyle.styles["Item_DateTime"].TimesUsed++;
                    break;
                case eDateType.Time:
                    type = eCellType.Time;
                    ExcelCellStyle.styles["Item_Time"].TimesUsed++;
                    break;
            }
        }

        /// <summary>
        /// Constructor for an excel cell for a number (int)
        /// </summary>
        /// <param name="num">value to convert and insert as excel cell (int)</param>
        public ExcelCell(long num)
        {
            text = num.ToString();
            type = eCellType.Number;
        }

        /// <summary>
        /// Constructor for an excel cell for a number (Double)
        /// </summary>
        /// <param name="num">value to convert and insert as excel cell (double)</param>
        public ExcelCell(Double num)
        {
            // Formatted with the current culture; WriteXml later removes that culture's group
            // separator and swaps its decimal separator.
            text = num.ToString();
            type = eCellType.Number;
        }

        /// <summary>
        /// Constructor for an excel cell for a number (decimal)
        /// </summary>
        /// <param name="num">value to convert and insert as excel cell (decimal)</param>
        public ExcelCell(decimal num)
        {
            text = num.ToString();
            type = eCellType.Number;
        }

        /// <summary>
        /// Constructor for numeric cells that represent percentages, that is number*100 + "%"
        /// </summary>
        /// <param name="num">value to convert and insert as excel cell (double)</param>
        /// <param name="percent">Indicates this is infact a percentage</param>
        public ExcelCell(Double num, bool percent)
        {
            if (percent)
            {
                // The value is stored as given, not multiplied by 100; WriteXml only appends "%".
                // For example, 12.5 is written as "12.5%" on a culture that uses a period as
                // decimal separator.
                text = num.ToString() ;
                type = eCellType.Percent;
            }
            else
            {
                text = num.ToString();
                type = eCellType.Number;
            }
        }

        /// <summary>
        /// Constructor for an excel cell with an href
        /// </summary>
        /// <param name="caption">text to insert as cell text that is shown in the spreadsheet</param>
        /// <param name="hRef">href that should be linked to the caption, only effective while the user has clicked on the link</param>
        public ExcelCell(string caption, string hRef)
        {
            text = caption;
            this.href = hRef;
            type = eCellType.HyperLink;
        }

        /// <summary>
        /// Constructor for an excel cell for a string (normal text)
        /// </summary>
        /// <param name="s">value to convert and insert as excel cell (string)</param>
        public ExcelCell(string s)
        {
            text = s;
            type = eCellType.String;
        }
        #endregion Constructors

        #region public functions
        /// <summary>
        /// Creating a cell position object matching this excel cell
        /// </summary>
        /// <returns>returns a new ncell position object</returns>
        public ExcelCellPosition GetPosition()
        {
            // Cells not attached to a row have no position.
            if (rowParent == null)
                throw new Exception("Funky! The uppermost box does not parent a lowly cell.");
            else if (rowParent.tableParent == null)
                return new ExcelCellPosition(rowParent.index, index);
            else
                return new ExcelCellPosition(rowParent.tableParent.tableName, rowParent.index, index);
        }
        #endregion public functions

        #region interface IXmlSerializable
        /// <summary>
        /// not implemented
        /// </summary>
        /// <returns>null object</returns>
        public XmlSchema GetSchema()
        {
            XmlSchema schema = null;
            return schema;
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="reader">XmlReader object</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Translation of the cell to xml
        /// </summary>
        /// <param name="writer">Current output xml stream</param>
        public void WriteXml(XmlWriter writer)
        {
            // Every cell writes an explicit Index, so a cell's position does not depend on the
            // cells before it.
            Utils.WriteExcelAttribute(writer, "Index", index);
            // A span of 0 writes nothing, so the cell covers only itself. A value n merges n extra
            // cells.
            if (colSpan > 0)
                Utils.WriteExcelAttribute(writer, "MergeAcross", colSpan);
            if (rowSpan > 0)
                Utils.WriteExcelAttribute(writer, "MergeDown", rowSpan);

            // For formula cells the text field holds the formula itself, not a displayed value.
            if (type == eCellType.Formula)
                Utils.WriteExcelAttribute(writer, "Formula", text);

            // A null style name from the getter is passed on as it is.
            Utils.WriteExcelAttribute(writer, "StyleID", cellStyle);

            if (type == eCellType.HyperLink)
                writer.WriteAttributeString("ss", "HRef", null, href);


            // Type names not remapped below are used directly as the ss:Type value, so enum member
            // names must match the spreadsheet data type names.
            String dataType = type.ToString();
            switch (type)
            {
                // Percent values are written as text with a trailing "%", so they are typed as
                // String; hyperlinks keep their caption as text.
                case eCellType.Percent:
                case eCellType.HyperLink:
                    dataType = "String";
                    break;
                case eCellType.Date:
                case eCellType.DateTime:
                case eCellType.Time:
                    dataType = "DateTime";
                    break;
            }
            
            writer.WriteStartElement("Data");

            if (type == eCellType.Formula)
                Utils.WriteExcelAttribute(writer, "Type", "String");
            else
                Utils.WriteExcelAttribute(writer, "Type", dataType);

            // numbers use . as decimal separator, whatever the culture
            switch (type)
            {
                case eCellType.Formula:
                    // A formula's computed value is left to the spreadsheet, so the Data element
                    // only carries a placeholder.
                    writer.WriteString("&nbsp;");
                    break;

                case eCellType.Percent:
                    writer.WriteString(text+"%");
                    break;

                case eCellType.Number:
                    // For example, "1.234,5" on a culture with "." as group separator and "," as
                    // decimal separator becomes "1234.5".
                    writer.WriteString(
                        text.Replace(numberGS, string.Empty)
                        .Replace(numberDS, 
                        "."));
                    break;

                default:
                    writer.WriteString(text);
                    break;
            }

            writer.WriteEndElement();

            // A comment with no lines writes no Comment element at all.
            if (comment != null && comment.lines.Count != 0)
            {
                writer.WriteStartElement("Comment");
                comment.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
        #endregion interface IXmlSerializable

        /// <summary>
        /// operator ToString override
        /// </summary>
        /// <returns>string representation of object</returns>
        public override string ToString()
        {
            String str = "ExcelCell (";
            str += GetPosition().ToString();
            str += ") : " + cellStyleName;
            return str;
        }

        /// <summary>
        /// Comment containing extra information to be displayed as a popup comment to the recipient
        /// </summary>
        public ExcelCellComment comment = null;

        /// <summary>
        /// Current culture decimal separator
        /// </summary>
        private string numberDS = System.Globalization.
            CultureInfo.CurrentCulture.
                NumberFormat.
                    NumberDecimalSeparator;

        /// <summary>
        /// Current culture grouping separator
        /// </summary>
        private string numberGS = System.Globalization.
            CultureInfo.CurrentCulture.
                NumberFormat.
                    NumberGroupSeparator;
    }
}
