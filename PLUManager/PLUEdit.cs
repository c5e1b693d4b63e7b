/*
 * Builds the form's controls, nests them, sets layout, wires events; texts come from numeric
 * lookups.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using velveRex.Controls;
using PLUManager.FormBase;

namespace PLUManager
{
    public partial class PLUEdit : basegform
    {
        /// <summary>
        /// Containers' layout stays suspended until all children are added and set, then resumes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PLUEdit));
            DataGridViewCellStyle itemHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle itemCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle itemRowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle historyHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle historyCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle historyRowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle linkedHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle linkedCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle linkedRowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle printHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle printCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle printRowHeaderStyle = new DataGridViewCellStyle();
            mainToolStrip = new ToolStrip();
            toolPrintButton = new ToolStripButton();
            toolSeparator1 = new ToolStripSeparator();
            toolNewButton = new ToolStripButton();
            toolSaveButton = new ToolStripButton();
            toolDeleteButton = new ToolStripButton();
            toolRefreshButton = new ToolStripButton();
            toolSeparator2 = new ToolStripSeparator();
            toolFirstButton = new ToolStripButton();
            toolPreviousButton = new ToolStripButton();
            toolSeparator3 = new ToolStripSeparator();
            toolLastButton = new ToolStripButton();
            toolSeparator4 = new ToolStripSeparator();
            toolUsbImportButton = new ToolStripButton();
            toolUsbExportButton = new ToolStripButton();
            toolExportButton = new ToolStripButton();
            toolReportButton = new ToolStripButton();
            splitter = new Splitter();
            topPanel = new Panel();
            groupValueCombo = new ComboBox();
            groupValueLabel = new Label();
            secondFilterTextBox = new TextBox();
            databaseTextBox = new TextBox();
            secondFilterLabel = new Label();
            databaseLabel = new Label();
            searchTextBox = new blcTextBox();
            searchLabel = new Label();
            contentPanel = new Panel();
            itemGrid = new DataGridView();
            gridContextMenu = new ContextMenuStrip(components);
            copyMenuItem = new ToolStripMenuItem();
            editMenuItem = new ToolStripMenuItem();
            deleteMenuItem = new ToolStripMenuItem();
            selectAllMenuItem = new ToolStripMenuItem();
            mainTabControl = new TabControl();
            generalTabPage = new TabPage();
            generalTabControl = new TabControl();
            detailsTabPage = new TabPage();
            connectionGroup = new GroupBox();
            categoryValueCombo = new ComboBox();
            categoryValueLabel = new Label();
            actionGroup = new GroupBox();
            customLimitTextBox = new TextBox();
            allRadioButton = new RadioButton();
            LimitBox = new blcTextBox();
            customRadioButton = new RadioButton();
            exportButton = new Button();
            vatLabel = new Label();
            filterGroup = new GroupBox();
            brandText = new blcTextBox();
            discountText = new blcTextBox();
            quantityLabel = new Label();
            amountLabel = new Label();
            vatRateLabel = new Label();
            groupLabel = new Label();
            groupTextBox = new blcTextBox();
            categoryLabel = new Label();
            categoryComboBox = new ComboBox();
            statusLabel = new Label();
            totalLabel = new Label();
            identityGroup = new GroupBox();
            portTextBox = new blcTextBox();
            timeoutLabel = new Label();
            ThirdCombo = new ComboBox();
            typeNumberRadio = new RadioButton();
            dailyRadioButton = new RadioButton();
            FirstCombo = new ComboBox();
            locationPanel = new Panel();
            FourthCombo = new ComboBox();
            SecondCombo = new ComboBox();
            deptRadio = new RadioButton();
            categoryRadio = new RadioButton();
            commentTextBox = new blcTextBox();
            printButton = new Button();
            previewButton = new Button();
            actionTextBox = new blcTextBox();
            actionLabel = new Label();
            activeOnlyCheckBox = new CheckBox();
            priceTypeCombo = new ComboBox();
            codeTextBox = new blcTextBox();
            codeLabel = new Label();
            nameTextBox = new blcTextBox();
            nameLabel = new Label();
            costLabel = new Label();
            costText = new blcTextBox();
            priceTextBox = new blcTextBox();
            activeCheck = new CheckBox();
            priceLabel = new Label();
            PriceBox = new blcTextBox();
            unitLabel = new Label();
            SecondNameBox = new blcTextBox();
            barcodeLabel = new Label();
            NameBox = new blcTextBox();
            weightLabel = new Label();
            codeText = new blcTextBox();
            originLabel = new Label();
            shortNameText = new blcTextBox();
            supplierLabel = new Label();
            LfCodeBox = new blcTextBox();
            noteLabel = new Label();
            flagsGroup = new GroupBox();
            passwordLabel = new Label();
            BarcodeBox = new blcTextBox();
            filterLabel = new Label();
            filterNameLabel = new Label();
            dateText = new blcTextBox();
            groupText = new blcTextBox();
            taxCheck = new CheckBox();
            discountCheckBox = new CheckBox();
            flagsLabel = new Label();
            labelCheck = new CheckBox();
            printCheckBox = new CheckBox();
            optionsLabel = new Label();
            hiddenCheckBox = new CheckBox();
            startLabel = new Label();
            startTextBox = new blcTextBox();
            startDatePicker = new DateTimePicker();
            endLabel = new Label();
            validFromLabel = new Label();
            validToPicker = new DateTimePicker();
            validToLabel = new Label();
            historyTabPage = new TabPage();
            historyGrid = new DataGridView();
            historyDateColumn = new DataGridViewTextBoxColumn();
            linkedTabPage = new TabPage();
            linkedGrid = new DataGridView();
            linkedDateColumn = new DataGridViewTextBoxColumn();
            scheduleTabPage = new TabPage();
            scheduleTabControl = new TabControl();
            weeklyTabPage = new TabPage();
            weekGroup = new GroupBox();
            userTextBox = new TextBox();
            userLabel = new Label();
            mondayPicker = new DateTimePicker();
            tuesdayPicker = new DateTimePicker();
            weekLabel = new Label();
            wednesdayPicker = new DateTimePicker();
            thursdayPicker = new DateTimePicker();
            weekdayLabel = new Label();
            timeTextBox = new blcTextBox();
            dayLabel = new Label();
            enabledCheckBox = new CheckBox();
            monthlyTabPage = new TabPage();
            monthGroup = new GroupBox();
            monthDaysGroup = new GroupBox();
            secondDayTimePicker = new DateTimePicker();
            secondDayPicker = new DateTimePicker();
            monthDayLabel = new Label();
            lastDayPicker = new DateTimePicker();
            fromDatePicker = new DateTimePicker();
            fromLabel = new Label();
            intervalTextBox = new blcTextBox();
            intervalLabel = new Label();
            rangeGroup = new GroupBox();
            rangeStartPicker = new DateTimePicker();
            rangeEndPicker = new DateTimePicker();
            rangeLabel = new Label();
            yearPicker = new DateTimePicker();
            monthPicker = new DateTimePicker();
            yearLabel = new Label();
            dayTextBox = new blcTextBox();
            dayNumberLabel = new Label();
            periodGroup = new GroupBox();
            periodStartPicker = new DateTimePicker();
            periodEndPicker = new DateTimePicker();
            periodLabel = new Label();
            periodFromPicker = new DateTimePicker();
            periodToPicker = new DateTimePicker();
            periodEndLabel = new Label();
            occurrenceTextBox = new blcTextBox();
            occurrenceLabel = new Label();
            repeatCheckBox = new CheckBox();
            optionsTabPage = new TabPage();
            priceGroup = new GroupBox();
            printGroup = new GroupBox();
            printLabel = new Label();
            copiesLabel = new Label();
            copiesTextBox = new blcTextBox();
            pageLabel = new Label();
            pageCountTextBox = new blcTextBox();
            pageCountLabel = new Label();
            labelGroup = new GroupBox();
            labelWidthLabel = new Label();
            labelUnitLabel = new Label();
            labelWidthTextBox = new blcTextBox();
            labelHeightTextBox = new Label();
            labelCountTextBox = new blcTextBox();
            labelCountLabel = new Label();
            scaleGroup = new GroupBox();
            scaleFactorLabel = new Label();
            scaleUnitLabel = new Label();
            scaleTextBox = new blcTextBox();
            scaleOffsetLabel = new Label();
            scaleOffsetTextBox = new blcTextBox();
            scaleLabel = new Label();
            scaleCheckBox = new CheckBox();
            sizeGroup = new GroupBox();
            marginGroup = new GroupBox();
            marginTopLabel = new Label();
            marginLeftLabel = new Label();
            marginTopTextBox = new blcTextBox();
            marginLabel = new Label();
            marginLeftTextBox = new blcTextBox();
            sizeLabel = new Label();
            paperGroup = new GroupBox();
            paperWidthLabel = new Label();
            paperHeightLabel = new Label();
            paperWidthTextBox = new blcTextBox();
            paperLabel = new Label();
            paperHeightTextBox = new blcTextBox();
            paperSizeLabel = new Label();
            footerGroup = new GroupBox();
            footerLabel = new Label();
            footerLeftLabel = new Label();
            footerLeftTextBox = new blcTextBox();
            footerCenterLabel = new Label();
            footerCenterTextBox = new blcTextBox();
            footerRightLabel = new Label();
            footerCheckBox = new CheckBox();
            printTabPage = new TabPage();
            printGrid = new DataGridView();
            buttonPanel = new Panel();
            closeButton = new Button();
            cancelButton = new Button();
            applyButton = new Button();
            okButton = new Button();
            seasonText = new blcTextBox();
            tagLabel = new Label();
            mainToolStrip.SuspendLayout();
            topPanel.SuspendLayout();
            contentPanel.SuspendLayout();
            ((ISupportInitialize)(itemGrid)).BeginInit();
            gridContextMenu.SuspendLayout();
            mainTabControl.SuspendLayout();
            generalTabPage.SuspendLayout();
            generalTabControl.SuspendLayout();
            detailsTabPage.SuspendLayout();
            connectionGroup.SuspendLayout();
            actionGroup.SuspendLayout();
            filterGroup.SuspendLayout();
            identityGroup.SuspendLayout();
            locationPanel.SuspendLayout();
            flagsGroup.SuspendLayout();
            historyTabPage.SuspendLayout();
            ((ISupportInitialize)(historyGrid)).BeginInit();
            linkedTabPage.SuspendLayout();
            ((ISupportInitialize)(linkedGrid)).BeginInit();
            scheduleTabPage.SuspendLayout();
            scheduleTabControl.SuspendLayout();
            weeklyTabPage.SuspendLayout();
            weekGroup.SuspendLayout();
            monthlyTabPage.SuspendLayout();
            monthGroup.SuspendLayout();
            monthDaysGroup.SuspendLayout();
            rangeGroup.SuspendLayout();
            periodGroup.SuspendLayout();
            optionsTabPage.SuspendLayout();
            priceGroup.SuspendLayout();
            printGroup.SuspendLayout();
            labelGroup.SuspendLayout();
            scaleGroup.SuspendLayout();
            sizeGroup.SuspendLayout();
            marginGroup.SuspendLayout();
            paperGroup.SuspendLayout();
            footerGroup.SuspendLayout();
            printTabPage.SuspendLayout();
            ((ISupportInitialize)(printGrid)).BeginInit();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            // 
            // mainToolStrip
            // 
            mainToolStrip.Items.AddRange(new ToolStripItem[] {
                toolPrintButton,
                toolSeparator1,
                toolNewButton,
                toolSaveButton,
                toolDeleteButton,
                toolRefreshButton,
                toolSeparator2,
                toolFirstButton,
                toolPreviousButton,
                toolSeparator3,
                toolLastButton,
                toolSeparator4,
                toolUsbImportButton,
                toolUsbExportButton,
                toolExportButton,
                toolReportButton});
            mainToolStrip.Location = new Point(0, 0);
            mainToolStrip.Name = StringResources.StringLookup.GetString(3908);
            mainToolStrip.Size = new Size(1078, 40);
            mainToolStrip.TabIndex = 4;
            mainToolStrip.Text = StringResources.StringLookup.GetString(3908);
            // 
            // toolPrintButton
            // 
            toolPrintButton.Image = Properties.Resources.Import;
            toolPrintButton.ImageTransparentColor = Color.Magenta;
            toolPrintButton.Name = StringResources.StringLookup.GetString(14988);
            toolPrintButton.Size = new Size(36, 37);
            toolPrintButton.Text = StringResources.StringLookup.GetString(19944);
            toolPrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolPrintButton.Click += new EventHandler(OnPrintToolClick);
            // 
            // toolSeparator1
            // 
            toolSeparator1.Name = StringResources.StringLookup.GetString(4364);
            toolSeparator1.Size = new Size(6, 40);
            // 
            // toolNewButton
            // 
            toolNewButton.Image = Properties.Resources.New;
            toolNewButton.ImageTransparentColor = Color.Magenta;
            toolNewButton.Name = StringResources.StringLookup.GetString(13692);
            toolNewButton.Size = new Size(36, 37);
            toolNewButton.Text = StringResources.StringLookup.GetString(13720);
            toolNewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolNewButton.Click += new EventHandler(OnNewToolClick);
            // 
            // toolSaveButton
            // 
            toolSaveButton.Image = Properties.Resources.Edit;
            toolSaveButton.ImageTransparentColor = Color.Magenta;
            toolSaveButton.Name = StringResources.StringLookup.GetString(17562);
            toolSaveButton.Size = new Size(36, 37);
            toolSaveButton.Text = StringResources.StringLookup.GetString(17586);
            toolSaveButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolSaveButton.Click += new EventHandler(OnSaveToolClick);
            // 
            // toolDeleteButton
            // 
            toolDeleteButton.Image = Properties.Resources.Delete;
            toolDeleteButton.ImageTransparentColor = Color.Magenta;
            toolDeleteButton.Name = StringResources.StringLookup.GetString(13728);
            toolDeleteButton.Size = new Size(36, 37);
            toolDeleteButton.Text = StringResources.StringLookup.GetString(13756);
            toolDeleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolDeleteButton.Click += new EventHandler(OnDeleteToolClick);
            // 
            // toolRefreshButton
            // 
            toolRefreshButton.Image = Properties.Resources.Refresh;
            toolRefreshButton.ImageTransparentColor = Color.Magenta;
            toolRefreshButton.Name = StringResources.StringLookup.GetString(17594);
            toolRefreshButton.Size = new Size(36, 37);
            toolRefreshButton.Text = StringResources.StringLookup.GetString(13194);
            toolRefreshButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolRefreshButton.Click += new EventHandler(OnRefreshToolClick);
            // 
            // toolSeparator2
            // 
            toolSeparator2.Name = StringResources.StringLookup.GetString(4550);
            toolSeparator2.Size = new Size(6, 40);
            // 
            // toolFirstButton
            // 
            toolFirstButton.Image = Properties.Resources.Save;
            toolFirstButton.ImageTransparentColor = Color.Magenta;
            toolFirstButton.Name = StringResources.StringLookup.GetString(13202);
            toolFirstButton.Size = new Size(36, 37);
            toolFirstButton.Text = StringResources.StringLookup.GetString(13226);
            toolFirstButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolFirstButton.Click += new EventHandler(OnFirstToolClick);
            // 
            // toolPreviousButton
            // 
            toolPreviousButton.Image = Properties.Resources.Previous;
            toolPreviousButton.ImageTransparentColor = Color.Magenta;
            toolPreviousButton.Name = StringResources.StringLookup.GetString(19952);
            toolPreviousButton.Size = new Size(40, 37);
            toolPreviousButton.Text = StringResources.StringLookup.GetString(19980);
            toolPreviousButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolPreviousButton.Click += new EventHandler(ExportGrid);
            // 
            // toolSeparator3
            // 
            toolSeparator3.Name = StringResources.StringLookup.GetString(3126);
            toolSeparator3.Size = new Size(6, 40);
            // 
            // toolLastButton
            // 
            toolLastButton.Image = Properties.Resources.Last;
            toolLastButton.ImageTransparentColor = Color.Magenta;
            toolLastButton.Name = StringResources.StringLookup.GetString(19990);
            toolLastButton.Size = new Size(36, 37);
            toolLastButton.Text = StringResources.StringLookup.GetString(20020);
            toolLastButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolLastButton.Click += new EventHandler(OnColumnSettingsClick);
            // 
            // toolSeparator4
            // 
            toolSeparator4.Name = StringResources.StringLookup.GetString(20028);
            toolSeparator4.Size = new Size(6, 40);
            // 
            // toolUsbImportButton
            // 
            toolUsbImportButton.Image = ((Image)(resources.GetObject(StringResources.StringLookup.GetString(20070))));
            toolUsbImportButton.ImageTransparentColor = Color.Magenta;
            toolUsbImportButton.Name = StringResources.StringLookup.GetString(20102);
            toolUsbImportButton.Size = new Size(69, 37);
            toolUsbImportButton.Text = StringResources.StringLookup.GetString(20122);
            toolUsbImportButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolUsbImportButton.Click += new EventHandler(ImportPluFromUsb);
            // 
            // toolUsbExportButton
            // 
            toolUsbExportButton.Image = ((Image)(resources.GetObject(StringResources.StringLookup.GetString(20136))));
            toolUsbExportButton.ImageTransparentColor = Color.Magenta;
            toolUsbExportButton.Name = StringResources.StringLookup.GetString(20174);
            toolUsbExportButton.Size = new Size(69, 37);
            toolUsbExportButton.Text = StringResources.StringLookup.GetString(20200);
            toolUsbExportButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolUsbExportButton.Click += new EventHandler(ExportPluToUsb);
            // 
            // toolExportButton
            // 
            toolExportButton.Image = ((Image)(resources.GetObject(StringResources.StringLookup.GetString(20214))));
            toolExportButton.ImageTransparentColor = Color.Magenta;
            toolExportButton.Name = StringResources.StringLookup.GetString(20256);
            toolExportButton.Size = new Size(36, 37);
            toolExportButton.Text = StringResources.StringLookup.GetString(20286);
            toolExportButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolExportButton.Click += new EventHandler(AddDeviceTask);
            // 
            // toolReportButton
            // 
            toolReportButton.Image = Properties.Resources.Print;
            toolReportButton.ImageTransparentColor = Color.Magenta;
            toolReportButton.Name = StringResources.StringLookup.GetString(13234);
            toolReportButton.Size = new Size(60, 37);
            toolReportButton.Text = StringResources.StringLookup.GetString(13258);
            toolReportButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolReportButton.Click += new EventHandler(OnReportToolClick);
            // 
            // splitter
            // 
            splitter.Dock = DockStyle.Bottom;
            splitter.Location = new Point(0, 551);
            splitter.Name = StringResources.StringLookup.GetString(20294);
            splitter.Size = new Size(1078, 4);
            splitter.TabIndex = 5;
            splitter.TabStop = false;
            // 
            // topPanel
            // 
            topPanel.BorderStyle = BorderStyle.FixedSingle;
            topPanel.Controls.Add(groupValueCombo);
            topPanel.Controls.Add(groupValueLabel);
            topPanel.Controls.Add(secondFilterTextBox);
            topPanel.Controls.Add(databaseTextBox);
            topPanel.Controls.Add(secondFilterLabel);
            topPanel.Controls.Add(databaseLabel);
            topPanel.Controls.Add(searchTextBox);
            topPanel.Controls.Add(searchLabel);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 40);
            topPanel.Name = StringResources.StringLookup.GetString(10876);
            topPanel.Size = new Size(1078, 38);
            topPanel.TabIndex = 6;
            // 
            // groupValueCombo
            // 
            groupValueCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            groupValueCombo.FormattingEnabled = true;
            groupValueCombo.Location = new Point(803, 7);
            groupValueCombo.Name = StringResources.StringLookup.GetString(20316);
            groupValueCombo.Size = new Size(144, 20);
            groupValueCombo.TabIndex = 63;
            groupValueCombo.SelectedIndexChanged += new EventHandler(OnFilterChanged);
            // 
            // groupValueLabel
            // 
            groupValueLabel.AutoSize = true;
            groupValueLabel.Location = new Point(758, 11);
            groupValueLabel.Name = StringResources.StringLookup.GetString(20338);
            groupValueLabel.Size = new Size(35, 12);
            groupValueLabel.TabIndex = 6;
            groupValueLabel.Text = StringResources.StringLookup.GetString(20356);
            // 
            // secondFilterTextBox
            // 
            secondFilterTextBox.Location = new Point(617, 8);
            secondFilterTextBox.Name = StringResources.StringLookup.GetString(20366);
            secondFilterTextBox.Size = new Size(100, 21);
            secondFilterTextBox.TabIndex = 5;
            secondFilterTextBox.TextChanged += new EventHandler(OnFilterChanged);
            // 
            // databaseTextBox
            // 
            databaseTextBox.Location = new Point(401, 7);
            databaseTextBox.Name = StringResources.StringLookup.GetString(20382);
            databaseTextBox.Size = new Size(100, 21);
            databaseTextBox.TabIndex = 4;
            databaseTextBox.TextChanged += new EventHandler(OnFilterChanged);
            // 
            // secondFilterLabel
            // 
            secondFilterLabel.AutoSize = true;
            secondFilterLabel.Location = new Point(534, 11);
            secondFilterLabel.Name = StringResources.StringLookup.GetString(20402);
            secondFilterLabel.Size = new Size(77, 12);
            secondFilterLabel.TabIndex = 3;
            secondFilterLabel.Text = StringResources.StringLookup.GetString(20422);
            // 
            // databaseLabel
            // 
            databaseLabel.AutoSize = true;
            databaseLabel.Location = new Point(318, 11);
            databaseLabel.Name = StringResources.StringLookup.GetString(20442);
            databaseLabel.Size = new Size(77, 12);
            databaseLabel.TabIndex = 2;
            databaseLabel.Text = StringResources.StringLookup.GetString(20466);
            // 
            // searchTextBox
            // 
            searchTextBox.DecimalNum = 2;
            searchTextBox.Location = new Point(58, 7);
            searchTextBox.Max = 0D;
            searchTextBox.Min = 0D;
            searchTextBox.Name = StringResources.StringLookup.GetString(20486);
            searchTextBox.Size = new Size(228, 21);
            searchTextBox.TabIndex = 1;
            searchTextBox.TextType = QuanotraTextType.String;
            searchTextBox.TextChanged += new EventHandler(OnFilterChanged);
            // 
            // searchLabel
            // 
            searchLabel.AutoSize = true;
            searchLabel.Location = new Point(17, 11);
            searchLabel.Name = StringResources.StringLookup.GetString(20512);
            searchLabel.Size = new Size(35, 12);
            searchLabel.TabIndex = 0;
            searchLabel.Text = StringResources.StringLookup.GetString(20530);
            // 
            // contentPanel
            // 
            contentPanel.Controls.Add(itemGrid);
            contentPanel.Controls.Add(mainTabControl);
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new Point(0, 78);
            contentPanel.Name = StringResources.StringLookup.GetString(17818);
            contentPanel.Size = new Size(1078, 473);
            contentPanel.TabIndex = 7;
            // 
            // itemGrid
            // 
            itemGrid.AllowUserToAddRows = false;
            itemGrid.AllowUserToDeleteRows = false;
            itemHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            itemHeaderStyle.BackColor = SystemColors.Control;
            itemHeaderStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            itemHeaderStyle.ForeColor = SystemColors.WindowText;
            itemHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            itemHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            itemHeaderStyle.WrapMode = DataGridViewTriState.True;
            itemGrid.ColumnHeadersDefaultCellStyle = itemHeaderStyle;
            itemGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            itemGrid.ContextMenuStrip = gridContextMenu;
            itemCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            itemCellStyle.BackColor = SystemColors.Window;
            itemCellStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            itemCellStyle.ForeColor = SystemColors.ControlText;
            itemCellStyle.SelectionBackColor = SystemColors.Highlight;
            itemCellStyle.SelectionForeColor = SystemColors.HighlightText;
            itemCellStyle.WrapMode = DataGridViewTriState.False;
            itemGrid.DefaultCellStyle = itemCellStyle;
            itemGrid.Dock = DockStyle.Fill;
            itemGrid.Location = new Point(0, 0);
            itemGrid.Name = StringResources.StringLookup.GetString(13034);
            itemGrid.ReadOnly = true;
            itemRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            itemRowHeaderStyle.BackColor = SystemColors.Control;
            itemRowHeaderStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            itemRowHeaderStyle.ForeColor = SystemColors.WindowText;
            itemRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            itemRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            itemRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            itemGrid.RowHeadersDefaultCellStyle = itemRowHeaderStyle;
            itemGrid.RowTemplate.Height = 23;
            itemGrid.Size = new Size(1078, 123);
            itemGrid.TabIndex = 102;
            itemGrid.DoubleClick += new EventHandler(EditCurrentRow);
            itemGrid.KeyDown += new KeyEventHandler(OnGridKeyDown);
            // 
            // gridContextMenu
            // 
            gridContextMenu.Items.AddRange(new ToolStripItem[] {
                copyMenuItem,
                editMenuItem,
                deleteMenuItem,
                selectAllMenuItem});
            gridContextMenu.Name = StringResources.StringLookup.GetString(13848);
            gridContextMenu.Size = new Size(114, 92);
            gridContextMenu.Paint += new PaintEventHandler(UpdateMenuState);
            // 
            // copyMenuItem
            // 
            copyMenuItem.Name = StringResources.StringLookup.GetString(20540);
            copyMenuItem.Size = new Size(113, 22);
            copyMenuItem.Text = StringResources.StringLookup.GetString(20586);
            copyMenuItem.Click += new EventHandler(CopyGridToClipboard);
            // 
            // editMenuItem
            // 
            editMenuItem.Name = StringResources.StringLookup.GetString(20598);
            editMenuItem.Size = new Size(113, 22);
            editMenuItem.Text = StringResources.StringLookup.GetString(20646);
            editMenuItem.Click += new EventHandler(PasteFromClipboard);
            // 
            // deleteMenuItem
            // 
            deleteMenuItem.Name = StringResources.StringLookup.GetString(20660);
            deleteMenuItem.Size = new Size(113, 22);
            deleteMenuItem.Text = StringResources.StringLookup.GetString(18062);
            deleteMenuItem.Click += new EventHandler(OnPrimaryAction);
            // 
            // selectAllMenuItem
            // 
            selectAllMenuItem.Name = StringResources.StringLookup.GetString(20706);
            selectAllMenuItem.Size = new Size(113, 22);
            selectAllMenuItem.Text = StringResources.StringLookup.GetString(16360);
            selectAllMenuItem.Click += new EventHandler(OnDeleteButtonClick);
            // 
            // mainTabControl
            // 
            mainTabControl.Alignment = TabAlignment.Bottom;
            mainTabControl.Controls.Add(generalTabPage);
            mainTabControl.Controls.Add(printTabPage);
            mainTabControl.Dock = DockStyle.Bottom;
            mainTabControl.Location = new Point(0, 123);
            mainTabControl.Name = StringResources.StringLookup.GetString(17624);
            mainTabControl.SelectedIndex = 0;
            mainTabControl.Size = new Size(1078, 350);
            mainTabControl.TabIndex = 101;
            // 
            // generalTabPage
            // 
            generalTabPage.Controls.Add(generalTabControl);
            generalTabPage.Location = new Point(4, 4);
            generalTabPage.Name = StringResources.StringLookup.GetString(17650);
            generalTabPage.Padding = new Padding(3);
            generalTabPage.Size = new Size(1070, 324);
            generalTabPage.TabIndex = 0;
            generalTabPage.Text = StringResources.StringLookup.GetString(3954);
            generalTabPage.UseVisualStyleBackColor = true;
            // 
            // generalTabControl
            // 
            generalTabControl.Controls.Add(detailsTabPage);
            generalTabControl.Controls.Add(historyTabPage);
            generalTabControl.Controls.Add(linkedTabPage);
            generalTabControl.Controls.Add(scheduleTabPage);
            generalTabControl.Dock = DockStyle.Fill;
            generalTabControl.Location = new Point(3, 3);
            generalTabControl.Name = StringResources.StringLookup.GetString(20756);
            generalTabControl.SelectedIndex = 0;
            generalTabControl.Size = new Size(1064, 318);
            generalTabControl.TabIndex = 2;
            // 
            // detailsTabPage
            // 
            detailsTabPage.Controls.Add(connectionGroup);
            detailsTabPage.Controls.Add(actionGroup);
            detailsTabPage.Controls.Add(filterGroup);
            detailsTabPage.Controls.Add(identityGroup);
            detailsTabPage.Controls.Add(flagsGroup);
            detailsTabPage.Location = new Point(4, 22);
            detailsTabPage.Name = StringResources.StringLookup.GetString(20782);
            detailsTabPage.Padding = new Padding(3);
            detailsTabPage.Size = new Size(1056, 292);
            detailsTabPage.TabIndex = 0;
            detailsTabPage.Text = StringResources.StringLookup.GetString(20802);
            detailsTabPage.UseVisualStyleBackColor = true;
            // 
            // connectionGroup
            // 
            connectionGroup.Controls.Add(categoryValueCombo);
            connectionGroup.Controls.Add(categoryValueLabel);
            connectionGroup.Location = new Point(646, 205);
            connectionGroup.Name = StringResources.StringLookup.GetString(20814);
            connectionGroup.Size = new Size(275, 76);
            connectionGroup.TabIndex = 48;
            connectionGroup.TabStop = false;
            connectionGroup.Text = StringResources.StringLookup.GetString(20838);
            // 
            // categoryValueCombo
            // 
            categoryValueCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            categoryValueCombo.FormattingEnabled = true;
            categoryValueCombo.Location = new Point(79, 37);
            categoryValueCombo.Name = StringResources.StringLookup.GetString(20850);
            categoryValueCombo.Size = new Size(144, 20);
            categoryValueCombo.TabIndex = 62;
            // 
            // categoryValueLabel
            // 
            categoryValueLabel.AutoSize = true;
            categoryValueLabel.Location = new Point(28, 40);
            categoryValueLabel.Name = StringResources.StringLookup.GetString(20868);
            categoryValueLabel.Size = new Size(35, 12);
            categoryValueLabel.TabIndex = 61;
            categoryValueLabel.Text = StringResources.StringLookup.GetString(20356);
            // 
            // actionGroup
            // 
            actionGroup.Controls.Add(customLimitTextBox);
            actionGroup.Controls.Add(allRadioButton);
            actionGroup.Controls.Add(LimitBox);
            actionGroup.Controls.Add(customRadioButton);
            actionGroup.Controls.Add(exportButton);
            actionGroup.Controls.Add(vatLabel);
            actionGroup.Location = new Point(325, 205);
            actionGroup.Name = StringResources.StringLookup.GetString(20886);
            actionGroup.Size = new Size(314, 76);
            actionGroup.TabIndex = 47;
            actionGroup.TabStop = false;
            actionGroup.Text = StringResources.StringLookup.GetString(20908);
            // 
            // customLimitTextBox
            // 
            customLimitTextBox.Location = new Point(201, 31);
            customLimitTextBox.Name = StringResources.StringLookup.GetString(20920);
            customLimitTextBox.Size = new Size(39, 21);
            customLimitTextBox.TabIndex = 94;
            // 
            // allRadioButton
            // 
            allRadioButton.AutoSize = true;
            allRadioButton.Location = new Point(7, 33);
            allRadioButton.Name = StringResources.StringLookup.GetString(20948);
            allRadioButton.Size = new Size(53, 16);
            allRadioButton.TabIndex = 92;
            allRadioButton.TabStop = true;
            allRadioButton.Text = StringResources.StringLookup.GetString(20968);
            allRadioButton.UseVisualStyleBackColor = true;
            allRadioButton.CheckedChanged += new EventHandler(OnFirstEmptyEvent);
            allRadioButton.Click += new EventHandler(OnRadioChecked);
            // 
            // LimitBox
            // 
            LimitBox.DecimalNum = 2;
            LimitBox.Location = new Point(61, 31);
            LimitBox.Max = 0D;
            LimitBox.MaxLength = 6;
            LimitBox.Min = 0D;
            LimitBox.Name = StringResources.StringLookup.GetString(20978);
            LimitBox.Size = new Size(38, 21);
            LimitBox.TabIndex = 82;
            LimitBox.TextType = QuanotraTextType.Decimal;
            LimitBox.TextChanged += new EventHandler(ValidateLimitInput);
            // 
            // customRadioButton
            // 
            customRadioButton.AutoSize = true;
            customRadioButton.Location = new Point(133, 34);
            customRadioButton.Name = StringResources.StringLookup.GetString(20998);
            customRadioButton.Size = new Size(65, 16);
            customRadioButton.TabIndex = 93;
            customRadioButton.TabStop = true;
            customRadioButton.Text = StringResources.StringLookup.GetString(21018);
            customRadioButton.UseVisualStyleBackColor = true;
            customRadioButton.CheckedChanged += new EventHandler(OnSecondEmptyEvent);
            customRadioButton.Click += new EventHandler(OnRadioChecked);
            // 
            // exportButton
            // 
            exportButton.Location = new Point(248, 30);
            exportButton.Name = StringResources.StringLookup.GetString(11022);
            exportButton.Size = new Size(57, 23);
            exportButton.TabIndex = 91;
            exportButton.Text = StringResources.StringLookup.GetString(21030);
            exportButton.UseVisualStyleBackColor = true;
            exportButton.Click += new EventHandler(SearchItem);
            // 
            // vatLabel
            // 
            vatLabel.AutoSize = true;
            vatLabel.Location = new Point(102, 34);
            vatLabel.Name = StringResources.StringLookup.GetString(21040);
            vatLabel.Size = new Size(17, 12);
            vatLabel.TabIndex = 84;
            vatLabel.Text = StringResources.StringLookup.GetString(21058);
            // 
            // filterGroup
            // 
            filterGroup.Controls.Add(brandText);
            filterGroup.Controls.Add(discountText);
            filterGroup.Controls.Add(quantityLabel);
            filterGroup.Controls.Add(amountLabel);
            filterGroup.Controls.Add(vatRateLabel);
            filterGroup.Controls.Add(groupLabel);
            filterGroup.Controls.Add(groupTextBox);
            filterGroup.Controls.Add(categoryLabel);
            filterGroup.Controls.Add(categoryComboBox);
            filterGroup.Controls.Add(statusLabel);
            filterGroup.Controls.Add(totalLabel);
            filterGroup.Location = new Point(11, 205);
            filterGroup.Name = StringResources.StringLookup.GetString(21066);
            filterGroup.Size = new Size(308, 77);
            filterGroup.TabIndex = 46;
            filterGroup.TabStop = false;
            filterGroup.Text = StringResources.StringLookup.GetString(21090);
            // 
            // brandText
            // 
            brandText.DecimalNum = 2;
            brandText.Location = new Point(229, 48);
            brandText.Max = 999D;
            brandText.MaxLength = 6;
            brandText.Min = 1D;
            brandText.Name = StringResources.StringLookup.GetString(21102);
            brandText.Size = new Size(43, 21);
            brandText.TabIndex = 95;
            brandText.TextType = QuanotraTextType.Decimal;
            // 
            // discountText
            // 
            discountText.DecimalNum = 2;
            discountText.Location = new Point(85, 50);
            discountText.Max = 999D;
            discountText.MaxLength = 6;
            discountText.Min = 1D;
            discountText.Name = StringResources.StringLookup.GetString(21128);
            discountText.Size = new Size(41, 21);
            discountText.TabIndex = 85;
            discountText.TextType = QuanotraTextType.Decimal;
            // 
            // quantityLabel
            // 
            quantityLabel.AutoSize = true;
            quantityLabel.Location = new Point(164, 55);
            quantityLabel.Name = StringResources.StringLookup.GetString(21146);
            quantityLabel.Size = new Size(59, 12);
            quantityLabel.TabIndex = 94;
            quantityLabel.Text = StringResources.StringLookup.GetString(21176);
            // 
            // amountLabel
            // 
            amountLabel.AutoSize = true;
            amountLabel.Location = new Point(331, 55);
            amountLabel.Name = StringResources.StringLookup.GetString(21190);
            amountLabel.Size = new Size(0, 12);
            amountLabel.TabIndex = 89;
            // 
            // vatRateLabel
            // 
            vatRateLabel.AutoSize = true;
            vatRateLabel.Location = new Point(136, 53);
            vatRateLabel.Name = StringResources.StringLookup.GetString(21208);
            vatRateLabel.Size = new Size(11, 12);
            vatRateLabel.TabIndex = 87;
            vatRateLabel.Text = StringResources.StringLookup.GetString(21226);
            // 
            // groupLabel
            // 
            groupLabel.AutoSize = true;
            groupLabel.Location = new Point(276, 25);
            groupLabel.Name = StringResources.StringLookup.GetString(21232);
            groupLabel.Size = new Size(17, 12);
            groupLabel.TabIndex = 81;
            groupLabel.Text = StringResources.StringLookup.GetString(21058);
            // 
            // groupTextBox
            // 
            groupTextBox.DecimalNum = 2;
            groupTextBox.Location = new Point(229, 22);
            groupTextBox.Max = 0D;
            groupTextBox.MaxLength = 6;
            groupTextBox.Min = 0D;
            groupTextBox.Name = StringResources.StringLookup.GetString(21250);
            groupTextBox.Size = new Size(41, 21);
            groupTextBox.TabIndex = 79;
            groupTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // categoryLabel
            // 
            categoryLabel.AutoSize = true;
            categoryLabel.Location = new Point(164, 25);
            categoryLabel.Name = StringResources.StringLookup.GetString(21278);
            categoryLabel.Size = new Size(59, 12);
            categoryLabel.TabIndex = 80;
            categoryLabel.Text = StringResources.StringLookup.GetString(21296);
            // 
            // categoryComboBox
            // 
            categoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            categoryComboBox.FormattingEnabled = true;
            categoryComboBox.Items.AddRange(new object[] {
                StringResources.StringLookup.GetString(21310),
                StringResources.StringLookup.GetString(21318),
                StringResources.StringLookup.GetString(21326),
                StringResources.StringLookup.GetString(21334)});
            categoryComboBox.Location = new Point(77, 22);
            categoryComboBox.Name = StringResources.StringLookup.GetString(21346);
            categoryComboBox.Size = new Size(66, 20);
            categoryComboBox.TabIndex = 77;
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            statusLabel.Location = new Point(15, 25);
            statusLabel.Name = StringResources.StringLookup.GetString(21380);
            statusLabel.Size = new Size(59, 12);
            statusLabel.TabIndex = 78;
            statusLabel.Text = StringResources.StringLookup.GetString(21396);
            // 
            // totalLabel
            // 
            totalLabel.AutoSize = true;
            totalLabel.Location = new Point(27, 53);
            totalLabel.Name = StringResources.StringLookup.GetString(21410);
            totalLabel.Size = new Size(47, 12);
            totalLabel.TabIndex = 86;
            totalLabel.Text = StringResources.StringLookup.GetString(21428);
            // 
            // identityGroup
            // 
            identityGroup.Controls.Add(seasonText);
            identityGroup.Controls.Add(tagLabel);
            identityGroup.Controls.Add(portTextBox);
            identityGroup.Controls.Add(timeoutLabel);
            identityGroup.Controls.Add(ThirdCombo);
            identityGroup.Controls.Add(typeNumberRadio);
            identityGroup.Controls.Add(dailyRadioButton);
            identityGroup.Controls.Add(FirstCombo);
            identityGroup.Controls.Add(locationPanel);
            identityGroup.Controls.Add(commentTextBox);
            identityGroup.Controls.Add(printButton);
            identityGroup.Controls.Add(previewButton);
            identityGroup.Controls.Add(actionTextBox);
            identityGroup.Controls.Add(actionLabel);
            identityGroup.Controls.Add(activeOnlyCheckBox);
            identityGroup.Controls.Add(priceTypeCombo);
            identityGroup.Controls.Add(codeTextBox);
            identityGroup.Controls.Add(codeLabel);
            identityGroup.Controls.Add(nameTextBox);
            identityGroup.Controls.Add(nameLabel);
            identityGroup.Controls.Add(costLabel);
            identityGroup.Controls.Add(costText);
            identityGroup.Controls.Add(priceTextBox);
            identityGroup.Controls.Add(activeCheck);
            identityGroup.Controls.Add(priceLabel);
            identityGroup.Controls.Add(PriceBox);
            identityGroup.Controls.Add(unitLabel);
            identityGroup.Controls.Add(SecondNameBox);
            identityGroup.Controls.Add(barcodeLabel);
            identityGroup.Controls.Add(NameBox);
            identityGroup.Controls.Add(weightLabel);
            identityGroup.Controls.Add(codeText);
            identityGroup.Controls.Add(originLabel);
            identityGroup.Controls.Add(shortNameText);
            identityGroup.Controls.Add(supplierLabel);
            identityGroup.Controls.Add(LfCodeBox);
            identityGroup.Controls.Add(noteLabel);
            identityGroup.Location = new Point(11, 3);
            identityGroup.Name = StringResources.StringLookup.GetString(21440);
            identityGroup.Size = new Size(628, 200);
            identityGroup.TabIndex = 43;
            identityGroup.TabStop = false;
            identityGroup.Text = StringResources.StringLookup.GetString(21462);
            // 
            // portTextBox
            // 
            portTextBox.DecimalNum = 2;
            portTextBox.Location = new Point(417, 70);
            portTextBox.Max = 0D;
            portTextBox.MaxLength = 20;
            portTextBox.Min = 0D;
            portTextBox.Name = StringResources.StringLookup.GetString(21474);
            portTextBox.Size = new Size(187, 21);
            portTextBox.TabIndex = 108;
            portTextBox.TextType = QuanotraTextType.Number;
            // 
            // timeoutLabel
            // 
            timeoutLabel.AutoSize = true;
            timeoutLabel.Location = new Point(369, 75);
            timeoutLabel.Name = StringResources.StringLookup.GetString(21502);
            timeoutLabel.Size = new Size(35, 12);
            timeoutLabel.TabIndex = 107;
            timeoutLabel.Text = StringResources.StringLookup.GetString(21520);
            // 
            // ThirdCombo
            // 
            ThirdCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            ThirdCombo.FormattingEnabled = true;
            ThirdCombo.Location = new Point(519, 175);
            ThirdCombo.Name = StringResources.StringLookup.GetString(21530);
            ThirdCombo.Size = new Size(103, 20);
            ThirdCombo.TabIndex = 106;
            // 
            // typeNumberRadio
            // 
            typeNumberRadio.AutoSize = true;
            typeNumberRadio.Location = new Point(27, 176);
            typeNumberRadio.Name = StringResources.StringLookup.GetString(21562);
            typeNumberRadio.Size = new Size(59, 16);
            typeNumberRadio.TabIndex = 98;
            typeNumberRadio.TabStop = true;
            typeNumberRadio.Text = StringResources.StringLookup.GetString(21582);
            typeNumberRadio.UseVisualStyleBackColor = true;
            typeNumberRadio.CheckedChanged += new EventHandler(radioBtn_CheckedChange);
            typeNumberRadio.Click += new EventHandler(OnRadioChecked);
            // 
            // dailyRadioButton
            // 
            dailyRadioButton.AutoSize = true;
            dailyRadioButton.Location = new Point(407, 178);
            dailyRadioButton.Name = StringResources.StringLookup.GetString(21594);
            dailyRadioButton.Size = new Size(95, 16);
            dailyRadioButton.TabIndex = 99;
            dailyRadioButton.TabStop = true;
            dailyRadioButton.Text = StringResources.StringLookup.GetString(21620);
            dailyRadioButton.UseVisualStyleBackColor = true;
            dailyRadioButton.CheckedChanged += new EventHandler(radioBtn_CheckedChange);
            dailyRadioButton.Click += new EventHandler(OnRadioChecked);
            // 
            // FirstCombo
            // 
            FirstCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            FirstCombo.FormattingEnabled = true;
            FirstCombo.Location = new Point(102, 174);
            FirstCombo.Name = StringResources.StringLookup.GetString(21638);
            FirstCombo.Size = new Size(285, 20);
            FirstCombo.TabIndex = 101;
            // 
            // locationPanel
            // 
            locationPanel.Controls.Add(FourthCombo);
            locationPanel.Controls.Add(SecondCombo);
            locationPanel.Controls.Add(deptRadio);
            locationPanel.Controls.Add(categoryRadio);
            locationPanel.Location = new Point(17, 145);
            locationPanel.Name = StringResources.StringLookup.GetString(21664);
            locationPanel.Size = new Size(611, 25);
            locationPanel.TabIndex = 103;
            // 
            // FourthCombo
            // 
            FourthCombo.BackColor = SystemColors.Window;
            FourthCombo.Cursor = Cursors.Default;
            FourthCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            FourthCombo.FormattingEnabled = true;
            FourthCombo.Location = new Point(502, 2);
            FourthCombo.Name = StringResources.StringLookup.GetString(21680);
            FourthCombo.Size = new Size(101, 20);
            FourthCombo.TabIndex = 105;
            // 
            // SecondCombo
            // 
            SecondCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            SecondCombo.FormattingEnabled = true;
            SecondCombo.Location = new Point(85, 4);
            SecondCombo.Name = StringResources.StringLookup.GetString(21712);
            SecondCombo.Size = new Size(286, 20);
            SecondCombo.TabIndex = 104;
            // 
            // deptRadio
            // 
            deptRadio.AutoSize = true;
            deptRadio.Location = new Point(390, 6);
            deptRadio.Name = StringResources.StringLookup.GetString(21738);
            deptRadio.Size = new Size(95, 16);
            deptRadio.TabIndex = 103;
            deptRadio.TabStop = true;
            deptRadio.Text = StringResources.StringLookup.GetString(21764);
            deptRadio.UseVisualStyleBackColor = true;
            deptRadio.CheckedChanged += new EventHandler(radioBtn_CheckedChange);
            deptRadio.Click += new EventHandler(OnRadioChecked);
            // 
            // categoryRadio
            // 
            categoryRadio.AutoSize = true;
            categoryRadio.Location = new Point(11, 4);
            categoryRadio.Name = StringResources.StringLookup.GetString(21782);
            categoryRadio.Size = new Size(59, 16);
            categoryRadio.TabIndex = 102;
            categoryRadio.TabStop = true;
            categoryRadio.Text = StringResources.StringLookup.GetString(21802);
            categoryRadio.UseVisualStyleBackColor = true;
            categoryRadio.CheckedChanged += new EventHandler(radioBtn_CheckedChange);
            categoryRadio.Click += new EventHandler(OnRadioChecked);
            // 
            // commentTextBox
            // 
            commentTextBox.DecimalNum = 2;
            commentTextBox.Location = new Point(580, 98);
            commentTextBox.Max = 0D;
            commentTextBox.MaxLength = 6;
            commentTextBox.Min = 0D;
            commentTextBox.Name = StringResources.StringLookup.GetString(21814);
            commentTextBox.Size = new Size(42, 21);
            commentTextBox.TabIndex = 101;
            commentTextBox.TextType = QuanotraTextType.Decimal;
            commentTextBox.Visible = false;
            // 
            // printButton
            // 
            printButton.Location = new Point(287, 120);
            printButton.Name = StringResources.StringLookup.GetString(21842);
            printButton.Size = new Size(55, 23);
            printButton.TabIndex = 95;
            printButton.Text = StringResources.StringLookup.GetString(21030);
            printButton.UseVisualStyleBackColor = true;
            printButton.Click += new EventHandler(SelectSecondPlu);
            // 
            // previewButton
            // 
            previewButton.Location = new Point(287, 96);
            previewButton.Name = StringResources.StringLookup.GetString(12338);
            previewButton.Size = new Size(55, 23);
            previewButton.TabIndex = 95;
            previewButton.Text = StringResources.StringLookup.GetString(21030);
            previewButton.UseVisualStyleBackColor = true;
            previewButton.Click += new EventHandler(SelectFirstPlu);
            // 
            // actionTextBox
            // 
            actionTextBox.DecimalNum = 2;
            actionTextBox.Location = new Point(318, 20);
            actionTextBox.Max = 99D;
            actionTextBox.MaxLength = 6;
            actionTextBox.Min = 1D;
            actionTextBox.Name = StringResources.StringLookup.GetString(21860);
            actionTextBox.Size = new Size(70, 21);
            actionTextBox.TabIndex = 57;
            actionTextBox.TextType = QuanotraTextType.Integer;
            // 
            // actionLabel
            // 
            actionLabel.AutoSize = true;
            actionLabel.Location = new Point(288, 25);
            actionLabel.Name = StringResources.StringLookup.GetString(21880);
            actionLabel.Size = new Size(23, 12);
            actionLabel.TabIndex = 56;
            actionLabel.Text = StringResources.StringLookup.GetString(21900);
            // 
            // activeOnlyCheckBox
            // 
            activeOnlyCheckBox.AutoSize = true;
            activeOnlyCheckBox.Location = new Point(547, 50);
            activeOnlyCheckBox.Name = StringResources.StringLookup.GetString(21908);
            activeOnlyCheckBox.Size = new Size(72, 16);
            activeOnlyCheckBox.TabIndex = 55;
            activeOnlyCheckBox.Text = StringResources.StringLookup.GetString(21938);
            activeOnlyCheckBox.UseVisualStyleBackColor = true;
            // 
            // priceTypeCombo
            // 
            priceTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            priceTypeCombo.FormattingEnabled = true;
            priceTypeCombo.Items.AddRange(new object[] {
                StringResources.StringLookup.GetString(21058),
                StringResources.StringLookup.GetString(21950)});
            priceTypeCombo.Location = new Point(389, 47);
            priceTypeCombo.Name = StringResources.StringLookup.GetString(21960);
            priceTypeCombo.Size = new Size(70, 20);
            priceTypeCombo.TabIndex = 4;
            // 
            // codeTextBox
            // 
            codeTextBox.DecimalNum = 2;
            codeTextBox.Location = new Point(465, 22);
            codeTextBox.Max = 0D;
            codeTextBox.MaxLength = 6;
            codeTextBox.Min = 0D;
            codeTextBox.Name = StringResources.StringLookup.GetString(21978);
            codeTextBox.Size = new Size(70, 21);
            codeTextBox.TabIndex = 5;
            codeTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // codeLabel
            // 
            codeLabel.AutoSize = true;
            codeLabel.Location = new Point(401, 25);
            codeLabel.Name = StringResources.StringLookup.GetString(22004);
            codeLabel.Size = new Size(59, 12);
            codeLabel.TabIndex = 42;
            codeLabel.Text = StringResources.StringLookup.GetString(22022);
            // 
            // nameTextBox
            // 
            nameTextBox.DecimalNum = 2;
            nameTextBox.Location = new Point(418, 122);
            nameTextBox.Max = 64D;
            nameTextBox.MaxLength = 6;
            nameTextBox.Min = 0D;
            nameTextBox.Name = StringResources.StringLookup.GetString(22036);
            nameTextBox.Size = new Size(42, 21);
            nameTextBox.TabIndex = 13;
            nameTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(369, 126);
            nameLabel.Name = StringResources.StringLookup.GetString(22060);
            nameLabel.Size = new Size(41, 12);
            nameLabel.TabIndex = 40;
            nameLabel.Text = StringResources.StringLookup.GetString(22078);
            // 
            // costLabel
            // 
            costLabel.AutoSize = true;
            costLabel.Location = new Point(369, 101);
            costLabel.Name = StringResources.StringLookup.GetString(22090);
            costLabel.Size = new Size(41, 12);
            costLabel.TabIndex = 38;
            costLabel.Text = StringResources.StringLookup.GetString(22108);
            // 
            // costText
            // 
            costText.DecimalNum = 2;
            costText.Location = new Point(417, 97);
            costText.Max = 64D;
            costText.MaxLength = 6;
            costText.Min = 0D;
            costText.Name = StringResources.StringLookup.GetString(22120);
            costText.Size = new Size(42, 21);
            costText.TabIndex = 12;
            costText.TextType = QuanotraTextType.Decimal;
            // 
            // priceTextBox
            // 
            priceTextBox.DecimalNum = 2;
            priceTextBox.Location = new Point(580, 122);
            priceTextBox.Max = 0D;
            priceTextBox.MaxLength = 6;
            priceTextBox.Min = 0D;
            priceTextBox.Name = StringResources.StringLookup.GetString(22144);
            priceTextBox.Size = new Size(42, 21);
            priceTextBox.TabIndex = 11;
            priceTextBox.TextType = QuanotraTextType.Decimal;
            priceTextBox.Visible = false;
            // 
            // activeCheck
            // 
            activeCheck.AutoSize = true;
            activeCheck.Location = new Point(547, 20);
            activeCheck.Name = StringResources.StringLookup.GetString(22172);
            activeCheck.Size = new Size(72, 16);
            activeCheck.TabIndex = 6;
            activeCheck.Text = StringResources.StringLookup.GetString(22196);
            activeCheck.UseVisualStyleBackColor = true;
            // 
            // priceLabel
            // 
            priceLabel.AutoSize = true;
            priceLabel.Location = new Point(322, 50);
            priceLabel.Name = StringResources.StringLookup.GetString(22208);
            priceLabel.Size = new Size(59, 12);
            priceLabel.TabIndex = 31;
            priceLabel.Text = StringResources.StringLookup.GetString(22224);
            // 
            // PriceBox
            // 
            PriceBox.DecimalNum = 2;
            PriceBox.Location = new Point(92, 47);
            PriceBox.Max = 0D;
            PriceBox.MaxLength = 6;
            PriceBox.Min = 0D;
            PriceBox.Name = StringResources.StringLookup.GetString(22238);
            PriceBox.Size = new Size(70, 21);
            PriceBox.TabIndex = 3;
            PriceBox.TextType = QuanotraTextType.Decimal;
            // 
            // unitLabel
            // 
            unitLabel.AutoSize = true;
            unitLabel.Location = new Point(51, 50);
            unitLabel.Name = StringResources.StringLookup.GetString(22262);
            unitLabel.Size = new Size(35, 12);
            unitLabel.TabIndex = 29;
            unitLabel.Text = StringResources.StringLookup.GetString(22278);
            // 
            // SecondNameBox
            // 
            SecondNameBox.DecimalNum = 2;
            SecondNameBox.Location = new Point(92, 122);
            SecondNameBox.Max = 0D;
            SecondNameBox.MaxLength = 60;
            SecondNameBox.Min = 0D;
            SecondNameBox.Name = StringResources.StringLookup.GetString(22288);
            SecondNameBox.Size = new Size(187, 21);
            SecondNameBox.TabIndex = 9;
            SecondNameBox.TextType = QuanotraTextType.String;
            // 
            // barcodeLabel
            // 
            barcodeLabel.AutoSize = true;
            barcodeLabel.Location = new Point(45, 126);
            barcodeLabel.Name = StringResources.StringLookup.GetString(22310);
            barcodeLabel.Size = new Size(41, 12);
            barcodeLabel.TabIndex = 12;
            barcodeLabel.Text = StringResources.StringLookup.GetString(22326);
            // 
            // NameBox
            // 
            NameBox.DecimalNum = 2;
            NameBox.Location = new Point(92, 97);
            NameBox.Max = 0D;
            NameBox.MaxLength = 60;
            NameBox.Min = 0D;
            NameBox.Name = StringResources.StringLookup.GetString(22338);
            NameBox.Size = new Size(187, 21);
            NameBox.TabIndex = 8;
            NameBox.TextType = QuanotraTextType.String;
            // 
            // weightLabel
            // 
            weightLabel.AutoSize = true;
            weightLabel.Location = new Point(45, 101);
            weightLabel.Name = StringResources.StringLookup.GetString(11218);
            weightLabel.Size = new Size(41, 12);
            weightLabel.TabIndex = 10;
            weightLabel.Text = StringResources.StringLookup.GetString(22360);
            // 
            // codeText
            // 
            codeText.DecimalNum = 2;
            codeText.Location = new Point(209, 22);
            codeText.Max = 99D;
            codeText.MaxLength = 6;
            codeText.Min = 1D;
            codeText.Name = StringResources.StringLookup.GetString(22372);
            codeText.Size = new Size(70, 21);
            codeText.TabIndex = 2;
            codeText.TextType = QuanotraTextType.Integer;
            // 
            // originLabel
            // 
            originLabel.AutoSize = true;
            originLabel.Location = new Point(167, 25);
            originLabel.Name = StringResources.StringLookup.GetString(10978);
            originLabel.Size = new Size(35, 12);
            originLabel.TabIndex = 6;
            originLabel.Text = StringResources.StringLookup.GetString(22394);
            // 
            // shortNameText
            // 
            shortNameText.DecimalNum = 2;
            shortNameText.Location = new Point(92, 72);
            shortNameText.Max = 0D;
            shortNameText.MaxLength = 16;
            shortNameText.Min = 0D;
            shortNameText.Name = StringResources.StringLookup.GetString(22404);
            shortNameText.Size = new Size(187, 21);
            shortNameText.TabIndex = 7;
            shortNameText.TextType = QuanotraTextType.Number;
            // 
            // supplierLabel
            // 
            supplierLabel.AutoSize = true;
            supplierLabel.Location = new Point(51, 76);
            supplierLabel.Name = StringResources.StringLookup.GetString(11098);
            supplierLabel.Size = new Size(35, 12);
            supplierLabel.TabIndex = 4;
            supplierLabel.Text = StringResources.StringLookup.GetString(22426);
            // 
            // LfCodeBox
            // 
            LfCodeBox.DecimalNum = 2;
            LfCodeBox.Location = new Point(92, 22);
            LfCodeBox.Max = 0D;
            LfCodeBox.MaxLength = 6;
            LfCodeBox.Min = 0D;
            LfCodeBox.Name = StringResources.StringLookup.GetString(22436);
            LfCodeBox.Size = new Size(70, 21);
            LfCodeBox.TabIndex = 1;
            LfCodeBox.TextType = QuanotraTextType.Integer;
            // 
            // noteLabel
            // 
            noteLabel.AutoSize = true;
            noteLabel.Location = new Point(27, 25);
            noteLabel.Name = StringResources.StringLookup.GetString(11048);
            noteLabel.Size = new Size(59, 12);
            noteLabel.TabIndex = 2;
            noteLabel.Text = StringResources.StringLookup.GetString(22462);
            // 
            // flagsGroup
            // 
            flagsGroup.Controls.Add(passwordLabel);
            flagsGroup.Controls.Add(BarcodeBox);
            flagsGroup.Controls.Add(filterLabel);
            flagsGroup.Controls.Add(filterNameLabel);
            flagsGroup.Controls.Add(dateText);
            flagsGroup.Controls.Add(groupText);
            flagsGroup.Controls.Add(taxCheck);
            flagsGroup.Controls.Add(discountCheckBox);
            flagsGroup.Controls.Add(flagsLabel);
            flagsGroup.Controls.Add(labelCheck);
            flagsGroup.Controls.Add(printCheckBox);
            flagsGroup.Controls.Add(optionsLabel);
            flagsGroup.Controls.Add(hiddenCheckBox);
            flagsGroup.Controls.Add(startLabel);
            flagsGroup.Controls.Add(startTextBox);
            flagsGroup.Controls.Add(startDatePicker);
            flagsGroup.Controls.Add(endLabel);
            flagsGroup.Controls.Add(validFromLabel);
            flagsGroup.Controls.Add(validToPicker);
            flagsGroup.Controls.Add(validToLabel);
            flagsGroup.Location = new Point(645, 3);
            flagsGroup.Name = StringResources.StringLookup.GetString(12462);
            flagsGroup.Size = new Size(280, 200);
            flagsGroup.TabIndex = 44;
            flagsGroup.TabStop = false;
            flagsGroup.Text = StringResources.StringLookup.GetString(22476);
            // 
            // passwordLabel
            // 
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new Point(195, 44);
            passwordLabel.Name = StringResources.StringLookup.GetString(22488);
            passwordLabel.Size = new Size(29, 12);
            passwordLabel.TabIndex = 60;
            passwordLabel.Text = StringResources.StringLookup.GetString(22506);
            // 
            // BarcodeBox
            // 
            BarcodeBox.DecimalNum = 2;
            BarcodeBox.Location = new Point(157, 40);
            BarcodeBox.Max = 0D;
            BarcodeBox.MaxLength = 6;
            BarcodeBox.Min = 0D;
            BarcodeBox.Name = StringResources.StringLookup.GetString(22514);
            BarcodeBox.Size = new Size(32, 21);
            BarcodeBox.TabIndex = 59;
            BarcodeBox.TextType = QuanotraTextType.Integer;
            BarcodeBox.KeyUp += new KeyEventHandler(OnKeepDaysKeyDown);
            // 
            // filterLabel
            // 
            filterLabel.AutoSize = true;
            filterLabel.Location = new Point(134, 72);
            filterLabel.Name = StringResources.StringLookup.GetString(22542);
            filterLabel.Size = new Size(17, 12);
            filterLabel.TabIndex = 58;
            filterLabel.Text = StringResources.StringLookup.GetString(22560);
            // 
            // filterNameLabel
            // 
            filterNameLabel.AutoSize = true;
            filterNameLabel.Location = new Point(134, 100);
            filterNameLabel.Name = StringResources.StringLookup.GetString(22566);
            filterNameLabel.Size = new Size(17, 12);
            filterNameLabel.TabIndex = 57;
            filterNameLabel.Text = StringResources.StringLookup.GetString(22560);
            // 
            // dateText
            // 
            dateText.DecimalNum = 2;
            dateText.Location = new Point(94, 70);
            dateText.Max = 0D;
            dateText.MaxLength = 6;
            dateText.Min = 0D;
            dateText.Name = StringResources.StringLookup.GetString(22584);
            dateText.Size = new Size(32, 21);
            dateText.TabIndex = 56;
            dateText.TextType = QuanotraTextType.Integer;
            // 
            // groupText
            // 
            groupText.DecimalNum = 2;
            groupText.Location = new Point(94, 97);
            groupText.Max = 0D;
            groupText.MaxLength = 6;
            groupText.Min = 0D;
            groupText.Name = StringResources.StringLookup.GetString(22618);
            groupText.Size = new Size(32, 21);
            groupText.TabIndex = 55;
            groupText.TextType = QuanotraTextType.Integer;
            // 
            // taxCheck
            // 
            taxCheck.AutoSize = true;
            taxCheck.Location = new Point(164, 99);
            taxCheck.Name = StringResources.StringLookup.GetString(22658);
            taxCheck.Size = new Size(48, 16);
            taxCheck.TabIndex = 20;
            taxCheck.Text = StringResources.StringLookup.GetString(15144);
            taxCheck.UseVisualStyleBackColor = true;
            // 
            // discountCheckBox
            // 
            discountCheckBox.AutoSize = true;
            discountCheckBox.Location = new Point(208, 151);
            discountCheckBox.Name = StringResources.StringLookup.GetString(22694);
            discountCheckBox.Size = new Size(48, 16);
            discountCheckBox.TabIndex = 22;
            discountCheckBox.Text = StringResources.StringLookup.GetString(15144);
            discountCheckBox.UseVisualStyleBackColor = true;
            discountCheckBox.Visible = false;
            // 
            // flagsLabel
            // 
            flagsLabel.AutoSize = true;
            flagsLabel.Location = new Point(29, 152);
            flagsLabel.Name = StringResources.StringLookup.GetString(22730);
            flagsLabel.Size = new Size(59, 12);
            flagsLabel.TabIndex = 54;
            flagsLabel.Text = StringResources.StringLookup.GetString(22748);
            flagsLabel.Visible = false;
            // 
            // labelCheck
            // 
            labelCheck.AutoSize = true;
            labelCheck.Location = new Point(208, 125);
            labelCheck.Name = StringResources.StringLookup.GetString(22762);
            labelCheck.Size = new Size(48, 16);
            labelCheck.TabIndex = 26;
            labelCheck.Text = StringResources.StringLookup.GetString(15144);
            labelCheck.UseVisualStyleBackColor = true;
            labelCheck.Visible = false;
            // 
            // printCheckBox
            // 
            printCheckBox.AutoSize = true;
            printCheckBox.Location = new Point(164, 71);
            printCheckBox.Name = StringResources.StringLookup.GetString(22792);
            printCheckBox.Size = new Size(48, 16);
            printCheckBox.TabIndex = 24;
            printCheckBox.Text = StringResources.StringLookup.GetString(15144);
            printCheckBox.UseVisualStyleBackColor = true;
            // 
            // optionsLabel
            // 
            optionsLabel.AutoSize = true;
            optionsLabel.Location = new Point(29, 126);
            optionsLabel.Name = StringResources.StringLookup.GetString(22822);
            optionsLabel.Size = new Size(59, 12);
            optionsLabel.TabIndex = 51;
            optionsLabel.Text = StringResources.StringLookup.GetString(22840);
            optionsLabel.Visible = false;
            // 
            // hiddenCheckBox
            // 
            hiddenCheckBox.AutoSize = true;
            hiddenCheckBox.Location = new Point(228, 42);
            hiddenCheckBox.Name = StringResources.StringLookup.GetString(22854);
            hiddenCheckBox.Size = new Size(48, 16);
            hiddenCheckBox.TabIndex = 18;
            hiddenCheckBox.Text = StringResources.StringLookup.GetString(15144);
            hiddenCheckBox.UseVisualStyleBackColor = true;
            // 
            // startLabel
            // 
            startLabel.AutoSize = true;
            startLabel.Location = new Point(134, 44);
            startLabel.Name = StringResources.StringLookup.GetString(22884);
            startLabel.Size = new Size(17, 12);
            startLabel.TabIndex = 49;
            startLabel.Text = StringResources.StringLookup.GetString(22560);
            // 
            // startTextBox
            // 
            startTextBox.DecimalNum = 2;
            startTextBox.Location = new Point(94, 41);
            startTextBox.Max = 0D;
            startTextBox.MaxLength = 6;
            startTextBox.Min = 0D;
            startTextBox.Name = StringResources.StringLookup.GetString(22902);
            startTextBox.Size = new Size(32, 21);
            startTextBox.TabIndex = 17;
            startTextBox.TextType = QuanotraTextType.Integer;
            startTextBox.KeyUp += new KeyEventHandler(OnBarcodeKeyDown);
            // 
            // startDatePicker
            // 
            startDatePicker.Format = DateTimePickerFormat.Time;
            startDatePicker.Location = new Point(94, 123);
            startDatePicker.Name = StringResources.StringLookup.GetString(22930);
            startDatePicker.Size = new Size(107, 21);
            startDatePicker.TabIndex = 25;
            startDatePicker.Visible = false;
            // 
            // endLabel
            // 
            endLabel.AutoSize = true;
            endLabel.Location = new Point(29, 72);
            endLabel.Name = StringResources.StringLookup.GetString(22958);
            endLabel.Size = new Size(59, 12);
            endLabel.TabIndex = 46;
            endLabel.Text = StringResources.StringLookup.GetString(22976);
            // 
            // validFromLabel
            // 
            validFromLabel.AutoSize = true;
            validFromLabel.Location = new Point(29, 44);
            validFromLabel.Name = StringResources.StringLookup.GetString(22990);
            validFromLabel.Size = new Size(59, 12);
            validFromLabel.TabIndex = 44;
            validFromLabel.Text = StringResources.StringLookup.GetString(23008);
            // 
            // validToPicker
            // 
            validToPicker.CustomFormat = "";
            validToPicker.Format = DateTimePickerFormat.Time;
            validToPicker.Location = new Point(94, 149);
            validToPicker.Name = StringResources.StringLookup.GetString(23022);
            validToPicker.Size = new Size(107, 21);
            validToPicker.TabIndex = 21;
            validToPicker.Visible = false;
            // 
            // validToLabel
            // 
            validToLabel.AutoSize = true;
            validToLabel.Location = new Point(29, 100);
            validToLabel.Name = StringResources.StringLookup.GetString(23056);
            validToLabel.Size = new Size(59, 12);
            validToLabel.TabIndex = 42;
            validToLabel.Text = StringResources.StringLookup.GetString(23074);
            // 
            // historyTabPage
            // 
            historyTabPage.Controls.Add(historyGrid);
            historyTabPage.Location = new Point(4, 22);
            historyTabPage.Name = StringResources.StringLookup.GetString(23088);
            historyTabPage.Padding = new Padding(3);
            historyTabPage.Size = new Size(1056, 292);
            historyTabPage.TabIndex = 2;
            historyTabPage.Text = StringResources.StringLookup.GetString(23108);
            historyTabPage.UseVisualStyleBackColor = true;
            // 
            // historyGrid
            // 
            historyGrid.AllowUserToAddRows = false;
            historyGrid.AllowUserToDeleteRows = false;
            historyHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            historyHeaderStyle.BackColor = SystemColors.Control;
            historyHeaderStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            historyHeaderStyle.ForeColor = SystemColors.WindowText;
            historyHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            historyHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            historyHeaderStyle.WrapMode = DataGridViewTriState.True;
            historyGrid.ColumnHeadersDefaultCellStyle = historyHeaderStyle;
            historyGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            historyGrid.Columns.AddRange(new DataGridViewColumn[] {
                historyDateColumn});
            historyCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            historyCellStyle.BackColor = SystemColors.Window;
            historyCellStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            historyCellStyle.ForeColor = SystemColors.ControlText;
            historyCellStyle.SelectionBackColor = SystemColors.Highlight;
            historyCellStyle.SelectionForeColor = SystemColors.HighlightText;
            historyCellStyle.WrapMode = DataGridViewTriState.False;
            historyGrid.DefaultCellStyle = historyCellStyle;
            historyGrid.Dock = DockStyle.Fill;
            historyGrid.Location = new Point(3, 3);
            historyGrid.Name = StringResources.StringLookup.GetString(23120);
            historyRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            historyRowHeaderStyle.BackColor = SystemColors.Control;
            historyRowHeaderStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            historyRowHeaderStyle.ForeColor = SystemColors.WindowText;
            historyRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            historyRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            historyRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            historyGrid.RowHeadersDefaultCellStyle = historyRowHeaderStyle;
            historyGrid.RowHeadersWidth = 60;
            historyGrid.RowTemplate.Height = 23;
            historyGrid.Size = new Size(1050, 286);
            historyGrid.TabIndex = 0;
            // 
            // historyDateColumn
            // 
            historyDateColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            historyDateColumn.DataPropertyName = StringResources.StringLookup.GetString(13056);
            historyDateColumn.HeaderText = StringResources.StringLookup.GetString(23164);
            historyDateColumn.MaxInputLength = 64;
            historyDateColumn.Name = StringResources.StringLookup.GetString(23172);
            historyDateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // linkedTabPage
            // 
            linkedTabPage.Controls.Add(linkedGrid);
            linkedTabPage.Location = new Point(4, 22);
            linkedTabPage.Name = StringResources.StringLookup.GetString(23190);
            linkedTabPage.Padding = new Padding(3);
            linkedTabPage.Size = new Size(1056, 292);
            linkedTabPage.TabIndex = 3;
            linkedTabPage.Text = StringResources.StringLookup.GetString(23210);
            linkedTabPage.UseVisualStyleBackColor = true;
            // 
            // linkedGrid
            // 
            linkedGrid.AllowUserToAddRows = false;
            linkedGrid.AllowUserToDeleteRows = false;
            linkedHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            linkedHeaderStyle.BackColor = SystemColors.Control;
            linkedHeaderStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            linkedHeaderStyle.ForeColor = SystemColors.WindowText;
            linkedHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            linkedHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            linkedHeaderStyle.WrapMode = DataGridViewTriState.True;
            linkedGrid.ColumnHeadersDefaultCellStyle = linkedHeaderStyle;
            linkedGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            linkedGrid.Columns.AddRange(new DataGridViewColumn[] {
                linkedDateColumn});
            linkedCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            linkedCellStyle.BackColor = SystemColors.Window;
            linkedCellStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            linkedCellStyle.ForeColor = SystemColors.ControlText;
            linkedCellStyle.SelectionBackColor = SystemColors.Highlight;
            linkedCellStyle.SelectionForeColor = SystemColors.HighlightText;
            linkedCellStyle.WrapMode = DataGridViewTriState.False;
            linkedGrid.DefaultCellStyle = linkedCellStyle;
            linkedGrid.Dock = DockStyle.Fill;
            linkedGrid.Location = new Point(3, 3);
            linkedGrid.Name = StringResources.StringLookup.GetString(23222);
            linkedRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            linkedRowHeaderStyle.BackColor = SystemColors.Control;
            linkedRowHeaderStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            linkedRowHeaderStyle.ForeColor = SystemColors.WindowText;
            linkedRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            linkedRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            linkedRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            linkedGrid.RowHeadersDefaultCellStyle = linkedRowHeaderStyle;
            linkedGrid.RowHeadersWidth = 60;
            linkedGrid.RowTemplate.Height = 23;
            linkedGrid.Size = new Size(1050, 286);
            linkedGrid.TabIndex = 1;
            // 
            // linkedDateColumn
            // 
            linkedDateColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            linkedDateColumn.DataPropertyName = StringResources.StringLookup.GetString(13056);
            linkedDateColumn.HeaderText = StringResources.StringLookup.GetString(23164);
            linkedDateColumn.MaxInputLength = 64;
            linkedDateColumn.Name = StringResources.StringLookup.GetString(13068);
            linkedDateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // scheduleTabPage
            // 
            scheduleTabPage.Controls.Add(scheduleTabControl);
            scheduleTabPage.Location = new Point(4, 22);
            scheduleTabPage.Name = StringResources.StringLookup.GetString(23254);
            scheduleTabPage.Padding = new Padding(3);
            scheduleTabPage.Size = new Size(1056, 292);
            scheduleTabPage.TabIndex = 4;
            scheduleTabPage.Text = StringResources.StringLookup.GetString(23274);
            scheduleTabPage.UseVisualStyleBackColor = true;
            // 
            // scheduleTabControl
            // 
            scheduleTabControl.Alignment = TabAlignment.Bottom;
            scheduleTabControl.Controls.Add(weeklyTabPage);
            scheduleTabControl.Controls.Add(monthlyTabPage);
            scheduleTabControl.Controls.Add(optionsTabPage);
            scheduleTabControl.Dock = DockStyle.Fill;
            scheduleTabControl.Location = new Point(3, 3);
            scheduleTabControl.Name = StringResources.StringLookup.GetString(23286);
            scheduleTabControl.SelectedIndex = 0;
            scheduleTabControl.Size = new Size(1050, 286);
            scheduleTabControl.TabIndex = 0;
            // 
            // weeklyTabPage
            // 
            weeklyTabPage.Controls.Add(weekGroup);
            weeklyTabPage.Location = new Point(4, 4);
            weeklyTabPage.Name = StringResources.StringLookup.GetString(23312);
            weeklyTabPage.Padding = new Padding(3);
            weeklyTabPage.Size = new Size(1042, 260);
            weeklyTabPage.TabIndex = 0;
            weeklyTabPage.Text = StringResources.StringLookup.GetString(23332);
            weeklyTabPage.UseVisualStyleBackColor = true;
            // 
            // weekGroup
            // 
            weekGroup.Controls.Add(userTextBox);
            weekGroup.Controls.Add(userLabel);
            weekGroup.Controls.Add(mondayPicker);
            weekGroup.Controls.Add(tuesdayPicker);
            weekGroup.Controls.Add(weekLabel);
            weekGroup.Controls.Add(wednesdayPicker);
            weekGroup.Controls.Add(thursdayPicker);
            weekGroup.Controls.Add(weekdayLabel);
            weekGroup.Controls.Add(timeTextBox);
            weekGroup.Controls.Add(dayLabel);
            weekGroup.Controls.Add(enabledCheckBox);
            weekGroup.Location = new Point(6, 6);
            weekGroup.Name = StringResources.StringLookup.GetString(23344);
            weekGroup.Size = new Size(350, 158);
            weekGroup.TabIndex = 12;
            weekGroup.TabStop = false;
            // 
            // userTextBox
            // 
            userTextBox.Location = new Point(106, 61);
            userTextBox.MaxLength = 60;
            userTextBox.Name = StringResources.StringLookup.GetString(23366);
            userTextBox.Size = new Size(188, 21);
            userTextBox.TabIndex = 15;
            // 
            // userLabel
            // 
            userLabel.AutoSize = true;
            userLabel.Location = new Point(39, 64);
            userLabel.Name = StringResources.StringLookup.GetString(23384);
            userLabel.Size = new Size(59, 12);
            userLabel.TabIndex = 14;
            userLabel.Text = StringResources.StringLookup.GetString(23400);
            // 
            // mondayPicker
            // 
            mondayPicker.Format = DateTimePickerFormat.Time;
            mondayPicker.Location = new Point(221, 116);
            mondayPicker.Name = StringResources.StringLookup.GetString(23414);
            mondayPicker.ShowUpDown = true;
            mondayPicker.Size = new Size(73, 21);
            mondayPicker.TabIndex = 13;
            // 
            // tuesdayPicker
            // 
            tuesdayPicker.Format = DateTimePickerFormat.Short;
            tuesdayPicker.Location = new Point(106, 116);
            tuesdayPicker.Name = StringResources.StringLookup.GetString(23432);
            tuesdayPicker.Size = new Size(112, 21);
            tuesdayPicker.TabIndex = 12;
            // 
            // weekLabel
            // 
            weekLabel.AutoSize = true;
            weekLabel.Location = new Point(38, 119);
            weekLabel.Name = StringResources.StringLookup.GetString(23450);
            weekLabel.Size = new Size(59, 12);
            weekLabel.TabIndex = 11;
            weekLabel.Text = StringResources.StringLookup.GetString(23468);
            // 
            // wednesdayPicker
            // 
            wednesdayPicker.Format = DateTimePickerFormat.Time;
            wednesdayPicker.Location = new Point(221, 89);
            wednesdayPicker.Name = StringResources.StringLookup.GetString(23482);
            wednesdayPicker.ShowUpDown = true;
            wednesdayPicker.Size = new Size(73, 21);
            wednesdayPicker.TabIndex = 10;
            // 
            // thursdayPicker
            // 
            thursdayPicker.Format = DateTimePickerFormat.Short;
            thursdayPicker.Location = new Point(106, 89);
            thursdayPicker.Name = StringResources.StringLookup.GetString(23500);
            thursdayPicker.Size = new Size(112, 21);
            thursdayPicker.TabIndex = 9;
            // 
            // weekdayLabel
            // 
            weekdayLabel.AutoSize = true;
            weekdayLabel.Location = new Point(38, 92);
            weekdayLabel.Name = StringResources.StringLookup.GetString(23518);
            weekdayLabel.Size = new Size(59, 12);
            weekdayLabel.TabIndex = 8;
            weekdayLabel.Text = StringResources.StringLookup.GetString(23536);
            // 
            // timeTextBox
            // 
            timeTextBox.DecimalNum = 2;
            timeTextBox.Location = new Point(106, 33);
            timeTextBox.Max = 0D;
            timeTextBox.Min = 0D;
            timeTextBox.Name = StringResources.StringLookup.GetString(23550);
            timeTextBox.Size = new Size(100, 21);
            timeTextBox.TabIndex = 7;
            timeTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // dayLabel
            // 
            dayLabel.AutoSize = true;
            dayLabel.Location = new Point(62, 36);
            dayLabel.Name = StringResources.StringLookup.GetString(23570);
            dayLabel.Size = new Size(35, 12);
            dayLabel.TabIndex = 6;
            dayLabel.Text = StringResources.StringLookup.GetString(23588);
            // 
            // enabledCheckBox
            // 
            enabledCheckBox.AutoSize = true;
            enabledCheckBox.Location = new Point(17, 0);
            enabledCheckBox.Name = StringResources.StringLookup.GetString(23598);
            enabledCheckBox.Size = new Size(72, 16);
            enabledCheckBox.TabIndex = 5;
            enabledCheckBox.Text = StringResources.StringLookup.GetString(23622);
            enabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // monthlyTabPage
            // 
            monthlyTabPage.Controls.Add(monthGroup);
            monthlyTabPage.Location = new Point(4, 4);
            monthlyTabPage.Name = StringResources.StringLookup.GetString(23634);
            monthlyTabPage.Padding = new Padding(3);
            monthlyTabPage.Size = new Size(1042, 260);
            monthlyTabPage.TabIndex = 2;
            monthlyTabPage.Text = StringResources.StringLookup.GetString(23654);
            monthlyTabPage.UseVisualStyleBackColor = true;
            // 
            // monthGroup
            // 
            monthGroup.Controls.Add(monthDaysGroup);
            monthGroup.Controls.Add(rangeGroup);
            monthGroup.Controls.Add(periodGroup);
            monthGroup.Controls.Add(repeatCheckBox);
            monthGroup.Location = new Point(6, 6);
            monthGroup.Name = StringResources.StringLookup.GetString(23666);
            monthGroup.Size = new Size(899, 176);
            monthGroup.TabIndex = 11;
            monthGroup.TabStop = false;
            // 
            // monthDaysGroup
            // 
            monthDaysGroup.Controls.Add(secondDayTimePicker);
            monthDaysGroup.Controls.Add(secondDayPicker);
            monthDaysGroup.Controls.Add(monthDayLabel);
            monthDaysGroup.Controls.Add(lastDayPicker);
            monthDaysGroup.Controls.Add(fromDatePicker);
            monthDaysGroup.Controls.Add(fromLabel);
            monthDaysGroup.Controls.Add(intervalTextBox);
            monthDaysGroup.Controls.Add(intervalLabel);
            monthDaysGroup.Location = new Point(606, 34);
            monthDaysGroup.Name = StringResources.StringLookup.GetString(23688);
            monthDaysGroup.Size = new Size(279, 113);
            monthDaysGroup.TabIndex = 15;
            monthDaysGroup.TabStop = false;
            monthDaysGroup.Text = StringResources.StringLookup.GetString(23710);
            // 
            // secondDayTimePicker
            // 
            secondDayTimePicker.Format = DateTimePickerFormat.Time;
            secondDayTimePicker.Location = new Point(199, 81);
            secondDayTimePicker.Name = StringResources.StringLookup.GetString(23720);
            secondDayTimePicker.Size = new Size(73, 21);
            secondDayTimePicker.TabIndex = 13;
            // 
            // secondDayPicker
            // 
            secondDayPicker.Format = DateTimePickerFormat.Short;
            secondDayPicker.Location = new Point(84, 81);
            secondDayPicker.Name = StringResources.StringLookup.GetString(23752);
            secondDayPicker.Size = new Size(112, 21);
            secondDayPicker.TabIndex = 12;
            // 
            // monthDayLabel
            // 
            monthDayLabel.AutoSize = true;
            monthDayLabel.Location = new Point(16, 84);
            monthDayLabel.Name = StringResources.StringLookup.GetString(23784);
            monthDayLabel.Size = new Size(59, 12);
            monthDayLabel.TabIndex = 11;
            monthDayLabel.Text = StringResources.StringLookup.GetString(23468);
            // 
            // lastDayPicker
            // 
            lastDayPicker.Format = DateTimePickerFormat.Time;
            lastDayPicker.Location = new Point(199, 54);
            lastDayPicker.Name = StringResources.StringLookup.GetString(23802);
            lastDayPicker.Size = new Size(73, 21);
            lastDayPicker.TabIndex = 10;
            // 
            // fromDatePicker
            // 
            fromDatePicker.Format = DateTimePickerFormat.Short;
            fromDatePicker.Location = new Point(84, 54);
            fromDatePicker.Name = StringResources.StringLookup.GetString(23834);
            fromDatePicker.Size = new Size(112, 21);
            fromDatePicker.TabIndex = 9;
            // 
            // fromLabel
            // 
            fromLabel.AutoSize = true;
            fromLabel.Location = new Point(16, 57);
            fromLabel.Name = StringResources.StringLookup.GetString(23866);
            fromLabel.Size = new Size(59, 12);
            fromLabel.TabIndex = 8;
            fromLabel.Text = StringResources.StringLookup.GetString(23536);
            // 
            // intervalTextBox
            // 
            intervalTextBox.DecimalNum = 2;
            intervalTextBox.Location = new Point(84, 27);
            intervalTextBox.Max = 0D;
            intervalTextBox.Min = 0D;
            intervalTextBox.Name = StringResources.StringLookup.GetString(23884);
            intervalTextBox.Size = new Size(100, 21);
            intervalTextBox.TabIndex = 7;
            intervalTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // intervalLabel
            // 
            intervalLabel.AutoSize = true;
            intervalLabel.Location = new Point(40, 30);
            intervalLabel.Name = StringResources.StringLookup.GetString(23908);
            intervalLabel.Size = new Size(29, 12);
            intervalLabel.TabIndex = 6;
            intervalLabel.Text = StringResources.StringLookup.GetString(23926);
            // 
            // rangeGroup
            // 
            rangeGroup.Controls.Add(rangeStartPicker);
            rangeGroup.Controls.Add(rangeEndPicker);
            rangeGroup.Controls.Add(rangeLabel);
            rangeGroup.Controls.Add(yearPicker);
            rangeGroup.Controls.Add(monthPicker);
            rangeGroup.Controls.Add(yearLabel);
            rangeGroup.Controls.Add(dayTextBox);
            rangeGroup.Controls.Add(dayNumberLabel);
            rangeGroup.Location = new Point(313, 34);
            rangeGroup.Name = StringResources.StringLookup.GetString(23934);
            rangeGroup.Size = new Size(279, 113);
            rangeGroup.TabIndex = 14;
            rangeGroup.TabStop = false;
            rangeGroup.Text = StringResources.StringLookup.GetString(23956);
            // 
            // rangeStartPicker
            // 
            rangeStartPicker.Format = DateTimePickerFormat.Time;
            rangeStartPicker.Location = new Point(199, 81);
            rangeStartPicker.Name = StringResources.StringLookup.GetString(23966);
            rangeStartPicker.Size = new Size(73, 21);
            rangeStartPicker.TabIndex = 13;
            // 
            // rangeEndPicker
            // 
            rangeEndPicker.Format = DateTimePickerFormat.Short;
            rangeEndPicker.Location = new Point(84, 81);
            rangeEndPicker.Name = StringResources.StringLookup.GetString(23998);
            rangeEndPicker.Size = new Size(112, 21);
            rangeEndPicker.TabIndex = 12;
            // 
            // rangeLabel
            // 
            rangeLabel.AutoSize = true;
            rangeLabel.Location = new Point(16, 84);
            rangeLabel.Name = StringResources.StringLookup.GetString(24030);
            rangeLabel.Size = new Size(59, 12);
            rangeLabel.TabIndex = 11;
            rangeLabel.Text = StringResources.StringLookup.GetString(23468);
            // 
            // yearPicker
            // 
            yearPicker.Format = DateTimePickerFormat.Time;
            yearPicker.Location = new Point(199, 54);
            yearPicker.Name = StringResources.StringLookup.GetString(24048);
            yearPicker.Size = new Size(73, 21);
            yearPicker.TabIndex = 10;
            // 
            // monthPicker
            // 
            monthPicker.Format = DateTimePickerFormat.Short;
            monthPicker.Location = new Point(84, 54);
            monthPicker.Name = StringResources.StringLookup.GetString(24080);
            monthPicker.Size = new Size(112, 21);
            monthPicker.TabIndex = 9;
            // 
            // yearLabel
            // 
            yearLabel.AutoSize = true;
            yearLabel.Location = new Point(16, 57);
            yearLabel.Name = StringResources.StringLookup.GetString(24112);
            yearLabel.Size = new Size(59, 12);
            yearLabel.TabIndex = 8;
            yearLabel.Text = StringResources.StringLookup.GetString(23536);
            // 
            // dayTextBox
            // 
            dayTextBox.DecimalNum = 2;
            dayTextBox.Location = new Point(84, 27);
            dayTextBox.Max = 0D;
            dayTextBox.Min = 0D;
            dayTextBox.Name = StringResources.StringLookup.GetString(24130);
            dayTextBox.Size = new Size(100, 21);
            dayTextBox.TabIndex = 7;
            dayTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // dayNumberLabel
            // 
            dayNumberLabel.AutoSize = true;
            dayNumberLabel.Location = new Point(40, 30);
            dayNumberLabel.Name = StringResources.StringLookup.GetString(24154);
            dayNumberLabel.Size = new Size(29, 12);
            dayNumberLabel.TabIndex = 6;
            dayNumberLabel.Text = StringResources.StringLookup.GetString(23926);
            // 
            // periodGroup
            // 
            periodGroup.Controls.Add(periodStartPicker);
            periodGroup.Controls.Add(periodEndPicker);
            periodGroup.Controls.Add(periodLabel);
            periodGroup.Controls.Add(periodFromPicker);
            periodGroup.Controls.Add(periodToPicker);
            periodGroup.Controls.Add(periodEndLabel);
            periodGroup.Controls.Add(occurrenceTextBox);
            periodGroup.Controls.Add(occurrenceLabel);
            periodGroup.Location = new Point(17, 34);
            periodGroup.Name = StringResources.StringLookup.GetString(24172);
            periodGroup.Size = new Size(279, 113);
            periodGroup.TabIndex = 13;
            periodGroup.TabStop = false;
            periodGroup.Text = StringResources.StringLookup.GetString(24194);
            // 
            // periodStartPicker
            // 
            periodStartPicker.Format = DateTimePickerFormat.Time;
            periodStartPicker.Location = new Point(199, 81);
            periodStartPicker.Name = StringResources.StringLookup.GetString(24204);
            periodStartPicker.Size = new Size(73, 21);
            periodStartPicker.TabIndex = 13;
            // 
            // periodEndPicker
            // 
            periodEndPicker.Format = DateTimePickerFormat.Short;
            periodEndPicker.Location = new Point(84, 81);
            periodEndPicker.Name = StringResources.StringLookup.GetString(24236);
            periodEndPicker.Size = new Size(112, 21);
            periodEndPicker.TabIndex = 12;
            // 
            // periodLabel
            // 
            periodLabel.AutoSize = true;
            periodLabel.Location = new Point(16, 84);
            periodLabel.Name = StringResources.StringLookup.GetString(24268);
            periodLabel.Size = new Size(59, 12);
            periodLabel.TabIndex = 11;
            periodLabel.Text = StringResources.StringLookup.GetString(23468);
            // 
            // periodFromPicker
            // 
            periodFromPicker.Format = DateTimePickerFormat.Time;
            periodFromPicker.Location = new Point(199, 54);
            periodFromPicker.Name = StringResources.StringLookup.GetString(24286);
            periodFromPicker.Size = new Size(73, 21);
            periodFromPicker.TabIndex = 10;
            // 
            // periodToPicker
            // 
            periodToPicker.Format = DateTimePickerFormat.Short;
            periodToPicker.Location = new Point(84, 54);
            periodToPicker.Name = StringResources.StringLookup.GetString(24318);
            periodToPicker.Size = new Size(112, 21);
            periodToPicker.TabIndex = 9;
            // 
            // periodEndLabel
            // 
            periodEndLabel.AutoSize = true;
            periodEndLabel.Location = new Point(16, 57);
            periodEndLabel.Name = StringResources.StringLookup.GetString(24350);
            periodEndLabel.Size = new Size(59, 12);
            periodEndLabel.TabIndex = 8;
            periodEndLabel.Text = StringResources.StringLookup.GetString(23536);
            // 
            // occurrenceTextBox
            // 
            occurrenceTextBox.DecimalNum = 2;
            occurrenceTextBox.Location = new Point(84, 27);
            occurrenceTextBox.Max = 0D;
            occurrenceTextBox.Min = 0D;
            occurrenceTextBox.Name = StringResources.StringLookup.GetString(24368);
            occurrenceTextBox.Size = new Size(100, 21);
            occurrenceTextBox.TabIndex = 7;
            occurrenceTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // occurrenceLabel
            // 
            occurrenceLabel.AutoSize = true;
            occurrenceLabel.Location = new Point(40, 30);
            occurrenceLabel.Name = StringResources.StringLookup.GetString(24392);
            occurrenceLabel.Size = new Size(29, 12);
            occurrenceLabel.TabIndex = 6;
            occurrenceLabel.Text = StringResources.StringLookup.GetString(23926);
            // 
            // repeatCheckBox
            // 
            repeatCheckBox.AutoSize = true;
            repeatCheckBox.Location = new Point(17, 0);
            repeatCheckBox.Name = StringResources.StringLookup.GetString(24410);
            repeatCheckBox.Size = new Size(84, 16);
            repeatCheckBox.TabIndex = 7;
            repeatCheckBox.Text = StringResources.StringLookup.GetString(24440);
            repeatCheckBox.UseVisualStyleBackColor = true;
            // 
            // optionsTabPage
            // 
            optionsTabPage.Controls.Add(priceGroup);
            optionsTabPage.Controls.Add(sizeGroup);
            optionsTabPage.Location = new Point(4, 4);
            optionsTabPage.Name = StringResources.StringLookup.GetString(24454);
            optionsTabPage.Padding = new Padding(3);
            optionsTabPage.Size = new Size(1042, 260);
            optionsTabPage.TabIndex = 1;
            optionsTabPage.Text = StringResources.StringLookup.GetString(24474);
            optionsTabPage.UseVisualStyleBackColor = true;
            // 
            // priceGroup
            // 
            priceGroup.Controls.Add(printGroup);
            priceGroup.Controls.Add(labelGroup);
            priceGroup.Controls.Add(scaleGroup);
            priceGroup.Controls.Add(scaleCheckBox);
            priceGroup.Location = new Point(6, 96);
            priceGroup.Name = StringResources.StringLookup.GetString(24486);
            priceGroup.Size = new Size(837, 92);
            priceGroup.TabIndex = 16;
            priceGroup.TabStop = false;
            // 
            // printGroup
            // 
            printGroup.Controls.Add(printLabel);
            printGroup.Controls.Add(copiesLabel);
            printGroup.Controls.Add(copiesTextBox);
            printGroup.Controls.Add(pageLabel);
            printGroup.Controls.Add(pageCountTextBox);
            printGroup.Controls.Add(pageCountLabel);
            printGroup.Location = new Point(579, 14);
            printGroup.Name = StringResources.StringLookup.GetString(24510);
            printGroup.Size = new Size(180, 69);
            printGroup.TabIndex = 19;
            printGroup.TabStop = false;
            printGroup.Text = StringResources.StringLookup.GetString(23710);
            // 
            // printLabel
            // 
            printLabel.AutoSize = true;
            printLabel.Location = new Point(107, 45);
            printLabel.Name = StringResources.StringLookup.GetString(24534);
            printLabel.Size = new Size(47, 12);
            printLabel.TabIndex = 22;
            printLabel.Text = StringResources.StringLookup.GetString(24552);
            // 
            // copiesLabel
            // 
            copiesLabel.AutoSize = true;
            copiesLabel.Location = new Point(107, 20);
            copiesLabel.Name = StringResources.StringLookup.GetString(24564);
            copiesLabel.Size = new Size(29, 12);
            copiesLabel.TabIndex = 21;
            copiesLabel.Text = StringResources.StringLookup.GetString(24582);
            // 
            // copiesTextBox
            // 
            copiesTextBox.DecimalNum = 2;
            copiesTextBox.Location = new Point(60, 16);
            copiesTextBox.Max = 0D;
            copiesTextBox.Min = 0D;
            copiesTextBox.Name = StringResources.StringLookup.GetString(24590);
            copiesTextBox.Size = new Size(42, 21);
            copiesTextBox.TabIndex = 20;
            copiesTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // pageLabel
            // 
            pageLabel.AutoSize = true;
            pageLabel.Location = new Point(16, 19);
            pageLabel.Name = StringResources.StringLookup.GetString(24610);
            pageLabel.Size = new Size(35, 12);
            pageLabel.TabIndex = 19;
            pageLabel.Text = StringResources.StringLookup.GetString(24628);
            // 
            // pageCountTextBox
            // 
            pageCountTextBox.DecimalNum = 2;
            pageCountTextBox.Location = new Point(60, 41);
            pageCountTextBox.Max = 0D;
            pageCountTextBox.Min = 0D;
            pageCountTextBox.Name = StringResources.StringLookup.GetString(24638);
            pageCountTextBox.Size = new Size(42, 21);
            pageCountTextBox.TabIndex = 18;
            pageCountTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // pageCountLabel
            // 
            pageCountLabel.AutoSize = true;
            pageCountLabel.Location = new Point(16, 44);
            pageCountLabel.Name = StringResources.StringLookup.GetString(24664);
            pageCountLabel.Size = new Size(35, 12);
            pageCountLabel.TabIndex = 17;
            pageCountLabel.Text = StringResources.StringLookup.GetString(22278);
            // 
            // labelGroup
            // 
            labelGroup.Controls.Add(labelWidthLabel);
            labelGroup.Controls.Add(labelUnitLabel);
            labelGroup.Controls.Add(labelWidthTextBox);
            labelGroup.Controls.Add(labelHeightTextBox);
            labelGroup.Controls.Add(labelCountTextBox);
            labelGroup.Controls.Add(labelCountLabel);
            labelGroup.Location = new Point(350, 14);
            labelGroup.Name = StringResources.StringLookup.GetString(24682);
            labelGroup.Size = new Size(180, 69);
            labelGroup.TabIndex = 18;
            labelGroup.TabStop = false;
            labelGroup.Text = StringResources.StringLookup.GetString(23956);
            // 
            // labelWidthLabel
            // 
            labelWidthLabel.AutoSize = true;
            labelWidthLabel.Location = new Point(107, 45);
            labelWidthLabel.Name = StringResources.StringLookup.GetString(24706);
            labelWidthLabel.Size = new Size(47, 12);
            labelWidthLabel.TabIndex = 22;
            labelWidthLabel.Text = StringResources.StringLookup.GetString(24552);
            // 
            // labelUnitLabel
            // 
            labelUnitLabel.AutoSize = true;
            labelUnitLabel.Location = new Point(107, 20);
            labelUnitLabel.Name = StringResources.StringLookup.GetString(24724);
            labelUnitLabel.Size = new Size(29, 12);
            labelUnitLabel.TabIndex = 21;
            labelUnitLabel.Text = StringResources.StringLookup.GetString(24582);
            // 
            // labelWidthTextBox
            // 
            labelWidthTextBox.DecimalNum = 2;
            labelWidthTextBox.Location = new Point(60, 16);
            labelWidthTextBox.Max = 0D;
            labelWidthTextBox.Min = 0D;
            labelWidthTextBox.Name = StringResources.StringLookup.GetString(24742);
            labelWidthTextBox.Size = new Size(42, 21);
            labelWidthTextBox.TabIndex = 20;
            labelWidthTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // labelHeightTextBox
            // 
            labelHeightTextBox.AutoSize = true;
            labelHeightTextBox.Location = new Point(16, 19);
            labelHeightTextBox.Name = StringResources.StringLookup.GetString(24762);
            labelHeightTextBox.Size = new Size(35, 12);
            labelHeightTextBox.TabIndex = 19;
            labelHeightTextBox.Text = StringResources.StringLookup.GetString(24628);
            // 
            // labelCountTextBox
            // 
            labelCountTextBox.DecimalNum = 2;
            labelCountTextBox.Location = new Point(60, 41);
            labelCountTextBox.Max = 0D;
            labelCountTextBox.Min = 0D;
            labelCountTextBox.Name = StringResources.StringLookup.GetString(24780);
            labelCountTextBox.Size = new Size(42, 21);
            labelCountTextBox.TabIndex = 18;
            labelCountTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // labelCountLabel
            // 
            labelCountLabel.AutoSize = true;
            labelCountLabel.Location = new Point(16, 44);
            labelCountLabel.Name = StringResources.StringLookup.GetString(24806);
            labelCountLabel.Size = new Size(35, 12);
            labelCountLabel.TabIndex = 17;
            labelCountLabel.Text = StringResources.StringLookup.GetString(22278);
            // 
            // scaleGroup
            // 
            scaleGroup.Controls.Add(scaleFactorLabel);
            scaleGroup.Controls.Add(scaleUnitLabel);
            scaleGroup.Controls.Add(scaleTextBox);
            scaleGroup.Controls.Add(scaleOffsetLabel);
            scaleGroup.Controls.Add(scaleOffsetTextBox);
            scaleGroup.Controls.Add(scaleLabel);
            scaleGroup.Location = new Point(121, 14);
            scaleGroup.Name = StringResources.StringLookup.GetString(24824);
            scaleGroup.Size = new Size(180, 69);
            scaleGroup.TabIndex = 17;
            scaleGroup.TabStop = false;
            scaleGroup.Text = StringResources.StringLookup.GetString(24194);
            // 
            // scaleFactorLabel
            // 
            scaleFactorLabel.AutoSize = true;
            scaleFactorLabel.Location = new Point(107, 45);
            scaleFactorLabel.Name = StringResources.StringLookup.GetString(24848);
            scaleFactorLabel.Size = new Size(47, 12);
            scaleFactorLabel.TabIndex = 22;
            scaleFactorLabel.Text = StringResources.StringLookup.GetString(24552);
            // 
            // scaleUnitLabel
            // 
            scaleUnitLabel.AutoSize = true;
            scaleUnitLabel.Location = new Point(107, 20);
            scaleUnitLabel.Name = StringResources.StringLookup.GetString(24866);
            scaleUnitLabel.Size = new Size(29, 12);
            scaleUnitLabel.TabIndex = 21;
            scaleUnitLabel.Text = StringResources.StringLookup.GetString(24582);
            // 
            // scaleTextBox
            // 
            scaleTextBox.DecimalNum = 2;
            scaleTextBox.Location = new Point(60, 16);
            scaleTextBox.Max = 0D;
            scaleTextBox.Min = 0D;
            scaleTextBox.Name = StringResources.StringLookup.GetString(24884);
            scaleTextBox.Size = new Size(42, 21);
            scaleTextBox.TabIndex = 20;
            scaleTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // scaleOffsetLabel
            // 
            scaleOffsetLabel.AutoSize = true;
            scaleOffsetLabel.Location = new Point(16, 19);
            scaleOffsetLabel.Name = StringResources.StringLookup.GetString(24904);
            scaleOffsetLabel.Size = new Size(35, 12);
            scaleOffsetLabel.TabIndex = 19;
            scaleOffsetLabel.Text = StringResources.StringLookup.GetString(24628);
            // 
            // scaleOffsetTextBox
            // 
            scaleOffsetTextBox.DecimalNum = 2;
            scaleOffsetTextBox.Location = new Point(60, 41);
            scaleOffsetTextBox.Max = 0D;
            scaleOffsetTextBox.Min = 0D;
            scaleOffsetTextBox.Name = StringResources.StringLookup.GetString(24922);
            scaleOffsetTextBox.Size = new Size(42, 21);
            scaleOffsetTextBox.TabIndex = 18;
            scaleOffsetTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // scaleLabel
            // 
            scaleLabel.AutoSize = true;
            scaleLabel.Location = new Point(16, 44);
            scaleLabel.Name = StringResources.StringLookup.GetString(24948);
            scaleLabel.Size = new Size(35, 12);
            scaleLabel.TabIndex = 17;
            scaleLabel.Text = StringResources.StringLookup.GetString(22278);
            // 
            // scaleCheckBox
            // 
            scaleCheckBox.AutoSize = true;
            scaleCheckBox.Location = new Point(18, 0);
            scaleCheckBox.Name = StringResources.StringLookup.GetString(24966);
            scaleCheckBox.Size = new Size(84, 16);
            scaleCheckBox.TabIndex = 14;
            scaleCheckBox.Text = StringResources.StringLookup.GetString(24998);
            scaleCheckBox.UseVisualStyleBackColor = true;
            // 
            // sizeGroup
            // 
            sizeGroup.Controls.Add(marginGroup);
            sizeGroup.Controls.Add(paperGroup);
            sizeGroup.Controls.Add(footerGroup);
            sizeGroup.Controls.Add(footerCheckBox);
            sizeGroup.Location = new Point(6, 4);
            sizeGroup.Name = StringResources.StringLookup.GetString(25012);
            sizeGroup.Size = new Size(837, 92);
            sizeGroup.TabIndex = 15;
            sizeGroup.TabStop = false;
            // 
            // marginGroup
            // 
            marginGroup.Controls.Add(marginTopLabel);
            marginGroup.Controls.Add(marginLeftLabel);
            marginGroup.Controls.Add(marginTopTextBox);
            marginGroup.Controls.Add(marginLabel);
            marginGroup.Controls.Add(marginLeftTextBox);
            marginGroup.Controls.Add(sizeLabel);
            marginGroup.Location = new Point(579, 14);
            marginGroup.Name = StringResources.StringLookup.GetString(25034);
            marginGroup.Size = new Size(180, 69);
            marginGroup.TabIndex = 19;
            marginGroup.TabStop = false;
            marginGroup.Text = StringResources.StringLookup.GetString(23710);
            // 
            // marginTopLabel
            // 
            marginTopLabel.AutoSize = true;
            marginTopLabel.Location = new Point(107, 45);
            marginTopLabel.Name = StringResources.StringLookup.GetString(25058);
            marginTopLabel.Size = new Size(29, 12);
            marginTopLabel.TabIndex = 22;
            marginTopLabel.Text = StringResources.StringLookup.GetString(24582);
            // 
            // marginLeftLabel
            // 
            marginLeftLabel.AutoSize = true;
            marginLeftLabel.Location = new Point(107, 20);
            marginLeftLabel.Name = StringResources.StringLookup.GetString(25076);
            marginLeftLabel.Size = new Size(29, 12);
            marginLeftLabel.TabIndex = 21;
            marginLeftLabel.Text = StringResources.StringLookup.GetString(24582);
            // 
            // marginTopTextBox
            // 
            marginTopTextBox.DecimalNum = 2;
            marginTopTextBox.Location = new Point(60, 16);
            marginTopTextBox.Max = 0D;
            marginTopTextBox.Min = 0D;
            marginTopTextBox.Name = StringResources.StringLookup.GetString(25094);
            marginTopTextBox.Size = new Size(42, 21);
            marginTopTextBox.TabIndex = 20;
            marginTopTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // marginLabel
            // 
            marginLabel.AutoSize = true;
            marginLabel.Location = new Point(16, 19);
            marginLabel.Name = StringResources.StringLookup.GetString(25122);
            marginLabel.Size = new Size(35, 12);
            marginLabel.TabIndex = 19;
            marginLabel.Text = StringResources.StringLookup.GetString(24628);
            // 
            // marginLeftTextBox
            // 
            marginLeftTextBox.DecimalNum = 2;
            marginLeftTextBox.Location = new Point(60, 41);
            marginLeftTextBox.Max = 0D;
            marginLeftTextBox.Min = 0D;
            marginLeftTextBox.Name = StringResources.StringLookup.GetString(25140);
            marginLeftTextBox.Size = new Size(42, 21);
            marginLeftTextBox.TabIndex = 18;
            marginLeftTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // sizeLabel
            // 
            sizeLabel.AutoSize = true;
            sizeLabel.Location = new Point(16, 44);
            sizeLabel.Name = StringResources.StringLookup.GetString(25166);
            sizeLabel.Size = new Size(35, 12);
            sizeLabel.TabIndex = 17;
            sizeLabel.Text = StringResources.StringLookup.GetString(25184);
            // 
            // paperGroup
            // 
            paperGroup.Controls.Add(paperWidthLabel);
            paperGroup.Controls.Add(paperHeightLabel);
            paperGroup.Controls.Add(paperWidthTextBox);
            paperGroup.Controls.Add(paperLabel);
            paperGroup.Controls.Add(paperHeightTextBox);
            paperGroup.Controls.Add(paperSizeLabel);
            paperGroup.Location = new Point(350, 14);
            paperGroup.Name = StringResources.StringLookup.GetString(25194);
            paperGroup.Size = new Size(180, 69);
            paperGroup.TabIndex = 18;
            paperGroup.TabStop = false;
            paperGroup.Text = StringResources.StringLookup.GetString(23956);
            // 
            // paperWidthLabel
            // 
            paperWidthLabel.AutoSize = true;
            paperWidthLabel.Location = new Point(107, 45);
            paperWidthLabel.Name = StringResources.StringLookup.GetString(25218);
            paperWidthLabel.Size = new Size(29, 12);
            paperWidthLabel.TabIndex = 22;
            paperWidthLabel.Text = StringResources.StringLookup.GetString(24582);
            // 
            // paperHeightLabel
            // 
            paperHeightLabel.AutoSize = true;
            paperHeightLabel.Location = new Point(107, 20);
            paperHeightLabel.Name = StringResources.StringLookup.GetString(25236);
            paperHeightLabel.Size = new Size(29, 12);
            paperHeightLabel.TabIndex = 21;
            paperHeightLabel.Text = StringResources.StringLookup.GetString(24582);
            // 
            // paperWidthTextBox
            // 
            paperWidthTextBox.DecimalNum = 2;
            paperWidthTextBox.Location = new Point(60, 16);
            paperWidthTextBox.Max = 0D;
            paperWidthTextBox.Min = 0D;
            paperWidthTextBox.Name = StringResources.StringLookup.GetString(25254);
            paperWidthTextBox.Size = new Size(42, 21);
            paperWidthTextBox.TabIndex = 20;
            paperWidthTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // paperLabel
            // 
            paperLabel.AutoSize = true;
            paperLabel.Location = new Point(16, 19);
            paperLabel.Name = StringResources.StringLookup.GetString(25282);
            paperLabel.Size = new Size(35, 12);
            paperLabel.TabIndex = 19;
            paperLabel.Text = StringResources.StringLookup.GetString(24628);
            // 
            // paperHeightTextBox
            // 
            paperHeightTextBox.DecimalNum = 2;
            paperHeightTextBox.Location = new Point(60, 41);
            paperHeightTextBox.Max = 0D;
            paperHeightTextBox.Min = 0D;
            paperHeightTextBox.Name = StringResources.StringLookup.GetString(25300);
            paperHeightTextBox.Size = new Size(42, 21);
            paperHeightTextBox.TabIndex = 18;
            paperHeightTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // paperSizeLabel
            // 
            paperSizeLabel.AutoSize = true;
            paperSizeLabel.Location = new Point(16, 44);
            paperSizeLabel.Name = StringResources.StringLookup.GetString(25326);
            paperSizeLabel.Size = new Size(35, 12);
            paperSizeLabel.TabIndex = 17;
            paperSizeLabel.Text = StringResources.StringLookup.GetString(25184);
            // 
            // footerGroup
            // 
            footerGroup.Controls.Add(footerLabel);
            footerGroup.Controls.Add(footerLeftLabel);
            footerGroup.Controls.Add(footerLeftTextBox);
            footerGroup.Controls.Add(footerCenterLabel);
            footerGroup.Controls.Add(footerCenterTextBox);
            footerGroup.Controls.Add(footerRightLabel);
            footerGroup.Location = new Point(121, 14);
            footerGroup.Name = StringResources.StringLookup.GetString(25344);
            footerGroup.Size = new Size(180, 69);
            footerGroup.TabIndex = 17;
            footerGroup.TabStop = false;
            footerGroup.Text = StringResources.StringLookup.GetString(24194);
            // 
            // footerLabel
            // 
            footerLabel.AutoSize = true;
            footerLabel.Location = new Point(107, 45);
            footerLabel.Name = StringResources.StringLookup.GetString(25368);
            footerLabel.Size = new Size(29, 12);
            footerLabel.TabIndex = 22;
            footerLabel.Text = StringResources.StringLookup.GetString(24582);
            // 
            // footerLeftLabel
            // 
            footerLeftLabel.AutoSize = true;
            footerLeftLabel.Location = new Point(107, 20);
            footerLeftLabel.Name = StringResources.StringLookup.GetString(25386);
            footerLeftLabel.Size = new Size(29, 12);
            footerLeftLabel.TabIndex = 21;
            footerLeftLabel.Text = StringResources.StringLookup.GetString(24582);
            // 
            // footerLeftTextBox
            // 
            footerLeftTextBox.DecimalNum = 2;
            footerLeftTextBox.Location = new Point(60, 16);
            footerLeftTextBox.Max = 0D;
            footerLeftTextBox.Min = 0D;
            footerLeftTextBox.Name = StringResources.StringLookup.GetString(25404);
            footerLeftTextBox.Size = new Size(42, 21);
            footerLeftTextBox.TabIndex = 20;
            footerLeftTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // footerCenterLabel
            // 
            footerCenterLabel.AutoSize = true;
            footerCenterLabel.Location = new Point(16, 19);
            footerCenterLabel.Name = StringResources.StringLookup.GetString(25432);
            footerCenterLabel.Size = new Size(35, 12);
            footerCenterLabel.TabIndex = 19;
            footerCenterLabel.Text = StringResources.StringLookup.GetString(24628);
            // 
            // footerCenterTextBox
            // 
            footerCenterTextBox.DecimalNum = 2;
            footerCenterTextBox.Location = new Point(60, 41);
            footerCenterTextBox.Max = 0D;
            footerCenterTextBox.Min = 0D;
            footerCenterTextBox.Name = StringResources.StringLookup.GetString(25450);
            footerCenterTextBox.Size = new Size(42, 21);
            footerCenterTextBox.TabIndex = 18;
            footerCenterTextBox.TextType = QuanotraTextType.Decimal;
            // 
            // footerRightLabel
            // 
            footerRightLabel.AutoSize = true;
            footerRightLabel.Location = new Point(16, 44);
            footerRightLabel.Name = StringResources.StringLookup.GetString(25476);
            footerRightLabel.Size = new Size(35, 12);
            footerRightLabel.TabIndex = 17;
            footerRightLabel.Text = StringResources.StringLookup.GetString(25184);
            // 
            // footerCheckBox
            // 
            footerCheckBox.AutoSize = true;
            footerCheckBox.Location = new Point(18, 0);
            footerCheckBox.Name = StringResources.StringLookup.GetString(25494);
            footerCheckBox.Size = new Size(96, 16);
            footerCheckBox.TabIndex = 14;
            footerCheckBox.Text = StringResources.StringLookup.GetString(25522);
            footerCheckBox.UseVisualStyleBackColor = true;
            // 
            // printTabPage
            // 
            printTabPage.Controls.Add(printGrid);
            printTabPage.Controls.Add(buttonPanel);
            printTabPage.Location = new Point(4, 4);
            printTabPage.Name = StringResources.StringLookup.GetString(25538);
            printTabPage.Padding = new Padding(3);
            printTabPage.Size = new Size(1070, 324);
            printTabPage.TabIndex = 1;
            printTabPage.Text = StringResources.StringLookup.GetString(25558);
            printTabPage.UseVisualStyleBackColor = true;
            // 
            // printGrid
            // 
            printGrid.AllowUserToAddRows = false;
            printGrid.AllowUserToDeleteRows = false;
            printHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            printHeaderStyle.BackColor = SystemColors.Control;
            printHeaderStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            printHeaderStyle.ForeColor = SystemColors.WindowText;
            printHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            printHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            printHeaderStyle.WrapMode = DataGridViewTriState.True;
            printGrid.ColumnHeadersDefaultCellStyle = printHeaderStyle;
            printGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            printCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            printCellStyle.BackColor = SystemColors.Window;
            printCellStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            printCellStyle.ForeColor = SystemColors.ControlText;
            printCellStyle.SelectionBackColor = SystemColors.Highlight;
            printCellStyle.SelectionForeColor = SystemColors.HighlightText;
            printCellStyle.WrapMode = DataGridViewTriState.False;
            printGrid.DefaultCellStyle = printCellStyle;
            printGrid.Dock = DockStyle.Fill;
            printGrid.Location = new Point(3, 3);
            printGrid.Name = StringResources.StringLookup.GetString(25566);
            printGrid.ReadOnly = true;
            printRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            printRowHeaderStyle.BackColor = SystemColors.Control;
            printRowHeaderStyle.Font = new Font(StringResources.StringLookup.GetString(17908), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            printRowHeaderStyle.ForeColor = SystemColors.WindowText;
            printRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            printRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            printRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            printGrid.RowHeadersDefaultCellStyle = printRowHeaderStyle;
            printGrid.RowTemplate.Height = 23;
            printGrid.Size = new Size(1064, 274);
            printGrid.TabIndex = 103;
            // 
            // buttonPanel
            // 
            buttonPanel.Controls.Add(closeButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(applyButton);
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new Point(3, 277);
            buttonPanel.Name = StringResources.StringLookup.GetString(25596);
            buttonPanel.Size = new Size(1064, 44);
            buttonPanel.TabIndex = 0;
            // 
            // closeButton
            // 
            closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            closeButton.Location = new Point(950, 11);
            closeButton.Name = StringResources.StringLookup.GetString(25612);
            closeButton.Size = new Size(110, 23);
            closeButton.TabIndex = 3;
            closeButton.Text = StringResources.StringLookup.GetString(13258);
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(SendPackages);
            // 
            // cancelButton
            // 
            cancelButton.Location = new Point(170, 11);
            cancelButton.Name = StringResources.StringLookup.GetString(25642);
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = StringResources.StringLookup.GetString(25674);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(DeleteAllRows);
            // 
            // applyButton
            // 
            applyButton.Location = new Point(89, 11);
            applyButton.Name = StringResources.StringLookup.GetString(25686);
            applyButton.Size = new Size(75, 23);
            applyButton.TabIndex = 1;
            applyButton.Text = StringResources.StringLookup.GetString(25714);
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new EventHandler(DeleteSelectedRows);
            // 
            // okButton
            // 
            okButton.Location = new Point(8, 11);
            okButton.Name = StringResources.StringLookup.GetString(25722);
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 0;
            okButton.Text = StringResources.StringLookup.GetString(14568);
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(InsertSelectedRows);
            // 
            // seasonText
            // 
            seasonText.DecimalNum = 2;
            seasonText.Location = new Point(235, 47);
            seasonText.Max = 0D;
            seasonText.MaxLength = 6;
            seasonText.Min = 0D;
            seasonText.Name = StringResources.StringLookup.GetString(25750);
            seasonText.Size = new Size(70, 21);
            seasonText.TabIndex = 109;
            seasonText.TextType = QuanotraTextType.Decimal;
            // 
            // tagLabel
            // 
            tagLabel.AutoSize = true;
            tagLabel.Location = new Point(182, 50);
            tagLabel.Name = StringResources.StringLookup.GetString(25774);
            tagLabel.Size = new Size(47, 12);
            tagLabel.TabIndex = 110;
            tagLabel.Text = StringResources.StringLookup.GetString(25792);
            // 
            // PLUEdit
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            ClientSize = new Size(1078, 555);
            Controls.Add(contentPanel);
            Controls.Add(topPanel);
            Controls.Add(splitter);
            Controls.Add(mainToolStrip);
            KeyPreview = true;
            Margin = new Padding(4);
            Name = StringResources.StringLookup.GetString(25804);
            Text = StringResources.StringLookup.GetString(3954);
            FormClosing += new FormClosingEventHandler(OnFormClosing);
            Load += new EventHandler(OnFormLoad);
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            contentPanel.ResumeLayout(false);
            ((ISupportInitialize)(itemGrid)).EndInit();
            gridContextMenu.ResumeLayout(false);
            mainTabControl.ResumeLayout(false);
            generalTabPage.ResumeLayout(false);
            generalTabControl.ResumeLayout(false);
            detailsTabPage.ResumeLayout(false);
            connectionGroup.ResumeLayout(false);
            connectionGroup.PerformLayout();
            actionGroup.ResumeLayout(false);
            actionGroup.PerformLayout();
            filterGroup.ResumeLayout(false);
            filterGroup.PerformLayout();
            identityGroup.ResumeLayout(false);
            identityGroup.PerformLayout();
            locationPanel.ResumeLayout(false);
            locationPanel.PerformLayout();
            flagsGroup.ResumeLayout(false);
            flagsGroup.PerformLayout();
            historyTabPage.ResumeLayout(false);
            ((ISupportInitialize)(historyGrid)).EndInit();
            linkedTabPage.ResumeLayout(false);
            ((ISupportInitialize)(linkedGrid)).EndInit();
            scheduleTabPage.ResumeLayout(false);
            scheduleTabControl.ResumeLayout(false);
            weeklyTabPage.ResumeLayout(false);
            weekGroup.ResumeLayout(false);
            weekGroup.PerformLayout();
            monthlyTabPage.ResumeLayout(false);
            monthGroup.ResumeLayout(false);
            monthGroup.PerformLayout();
            monthDaysGroup.ResumeLayout(false);
            monthDaysGroup.PerformLayout();
            rangeGroup.ResumeLayout(false);
            rangeGroup.PerformLayout();
            periodGroup.ResumeLayout(false);
            periodGroup.PerformLayout();
            optionsTabPage.ResumeLayout(false);
            priceGroup.ResumeLayout(false);
            priceGroup.PerformLayout();
            printGroup.ResumeLayout(false);
            printGroup.PerformLayout();
            labelGroup.ResumeLayout(false);
            labelGroup.PerformLayout();
            scaleGroup.ResumeLayout(false);
            scaleGroup.PerformLayout();
            sizeGroup.ResumeLayout(false);
            sizeGroup.PerformLayout();
            marginGroup.ResumeLayout(false);
            marginGroup.PerformLayout();
            paperGroup.ResumeLayout(false);
            paperGroup.PerformLayout();
            footerGroup.ResumeLayout(false);
            footerGroup.PerformLayout();
            printTabPage.ResumeLayout(false);
            ((ISupportInitialize)(printGrid)).EndInit();
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
