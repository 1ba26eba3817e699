// Stand-in for the TeeChart charting library: only what LANNOLOR.Chart calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Steema.TeeChart
{
    public class Printer
    {
        private readonly TChart chart;

        internal Printer(TChart chart)
        {
            this.chart = chart;
        }

        /// <summary>Shows a print preview of the chart scaled into the page's margins.</summary>
        public void Preview()
        {
            using (var document = new PrintDocument())
            using (var dialog = new PrintPreviewDialog { Document = document })
            {
                document.PrintPage += PrintPage;
                dialog.ShowDialog(chart.FindForm());
            }
        }

        internal void PrintPage(object sender, PrintPageEventArgs e)
        {
            int w = chart.Width > 0 ? chart.Width : 600, h = chart.Height > 0 ? chart.Height : 400;
            var bounds = e.MarginBounds;
            float scale = Math.Min(bounds.Width / (float)w, bounds.Height / (float)h);
            var state = e.Graphics.Save();
            e.Graphics.TranslateTransform(bounds.Left, bounds.Top);
            e.Graphics.ScaleTransform(scale, scale);
            chart.Draw(e.Graphics, new Rectangle(0, 0, w, h));
            e.Graphics.Restore(state);
            e.HasMorePages = false;
        }
    }
}

namespace Steema.TeeChart.Export
{
    public class ChartExport
    {
        internal ChartExport(TChart chart)
        {
            Image = new ImageExports(chart);
        }

        public ImageExports Image { get; }
    }

    public class ImageExports
    {
        internal ImageExports(TChart chart)
        {
            PNG = new ImageExport(chart, "png");
            JPEG = new ImageExport(chart, "jpeg");
            TIFF = new ImageExport(chart, "tiff");
            GIF = new ImageExport(chart, "gif");
            Bitmap = new ImageExport(chart, "bmp");
            Metafile = new MetafileExport(chart);
            PDF = new ImageExport(chart, "pdf");
            EPS = new ImageExport(chart, "eps");
            SVG = new ImageExport(chart, "svg");
        }

        public ImageExport PNG { get; }
        public ImageExport JPEG { get; }
        public ImageExport TIFF { get; }
        public ImageExport GIF { get; }
        public ImageExport Bitmap { get; }
        public MetafileExport Metafile { get; }
        public ImageExport PDF { get; }
        public ImageExport EPS { get; }
        public ImageExport SVG { get; }
    }

    /// <summary>Saves the chart's picture in one file format.</summary>
    public class ImageExport
    {
        private static readonly Dictionary<string, ImageFormat> Formats = new Dictionary<string, ImageFormat>
        {
            { "png", ImageFormat.Png }, { "jpeg", ImageFormat.Jpeg }, { "tiff", ImageFormat.Tiff },
            { "gif", ImageFormat.Gif }, { "bmp", ImageFormat.Bmp }
        };

        protected readonly TChart Chart;
        private readonly string kind;

        internal ImageExport(TChart chart, string kind)
        {
            Chart = chart;
            this.kind = kind;
        }

        public virtual void Save(string file)
        {
            using (var bmp = Chart.ToBitmap())
            {
                if (Formats.TryGetValue(kind, out var format)) bmp.Save(file, format);
                else if (kind == "pdf") SavePdf(bmp, file);
                else if (kind == "eps") SaveEps(bmp, file);
                else SaveSvg(bmp, file);
            }
        }

        private static byte[] Encode(Bitmap bmp, ImageFormat format)
        {
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, format);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The chart is rasterised and embedded as one base64 PNG image, so the SVG holds no vector
        /// shapes, unlike TeeChart's SVG export, which writes the chart as drawing elements.
        /// </summary>
        private static void SaveSvg(Bitmap bmp, string file)
        {
            File.WriteAllText(file, string.Format(
                "<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"{0}\" height=\"{1}\">" +
                "<image width=\"{0}\" height=\"{1}\" xlink:href=\"data:image/png;base64,{2}\"/></svg>\n",
                bmp.Width, bmp.Height, Convert.ToBase64String(Encode(bmp, ImageFormat.Png))));
        }

