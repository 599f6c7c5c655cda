// Stand-in for XLSExportDemo's ExcelDocument: small working replacement, not the vendor's library.
// Cells are kept in memory by [row, column]; Save writes one sheet as a real .xls (BIFF8) through
// NPOI's HSSFWorkbook.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace XLSExportDemo
{
    public class ExcelDocument
    {
        private readonly Dictionary<(int, int), ExcelCell> _cells = new Dictionary<(int, int), ExcelCell>();

        public string UserName { get; set; }

        // HSSF writes text as Unicode, so the code page is kept but not needed.
        public int CodePage { get; set; }

        public ExcelCell this[int row, int col]
        {
            get
            {
                ExcelCell cell;
                if (!_cells.TryGetValue((row, col), out cell))
                {
                    cell = new ExcelCell();
                    _cells[(row, col)] = cell;
                }
                return cell;
            }
        }

        public void Save(Stream stream)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            workbook.CreateInformationProperties();
            workbook.SummaryInformation.Author = UserName;
            ISheet sheet = workbook.CreateSheet("Sheet1");
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            Dictionary<int, int> widths = new Dictionary<int, int>();

            foreach (KeyValuePair<(int, int), ExcelCell> pair in _cells)
            {
                int rowIndex = pair.Key.Item1;
                int colIndex = pair.Key.Item2;
                ExcelCell source = pair.Value;
                IRow row = sheet.GetRow(rowIndex) ?? sheet.CreateRow(rowIndex);
                ICell cell = row.CreateCell(colIndex);

                object value = source.Value;
                if (value == null)
                    cell.SetCellValue("");
                else if (value is DateTime)
                    cell.SetCellValue((DateTime)value);
                else if (value is int || value is long || value is short || value is double || value is float || value is decimal)
                    cell.SetCellValue(Convert.ToDouble(value));
                else if (value is bool)
                    cell.SetCellValue((bool)value);
                else
                    cell.SetCellValue(value.ToString());

                cell.CellStyle = GetStyle(workbook, styles, source);

                int length = value == null ? 0 : value.ToString().Length;
                int width;
                widths.TryGetValue(colIndex, out width);
                widths[colIndex] = Math.Max(width, length);
            }

            // Column width in 1/256 of a character, from the longest text in the column.
            foreach (KeyValuePair<int, int> pair in widths)
                sheet.SetColumnWidth(pair.Key, Math.Min(pair.Value + 2, 255) * 256);

            workbook.Write(stream, true);
        }

        // Excel allows about 4000 styles, so cells that look the same share one.
        private static ICellStyle GetStyle(HSSFWorkbook workbook, Dictionary<string, ICellStyle> styles, ExcelCell source)
        {
            string key = string.Join("|",
                source.Font == null ? "" : source.Font.Name + "/" + source.Font.SizeInPoints + "/" + (int)source.Font.Style,
                source.ForeColor == null ? "" : source.ForeColor.Index.ToString(),
                source.BackColor == null ? "" : source.BackColor.Index.ToString(),
                source.Alignment.ToString(),
                source.Format ?? "");
            ICellStyle style;
            if (styles.TryGetValue(key, out style))
                return style;

            style = workbook.CreateCellStyle();
            if (source.Font != null || source.ForeColor != null)
            {
                IFont font = workbook.CreateFont();
                if (source.Font != null)
                {
                    font.FontName = source.Font.Name;
                    font.FontHeightInPoints = source.Font.SizeInPoints;
                    font.IsBold = source.Font.Bold;
                    font.IsItalic = source.Font.Italic;
                    font.IsStrikeout = source.Font.Strikeout;
                    if (source.Font.Underline)
                        font.Underline = FontUnderlineType.Single;
                }
                if (source.ForeColor != null)
                    font.Color = source.ForeColor.Index;
                style.SetFont(font);
            }
            if (source.BackColor != null)
            {
                style.FillForegroundColor = source.BackColor.Index;
                style.FillPattern = FillPattern.SolidForeground;
            }
            if (source.Alignment == Alignment.Centered)
                style.Alignment = HorizontalAlignment.Center;
            if (!string.IsNullOrEmpty(source.Format))
                style.DataFormat = workbook.CreateDataFormat().GetFormat(source.Format);

            styles[key] = style;
            return style;
        }
    }
}
