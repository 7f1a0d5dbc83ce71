/*
 * These tests drive the main window and the page chooser through their controls. Each test gets a
 * new Form1 that is shown and pumped once with Application.DoEvents, and it is disposed
 * afterwards. Tests find controls by name, set values or click buttons, then check the effect on
 * form.job. Protected handlers such as OnMouseClick and OnKeyDown are called by reflection through
 * Raise. The last test goes through the whole cycle: it saves a job built in the window, runs it
 * through batchController, reads the numbered PDF and reopens the saved job.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

namespace VeldeVel.Tests
{
    public class WindowTests : IDisposable
    {
        readonly Form1 form;

        public WindowTests()
        {
            form = new Form1("VeldeVel.Tests", "", Path.Combine(Helpers.TempDir(), "none.lic"));
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        T Find<T>(Form owner, string name) where T : Control
        {
            // Single throws when a name matches no control or several, so a renamed control fails
            // the test at once.
            return (T)owner.Controls.Find(name, true).Single();
        }

        static void Raise(Control control, string method, EventArgs args)
        {
            // The On* event methods of Control are protected, so they can only be reached by
            // reflection.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        [Fact]
        public void PageChooserReturnsSinglePageRangeOrAll()
        {
            // choose opens a chooser on pages 1, 2 and 3 with the flag true, picks a radio button,
            // applies the given settings and clicks button1. It then returns the PageNumber of
            // each returned page.
            Func<string, Action<pagenumberchooser>, int[]> choose = (radio, set) =>
            {
                using (pagenumberchooser chooser = new pagenumberchooser(new[] { 1, 2, 3 }, true))
                {
                    chooser.Show();
                    Find<RadioButton>(chooser, radio).Checked = true;
                    set(chooser);
                    Find<Button>(chooser, "button1").PerformClick();
                    return chooser.ReturnedPagesList.Select(p => p.PageNumber).ToArray();
                }
            };
            Assert.Equal(new[] { 1 }, choose("singleRadio", c => Find<ComboBox>(c, "pagescombobox").SelectedIndex = 1));
            Assert.Equal(new[] { 1, 2 }, choose("rangeRadio", c =>
            {
                Find<ComboBox>(c, "toCombo").SelectedIndex = 2;
                Find<ComboBox>(c, "fromCombo").SelectedIndex = 1;
            }));
            // "All" is expected to return 0, 1 and 2, not the 1, 2 and 3 given to the constructor.
            Assert.Equal(new[] { 0, 1, 2 }, choose("allRadio", c => { }));
            using (pagenumberchooser back = new pagenumberchooser(new[] { 1, 2, 3 }, false))
            {
                // With the flag false, only the single-page choice may stay enabled.
                Assert.False(Find<RadioButton>(back, "rangeRadio").Enabled || Find<RadioButton>(back, "allRadio").Enabled);
            }
        }

        [Fact]
        public void ControlsWriteBackToTheJob()
        {
            Find<collationGroup>(form, "collation").SelectedValue = 3;
            Find<directionGroup>(form, "direction").SelectedValue = false;
            Find<NumericUpDown>(form, "startUpDown").Value = 500;
            Find<NumericUpDown>(form, "widthUpDown").Value = 20;
            Find<ComboBox>(form, "pageSizeCombo").SelectedItem = PageSize.A3;

            Assert.Equal((3, false, 500, PageSize.A3), (form.job.collation, form.job.leftToRight, form.job.startnumber, form.job.pageSize));
            // Width is entered in millimetres: 20 x 2.8345 = 56.69 pt.
            Assert.Equal(56.69, form.job.Ticket.WidthAsPoints, 2);
        }

        [Fact]
        public void SectionsFoldByHeaderClickAndCtrlArrows()
        {
            collapseControl section = Find<collapseControl>(form, "sheetSection");
            int open = section.Height;
            // A left click at 20,10, inside the header, folds the section to ClosedHeight. A
            // second click restores the height it had before.
            Raise(section, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0));
            Assert.Equal(section.ClosedHeight, section.Height);
            Raise(section, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0));
            Assert.Equal(open, section.Height);

            Control child = Find<NumericUpDown>(form, "gutterUpDown");
            // Ctrl+Left on a control inside the section folds it, and Ctrl+Right opens it again at
            // full height.
            Raise(child, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Left));
            Assert.False(section.Open);
            Raise(child, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Right));
            Assert.Equal((true, open), (section.Open, section.Height));

            section.Collapsible = false;
            // Once Collapsible is false, the same keys must leave the section open and its height
            // unchanged.
            Raise(child, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Left));
            Assert.Equal((true, open), (section.Open, section.Height));
        }

        [Fact]
        public void DuplexMarksEverySecondPageReverso()
        {
            form.job.frontMasterPage.ImportedPages = Enumerable.Range(0, 4).Select(i => new ImportedPageInPDF { PageNumber = i }).ToList();
            CheckBox duplex = Find<CheckBox>(form, "duplexCheck");
            duplex.Checked = true;
            // With duplex on, pages at odd indices (1 and 3) are marked as reverso. Turning it off
            // clears every mark.
            Assert.Equal(new[] { false, true, false, true }, form.job.frontMasterPage.ImportedPages.Select(p => p.IsReverso));
            duplex.Checked = false;
            Assert.DoesNotContain(form.job.frontMasterPage.ImportedPages, p => p.IsReverso);
        }

        [Fact]
        public void TemplateSetsTicketAndRotatedPagesAreCorrected()
        {
            string dir = Helpers.TempDir();
            form.loadTemplate(Helpers.MakePdf(Path.Combine(dir, "one.pdf"), "ONE", 1, 150, 90), true);
            // Loading a front template sets the ticket to the template page's size and imports its
            // single page.
            Assert.Equal((150.0, 90.0, 1), (Math.Round(form.job.Ticket.WidthAsPoints, 2), Math.Round(form.job.Ticket.HeightAsPoints, 2), form.job.frontMasterPage.ImportedPages.Count));
            Assert.Equal("one.pdf", Find<Label>(form, "frontFileLabel").Text);

            // rotatedPdf writes blank pages whose media box is width x height, each with /Rotate
            // 90.
            Func<double, double, int, string> rotatedPdf = (width, height, pages) =>
            {
                string path = Path.Combine(dir, "rotated" + width + "x" + pages + ".pdf");
                using (PdfDocument doc = new PdfDocument())
                {
                    for (int i = 0; i < pages; i++)
                    {
                        PdfPage page = doc.AddPage();
                        page.MediaBox = new PdfRectangle(new XPoint(0, 0), new XPoint(width, height));
                        page.Rotate = 90;
                    }
                    doc.Save(path);
                }
                return path;
            };
            Func<(double, double)> ticket = () => (Math.Round(form.job.Ticket.WidthAsPoints, 2), Math.Round(form.job.Ticket.HeightAsPoints, 2));
            // Both landscape and portrait media boxes are tried.
            foreach ((double width, double height) in new[] { (300.0, 200.0), (200.0, 300.0) })
            {
                string rotated = rotatedPdf(width, height, 1);
                form.loadTemplate(rotated, true);
                masterTemplate front = form.job.frontMasterPage;
                // A rotated template is written to a new file: filePath changes, OriginalFileName
                // keeps the given path, and the new file has rotation 0 and the same media box.
                // The ticket is then set to that unrotated width and height.
                Assert.True(front.HasFileBeenConverted);
                Assert.Equal(rotated, front.OriginalFileName);
                Assert.NotEqual(rotated, front.filePath);
                Assert.Equal((width, height), ticket());
                Assert.Equal((width, height, 0), (Math.Round(front.MediaBox.Width, 2), Math.Round(front.MediaBox.Height, 2), front.Rotation));
            }

            // A turned back page leaves the ticket alone; two turned pages swap it once.
            form.loadTemplate(rotatedPdf(300, 200, 1), false);
            // The turned back page keeps the ticket at 200 x 300, the size set by the last loop
            // pass.
            Assert.Equal((200.0, 300.0), ticket());
            new rotationHelper().HackPageRotation(rotatedPdf(300, 200, 2), form.job);
            Assert.Equal((300.0, 200.0), ticket());
        }

        [Fact]
        public void WindowMadeJobRunsInBatchAndReopens()
        {
            string dir = Helpers.TempDir();
            // With MakePdf's default size the ticket is 50 x 30 mm.
            string source = Helpers.MakePdf(Path.Combine(dir, "t.pdf"), "TTT");
            form.loadTemplate(source, true);
            Find<Button>(form, "addStampButton").PerformClick();
            Find<Button>(form, "addStampButton").PerformClick();
            // The stamps are clicked in before xUpDown is set, and the final check finds 12 on
            // stamp index 1.
            Find<NumericUpDown>(form, "xUpDown").Value = 12;
            Find<NumericUpDown>(form, "startUpDown").Value = 100;
            Find<NumericUpDown>(form, "rangeUpDown").Value = 20;
            string nsx = Path.Combine(dir, "job.nsx");
            form.saveJob(nsx);

            new batchController(source, nsx, null, null);

            string page = Helpers.PdfPages(Path.Combine(dir, "t_1_NUMBERED.pdf")).Single();
            // Each number from 100 to 135 must appear exactly twice on the single output page,
            // once for each of the two stamps. The \b boundaries keep the template word "TTTp1"
            // from matching.
            Assert.Equal(Enumerable.Range(100, 36).SelectMany(n => new[] { n, n }), Regex.Matches(page, @"\b1\d\d\b").Cast<Match>().Select(m => int.Parse(m.Value)).OrderBy(n => n));

            Find<Button>(form, "removeStampButton").PerformClick();
            // The stamp removed just before must be back after reopening, so openJob takes the
            // stamps from the saved file.
            form.openJob(nsx);
            Assert.Equal(2, Find<ListBox>(form, "stampList").Items.Count);
            Assert.Equal(12, ((stamp)form.job.Ticket.arrayofstamps[1]).X);
        }
    }
}
