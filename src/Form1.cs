/*
 * Runs the main window of the numbering tool. It holds one engine job, binds the window's controls
 * to it, and reads and writes it as .nsx files with XmlSerializer. Opening a template PDF records
 * that page's boxes in the front or back masterTemplate, sizes the ticket from a front page, and
 * then refreshes the box list, pages grid and stamp list through Form1_TemplateChanged. Stamps of
 * the chosen face are edited through the stamp fields and drawn on the preview panel. A shared
 * loading flag stops control events from writing values back while the window fills those
 * controls. Numbering runs job.doNumbering on a BackgroundWorker, which reports progress and
 * errors back to the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using VeldeVel.Infralution.Licensing;

namespace VeldeVel
{
    /// <summary>
    /// The main window: edits one job (an engine), runs it, and saves and opens it as .nsx.
    /// </summary>
    public partial class Form1 : Form
    {
        #region Fields
        /// <summary>
        /// The one job that every binding, handler and the worker reads. openJob and
        /// newMenuItem_Click replace the instance, so each replacement must be followed by bindJob,
        /// or the controls keep editing the old object.
        /// </summary>
        internal engine job = new engine();
        /// <summary>
        /// Path of the .nsx file the job was last opened from or saved to. It is null for a new
        /// job, which makes save ask for a file.
        /// </summary>
        private string jobFile;
        /// <summary>
        /// These three values are only stored here and passed on to the licensing calls of the Buy
        /// menu.
        /// </summary>
        private string evalMonitorKey;
        private string licenseParameters;
        private string licenseFile;
        // Set while the window fills its controls, so their change events write nothing back.
        private bool loading;

        /// <summary>
        /// Raised after a front or back template was opened.
        /// </summary>
        public event EventHandler<TemplateChangedEventArgs> TemplateChanged;
        #endregion

        #region Constructors
        public Form1(string evalMonitorKey, string licenseParameters, string licenseFile)
        {
            this.evalMonitorKey = evalMonitorKey;
            this.licenseParameters = licenseParameters;
            this.licenseFile = licenseFile;
            InitializeComponent();
            // The lists hold the enum values themselves, so the selection handlers can cast
            // SelectedItem straight back. They are filled before bindJob because bindJob selects
            // the job's values in them.
            pageSizeCombo.Items.AddRange(Enum.GetValues(typeof(PageSize)).Cast<object>().ToArray());
            orientationCombo.Items.AddRange(Enum.GetValues(typeof(PageOrientation)).Cast<object>().ToArray());
            // The index order Left, Centre, Right matches the Near, Center, Far mapping used by
            // the stamp handlers.
            alignmentCombo.Items.AddRange(new object[] { "Left", "Centre", "Right" });
            bindJob();
        }
        #endregion

        #region Job
        /// <summary>
        /// Binds every control of the window to the current job.
        /// </summary>
        private void bindJob()
        {
            // Raised for the whole method so the selection events fired by setting SelectedItem
            // below don't copy values back into the job.
            loading = true;
            // Each bind clears the control's earlier binding first. Calling this again after the
            // job is replaced therefore points the controls at the new objects instead of adding a
            // second binding.
            bind(frontFileLabel, "Text", job.frontMasterPage, "fileName");
            bind(backFileLabel, "Text", job.backMasterPage, "fileName");
            bind(duplexCheck, "Checked", job.frontMasterPage, "TreatMultiPageasDuplex");
            bind(bleedTopUpDown, "Value", job.frontMasterPage.Bleed, "Top");
            bind(bleedRightUpDown, "Value", job.frontMasterPage.Bleed, "Right");
            bind(bleedBottomUpDown, "Value", job.frontMasterPage.Bleed, "Bottom");
            bind(bleedLeftUpDown, "Value", job.frontMasterPage.Bleed, "Left");
            bind(widthUpDown, "Value", job.Ticket, "Width");
            bind(heightUpDown, "Value", job.Ticket, "Height");
            bind(gutterUpDown, "Value", job, "gutter");
            bind(startUpDown, "Value", job, "startnumber");
            bind(rangeUpDown, "Value", job, "range");
            bind(collation, "SelectedValue", job, "collation");
            bind(direction, "SelectedValue", job, "leftToRight");
            // Sheet size and orientation are set by hand rather than bound, and their change
            // handlers copy the user's choice back to the job.
            pageSizeCombo.SelectedItem = job.pageSize;
            orientationCombo.SelectedItem = job.orientation;
            loading = false;
            // Called directly rather than through the event, so a new or opened job refreshes the
            // box list, pages grid and stamp list once the bindings exist.
            Form1_TemplateChanged(this, new TemplateChangedEventArgs(job));
        }

        private static void bind(Control control, string property, object source, string member)
        {
            control.DataBindings.Clear();
            // Formatting on and OnPropertyChanged write each edit to the source at once, not when
            // the control loses focus. Form1_TemplateChanged relies on each control having this
            // single binding at index 0.
            control.DataBindings.Add(property, source, member, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        internal void openJob(string path)
        {
            using (StreamReader file = new StreamReader(path))
            {
                // The assignment happens only after Deserialize returns, so a file that fails to
                // read throws and leaves job, jobFile and the bindings as they were.
                job = (engine)new XmlSerializer(typeof(engine)).Deserialize(file);
            }
            jobFile = path;
            bindJob();
        }

        internal void saveJob(string path)
        {
            using (StreamWriter file = new StreamWriter(path))
            {
                new XmlSerializer(typeof(engine)).Serialize(file, job);
            }
            // The path is remembered only after the write finished, so a later Save goes to the
            // same file.
            jobFile = path;
        }

        /// <summary>
        /// Saves to the job's file, asking for one first when it has none. False when the user
        /// cancelled.
        /// </summary>
        private bool save(bool askForFile)
        {
            // Save As passes true and always asks; Save asks only when the job has never had a
            // file. For example, the first Save of a new job shows the dialog, and later Saves
            // write to the chosen path without asking.
            if (askForFile || jobFile == null)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "VeldeVel jobs (*.nsx)|*.nsx";
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                    jobFile = dialog.FileName;
                }
            }
            saveJob(jobFile);
            return true;
        }
        #endregion

        #region Templates
        /// <summary>
        /// Opens a template PDF into the front or back template. A front template sets the ticket
        /// to its page's box; more than one page lets the user choose.
        /// </summary>
        internal void loadTemplate(string fileName, bool isFront)
        {
            // The template is the same object the job holds, so the assignments below change the
            // job directly.
            masterTemplate template = isFront ? job.frontMasterPage : job.backMasterPage;
            List<ImportedPageInPDF> pages = new List<ImportedPageInPDF>();
            // Zero stays the page used when the file has a single page.
            int pageNumber = 0;
            using (PdfDocument doc = PdfReader.Open(fileName, PdfDocumentOpenMode.Import))
            {
                // With several pages the chooser lists the numbers 1 to PageCount. The first
                // chosen page decides which page sizes the ticket and supplies the boxes.
                if (doc.PageCount > 1)
                {
                    using (pagenumberchooser chooser = new pagenumberchooser(Enumerable.Range(1, doc.PageCount).ToArray(), isFront))
                    {
                        chooser.ShowDialog(this);
                        pages = chooser.ReturnedPagesList;
                    }
                    pageNumber = pages[0].PageNumber;
                }
                if (isFront)
                {
                    PdfPage page = doc.Pages[pageNumber];
                    // The ticket takes the trim box where the page has one, else the media box.
                    PdfRectangle box = page.HasTrimBox ? page.TrimBox : page.MediaBox;
                    // The page's shown size; the rotation helper swaps it back for a turned page.
                    bool turned = page.Rotate == 90 || page.Rotate == 270;
                    // Example: a page rotated 90 degrees whose box is 200 wide by 100 high gives a
                    // ticket 100 wide by 200 high.
                    job.Ticket.WidthAsPoints = turned ? box.Height : box.Width;
                    job.Ticket.HeightAsPoints = turned ? box.Width : box.Height;
                }
            }

            // When the helper reports hasChanged, the template uses changedDoc as its file.
            // OriginalFileName keeps the user's file, which numberButton_Click uses to propose the
            // output name.
            rotationHelper helper = new rotationHelper();
            // Only the front sizes the ticket, so a back's swap goes to a spare job.
            helper.HackPageRotation(fileName, isFront ? job : new engine());
            template.HasFileBeenConverted = helper.hasChanged;
            template.OriginalFileName = fileName;
            template.filePath = helper.hasChanged ? helper.changedDoc : fileName;

            template.PageNumber = pageNumber;
            // The chooser's list replaces the template's pages. When no chooser ran, the list is
            // empty and addImportedPage(true) is called. SinglePageImport is then taken from the
            // resulting count.
            template.ImportedPages = pages;
            if (pages.Count == 0)
            {
                template.addImportedPage(true);
            }
            template.SinglePageImport = template.ImportedPages.Count == 1;
            // The boxes are read from the file the template now uses, which may be the changed
            // copy rather than the file opened above.
            using (PdfDocument doc = PdfReader.Open(template.filePath, PdfDocumentOpenMode.Import))
            {
                readBoxes(template, doc.Pages[pageNumber]);
            }
            // Listeners get the whole job, not just the template that changed.
            TemplateChanged?.Invoke(this, new TemplateChangedEventArgs(job));
        }

        /// <summary>
        /// Records the page's boxes, lists the ones it has, and selects its TrimBox where it has
        /// one, else its MediaBox.
        /// </summary>
        private static void readBoxes(masterTemplate template, PdfPage page)
        {
            // The media box is always recorded. The other boxes are null when the page lacks them,
            // and only the boxes present join the selectable list, so the box list offers no
            // missing box.
            template.MediaBox = toBox(page.MediaBox);
            template.CropBox = page.HasCropBox ? toBox(page.CropBox) : null;
            template.BleedBox = page.HasBleedBox ? toBox(page.BleedBox) : null;
            template.TrimBox = page.HasTrimBox ? toBox(page.TrimBox) : null;
            template.ArtBox = page.HasArtBox ? toBox(page.ArtBox) : null;
            template.Rotation = page.Rotate;
            template.selectableBoxesForList = new List<TypeOfBox> { TypeOfBox.MediaBox };
            if (page.HasCropBox) template.selectableBoxesForList.Add(TypeOfBox.CropBox);
            if (page.HasBleedBox) template.selectableBoxesForList.Add(TypeOfBox.BleedBox);
            if (page.HasTrimBox) template.selectableBoxesForList.Add(TypeOfBox.TrimBox);
            if (page.HasArtBox) template.selectableBoxesForList.Add(TypeOfBox.ArtBox);
            template.SelectedBox = new ActiveBox { Box = page.HasTrimBox ? TypeOfBox.TrimBox : TypeOfBox.MediaBox };
        }

        private static BoundingBox toBox(PdfRectangle rect)
        {
            // X and Y take the corner given by X1 and Y1 of the PDF rectangle, in the PDF's
            // points.
            return new BoundingBox { X = rect.X1, Y = rect.Y1, Width = rect.Width, Height = rect.Height };
        }

        private void openTemplate(bool isFront)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "PDF files (*.pdf)|*.pdf";
                // Cancelling the dialog leaves both templates unchanged.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    loadTemplate(dialog.FileName, isFront);
                }
            }
        }

        private void frontTemplateButton_Click(object sender, EventArgs e)
        {
            openTemplate(true);
        }

        private void backTemplateButton_Click(object sender, EventArgs e)
        {
            openTemplate(false);
        }

        /// <summary>
        /// Refreshes what shows the templates: the box list, the pages grid, the ticket size and
        /// the preview.
        /// </summary>
        private void Form1_TemplateChanged(object sender, TemplateChangedEventArgs e)
        {
            // Set so that refilling boxCombo below doesn't write a selection back into the job.
            loading = true;
            masterTemplate front = e.Engine.frontMasterPage;
            boxCombo.Items.Clear();
            boxCombo.Items.AddRange(front.selectableBoxesForList.Cast<object>().ToArray());
            // Only the front template's boxes are listed and edited here; the back's boxes are
            // recorded but get no list.
            boxCombo.SelectedItem = front.SelectedBox.Box;
            // Clearing the data source first makes the grid rebind even when ImportedPages is the
            // same list instance as before.
            pagesGrid.DataSource = null;
            pagesGrid.DataSource = front.ImportedPages;
            foreach (Control control in new Control[] { frontFileLabel, backFileLabel, widthUpDown, heightUpDown })
            {
                // loadTemplate changes the values behind these four controls in the job without
                // going through the controls, so each binding re-reads its source.
                control.DataBindings[0].ReadValue();
            }
            loading = false;
            // The stamp list is rebuilt last, which also refreshes the stamp fields and repaints
            // the preview.
            showStamps();
        }

        private void boxCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The loading check keeps the refill in Form1_TemplateChanged from replacing the
            // selected box; the null check covers a cleared list.
            if (!loading && boxCombo.SelectedItem != null)
            {
                job.frontMasterPage.SelectedBox = new ActiveBox { Box = (TypeOfBox)boxCombo.SelectedItem };
                previewBox.Invalidate();
            }
        }

        private void duplexCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Only repaints the grid; the binding has already stored the duplex setting in the
            // front template.
            pagesGrid.Invalidate();
        }
        #endregion

        #region Sheet and numbering
        private void pageSizeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                job.pageSize = (PageSize)pageSizeCombo.SelectedItem;
            }
        }

        private void orientationCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                job.orientation = (PageOrientation)orientationCombo.SelectedItem;
            }
        }

        private void measure_ValueChanged(object sender, EventArgs e)
        {
            // Shared by the measurement fields. Their bindings store the values, and this handler
            // only repaints the preview to match.
            previewBox.Invalidate();
        }
        #endregion

        #region Stamps
        private ArrayList currentStamps
        {
            // Stamps live in two ArrayLists on the ticket, one per face. The radio buttons choose
            // which list every stamp action below reads and changes.
            get { return backStampsRadio.Checked ? job.Ticket.backarrayofstamps : job.Ticket.arrayofstamps; }
        }

        private stamp selectedStamp
        {
            // Null when nothing is selected or the list is empty.
            get { return stampList.SelectedItem as stamp; }
        }

        /// <summary>
        /// Lists the stamps of the chosen face, keeping the selection at index where it can.
        /// </summary>
        private void showStamps(int index = 0)
        {
            stampList.Items.Clear();
            foreach (stamp st in currentStamps)
            {
                stampList.Items.Add(st);
            }
            stampList.DisplayMember = "DisplayString";
            // Math.Min clamps an index past the end, and with an empty list it gives -1, which
            // clears the selection. Example: with three stamps, index 5 selects the third.
            stampList.SelectedIndex = Math.Min(index, stampList.Items.Count - 1);
            // Called by hand so the fields and preview follow even when setting SelectedIndex
            // raised no change event.
            stampList_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void stampsRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise this on a switch; only the one turning on rebuilds the
            // list, so the rebuild runs once.
            if (((RadioButton)sender).Checked)
            {
                showStamps();
            }
        }

        private void stampList_SelectedIndexChanged(object sender, EventArgs e)
        {
            stamp st = selectedStamp;
            // Setting the fields below raises stampField_ValueChanged. Without this flag it would
            // write the half-filled fields back to the stamp.
            loading = true;
            if (st != null)
            {
                xUpDown.Value = (decimal)st.X;
                yUpDown.Value = (decimal)st.Y;
                rotationUpDown.Value = st.rotation;
                // Maps Near to 0, Far to 2 and any other alignment to 1, the Centre entry.
                alignmentCombo.SelectedIndex = st.format.Alignment == XStringAlignment.Near ? 0 : st.format.Alignment == XStringAlignment.Far ? 2 : 1;
            }
            loading = false;
            previewBox.Invalidate();
        }

        /// <summary>
        /// Writes the stamp fields back to the selected stamp.
        /// </summary>
        private void stampField_ValueChanged(object sender, EventArgs e)
        {
            stamp st = selectedStamp;
            // Skips both the events raised while the fields are being filled and any edit made
            // with no stamp selected.
            if (loading || st == null)
            {
                return;
            }
            st.X = (double)xUpDown.Value;
            st.Y = (double)yUpDown.Value;
            st.rotation = (int)rotationUpDown.Value;
            XStringFormat format = new XStringFormat();
            // A cleared combo has index -1, which Math.Max turns into 0, so the stamp falls back
            // to Near.
            format.Alignment = new[] { XStringAlignment.Near, XStringAlignment.Center, XStringAlignment.Far }[Math.Max(alignmentCombo.SelectedIndex, 0)];
            // A new format is built on each edit. The vertical centring matches the preview, which
            // draws each mark centred on the stamp's Y.
            format.LineAlignment = XLineAlignment.Center;
            st.format = format;
            stampChanged();
        }

        private void stampChanged()
        {
            loading = true;
            // Reassigning the item to itself makes the ListBox redraw its DisplayString. loading
            // is raised in case the reassignment fires the selection handler.
            stampList.Items[stampList.SelectedIndex] = selectedStamp;
            loading = false;
            previewBox.Invalidate();
        }

        private void addStampButton_Click(object sender, EventArgs e)
        {
            stamp st = new stamp();
            // A new stamp starts in the middle of the ticket and is selected, since showStamps
            // gets the index of the last item.
            st.xAsPoints = job.Ticket.WidthAsPoints / 2;
            st.yAsPoints = job.Ticket.HeightAsPoints / 2;
            currentStamps.Add(st);
            showStamps(currentStamps.Count - 1);
        }

        private void removeStampButton_Click(object sender, EventArgs e)
        {
            if (selectedStamp != null)
            {
                int index = stampList.SelectedIndex;
                currentStamps.Remove(selectedStamp);
                // Example: removing the second of three stamps selects the first, and removing the
                // first selects the new first. Removing the only stamp leaves the list empty with
                // nothing selected.
                showStamps(Math.Max(index - 1, 0));
            }
        }

        private void fontButton_Click(object sender, EventArgs e)
        {
            if (selectedStamp != null)
            {
                fontDialog.Font = selectedStamp.font;
                if (fontDialog.ShowDialog(this) == DialogResult.OK)
                {
                    selectedStamp.font = fontDialog.Font;
                    // FontSize keeps whole points, truncated, and the preview uses it to size the
                    // mark; 10.5 points gives 10.
                    selectedStamp.FontSize = (int)fontDialog.Font.SizeInPoints;
                    stampChanged();
                }
            }
        }

        private void colourButton_Click(object sender, EventArgs e)
        {
            if (selectedStamp != null)
            {
                colorDialog.Color = selectedStamp.color;
                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    selectedStamp.color = colorDialog.Color;
                    stampChanged();
                }
            }
        }

        /// <summary>
        /// Draws the ticket with its bleed, and each stamp of the chosen face as a cross-out mark
        /// where its number will stand.
        /// </summary>
        private void previewBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bleedArray bleed = job.frontMasterPage.Bleed;
            double width = job.Ticket.WidthAsPoints;
            double height = job.Ticket.HeightAsPoints;
            // Each bleed value goes through convertUnit before being added to the ticket's point
            // sizes, so outerWidth is the ticket width plus the left and right bleed.
            float left = (float)calcfunctions.convertUnit(bleed.Left);
            float top = (float)calcfunctions.convertUnit(bleed.Top);
            float outerWidth = (float)(width + left + calcfunctions.convertUnit(bleed.Right));
            float outerHeight = (float)(height + top + calcfunctions.convertUnit(bleed.Bottom));
            // A ticket and bleed with no size leave nothing to scale, and returning here avoids
            // dividing by zero.
            if (outerWidth <= 0 || outerHeight <= 0)
            {
                return;
            }
            // The scale fits the bleed area into the panel less a 20 pixel margin on each side,
            // keeping its proportions. Example: a 400 by 300 panel and a 180 by 90 area give
            // min(360/180, 260/90) = 2.
            float scale = Math.Min((previewBox.Width - 40) / outerWidth, (previewBox.Height - 40) / outerHeight);
            // x and y mark the trim corner: the scaled bleed area is centred in the panel, then
            // shifted in by the scaled left and top bleed.
            float x = (previewBox.Width - outerWidth * scale) / 2 + left * scale;
            float y = (previewBox.Height - outerHeight * scale) / 2 + top * scale;

            using (Pen dashed = new Pen(Color.Red) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                g.FillRectangle(Brushes.White, x, y, (float)width * scale, (float)height * scale);
                // Red dashes outline the bleed edge and black outlines the trim edge.
                g.DrawRectangle(dashed, x - left * scale, y - top * scale, outerWidth * scale, outerHeight * scale);
                g.DrawRectangle(Pens.Black, x, y, (float)width * scale, (float)height * scale);
            }
            // The caption names the template of the chosen face, while the rectangles always use
            // the front's bleed.
            masterTemplate template = backStampsRadio.Checked ? job.backMasterPage : job.frontMasterPage;
            g.DrawString(template.fileName + " " + template.SelectedBox, this.Font, Brushes.Gray, x + 2, y + 2);

            foreach (stamp st in currentStamps)
            {
                // The mark's size comes only from the font size: a 10 point stamp at scale 2 gives
                // a mark 48 by 14 pixels.
                float markWidth = st.FontSize * scale * 2.4f;
                float markHeight = st.FontSize * scale * 0.7f;
                XStringAlignment alignment = st.format.Alignment;
                // A Near mark starts at the stamp's point, a Far mark ends there, and any other
                // mark is centred on it.
                float markLeft = alignment == XStringAlignment.Near ? 0 : alignment == XStringAlignment.Far ? -markWidth : -markWidth / 2;
                // Save and Restore stop each stamp's translate and rotate from carrying over to
                // the next stamp.
                System.Drawing.Drawing2D.GraphicsState state = g.Save();
                g.TranslateTransform(x + (float)st.xAsPoints * scale, y + (float)st.yAsPoints * scale);
                g.RotateTransform(st.rotation);
                new stampdraw().drawStamp(g, new RectangleF(markLeft, -markHeight / 2, markWidth, markHeight), new SolidBrush(st.color));
                g.Restore(state);
            }
        }
        #endregion

        #region Numbering
        private void numberButton_Click(object sender, EventArgs e)
        {
            masterTemplate front = job.frontMasterPage;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PDF files (*.pdf)|*.pdf";
                // With a front template open, the dialog proposes a name made from the user's own
                // file rather than a changed copy, in that file's folder.
                if (!String.IsNullOrEmpty(front.filePath))
                {
                    string proposed = tempFileMaker.makeNewFileNameinDirectory(front.HasFileBeenConverted ? front.OriginalFileName : front.filePath, "numbered");
                    dialog.InitialDirectory = Path.GetDirectoryName(proposed);
                    dialog.FileName = Path.GetFileName(proposed);
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    runNumbering(dialog.FileName);
                }
            }
        }

        internal void runNumbering(string pdfFile)
        {
            // The output path is stored on the job for doNumbering. The button stays off until the
            // worker completes, so no second run can start while one is busy.
            job.PDFfilename = pdfFile;
            numberButton.Enabled = false;
            progressBar.Value = 0;
            statusLabel.Text = "Numbering...";
            numberingWorker.RunWorkerAsync();
        }

        private void numberingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker's thread, so nothing here touches the window's controls; the
            // worker itself is handed to doNumbering.
            job.doNumbering(numberingWorker, true);
        }

        private void numberingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        private void numberingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            numberButton.Enabled = true;
            // An exception thrown in DoWork arrives here as e.Error, on the window's thread, where
            // it can be shown.
            if (e.Error != null)
            {
                statusLabel.Text = "Numbering failed.";
                MessageBox.Show(this, e.Error.Message, "Numbering failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                statusLabel.Text = "Written " + job.PDFfilename;
            }
        }
        #endregion

        #region Menus
        private void newMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh job with no file, so the next Save asks for a name.
            job = new engine();
            jobFile = null;
            bindJob();
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "VeldeVel jobs (*.nsx)|*.nsx";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    openJob(dialog.FileName);
                }
            }
        }

        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            save(false);
        }

        private void saveAsMenuItem_Click(object sender, EventArgs e)
        {
            save(true);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void downloadMenuItem_Click(object sender, EventArgs e)
        {
            using (downloadForm download = new downloadForm())
            {
                download.ShowDialog(this);
            }
        }

        private void buyMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The evaluation monitor and license are only built once the user asks to buy.
                store.redirectToStore(new EvaluationMonitor(evalMonitorKey), new EncryptedLicenseProvider().GetLicense(licenseParameters, licenseFile));
            }
            catch (Win32Exception ex)
            {
                // No program on this system opens web addresses.
                MessageBox.Show(this, ex.Message, "Buy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks whether to save the job, unless a quit without saving was asked for.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When isClosing.quitWithoutSaving is set, the window closes without asking.
            if (isClosing.quitWithoutSaving)
            {
                return;
            }
            switch (MessageBox.Show(this, "Save the job before closing?", "VeldeVel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    // Yes keeps the window open if the save dialog is cancelled. No matches no
                    // case, so the window closes without saving.
                    e.Cancel = !save(false);
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
        #endregion
    }
}
