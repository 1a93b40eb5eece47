using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Drawing;

namespace ExcelExportLib
{
	/// <summary>
	/// Cell types
	/// in fact it really is the same but there is now "special" cell (was for hyper link)
	/// </summary>
	public enum eCellType
	{
		/// <summary>
		/// a date
		/// </summary>
		Date,
		/// <summary>
		/// a date and time
		/// </summary>
		DateTime,
		/// <summary>
		/// a time (without date)
		/// </summary>
		Time,
		/// <summary>
		/// a string
		/// </summary>
		String,
		/// <summary>
		/// a number (integer, long)
		/// </summary>
		Number,
		/// <summary>
		/// a vlue in percent
		/// </summary>
		Percent,
		/// <summary>
		/// was for hyper link, but not really "special"
		/// </summary>
		HyperLink,
		Formula
	}

	/// <summary>
	/// Kind of a date cell
	/// </summary>
	public enum eDateType
	{
		/// <summary>
		/// a date
		/// </summary>
		Date,
		/// <summary>
		/// a date and time
		/// </summary>
		DateTime,
		/// <summary>
		/// a time (without date)
		/// </summary>
		Time
	}



	/// <summary>
	/// Used internaly
	/// </summary>
	[Serializable]
	public class CommandParameter
	{
		/// <summary>
		/// data
		/// </summary>
		public ExcelTable tb;
		/// <summary>
		/// file name
		/// </summary>
		public String filename;
		/// <summary>
		/// report title
		/// </summary>
		public String title;
	}


	#region public
	

	public static class Utils
	{

		/// <summary>
		/// Output is the ISO form the format takes, e.g. 2 March 2024 14:05 gives
		/// "2024-03-02T14:05:00".
		/// </summary>
		public static string GetExcelDate(this DateTime date)
		{
			string str = date.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
			return str;
		}

		/// <summary>
		/// bool to string
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string ToIntString(this bool value)
		{
			string str = (value) ? "1" : "0";
			return str;
		}

		/// <summary>
		/// bool to string
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string ToIntString(this bool? value)
		{
			// Reads Value, so a null argument throws; callers check for null first.
			string str = (value.Value) ? "1" : "0";
			return str;
		}

