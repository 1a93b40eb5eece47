using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ExcelExportLib
{
	/// <summary>
	/// Excel table
	/// can contains rows with cells
	/// </summary>
	[XmlRootAttribute("Worksheet")]
	public class ExcelTable : IXmlSerializable
	{
		/// <summary>
		/// Rows within your table
		/// </summary>
		public List<ExcelRow> rows;
		public List<ExcelColumn> columns;
		public readonly string tableName;
		public WorksheetOptions worksheetOptions = null;

		/// <summary>
		/// The name is written as ss:Name of the worksheet; ExcelDocument.AddTable keeps names
		/// unique and non-empty.
		/// </summary>
		public ExcelTable(string name)
		{
			tableName = name;
			rows = new List<ExcelRow>();
			columns = new List<ExcelColumn>();
		}

		public ExcelTable()
		{
			tableName = "";
			rows = new List<ExcelRow>();
			columns = new List<ExcelColumn>();
		}


		/// <summary>
		/// Static, so one builder is shared by every table.
		/// </summary>
		private static StringBuilder sb = new StringBuilder();

		

		#region row methods
		/// <summary>
		/// Add a row to your table
		/// </summary>
		/// <param name="erow"></param>

		private int lastRowIndex = 0;
		/// <summary>
		/// Appends at the next free index after the highest used or skipped one; it does not check
		/// for a clash with a row placed by index.
		/// </summary>
		public void AddRow(ExcelRow erow)
		{
			lastRowIndex++;
			erow.index = lastRowIndex;
			rows.Add(erow);
			erow.m_parent = this;
		}
		/// <summary>
		/// Add a row to your document
		/// </summary>
		/// <returns></returns>
		public ExcelRow AddRow()
		{
			ExcelRow er = new ExcelRow();
			AddRow(er);
			// AddRow(ExcelRow) has already set the parent.
			er.m_parent = this;
			return er;
		}

		/// <summary>
		/// add row at index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public ExcelRow AddRow(int index)
		{
			// Throws if the index is taken; a higher index moves the running counter so later
			// appends come after it.
			if (CheckRowIndex(index))
				throw new SystemException("You want to add a row where already one exists [" + index + "]. Turn your verification code off.");
			if (lastRowIndex < index)
				lastRowIndex = index;
			ExcelRow row = new ExcelRow();
			row.index = index;
			rows.Add(row);
			row.m_parent = this;
			return row;
		}

		/// <summary>
		/// Places a cell by row and column, creating the row when it is missing.
		/// </summary>
		public ExcelCell AddRow(ExcelCellPosition position, ExcelCell cell)
		{
			ExcelRow row = GetRowAtIndex(position.row);
			if (row == null)
				row = AddRow(position.row);
			row.m_parent = this;
			return row.AddCell(position.column, cell);
		}

		/// <summary>
		/// add a row to a specific index, unused index
		/// </summary>
		/// <param name="index"></param>
		/// <param name="erow"></param>
		public void AddRow(int index, ExcelRow erow)
		{
			if (CheckRowIndex(index))
				throw new SystemException("You want to add a row where already one exists [" + index + "]. Turn your verification code off.");
			if (lastRowIndex < index)
				lastRowIndex = index;
			erow.index = index;
			rows.Add(erow);
			erow.m_parent = this;
		}

		/// <summary>
		/// check if row index is already taken
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool CheckRowIndex(int index)
		{
			// Linear scan; rows keep insertion order, not index order.
			foreach (ExcelRow row in rows)
				if (row.index == index)
					return true;
			return false;
		}

		public ExcelRow GetRowAtIndex(int index)
		{
			foreach (ExcelRow row in rows)
				if (row.index == index)
					return row;
			return null;
		}

		/// <summary>
		/// skip a row to not fill it
		/// </summary>
		public void SkipRow()
		{
			// Leaves a gap: the next appended row gets an index one higher.
			lastRowIndex++;
		}

		/// <summary>
		/// Skip row by giving a number
		/// </summary>
		/// <param name="n"></param>
		public void SkipRow(int n)
		{
			lastRowIndex += n;
		}
		#endregion row methods

		#region column methods

		public void AddColumn(bool autofit, int width)
		{
			columns.Add(new ExcelColumn(autofit, width));
		}

		#endregion column methods

		#region IXmlSerializable Members

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Writes the worksheet name, then one Table with columns before rows, then pane options
		/// after the Table; the caller writes the Worksheet element.
		/// </summary>
		public void WriteXml(System.Xml.XmlWriter writer)
		{

			writer.WriteExcelAttribute("Name", tableName);

			writer.WriteStartElement("Table");

			foreach(ExcelColumn col in columns)
			{
				writer.WriteStartElement("Column");
				col.WriteXml(writer);
				writer.WriteEndElement();
			}
			
			// Rows are written in the order they were added and each carries its own Index.
			foreach (ExcelRow row in rows)
			{
				writer.WriteStartElement("Row");
				row.WriteXml(writer);
				writer.WriteEndElement();
			}

			writer.WriteEndElement();

			if (worksheetOptions != null)
				worksheetOptions.WriteXml(writer);
            
		}

        #endregion
    }
}
