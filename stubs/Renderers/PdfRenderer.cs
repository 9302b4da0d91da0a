// Stand-in for PDFCreatorPilot3Lib (PDF Creator Pilot) and HTML2PDFAddOn (its HTML-to-PDF add-on): a plain renderer, not
// a layout engine. EndDoc writes a valid PDF (Helvetica, A4 pages) carrying the title and the loaded HTML file's text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Stubs;

namespace PDFCreatorPilot3Lib
{
    public enum TxCompressionType { ctNone = 0, ctDocument = 1 }

    public class PDFDocument3Class
    {
        private const int LinesPerPage = 56, Width = 95;
        internal List<string> Lines = new List<string>();

        public string FileName { get; set; }
        public DateTime DocumentInfo_CreationDate { get; set; } = DateTime.Now;
        public string DocumentInfo_Title { get; set; } = "";
        public bool AutoLaunch { get; set; }
        public TxCompressionType Compression { get; set; }

        public void StartEngine(string licenseName, string licenseKey) { }
        public void BeginDoc() { Lines.Clear(); }

        public void EndDoc()
        {
            List<string> lines = Lines.SelectMany(Wrap).ToList();
            List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Title <FEFF" + string.Concat(DocumentInfo_Title.Select(c => ((int)c).ToString("X4"))) + "> /CreationDate (D:" + DocumentInfo_CreationDate.ToString("yyyyMMddHHmmss") + ") /Producer (MessageExport PDF stand-in) >>" };
            List<List<string>> pages = new List<List<string>> { lines.Take(LinesPerPage - 2).ToList() };
            for (int i = LinesPerPage - 2; i < lines.Count; i += LinesPerPage) pages.Add(lines.Skip(i).Take(LinesPerPage).ToList());
            List<string> kids = new List<string>();
            foreach (List<string> page in pages)
            {
                StringBuilder content = new StringBuilder("BT /F1 10 Tf 13 TL 50 792 Td\n");
                if (kids.Count == 0) content.Append("/F1 16 Tf (" + Escape(DocumentInfo_Title) + ") Tj /F1 10 Tf T* T*\n");
                foreach (string line in page) content.Append("(" + Escape(line) + ") Tj T*\n");
                content.Append("ET");
                byte[] data = Latin1(content.ToString());
                string filter = "";
                if (Compression != TxCompressionType.ctNone)
                {
                    MemoryStream ms = new MemoryStream();
                    using (DeflaterOutputStream z = new DeflaterOutputStream(ms)) z.Write(data, 0, data.Length);
                    data = ms.ToArray();
                    filter = " /Filter /FlateDecode";
                }
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
                objects.Add("<< /Length " + data.Length + filter + " >>\nstream\n" + Encoding.GetEncoding(28591).GetString(data) + "\nendstream");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
            using (FileStream f = File.Create(FileName))
            {
                List<long> offsets = new List<long>();
                Write(f, "%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(f.Position);
                    Write(f, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = f.Position;
                Write(f, "xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n")) +
                    "trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R /Info 4 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }

        private static IEnumerable<string> Wrap(string text)
        {
            foreach (string line in text.Replace("\r", "").Split('\n'))
            {
                string rest = line.Replace("\t", "    ");
                while (rest.Length > Width)
                {
                    int cut = rest.LastIndexOf(' ', Width);
                    if (cut <= 0) cut = Width;
                    yield return rest.Substring(0, cut);
                    rest = rest.Substring(cut).TrimStart(' ');
                }
                yield return rest;
            }
        }

        private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)"); }
        private static byte[] Latin1(string s) { return Encoding.GetEncoding(28591).GetBytes(new string(s.Select(c => c > 255 ? '?' : c).ToArray())); }
        private static void Write(Stream f, string s) { byte[] b = Encoding.GetEncoding(28591).GetBytes(s); f.Write(b, 0, b.Length); }
    }
}

namespace HTML2PDFAddOn
{
    using PDFCreatorPilot3Lib;

    public class HTML2PDF2Class
    {
        private PDFDocument3Class pdf;
        private string html = "";

        public string BaseURL { get; set; }
        public bool AutoAdjustContentWidth { get; set; }
        public bool AutoAdjustPageWidth { get; set; }

        public void StartHTMLEngine(string licenseName, string licenseKey) { }
        public void ConnectToPDFLibrary(object pdfDocument) { pdf = (PDFDocument3Class)pdfDocument; }
        public void LoadHTMLFile(string fileName) { html = File.ReadAllText(fileName); }
        public void ConvertAll() { pdf.Lines.Add(HtmlText.ToText(html)); }
        public void DisconnectFromPDFLibrary() { pdf = null; }
    }
}
