// Stand-in for XLSExportDemo's ExcelColor: small working replacement, not the vendor's library.
// A colour is an index into the Excel 97 palette (8 to 63); the eight fixed colours 0 to 7 are
// mapped to their palette copies 8 to 15.
namespace XLSExportDemo
{
    public class ExcelColor
    {
        public static readonly ExcelColor Black = new ExcelColor(8);

        private ExcelColor(short index)
        {
            Index = index;
        }

        internal short Index { get; }

        public static ExcelColor getColorByIndex(ushort index)
        {
            if (index < 8)
                return new ExcelColor((short)(index + 8));
            if (index > 63)
                return Black;
            return new ExcelColor((short)index);
        }
    }
}
