using System;
using System.Xml.Serialization;

namespace ExcelExportLib
{
	#region enums
	
	/// <summary>
	/// describes border's style
	/// </summary>
	public enum eBorderStyle
	{
		/// <summary>
		/// no border
		/// </summary>
		None = 0,
		/// <summary>
		/// continuous border
		/// </summary>
		Continuous = 1,
		/// <summary>
		/// formed in dashes
		/// </summary>
		Dash = 2,
		/// <summary>
		/// formed in dots
		/// </summary>
		Dot = 3,
		/// <summary>
		/// dash and dot sequence
		/// </summary>
		DashDot = 4,
		/// <summary>
		/// dash and two dots sequence
		/// </summary>
		DashDotDot = 5
	}
	
	/// <summary>
	/// left, top right, built cell border -> where the border is
	/// </summary>
	public enum eBorderPosition
	{
		/// <summary>
		/// left part
		/// </summary>
		Left,
		/// <summary>
		/// top part
		/// </summary>
		Top,
		/// <summary>
		/// right
		/// </summary>
		Right,
		/// <summary>
		/// bottom
		/// </summary>
		Bottom,
		/// <summary>
		/// nowhere
		/// </summary>
		None
	}

	/// <summary>
	/// describes background pattern
	/// </summary>
	public enum eBackgroundPattern
	{
		/// <summary>
		/// none, use solid background
		/// </summary>
		None = 0,
		/// <summary>
		/// solid color
		/// </summary>
		Solid = 1,
		/// <summary>
		/// gray 75%
		/// </summary>
		Gray75 = 2,
		/// <summary>
		/// gray 50%
		/// </summary>
		Gray50 = 3,
		/// <summary>
		/// gray 25%
		/// </summary>
		Gray25 = 4,
		/// <summary>
		/// 12,5%
		/// </summary>
		Gray125 = 5,
		/// <summary>
		/// 6,25%
		/// </summary>
		Gray0625 = 6,
		/// <summary>
		/// horizontal background stripe
		/// </summary>
		HorzStripe = 7,
		/// <summary>
		/// vertical background stripe
		/// </summary>
		VertStripe = 8,
		/// <summary>
		/// reverse diagonal stripe
		/// </summary>
		ReverseDiagStripe = 9,
		/// <summary>
		/// diag
		/// </summary>
		DiagStripe = 10,
		/// <summary>
		/// cross
		/// </summary>
		DiagCross = 11,
		/// <summary>
		/// thick diag cross
		/// </summary>
		ThickDiagCross = 12,
		/// <summary>
		/// thin horz stripe
		/// </summary>
		ThinHorzStripe = 13,
		/// <summary>
		/// thin vert stripe
		/// </summary>
		ThinVertStripe = 14,
		/// <summary>
		/// reverse thin diag stripe
		/// </summary>
		ThinReverseDiagStripe = 15,
		/// <summary>
		/// diag
		/// </summary>
		ThinDiagStripe = 16,
		/// <summary>
		/// cross
		/// </summary>
		ThinHorzCross = 17,
		/// <summary>
		/// cross
		/// </summary>
		ThinDiagCross = 18
	}

	/// <summary>
	/// defines font's underline type
	/// </summary>
	public enum eFontUnderline
	{
		/// <summary>
		/// none
		/// </summary>
		None = 0,
		/// <summary>
		/// single one
		/// </summary>
		Single = 1,
		/// <summary>
		/// jouble
		/// </summary>
		Double = 2,
		/// <summary>
		/// single accounting
		/// </summary>
		SingleAccounting = 3,
		/// <summary>
		/// double accounting
		/// </summary>
		DoubleAccounting = 4
	}

	/// <summary>
	/// font family enum
	/// </summary>
	public enum eFontFamily
	{
		/// <summary>
		/// no value, use default
		/// </summary>
		Automatic = 0,
		/// <summary>
		/// decorative family
		/// </summary>
		Decorative = 1,
		/// <summary>
		/// modern family
		/// </summary>
		Modern = 2,
		/// <summary>
		/// Roman family
		/// </summary>
		Roman = 3,
		/// <summary>
		/// Script family
		/// </summary>
		Script = 4,
		/// <summary>
		/// Swiss family
		/// </summary>
		Swiss = 5
	}

	/// <summary>
	/// Sub- and superscript settings for font text.
	/// </summary>
	public enum eFontVerticalAlign
	{
		None = 0,
		Subscript = 1,
		Superscript = 2
	}

	/// <summary>
	/// Defines an horizontal alignment of cell's content
	/// </summary>
	public enum eHorizontalAlignment
	{
		/// <summary>
		/// no value, use default
		/// </summary>
		Automatic = 0,
		/// <summary>
		/// right alignment 
		/// </summary>
		Right = 1,
		/// <summary>
		/// left alignment 
		/// </summary>
		Left = 2,
		/// <summary>
		/// center alignment 
		/// </summary>
		Center = 3,
		/// <summary>
		/// fill the cell with the content
		/// </summary>
		Fill = 4,
		/// <summary>
		/// justify horizontal alignment
		/// </summary>
		Justify = 5,
		/// <summary>
		/// centers a controls content across several neighbouring cells
		/// </summary>
		CenterAcrossSelection = 6,
		/// <summary>
		/// distributed
		/// </summary>
		Distributed = 7,
		/// <summary>
		/// justify + distributed
		/// </summary>
		JustifyDistributed = 8
	}

	/// <summary>
	/// Defines a vertical alignment of cell's content
	/// </summary>
	public enum eVerticalAlignment
	{
		/// <summary>
		/// no value, use default
		/// </summary>
		Automatic = 0,
		/// <summary>
		/// bottom alignment 
		/// </summary>
		Bottom = 1,
		/// <summary>
		/// top alignment 
		/// </summary>
		Top = 2,
		/// <summary>
		/// center alignment 
		/// </summary>
		Center = 3,
		/// <summary>
		/// justify vertical alignment
		/// </summary>
		Justify = 4,
		/// <summary>
		/// distribute vertical alignment type
		/// </summary>
		Distributed = 5,
		/// <summary>
		/// align vertical alignment type
		/// </summary>
		JustifyDistributed = 6
	}

	#endregion enums
}
