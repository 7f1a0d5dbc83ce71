using System.Collections;
using System.Diagnostics;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VeldeVel.Tests
{
    static class Helpers
    {
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A PDF whose pages each show "word" and their page number.</summary>
        public static string MakePdf(string path, string word, int pages = 1, double width = 141.725, double height = 85.035)
        {
            new engine(); // sets PDFsharp's font fallback
            using (PdfDocument doc = new PdfDocument())
            {
                for (int i = 1; i <= pages; i++)
                {
                    PdfPage page = doc.AddPage();
                    page.Width = XUnit.FromPoint(width);
                    page.Height = XUnit.FromPoint(height);
                    using (XGraphics gfx = XGraphics.FromPdfPage(page))
                        gfx.DrawString(word + "p" + i, new XFont("Arial", 8), XBrushes.Black, 2, 10);
                }
                doc.Save(path);
            }
            return path;
        }

        public static stamp Stamp(double x, double y)
        {
            stamp s = new stamp();
            s.format = XStringFormats.Center;
            s.X = x;
            s.Y = y;
            return s;
        }

        /// <summary>The text of each page of a PDF, read by pdftotext.</summary>
        public static string[] PdfPages(string path)
        {
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", "-layout \"" + path + "\" -");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text.TrimEnd('\f').Split('\f');
            }
        }
    }
}
