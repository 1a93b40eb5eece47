using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace ExcelExportLib
{
    /// <summary>
    /// Storage Class
    /// ExcelCellComment
    /// <remarks>
    /// The cell comment is basically a container for multiple comment lines
    /// </remarks>
    /// This class represent excel comments added to excel cells
    /// </summary>
    [XmlRoot("Comment")]
    public class ExcelCellComment : IXmlSerializable
    {
        /// <summary>
        /// Collection of lines that would be used to display a comment to the user
        /// </summary>
        public List<ExcelCellCommentLine> lines = new List<ExcelCellCommentLine>();

        /// <summary>
        /// Default constructor
        /// </summary>
        public ExcelCellComment()
        { }

        /// <summary>
        /// Constructors
        /// </summary>
        /// <param name="commentText">First comment to be added</param>
        public ExcelCellComment(string commentText)
        {
            // The text becomes a single unformatted element of the first line.
            lines.Add(new ExcelCellCommentLine(commentText));
        }

        /// <summary>
        /// Add string comment to the comment
        /// </summary>
        /// <param name="commentLine">new line to be added</param>
        public void AddLine(string commentLine)
        {
            lines.Add(new ExcelCellCommentLine(commentLine));
        }

        /// <summary>
        /// Allows adding a comment line by providing a comment line object
        /// </summary>
        /// <param name="commentLine">ExcelCellComment object representing the new comment line</param>
        public void AddLine(ExcelCellCommentLine commentLine)
        {
            lines.Add(commentLine);
        }

        #region IXmlSerializable Members / ReadXml
        /// <summary>
        /// Not implemented
        /// </summary>
        public XmlSchema GetSchema()
        {
            // Unlike the other serializable classes, GetSchema here throws instead of returning
            // null.
            throw new NotImplementedException();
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
        /// Translation of the comment to xml
        /// </summary>
        /// <param name="writer">Current output xml stream</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("ss", "ShowAlways", null, "1");
            writer.WriteStartElement("ss", "Data", "urn:schemas-microsoft-com:office:spreadsheet");
            // The comment body uses the HTML namespace so that b, i and u inside it are read
            // as formatting.
            writer.WriteAttributeString("xmlns", null, null, "http://www.w3.org/TR/REC-html40");
            for (int iter = 0; iter < lines.Count; iter++)
            {
                // Lines are written raw, so the inline formatting tags pass through; their text
                // is escaped by the elements.
                writer.WriteRaw(lines[iter].ToString());
                // A line break is placed only between lines, never after the last one.
                if ((iter + 1) != lines.Count)
                {
                    writer.WriteRaw("&#10;");
                }
            }
            writer.WriteEndElement();
        }
        #endregion IXmlSerializable Members / ReadXml

    }

    /// <summary>
    /// Storage Class
    /// ExcelCellCommentLine
    /// <remarks>
    /// The cell comment line is basically a container for multiple comment element lines
    /// </remarks>
    /// </summary>
    public class ExcelCellCommentLine
    {
        /// <summary>
        /// Collection of ExcelCellCommentLineElement objects that define individual attributes of text chunks as a
        /// comment is rendered in excel
        /// </summary>
        /// <remarks>
        /// this way we can use different formatting within the same line
        /// </remarks>
        public List<ExcelCellCommentLineElement> commentLineElements = new List<ExcelCellCommentLineElement>();

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="text">Initial text value for the comment line</param>
        public ExcelCellCommentLine(string text)
        {
            commentLineElements.Add(new ExcelCellCommentLineElement(text));
        }

        /// <summary>
        /// Add text line
        /// </summary>
        /// <param name="text">Text value to be added</param>
        /// <returns>Reference to the ExcelCellCommentLineElement objects that has been added</returns>
        public ExcelCellCommentLineElement AddElement(string text)
        {
            commentLineElements.Add(new ExcelCellCommentLineElement(text));
            // This is the element just appended, returned so the caller can set its formatting
            // afterwards.
            ExcelCellCommentLineElement cclElement = commentLineElements[commentLineElements.Count - 1];

            return cclElement;
        }

        /// <summary>
        /// Add text line and determine bold attribute
        /// </summary>
        /// <param name="text">Text value to be added</param>
        /// <param name="Bold">Bold representation of text</param>
        /// <returns>Reference to the ExcelCellCommentLineElement objects that has been added</returns>
        public ExcelCellCommentLineElement AddElement(string text, bool Bold)
        {
            commentLineElements.Add(new ExcelCellCommentLineElement(text));
            ExcelCellCommentLineElement cclElement = commentLineElements[commentLineElements.Count - 1];

            cclElement.Bold = Bold;

            return cclElement;
        }

        /// <summary>
        /// Add text line and determine bold and italic attributes
        /// </summary>
        /// <param name="text">Text value to be added</param>
        /// <param name="Bold">Bold representation of text</param>
        /// <param name="Italic">Italic representation of text</param>
        /// <returns>Reference to the ExcelCellCommentLineElement objects that has been added</returns>
        public ExcelCellCommentLineElement AddElement(string text, bool Bold, bool Italic)
        {
            commentLineElements.Add(new ExcelCellCommentLineElement(text));
            ExcelCellCommentLineElement cclElement = commentLineElements[commentLineElements.Count - 1];

            cclElement.Bold = Bold;
            cclElement.Italic = Italic;

            return cclElement;
        }

        /// <summary>
        /// Add text line and determine bold, italic and underline attributes
        /// </summary>
        /// <param name="text">Text value to be added</param>
        /// <param name="Bold">Bold representation of text</param>
        /// <param name="Italic">Italic representation of text</param>
        /// <param name="Underline">Underline representation of text</param>
        /// <returns>Reference to the ExcelCellCommentLineElement objects that has been added</returns>
        public ExcelCellCommentLineElement AddElement(string text, bool Bold, bool Italic, bool Underline)
        {
            commentLineElements.Add(new ExcelCellCommentLineElement(text));
            ExcelCellCommentLineElement cclElement = commentLineElements[commentLineElements.Count - 1];

            cclElement.Bold = Bold;
            cclElement.Italic = Italic;
            cclElement.Underline = Underline;

            return cclElement;
        }

        /// <summary>
        ///  Return stringified comment line to include all formating information
        /// </summary>
        /// <returns>Formated string usable for Excel printing</returns>
        public override string ToString()
        {
            // Elements are concatenated with no separator; any spacing must be part of the element
            // text.
            string comment = string.Empty;

            // Build comment line by merging all sub element strings
            // each element has its own formatting added,
            // eg: comment element <b>some</b>
            // will add closing and opening tag to allow formatting of an element within
            // a comment line
            foreach (ExcelCellCommentLineElement cclElement in commentLineElements)
            {
                comment += cclElement.ToString();
            }

            return comment;
        }
    }

    /// <summary>
    ///  ExcelCellCommentLineElement class
    ///  <remarks>
    ///  An element represents individual attributes for a block of text as it is displayed in the Excel
    ///  comment. Each element has some text and attributes for bold, italic and underline formating
    ///  Multiple elements are stored with in a cell comment line, making a cell comment line a collection
    ///  of blocks used to format an Excel comment
    ///  </remarks>
    /// </summary>
    public class ExcelCellCommentLineElement
    {
        /// <summary>
        /// Stored text
        /// </summary>
        public string text;

        /// <summary>
        /// Bold flag
        /// </summary>
        public bool Bold = false;

        /// <summary>
        /// Underline flag
        /// </summary>
        public bool Underline = false;

        /// <summary>
        /// Italic flag
        /// </summary>
        public bool Italic = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">text value for ExcelCellCommentLineElement</param>
        public ExcelCellCommentLineElement(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// Stringify text with formating
        /// </summary>
        /// <returns>Text</returns>
        public override string ToString()
        {
            // The tags nest in a fixed order with bold innermost. For example, text with all three
            // flags set becomes <i><u><b>text</b></u></i>.
            string cclElementText = System.Security.SecurityElement.Escape(text);

            if (Bold)
                cclElementText = "<b>" + cclElementText + "</b>";
            if (Underline)
                cclElementText = "<u>" + cclElementText + "</u>";
            if (Italic)
                cclElementText = "<i>" + cclElementText + "</i>";

            return cclElementText;
        }
    }
}
