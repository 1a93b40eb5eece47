using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;

namespace ExcelExportLib
{
    /// <summary>
    /// This class reprsents basic excel cell styles that must be define in the excel spreadsheet
    /// first in order to be usable also from within the cell definition (to maintain a global 
    /// definition of these styles)
    /// </summary>
    [XmlRoot("Style")]
    public class ExcelCellStyle : IXmlSerializable
    {
        #region Variables

        /// <summary>
        /// Name of the style in the excel language
        /// </summary>
        public readonly string name;

        /// <summary>
        /// Style name as defined in m$ office language
        /// </summary>
        public string excelStyleName;

        /// <summary>
        /// Vertical alignment
        /// </summary>
        public eVerticalAlignment? vertical;

        /// <summary>
        /// Horizontal alignment
        /// </summary>
        public eHorizontalAlignment? horizontal;

        /// <summary>
        /// Indicated whether text inside a cell may wrap
        /// </summary>
        public bool? wrapText;

        /// <summary>
        /// Number Format
        /// </summary>
        public string numberFormat;

        /// <summary>
        /// Background color
        /// </summary>
        public System.Drawing.Color? BacgroundColor;

        /// <summary>
        /// Background pattern (style)
        /// </summary>
        public eBackgroundPattern BackgroundPattern;

        /// <summary>
        /// Background pattern drawing color
        /// </summary>
        public System.Drawing.Color? BackgroundPatternColor;

        /// <summary>
        /// Font information
        /// </summary>
        public ExcelCellStyleFont Font = new ExcelCellStyleFont();

        /// <summary>
        /// Borders informtion
        /// </summary>
        public Dictionary<eBorderPosition, ExcelCellStyleBorder> borders = new Dictionary<eBorderPosition, ExcelCellStyleBorder>();

        /// <summary>
        /// Describes a parenets style to be inheited from
        /// </summary>
        public string parent_style;

        /// <summary>
        /// Collection of defined styles
        /// </summary>
        public static Dictionary<string, ExcelCellStyle> styles;

        /// <summary>
        /// Multiple styles can be defined for the same cell type
        /// </summary>
        public static Dictionary<eCellType, string> styleAssociation;

