// Stand-in for the ComponentOne spreadsheet library (C1.Excel), which no registry serves: a workbook of
// sheets of cells, saved as .xlsx through the DocumentFormat.OpenXml package or as CSV (see README,
// "Stand-ins").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace C1.Excel
{
    /// <summary>
    /// File format of <see cref="C1XLBook.Save"/>.
    /// </summary>
    public enum FileFormat
    {
        /// <summary>Excel 2007 and later (.xlsx).</summary>
        OpenXml,

        /// <summary>Comma-separated text of the first sheet, UTF-8.</summary>
        Csv,
    }

    /// <summary>
    /// The Excel version whose limits the book keeps to.
    /// </summary>
    public enum CompatibilityMode
    {
        Excel2007,
    }

    /// <summary>
    /// A workbook; a new one holds one empty sheet.
    /// </summary>
    public class C1XLBook
    {
        public C1XLBook()
        {
            this.Sheets.Add(new XLSheet("Sheet1"));
        }

        public CompatibilityMode CompatibilityMode { get; set; }

        public List<XLSheet> Sheets { get; } = new List<XLSheet>();

        internal List<XLStyle> Styles { get; } = new List<XLStyle>();

        /// <summary>Writes the book to fileName, replacing any file there.</summary>
        public void Save(string fileName, FileFormat format)
        {
            if (format == FileFormat.Csv)
            {
                this.SaveCsv(fileName);
            }
            else
            {
                this.SaveOpenXml(fileName);
            }
        }

        /// <summary>
        /// One line per row of the first sheet, every line as wide as the widest. A field holding a comma, a
        /// quote or a line break is quoted with inner quotes doubled, unless the caller has already wrapped a
        /// multi-line value in quotes.
        /// </summary>
        private void SaveCsv(string fileName)
        {
            var sheet = this.Sheets[0];
            var width = sheet.Cells.Keys.Select(k => k.Col + 1).DefaultIfEmpty(0).Max();
            var height = sheet.Cells.Keys.Select(k => k.Row + 1).DefaultIfEmpty(0).Max();
            using var writer = new StreamWriter(fileName, false, new UTF8Encoding(true));
            for (var r = 0; r < height; r++)
            {
                var fields = Enumerable.Range(0, width).Select(c => sheet.Cells.TryGetValue((r, c), out var cell) ? CsvField(cell.Value) : string.Empty);
                writer.Write(string.Join(",", fields));
                writer.Write("\r\n");
            }
        }

        private static string CsvField(object value)
        {
            var text = value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value?.ToString() ?? string.Empty;
            var quoted = text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"';
            if (quoted && text.IndexOfAny(new[] { '\r', '\n' }) >= 0)
            {
                return text;
            }

            return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
        }

        private void SaveOpenXml(string fileName)
        {
            using var document = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook);
            var workbookPart = document.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();

            // Style 0 is the default; each XLStyle of the book gets the next index, with its number format.
            var formats = new NumberingFormats();
            var cellFormats = new CellFormats(new CellFormat());
            foreach (var style in this.Styles)
            {
                var id = (uint)(164 + formats.Count());
                formats.Append(new NumberingFormat { NumberFormatId = id, FormatCode = style.Format ?? "General" });
                cellFormats.Append(new CellFormat { NumberFormatId = id, ApplyNumberFormat = true });
            }

            var stylesheet = workbookPart.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet();
            if (formats.HasChildren)
            {
                stylesheet.Append(formats);
            }

            stylesheet.Append(
                new Fonts(new Font()),
                new Fills(new Fill(new PatternFill { PatternType = PatternValues.None }), new Fill(new PatternFill { PatternType = PatternValues.Gray125 })),
                new Borders(new DocumentFormat.OpenXml.Spreadsheet.Border()),
                new CellStyleFormats(new CellFormat()),
                cellFormats);

            var sheets = workbookPart.Workbook.AppendChild(new Sheets());
            uint sheetId = 1;
            foreach (var sheet in this.Sheets)
            {
                var part = workbookPart.AddNewPart<WorksheetPart>();
                part.Worksheet = new Worksheet();
                if (sheet.Rows.Frozen > 0)
                {
                    var pane = new Pane { VerticalSplit = sheet.Rows.Frozen, TopLeftCell = "A" + (sheet.Rows.Frozen + 1), ActivePane = PaneValues.BottomLeft, State = PaneStateValues.Frozen };
                    part.Worksheet.Append(new SheetViews(new SheetView(pane) { WorkbookViewId = 0 }));
                }

                var data = new SheetData();
                foreach (var row in sheet.Cells.OrderBy(c => c.Key.Row).ThenBy(c => c.Key.Col).GroupBy(c => c.Key.Row))
                {
                    var xmlRow = new Row { RowIndex = (uint)(row.Key + 1) };
                    foreach (var cell in row)
                    {
                        xmlRow.Append(XmlCell(cell.Key.Row, cell.Key.Col, cell.Value, this.Styles));
                    }

                    data.Append(xmlRow);
                }

                part.Worksheet.Append(data);
                sheets.Append(new Sheet { Id = workbookPart.GetIdOfPart(part), SheetId = sheetId++, Name = sheet.Name });
            }
        }

        /// <summary>Numbers and booleans keep their type; dates become serial numbers; the rest is text.</summary>
        private static Cell XmlCell(int row, int col, XLCell source, List<XLStyle> styles)
        {
            var cell = new Cell { CellReference = ColumnName(col) + (row + 1) };
            if (source.Style != null)
            {
                cell.StyleIndex = (uint)(styles.IndexOf(source.Style) + 1);
            }

            switch (source.Value)
            {
                case null:
                case DBNull:
                    break;
                case bool b:
                    cell.DataType = CellValues.Boolean;
                    cell.CellValue = new CellValue(b ? "1" : "0");
                    break;
                case DateTime d:
                    cell.CellValue = new CellValue(d.ToOADate().ToString(CultureInfo.InvariantCulture));
                    break;
                case byte or sbyte or short or ushort or int or uint or long or ulong or float or double or decimal:
                    cell.CellValue = new CellValue(((IFormattable)source.Value).ToString(null, CultureInfo.InvariantCulture));
                    break;
                default:
                    cell.DataType = CellValues.InlineString;
                    cell.InlineString = new InlineString(new Text(source.Value.ToString()) { Space = SpaceProcessingModeValues.Preserve });
                    break;
            }

            return cell;
        }

        private static string ColumnName(int col)
        {
            var name = string.Empty;
            for (col++; col > 0; col = (col - 1) / 26)
            {
                name = (char)('A' + ((col - 1) % 26)) + name;
            }

            return name;
        }
    }

    /// <summary>
    /// A sheet: cells by zero-based row and column, made when first asked for.
    /// </summary>
    public class XLSheet
    {
        internal XLSheet(string name)
        {
            this.Name = name;
        }

        internal string Name { get; }

        public XLRowCollection Rows { get; } = new XLRowCollection();

        internal Dictionary<(int Row, int Col), XLCell> Cells { get; } = new Dictionary<(int Row, int Col), XLCell>();

        public XLCell this[int row, int col]
        {
            get
            {
                if (!this.Cells.TryGetValue((row, col), out var cell))
                {
                    cell = new XLCell();
                    this.Cells[(row, col)] = cell;
                }

                return cell;
            }
        }
    }

    /// <summary>
    /// The rows of a sheet.
    /// </summary>
    public class XLRowCollection
    {
        /// <summary>Number of rows at the top that stay in view when the sheet scrolls.</summary>
        public int Frozen { get; set; }
    }

    /// <summary>
    /// A cell: its value and style.
    /// </summary>
    public class XLCell
    {
        public object Value { get; set; }

        internal XLStyle Style { get; set; }

        public void SetValue(object value, XLStyle style)
        {
            this.Value = value;
            this.Style = style;
        }
    }

    /// <summary>
    /// A cell style of a book: an Excel number format.
    /// </summary>
    public class XLStyle
    {
        public XLStyle(C1XLBook book)
        {
            book.Styles.Add(this);
        }

        /// <summary>Excel number format, such as "@" for text.</summary>
        public string Format { get; set; }

        /// <summary>The Excel format for a .NET format string: "@" for strings, else the format itself ("General" if empty).</summary>
        public static string FormatDotNetToXL(string format, Type type)
        {
            if (type == typeof(string))
            {
                return "@";
            }

            return string.IsNullOrEmpty(format) ? "General" : format;
        }
    }
}
