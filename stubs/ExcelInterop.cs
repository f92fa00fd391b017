// Stand-in for Microsoft.Office.Interop.Excel, which needs Excel installed and is not served here.
// Built as its own assembly, Microsoft.Office.Interop.Excel.dll (ExcelInterop.csproj). It holds only
// the members that ExcelOperation, DataHelper and OutputDataHelper call, and writes the real workbook
// file through NPOI (.xls for a path ending in ".xls", .xlsx otherwise).
// Cell values are written; formatting (fonts, colours, number formats, column widths) is kept
// on the objects but not applied to the file. A sheet name that Excel would refuse (one of
// : \ / ? * [ ], or longer than 31 characters) is made safe as NPOI's CreateSafeSheetName does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlFileFormat { xlWorkbookNormal = -4143 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlHAlign { xlHAlignCenter = -4108 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool UserControl { get; set; }
        /// <summary>
        /// Quit does nothing in this stub, unlike Excel, where it closes the Excel application.
        /// </summary>
        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    public class Workbooks : IEnumerable
    {
        private readonly List<Workbook> books = new List<Workbook>();

        public Workbook Add(object template)
        {
            Workbook book = new Workbook();
            books.Add(book);
            return book;
        }

        public void Close() { books.Clear(); }

        public IEnumerator GetEnumerator() { return books.GetEnumerator(); }
    }

    public class _Workbook
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();
        private int created;

        internal _Workbook() { Worksheets = new Sheets(this); Worksheets.Add(); }

        public Sheets Worksheets { get; }
        public bool Saved { get; set; }

        internal Worksheet NewSheet() { return new Worksheet("Sheet" + (++created)); }

        /// <summary>
        /// Only the file name is used here. Unlike Excel, which honours the file format and
        /// passwords, this stub ignores every other argument and picks .xls or .xlsx from the
        /// path's extension.
        /// </summary>
        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution,
            object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            SaveCopyAs(filename);
        }

        public void SaveCopyAs(object filename)
        {
            string path = filename.ToString();
            IWorkbook book = path.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            foreach (Worksheet item in Items)
            {
                ISheet sheet = book.CreateSheet(NPOI.SS.Util.WorkbookUtil.CreateSafeSheetName(item.Name));
                foreach (KeyValuePair<Tuple<int, int>, object> cell in item.Values)
                {
                    IRow row = sheet.GetRow(cell.Key.Item1 - 1) ?? sheet.CreateRow(cell.Key.Item1 - 1);
                    ICell c = row.CreateCell(cell.Key.Item2 - 1);
                    if (cell.Value is double || cell.Value is float || cell.Value is int || cell.Value is long || cell.Value is decimal)
                        c.SetCellValue(Convert.ToDouble(cell.Value));
                    else
                        c.SetCellValue(Convert.ToString(cell.Value));
                }
            }
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
            Saved = true;
        }

        /// <summary>
        /// Closing writes nothing in this stub. In Excel, Close with saveChanges true saves the
        /// workbook, to filename when one is given.
        /// </summary>
        public void Close(object saveChanges, object filename, object routeWorkbook) { }
    }

    public class Workbook : _Workbook { }

    /// <summary>
    /// One-based like Excel's; Add puts the new sheet before the first one.
    /// </summary>
    public class Sheets
    {
        private readonly _Workbook book;

        internal Sheets(_Workbook book) { this.book = book; }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        public object this[object index] { get { return book.Items[Convert.ToInt32(index) - 1]; } }

        public object get_Item(object index) { return this[index]; }

        public object Add()
        {
            Worksheet sheet = book.NewSheet();
            book.Items.Insert(0, sheet);
            return sheet;
        }

        public void Select(object replace) { }
    }

    public class _Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        internal _Worksheet(string name)
        {
            Name = name;
            Cells = new Range(this, 1, 1, 1048576, 16384);
            Columns = Cells;
        }

        public string Name { get; set; }
        public Range Cells { get; }
        public Range Columns { get; }

        /// <summary>
        /// Each corner is an "A1"-style reference or a one-cell Range from Cells[row, column].
        /// </summary>
        public Range get_Range(object cell1, object cell2)
        {
            int[] a = Corner(cell1);
            int[] b = Corner(cell2);
            return new Range(this, Math.Min(a[0], b[0]), Math.Min(a[1], b[1]), Math.Max(a[0], b[0]), Math.Max(a[1], b[1]));
        }

        private static int[] Corner(object cell)
        {
            Range range = cell as Range;
            if (range != null)
                return new int[] { range.Row, range.Column };
            string text = cell.ToString().ToUpperInvariant();
            int col = 0, i = 0;
            for (; i < text.Length && char.IsLetter(text[i]); i++)
                col = col * 26 + (text[i] - 'A' + 1);
            return new int[] { Convert.ToInt32(text.Substring(i)), col };
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(string name) : base(name) { }
    }

    public class Range
    {
        private readonly _Worksheet sheet;
        private readonly int lastRow, lastColumn;

        internal Range(_Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        public int Row { get; }
        public int Column { get; }
        public Font Font { get; } = new Font();
        public Interior Interior { get; } = new Interior();
        public object HorizontalAlignment { get; set; }
        public object NumberFormat { get; set; }
        public object NumberFormatLocal { get; set; }

        /// <summary>
        /// Getting gives the one-cell Range at the offset; setting writes that cell's value.
        /// </summary>
        public object this[object rowIndex, object columnIndex]
        {
            get
            {
                int r = Row + Convert.ToInt32(rowIndex) - 1, c = Column + Convert.ToInt32(columnIndex) - 1;
                return new Range(sheet, r, c, r, c);
            }
            set { Put(Row + Convert.ToInt32(rowIndex) - 1, Column + Convert.ToInt32(columnIndex) - 1, value); }
        }

        /// <summary>
        /// An array fills the range's first row from its left cell; any other value fills every
        /// cell.
        /// </summary>
        public object Value2
        {
            // Unlike Excel, this stub writes a one-dimensional array only into the range's first
            // row, not into every row. A two-dimensional array makes GetValue(int) throw here,
            // while Excel spreads such an array over the range's rows and columns.
            set
            {
                Array values = value as Array;
                for (int c = Column; c <= lastColumn; c++)
                {
                    if (values != null)
                    {
                        if (c - Column < values.Length)
                            Put(Row, c, values.GetValue(c - Column));
                        continue;
                    }
                    for (int r = Row; r <= lastRow; r++)
                        Put(r, c, value);
                }
            }
        }

        /// <summary>
        /// AutoFit does nothing in this stub; in Excel it sizes the columns or rows to their
        /// contents.
        /// </summary>
        public void AutoFit() { }

        private void Put(int row, int column, object value)
        {
            sheet.Values[Tuple.Create(row, column)] = value is DBNull ? null : value;
        }
    }

    public class Font
    {
        public object Size { get; set; }
        public object Bold { get; set; }
    }

    public class Interior
    {
        public object ColorIndex { get; set; }
    }
}