        /// <summary>
        /// Number of times this style is used
        /// </summary>
        public int TimesUsed = 0;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Static constructor used to predefine some basic styling
        /// </summary>
        static ExcelCellStyle()
        {
            styles = new Dictionary<string, ExcelCellStyle>();
            styleAssociation = new Dictionary<eCellType, string>();
            // Default starts with a use count of 1, so CleanUpStyles keeps it even when no cell
            // names it.
            ExcelCellStyle defaultstyle = AddCellStyle("Default");
            defaultstyle.excelStyleName = "Normal";
            defaultstyle.vertical = eVerticalAlignment.Bottom;
            defaultstyle.horizontal = eHorizontalAlignment.Justify;
            defaultstyle.wrapText = false;
            defaultstyle.Font.Name = "Arial";
            defaultstyle.Font.Charset = 204;
            defaultstyle.TimesUsed = 1;

            // The date styles start at 0 uses and are counted only by the date constructors of
            // ExcelCell. CleanUpStyles keeps them even when unused, since later documents may need them.
            ExcelCellStyle Item_Date = AddCellStyle("Item_Date");
            Item_Date.numberFormat = "Medium Date";
            styleAssociation[eCellType.Date] = "Item_Date";

            ExcelCellStyle Item_DateTime = AddCellStyle("Item_DateTime");
            Item_DateTime.numberFormat = "General Date";
            styleAssociation[eCellType.DateTime] = "Item_DateTime";

            ExcelCellStyle Item_Time = AddCellStyle("Item_Time");
            Item_Time.numberFormat = "Medium Time";
            styleAssociation[eCellType.Time] = "Item_Time";
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ExcelCellStyle()
        { }

        /// <summary>
        /// Constructor to define the name of the cell style
        /// </summary>
        /// <param name="name">style name</param>
        public ExcelCellStyle(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Constructor to define the name of the cell style and its parent style
        /// </summary>
        /// <param name="name">sstyle name</param>
        /// <param name="parent_style_name"> calling this, it will inherit some properies from the parent style
        /// if those are not defind here
        /// </param>
        public ExcelCellStyle(string name, string parent_style_name)
        {
            this.name = name;
            this.parent_style = parent_style_name;
        }
        #endregion Constructors

        #region Functions

        /// <summary>
        /// Add new cell style ot the excel xls document
        /// </summary>
        /// <param name="style_name">Name of the cell style to add</param>
        /// <returns>Added ExcelCellStyle object</returns>
        public static ExcelCellStyle AddCellStyle(string style_name)
        {
            ExcelCellStyle style = new ExcelCellStyle(style_name);
            // The indexer assignment replaces an existing style of the same name. The replacement
            // starts at 0 uses, so previous counts for that name are lost.
            styles[style_name] = style;
            return style;
        }


        /// <summary>
        /// Add new cell style ot the excel xls document
        /// </summary>
        /// <param name="style_name">Name of the cell style to add</param>
        /// <param name="parent_style_name">Name of the parent style</param>
        /// <returns>Added ExcelCellStyle object</returns>
        public static ExcelCellStyle AddCellStyle(string style_name, string parent_style_name)
        {
            ExcelCellStyle style = new ExcelCellStyle(style_name, parent_style_name);
            styles[style_name] = style;
            return style;
        }

        /// <summary>
        /// Gets the style associated with a certain cell type known by the document
        /// </summary>
        /// <param name="ect">Excel cell type</param>
        /// <returns>ExcelCellStyle associated with the cell type</returns>
        public static string GetStyleForCellType(eCellType ect)
        {
            string resolvedStyleName = string.Empty;

            // TryGetValue sets the out value to null on a miss, so both branches give the same
            // result.
            if (styleAssociation.TryGetValue(ect, out resolvedStyleName))
                return resolvedStyleName;
            else
                return null;
        }

        /// <summary>
        /// Removes unused cell styles from the excel xls document
        /// </summary>
        /// <param name="WorkSheet">Document from which to remove unused cell sytles</param>
        public static void CleanUpStyles(ExcelDocument WorkSheet)
        {
            // make a list of all styles to remove
            int numStylesToRemove = 1;
            // The names are collected first and removed afterwards, because removing entries from
            // a dictionary while enumerating it throws.
            string[] styleNamesToRemove = new string[] { };
            // The WorkSheet argument is not read; the usage counts in the static dictionary
            // decide which styles are removed, and styles associated with a cell type are kept.
            foreach (KeyValuePair<string, ExcelCellStyle> style in styles)
            {
                if (style.Value.TimesUsed < 1 && !styleAssociation.ContainsValue(style.Key))
                {
                    Array.Resize(ref styleNamesToRemove, numStylesToRemove);
                    styleNamesToRemove.SetValue(style.Key, numStylesToRemove - 1);
                    ++numStylesToRemove;
                }
            }
            // remove all styles found above
            foreach (string styleName in styleNamesToRemove)
            {
                styles.Remove(styleName);
            }
        }

        /// <summary>
        /// Add cell styling
        /// </summary>
        /// <param name="bPosition">Describes the location to place the border</param>
        /// <param name="bStyle">Type of border</param>
        /// <param name="bWeight">Wieght of the border</param>
        /// <param name="bColor">Color of the border</param>
        /// <returns>ExcelCellStyleBorder object added</returns>
        public ExcelCellStyleBorder AddBorder(eBorderPosition bPosition, eBorderStyle bStyle, eBorderWeight bWeight, Color bColor)
        {
            ExcelCellStyleBorder border = new ExcelCellStyleBorder(bPosition, bStyle, bWeight, bColor);
            // Each position holds one border; adding another at the same position replaces the
            // earlier one.
            borders[bPosition] = border;
            return border;
        }
        #endregion Functions


        #region IXmlSerializable Members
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
            // Nullable values are passed straight to WriteExcelAttribute, which has to handle
            // unset values such as a null Parent or Name.
            Utils.WriteExcelAttribute(writer, "ID", this.name);
            Utils.WriteExcelAttribute(writer, "Parent", this.parent_style);
            Utils.WriteExcelAttribute(writer, "Name", excelStyleName);
            // The Alignment element is only emitted when at least one alignment value is set.
            if (vertical != null || horizontal != null || wrapText != null)
            {
                writer.WriteStartElement("Alignment");
                Utils.WriteExcelAttribute(writer, "Vertical", vertical);
                Utils.WriteExcelAttribute(writer, "Horizontal", horizontal);
                Utils.WriteExcelAttribute(writer, "WrapText", wrapText);
                writer.WriteEndElement(); // Alignment
            }
            if (this.borders.Count > 0)
            {
                writer.WriteStartElement("Borders");

                foreach (ExcelCellStyleBorder border in this.borders.Values)
                {
                    writer.WriteStartElement("Border");
                    border.WriteXml(writer);
                    writer.WriteEndElement(); // Boder
                }
                writer.WriteEndElement(); // Borders
            }
            // Pattern and PatternColor are only written together with a background color; without
            // one they are ignored.
            if (BacgroundColor != null)
            {
                writer.WriteStartElement("Interior");
                Utils.WriteExcelAttribute(writer, "Color", BacgroundColor);
                Utils.WriteExcelAttribute(writer, "Pattern", BackgroundPattern);
                Utils.WriteExcelAttribute(writer, "PatternColor", BackgroundPatternColor);
                writer.WriteEndElement(); // Interior
            }
            if (this.numberFormat != null)
            {
                writer.WriteStartElement("NumberFormat");
                Utils.WriteExcelAttribute(writer, "Format", numberFormat);
                writer.WriteEndElement(); // Numberformat
            }

            if (this.Font != null)
            {
                writer.WriteStartElement("Font");
                this.Font.WriteXml(writer);
                writer.WriteEndElement(); // Font
            }
        }
        #endregion
    }

