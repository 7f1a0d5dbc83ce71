/*
 * Checks batch mode: an in-process run numbers every PDF in a folder, or one relatively named
 * file, with a saved job. A second test runs the program under mono with bad sources, arguments
 * and job files, and expects exit code 0 and one log line per failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Xunit;

namespace VeldeVel.Tests
{
    public class BatchTests
    {
        [Fact]
        public void BatchNumbersEachSourceInTheFolder()
        {
            string dir = Helpers.TempDir();
            string src = Directory.CreateDirectory(Path.Combine(dir, "in")).FullName;
            Helpers.MakePdf(Path.Combine(src, "a.pdf"), "AAA");
            Helpers.MakePdf(Path.Combine(src, "b.pdf"), "BBB");
            engine job = new engine();
            // Two stamps per ticket, so each number is expected twice on the page.
            job.Ticket.arrayofstamps.Add(Helpers.Stamp(10, 15));
            job.Ticket.arrayofstamps.Add(Helpers.Stamp(40, 15));
            string nsx = Path.Combine(dir, "job.nsx");
            using (StreamWriter w = new StreamWriter(nsx))
                new XmlSerializer(typeof(engine)).Serialize(w, job);

            // The numbers checked below start at 100.
            new batchController(src, nsx, 100, 20);

            foreach (string name in new[] { "a_1", "b_2" })
            {
                string[] pages = Helpers.PdfPages(Path.Combine(src, name + "_NUMBERED.pdf"));
                // The job has no back template, so each sheet gives one page.
                Assert.Single(pages);
                // A4 holds 4 x 9 tickets of 50 x 30 mm: one full sheet, 100 to 135.
                var numbers = Regex.Matches(pages[0], @"\b1\d\d\b").Cast<Match>().Select(m => int.Parse(m.Value)).ToList();
                // The regex takes three-digit numbers starting with 1; sorted, they must be 100 to
                // 135, each twice.
                Assert.Equal(Enumerable.Range(100, 36).SelectMany(n => new[] { n, n }), numbers.OrderBy(n => n));
                // The source's text must appear once in each of the 36 cells.
                Assert.Equal(36, Regex.Matches(pages[0], name.Substring(0, 1).ToUpper() + "{3}p1").Count);
            }

            // A source named relative to the current folder is numbered beside itself.
            Helpers.MakePdf(Path.Combine(dir, "c.pdf"), "CCC");
            string cwd = Environment.CurrentDirectory;
            // Restored in finally so that a failing run does not leave later tests in this folder.
            Environment.CurrentDirectory = dir;
            try
            {
                new batchController("c.pdf", nsx, null, null);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            Assert.True(File.Exists(Path.Combine(dir, "c_1_NUMBERED.pdf")));
        }

        [Fact]
        public void BatchFailuresAreLoggedWithoutACrash()
        {
            string dir = Helpers.TempDir();
            string nsx = Path.Combine(dir, "job.nsx");
            using (StreamWriter w = new StreamWriter(nsx))
                new XmlSerializer(typeof(engine)).Serialize(w, new engine());
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VeldeVel", "VeldeVelLog.txt");
            // Deleted first, so the lines read below come only from these runs.
            File.Delete(log);

            // Every bad run must still exit with 0; the failure shows only in the log.
            Assert.Equal(0, Run(nsx + " -source " + Path.Combine(dir, "missing.pdf")));
            // The range option is given with no value.
            Assert.Equal(0, Run(nsx + " -source " + dir + " -range"));
            string notPdf = Path.Combine(dir, "text.pdf");
            File.WriteAllText(notPdf, "not a PDF");
            Assert.Equal(0, Run(nsx + " -source " + notPdf));
            string badNsx = Path.Combine(dir, "bad.nsx");
            // Truncated XML, so reading the job fails.
            File.WriteAllText(badNsx, "<engine><startnumber>1<");
            Assert.Equal(0, Run(badNsx + " -source " + notPdf));

            string[] lines = File.ReadAllLines(log);
            Assert.Contains("missing.pdf", lines[0]);
            Assert.Contains("Please check your range and startnumber", lines[1]);
            // A failure while numbering is logged; a broken job file is logged as such, not as
            // the null job that it left.
            Assert.Contains("no valid PDF file header", lines[2]);
            Assert.All(lines.Skip(4), line => Assert.Contains("error in XML document", line));
            Assert.Equal(6, lines.Length);
        }

        static int Run(string arguments)
        {
            // Runs VeldeVel.exe from the test output folder under mono, with the path quoted in
            // case it contains spaces.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VeldeVel.exe") + "\" " + arguments);
            info.UseShellExecute = false;
            using (Process p = Process.Start(info))
            {
                // Waits for exit so that the log is complete before it is read.
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}
