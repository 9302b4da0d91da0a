// Stand-in for BComLib (an HTML-to-image converter COM library): a plain renderer, not a layout engine. Convert draws
// the text of the HTML page at the file URL on a white bitmap (System.Drawing) and saves it as JPG, GIF or TIFF by extension.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Stubs;

namespace BComLib
{
    public class HTMLConverterClass
    {
        public void Convert(string url, string file, int flags)
        {
            string text = HtmlText.FromFile(new Uri(url).LocalPath);
            string ext = Path.GetExtension(file).ToLowerInvariant();
            ImageFormat format = ext == ".gif" ? ImageFormat.Gif : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff : ImageFormat.Jpeg;
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                SizeF size;
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(probe)) size = g.MeasureString(text, font, 780);
                using (Bitmap bitmap = new Bitmap(800, (int)Math.Ceiling(size.Height) + 20, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        g.DrawString(text, font, Brushes.Black, new RectangleF(10, 10, 780, size.Height + 1));
                    }
                    bitmap.Save(file, format);
                }
            }
        }
    }
}