    /// <summary>
    /// Storage class
    /// ExcelCellStyleBorder
    /// <remarks>
    /// Border elements define cell styling and are collected in the cell style object
    /// </remarks>
    /// </summary>
    [XmlRoot("Border")]
    public class ExcelCellStyleBorder : IXmlSerializable
    {
        #region Variables

        private eBorderPosition? borderPosition;

        private eBorderStyle? borderStyle;

        private eBorderWeight? borderWeight;

        private Color? borderColor;

        #endregion Variables

        #region Constructors


        /// <summary>
        /// Default constructor
        /// </summary>
        public ExcelCellStyleBorder()
        { }

        /// <summary>
        /// Constructor that allows defining border styling upon object creation
        /// </summary>
        /// <param name="bPosition">Describes the location to place the border</param>
        /// <param name="bStyle">Type of border</param>
        /// <param name="bWeight">Wieght of the border</param>
        /// <param name="bColor">Color of the border</param>
        public ExcelCellStyleBorder(eBorderPosition bPosition, eBorderStyle bStyle, eBorderWeight bWeight, Color bColor)
        {
            this.borderPosition = bPosition;
            this.borderStyle = bStyle;
            this.borderWeight = bWeight;
            this.borderColor = bColor;
        }
        #endregion Constructors

        #region Functions

        /// <summary>
        /// Styling for border (position setting)
        /// </summary>
        public eBorderPosition? BorderPosition
        {
            get { return borderPosition; }
            set { borderPosition = value; }
        }

        /// <summary>
        /// Styling for border (type setting)
        /// </summary>
        public eBorderStyle? BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; }
        }

        /// <summary>
        /// Styling for border (weight setting)
        /// </summary>
        public eBorderWeight? BorderWeight
        {
            get { return borderWeight; }
            set { borderWeight = value; }
        }

        /// <summary>
        /// Styling for border (color setting)
        /// </summary>
        public Color? BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        #endregion Functions

        #region IXmlSerializable Members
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
            Utils.WriteExcelAttribute(writer, "Position", this.BorderPosition);
            Utils.WriteExcelAttribute(writer, "LineStyle", this.BorderStyle);
            // Casting a null weight through Convert.ToByte gives 0, so a border without a weight
            // is written with Weight="0".
            writer.WriteAttributeString("ss", "Weight", null, Convert.ToByte(this.BorderWeight).ToString());
            Utils.WriteExcelAttribute(writer, "Color", this.BorderColor);
        }
        #endregion
    }
}
