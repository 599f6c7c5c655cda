// Stand-in for the DevExpress grid export (XtraPrinting.XlsExportOptions, XtraExport providers,
// XtraGrid.Export links): small working replacement, not the vendor's library.
// The grid's visible columns and its rows as shown are written as .xls/.xlsx (NPOI), tab-separated
// text, an HTML table or XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraPrinting
{
    public class XlsExportOptions
    {
        public bool ShowGridLines { get; set; } = true;
    }
}

namespace DevExpress.XtraExport
{
    public interface IExportProvider : IDisposable
    {
    }

    public class ExportXmlProvider : IExportProvider
    {
        public ExportXmlProvider(string fileName)
        {
            FileName = fileName;
        }

        internal string FileName { get; }

        public void Dispose()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Export
{
    public class BaseExportLink
    {
        private readonly GridView _view;
        private readonly IExportProvider _provider;

        internal BaseExportLink(GridView view, IExportProvider provider)
        {
            _view = view;
            _provider = provider;
        }

        /// <summary>
        /// The refresh argument is ignored, and any provider other than ExportXmlProvider throws
        /// here. DevExpress export links also write through its other export providers.
        /// </summary>
        public void ExportTo(bool refresh)
        {
            ExportXmlProvider xml = _provider as ExportXmlProvider;
            if (xml == null)
                throw new NotSupportedException("The DevExpress stand-in exports through ExportXmlProvider only.");
            GridExport.ToXml(xml.FileName, _view.GetExportTable());
        }
    }

    public class GridViewExportLink : BaseExportLink
    {
        internal GridViewExportLink(GridView view, IExportProvider provider)
            : base(view, provider)
        {
        }

        /// <summary>
        /// Stored only and never read by ExportTo. In DevExpress it controls whether groups are
        /// expanded in the output.
        /// </summary>
        public bool ExpandAll { get; set; }
    }

    // Column captions and the rows' values, in the order shown.
    internal class ExportTable
    {
        public List<string> Captions { get; } = new List<string>();
        public List<object[]> Rows { get; } = new List<object[]>();
    }

    internal static class GridExport
    {
        public static void ToWorkbook(string filePath, ExportTable table, bool xlsx, bool showGridLines)
        {
            IWorkbook workbook = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            sheet.DisplayGridlines = showGridLines;
            IFont bold = workbook.CreateFont();
            bold.IsBold = true;
            ICellStyle header = workbook.CreateCellStyle();
            header.SetFont(bold);
            ICellStyle date = workbook.CreateCellStyle();
            date.DataFormat = workbook.CreateDataFormat().GetFormat("dd/mm/yyyy hh:mm");

            IRow row = sheet.CreateRow(0);
            for (int c = 0; c < table.Captions.Count; c++)
            {
                ICell cell = row.CreateCell(c);
                cell.SetCellValue(table.Captions[c]);
                cell.CellStyle = header;
            }
            for (int r = 0; r < table.Rows.Count; r++)
            {
                row = sheet.CreateRow(r + 1);
                for (int c = 0; c < table.Captions.Count; c++)
                {
                    object value = table.Rows[r][c];
                    ICell cell = row.CreateCell(c);
                    if (value == null || value is DBNull)
                        continue;
                    if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = date;
                    }
                    else if (value is bool)
                        cell.SetCellValue((bool)value);
                    else if (value is int || value is long || value is short || value is decimal || value is double || value is float)
                        cell.SetCellValue(Convert.ToDouble(value));
                    else
                        cell.SetCellValue(value.ToString());
                }
            }
            for (int c = 0; c < table.Captions.Count; c++)
                sheet.SetColumnWidth(c, 20 * 256);
            using (FileStream stream = new FileStream(filePath, FileMode.Create))
                workbook.Write(stream, false);
        }

        public static void ToText(string filePath, ExportTable table)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(string.Join("\t", table.Captions));
            foreach (object[] values in table.Rows)
                text.AppendLine(string.Join("\t", Array.ConvertAll(values, Text)));
            File.WriteAllText(filePath, text.ToString());
        }

        public static void ToHtml(string filePath, ExportTable table)
        {
            StringBuilder html = new StringBuilder();
            html.AppendLine("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">");
            html.Append("<tr>");
            foreach (string caption in table.Captions)
                html.Append("<th>").Append(WebUtility.HtmlEncode(caption)).Append("</th>");
            html.AppendLine("</tr>");
            foreach (object[] values in table.Rows)
            {
                html.Append("<tr>");
                foreach (object value in values)
                    html.Append("<td>").Append(WebUtility.HtmlEncode(Text(value))).Append("</td>");
                html.AppendLine("</tr>");
            }
            html.AppendLine("</table></body></html>");
            File.WriteAllText(filePath, html.ToString());
        }

        public static void ToXml(string filePath, ExportTable table)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter xml = XmlWriter.Create(filePath, settings))
            {
                xml.WriteStartElement("Rows");
                foreach (object[] values in table.Rows)
                {
                    xml.WriteStartElement("Row");
                    for (int c = 0; c < values.Length; c++)
                    {
                        xml.WriteStartElement("Cell");
                        xml.WriteAttributeString("Column", table.Captions[c]);
                        xml.WriteString(Text(values[c]));
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
        }

        internal static string Text(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value);
        }
    }
}
