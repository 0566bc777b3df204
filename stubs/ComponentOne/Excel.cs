// Stand-in for ComponentOne's C1.Silverlight.Excel (not served here): a one-sheet workbook saved as .xlsx through ClosedXML.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Media;
using ClosedXML.Excel;

namespace C1.Silverlight.Excel
{
    public class C1XLBook
    {
        public C1XLBook()
        {
            Sheets = new[] { new XLSheet() };
        }

        public IReadOnlyList<XLSheet> Sheets { get; }

        public void Save(Stream stream)
        {
            using (XLWorkbook workbook = new XLWorkbook())
            {
                // Only values and formulas reach the file: cell Style and column Width are dropped
                // in this stub, while ComponentOne's C1XLBook saves them.
                Sheets[0].WriteTo(workbook.Worksheets.Add("Sheet1"));
                workbook.SaveAs(stream);
            }
        }
    }

    public class XLSheet
    {
        private readonly Dictionary<(int Row, int Col), XLCell> cells = new Dictionary<(int Row, int Col), XLCell>();

        public XLColumnCollection Columns { get; } = new XLColumnCollection();

        public XLCell this[int row, int col]
        {
            get
            {
                XLCell cell;
                if (!cells.TryGetValue((row, col), out cell))
                {
                    cell = new XLCell();
                    cells.Add((row, col), cell);
                }
                return cell;
            }
        }

        internal void WriteTo(IXLWorksheet worksheet)
        {
            foreach (KeyValuePair<(int Row, int Col), XLCell> pair in cells)
            {
                IXLCell target = worksheet.Cell(pair.Key.Row + 1, pair.Key.Col + 1);
                if (!string.IsNullOrEmpty(pair.Value.Formula))
                {
                    target.FormulaA1 = pair.Value.Formula;
                }
                else
                {
                    target.Value = XLCellValue.FromObject(pair.Value.Value, CultureInfo.InvariantCulture);
                }
            }
        }
    }

    public class XLColumnCollection
    {
        private readonly Dictionary<int, XLColumn> columns = new Dictionary<int, XLColumn>();

        public XLColumn this[int index]
        {
            get
            {
                XLColumn column;
                if (!columns.TryGetValue(index, out column))
                {
                    column = new XLColumn();
                    columns.Add(index, column);
                }
                return column;
            }
        }
    }

    public class XLColumn
    {
        public int Width { get; set; }
    }

    public class XLCell
    {
        public object Value { get; set; }
        public string Formula { get; set; }
        public XLStyle Style { get; set; }
    }

    public class XLStyle
    {
        public XLStyle(C1XLBook book)
        {
        }

        public string Format { get; set; }
        public XLAlignHorzEnum AlignHorz { get; set; }
        public Color BackColor { get; set; }
        public XLFont Font { get; set; }
    }

    public class XLFont
    {
        /// <summary>
        /// This stub discards its arguments, whereas ComponentOne's XLFont keeps the name, size,
        /// bold and italic.
        /// </summary>
        public XLFont(string name, float size, bool bold, bool italic)
        {
        }
    }

    public enum XLAlignHorzEnum
    {
        General,
        Left,
        Center,
        Right
    }
}
