// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program no machine here has.
// It keeps the interop's names and call forms for the members the programs call (new Application,
// Workbooks.Add/Open, Worksheets[i], get_Range, Cells[r, c], set_Value/Value2, Borders.LineStyle,
// the alignments, SaveAs, Close, Quit) and keeps the cells in memory; SaveAs writes them to a
// real .xls (xlWorkbookNormal, BIFF8) or .xlsx file and Workbooks.Open reads one, both through
// the NPOI package.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { xlContinuous = 1, xlDash = -4115, xlDot = -4118, xlDouble = -4119, xlLineStyleNone = -4142 }

    public enum XlHAlign { xlHAlignGeneral = 1, xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }

    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }

    public enum XlFileFormat { xlCSV = 6, xlWorkbookDefault = 51, xlOpenXMLWorkbook = 51, xlExcel8 = 56, xlWorkbookNormal = -4143 }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class Application
    {
        private readonly Workbooks workbooks;

        public Application()
        {
            workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get { return workbooks; } }

        public bool Visible { get; set; }

        public bool UserControl { get; set; }

        public bool DisplayAlerts { get; set; }

        internal Workbook ActiveWorkbook;

        internal Worksheet Active
        {
            get
            {
                if (ActiveWorkbook == null)
                    throw new InvalidOperationException("No workbook is open.");
                // Application Cells and get_Range always act on the first sheet of the last added
                // or opened workbook, while Excel uses whichever sheet is active.
                return ActiveWorkbook.First;
            }
        }

        /// <summary>All cells of the active sheet; Cells[row, column] is one cell.</summary>
        public Range Cells { get { return Active.Cells; } }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Active.get_Range(Cell1, Cell2);
        }

        /// <summary>
        /// Quit only forgets the active workbook; the workbooks stay in the list, and no process
        /// exits as in Excel.
        /// </summary>
        public void Quit()
        {
            ActiveWorkbook = null;
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application app;
        private readonly List<Workbook> list = new List<Workbook>();

        internal Workbooks(Application _app)
        {
            app = _app;
        }

        public int Count { get { return list.Count; } }

        public Workbook Add(object Template = null)
        {
            Workbook wb = new Workbook(app);
            wb.AddSheet("Sheet1");
            list.Add(wb);
            app.ActiveWorkbook = wb;
            return wb;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook wb = new Workbook(app);
            wb.Load(Filename);
            list.Add(wb);
            app.ActiveWorkbook = wb;
            return wb;
        }

        public void Close()
        {
            list.Clear();
            app.ActiveWorkbook = null;
        }
    }

    public interface _Workbook
    {
        Sheets Worksheets { get; }
        Sheets Sheets { get; }
        void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null);
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public class Workbook : _Workbook
    {
        private readonly Application app;
        private readonly Sheets sheets;

        internal Workbook(Application _app)
        {
            app = _app;
            sheets = new Sheets();
        }

        internal Worksheet First { get { return sheets.list[0]; } }

        internal Worksheet AddSheet(string name)
        {
            Worksheet ws = new Worksheet(name);
            sheets.list.Add(ws);
            return ws;
        }

        public Sheets Worksheets { get { return sheets; } }

        public Sheets Sheets { get { return sheets; } }

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            string fileName = Convert.ToString(Filename);
            bool xlsx;
            // Only format 51 gives .xlsx; any other number, xlCSV included, writes a binary .xls
            // where Excel would write CSV text, and the password and other arguments are ignored.
            if (FileFormat is XlFileFormat || FileFormat is int)
            {
                int format = Convert.ToInt32(FileFormat);
                xlsx = format == (int)XlFileFormat.xlOpenXMLWorkbook;
            }
            else
            {
                xlsx = Path.GetExtension(fileName).Equals(".xlsx", StringComparison.OrdinalIgnoreCase);
            }

            IWorkbook book = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (Worksheet ws in sheets.list)
            {
                ISheet sheet = book.CreateSheet(ws.Name);
                foreach (KeyValuePair<long, CellData> kv in ws.cells)
                {
                    int r = (int)(kv.Key >> 20);
                    int c = (int)(kv.Key & 0xFFFFF);
                    IRow row = sheet.GetRow(r - 1) ?? sheet.CreateRow(r - 1);
                    ICell cell = row.CreateCell(c - 1);
                    CellData d = kv.Value;
                    if (d.Value is double)
                        cell.SetCellValue((double)d.Value);
                    else if (d.Value is bool)
                        cell.SetCellValue((bool)d.Value);
                    else if (d.Value is DateTime)
                        cell.SetCellValue((DateTime)d.Value);
                    else if (d.Value != null)
                        cell.SetCellValue(Convert.ToString(d.Value, CultureInfo.InvariantCulture));

                    if (d.Border || d.HAlign != 0 || d.VAlign != 0)
                    {
                        string key = d.Border + "/" + d.HAlign + "/" + d.VAlign;
                        ICellStyle style;
                        if (!styles.TryGetValue(key, out style))
                        {
                            style = book.CreateCellStyle();
                            if (d.Border)
                            {
                                style.BorderTop = BorderStyle.Thin;
                                style.BorderBottom = BorderStyle.Thin;
                                style.BorderLeft = BorderStyle.Thin;
                                style.BorderRight = BorderStyle.Thin;
                            }
                            if (d.HAlign == (int)XlHAlign.xlHAlignCenter) style.Alignment = HorizontalAlignment.Center;
                            else if (d.HAlign == (int)XlHAlign.xlHAlignLeft) style.Alignment = HorizontalAlignment.Left;
                            else if (d.HAlign == (int)XlHAlign.xlHAlignRight) style.Alignment = HorizontalAlignment.Right;
                            if (d.VAlign == (int)XlVAlign.xlVAlignCenter) style.VerticalAlignment = VerticalAlignment.Center;
                            else if (d.VAlign == (int)XlVAlign.xlVAlignTop) style.VerticalAlignment = VerticalAlignment.Top;
                            else if (d.VAlign == (int)XlVAlign.xlVAlignBottom) style.VerticalAlignment = VerticalAlignment.Bottom;
                            styles[key] = style;
                        }
                        cell.CellStyle = style;
                    }
                }
            }

            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        internal void Load(string fileName)
        {
            IWorkbook book;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(fs);
            }

            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet sheet = book.GetSheetAt(s);
                Worksheet ws = AddSheet(sheet.SheetName);
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null) continue;
                    foreach (ICell cell in row)
                    {
                        // Only numeric, text and boolean values, or cached formula results of
                        // those types, are kept; formulas, formats, borders and alignment of the
                        // opened file are dropped, unlike Excel.
                        CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                        object value = null;
                        if (type == CellType.Numeric) value = cell.NumericCellValue;
                        else if (type == CellType.String) value = cell.StringCellValue;
                        else if (type == CellType.Boolean) value = cell.BooleanCellValue;
                        if (value != null)
                            ws.Cell(r + 1, cell.ColumnIndex + 1, true).Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// SaveChanges and Filename are ignored: unlike Excel, Close never saves.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (app.ActiveWorkbook == this)
                app.ActiveWorkbook = null;
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> list = new List<Worksheet>();

        /// <summary>Adds a sheet before Before, or after After, or at the front; returns it.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Count and Type are ignored, so one sheet is added; with neither Before nor After it
            // goes to the front and is not activated, whereas Excel inserts before the active
            // sheet and activates it.
            Worksheet ws = new Worksheet("Sheet" + (list.Count + 1));
            int at = 0;
            if (After is Worksheet) at = list.IndexOf((Worksheet)After) + 1;
            else if (Before is Worksheet) at = list.IndexOf((Worksheet)Before);
            list.Insert(at, ws);
            return ws;
        }

        public int Count { get { return list.Count; } }

        /// <summary>1-based index or sheet name, as in Excel.</summary>
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                // An unknown name gives null here; Excel throws.
                if (name != null)
                    return list.Find(w => w.Name == name);
                return list[Convert.ToInt32(Index) - 1];
            }
        }
    }

    internal class CellData
    {
        public object Value;
        public bool Border;
        public int HAlign;
        public int VAlign;
    }

    public interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range UsedRange { get; }
        Range get_Range(object Cell1, object Cell2 = null);
    }

    public class Worksheet : _Worksheet
    {
        internal const int MaxRow = 1048576;
        internal const int MaxColumn = 16384;
        // key = row << 20 | column, both 1-based
        internal readonly SortedDictionary<long, CellData> cells = new SortedDictionary<long, CellData>();

        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        internal CellData Cell(int row, int col, bool create)
        {
            long key = ((long)row << 20) | (uint)col;
            CellData d;
            if (!cells.TryGetValue(key, out d) && create)
            {
                d = new CellData();
                cells[key] = d;
            }
            return d;
        }

        public Range Cells { get { return new Range(this, 1, 1, MaxRow, MaxColumn); } }

        /// <summary>From A1 to the last row and column that hold a value.</summary>
        public Range UsedRange
        {
            get
            {
                // The range always starts at A1 and counts only cells with a value, while Excel's
                // UsedRange starts at the first used cell and also counts formatted ones.
                int lastRow = 1, lastCol = 1;
                foreach (KeyValuePair<long, CellData> kv in cells)
                {
                    if (kv.Value.Value == null) continue;
                    lastRow = Math.Max(lastRow, (int)(kv.Key >> 20));
                    lastCol = Math.Max(lastCol, (int)(kv.Key & 0xFFFFF));
                }
                return new Range(this, 1, 1, lastRow, lastCol);
            }
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range a = ToRange(Cell1);
            if (Cell2 == null || Cell2 is System.Reflection.Missing)
                return a;
            Range b = ToRange(Cell2);
            return new Range(this, Math.Min(a.r1, b.r1), Math.Min(a.c1, b.c1), Math.Max(a.r2, b.r2), Math.Max(a.c2, b.c2));
        }

        private Range ToRange(object cell)
        {
            Range r = cell as Range;
            if (r != null) return r;
            string address = Convert.ToString(cell).Replace("$", "").Trim().ToUpperInvariant();
            string[] parts = address.Split(':');
            int row1, col1, row2, col2;
            ParseAddress(parts[0], out row1, out col1);
            if (parts.Length > 1) ParseAddress(parts[1], out row2, out col2);
            else { row2 = row1; col2 = col1; }
            return new Range(this, Math.Min(row1, row2), Math.Min(col1, col2), Math.Max(row1, row2), Math.Max(col1, col2));
        }

        private static void ParseAddress(string a, out int row, out int col)
        {
            int i = 0;
            col = 0;
            while (i < a.Length && a[i] >= 'A' && a[i] <= 'Z')
            {
                col = col * 26 + (a[i] - 'A' + 1);
                i++;
            }
            // A whole-column or whole-row address such as A:A, which Excel accepts, throws here
            // because both a column and a row number are required.
            if (col == 0 || i == a.Length)
                throw new ArgumentException("Bad cell address: " + a);
            row = int.Parse(a.Substring(i), CultureInfo.InvariantCulture);
        }
    }

    public class Range
    {
        internal readonly Worksheet ws;
        internal readonly int r1, c1, r2, c2;
        // 0 = cells, 1 = the Rows collection, 2 = the Columns collection (for Count)
        private readonly int kind;

        internal Range(Worksheet _ws, int _r1, int _c1, int _r2, int _c2, int _kind = 0)
        {
            ws = _ws; r1 = _r1; c1 = _c1; r2 = _r2; c2 = _c2; kind = _kind;
        }

        /// <summary>The cell at a 1-based row and column inside this range.</summary>
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int r = r1 + Convert.ToInt32(RowIndex) - 1;
                // With one index the stub takes that row of the first column; Excel counts a
                // single index across the columns first, so Cells[2] is B1 there but A2 here.
                int c = c1 + (ColumnIndex == null || ColumnIndex is System.Reflection.Missing ? 1 : Convert.ToInt32(ColumnIndex)) - 1;
                return new Range(ws, r, c, r, c);
            }
        }

        public Range Cells { get { return this; } }

        public Range Rows { get { return new Range(ws, r1, c1, r2, c2, 1); } }

        public Range Columns { get { return new Range(ws, r1, c1, r2, c2, 2); } }

        public int Count
        {
            get
            {
                if (kind == 1) return r2 - r1 + 1;
                if (kind == 2) return c2 - c1 + 1;
                return (r2 - r1 + 1) * (c2 - c1 + 1);
            }
        }

        public int Row { get { return r1; } }

        public int Column { get { return c1; } }

        public Borders Borders { get { return new Borders(this); } }

        public object HorizontalAlignment
        {
            get { CellData d = ws.Cell(r1, c1, false); return d == null ? (object)XlHAlign.xlHAlignGeneral : d.HAlign; }
            set { int v = Convert.ToInt32(value); Each(d => d.HAlign = v); }
        }

        public object VerticalAlignment
        {
            get { CellData d = ws.Cell(r1, c1, false); return d == null ? (object)XlVAlign.xlVAlignBottom : d.VAlign; }
            set { int v = Convert.ToInt32(value); Each(d => d.VAlign = v); }
        }

        internal void Each(Action<CellData> act)
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    act(ws.Cell(r, c, true));
        }

        /// <summary>
        /// As Excel takes typed input: a leading apostrophe keeps the rest as text, a number is
        /// stored as a number, anything else as text.
        /// </summary>
        private static object Typed(object value)
        {
            string s = value as string;
            if (s == null)
            {
                if (value is int || value is long || value is short || value is float || value is decimal)
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return value;
            }
            if (s.StartsWith("'"))
                return s.Substring(1);
            double d;
            if (s.Trim().Length > 0 && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return s;
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            Value2 = value;
        }

        public object get_Value(object RangeValueDataType = null)
        {
            return Value2;
        }

        /// <summary>One cell gives its value; a block gives object[rows, columns] with 1-based bounds.</summary>
        public object Value2
        {
            get
            {
                if (r1 == r2 && c1 == c2)
                {
                    CellData d = ws.Cell(r1, c1, false);
                    return d == null ? null : d.Value;
                }
                object[,] arr = (object[,])Array.CreateInstance(typeof(object), new[] { r2 - r1 + 1, c2 - c1 + 1 }, new[] { 1, 1 });
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                    {
                        CellData d = ws.Cell(r, c, false);
                        arr[r - r1 + 1, c - c1 + 1] = d == null ? null : d.Value;
                    }
                return arr;
            }
            set
            {
                object[,] arr = value as object[,];
                if (arr != null)
                {
                    int lr = arr.GetLowerBound(0), lc = arr.GetLowerBound(1);
                    // An array larger than the range is cut to it, and cells of the range beyond
                    // the array keep their values, whereas Excel fills them with #N/A.
                    for (int r = 0; r < arr.GetLength(0) && r1 + r <= r2; r++)
                        for (int c = 0; c < arr.GetLength(1) && c1 + c <= c2; c++)
                            ws.Cell(r1 + r, c1 + c, true).Value = Typed(arr[lr + r, lc + c]);
                    return;
                }
                object v = Typed(value);
                Each(d => d.Value = v);
            }
        }

        /// <summary>The first cell's value as shown.</summary>
        public string Text
        {
            get
            {
                // No number format or column width is applied: the stored value is written with
                // the invariant culture, unlike Excel's Text, which gives the cell as displayed.
                object v = ws.Cell(r1, c1, false) == null ? null : ws.Cell(r1, c1, false).Value;
                if (v is double) return ((double)v).ToString(CultureInfo.InvariantCulture);
                return v == null ? string.Empty : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }
    }

    public class Borders
    {
        private readonly Range range;

        internal Borders(Range _range)
        {
            range = _range;
        }

        public object LineStyle
        {
            get
            {
                CellData d = range.ws.Cell(range.r1, range.c1, false);
                return d != null && d.Border ? XlLineStyle.xlContinuous : XlLineStyle.xlLineStyleNone;
            }
            set
            {
                // Only on or off is kept, so any style but none, dashed or double included, is
                // saved as a thin continuous line on each side of every cell.
                bool on = Convert.ToInt32(value) != (int)XlLineStyle.xlLineStyleNone;
                range.Each(d => d.Border = on);
            }
        }
    }
}
