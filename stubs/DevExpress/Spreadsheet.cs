// Stand-in for DevExpress.Spreadsheet (not served here): the workbook is a ClosedXML XLWorkbook; indexes are
// 0-based as in DevExpress, widths are in DevExpress's default unit (1/300 inch).
using System;
using System.Data;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat { Undefined, Xlsx }

    public class Workbook : IDisposable
    {
        XLWorkbook book = new XLWorkbook();

        public Workbook() { book.AddWorksheet("Sheet1"); }

        public WorksheetCollection Worksheets => new WorksheetCollection(book);

        public bool LoadDocument(string fileName)
        {
            var loaded = new XLWorkbook(fileName);
            book.Dispose();
            book = loaded;
            return true;
        }

        /// <summary>
        /// The format argument is ignored; ClosedXML writes the workbook as xlsx, whereas
        /// DevExpress writes the format it is given.
        /// </summary>
        public void SaveDocument(string fileName, DocumentFormat format) => book.SaveAs(fileName);

        // ClosedXML computes nothing while cells change, so there is no update to hold back.
        public void BeginUpdate() { }
        public void EndUpdate() { }

        public void Dispose() => book.Dispose();
    }

    public class WorksheetCollection
    {
        readonly XLWorkbook book;
        internal WorksheetCollection(XLWorkbook book) { this.book = book; }
        public int Count => book.Worksheets.Count;
        public Worksheet this[int index] => new Worksheet(book.Worksheet(index + 1));
        public Worksheet this[string name] => new Worksheet(book.Worksheet(name));
    }

    public class Worksheet
    {
        readonly IXLWorksheet sheet;
        internal Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }

        public string Name => sheet.Name;
        public RowCollection Rows => new RowCollection(sheet);
        public ColumnCollection Columns => new ColumnCollection(sheet);

        /// <summary>Writes the table from (firstRowIndex, firstColumnIndex), with its column names first when addHeader.</summary>
        public void Import(DataTable dataTable, bool addHeader, int firstRowIndex, int firstColumnIndex)
        {
            int r = firstRowIndex + 1;
            if (addHeader)
            {
                for (int c = 0; c < dataTable.Columns.Count; c++)
                    sheet.Cell(r, firstColumnIndex + c + 1).Value = dataTable.Columns[c].ColumnName;
                r++;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                for (int c = 0; c < dataTable.Columns.Count; c++)
                    new Cell(sheet.Cell(r, firstColumnIndex + c + 1)).SetValue(row[c]);
                r++;
            }
        }
    }

    public class RowCollection
    {
        readonly IXLWorksheet sheet;
        internal RowCollection(IXLWorksheet sheet) { this.sheet = sheet; }
        public Row this[int index] => new Row(sheet.Row(index + 1));
    }

    public class Row
    {
        readonly IXLRow row;
        internal Row(IXLRow row) { this.row = row; }
        public Cell this[int columnIndex] => new Cell(row.Cell(columnIndex + 1));
    }

    public class Cell
    {
        readonly IXLCell cell;
        internal Cell(IXLCell cell) { this.cell = cell; }
        public void SetValue(object value) => cell.Value = value is DBNull ? Blank.Value : XLCellValue.FromObject(value);
    }

    public class ColumnCollection
    {
        readonly IXLWorksheet sheet;
        internal ColumnCollection(IXLWorksheet sheet) { this.sheet = sheet; }
        public Column this[int index] => new Column(sheet.Column(index + 1));
        public void AutoFit(int firstColumnIndex, int lastColumnIndex) => sheet.Columns(firstColumnIndex + 1, lastColumnIndex + 1).AdjustToContents();
    }

    public class Column
    {
        // Excel widths count characters of about 7 pixels at 96 dpi.
        const double DocumentUnitsPerChar = 300.0 / 96 * 7;
        readonly IXLColumn column;
        internal Column(IXLColumn column) { this.column = column; }
        public double Width { get => column.Width * DocumentUnitsPerChar; set => column.Width = value / DocumentUnitsPerChar; }
    }
}
