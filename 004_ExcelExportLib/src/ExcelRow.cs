using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace ExcelExportLib
{
	/// <summary>
	/// Row in Excel table
	/// Created by ExcelTable
	/// </summary>
	[XmlRootAttribute("Row")]
	public class ExcelRow : IXmlSerializable
	{
		/// <summary>
		/// Index in table
		/// </summary>
		public int index = 1;
		/// <summary>
		/// Highest cell index used or skipped; appended cells take the next one.
		/// </summary>
		private int lastCellIndex = 0;
		public List<ExcelCell> cells = new List<ExcelCell>();
		internal ExcelTable m_parent = null;
		internal ExcelTable tableParent { get { return m_parent; } }
		
		public ExcelRow()
		{
			// Index 1 until the owning table assigns one.
			index = 1;
		}
		
		/// <summary>
		/// add a cell to row
		/// </summary>

		public ExcelCell AddCell(ExcelCell ec)
		{
			// A cell can belong to one row only.
			if (ec.parent != null)
				throw new ArgumentException("Cell already has a parent");
			// Indices start at 1: the first appended cell gets 1, and after SkipCell(2) the next
			// gets 4.
			lastCellIndex++;
			ec.index = lastCellIndex;
			ec.parent = this;
			cells.Add(ec);
			return ec;
		}
        
		/// <summary>
		/// add date cell
		/// </summary>
		public ExcelCell AddCell(eDateType edt, DateTime date)
		{
			ExcelCell ec = new ExcelCell(edt, date);
			AddCell(ec);
			ec.parent = this;
			return ec;
		}
        
		/// <summary>
		/// add int cell
		/// </summary>
		public ExcelCell AddCell(long num)
		{
			ExcelCell ec = new ExcelCell(num);
			AddCell(ec);
			ec.parent = this;
			return ec;
		}
        
		/// <summary>
		/// add double cell
		/// </summary>
		public ExcelCell AddCell(double num)
		{
			ExcelCell ec = new ExcelCell(num);
			AddCell(ec);
			ec.parent = this;
			return ec;
		}
        
		/// <summary>
		/// add decimal cell
		/// </summary>
		public ExcelCell AddCell(decimal num)
		{
			ExcelCell ec = new ExcelCell(num);
			AddCell(ec);
			ec.parent = this;
			return ec;
		}
        
		/// <summary>
		/// add string cell
		/// </summary>
		public ExcelCell AddCell(string s)
		{
			ExcelCell ec = new ExcelCell(s);
			AddCell(ec);
			ec.parent = this;
			return ec;
		}
        
		/// <summary>
		/// add percent cell
		/// </summary>
		/// <param name="percent"></param>
		/// <returns></returns>
		public ExcelCell AddCell(double v, bool percent)
		{
			ExcelCell ec = new ExcelCell(v, percent);
			AddCell(ec);
			ec.parent = this;
			return ec;
		}


		/// <summary>
		/// Places a cell at a given column; a higher index moves the counter so later appends
		/// follow it.
		/// </summary>
		public ExcelCell AddCell(int cindex, ExcelCell ec)
		{
			// Unlike AddCell(ExcelCell), this does not check whether the cell already has a
			// parent.
			if (CheckCellIndex(cindex))
				throw new SystemException("You want to add a cell where already one exists [" + cindex + "]. Turn your verification code off.");
			if (lastCellIndex < cindex)
				lastCellIndex = cindex;
			ec.index = cindex;
			cells.Add(ec);
			ec.parent = this;
			return ec;
		}


		public ExcelCell AddCell(string caption, string hRef)
		{
			ExcelCell ec = new ExcelCell(caption, hRef);
			AddCell(ec);
			ec.parent = this;
			return ec;
		}

		public ExcelCell AddCell(string caption, ExcelTable hRefTable, ExcelCell hRefCell)
		{
			// Builds a link such as "[Sheet1]!R3C2" from the target table name and cell position.
			string hRef = string.Format("[{0}]!{1}", hRefTable.tableName, hRefCell.GetPosition().ToString());
			ExcelCell ec = new ExcelCell(caption, hRef);
			AddCell(ec);
			ec.parent = this;
			return ec;
		}

		/// <summary>
		/// check a cell index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool CheckCellIndex(int index)
		{
			foreach (ExcelCell ec in cells)
				if (ec.index == index)
					return true;
			return false;
		}

		/// <summary>
		/// skip a cell
		/// </summary>
		public void SkipCell()
		{
			// Leaves an empty column; the next appended cell gets the following index.
			lastCellIndex++;
		}

		/// <summary>
		/// skip a few cells
		/// </summary>
		/// <param name="n"></param>
		public void SkipCell(int n)
		{
			lastCellIndex += n;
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
			// Each cell carries its own Index, so gaps from skips survive.
			writer.WriteExcelAttribute("Index", index);
			foreach (ExcelCell cell in cells)
			{
				writer.WriteStartElement("Cell");
				cell.WriteXml(writer);
				writer.WriteEndElement();
			}
		}

		#endregion


	}
	}
