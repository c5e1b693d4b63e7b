namespace PLUManager
{
    partial class EMachineedit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMachineedit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cMSLabelType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMSAVType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.boxmain = new System.Windows.Forms.SplitContainer();
            this.PGDeviceEdit = new System.Windows.Forms.PropertyGrid();
            this.toolStripDevice = new System.Windows.Forms.ToolStrip();
            this.BExpandAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BAcq = new System.Windows.Forms.ToolStripButton();
            this.splitGrid = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDeviceIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboDeviceCom = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColBaudRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColModeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColScaleNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripGrid = new System.Windows.Forms.ToolStrip();
            this.BNew = new System.Windows.Forms.ToolStripButton();
            this.BDelete = new System.Windows.Forms.ToolStripButton();
            this.BSaveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.BRead = new System.Windows.Forms.ToolStripButton();
            this.BAddDevice = new System.Windows.Forms.ToolStripButton();
            this.BEdit = new System.Windows.Forms.ToolStripButton();
            this.BDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BSearch = new System.Windows.Forms.ToolStripButton();
            this.BClean = new System.Windows.Forms.ToolStripButton();
            this.LabelSerialPort = new System.IO.Ports.SerialPort(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.boxmain)).BeginInit();
            this.boxmain.Panel1.SuspendLayout();
            this.boxmain.Panel2.SuspendLayout();
            this.boxmain.SuspendLayout();
            this.toolStripDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitGrid)).BeginInit();
            this.splitGrid.Panel1.SuspendLayout();
            this.splitGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStripGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // cMSLabelType
            // 
            this.cMSLabelType.Name = "cMSLabelType";
            this.cMSLabelType.Size = new System.Drawing.Size(61, 4);
            // 
            // cMSAVType
            // 
            this.cMSAVType.Name = "cMSAVType";
            this.cMSAVType.Size = new System.Drawing.Size(61, 4);
            // 
            // boxmain
            // 
            this.boxmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boxmain.Location = new System.Drawing.Point(0, 0);
            this.boxmain.Name = "boxmain";
            this.boxmain.Panel1.Controls.Add(this.PGDeviceEdit);
            this.boxmain.Panel1.Controls.Add(this.toolStripDevice);
            this.boxmain.Panel1Collapsed = true;
            this.boxmain.Panel1MinSize = 250;
            this.boxmain.Panel2.Controls.Add(this.splitGrid);
            this.boxmain.Size = new System.Drawing.Size(884, 401);
            this.boxmain.SplitterDistance = 290;
            this.boxmain.TabIndex = 4;
            // 
            // PGDeviceEdit
            // 
            this.PGDeviceEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PGDeviceEdit.Location = new System.Drawing.Point(0, 40);
            this.PGDeviceEdit.Name = "PGDeviceEdit";
            this.PGDeviceEdit.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.PGDeviceEdit.Size = new System.Drawing.Size(290, 60);
            this.PGDeviceEdit.TabIndex = 23;
            this.PGDeviceEdit.ToolbarVisible = false;
            this.PGDeviceEdit.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.prop_PropertyValueChanged);
            // 
            // toolStripDevice
            // 
            this.toolStripDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BExpandAll,
            this.toolStripSeparator1,
            this.BAcq});
            this.toolStripDevice.Location = new System.Drawing.Point(0, 0);
            this.toolStripDevice.Name = "toolStripDevice";
            this.toolStripDevice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripDevice.Size = new System.Drawing.Size(290, 40);
            this.toolStripDevice.TabIndex = 15;
            this.toolStripDevice.Text = "toolStripDevice";
            // 
            // BExpandAll
            // 
            this.BExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("BExpandAll.Image")));
            this.BExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BExpandAll.Name = "BExpandAll";
            this.BExpandAll.Size = new System.Drawing.Size(65, 37);
            this.BExpandAll.Text = "展开/折叠";
            this.BExpandAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BExpandAll.ToolTipText = "展开/折叠";
            this.BExpandAll.Click += new System.EventHandler(this.CLSPGExpandAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // BAcq
            // 
            this.BAcq.Image = ((System.Drawing.Image)(resources.GetObject("BAcq.Image")));
            this.BAcq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BAcq.Name = "BAcq";
            this.BAcq.Size = new System.Drawing.Size(36, 37);
            this.BAcq.Text = "设置";
            this.BAcq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BAcq.Click += new System.EventHandler(this.BAcq_Click);
            // 
            // splitGrid
            // 
            this.splitGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitGrid.Location = new System.Drawing.Point(0, 0);
            this.splitGrid.Name = "splitGrid";
            this.splitGrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitGrid.Panel1.Controls.Add(this.dataGridView1);
            this.splitGrid.Panel1.Controls.Add(this.toolStripGrid);
            this.splitGrid.Panel2Collapsed = true;
            this.splitGrid.Size = new System.Drawing.Size(884, 401);
            this.splitGrid.SplitterDistance = 360;
            this.splitGrid.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColType,
            this.ColSN,
            this.ColDeviceName,
            this.ColDeviceIP,
            this.cboDeviceCom,
            this.ColBaudRate,
            this.ColMode,
            this.ColTypeID,
            this.ColModeID,
            this.ColAID,
            this.ColScaleNo});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(884, 361);
            this.dataGridView1.TabIndex = 15;
            this.dataGridView1.DoubleClick += new System.EventHandler(this.ExecLabelGridMenu_Click);
            this.dataGridView1.Leave += new System.EventHandler(this.DataGridView1_Leave);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDown_Event);
            // 
            // ColType
            // 
            this.ColType.DataPropertyName = "ATypeID";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            this.ColType.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColType.HeaderText = "类型";
            this.ColType.Name = "ColType";
            this.ColType.ReadOnly = true;
            this.ColType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColSN
            // 
            this.ColSN.HeaderText = "序列号";
            this.ColSN.Name = "ColSN";
            this.ColSN.ReadOnly = true;
            // 
            // ColDeviceName
            // 
            this.ColDeviceName.HeaderText = "设备名称";
            this.ColDeviceName.Name = "ColDeviceName";
            // 
            // ColDeviceIP
            // 
            this.ColDeviceIP.HeaderText = "IP地址";
            this.ColDeviceIP.Name = "ColDeviceIP";
            this.ColDeviceIP.Width = 150;
            // 
            // cboDeviceCom
            // 
            this.cboDeviceCom.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.cboDeviceCom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboDeviceCom.HeaderText = "串口";
            this.cboDeviceCom.Name = "cboDeviceCom";
            this.cboDeviceCom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cboDeviceCom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColBaudRate
            // 
            this.ColBaudRate.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColBaudRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColBaudRate.HeaderText = "波特率";
            this.ColBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.ColBaudRate.Name = "ColBaudRate";
            this.ColBaudRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColBaudRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColMode
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            this.ColMode.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColMode.HeaderText = "通讯模式";
            this.ColMode.Name = "ColMode";
            this.ColMode.ReadOnly = true;
            this.ColMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColTypeID
            // 
            this.ColTypeID.HeaderText = "ColTypeID";
            this.ColTypeID.Name = "ColTypeID";
            this.ColTypeID.Visible = false;
            // 
            // ColModeID
            // 
            this.ColModeID.HeaderText = "ColModeID";
            this.ColModeID.Name = "ColModeID";
            this.ColModeID.Visible = false;
            // 
            // ColAID
            // 
            this.ColAID.HeaderText = "ColSN";
            this.ColAID.Name = "ColAID";
            this.ColAID.Visible = false;
            // 
            // ColScaleNo
            // 
            this.ColScaleNo.HeaderText = "秤号";
            this.ColScaleNo.Name = "ColScaleNo";
            // 
            // toolStripGrid
            // 
            this.toolStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BNew,
            this.BDelete,
            this.BSaveAll,
            this.toolStripSeparator2,
            this.BRefresh,
            this.toolStripSeparator3,
            this.BRead,
            this.BAddDevice,
            this.BEdit,
            this.BDownload,
            this.toolStripSeparator4,
            this.BSearch,
            this.BClean});
            this.toolStripGrid.Location = new System.Drawing.Point(0, 0);
            this.toolStripGrid.Name = "toolStripGrid";
            this.toolStripGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripGrid.Size = new System.Drawing.Size(884, 40);
            this.toolStripGrid.TabIndex = 13;
            this.toolStripGrid.Text = "toolStripGrid";
            // 
            // BNew
            // 
            this.BNew.Image = ((System.Drawing.Image)(resources.GetObject("BNew.Image")));
            this.BNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BNew.Name = "BNew";
            this.BNew.Size = new System.Drawing.Size(60, 37);
            this.BNew.Text = "新增";
            this.BNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BNew.Click += new System.EventHandler(this.AddLabelMenu_Click);
            // 
            // BDelete
            // 
            this.BDelete.Image = global::velveRex.Properties.Resources.Delete;
            this.BDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BDelete.Name = "BDelete";
            this.BDelete.Size = new System.Drawing.Size(36, 37);
            this.BDelete.Text = "删除";
            this.BDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BDelete.Click += new System.EventHandler(this.BDelete_Click);
            // 
            // BSaveAll
            // 
            this.BSaveAll.Image = global::velveRex.Properties.Resources.Save;
            this.BSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BSaveAll.Name = "BSaveAll";
            this.BSaveAll.Size = new System.Drawing.Size(36, 37);
            this.BSaveAll.Text = "保存";
            this.BSaveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BSaveAll.Click += new System.EventHandler(this.BSaveAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // BRefresh
            // 
            this.BRefresh.Image = global::velveRex.Properties.Resources.Refresh;
            this.BRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BRefresh.Name = "BRefresh";
            this.BRefresh.Size = new System.Drawing.Size(36, 37);
            this.BRefresh.Text = "刷新";
            this.BRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BRefresh.Click += new System.EventHandler(this.BRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            this.toolStripSeparator3.Visible = false;
            // 
            // BRead
            // 
            this.BRead.Image = ((System.Drawing.Image)(resources.GetObject("BRead.Image")));
            this.BRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BRead.Name = "BRead";
            this.BRead.Size = new System.Drawing.Size(60, 37);
            this.BRead.Text = "读取";
            this.BRead.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BRead.ToolTipText = "读取";
            this.BRead.Visible = false;
            this.BRead.Click += new System.EventHandler(this.BRead_Click);
            // 
            // BAddDevice
            // 
            this.BAddDevice.Image = ((System.Drawing.Image)(resources.GetObject("BAddDevice.Image")));
            this.BAddDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BAddDevice.Name = "BAddDevice";
            this.BAddDevice.Size = new System.Drawing.Size(60, 37);
            this.BAddDevice.Text = "添加设备";
            this.BAddDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BAddDevice.Visible = false;
            this.BAddDevice.Click += new System.EventHandler(this.BAddDevice_Click);
            // 
            // BEdit
            // 
            this.BEdit.Image = ((System.Drawing.Image)(resources.GetObject("BEdit.Image")));
            this.BEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BEdit.Name = "BEdit";
            this.BEdit.Size = new System.Drawing.Size(60, 37);
            this.BEdit.Text = "编辑";
            this.BEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BEdit.ToolTipText = "编辑设备";
            this.BEdit.Visible = false;
            this.BEdit.Click += new System.EventHandler(this.BEdit_Click);
            // 
            // BDownload
            // 
            this.BDownload.Image = ((System.Drawing.Image)(resources.GetObject("BDownload.Image")));
            this.BDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BDownload.Name = "BDownload";
            this.BDownload.Size = new System.Drawing.Size(48, 37);
            this.BDownload.Text = "下传";
            this.BDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BDownload.Visible = false;
            this.BDownload.Click += new System.EventHandler(this.m_Item_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 40);
            // 
            // BSearch
            // 
            this.BSearch.Image = ((System.Drawing.Image)(resources.GetObject("BSearch.Image")));
            this.BSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BSearch.Name = "BSearch";
            this.BSearch.Size = new System.Drawing.Size(60, 37);
            this.BSearch.Text = "搜索";
            this.BSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BSearch.Click += new System.EventHandler(this.BSearch_Click);
            // 
            // BClean
            // 
            this.BClean.Image = ((System.Drawing.Image)(resources.GetObject("BClean.Image")));
            this.BClean.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BClean.Name = "BClean";
            this.BClean.Size = new System.Drawing.Size(60, 37);
            this.BClean.Text = "清除";
            this.BClean.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BClean.Click += new System.EventHandler(this.BClean_Click);
            // 
            // LabelSerialPort
            // 
            this.LabelSerialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.LabelReceiver);
            // 
            // EMachineedit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(884, 401);
            this.Controls.Add(this.boxmain);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "EMachineedit";
            this.Text = "设备录入";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EDevice_FormClosing);
            this.Load += new System.EventHandler(this.EDevice_Load);
            this.boxmain.Panel1.ResumeLayout(false);
            this.boxmain.Panel1.PerformLayout();
            this.boxmain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.boxmain)).EndInit();
            this.boxmain.ResumeLayout(false);
            this.toolStripDevice.ResumeLayout(false);
            this.toolStripDevice.PerformLayout();
            this.splitGrid.Panel1.ResumeLayout(false);
            this.splitGrid.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitGrid)).EndInit();
            this.splitGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStripGrid.ResumeLayout(false);
            this.toolStripGrid.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip cMSLabelType;
        private System.Windows.Forms.ContextMenuStrip cMSAVType;
        private System.Windows.Forms.SplitContainer boxmain;
        private System.IO.Ports.SerialPort LabelSerialPort;
        private System.Windows.Forms.PropertyGrid PGDeviceEdit;
        private System.Windows.Forms.ToolStrip toolStripDevice;
        private System.Windows.Forms.ToolStripButton BExpandAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton BAcq;
        private System.Windows.Forms.SplitContainer splitGrid;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDeviceIP;
        private System.Windows.Forms.DataGridViewComboBoxColumn cboDeviceCom;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColBaudRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColScaleNo;
        private System.Windows.Forms.ToolStrip toolStripGrid;
        private System.Windows.Forms.ToolStripButton BNew;
        private System.Windows.Forms.ToolStripButton BDelete;
        private System.Windows.Forms.ToolStripButton BSaveAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton BRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton BRead;
        private System.Windows.Forms.ToolStripButton BAddDevice;
        private System.Windows.Forms.ToolStripButton BEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton BSearch;
        private System.Windows.Forms.ToolStripButton BDownload;
        private System.Windows.Forms.ToolStripButton BClean;
    }
}
