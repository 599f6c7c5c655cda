// Stand-in for DevExpress.XtraPrinting (printing system, component link, page header/footer):
// small working replacement, not the vendor's library.
// ShowPreviewDialog opens WinForms' PrintPreviewDialog over a PrintDocument that draws the grid's
// visible columns and rows, with the header and footer texts left, centre and right.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Export;

namespace DevExpress.XtraPrinting
{
    public interface IPrintingSystem
    {
    }

    public class PrintingSystem : Component, IPrintingSystem, ISupportInitialize
    {
        public PrintingSystem()
        {
        }

        public PrintingSystem(IContainer container)
        {
            container.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public static class PrintHelper
    {
        public static IPrintingSystem GetCurrentPS()
        {
            return new PrintingSystem();
        }
    }

    public enum BrickAlignment
    {
        Near,
        Center,
        Far
    }

    // Up to three texts: left, centre and right.
    public class PageArea
    {
        public StringCollection Content { get; } = new StringCollection();
        /// <summary>
        /// LineAlignment is stored but never read in this stub, so header and footer texts are only
        /// aligned left, centre and right, unlike DevExpress, which also aligns them vertically by
        /// it.
        /// </summary>
        public BrickAlignment LineAlignment { get; set; }
    }

    public class PageHeaderFooter
    {
        public PageArea Header { get; } = new PageArea();
        public PageArea Footer { get; } = new PageArea();
    }

    public class PrintableComponentLink
    {
        private readonly PageHeaderFooter _headerFooter = new PageHeaderFooter();

        /// <summary>
        /// The printing system passed in is ignored in this stub, whereas the DevExpress link keeps
        /// it as the printing system it prints with.
        /// </summary>
        public PrintableComponentLink(PrintingSystem printingSystem)
        {
        }

        public IComponent Component { get; set; }
        public bool Landscape { get; set; }

        public object PageHeaderFooter
        {
            get { return _headerFooter; }
        }

        public void ShowPreviewDialog()
        {
            GridControl grid = Component as GridControl;
            // Only a GridControl with a main view can be printed in this stub; the DevExpress link
            // prints any component that implements its printable interface.
            if (grid == null || grid.MainView == null)
                throw new InvalidOperationException("The DevExpress stand-in prints a GridControl only.");
            ExportTable table = grid.MainView.GetExportTable();

            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                document.DefaultPageSettings.Landscape = Landscape;
                int nextRow = 0;
                int page = 0;
                document.BeginPrint += delegate { nextRow = 0; page = 0; };
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    page++;
                    nextRow = PrintPage(e, table, nextRow, page);
                    e.HasMorePages = nextRow < table.Rows.Count;
                };
                dialog.Document = document;
                dialog.ShowDialog();
            }
        }

        // Draws one page from row firstRow on and gives the first row of the next page.
        private int PrintPage(PrintPageEventArgs e, ExportTable table, int firstRow, int page)
        {
            Rectangle bounds = e.MarginBounds;
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                int lineHeight = (int)Math.Ceiling(font.GetHeight(e.Graphics)) + 4;
                int rowsPerPage = Math.Max(1, (bounds.Height - 4 * lineHeight) / lineHeight);
                int pages = Math.Max(1, (table.Rows.Count + rowsPerPage - 1) / rowsPerPage);
                int y = bounds.Top;

                DrawArea(e.Graphics, _headerFooter.Header, bold, bounds.Left, y, bounds.Width, page, pages);
                y += 2 * lineHeight;

                float columnWidth = table.Captions.Count > 0 ? (float)bounds.Width / table.Captions.Count : bounds.Width;
                for (int c = 0; c < table.Captions.Count; c++)
                    e.Graphics.DrawString(table.Captions[c], bold, Brushes.Black, new RectangleF(bounds.Left + c * columnWidth, y, columnWidth, lineHeight));
                y += lineHeight;
                e.Graphics.DrawLine(Pens.Black, bounds.Left, y - 2, bounds.Right, y - 2);

                int row = firstRow;
                for (; row < table.Rows.Count && row < firstRow + rowsPerPage; row++)
                {
                    for (int c = 0; c < table.Captions.Count; c++)
                        e.Graphics.DrawString(GridExport.Text(table.Rows[row][c]), font, Brushes.Black, new RectangleF(bounds.Left + c * columnWidth, y, columnWidth, lineHeight));
                    y += lineHeight;
                }

                DrawArea(e.Graphics, _headerFooter.Footer, font, bounds.Left, bounds.Bottom - lineHeight, bounds.Width, page, pages);
                return row;
            }
        }

        private static void DrawArea(Graphics graphics, PageArea area, Font font, int left, int top, int width, int page, int pages)
        {
            StringAlignment[] alignments = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < area.Content.Count && i < alignments.Length; i++)
            {
                string text = area.Content[i]
                    .Replace("[Date Printed]", DateTime.Now.ToShortDateString())
                    .Replace("[User Name]", Environment.UserName)
                    .Replace("[Page # of Pages #]", page + " / " + pages);
                using (StringFormat format = new StringFormat())
                {
                    format.Alignment = alignments[i];
                    graphics.DrawString(text, font, Brushes.Black, new RectangleF(left, top, width, font.GetHeight(graphics) + 4), format);
                }
            }
        }
    }
}
