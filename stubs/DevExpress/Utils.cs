// Stand-in for DevExpress.Utils (ImageCollection, tool tips, DefaultBoolean, DXMouseEventArgs):
// small working replacement, not the vendor's library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    // A list of images of one size. ImageStream fills it from a picture holding the images side by
    // side, each ImageSize.Width wide; with no stream it stays empty.
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public Size ImageSize { get; set; } = new Size(16, 16);

        public Images Images { get; } = new Images();

        public ImageCollectionStreamer ImageStream
        {
            get { return null; }
            set
            {
                Images.List.Clear();
                if (value == null || value.Strip == null)
                    return;
                int width = Math.Max(1, ImageSize.Width);
                for (int x = 0; x + width <= value.Strip.Width; x += width)
                {
                    Bitmap image = new Bitmap(width, ImageSize.Height);
                    using (Graphics g = Graphics.FromImage(image))
                        g.DrawImage(value.Strip, new Rectangle(0, 0, width, ImageSize.Height), new Rectangle(x, 0, width, ImageSize.Height), GraphicsUnit.Pixel);
                    Images.List.Add(image);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal Image GetImage(int index)
        {
            return index >= 0 && index < Images.List.Count ? Images.List[index] : null;
        }
    }

    public class Images
    {
        internal List<Image> List { get; } = new List<Image>();

        // Images are reached by index only, so their names are not kept.
        public void SetKeyName(int index, string name)
        {
        }
    }

    // The value of "imageCollectionN.ImageStream" in a form's .resx: the bytes of one picture
    // (png, bmp, ...) that holds the images side by side, e.g.
    // <data name="imageCollection1.ImageStream" type="DevExpress.Utils.ImageCollectionStreamer, DevExpress"
    //       mimetype="application/x-microsoft.net.object.bytearray.base64"><value>...</value></data>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        internal ImageCollectionStreamer(Image strip)
        {
            Strip = strip;
        }

        internal Image Strip { get; }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            byte[] bytes = value as byte[];
            if (bytes == null)
                return base.ConvertFrom(context, culture, value);
            if (bytes.Length == 0)
                return new ImageCollectionStreamer(null);
            return new ImageCollectionStreamer(new Bitmap(new MemoryStream(bytes)));
        }
    }

    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();

        internal string GetText()
        {
            List<string> lines = new List<string>();
            foreach (BaseToolTipItem item in Items)
                if (!string.IsNullOrEmpty(item.Text))
                    lines.Add(item.Text);
            return string.Join(Environment.NewLine, lines);
        }
    }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    // Mouse arguments with a Handled flag; the grid raises its MouseDown with these.
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
        }

        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e);
        }
    }
}