        /// <summary>One page holding the JPEG bytes as a DCTDecode image.</summary>
        private static void SavePdf(Bitmap bmp, string file)
        {
            var jpeg = Encode(bmp, ImageFormat.Jpeg);
            int w = bmp.Width, h = bmp.Height;
            string content = string.Format("q {0} 0 0 {1} 0 0 cm /Im0 Do Q", w, h);
            using (var f = new FileStream(file, FileMode.Create))
            {
                var offsets = new List<long>();
                Action<string> write = s =>
                {
                    var bytes = Encoding.ASCII.GetBytes(s);
                    f.Write(bytes, 0, bytes.Length);
                };
                Action<string> obj = body =>
                {
                    offsets.Add(f.Position);
                    write(offsets.Count + " 0 obj\n" + body + "\nendobj\n");
                };
                write("%PDF-1.4\n");
                obj("<< /Type /Catalog /Pages 2 0 R >>");
                obj("<< /Type /Pages /Kids [3 0 R] /Count 1 >>");
                obj(string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] " +
                    "/Resources << /XObject << /Im0 5 0 R >> >> /Contents 4 0 R >>", w, h));
                obj("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
                offsets.Add(f.Position);
                write(string.Format("5 0 obj\n<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB " +
                    "/BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>\nstream\n", w, h, jpeg.Length));
                f.Write(jpeg, 0, jpeg.Length);
                write("\nendstream\nendobj\n");
                long xref = f.Position;
                write("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offsets) write(o.ToString("D10") + " 00000 n \n");
                write("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }

        /// <summary>The RGB pixels drawn with colorimage from hex data.</summary>
        private static void SaveEps(Bitmap bmp, string file)
        {
            int w = bmp.Width, h = bmp.Height;
            var data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var pixels = new byte[data.Stride * h];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            int stride = data.Stride;
            bmp.UnlockBits(data);
            using (var f = new StreamWriter(file, false, Encoding.ASCII))
            {
                f.Write("%!PS-Adobe-3.0 EPSF-3.0\n%%BoundingBox: 0 0 {0} {1}\n%%EndComments\ngsave\n" +
                    "/picstr {0} 3 mul string def\n{0} {1} scale\n" +
                    "{0} {1} 8 [{0} 0 0 -{1} 0 {1}] {{currentfile picstr readhexstring pop}} false 3 colorimage\n", w, h);
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        int i = y * stride + 4 * x;
                        f.Write(pixels[i + 2].ToString("x2") + pixels[i + 1].ToString("x2") + pixels[i].ToString("x2"));
                        if (x % 40 == 39) f.Write('\n');
                    }
                    f.Write('\n');
                }
                f.Write("grestore\nshowpage\n%%EOF\n");
            }
        }
    }

    public class MetafileExport : ImageExport
    {
        internal MetafileExport(TChart chart) : base(chart, "emf")
        {
        }

        /// <summary>Records the drawing as an EMF file.</summary>
        public override void Save(string file)
        {
            int w = Chart.Width > 0 ? Chart.Width : 600, h = Chart.Height > 0 ? Chart.Height : 400;
            using (var reference = new Bitmap(1, 1))
            using (var rg = Graphics.FromImage(reference))
            {
                var hdc = rg.GetHdc();
                try
                {
                    using (var metafile = new Metafile(file, hdc, new Rectangle(0, 0, w, h), MetafileFrameUnit.Pixel, EmfType.EmfPlusDual))
                    using (var g = Graphics.FromImage(metafile))
                        Chart.Draw(g, new Rectangle(0, 0, w, h));
                }
                finally
                {
                    rg.ReleaseHdc(hdc);
                }
            }
        }

        /// <summary>Puts the chart's picture on the clipboard.</summary>
        public void CopyToClipboard()
        {
            // Not disposed: on X11 the clipboard reads the image later.
            Clipboard.SetImage(Chart.ToBitmap());
        }
    }
}
