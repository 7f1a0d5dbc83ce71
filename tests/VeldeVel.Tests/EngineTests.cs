/*
 * These tests run the numbering engine end to end and check the PDF it writes. Job builds a small
 * A5 job with one centred stamp, and Run calls doNumbering and reads the output back through
 * Helpers.PdfWords. Run turns each page into a comma-joined list of words in reading order. The
 * tests compare those strings for collation, direction, back templates and box choice. Other tests
 * call calcfunctions and PageSizeConverter directly or round-trip an engine through XmlSerializer.
 * UnitsConvertByTheSetting changes the shared units setting and puts it back to millimetres in
 * finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace VeldeVel.Tests
{
    public class EngineTests
    {
        /// <summary>A5 with 200 x 290 pt tickets: 2 across, 2 down, one stamp in each centre.</summary>
        static engine Job(int collation, bool leftToRight)
        {
            // The sizes are picked so that exactly four tickets fit. The landscape test shows A5
            // as 420 x 595 pt, so 2 x 200 = 400 fits across and 2 x 290 = 580 fits down. With
            // range 8 that makes two sheets of four.
            engine job = new engine();
            job.pageSize = PageSize.A5;
            job.Ticket.WidthAsPoints = 200;
            job.Ticket.HeightAsPoints = 290;
            stamp s = Helpers.Stamp(0, 0);
            // Stamp(0, 0) only sets the format; the point positions set here put the stamp at the
            // ticket's centre (200/2, 290/2).
            s.xAsPoints = 100;
            s.yAsPoints = 145;
            job.Ticket.arrayofstamps.Add(s);
            job.collation = collation;
            job.leftToRight = leftToRight;
            job.range = 8;
            // Each job writes into its own new temporary directory, so outputs from different
            // tests never share a path.
            job.PDFfilename = Path.Combine(Helpers.TempDir(), "out.pdf");
            return job;
        }

        /// <summary>The numbers of each page in reading order, top row first.</summary>
        static string[] Run(engine job)
        {
            job.doNumbering(null, false);
            // Rounding y puts words on the same row in one group despite small differences between
            // words, and ThenBy(x) then reads each row left to right.
            return Helpers.PdfWords(job.PDFfilename)
                .Select(p => string.Join(",", p.OrderBy(w => Math.Round(w.y)).ThenBy(w => w.x).Select(w => w.text))).ToArray();
        }

        /// <summary>
        /// Collation 1 fills each sheet with consecutive numbers. Collation 3 puts odd numbers on
        /// the first sheet and even numbers on the second. leftToRight false swaps the two columns
        /// in each row, giving 2,1 then 4,3.
        /// </summary>
        [Theory]
        [InlineData(1, true, new[] { "1,2,3,4", "5,6,7,8" })]
        [InlineData(3, true, new[] { "1,3,5,7", "2,4,6,8" })]
        [InlineData(1, false, new[] { "2,1,4,3", "6,5,8,7" })]
        public void CollationAndDirectionOrderTheNumbers(int collation, bool leftToRight, string[] pages)
        {
            Assert.Equal(pages, Run(Job(collation, leftToRight)));
        }

        [Fact]
        public void MultipleSetsGiveEachNumberAWholeSheet()
        {
            string[] pages = Run(Job(2, true));
            // Collation 2 is expected to give eight pages, each with one number repeated in all
            // four places, for example "3,3,3,3".
            Assert.Equal(Enumerable.Range(1, 8).Select(n => string.Join(",", Enumerable.Repeat(n, 4))), pages);
        }

        [Fact]
        public void BackTemplateAddsAMirroredReversoWithTheSameNumbers()
        {
            engine job = Job(1, true);
            // MakePdf prints "BACKp1" on the back template. Each ticket on a back page therefore
            // shows that word next to its number.
            job.backMasterPage.filePath = Helpers.MakePdf(Path.Combine(Helpers.TempDir(), "back.pdf"), "BACK");
            stamp back = Helpers.Stamp(0, 0);
            back.xAsPoints = 50;
            back.yAsPoints = 145;
            job.Ticket.backarrayofstamps.Add(back);

            string[] pages = Run(job);

            // Each front sheet is followed by its back sheet. On the back the columns are
            // mirrored, so front 1,2 becomes back 2,1.
            Assert.Equal(new[] { "1,2,3,4", "BACKp1,BACKp1,2,1,BACKp1,BACKp1,4,3", "5,6,7,8", "BACKp1,BACKp1,6,5,BACKp1,BACKp1,8,7" }, pages);
            // The back of ticket 2 (front column 1) stands in column 0, 50 pt into the ticket.
            Assert.Equal(10 + 50, Helpers.PdfWords(job.PDFfilename)[1].Single(w => w.text == "2").x, 0);
        }

        [Fact]
        public void SelectedBoxPlacesThatBoxOnTheTicket()
        {
            string pdf = Path.Combine(Helpers.TempDir(), "trim.pdf");
            using (PdfDocument doc = new PdfDocument())
            {
                PdfPage page = doc.AddPage();
                page.Width = XUnit.FromPoint(200);
                page.Height = XUnit.FromPoint(300);
                // The trim box is inset 20 pt on every side of the 200 x 300 page: its lower-left
                // corner is at 20,20 and its top is 20 pt below the page top.
                page.TrimBox = new PdfRectangle(new XPoint(20, 20), new XPoint(180, 280));
                using (XGraphics gfx = XGraphics.FromPdfPage(page))
                    gfx.DrawString("MARK", new XFont("Arial", 8), XBrushes.Black, 40, 60);
                doc.Save(pdf);
            }
            // Four tickets each carry a MARK. Taking the topmost, then leftmost, one always
            // measures the same ticket, whichever box is selected.
            Func<TypeOfBox, (double x, double y)> mark = box =>
            {
                engine job = Job(1, true);
                job.frontMasterPage.filePath = pdf;
                job.frontMasterPage.SelectedBox = new ActiveBox { Box = box };
                job.doNumbering(null, false);
                var w = Helpers.PdfWords(job.PDFfilename)[0].Where(x => x.text == "MARK").OrderBy(x => x.y).ThenBy(x => x.x).First();
                return (w.x, w.y);
            };

            var media = mark(TypeOfBox.MediaBox);
            var trim = mark(TypeOfBox.TrimBox);

            // Placing the trim box instead of the media box drops the 20 pt border, so MARK moves
            // 20 pt left and 20 pt up. pdftotext measures y from the page top.
            Assert.Equal(media.x - 20, trim.x, 1);
            Assert.Equal(media.y - 20, trim.y, 1);
        }

        [Fact]
        public void LandscapeSwapsTheSheetAndUnknownSizesThrow()
        {
            engine job = Job(1, true);
            job.orientation = PageOrientation.Landscape;
            job.doNumbering(null, false);
            PdfPage page = PdfReader.Open(job.PDFfilename, PdfDocumentOpenMode.Import).Pages[0];
            // Landscape swaps A5's 420 x 595 pt into a 595 x 420 pt sheet.
            Assert.Equal(new[] { 595.0, 420.0 }, new[] { page.Width.Point, page.Height.Point });

            Assert.Equal(new Size(1417, 2004), PageSizeConverter.ToSize(PageSize.B2));
            // A PageSize value outside the enum must raise ArgumentException rather than return a
            // size.
            Assert.Throws<ArgumentException>(() => PageSizeConverter.ToSize((PageSize)999));
        }

        [Fact]
        public void PageCountPadsAndOffsetsCentre()
        {
            // Both 8,10 and 8,13 are expected to round up to a range of 16 over 2 pages, while 8,8
            // fits on one page.
            PageRangeandCountStruct padded = calcfunctions.calcpagecount(8, 10);
            Assert.Equal((16, 2), (padded.pagerange, padded.pagecount));
            PageRangeandCountStruct over = calcfunctions.calcpagecount(8, 13);
            Assert.Equal((16, 2), (over.pagerange, over.pagecount));
            Assert.Equal(1, calcfunctions.calcpagecount(8, 8).pagecount);
            // The two expected results differ by exactly the last argument (20 and 23), so that
            // argument is added straight onto the centred offset.
            Assert.Equal(20, calcfunctions.calccentredoffsets(50, 3, 200, 5, 0));
            Assert.Equal(23, calcfunctions.calccentredoffsets(50, 3, 200, 5, 3));
        }

        [Fact]
        public void UnitsConvertByTheSetting()
        {
            Properties.Settings settings = Properties.Settings.Default;
            try
            {
                // Millimetres is the setting in force here: 10 mm is 28.345 pt (2.8345 pt per mm),
                // and convertUnitBack reverses that.
                Assert.Equal(28.345, calcfunctions.convertUnit(10));
                Assert.Equal(10, calcfunctions.convertUnitBack(28.345));
                settings["units"] = "Inches";
                Assert.Equal(72, calcfunctions.convertUnit(1));
                settings["units"] = "Points";
                Assert.Equal(5, calcfunctions.convertUnit(5));
            }
            finally
            {
                // Later tests, for example the width control test in WindowTests, expect
                // millimetres again.
                settings["units"] = "Millimetres";
            }
        }

        [Fact]
        public void JobRoundTripsThroughNsx()
        {
            engine job = Job(3, false);
            stamp s = (stamp)job.Ticket.arrayofstamps[0];
            // Every stamp property gets a non-default value so the round trip can be checked field
            // by field.
            s.font = new Font("DejaVu Serif", 14, FontStyle.Bold);
            s.color = Color.FromArgb(255, 10, 20, 30);
            s.format = XStringFormats.CenterLeft;
            s.rotation = 90;
            stamp named = Helpers.Stamp(5, 6);
            named.color = Color.Red;
            job.Ticket.backarrayofstamps.Add(named);
            job.gutter = 3;

            XmlSerializer xs = new XmlSerializer(typeof(engine));
            StringWriter w = new StringWriter();
            xs.Serialize(w, job);
            engine back = (engine)xs.Deserialize(new StringReader(w.ToString()));

            stamp t = (stamp)back.Ticket.arrayofstamps[0];
            Assert.Equal(("DejaVu Serif", 14f, FontStyle.Bold), (t.font.FontFamily.Name, t.font.Size, t.font.Style));
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), t.color.ToArgb());
            // XStringFormats.CenterLeft is expected to come back with Near alignment.
            Assert.Equal(XStringAlignment.Near, t.format.Alignment);
            Assert.Equal((100.0, 145.0, 90), (t.xAsPoints, t.yAsPoints, t.rotation));
            Assert.Equal(Color.Red, ((stamp)back.Ticket.backarrayofstamps[0]).color);
            // A freshly made stamp's DisplayString is expected to include "Centre".
            Assert.Contains("Centre", new stamp().DisplayString);
            Assert.Equal((3, false, 3.0, 200.0), (back.collation, back.leftToRight, back.gutter, back.Ticket.WidthAsPoints));
        }
    }
}
