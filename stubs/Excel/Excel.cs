// Stand-in for Excel's automation objects (Microsoft.Office.Interop.Excel): only the members that
// the import plug-in calls. It reads the real workbook, .xls or .xlsx, with ExcelDataReader. The
// objects that callers hand to Marshal.ReleaseComObject are COM wrappers, as Excel's are.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("6C1A5F41-2B0E-4C8E-9E43-0C7B8F1A0001"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _Application
    {
        bool Visible { get; set; }
        bool UserControl { get; set; }
        Application Application { get; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    [ComImport, Guid("6C1A5F41-2B0E-4C8E-9E43-0C7B8F1A0002"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    [ComImport, Guid("6C1A5F41-2B0E-4C8E-9E43-0C7B8F1A0003"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Workbooks
    {
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad);
    }

    [ComImport, Guid("6C1A5F41-2B0E-4C8E-9E43-0C7B8F1A0004"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Workbook
    {
        Sheets Worksheets { get; }
    }

    [ComImport, Guid("6C1A5F41-2B0E-4C8E-9E43-0C7B8F1A0005"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Sheets
    {
        int Count { get; }
        object this[object Index] { get; }
    }

    [ComImport, Guid("6C1A5F41-2B0E-4C8E-9E43-0C7B8F1A0006"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Worksheet
    {
        string Name { get; }
        Range UsedRange { get; }
        Range Cells { get; }
    }

    [ComImport, Guid("6C1A5F41-2B0E-4C8E-9E43-0C7B8F1A0007"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Range
    {
        Range Cells { get; }
        Range Rows { get; }
        Range Columns { get; }
        int Count { get; }
        Range get_Range(object Cell1, object Cell2);
        dynamic Value2 { get; }
        dynamic NumberFormat { get; }
        int Row { get; }
        int Column { get; }
    }

    /// <summary>An empty COM class, so that a new ApplicationClass is a COM object too.</summary>
    [ComImport, Guid("6C1A5F41-2B0E-4C8E-9E43-0C7B8F1A0010")]
    public class ExcelComObject
    {
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class ApplicationClass : ExcelComObject, Application, Workbooks
    {
        static ApplicationClass()
        {
            ExtensibleClassFactory.RegisterObjectCreationCallback(aggregator => Marshal.GetIUnknownForObject(new object()));
        }

        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public Application Application { get { return this; } }
        public Workbooks Workbooks { get { return this; } }

        /// <summary>
        /// Quit has an empty body in this stub, while Excel's Quit closes the Excel application.
        /// </summary>
        public void Quit()
        {
        }

        /// <summary>
        /// Only Filename is used here and every other argument is ignored, whereas Excel applies
        /// options such as ReadOnly and Password.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            return ComWrapper.Wrap<Workbook>(new WorkbookData(Filename));
        }
    }

    static class ComWrapper
    {
        /// <summary>Hands out a runtime-callable wrapper whose calls reach the given object.</summary>
        public static T Wrap<T>(object target)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(target);
            IntPtr block = Marshal.AllocHGlobal(2 * IntPtr.Size);
            Marshal.WriteIntPtr(block, 0, Marshal.ReadIntPtr(unknown, 0));
            Marshal.WriteIntPtr(block, IntPtr.Size, Marshal.ReadIntPtr(unknown, IntPtr.Size));
            return (T)Marshal.GetObjectForIUnknown(block);
        }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class WorkbookData : Workbook, Sheets
    {
        readonly List<SheetData> _sheets = new List<SheetData>();

        public WorkbookData(string fileName)
        {
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    SheetData sheet = new SheetData(reader.Name);
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        string[] formats = new string[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                        {
                            object value = reader.GetValue(i);
                            values[i] = value is DateTime ? ((DateTime)value).ToOADate() : value is string || value is bool || value == null ? value : Convert.ToDouble(value);
                            formats[i] = reader.GetNumberFormatString(i);
                        }
                        sheet.Add(values, formats);
                    }
                    _sheets.Add(sheet);
                }
                while (reader.NextResult());
            }
        }

        public Sheets Worksheets { get { return this; } }
        public int Count { get { return _sheets.Count; } }
        /// <summary>
        /// Only a sheet number works here, since Index goes through Convert.ToInt32, whereas
        /// Excel's Worksheets also takes a sheet's name.
        /// </summary>
        public object this[object Index] { get { return ComWrapper.Wrap<Worksheet>(_sheets[Convert.ToInt32(Index) - 1]); } }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class SheetData : Worksheet
    {
        readonly List<object[]> _values = new List<object[]>();
        readonly List<string[]> _formats = new List<string[]>();
        int _usedRows, _usedColumns;

        public SheetData(string name)
        {
            Name = name;
        }

        public void Add(object[] values, string[] formats)
        {
            _values.Add(values);
            _formats.Add(formats);
            int lastColumn = Array.FindLastIndex(values, v => v != null) + 1;
            if (lastColumn > 0)
            {
                _usedRows = _values.Count;
                _usedColumns = Math.Max(_usedColumns, lastColumn);
            }
        }

        public string Name { get; private set; }

        /// <summary>From A1 to the last used cell.</summary>
        public Range UsedRange { get { return new RangeData(this, 1, 1, _usedRows, _usedColumns, 0); } }

        public Range Cells { get { return new RangeData(this, 1, 1, 1048576, 16384, 0); } }

        public object Value(int row, int column)
        {
            return row <= _values.Count && column <= _values[row - 1].Length ? _values[row - 1][column - 1] : null;
        }

        public string Format(int row, int column)
        {
            return row <= _formats.Count && column <= _formats[row - 1].Length ? _formats[row - 1][column - 1] ?? "General" : "General";
        }
    }

    /// <summary>A block of cells; as Rows or Columns, its Count counts those.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class RangeData : Range
    {
        readonly SheetData _sheet;
        readonly int _row1, _column1, _row2, _column2, _countBy;

        public RangeData(SheetData sheet, int row1, int column1, int row2, int column2, int countBy)
        {
            _sheet = sheet;
            _row1 = row1;
            _column1 = column1;
            _row2 = row2;
            _column2 = column2;
            _countBy = countBy;
        }

        public Range Cells { get { return new RangeData(_sheet, _row1, _column1, _row2, _column2, 0); } }
        public Range Rows { get { return new RangeData(_sheet, _row1, _column1, _row2, _column2, 1); } }
        public Range Columns { get { return new RangeData(_sheet, _row1, _column1, _row2, _column2, 2); } }

        public int Count
        {
            get
            {
                int rows = _row2 - _row1 + 1, columns = _column2 - _column1 + 1;
                return _countBy == 1 ? rows : _countBy == 2 ? columns : rows * columns;
            }
        }

        /// <summary>
        /// Value2 gives only the first cell's value even for a range of several cells, whereas
        /// Excel gives a two-dimensional array there.
        /// </summary>
        public dynamic Value2 { get { return _sheet.Value(_row1, _column1); } }
        /// <summary>
        /// This also gives only the first cell's format, whereas Excel gives null when the cells of
        /// a multi-cell range differ in format.
        /// </summary>
        public dynamic NumberFormat { get { return _sheet.Format(_row1, _column1); } }
        public int Row { get { return _row1; } }
        public int Column { get { return _column1; } }

        /// <summary>Takes two cell addresses such as "B7"; anything else is refused, as Excel does.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            // Both addresses count from A1 of the sheet here, whereas Excel's Range on a Range
            // counts from that range's top-left cell; a range address such as "A1:B2" or a name in
            // Cell1 is also refused here, though Excel takes it.
            int[] first = Address(Cell1), last = Address(Cell2);
            return ComWrapper.Wrap<Range>(new RangeData(_sheet, first[0], first[1], last[0], last[1], 0));
        }

        static int[] Address(object cell)
        {
            // Columns past XFD and rows past 1048576 pass this check, though Excel refuses them.
            Match match = Regex.Match(Convert.ToString(cell).ToUpperInvariant(), "^([A-Z]{1,3})([0-9]+)$");
            if (!match.Success || int.Parse(match.Groups[2].Value) == 0)
                throw new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
            int column = 0;
            foreach (char letter in match.Groups[1].Value)
                column = column * 26 + letter - 'A' + 1;
            return new[] { int.Parse(match.Groups[2].Value), column };
        }
    }
}
