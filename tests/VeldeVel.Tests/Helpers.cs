/*
 * These are helpers shared by the engine and window tests. They make temporary directories, write
 * small source PDFs with PDFsharp and build centred stamps. They also read PDFs back by running
 * the external pdftotext program, so pdftotext must be on the PATH. The assembly attribute makes
 * every test in the assembly run one at a time. That keeps tests that change
 * Properties.Settings.Default or show forms from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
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
            // A random name on each call gives every caller a fresh, empty directory.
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

        /// <summary>The words of a PDF by page, each with the centre of its box, read by pdftotext.</summary>
        public static List<List<(string text, double x, double y)>> PdfWords(string path)
        {
            var pages = new List<List<(string, double, double)>>();
            // pdftotext -bbox writes one <page> element per page, each holding <word> elements.
            // Splitting on "<page " and skipping the first piece drops the header before the first
            // page.
            foreach (string page in Pdftotext("-bbox", path).Split(new[] { "<page " }, StringSplitOptions.None).Skip(1))
            {
                // Each word is reduced to the centre of its box. For example, xMin 55 and xMax 65
                // give x = 60, with y measured down from the page top.
                pages.Add(Regex.Matches(page, "<word xMin=\"([^\"]+)\" yMin=\"([^\"]+)\" xMax=\"([^\"]+)\" yMax=\"([^\"]+)\">([^<]*)</word>").Cast<Match>()
                    .Select(m => (m.Groups[5].Value, (D(m, 1) + D(m, 3)) / 2, (D(m, 2) + D(m, 4)) / 2)).ToList());
            }
            return pages;
        }

        /// <summary>
        /// pdftotext writes decimal points, so parsing uses the invariant culture whatever the
        /// machine's locale.
        /// </summary>
        static double D(Match m, int g) => double.Parse(m.Groups[g].Value, CultureInfo.InvariantCulture);

        /// <summary>The text of each page of a PDF, read by pdftotext.</summary>
        public static string[] PdfPages(string path)
        {
            // In -layout mode pdftotext ends each page with a form feed. Trimming the last one
            // stops Split from adding an empty final page.
            return Pdftotext("-layout", path).TrimEnd('\f').Split('\f');
        }

        static string Pdftotext(string mode, string path)
        {
            // The "-" sends output to stdout, and the quotes keep paths that contain spaces in one
            // argument.
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", mode + " \"" + path + "\" -");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                // Reading all of stdout before WaitForExit stops the child from blocking on a full
                // pipe.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
