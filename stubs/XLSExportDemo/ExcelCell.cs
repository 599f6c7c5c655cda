// Stand-in for XLSExportDemo's cell: small working replacement, not the vendor's library.
// Holds a value and its look until ExcelDocument.Save writes them.
using System.Drawing;

namespace XLSExportDemo
{
    public enum Alignment
    {
        General,
        Centered
    }

    public class ExcelCell
    {
        public object Value { get; set; }
        public Font Font { get; set; }
        public ExcelColor ForeColor { get; set; }
        public ExcelColor BackColor { get; set; }
        public Alignment Alignment { get; set; }
        public string Format { get; set; }
    }
}
