using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace VeldeVel
{
    /// <summary>
    /// One numbering job: templates, sheet, ticket with its stamps, and the numbers to print.
    /// XmlSerializer writes it as the .nsx file that the window and batch mode read.
    /// </summary>
    public class engine
    {
        #region Fields
        private int _startnumber = 1;
        private int _range = 100;
        private masterTemplate _frontMasterPage = new masterTemplate();
        private masterTemplate _backMasterPage = new masterTemplate();
        private PageSize _pageSize = PageSize.A4;
        private PageOrientation _orientation = PageOrientation.Portrait;
        private double _gutter;
        private int _collation = 1;
        private bool _leftToRight = true;
        // 50 x 30 mm, in points.
        private ticket _ticket = new ticket(141.725, 85.035, new ArrayList());
        private string _pdfFilename;
        #endregion

        #region Constructors
        /// <summary>
        /// PDFsharp finds no system fonts on some platforms; its fail-safe resolver then serves
        /// every family.
        /// </summary>
        static engine()
        {
            GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        public engine()
        {
        }
        #endregion

        #region Properties
        public int startnumber
        {
            get { return _startnumber; }
            set { _startnumber = value; }
        }

        public int range
        {
            get { return _range; }
            set { _range = value; }
        }

        public masterTemplate frontMasterPage
        {
            get { return _frontMasterPage; }
            set { _frontMasterPage = value; }
        }

        public masterTemplate backMasterPage
        {
            get { return _backMasterPage; }
            set { _backMasterPage = value; }
        }

        public PageSize pageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        public PageOrientation orientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }

        /// <summary>
        /// Space between tickets, held in points and exposed in the unit chosen in settings.
        /// </summary>
        public double gutter
        {
            get { return calcfunctions.convertUnitBack(_gutter); }
            set { _gutter = calcfunctions.convertUnit(value); }
        }

        /// <summary>
        /// 1 collated set, 2 multiple sets, 3 uncollated set, as collationGroup gives them.
        /// </summary>
        public int collation
        {
            get { return _collation; }
            set { _collation = value; }
        }

        public bool leftToRight
        {
            get { return _leftToRight; }
            set { _leftToRight = value; }
        }

        public ticket Ticket
        {
            get { return _ticket; }
            set { _ticket = value; }
        }

        /// <summary>
        /// The output file of a run; set for each run, so it is not saved with the job.
        /// </summary>
        [XmlIgnore]
        public string PDFfilename
        {
            get { return _pdfFilename; }
            set { _pdfFilename = value; }
        }
        #endregion

        #region Numbering
        /// <summary>
        /// Lays as many tickets as fit on each sheet, draws the template faces and the numbers,
        /// and saves the result to PDFfilename.
        /// </summary>
        public void doNumbering(BackgroundWorker worker, bool reportProgress)
        {
            System.Drawing.Size size = PageSizeConverter.ToSize(_pageSize);
            double sheetWidth = size.Width;
            double sheetHeight = size.Height;
            if (_orientation == PageOrientation.Landscape)
            {
                sheetWidth = size.Height;
                sheetHeight = size.Width;
            }

            double width = _ticket.WidthAsPoints;
            double height = _ticket.HeightAsPoints;
            int across = (int)Math.Floor((sheetWidth + _gutter) / (width + _gutter));
            int down = (int)Math.Floor((sheetHeight + _gutter) / (height + _gutter));
            int perSheet = across * down;
            double left = calcfunctions.calccentredoffsets(width, across, sheetWidth, _gutter, 0);
            double top = calcfunctions.calccentredoffsets(height, down, sheetHeight, _gutter, 0);

            int sheets = _collation == 2 ? _range : calcfunctions.calcpagecount(perSheet, _range).pagecount;

            Dictionary<masterTemplate, XPdfForm> forms = new Dictionary<masterTemplate, XPdfForm>();
            using (PdfDocument document = new PdfDocument())
            {
                for (int s = 0; s < sheets; s++)
                {
                    foreach (ImportedPageInPDF face in pagesOf(_frontMasterPage))
                    {
                        drawFace(document, forms, _frontMasterPage, face, face.IsReverso, s, sheets, sheetWidth, sheetHeight, across, down, left, top);
                    }
                    if (hasFile(_backMasterPage))
                    {
                        drawFace(document, forms, _backMasterPage, pagesOf(_backMasterPage)[0], true, s, sheets, sheetWidth, sheetHeight, across, down, left, top);
                    }
                    if (reportProgress)
                    {
                        worker.ReportProgress((s + 1) * 100 / sheets);
                    }
                }
                document.Save(_pdfFilename);
            }
            foreach (XPdfForm form in forms.Values)
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// The number printed in the cell at reading position k of sheet s.
        /// </summary>
        private int numberAt(int k, int s, int perSheet, int sheets)
        {
            switch (_collation)
            {
                case 2:
                    return _startnumber + s;
                case 3:
                    return _startnumber + k * sheets + s;
                default:
                    return _startnumber + s * perSheet + k;
            }
        }

        private static bool hasFile(masterTemplate template)
        {
            return !String.IsNullOrEmpty(template.filePath);
        }

        /// <summary>
        /// The imported pages of a template; without any, its PageNumber as one numbered front.
        /// </summary>
        private static List<ImportedPageInPDF> pagesOf(masterTemplate template)
        {
            if (template.ImportedPages.Count > 0)
            {
                return template.ImportedPages;
            }
            ImportedPageInPDF page = new ImportedPageInPDF();
            page.PageNumber = template.PageNumber;
            return new List<ImportedPageInPDF> { page };
        }

        /// <summary>
        /// One output page: every cell gets the template page, then its number. A reverso face
        /// mirrors the columns so that each ticket's back lands behind its front.
        /// </summary>
        private void drawFace(PdfDocument document, Dictionary<masterTemplate, XPdfForm> forms, masterTemplate template, ImportedPageInPDF face, bool reverso, int s, int sheets, double sheetWidth, double sheetHeight, int across, int down, double left, double top)
        {
            PdfPage page = document.AddPage();
            page.Width = XUnit.FromPoint(sheetWidth);
            page.Height = XUnit.FromPoint(sheetHeight);

            XPdfForm form = null;
            if (hasFile(template))
            {
                if (!forms.TryGetValue(template, out form))
                {
                    form = XPdfForm.FromFile(template.filePath);
                    forms[template] = form;
                }
                form.PageNumber = face.PageNumber + 1;
            }
            ArrayList stamps = reverso ? _ticket.backarrayofstamps : _ticket.arrayofstamps;
            double width = _ticket.WidthAsPoints;
            double height = _ticket.HeightAsPoints;

            using (XGraphics gfx = XGraphics.FromPdfPage(page))
            {
                for (int k = 0; k < across * down; k++)
                {
                    int row = k / across;
                    int column = _leftToRight ? k % across : across - 1 - k % across;
                    if (reverso)
                    {
                        column = across - 1 - column;
                    }
                    double x = left + column * (width + _gutter);
                    double y = top + row * (height + _gutter);

                    if (form != null)
                    {
                        drawTemplate(gfx, form, template, x, y, width, height);
                    }
                    if (face.IsNumbered)
                    {
                        string number = numberAt(k, s, across * down, sheets).ToString();
                        foreach (stamp st in stamps)
                        {
                            drawNumber(gfx, st, number, x, y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Places the template's selected box on the ticket cell, clipped to the cell grown by
        /// the bleed. A box the page lacks falls back to the MediaBox.
        /// </summary>
        private static void drawTemplate(XGraphics gfx, XPdfForm form, masterTemplate template, double x, double y, double width, double height)
        {
            PdfPage source = form.Page;
            PdfRectangle media = source.MediaBox;
            PdfRectangle box = media;
            switch (template.SelectedBox == null ? TypeOfBox.MediaBox : template.SelectedBox.Box)
            {
                case TypeOfBox.CropBox:
                    if (source.HasCropBox) box = source.CropBox;
                    break;
                case TypeOfBox.BleedBox:
                    if (source.HasBleedBox) box = source.BleedBox;
                    break;
                case TypeOfBox.TrimBox:
                    if (source.HasTrimBox) box = source.TrimBox;
                    break;
                case TypeOfBox.ArtBox:
                    if (source.HasArtBox) box = source.ArtBox;
                    break;
            }
            bleedArray bleed = template.Bleed;
            double bleedLeft = calcfunctions.convertUnit(bleed.Left);
            double bleedTop = calcfunctions.convertUnit(bleed.Top);

            XGraphicsState state = gfx.Save();
            gfx.IntersectClip(new XRect(x - bleedLeft, y - bleedTop,
                width + bleedLeft + calcfunctions.convertUnit(bleed.Right),
                height + bleedTop + calcfunctions.convertUnit(bleed.Bottom)));
            gfx.DrawImage(form, x - (box.X1 - media.X1), y - (media.Y2 - box.Y2));
            gfx.Restore(state);
        }

        /// <summary>
        /// Draws the number at the stamp's place from the ticket's top-left, in its font, colour
        /// and alignment, turned by its rotation.
        /// </summary>
        private static void drawNumber(XGraphics gfx, stamp st, string number, double x, double y)
        {
            XFont font = new XFont(st.font.FontFamily.Name, st.FontSize, (XFontStyleEx)st.font.Style);
            XBrush brush = new XSolidBrush(XColor.FromArgb(st.color.ToArgb()));
            XGraphicsState state = gfx.Save();
            gfx.TranslateTransform(x + st.xAsPoints, y + st.yAsPoints);
            gfx.RotateTransform(st.rotation);
            gfx.DrawString(number, font, brush, 0, 0, st.format);
            gfx.Restore(state);
        }
        #endregion
    }
}