		#region shitty string builder
		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, Color? color)
		{
			// Each overload writes nothing for null, so unset style values are left out.
			if (color != null)
				writer.WriteAttributeString("ss", name, null, System.Drawing.ColorTranslator.ToHtml(color.Value));
		}
		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, int? number)
		{
			if (number != null)
				writer.WriteAttributeString("ss", name, null, number.Value.ToString());
		}

		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, double? number)
		{
			// Converts with the current culture and then turns a comma decimal into a point, e.g.
			// "12,5" becomes "12.5".
			if (number != null)
				writer.WriteAttributeString("ss", name, null, number.Value.ToString().Replace(',', '.'));
		}

		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, bool? val)
		{
			if (val != null)
				writer.WriteAttributeString("ss", name, null, val.ToIntString());
		}

		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, string val)
		{
			if (val != null)
				writer.WriteAttributeString("ss", name, null, val);
		}

		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, eFontUnderline? val)
		{
			if (val != null)
				writer.WriteAttributeString("ss", name, null, val.ToString());
		}
		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, eVerticalAlignment? val)
		{
			if (val != null)
				writer.WriteAttributeString("ss", name, null, val.ToString());
		}
		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, eHorizontalAlignment? val)
		{
			if (val != null)
				writer.WriteAttributeString("ss", name, null, val.ToString());
		}

		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, eBorderPosition? val)
		{
			if (val != null)
				writer.WriteAttributeString("ss", name, null, val.ToString());
		}

		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, eBackgroundPattern? val)
		{
			// None counts as unset and is not written.
			if (val == null || val == eBackgroundPattern.None)
				return;
			writer.WriteAttributeString("ss", name, null, val.ToString());
		}
		/// <summary>
		/// write an excel format attribute
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public static void WriteExcelAttribute(this XmlWriter writer, String name, eBorderStyle? val)
		{
			// None counts as unset and is not written.
			if (val == null || val == eBorderStyle.None)
				return;
			writer.WriteAttributeString("ss", name, null, val.ToString());
		}

		#endregion

	}


	/// <summary>
	/// Export an excel document
	/// </summary>
	public class ExcelDocument
	{
		/// <summary>
		/// Title of your file
		/// </summary>
		public string Author = "GARNONIA";
		public string LastAuthor = "GARNONIA";

		public string Description = string.Empty;
		public string Keywords = string.Empty;
		public string Subject = string.Empty;
		public string Title = string.Empty;
		/// <summary>
		/// When null, Save uses the system default code page.
		/// </summary>
		public Encoding xml_encoding;
		public DateTime CreationDate = DateTime.Now;
		public string Company = "GARNONIA";
		public string Version = "11.5606";
		public string DocumentFont = "Arial";

		#region private vars
		public List<ExcelTable> tables = new List<ExcelTable>();

		/// <summary>
		/// Zero-based position of the worksheet shown on open; it is written as is, without a range
		/// check.
		/// </summary>
		public int ActiveTable = 0;
		#endregion private vars


		/// <summary>
		/// check styles on save
		/// </summary>
		public bool CheckStylesBeforeSaving = false;

		#region ctor
		public ExcelDocument()
		{
		}
		#endregion ctor

		/// <summary>
		/// add an workdsheet in your document
		/// </summary>
		/// <returns></returns>
		public ExcelTable AddTable(string name)
		{
			// A null name throws NullReferenceException here, before the empty-name check.
			if (name.Length == 0)
			{
				throw new ArgumentException("You cannot have a worksheet without name! Please provide a name.");
			}
			// Names are compared case-sensitively.
			foreach (ExcelTable tb in tables)
				if (tb.tableName == name)
				{
					throw new ArgumentException("Another worksheet already exist with this name!");
				}
			ExcelTable table = new ExcelTable(name);
			tables.Add(table);
			return table;
		}

		/// <summary>
		/// save to file
		/// </summary>
		/// <param name="fn"></param>
		public void Save(string fn)
		{
			Encoding enco;
			if (xml_encoding != null) enco = xml_encoding;
			else enco = Encoding.GetEncoding(Encoding.Default.CodePage);
			using (XmlTextWriter txt = new XmlTextWriter(fn, enco))
			{
				txt.Formatting = Formatting.Indented;
				txt.WriteStartDocument();
				// This processing instruction lets the file open in the spreadsheet program rather
				// than as plain XML.
				txt.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				txt.WriteStartElement("Workbook");
				txt.WriteAttributeString("xmlns", null, "urn:schemas-microsoft-com:office:spreadsheet");
				txt.WriteAttributeString("xmlns", "o", null, "urn:schemas-microsoft-com:office:office");
				txt.WriteAttributeString("xmlns", "c", null, "urn:schemas-microsoft-com:office:excel");
				// The ss and x prefixes used by WriteExcelAttribute and the font writer are
				// declared here; they must stay in place.
				txt.WriteAttributeString("xmlns", "ss", null, "urn:schemas-microsoft-com:office:spreadsheet");
				txt.WriteAttributeString("xmlns", "x", null, "urn:schemas-microsoft-com:office:excel");

				#region write document info
				WriteDocInfo(txt);
				#endregion

				#region Workbook options

				txt.WriteStartElement("ExcelWorkbook");
				txt.WriteAttributeString("xmlns", null, "urn:schemas-microsoft-com:office:excel");
				txt.WriteElementString("ActiveSheet", ActiveTable.ToString());
				txt.WriteEndElement();

				#endregion

				#region styles
				txt.WriteStartElement("Styles");
				// Styles are static and shared, so every style from every document is written.
				if (CheckStylesBeforeSaving)
				{
					ExcelCellStyle.CleanUpStyles(this);
				}
				// Every style must be written before the worksheets that refer to it.
				foreach (ExcelCellStyle style in ExcelCellStyle.styles.Values)
				{
					txt.WriteStartElement("Style");
					style.WriteXml(txt);
					txt.WriteEndElement();
				}
				txt.WriteEndElement();
				#endregion

				//hyperlinks table
				Dictionary<ExcelCellPosition, string> hyperlinksTable = new Dictionary<ExcelCellPosition, string>();
				foreach (ExcelTable table in this.tables)
				{
					foreach (ExcelRow row in table.rows)
					{
						foreach (ExcelCell cells in row.cells)
						{
							// Any cell with a name becomes a workbook-level named range.
							if (!string.IsNullOrEmpty(cells.cellName))
							{
								// Positions are compared by reference, so two position objects for
								// the same cell are separate keys.
								hyperlinksTable[cells.GetPosition()] = cells.cellName;
							}
						}
					}
				}
				if (hyperlinksTable.Count > 0)
				{
					txt.WriteStartElement("Names");
					foreach (var kvPair in hyperlinksTable)
					{
						txt.WriteStartElement("NamedRange");
						txt.WriteAttributeString("ss", "Name", null, kvPair.Value);
						// The range runs from R1C1 to the named cell, e.g. "=R1C1:R4C2"; it holds
						// no sheet name.
						txt.WriteAttributeString("ss", "RefersTo", null, "=R1C1:" + kvPair.Key.ToString());
						txt.WriteEndElement();
					}                  
					txt.WriteEndElement();
				}

				foreach (ExcelTable table in tables)
				{
					txt.WriteStartElement("Worksheet");
					table.WriteXml(txt);
					txt.WriteEndElement();
				}
				txt.WriteEndElement();
				txt.WriteEndDocument();

			}


		}

		private void WriteDocInfo(XmlTextWriter txt)
		{
			txt.WriteStartElement("DocumentProperties");
			txt.WriteAttributeString("xmlns", null, "urn:schemas-microsoft-com:office:office");
			txt.WriteElementString("Title", Title);
			txt.WriteElementString("Subject", Subject);
			txt.WriteElementString("Author", Author);
			txt.WriteElementString("Keywords", Keywords);
			txt.WriteStartElement("Description");
			// Escaped as XML text; newlines become semicolons.
			txt.WriteString(this.Description.Replace(Environment.NewLine, ";"));
			txt.WriteEndElement();
			txt.WriteElementString("LastAuthor", this.LastAuthor);
			// Written with GetExcelDate, so the date format is fixed.
			txt.WriteElementString("Created", this.CreationDate.GetExcelDate());
			txt.WriteElementString("Company", this.Company);
			txt.WriteElementString("Version", this.Version);
			txt.WriteEndElement();
		}
	} 
	#endregion public
}
