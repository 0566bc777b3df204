// Stand-in for ComponentOne's C1.Silverlight.FlexGrid and FlexGridBook (not served here): a grid of cell values that loads an .xlsx's first sheet through ClosedXML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using ClosedXML.Excel;
using C1.Silverlight.FlexGrid;

namespace C1.Silverlight.FlexGrid
{
    public class C1FlexGrid : FrameworkElement
    {
        private readonly Dictionary<(int Row, int Col), object> cells = new Dictionary<(int Row, int Col), object>();

        public GridRows Rows { get; } = new GridRows();

        /// <summary>
        /// In this stub it is only stored, while in C1FlexGrid it sets what the Tab key does.
        /// </summary>
        public KeyAction KeyActionTab { get; set; }

        public object this[int row, int col]
        {
            get
            {
                object value;
                return cells.TryGetValue((row, col), out value) ? value : null;
            }
            set
            {
                if (value == null)
                {
                    cells.Remove((row, col));
                }
                else
                {
                    cells[(row, col)] = value;
                }
                Rows.Count = Math.Max(Rows.Count, row + 1);
            }
        }

        internal void Clear()
        {
            cells.Clear();
            Rows.Count = 0;
        }
    }

    public class GridRows
    {
        public int Count { get; internal set; }
    }

    public enum KeyAction
    {
        None,
        MoveDown,
        MoveAcross
    }
}

namespace C1.Silverlight.FlexGridBook
{
    public class C1FlexGridBook : C1FlexGrid
    {
        public void Load(Stream stream)
        {
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
            using (XLWorkbook workbook = new XLWorkbook(stream))
            {
                Clear();
                // cell.Value evaluates a formula saved without a cached result (as ClosedXML saves them); otherwise it gives the cached result.
                foreach (IXLCell cell in workbook.Worksheet(1).CellsUsed())
                {
                    // Only values are kept, so a formula cell becomes its result and styles are
                    // dropped. ComponentOne's C1FlexGridBook keeps formulas and formatting.
                    this[cell.Address.RowNumber - 1, cell.Address.ColumnNumber - 1] = ToObject(cell.Value);
                }
            }
        }

        private static object ToObject(XLCellValue value)
        {
            switch (value.Type)
            {
                case XLDataType.Blank:
                    return null;
                case XLDataType.Boolean:
                    return value.GetBoolean();
                case XLDataType.Number:
                    return value.GetNumber();
                case XLDataType.Text:
                    return value.GetText();
                case XLDataType.DateTime:
                    return value.GetDateTime();
                case XLDataType.TimeSpan:
                    return value.GetTimeSpan();
                default:
                    return value.ToString();
            }
        }
    }
}
