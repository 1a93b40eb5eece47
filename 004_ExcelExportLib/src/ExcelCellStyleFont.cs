/*
 * Holds optional font settings for a cell style and writes them as XML attributes. A null field is
 * left out, because every value passes through a helper or check that skips null. The constructor
 * that takes a System.Drawing.Font copies its name and size, and only sets Bold, Italic and
 * Underline when they are on, so off flags stay null and are not written. ReadXml is not
 * supported.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Xml.Serialization;

namespace ExcelExportLib
{
	/// <summary>
	/// Excel cell's font
	/// </summary>
	[XmlRootAttribute("Font")]
	public class ExcelCellStyleFont : IXmlSerializable
	{
		public Color? Color;
		public bool? Bold;
		public eFontUnderline? Underline;
		public bool? Italic;
		public eFontFamily? FontFamily;
		public string Name;
		public int? Charset;
		private double? _Size;

		#region ctors
		
		public ExcelCellStyleFont()
		{
		}
		
		public ExcelCellStyleFont(Font font)
		{
			if (font == null)
				throw new NullReferenceException("The provided font is null.");
			Name = font.Name;
			if (font.Bold)
				Bold = true;
			// Any underline on the source font becomes SingleAccounting, not Single.
			if (font.Underline)
				Underline = eFontUnderline.SingleAccounting;
			if (font.Italic)
				Italic = true;
			Size = font.Size;
		}

		#endregion

		public double? Size
		{
			get
			{
				return _Size;
			}
			set
			{
				// A rejected value first clears the stored size, so setting 0 after 12 leaves Size
				// null once the exception is caught; null itself is accepted.
				if (value <= 0f && value != null)
				{
					_Size = null;
					throw new ArgumentException("Font size must be greater than 0", "Size");
				}
				_Size = value;
			}
		}

		#region IXmlSerializable Members

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteExcelAttribute("FontName", Name);
			// CharSet is written under the x prefix, while the other attributes go through
			// WriteExcelAttribute with the ss prefix.
			if (Charset != null)
				writer.WriteAttributeString("x", "CharSet", null, Charset.ToString());
			writer.WriteExcelAttribute("Bold", Bold);
			writer.WriteExcelAttribute("Italic", Italic);
			writer.WriteExcelAttribute("Underline", Underline);
			writer.WriteExcelAttribute("Color", Color);
			writer.WriteExcelAttribute("Size", Size);
		}

		#endregion
	}
}
