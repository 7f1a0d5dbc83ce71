namespace VeldeVel
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.sectionsPanel = new System.Windows.Forms.Panel();
            this.runPanel = new System.Windows.Forms.Panel();
            this.previewBox = new System.Windows.Forms.PictureBox();
            this.stampsSection = new VeldeVel.collapseControl();
            this.numberingSection = new VeldeVel.collapseControl();
            this.sheetSection = new VeldeVel.collapseControl();
            this.templateSection = new VeldeVel.collapseControl();
            this.frontTemplateButton = new System.Windows.Forms.Button();
            this.frontFileLabel = new System.Windows.Forms.Label();
            this.backTemplateButton = new System.Windows.Forms.Button();
            this.backFileLabel = new System.Windows.Forms.Label();
            this.pagesGrid = new System.Windows.Forms.DataGridView();
            this.duplexCheck = new System.Windows.Forms.CheckBox();
            this.boxLabel = new System.Windows.Forms.Label();
            this.boxCombo = new System.Windows.Forms.ComboBox();
            this.bleedLabel = new System.Windows.Forms.Label();
            this.bleedTopUpDown = new System.Windows.Forms.NumericUpDown();
            this.bleedRightUpDown = new System.Windows.Forms.NumericUpDown();
            this.bleedBottomUpDown = new System.Windows.Forms.NumericUpDown();
            this.bleedLeftUpDown = new System.Windows.Forms.NumericUpDown();
            this.bleedUnit = new VeldeVel.unitLabel();
            this.pageSizeLabel = new System.Windows.Forms.Label();
            this.pageSizeCombo = new System.Windows.Forms.ComboBox();
            this.orientationCombo = new System.Windows.Forms.ComboBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.widthUpDown = new System.Windows.Forms.NumericUpDown();
            this.widthUnit = new VeldeVel.unitLabel();
            this.heightLabel = new System.Windows.Forms.Label();
            this.heightUpDown = new System.Windows.Forms.NumericUpDown();
            this.heightUnit = new VeldeVel.unitLabel();
            this.gutterLabel = new System.Windows.Forms.Label();
            this.gutterUpDown = new System.Windows.Forms.NumericUpDown();
            this.gutterUnit = new VeldeVel.unitLabel();
            this.startLabel = new System.Windows.Forms.Label();
            this.startUpDown = new System.Windows.Forms.NumericUpDown();
            this.rangeLabel = new System.Windows.Forms.Label();
            this.rangeUpDown = new System.Windows.Forms.NumericUpDown();
            this.collation = new VeldeVel.collationGroup();
            this.direction = new VeldeVel.directionGroup();
            this.frontStampsRadio = new System.Windows.Forms.RadioButton();
            this.backStampsRadio = new System.Windows.Forms.RadioButton();
            this.stampList = new System.Windows.Forms.ListBox();
            this.addStampButton = new System.Windows.Forms.Button();
            this.removeStampButton = new System.Windows.Forms.Button();
            this.xLabel = new System.Windows.Forms.Label();
            this.xUpDown = new System.Windows.Forms.NumericUpDown();
            this.xUnit = new VeldeVel.unitLabel();
            this.yLabel = new System.Windows.Forms.Label();
            this.yUpDown = new System.Windows.Forms.NumericUpDown();
            this.yUnit = new VeldeVel.unitLabel();
            this.rotationLabel = new System.Windows.Forms.Label();
            this.rotationUpDown = new System.Windows.Forms.NumericUpDown();
            this.alignmentCombo = new System.Windows.Forms.ComboBox();
            this.fontButton = new System.Windows.Forms.Button();
            this.colourButton = new System.Windows.Forms.Button();
            this.numberButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.reversoColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numberingWorker = new System.ComponentModel.BackgroundWorker();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.sectionsPanel.SuspendLayout();
            this.runPanel.SuspendLayout();
            this.stampsSection.SuspendLayout();
            this.numberingSection.SuspendLayout();
            this.sheetSection.SuspendLayout();
            this.templateSection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bleedTopUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bleedRightUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bleedBottomUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bleedLeftUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gutterUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(900, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.exitMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // 
            // newMenuItem
            // 
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.Text = "&New";
            this.newMenuItem.Click += new System.EventHandler(this.newMenuItem_Click);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Text = "&Open...";
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Text = "&Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Text = "Save &As...";
            this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadMenuItem,
            this.buyMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "&Help";
            // 
            // downloadMenuItem
            // 
            this.downloadMenuItem.Name = "downloadMenuItem";
            this.downloadMenuItem.Text = "&Download latest version...";
            this.downloadMenuItem.Click += new System.EventHandler(this.downloadMenuItem_Click);
            // 
            // buyMenuItem
            // 
            this.buyMenuItem.Name = "buyMenuItem";
            this.buyMenuItem.Text = "&Buy...";
            this.buyMenuItem.Click += new System.EventHandler(this.buyMenuItem_Click);
            // 
            // sectionsPanel
            // 
            this.sectionsPanel.AutoScroll = true;
            this.sectionsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.sectionsPanel.Location = new System.Drawing.Point(0, 24);
            this.sectionsPanel.Name = "sectionsPanel";
            this.sectionsPanel.Size = new System.Drawing.Size(420, 756);
            this.sectionsPanel.TabIndex = 1;
            this.sectionsPanel.Controls.Add(this.stampsSection);
            this.sectionsPanel.Controls.Add(this.numberingSection);
            this.sectionsPanel.Controls.Add(this.sheetSection);
            this.sectionsPanel.Controls.Add(this.templateSection);
            // 
            // runPanel
            // 
            this.runPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.runPanel.Location = new System.Drawing.Point(420, 740);
            this.runPanel.Name = "runPanel";
            this.runPanel.Size = new System.Drawing.Size(480, 40);
            this.runPanel.TabIndex = 3;
            this.runPanel.Controls.Add(this.numberButton);
            this.runPanel.Controls.Add(this.progressBar);
            this.runPanel.Controls.Add(this.statusLabel);
            // 
            // previewBox
            // 
            this.previewBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.previewBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewBox.Location = new System.Drawing.Point(420, 24);
            this.previewBox.Name = "previewBox";
            this.previewBox.Size = new System.Drawing.Size(480, 716);
            this.previewBox.TabIndex = 2;
            this.previewBox.TabStop = false;
            this.previewBox.Paint += new System.Windows.Forms.PaintEventHandler(this.previewBox_Paint);
            // 
            // stampsSection
            // 
            this.stampsSection.Dock = System.Windows.Forms.DockStyle.Top;
            this.stampsSection.HeaderText = "Stamps";
            this.stampsSection.Name = "stampsSection";
            this.stampsSection.OpenHeight = 240;
            this.stampsSection.Size = new System.Drawing.Size(400, 240);
            this.stampsSection.TabIndex = 0;
            this.stampsSection.Controls.Add(this.frontStampsRadio);
            this.stampsSection.Controls.Add(this.backStampsRadio);
            this.stampsSection.Controls.Add(this.stampList);
            this.stampsSection.Controls.Add(this.addStampButton);
            this.stampsSection.Controls.Add(this.removeStampButton);
            this.stampsSection.Controls.Add(this.xLabel);
            this.stampsSection.Controls.Add(this.xUpDown);
            this.stampsSection.Controls.Add(this.xUnit);
            this.stampsSection.Controls.Add(this.yLabel);
            this.stampsSection.Controls.Add(this.yUpDown);
            this.stampsSection.Controls.Add(this.yUnit);
            this.stampsSection.Controls.Add(this.rotationLabel);
            this.stampsSection.Controls.Add(this.rotationUpDown);
            this.stampsSection.Controls.Add(this.alignmentCombo);
            this.stampsSection.Controls.Add(this.fontButton);
            this.stampsSection.Controls.Add(this.colourButton);
            // 
            // numberingSection
            // 
            this.numberingSection.Dock = System.Windows.Forms.DockStyle.Top;
            this.numberingSection.HeaderText = "Numbering";
            this.numberingSection.Name = "numberingSection";
            this.numberingSection.OpenHeight = 140;
            this.numberingSection.Size = new System.Drawing.Size(400, 140);
            this.numberingSection.TabIndex = 1;
            this.numberingSection.Controls.Add(this.startLabel);
            this.numberingSection.Controls.Add(this.startUpDown);
            this.numberingSection.Controls.Add(this.rangeLabel);
            this.numberingSection.Controls.Add(this.rangeUpDown);
            this.numberingSection.Controls.Add(this.collation);
            this.numberingSection.Controls.Add(this.direction);
            // 
            // sheetSection
            // 
            this.sheetSection.Dock = System.Windows.Forms.DockStyle.Top;
            this.sheetSection.HeaderText = "Sheet and ticket";
            this.sheetSection.Name = "sheetSection";
            this.sheetSection.OpenHeight = 120;
            this.sheetSection.Size = new System.Drawing.Size(400, 120);
            this.sheetSection.TabIndex = 2;
            this.sheetSection.Controls.Add(this.pageSizeLabel);
            this.sheetSection.Controls.Add(this.pageSizeCombo);
            this.sheetSection.Controls.Add(this.orientationCombo);
            this.sheetSection.Controls.Add(this.widthLabel);
            this.sheetSection.Controls.Add(this.widthUpDown);
            this.sheetSection.Controls.Add(this.widthUnit);
            this.sheetSection.Controls.Add(this.heightLabel);
            this.sheetSection.Controls.Add(this.heightUpDown);
            this.sheetSection.Controls.Add(this.heightUnit);
            this.sheetSection.Controls.Add(this.gutterLabel);
            this.sheetSection.Controls.Add(this.gutterUpDown);
            this.sheetSection.Controls.Add(this.gutterUnit);
            // 
            // templateSection
            // 
            this.templateSection.Dock = System.Windows.Forms.DockStyle.Top;
            this.templateSection.HeaderText = "Template";
            this.templateSection.Name = "templateSection";
            this.templateSection.OpenHeight = 240;
            this.templateSection.Size = new System.Drawing.Size(400, 240);
            this.templateSection.TabIndex = 3;
            this.templateSection.Controls.Add(this.frontTemplateButton);
            this.templateSection.Controls.Add(this.frontFileLabel);
            this.templateSection.Controls.Add(this.backTemplateButton);
            this.templateSection.Controls.Add(this.backFileLabel);
            this.templateSection.Controls.Add(this.pagesGrid);
            this.templateSection.Controls.Add(this.duplexCheck);
            this.templateSection.Controls.Add(this.boxLabel);
            this.templateSection.Controls.Add(this.boxCombo);
            this.templateSection.Controls.Add(this.bleedLabel);
            this.templateSection.Controls.Add(this.bleedTopUpDown);
            this.templateSection.Controls.Add(this.bleedRightUpDown);
            this.templateSection.Controls.Add(this.bleedBottomUpDown);
            this.templateSection.Controls.Add(this.bleedLeftUpDown);
            this.templateSection.Controls.Add(this.bleedUnit);
            // 
            // frontTemplateButton
            // 
            this.frontTemplateButton.Location = new System.Drawing.Point(10, 28);
            this.frontTemplateButton.Name = "frontTemplateButton";
            this.frontTemplateButton.Size = new System.Drawing.Size(120, 23);
            this.frontTemplateButton.TabIndex = 4;
            this.frontTemplateButton.Text = "Front template...";
            this.frontTemplateButton.UseVisualStyleBackColor = true;
            this.frontTemplateButton.Click += new System.EventHandler(this.frontTemplateButton_Click);
            // 
            // frontFileLabel
            // 
            this.frontFileLabel.AutoEllipsis = true;
            this.frontFileLabel.Location = new System.Drawing.Point(140, 31);
            this.frontFileLabel.Name = "frontFileLabel";
            this.frontFileLabel.Size = new System.Drawing.Size(250, 17);
            this.frontFileLabel.TabIndex = 5;
            this.frontFileLabel.Text = "";
            // 
            // backTemplateButton
            // 
            this.backTemplateButton.Location = new System.Drawing.Point(10, 56);
            this.backTemplateButton.Name = "backTemplateButton";
            this.backTemplateButton.Size = new System.Drawing.Size(120, 23);
            this.backTemplateButton.TabIndex = 6;
            this.backTemplateButton.Text = "Back template...";
            this.backTemplateButton.UseVisualStyleBackColor = true;
            this.backTemplateButton.Click += new System.EventHandler(this.backTemplateButton_Click);
            // 
            // backFileLabel
            // 
            this.backFileLabel.AutoEllipsis = true;
            this.backFileLabel.Location = new System.Drawing.Point(140, 59);
            this.backFileLabel.Name = "backFileLabel";
            this.backFileLabel.Size = new System.Drawing.Size(250, 17);
            this.backFileLabel.TabIndex = 7;
            this.backFileLabel.Text = "";
            // 
            // pagesGrid
            // 
            this.pagesGrid.AllowUserToAddRows = false;
            this.pagesGrid.AllowUserToDeleteRows = false;
            this.pagesGrid.AutoGenerateColumns = false;
            this.pagesGrid.Location = new System.Drawing.Point(10, 86);
            this.pagesGrid.Name = "pagesGrid";
            this.pagesGrid.RowHeadersVisible = false;
            this.pagesGrid.Size = new System.Drawing.Size(380, 90);
            this.pagesGrid.TabIndex = 8;
            this.pagesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pageColumn,
            this.numberedColumn,
            this.reversoColumn});
            // 
            // pageColumn
            // 
            this.pageColumn.DataPropertyName = "PageNumberForDisplay";
            this.pageColumn.HeaderText = "Page";
            this.pageColumn.Name = "pageColumn";
            this.pageColumn.ReadOnly = true;
            // 
            // numberedColumn
            // 
            this.numberedColumn.DataPropertyName = "IsNumbered";
            this.numberedColumn.HeaderText = "Numbered";
            this.numberedColumn.Name = "numberedColumn";
            // 
            // reversoColumn
            // 
            this.reversoColumn.DataPropertyName = "IsReverso";
            this.reversoColumn.HeaderText = "Reverso";
            this.reversoColumn.Name = "reversoColumn";
            // 
            // duplexCheck
            // 
            this.duplexCheck.AutoSize = true;
            this.duplexCheck.Location = new System.Drawing.Point(10, 184);
            this.duplexCheck.Name = "duplexCheck";
            this.duplexCheck.Size = new System.Drawing.Size(180, 17);
            this.duplexCheck.TabIndex = 9;
            this.duplexCheck.Text = "Treat multi-page as duplex";
            this.duplexCheck.UseVisualStyleBackColor = true;
            this.duplexCheck.CheckedChanged += new System.EventHandler(this.duplexCheck_CheckedChanged);
            // 
            // boxLabel
            // 
            this.boxLabel.AutoSize = true;
            this.boxLabel.Location = new System.Drawing.Point(215, 184);
            this.boxLabel.Name = "boxLabel";
            this.boxLabel.Size = new System.Drawing.Size(60, 13);
            this.boxLabel.TabIndex = 10;
            this.boxLabel.Text = "Box";
            // 
            // boxCombo
            // 
            this.boxCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.boxCombo.FormattingEnabled = true;
            this.boxCombo.Location = new System.Drawing.Point(250, 180);
            this.boxCombo.Name = "boxCombo";
            this.boxCombo.Size = new System.Drawing.Size(140, 21);
            this.boxCombo.TabIndex = 11;
            this.boxCombo.SelectedIndexChanged += new System.EventHandler(this.boxCombo_SelectedIndexChanged);
            // 
            // bleedLabel
            // 
            this.bleedLabel.AutoSize = true;
            this.bleedLabel.Location = new System.Drawing.Point(10, 216);
            this.bleedLabel.Name = "bleedLabel";
            this.bleedLabel.Size = new System.Drawing.Size(60, 13);
            this.bleedLabel.TabIndex = 12;
            this.bleedLabel.Text = "Bleed";
            // 
            // bleedTopUpDown
            // 
            this.bleedTopUpDown.DecimalPlaces = 2;
            this.bleedTopUpDown.Location = new System.Drawing.Point(60, 212);
            this.bleedTopUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.bleedTopUpDown.Name = "bleedTopUpDown";
            this.bleedTopUpDown.Size = new System.Drawing.Size(60, 20);
            this.bleedTopUpDown.TabIndex = 13;
            this.bleedTopUpDown.ValueChanged += new System.EventHandler(this.measure_ValueChanged);
            // 
            // bleedRightUpDown
            // 
            this.bleedRightUpDown.DecimalPlaces = 2;
            this.bleedRightUpDown.Location = new System.Drawing.Point(130, 212);
            this.bleedRightUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.bleedRightUpDown.Name = "bleedRightUpDown";
            this.bleedRightUpDown.Size = new System.Drawing.Size(60, 20);
            this.bleedRightUpDown.TabIndex = 14;
            this.bleedRightUpDown.ValueChanged += new System.EventHandler(this.measure_ValueChanged);
            // 
            // bleedBottomUpDown
            // 
            this.bleedBottomUpDown.DecimalPlaces = 2;
            this.bleedBottomUpDown.Location = new System.Drawing.Point(200, 212);
            this.bleedBottomUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.bleedBottomUpDown.Name = "bleedBottomUpDown";
            this.bleedBottomUpDown.Size = new System.Drawing.Size(60, 20);
            this.bleedBottomUpDown.TabIndex = 15;
            this.bleedBottomUpDown.ValueChanged += new System.EventHandler(this.measure_ValueChanged);
            // 
            // bleedLeftUpDown
            // 
            this.bleedLeftUpDown.DecimalPlaces = 2;
            this.bleedLeftUpDown.Location = new System.Drawing.Point(270, 212);
            this.bleedLeftUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.bleedLeftUpDown.Name = "bleedLeftUpDown";
            this.bleedLeftUpDown.Size = new System.Drawing.Size(60, 20);
            this.bleedLeftUpDown.TabIndex = 16;
            this.bleedLeftUpDown.ValueChanged += new System.EventHandler(this.measure_ValueChanged);
            // 
            // bleedUnit
            // 
            this.bleedUnit.AutoSize = true;
            this.bleedUnit.Location = new System.Drawing.Point(340, 216);
            this.bleedUnit.Name = "bleedUnit";
            this.bleedUnit.Size = new System.Drawing.Size(23, 13);
            this.bleedUnit.TabIndex = 17;
            this.bleedUnit.Text = "mm";
            // 
            // pageSizeLabel
            // 
            this.pageSizeLabel.AutoSize = true;
            this.pageSizeLabel.Location = new System.Drawing.Point(10, 32);
            this.pageSizeLabel.Name = "pageSizeLabel";
            this.pageSizeLabel.Size = new System.Drawing.Size(60, 13);
            this.pageSizeLabel.TabIndex = 18;
            this.pageSizeLabel.Text = "Sheet";
            // 
            // pageSizeCombo
            // 
            this.pageSizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pageSizeCombo.FormattingEnabled = true;
            this.pageSizeCombo.Location = new System.Drawing.Point(100, 28);
            this.pageSizeCombo.Name = "pageSizeCombo";
            this.pageSizeCombo.Size = new System.Drawing.Size(100, 21);
            this.pageSizeCombo.TabIndex = 19;
            this.pageSizeCombo.SelectedIndexChanged += new System.EventHandler(this.pageSizeCombo_SelectedIndexChanged);
            // 
            // orientationCombo
            // 
            this.orientationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orientationCombo.FormattingEnabled = true;
            this.orientationCombo.Location = new System.Drawing.Point(210, 28);
            this.orientationCombo.Name = "orientationCombo";
            this.orientationCombo.Size = new System.Drawing.Size(100, 21);
            this.orientationCombo.TabIndex = 20;
            this.orientationCombo.SelectedIndexChanged += new System.EventHandler(this.orientationCombo_SelectedIndexChanged);
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(10, 62);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(60, 13);
            this.widthLabel.TabIndex = 21;
            this.widthLabel.Text = "Ticket width";
            // 
            // widthUpDown
            // 
            this.widthUpDown.DecimalPlaces = 2;
            this.widthUpDown.Location = new System.Drawing.Point(100, 58);
            this.widthUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.widthUpDown.Name = "widthUpDown";
            this.widthUpDown.Size = new System.Drawing.Size(70, 20);
            this.widthUpDown.TabIndex = 22;
            this.widthUpDown.ValueChanged += new System.EventHandler(this.measure_ValueChanged);
            // 
            // widthUnit
            // 
            this.widthUnit.AutoSize = true;
            this.widthUnit.Location = new System.Drawing.Point(172, 62);
            this.widthUnit.Name = "widthUnit";
            this.widthUnit.Size = new System.Drawing.Size(23, 13);
            this.widthUnit.TabIndex = 23;
            this.widthUnit.Text = "mm";
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(210, 62);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(60, 13);
            this.heightLabel.TabIndex = 24;
            this.heightLabel.Text = "Height";
            // 
            // heightUpDown
            // 
            this.heightUpDown.DecimalPlaces = 2;
            this.heightUpDown.Location = new System.Drawing.Point(260, 58);
            this.heightUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.heightUpDown.Name = "heightUpDown";
            this.heightUpDown.Size = new System.Drawing.Size(70, 20);
            this.heightUpDown.TabIndex = 25;
            this.heightUpDown.ValueChanged += new System.EventHandler(this.measure_ValueChanged);
            // 
            // heightUnit
            // 
            this.heightUnit.AutoSize = true;
            this.heightUnit.Location = new System.Drawing.Point(332, 62);
            this.heightUnit.Name = "heightUnit";
            this.heightUnit.Size = new System.Drawing.Size(23, 13);
            this.heightUnit.TabIndex = 26;
            this.heightUnit.Text = "mm";
            // 
            // gutterLabel
            // 
            this.gutterLabel.AutoSize = true;
            this.gutterLabel.Location = new System.Drawing.Point(10, 92);
            this.gutterLabel.Name = "gutterLabel";
            this.gutterLabel.Size = new System.Drawing.Size(60, 13);
            this.gutterLabel.TabIndex = 27;
            this.gutterLabel.Text = "Gutter";
            // 
            // gutterUpDown
            // 
            this.gutterUpDown.DecimalPlaces = 2;
            this.gutterUpDown.Location = new System.Drawing.Point(100, 88);
            this.gutterUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.gutterUpDown.Name = "gutterUpDown";
            this.gutterUpDown.Size = new System.Drawing.Size(70, 20);
            this.gutterUpDown.TabIndex = 28;
            this.gutterUpDown.ValueChanged += new System.EventHandler(this.measure_ValueChanged);
            // 
            // gutterUnit
            // 
            this.gutterUnit.AutoSize = true;
            this.gutterUnit.Location = new System.Drawing.Point(172, 92);
            this.gutterUnit.Name = "gutterUnit";
            this.gutterUnit.Size = new System.Drawing.Size(23, 13);
            this.gutterUnit.TabIndex = 29;
            this.gutterUnit.Text = "mm";
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new System.Drawing.Point(10, 32);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(60, 13);
            this.startLabel.TabIndex = 30;
            this.startLabel.Text = "Start number";
            // 
            // startUpDown
            // 
            this.startUpDown.Location = new System.Drawing.Point(100, 28);
            this.startUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0});
            this.startUpDown.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648});
            this.startUpDown.Name = "startUpDown";
            this.startUpDown.Size = new System.Drawing.Size(90, 20);
            this.startUpDown.TabIndex = 31;
            this.startUpDown.ValueChanged += new System.EventHandler(this.measure_ValueChanged);
            // 
            // rangeLabel
            // 
            this.rangeLabel.AutoSize = true;
            this.rangeLabel.Location = new System.Drawing.Point(210, 32);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(60, 13);
            this.rangeLabel.TabIndex = 32;
            this.rangeLabel.Text = "Range";
            // 
            // rangeUpDown
            // 
            this.rangeUpDown.Location = new System.Drawing.Point(260, 28);
            this.rangeUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0});
            this.rangeUpDown.Name = "rangeUpDown";
            this.rangeUpDown.Size = new System.Drawing.Size(90, 20);
            this.rangeUpDown.TabIndex = 33;
            this.rangeUpDown.ValueChanged += new System.EventHandler(this.measure_ValueChanged);
            // 
            // collation
            // 
            this.collation.Location = new System.Drawing.Point(10, 56);
            this.collation.Name = "collation";
            this.collation.Size = new System.Drawing.Size(140, 72);
            this.collation.TabIndex = 34;
            // 
            // direction
            // 
            this.direction.Location = new System.Drawing.Point(210, 56);
            this.direction.Name = "direction";
            this.direction.Size = new System.Drawing.Size(140, 50);
            this.direction.TabIndex = 35;
            // 
            // frontStampsRadio
            // 
            this.frontStampsRadio.AutoSize = true;
            this.frontStampsRadio.Checked = true;
            this.frontStampsRadio.Location = new System.Drawing.Point(10, 28);
            this.frontStampsRadio.Name = "frontStampsRadio";
            this.frontStampsRadio.Size = new System.Drawing.Size(60, 17);
            this.frontStampsRadio.TabIndex = 36;
            this.frontStampsRadio.TabStop = true;
            this.frontStampsRadio.Text = "Front";
            this.frontStampsRadio.UseVisualStyleBackColor = true;
            this.frontStampsRadio.CheckedChanged += new System.EventHandler(this.stampsRadio_CheckedChanged);
            // 
            // backStampsRadio
            // 
            this.backStampsRadio.AutoSize = true;
            this.backStampsRadio.Location = new System.Drawing.Point(80, 28);
            this.backStampsRadio.Name = "backStampsRadio";
            this.backStampsRadio.Size = new System.Drawing.Size(60, 17);
            this.backStampsRadio.TabIndex = 37;
            this.backStampsRadio.Text = "Back";
            this.backStampsRadio.UseVisualStyleBackColor = true;
            this.backStampsRadio.CheckedChanged += new System.EventHandler(this.stampsRadio_CheckedChanged);
            // 
            // stampList
            // 
            this.stampList.FormattingEnabled = true;
            this.stampList.Location = new System.Drawing.Point(10, 50);
            this.stampList.Name = "stampList";
            this.stampList.Size = new System.Drawing.Size(290, 82);
            this.stampList.TabIndex = 38;
            this.stampList.SelectedIndexChanged += new System.EventHandler(this.stampList_SelectedIndexChanged);
            // 
            // addStampButton
            // 
            this.addStampButton.Location = new System.Drawing.Point(310, 50);
            this.addStampButton.Name = "addStampButton";
            this.addStampButton.Size = new System.Drawing.Size(80, 23);
            this.addStampButton.TabIndex = 39;
            this.addStampButton.Text = "Add";
            this.addStampButton.UseVisualStyleBackColor = true;
            this.addStampButton.Click += new System.EventHandler(this.addStampButton_Click);
            // 
            // removeStampButton
            // 
            this.removeStampButton.Location = new System.Drawing.Point(310, 78);
            this.removeStampButton.Name = "removeStampButton";
            this.removeStampButton.Size = new System.Drawing.Size(80, 23);
            this.removeStampButton.TabIndex = 40;
            this.removeStampButton.Text = "Remove";
            this.removeStampButton.UseVisualStyleBackColor = true;
            this.removeStampButton.Click += new System.EventHandler(this.removeStampButton_Click);
            // 
            // xLabel
            // 
            this.xLabel.AutoSize = true;
            this.xLabel.Location = new System.Drawing.Point(10, 144);
            this.xLabel.Name = "xLabel";
            this.xLabel.Size = new System.Drawing.Size(60, 13);
            this.xLabel.TabIndex = 41;
            this.xLabel.Text = "X";
            // 
            // xUpDown
            // 
            this.xUpDown.DecimalPlaces = 2;
            this.xUpDown.Location = new System.Drawing.Point(30, 140);
            this.xUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.xUpDown.Name = "xUpDown";
            this.xUpDown.Size = new System.Drawing.Size(70, 20);
            this.xUpDown.TabIndex = 42;
            this.xUpDown.ValueChanged += new System.EventHandler(this.stampField_ValueChanged);
            // 
            // xUnit
            // 
            this.xUnit.AutoSize = true;
            this.xUnit.Location = new System.Drawing.Point(102, 144);
            this.xUnit.Name = "xUnit";
            this.xUnit.Size = new System.Drawing.Size(23, 13);
            this.xUnit.TabIndex = 43;
            this.xUnit.Text = "mm";
            // 
            // yLabel
            // 
            this.yLabel.AutoSize = true;
            this.yLabel.Location = new System.Drawing.Point(140, 144);
            this.yLabel.Name = "yLabel";
            this.yLabel.Size = new System.Drawing.Size(60, 13);
            this.yLabel.TabIndex = 44;
            this.yLabel.Text = "Y";
            // 
            // yUpDown
            // 
            this.yUpDown.DecimalPlaces = 2;
            this.yUpDown.Location = new System.Drawing.Point(160, 140);
            this.yUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.yUpDown.Name = "yUpDown";
            this.yUpDown.Size = new System.Drawing.Size(70, 20);
            this.yUpDown.TabIndex = 45;
            this.yUpDown.ValueChanged += new System.EventHandler(this.stampField_ValueChanged);
            // 
            // yUnit
            // 
            this.yUnit.AutoSize = true;
            this.yUnit.Location = new System.Drawing.Point(232, 144);
            this.yUnit.Name = "yUnit";
            this.yUnit.Size = new System.Drawing.Size(23, 13);
            this.yUnit.TabIndex = 46;
            this.yUnit.Text = "mm";
            // 
            // rotationLabel
            // 
            this.rotationLabel.AutoSize = true;
            this.rotationLabel.Location = new System.Drawing.Point(10, 174);
            this.rotationLabel.Name = "rotationLabel";
            this.rotationLabel.Size = new System.Drawing.Size(60, 13);
            this.rotationLabel.TabIndex = 47;
            this.rotationLabel.Text = "Rotation";
            // 
            // rotationUpDown
            // 
            this.rotationUpDown.Location = new System.Drawing.Point(70, 170);
            this.rotationUpDown.Maximum = new decimal(new int[] { 360, 0, 0, 0});
            this.rotationUpDown.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648});
            this.rotationUpDown.Name = "rotationUpDown";
            this.rotationUpDown.Size = new System.Drawing.Size(60, 20);
            this.rotationUpDown.TabIndex = 48;
            this.rotationUpDown.ValueChanged += new System.EventHandler(this.stampField_ValueChanged);
            // 
            // alignmentCombo
            // 
            this.alignmentCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alignmentCombo.FormattingEnabled = true;
            this.alignmentCombo.Location = new System.Drawing.Point(140, 170);
            this.alignmentCombo.Name = "alignmentCombo";
            this.alignmentCombo.Size = new System.Drawing.Size(100, 21);
            this.alignmentCombo.TabIndex = 49;
            this.alignmentCombo.SelectedIndexChanged += new System.EventHandler(this.stampField_ValueChanged);
            // 
            // fontButton
            // 
            this.fontButton.Location = new System.Drawing.Point(10, 200);
            this.fontButton.Name = "fontButton";
            this.fontButton.Size = new System.Drawing.Size(80, 23);
            this.fontButton.TabIndex = 50;
            this.fontButton.Text = "Font...";
            this.fontButton.UseVisualStyleBackColor = true;
            this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
            // 
            // colourButton
            // 
            this.colourButton.Location = new System.Drawing.Point(100, 200);
            this.colourButton.Name = "colourButton";
            this.colourButton.Size = new System.Drawing.Size(80, 23);
            this.colourButton.TabIndex = 51;
            this.colourButton.Text = "Colour...";
            this.colourButton.UseVisualStyleBackColor = true;
            this.colourButton.Click += new System.EventHandler(this.colourButton_Click);
            // 
            // numberButton
            // 
            this.numberButton.Location = new System.Drawing.Point(10, 8);
            this.numberButton.Name = "numberButton";
            this.numberButton.Size = new System.Drawing.Size(90, 23);
            this.numberButton.TabIndex = 52;
            this.numberButton.Text = "Number...";
            this.numberButton.UseVisualStyleBackColor = true;
            this.numberButton.Click += new System.EventHandler(this.numberButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(110, 8);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(150, 23);
            this.progressBar.TabIndex = 53;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoEllipsis = true;
            this.statusLabel.Location = new System.Drawing.Point(270, 11);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(200, 17);
            this.statusLabel.TabIndex = 54;
            this.statusLabel.Text = "";
            // 
            // numberingWorker
            // 
            this.numberingWorker.WorkerReportsProgress = true;
            this.numberingWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.numberingWorker_DoWork);
            this.numberingWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.numberingWorker_ProgressChanged);
            this.numberingWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.numberingWorker_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 780);
            this.Controls.Add(this.previewBox);
            this.Controls.Add(this.runPanel);
            this.Controls.Add(this.sectionsPanel);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Form1";
            this.Text = "VeldeVel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.TemplateChanged += new System.EventHandler<VeldeVel.TemplateChangedEventArgs>(this.Form1_TemplateChanged);
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bleedTopUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bleedRightUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bleedBottomUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bleedLeftUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gutterUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationUpDown)).EndInit();
            this.templateSection.ResumeLayout(false);
            this.templateSection.PerformLayout();
            this.sheetSection.ResumeLayout(false);
            this.sheetSection.PerformLayout();
            this.numberingSection.ResumeLayout(false);
            this.numberingSection.PerformLayout();
            this.stampsSection.ResumeLayout(false);
            this.stampsSection.PerformLayout();
            this.runPanel.ResumeLayout(false);
            this.runPanel.PerformLayout();
            this.sectionsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.Panel sectionsPanel;
        private System.Windows.Forms.Panel runPanel;
        private System.Windows.Forms.PictureBox previewBox;
        private VeldeVel.collapseControl stampsSection;
        private VeldeVel.collapseControl numberingSection;
        private VeldeVel.collapseControl sheetSection;
        private VeldeVel.collapseControl templateSection;
        private System.Windows.Forms.Button frontTemplateButton;
        private System.Windows.Forms.Label frontFileLabel;
        private System.Windows.Forms.Button backTemplateButton;
        private System.Windows.Forms.Label backFileLabel;
        private System.Windows.Forms.DataGridView pagesGrid;
        private System.Windows.Forms.CheckBox duplexCheck;
        private System.Windows.Forms.Label boxLabel;
        private System.Windows.Forms.ComboBox boxCombo;
        private System.Windows.Forms.Label bleedLabel;
        private System.Windows.Forms.NumericUpDown bleedTopUpDown;
        private System.Windows.Forms.NumericUpDown bleedRightUpDown;
        private System.Windows.Forms.NumericUpDown bleedBottomUpDown;
        private System.Windows.Forms.NumericUpDown bleedLeftUpDown;
        private VeldeVel.unitLabel bleedUnit;
        private System.Windows.Forms.Label pageSizeLabel;
        private System.Windows.Forms.ComboBox pageSizeCombo;
        private System.Windows.Forms.ComboBox orientationCombo;
        private System.Windows.Forms.Label widthLabel;
        private System.Windows.Forms.NumericUpDown widthUpDown;
        private VeldeVel.unitLabel widthUnit;
        private System.Windows.Forms.Label heightLabel;
        private System.Windows.Forms.NumericUpDown heightUpDown;
        private VeldeVel.unitLabel heightUnit;
        private System.Windows.Forms.Label gutterLabel;
        private System.Windows.Forms.NumericUpDown gutterUpDown;
        private VeldeVel.unitLabel gutterUnit;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.NumericUpDown startUpDown;
        private System.Windows.Forms.Label rangeLabel;
        private System.Windows.Forms.NumericUpDown rangeUpDown;
        private VeldeVel.collationGroup collation;
        private VeldeVel.directionGroup direction;
        private System.Windows.Forms.RadioButton frontStampsRadio;
        private System.Windows.Forms.RadioButton backStampsRadio;
        private System.Windows.Forms.ListBox stampList;
        private System.Windows.Forms.Button addStampButton;
        private System.Windows.Forms.Button removeStampButton;
        private System.Windows.Forms.Label xLabel;
        private System.Windows.Forms.NumericUpDown xUpDown;
        private VeldeVel.unitLabel xUnit;
        private System.Windows.Forms.Label yLabel;
        private System.Windows.Forms.NumericUpDown yUpDown;
        private VeldeVel.unitLabel yUnit;
        private System.Windows.Forms.Label rotationLabel;
        private System.Windows.Forms.NumericUpDown rotationUpDown;
        private System.Windows.Forms.ComboBox alignmentCombo;
        private System.Windows.Forms.Button fontButton;
        private System.Windows.Forms.Button colourButton;
        private System.Windows.Forms.Button numberButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem downloadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn pageColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn numberedColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn reversoColumn;
        private System.ComponentModel.BackgroundWorker numberingWorker;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
    }
}
