// Stand-in for Excel's interop types (Microsoft.Office.Interop.Excel): Excel can't run here, so an
// application holds one workbook in memory, with only the members that the add-in and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            ActiveWorkbook = new Workbook();
        }

        public Workbook ActiveWorkbook { get; private set; }
    }

    public class Workbook
    {
        public Workbook()
        {
            Worksheets = new Sheets(this);
            Worksheets.Add();
        }

        public Sheets Worksheets { get; private set; }

        public Worksheet ActiveSheet { get; internal set; }

        /// <summary>
        /// Raised when a sheet is added or made active, so the host shows it.
        /// </summary>
        public event EventHandler SheetsChanged;

        internal void OnSheetsChanged()
        {
            SheetsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Sheets : IEnumerable<Worksheet>
    {
        private readonly Workbook book;
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        /// <summary>
        /// Adds an empty sheet and makes it the active one, as Excel does.
        /// </summary>
        public Worksheet Add()
        {
            Worksheet sheet = new Worksheet(book, "Sheet" + (sheets.Count + 1));
            sheets.Add(sheet);
            sheet.Activate();
            return sheet;
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return sheets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return sheets.GetEnumerator();
        }
    }

    public class Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;

        private readonly Workbook book;
        private readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();

        internal Worksheet(Workbook book, string name)
        {
            this.book = book;
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Raised with the row and column of each cell that is set, so the host shows it.
        /// </summary>
        public event Action<int, int> Changed;

        public void Activate()
        {
            if (book.ActiveSheet == this) return;
            book.ActiveSheet = this;
            book.OnSheetsChanged();
        }

        public object GetValue(int row, int column)
        {
            object value;
            return cells.TryGetValue(Tuple.Create(row, column), out value) ? value : null;
        }

        /// <summary>
        /// Sets one cell; null or an empty string empties it.
        /// </summary>
        public void SetValue(int row, int column, object value)
        {
            if (value == null || value as string == "") cells.Remove(Tuple.Create(row, column));
            else cells[Tuple.Create(row, column)] = value;
            Changed?.Invoke(row, column);
        }

        /// <summary>
        /// The box of filled cells; on an empty sheet the single cell A1.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                if (cells.Count == 0) return new Range(this, 1, 1, 1, 1, Range.By.Cells);
                return new Range(this, cells.Keys.Min(k => k.Item1), cells.Keys.Min(k => k.Item2),
                    cells.Keys.Max(k => k.Item1), cells.Keys.Max(k => k.Item2), Range.By.Cells);
            }
        }

        public Range Rows
        {
            get { return new Range(this, 1, 1, MaxRows, MaxColumns, Range.By.Rows); }
        }
    }

    public class Range
    {
        internal enum By { Cells, Rows, Columns }

        private readonly Worksheet sheet;
        private readonly int top, left, bottom, right;
        private readonly By by;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right, By by)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
            this.by = by;
        }

        public Range Cells
        {
            get { return new Range(sheet, top, left, bottom, right, By.Cells); }
        }

        public Range Rows
        {
            get { return new Range(sheet, top, left, bottom, right, By.Rows); }
        }

        public Range Columns
        {
            get { return new Range(sheet, top, left, bottom, right, By.Columns); }
        }

        /// <summary>
        /// Rows for Rows, columns for Columns, else cells.
        /// </summary>
        public int Count
        {
            get
            {
                int rows = bottom - top + 1, columns = right - left + 1;
                return by == By.Rows ? rows : by == By.Columns ? columns : rows * columns;
            }
        }

        /// <summary>
        /// [row, column] is that cell, counted from this range's top-left corner; with no column it
        /// is that row. Setting it sets the cell's value.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int index = Convert.ToInt32(RowIndex) - 1;
                if (ColumnIndex == null || ColumnIndex is System.Reflection.Missing)
                    return new Range(sheet, top + index, left, top + index, right, By.Cells);
                int row = top + index, column = left + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, row, column, row, column, By.Cells);
            }
            set
            {
                sheet.SetValue(top + Convert.ToInt32(RowIndex) - 1, left + Convert.ToInt32(ColumnIndex) - 1, (object)value);
            }
        }

        /// <summary>
        /// The value of the top-left cell, null when it is empty.
        /// </summary>
        public object Value2
        {
            get { return sheet.GetValue(top, left); }
        }

        /// <summary>
        /// The text shown in the top-left cell.
        /// </summary>
        public string Text
        {
            get { return Convert.ToString(Value2); }
        }
    }
}
