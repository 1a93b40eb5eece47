/*
 * Writes a column's width settings and a worksheet's split-pane settings as Excel XML. ExcelColumn
 * writes its two values as attributes of an element that the caller opens. WorksheetOptions writes
 * its own element, and only when at least one pane value is set. Its setters keep each split
 * paired with a pane index that is never below the split.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace ExcelExportLib
{
	/// <summary>
	/// An excel column
	/// </summary>
	[XmlRootAttribute("Column")]
	public class ExcelColumn : IXmlSerializable
	{
		/// <summary>
		/// Both fields are non-nullable, so they are always written; autoFit goes through the bool?
		/// overload and appears as 1 or 0.
		/// </summary>
		public bool autoFit = true;
		public int width = 20;

		public ExcelColumn()
		{
		}
		public ExcelColumn(bool autofit, int width)
		{
			autoFit = autofit;
			this.width = width;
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
			writer.WriteExcelAttribute("AutoFitWidth", autoFit);
			writer.WriteExcelAttribute("Width", width);
		}

		#endregion
	}

	/// <summary>
	/// Encapsulates worksheet pane options
	/// </summary>
	[XmlRootAttribute("WorksheetOptions")]
	public class WorksheetOptions : IXmlSerializable
	{
		/// <summary>
		/// All four start null, and a split only reaches the output once both its split value and
		/// its pane value are set.
		/// </summary>
		private int? splitHorizontal = null;
		private int? topRowBottomPane = null;
		private int? splitVertical = null;
		private int? leftColumnRightPane = null;

		public int ActivePane = 0;

		public WorksheetOptions()
		{ }

		/// <summary>
		/// Gets or set split horizontal. Use split/freeze pane
		/// TopRowBottomPane should be defined.
		/// </summary>
		public int? SplitHorizontal
		{
			get { return splitHorizontal; }
			// A null split also clears TopRowBottomPane, and a smaller pane value already set is
			// raised to the split: pane 2 followed by split 5 gives pane 5. A pane that was never
			// set stays null.
			set
			{
				splitHorizontal = value;
				if (!value.HasValue)
					topRowBottomPane = null;
				else if (topRowBottomPane.HasValue && topRowBottomPane < splitHorizontal)
					topRowBottomPane = splitHorizontal;
			}
		}

		/// <summary>
		/// Gets or sets TopRowBottomPane. Required when SplitHorizontal is set.
		/// </summary>
		public int? TopRowBottomPane
		{
			get { return topRowBottomPane; }
			set
			{
				// This setter refuses null and does not compare against the split, so split 5
				// followed by pane 3 keeps 3.
				if (!value.HasValue)
					throw new ArgumentNullException("TopRowBottomPane", "Property cannot be null");
				topRowBottomPane = value;
			}
        }


		/// <summary>
		/// Gets or sets split vertical. Use to split or freeze pane
		/// LeftColumnRightPane should be defined.
		/// </summary>
		public int? SplitVertical
		{
			get { return splitVertical; }
			set
			{
				// Works like SplitHorizontal for the vertical pair.
				splitVertical = value;
				if (!value.HasValue)
					leftColumnRightPane = null;
				else if (leftColumnRightPane.HasValue && leftColumnRightPane < splitVertical)
					leftColumnRightPane = splitVertical;
			}
		}

		/// <summary>
		/// Gets or sets LeftColumnRightPane. Required when split vertical is set.
		/// </summary>
		public int? LeftColumnRightPane
		{
			get { return leftColumnRightPane; }
			set
			{
				if (!value.HasValue)
					throw new ArgumentNullException("LeftColumnRightPane", "Property cannot be null");
				leftColumnRightPane = value;
			}
		}

        #region IXmlSerializable Members

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			throw new NotImplementedException();
		}

		public void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// When all four values are null, no WorksheetOptions element is written at all.
			if (!VerifyOptions())
				return;
			writer.WriteStartElement("WorksheetOptions");
			writer.WriteAttributeString("xmlns", null, "urn:schemas-microsoft-com:office:excel");
			writer.WriteElementString("ValidPrinterInfo", null);
			writer.WriteElementString("PaperSizeIndex", null);
			writer.WriteElementString("Scale", null);
			writer.WriteElementString("ActivePane", ActivePane.ToString());
			// Each pair is written only when complete; SplitVertical 2 without LeftColumnRightPane
			// passes VerifyOptions but yields just ActivePane.
			if (SplitVertical.HasValue && LeftColumnRightPane.HasValue)
			{
				writer.WriteElementString("SplitVertical", SplitVertical.ToString());
				writer.WriteElementString("LeftColumnRightPane", LeftColumnRightPane.ToString());
			}
			if (SplitHorizontal.HasValue && TopRowBottomPane.HasValue)
			{
				writer.WriteElementString("SplitHorizontal", SplitHorizontal.ToString());
				writer.WriteElementString("TopRowBottomPane", TopRowBottomPane.ToString());
			}
			writer.WriteEndElement();
		}

		private bool VerifyOptions()
		{
			return SplitVertical.HasValue || LeftColumnRightPane.HasValue ||
				SplitHorizontal.HasValue || TopRowBottomPane.HasValue;
		}

		#endregion
	}
}
