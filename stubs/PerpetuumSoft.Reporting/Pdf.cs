// Stand-in for PerpetuumSoft.Reporting's PDF export filter: writes the rendered tables as plain text (Courier, A4
// landscape), columns padded to a common width; Compress deflates the page contents.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Export.Pdf
{
    public class PdfExportFilter : ExportFilter
    {
        private const int LineChars = 150, PageLines = 52;

        public PdfExportFilter(IContainer xContainer) : base(xContainer) { }

        public bool Compress { get; set; }

        public string UserPassword { get; set; }

        public string ChangePermissionsPassword { get; set; }

        public override string FileFilter => "PDF (*.pdf)|*.pdf";

        public override void Export(Document xDocument, string xFileName)
        {
            // Setting either password makes this stub throw, whereas the library's filter writes a
            // password-protected PDF.
            if (!string.IsNullOrEmpty(UserPassword) || !string.IsNullOrEmpty(ChangePermissionsPassword))
                throw new NotSupportedException("Verschlüsselte PDF-Dateien werden nicht erzeugt.");
            var tLines = new List<string> { xDocument.Title, "" };
            foreach (var tTable in xDocument.Tables)
            {
                var tRows = Document.Cells(tTable).ToList();
                // Each column is at most 30 characters wide and longer cell values are cut. The
                // library's filter lays out the report itself and does not truncate cells.
                var tWidths = Enumerable.Range(0, tTable.Columns.Count).Select(c => Math.Min(30, tRows.Max(r => r[c].Length))).ToArray();
                tLines.Add(tTable.TableName);
                tLines.AddRange(tRows.Select(r => string.Join(" | ", r.Select((v, c) => (v.Length > tWidths[c] ? v.Substring(0, tWidths[c]) : v).PadRight(tWidths[c])))));
                tLines.Add("");
            }
            var tLatin1 = Encoding.GetEncoding("iso-8859-1");
            var tPdf = new MemoryStream();
            var tOffsets = new List<long>();
            void Write(string xText) { var tBytes = tLatin1.GetBytes(xText); tPdf.Write(tBytes, 0, tBytes.Length); }
            void Object(string xBody, byte[] xStream = null)
            {
                tOffsets.Add(tPdf.Position);
                Write(tOffsets.Count + " 0 obj\n" + xBody);
                if (xStream != null)
                {
                    Write("stream\n");
                    tPdf.Write(xStream, 0, xStream.Length);
                    Write("\nendstream");
                }
                Write("\nendobj\n");
            }
            var tPages = Enumerable.Range(0, Math.Max(1, (tLines.Count + PageLines - 1) / PageLines)).Select(p => tLines.Skip(p * PageLines).Take(PageLines).ToList()).ToList();
            Write("%PDF-1.4\n");
            Object("<< /Type /Catalog /Pages 2 0 R >>");
            Object("<< /Type /Pages /Count " + tPages.Count + " /Kids [" + string.Join(" ", tPages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] >>");
            Object("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            foreach (var tPage in tPages)
            {
                var tContent = tLatin1.GetBytes("BT /F1 8 Tf 10 TL 36 559 Td\n" + string.Concat(tPage.Select(x => "(" + Escape(x.Length > LineChars ? x.Substring(0, LineChars) : x) + ") '\n")) + "ET");
                if (Compress)
                    tContent = Zlib(tContent);
                Object("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (tOffsets.Count + 2) + " 0 R >>");
                Object("<< /Length " + tContent.Length + (Compress ? " /Filter /FlateDecode" : "") + " >>\n", tContent);
            }
            long tXref = tPdf.Position;
            Write("xref\n0 " + (tOffsets.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(tOffsets.Select(x => x.ToString("D10") + " 00000 n \n")) +
                  "trailer\n<< /Size " + (tOffsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + tXref + "\n%%EOF\n");
            File.WriteAllBytes(xFileName, tPdf.ToArray());
        }

        private static string Escape(string xText) => xText.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");

        /// <summary>zlib format (header, deflate data, Adler-32) as FlateDecode expects it.</summary>
        private static byte[] Zlib(byte[] xData)
        {
            var tOut = new MemoryStream();
            tOut.WriteByte(0x78);
            tOut.WriteByte(0x9C);
            using (var tDeflate = new DeflateStream(tOut, CompressionMode.Compress, true))
                tDeflate.Write(xData, 0, xData.Length);
            uint a = 1, b = 0;
            foreach (var tByte in xData)
            {
                a = (a + tByte) % 65521;
                b = (b + a) % 65521;
            }
            uint tAdler = b << 16 | a;
            tOut.Write(new[] { (byte)(tAdler >> 24), (byte)(tAdler >> 16), (byte)(tAdler >> 8), (byte)tAdler }, 0, 4);
            return tOut.ToArray();
        }
    }
}
