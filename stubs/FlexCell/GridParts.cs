// Stand-in for the commercial FlexCell grid library (FlexCell.dll): the enums and the Cell, Column,
// Row, Range, PageSetup and ReportTitle types its callers use, written from those callers.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FlexCell
{
    public enum AlignmentEnum { General, GeneralNumber, BottomLeft, Center, CenterCenter, CenterGeneral, RightCenter, VerticalAndHorizontalCenter }
    public enum MaskEnum { Any, Date, Decimal, Number, Numerical }
    public enum CellTypeEnum { General, DropDownCalendar }
    public enum SortIndicatorEnum { General }
    public enum SelectionModeEnum { CellRange, ByRow, Row, SelectByRow, SelectionModeList }
    public enum DrawModeEnum { Enhanced, OwnerDraw }
    public enum BorderStyleEnum { FixedSingle }
    public enum FixedRowColStyleEnum { ThreeDFlat }
    public enum LineStyleEnum { Double }
    public enum EdgeEnum { Bottom }
    public enum ResizeEnum { Columns, Both }

    /// <summary>What one cell holds; cells nobody wrote to have none.</summary>
    class CellData
    {
        public static readonly CellData None = new CellData();
        public string Text = string.Empty;
        public AlignmentEnum? Align;
        public Color Back = Color.Empty, Fore = Color.Empty;
        public Font Font;
        public bool Wrap;
        public LineStyleEnum? Bottom;
    }

    /// <summary>
    /// One cell of a grid. Out of the grid's range it reads as empty and writes go nowhere.
    /// </summary>
    public class Cell
    {
        readonly Grid _g;
        readonly int _r, _c;

        internal Cell(Grid grid, int row, int col)
        {
            _g = grid; _r = row; _c = col;
        }

        CellData Read { get { return _g.Data(_r, _c, false) ?? CellData.None; } }

        CellData Write()
        {
            _g.Invalidate();
            return _g.Data(_r, _c, true) ?? new CellData();
        }

        public int Row { get { return _r; } }
        public int Col { get { return _c; } }

        public string Text { get { return Read.Text; } set { Write().Text = value ?? string.Empty; } }
        public AlignmentEnum Alignment { get { return _g.AlignOf(_r, _c); } set { Write().Align = value; } }
        public Color BackColor { get { return Read.Back.IsEmpty ? _g.PlainBack(_r, _c) : Read.Back; } set { Write().Back = value; } }
        public Color ForeColor { get { return Read.Fore.IsEmpty ? _g.ForeColor : Read.Fore; } set { Write().Fore = value; } }
        public Font Font { get { return Read.Font ?? _g.DefaultFont; } set { Write().Font = value; } }
        public bool FontBold { get { return Font.Bold; } set { Font f = Font; Write().Font = new Font(f, value ? f.Style | FontStyle.Bold : f.Style & ~FontStyle.Bold); } }
        public bool WrapText { get { return Read.Wrap; } set { Write().Wrap = value; } }

        /// <summary>Where the cell (or the merged range it lies in) is drawn, in grid coordinates.</summary>
        public Rectangle Bounds { get { return _g.CellBounds(_r, _c); } }

        public int IntegerValue { get { decimal v; return decimal.TryParse(Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out v) ? (int)v : 0; } }
    }

    public class Column
    {
        readonly Grid _g;
        short _width = 75;
        bool _visible = true;

        internal Column(Grid grid) { _g = grid; }

        public short Width { get { return _width; } set { _width = Math.Max((short)0, value); _g.Invalidate(); } }
        public bool Visible { get { return _visible; } set { _visible = value; _g.Invalidate(); } }
        /// <summary>Cells of a locked column cannot be typed into.</summary>
        public bool Locked { get; set; }
        /// <summary>Which characters typing into the column accepts.</summary>
        public MaskEnum Mask { get; set; }
        public CellTypeEnum CellType { get; set; }
        /// <summary>Alignment of the column's cells below the header row that have none of their own.</summary>
        public AlignmentEnum Alignment { get; set; }
        public SortIndicatorEnum UserSortIndicator { get; set; }
    }

    public class Row
    {
        readonly Grid _g;
        short _height = -1;     // -1: the grid's DefaultRowHeight
        bool _visible = true;
        internal CellData[] Cells;

        internal Row(Grid grid, int cols)
        {
            _g = grid;
            Cells = new CellData[cols];
        }

        public short Height { get { return _height < 0 ? _g.DefaultRowHeight : _height; } set { _height = Math.Max((short)0, value); _g.Invalidate(); } }
        public bool Visible { get { return _visible; } set { _visible = value; _g.Invalidate(); } }

        /// <summary>Makes the row as high as its tallest text needs (wrapped cells within their column width), at least DefaultRowHeight.</summary>
        public void AutoFit()
        {
            Height = _g.FitHeight(this);
        }
    }

    /// <summary>A block of cells from (row1, col1) to (row2, col2), corners in any order.</summary>
    public class Range
    {
        readonly Grid _g;
        readonly int _r1, _c1, _r2, _c2;

        internal Range(Grid grid, int row1, int col1, int row2, int col2)
        {
            _g = grid;
            _r1 = Math.Min(row1, row2); _r2 = Math.Max(row1, row2);
            _c1 = Math.Min(col1, col2); _c2 = Math.Max(col1, col2);
        }

        void Each(Action<Cell> set)
        {
            for (int r = _r1; r <= _r2; r++)
                for (int c = _c1; c <= _c2; c++)
                    set(_g.Cell(r, c));
        }

        /// <summary>Joins the cells into one; it shows the first non-empty text of the block.</summary>
        public void Merge()
        {
            _g.Merge(_r1, _c1, _r2, _c2);
        }

        public AlignmentEnum Alignment { set { Each(c => c.Alignment = value); } }
        public Color BackColor { set { Each(c => c.BackColor = value); } }
        public Font Font { set { Each(c => c.Font = value); } }
        public bool FontBold { set { Each(c => c.FontBold = value); } }

        /// <summary>Sets the line drawn along the given edge of the block.</summary>
        public void set_Borders(EdgeEnum edge, LineStyleEnum style)
        {
            for (int c = _c1; c <= _c2; c++)
            {
                CellData d = _g.Data(_r2, c, true);
                if (d != null && edge == EdgeEnum.Bottom)
                    d.Bottom = style;
            }
            _g.Invalidate();
        }
    }

    /// <summary>Page layout for Print and PrintPreview; margins are in inches.</summary>
    public class PageSetup
    {
        public float TopMargin = 0.5f, BottomMargin = 0.5f, LeftMargin = 0.5f, RightMargin = 0.5f;
        public bool BlackAndWhite, CenterHorizontally, Landscape;
        public bool PrintFixedRow = true, PrintFixedColumn = true, PrintGridLines = true;
    }

    /// <summary>A line printed above the cells on the first page.</summary>
    public class ReportTitle
    {
        public ReportTitle(string text, Font font, HorizontalAlignment alignment, Color color)
        {
            Text = text;
            Font = font;
            Alignment = alignment;
            Color = color;
        }

        public string Text { get; set; }
        public Color Color { get; set; }
        internal Font Font { get; private set; }
        internal HorizontalAlignment Alignment { get; private set; }
    }
}
