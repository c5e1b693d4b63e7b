/*
 * Maintains the customer_Scale table of scale devices through a grid and a property grid, and
 * pushes a device's stored parameters to the scale over the network or a serial port. Grid edits
 * and property-grid edits are saved by two separate paths, chosen by the static newflag: value 1
 * runs SaveDataGridView's per-row update or insert, and value 2 runs UpdateDeviceParaInfo's
 * delete-and-insert of objDeviceInfo. Which properties can be edited is switched by rewriting
 * ReadOnlyAttribute instances through reflection, and CloseDialog then repaints the property grid.
 * CreateCmd packs a saved row into a 275-byte frame checked by CRC, and comsyn_DataReceived parses
 * a 133-byte serial reply into a new row. A setting must be saved before it is synced, because the
 * frame is built from the database rather than from the object on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using velveRex;
using velveRex.Class;
using velveRex.Controls;
using static velveRex.Class.Show;

using System.Reflection;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Net;

namespace PLUManager
{
    public class Machineedit : FormBase.basegform
    {
        /// <summary>
        /// Button presets applied by UpdateToolStripButtonMode, one for each editing situation the
        /// caller is entering. The enum value is never stored, so the save path in progress is
        /// tracked separately by newflag.
        /// </summary>
        private enum EditState
        {
            AddNewRow,
            Update,
            AddCopySet,
            AddNewSet,
            BrowseList
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip toolStripDropDownButton3;
        private System.Windows.Forms.ContextMenuStrip toolStripDropDownButton4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// The serial port is used both for sending (SendDataByCOM) and for receiving device
        /// replies in comsyn_DataReceived. OpenCom reconfigures and reopens it before each use, and
        /// the reply handler closes it once it has processed a reply.
        /// </summary>
        private System.IO.Ports.SerialPort comsyn;
        /// <summary>
        /// Shows objDeviceInfo. Which properties are editable is decided at run time by the
        /// ReadOnlyAttribute reflection in this class, not by settings on the grid itself.
        /// </summary>
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// The column order fixes the cell indexes used throughout the class: 0 type text, 1
        /// machine code, 2 device name, 3 IP, 4 serial port, 5 baud rate, 6 mode text, 7 type code,
        /// 8 mode code, 9 record ID, 10 scale number. Inserting or reordering columns shifts every
        /// Cells[n] access below.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMcvalid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceIP;
        private System.Windows.Forms.DataGridViewComboBoxColumn colComPort;
        private System.Windows.Forms.DataGridViewComboBoxColumn colBaudRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnectMode;
        /// <summary>
        /// Columns 7 to 9 are hidden but hold the numeric values that the save and delete code
        /// parses. The record-ID column is named "ID" although its header reads Mcvalid, and
        /// toolStripbuttondeletesetting_Click looks it up by that name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnectTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnectModeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScaleNo;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNewSetting;
        private System.Windows.Forms.ToolStripButton toolStripbuttondeletesetting;
        private System.Windows.Forms.ToolStripButton btnSaveSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnSearchDevice;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton btnCopySet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripbuttonquery;
        private System.Windows.Forms.ToolStripButton btnMachSysUpt;
        private System.Windows.Forms.ToolStripButton btnSearchScale;

        /// <summary>
        /// Database helper through which every read and write of customer_Scale and the lookup
        /// tables passes.
        /// </summary>
        DbClass MDB = new DbClass();
        /// <summary>
        /// Last mouse-down point in the grid, set by dataGridView1_MouseDown. It is the position at
        /// which the type and mode popups open.
        /// </summary>
        Point cusmenulocation;
        /// <summary>
        /// Save mode read by btnSaveSetting_Click. 0 means nothing is pending, 1 means grid rows
        /// were added or edited (SaveDataGridView), and 2 means objDeviceInfo was prepared as a new
        /// or copied setting (UpdateDeviceParaInfo). Because the field is static, every open
        /// Machineedit shares this value.
        /// </summary>
        static int newflag = 0;//for add new setting
        /// <summary>
        /// The one DeviceInfo bound to propertyGrid1. QUICKiMPORTParaFromObj resets it in place
        /// rather than replacing it, so the property grid keeps showing the same instance.
        /// </summary>
        DeviceInfo objDeviceInfo = new DeviceInfo();
        /// <summary>
        /// Type used by the reflection that flips the ReadOnlyAttribute flag on objDeviceInfo's
        /// property descriptors.
        /// </summary>
        Type t = typeof(ReadOnlyAttribute);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The left panel of splitContainer1 holds the property grid and its
        /// Expand/Sync toolbar and starts collapsed. The right panel holds splitContainer2, whose
        /// top panel carries the main toolbar and the device grid and whose bottom panel is
        /// collapsed. Read, New, Copy and Set IP start hidden and are shown together with the
        /// property panel by ShowEvent_OnShowPara. Users cannot add grid rows directly, so
        /// btnNewSetting_Click adds them in code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Machineedit));
            this.toolStripDropDownButton3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripDropDownButton4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colConnectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMcvalid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComPort = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colBaudRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colConnectMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConnectTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConnectModeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScaleNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripbuttondeletesetting = new System.Windows.Forms.ToolStripButton();
            this.btnSaveSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSearchDevice = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.btnCopySet = new System.Windows.Forms.ToolStripButton();
            this.btnMachSysUpt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripbuttonquery = new System.Windows.Forms.ToolStripButton();
            this.comsyn = new System.IO.Ports.SerialPort(this.components);
            this.btnSearchScale = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(61, 4);
            // 
            // toolStripDropDownButton4
            // 
            this.toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            this.toolStripDropDownButton4.Size = new System.Drawing.Size(61, 4);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.propertyGrid1);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel1MinSize = 250;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(884, 401);
            this.splitContainer1.SplitterDistance = 290;
            this.splitContainer1.TabIndex = 4;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 40);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGrid1.Size = new System.Drawing.Size(290, 60);
            this.propertyGrid1.TabIndex = 23;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripButton14});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStrip2.Size = new System.Drawing.Size(290, 40);
            this.toolStrip2.TabIndex = 15;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(65, 37);
            this.toolStripMenuItem1.Text = "Expand";
            this.toolStripMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripMenuItem1.ToolTipText = "Expand";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(36, 37);
            this.toolStripButton14.Text = "Sync";
            this.toolStripButton14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton14.Click += new System.EventHandler(this.toolStripButton14_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new System.Drawing.Size(884, 401);
            this.splitContainer2.SplitterDistance = 360;
            this.splitContainer2.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConnectType,
            this.colMcvalid,
            this.colDeviceName,
            this.colDeviceIP,
            this.colComPort,
            this.colBaudRate,
            this.colConnectMode,
            this.colConnectTypeID,
            this.colConnectModeID,
            this.colID,
            this.colScaleNo});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(884, 361);
            this.dataGridView1.TabIndex = 15;
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            this.dataGridView1.Leave += new System.EventHandler(this.dataGridView1_Leave);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            // 
            // colConnectType
            // 
            this.colConnectType.DataPropertyName = "Type";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            this.colConnectType.DefaultCellStyle = dataGridViewCellStyle1;
            this.colConnectType.HeaderText = "Type";
            this.colConnectType.Name = "colConnectType";
            this.colConnectType.ReadOnly = true;
            this.colConnectType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colConnectType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMcvalid
            // 
            this.colMcvalid.HeaderText = "Machine Code";
            this.colMcvalid.Name = "Mcvalid";
            this.colMcvalid.ReadOnly = true;
            // 
            // colDeviceName
            // 
            this.colDeviceName.HeaderText = "Device Name";
            this.colDeviceName.Name = "colDeviceName";
            // 
            // colDeviceIP
            // 
            this.colDeviceIP.HeaderText = "Device IP";
            this.colDeviceIP.Name = "colDeviceIP";
            this.colDeviceIP.Width = 150;
            // 
            // colComPort
            // 
            this.colComPort.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colComPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colComPort.HeaderText = "Serial Port";
            this.colComPort.Name = "colComPort";
            this.colComPort.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colComPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colBaudRate
            // 
            this.colBaudRate.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colBaudRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colBaudRate.HeaderText = "Baud Rate";
            this.colBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.colBaudRate.Name = "colBaudRate";
            this.colBaudRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBaudRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colConnectMode
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            this.colConnectMode.DefaultCellStyle = dataGridViewCellStyle2;
            this.colConnectMode.HeaderText = "Mode";
            this.colConnectMode.Name = "colConnectMode";
            this.colConnectMode.ReadOnly = true;
            this.colConnectMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colConnectTypeID
            // 
            this.colConnectTypeID.HeaderText = "ConnectType";
            this.colConnectTypeID.Name = "ConnectType";
            this.colConnectTypeID.Visible = false;
            // 
            // colConnectModeID
            // 
            this.colConnectModeID.HeaderText = "ConnectMode";
            this.colConnectModeID.Name = "ConnectMode";
            this.colConnectModeID.Visible = false;
            // 
            // colID
            // 
            this.colID.HeaderText = "Mcvalid";
            this.colID.Name = "ID";
            this.colID.Visible = false;
            // 
            // colScaleNo
            // 
            this.colScaleNo.HeaderText = "Scale No";
            this.colScaleNo.Name = "colScaleNo";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewSetting,
            this.toolStripbuttondeletesetting,
            this.btnSaveSetting,
            this.toolStripSeparator3,
            this.toolStripButton1,
            this.toolStripSeparator4,
            this.btnSearchDevice,
            this.toolStripButton2,
            this.btnCopySet,
            this.btnMachSysUpt,
            this.toolStripSeparator5,
            this.toolStripbuttonquery,
            this.btnSearchScale});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStrip1.Size = new System.Drawing.Size(884, 40);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewSetting
            // 
            this.btnNewSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnNewSetting.Image")));
            this.btnNewSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewSetting.Name = "btnNewSetting";
            this.btnNewSetting.Size = new System.Drawing.Size(60, 37);
            this.btnNewSetting.Text = "Add";
            this.btnNewSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNewSetting.Click += new System.EventHandler(this.btnNewSetting_Click);
            // 
            // toolStripbuttondeletesetting
            // 
            this.toolStripbuttondeletesetting.Image = global::PLUManager.Properties.Resources.Delete;
            this.toolStripbuttondeletesetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbuttondeletesetting.Name = "toolStripbuttondeletesetting";
            this.toolStripbuttondeletesetting.Size = new System.Drawing.Size(36, 37);
            this.toolStripbuttondeletesetting.Text = "Delete";
            this.toolStripbuttondeletesetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripbuttondeletesetting.Click += new System.EventHandler(this.toolStripbuttondeletesetting_Click);
            // 
            // btnSaveSetting
            // 
            this.btnSaveSetting.Image = global::PLUManager.Properties.Resources.Save;
            this.btnSaveSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveSetting.Name = "btnSaveSetting";
            this.btnSaveSetting.Size = new System.Drawing.Size(36, 37);
            this.btnSaveSetting.Text = "Save";
            this.btnSaveSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSaveSetting.Click += new System.EventHandler(this.btnSaveSetting_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::PLUManager.Properties.Resources.Refresh;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 37);
            this.toolStripButton1.Text = "Refresh";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 40);
            this.toolStripSeparator4.Visible = false;
            // 
            // btnSearchDevice
            // 
            this.btnSearchDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchDevice.Image")));
            this.btnSearchDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearchDevice.Name = "btnSearchDevice";
            this.btnSearchDevice.Size = new System.Drawing.Size(60, 37);
            this.btnSearchDevice.Text = "Read";
            this.btnSearchDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSearchDevice.ToolTipText = "Read";
            this.btnSearchDevice.Visible = false;
            this.btnSearchDevice.Click += new System.EventHandler(this.btnSearchDevice_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(60, 37);
            this.toolStripButton2.Text = "New";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // btnCopySet
            // 
            this.btnCopySet.Image = ((System.Drawing.Image)(resources.GetObject("btnCopySet.Image")));
            this.btnCopySet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopySet.Name = "btnCopySet";
            this.btnCopySet.Size = new System.Drawing.Size(60, 37);
            this.btnCopySet.Text = "Copy";
            this.btnCopySet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCopySet.ToolTipText = "Copy Setting";
            this.btnCopySet.Visible = false;
            this.btnCopySet.Click += new System.EventHandler(this.btnCopySet_Click);
            // 
            // btnMachSysUpt
            // 
            this.btnMachSysUpt.Image = ((System.Drawing.Image)(resources.GetObject("btnMachSysUpt.Image")));
            this.btnMachSysUpt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMachSysUpt.Name = "btnMachSysUpt";
            this.btnMachSysUpt.Size = new System.Drawing.Size(48, 37);
            this.btnMachSysUpt.Text = "Set IP";
            this.btnMachSysUpt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMachSysUpt.Visible = false;
            this.btnMachSysUpt.Click += new System.EventHandler(this.btnMachSysUpt_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripbuttonquery
            // 
            this.toolStripbuttonquery.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbuttonquery.Image")));
            this.toolStripbuttonquery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbuttonquery.Name = "toolStripbuttonquery";
            this.toolStripbuttonquery.Size = new System.Drawing.Size(60, 37);
            this.toolStripbuttonquery.Text = "Search";
            this.toolStripbuttonquery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripbuttonquery.Click += new System.EventHandler(this.toolStripbuttonquery_Click);
            // 
            // comsyn
            // 
            this.comsyn.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.comsyn_DataReceived);
            // 
            // btnSearchScale
            // 
            this.btnSearchScale.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchScale.Image")));
            this.btnSearchScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearchScale.Name = "btnSearchScale";
            this.btnSearchScale.Size = new System.Drawing.Size(60, 37);
            this.btnSearchScale.Text = "Report";
            this.btnSearchScale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSearchScale.Click += new System.EventHandler(this.btnSearchScale_Click);
            // 
            // Machineedit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(884, 401);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Machineedit";
            this.Text = "Machineedit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Machineedit_FormClosing);
            this.Load += new System.EventHandler(this.Machineedit_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #region

        /// <summary>
        /// Subscribes to the shared DeviceConfiger instance before calling its Init, so the handler
        /// is already attached when initialisation runs. The title is assigned after
        /// InitializeComponent because the designer code sets its own Text.
        /// </summary>
        public Machineedit():base()
        {
            InitializeComponent();
            this.Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("Device Setting","设备参数设置");
            DeviceConfiger.GetInstance().OnSendData += new DeviceConfiger.SendDataHandler(CmmView_OnSendData);
            DeviceConfiger.GetInstance().Init();
        }
        /// <summary>
        /// Binds the object to the property grid through Invoke, so the method can be called from
        /// outside the UI thread. Any exception from the Invoke is swallowed.
        /// </summary>
        private void RefreshView(DeviceInfo obj)
        {
            try
            {
                this.Invoke(new EventHandler(delegate
                {
                    propertyGrid1.SelectedObject = obj;
                }));
            }
            catch { }
        }
        /// <summary>
        /// Only repaints propertyGrid1 on the UI thread. Callers run it after toggling
        /// ReadOnlyAttribute values so that the grid re-reads which properties are editable.
        /// Exceptions are swallowed, as in RefreshView.
        /// </summary>
        private void CloseDialog()
        {
            try
            {
                this.Invoke(new EventHandler(delegate
                {

                    propertyGrid1.Refresh();
                }));
            }
            catch { }
        }
        void CmmView_OnSendData(DataBag objData)
        {
        }
        /// <summary>
        /// Overload of Form.ShowDialog that takes a string, so the ShowDialog("", ...) calls in
        /// this class open a modal SearchProgressForm. An empty string is passed for a general
        /// search and a row's IP for a single device. boolReport is true only when called from
        /// btnSearchScale_Click.
        /// </summary>
        private void ShowDialog(string strSelectIP, bool boolReport = false)
        {
            SearchProgressForm progress = new SearchProgressForm(strSelectIP, boolReport, 0);
            progress.ShowDialog();
        }

        /// <summary>
        /// Shared Click handler for the items built by MenuItemsClear and RefreshCmmMode. The cells
        /// it writes depend on the grid's current column, not on which menu the item came from. On
        /// column 0 it stores the item text in cell 0 and its Tag in hidden cell 7. On column 6 it
        /// stores the text in cell 6 and the Tag in hidden cell 8; for example, the Serial Port
        /// item stores its text and "1". On any other column it changes nothing.
        /// </summary>
        void menuitem_Click(object sender, EventArgs e)
        {
            ToolStripButton tsmenuitem = (ToolStripButton)sender;
            DataGridViewRow curRow = dataGridView1.CurrentRow;
            if (curRow != null)
            {
                switch (dataGridView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        curRow.Cells[0].Value = tsmenuitem.Text.ToString(); curRow.Cells[7].Value = tsmenuitem.Tag.ToString(); break;
                    case 6:
                        curRow.Cells[6].Value = tsmenuitem.Text.ToString(); curRow.Cells[8].Value = tsmenuitem.Tag.ToString(); break;
                }

            }
        }

        /// <summary>
        /// Asks whether to save and returns true only when the user answers No. dataGridView1_Leave
        /// saves when it gets false, which means the user answered Yes.
        /// </summary>
        private bool IsDevSetChanged()
        {
            bool isChanged = false;
            if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("SaveChange", "参数已修改，是否保存？"), PublicDefine.translatelanguage1.GetMsg("Msg2", "提示"), MessageBoxButtons.YesNo) == DialogResult.No)
                isChanged = true;
            return isChanged;
        }
        /// <summary>
        /// Maps a stored ConnectMode code to its menu text by matching item Tags in
        /// toolStripDropDownButton4; for example, "1" gives the translated Serial Port text. A code
        /// with no matching item is returned unchanged, so the grid shows the raw number.
        /// RefreshCmmMode must have filled the menu first.
        /// </summary>
        private string getCmmModeText(string value)
        {
            for (int i = 0; i < toolStripDropDownButton4.Items.Count; i++)
            {
                ToolStripItem tsDitem = toolStripDropDownButton4.Items[i];
                if (tsDitem.Tag.ToString() == value) return tsDitem.Text.ToString();
            }
            return value.ToString();
        }
        /// <summary>
        /// Same lookup against toolStripDropDownButton3, which MenuItemsClear fills from
        /// PLU_DepartmentType. FillDataGridView uses it to turn the ConnectType code into display
        /// text and falls back to the code itself when nothing matches.
        /// </summary>
        private string getDepartment(string value)
        {
            for (int i = 0; i < toolStripDropDownButton3.Items.Count; i++)
            {
                ToolStripItem tsDitem = toolStripDropDownButton3.Items[i];
                if (tsDitem.Tag.ToString() == value) return tsDitem.Text.ToString();
            }
            return value.ToString();
        }
        /// <summary>
        /// Every state sets all four of Delete, Add, New and Copy. AddNewRow disables only Delete,
        /// and Update disables Add, New and Delete. AddNewSet disables only Copy, AddCopySet
        /// disables only New, and BrowseList enables all four.
        /// </summary>
        private void UpdateToolStripButtonMode(EditState state)
        {
            switch (state)
            {
                case EditState.AddNewRow:
                    toolStripbuttondeletesetting.Enabled = false;
                    btnNewSetting.Enabled = true;
                    toolStripButton2.Enabled = true;
                    btnCopySet.Enabled = true;
                    break;
                case EditState.AddNewSet:
                    toolStripbuttondeletesetting.Enabled = true;
                    btnNewSetting.Enabled = true;
                    toolStripButton2.Enabled = true;
                    btnCopySet.Enabled = false;
                    break;
                case EditState.AddCopySet:
                    toolStripbuttondeletesetting.Enabled = true;
                    btnNewSetting.Enabled = true;
                    toolStripButton2.Enabled = false;
                    btnCopySet.Enabled = true;
                    break;
                case EditState.Update:
                    btnNewSetting.Enabled = false;
                    toolStripButton2.Enabled = false;
                    btnCopySet.Enabled = true;
                    toolStripbuttondeletesetting.Enabled = false;
                    break;
                case EditState.BrowseList:
                    btnCopySet.Enabled = true;
                    btnNewSetting.Enabled = true;
                    toolStripButton2.Enabled = true;
                    toolStripbuttondeletesetting.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Writes every grid row that has a device name back to customer_Scale. For each row it
        /// parses the hidden ID, type and mode cells and the baud cell, then updates the record if
        /// one with that ID exists, or inserts one under a freshly computed ID. Parsing and writing
        /// for all rows share one try block. The first failure therefore stops the loop, rows
        /// already written stay written, and the failure message appears with newflag left
        /// unchanged.
        /// </summary>
        private void SaveDataGridView()
        {
            // Commits any cell still in edit mode; without this, a value still being typed would
            // not yet be in Cells[...].Value.
            dataGridView1.EndEdit();
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    DataGridViewRow row = dataGridView1.Rows[i];
                    string deviceName = row.Cells[2].Value.ToString();
                    // Rows with an empty name are skipped, not deleted.
                    if (!string.IsNullOrEmpty(deviceName))
                    {
                        int rowID = int.Parse(row.Cells[9].Value.ToString());
                        // On a row added by btnNewSetting_Click, cell 7 stays empty until a type
                        // is picked from the column-0 popup. int.Parse then throws and the whole
                        // save ends in the failure message.
                        int connectType = int.Parse(row.Cells[7].Value.ToString());
                        int connectMode = int.Parse(row.Cells[8].Value.ToString());
                        int baudRate = int.Parse(row.Cells[5].Value.ToString());
                        // Existence is checked by ID. A new row carries ID 0, so it is inserted
                        // unless a record with ID 0 already exists.
                        int count = MDB.ReadRowsCount("select * from customer_Scale where ID=" + rowID.ToString() + ";");
                        string comPort, command;
                        if (count > 0)
                        {
                            comPort = "";
                            // The serial-port combo cell is null when FillDataGridView left it
                            // unset, so the port is stored as an empty string.
                            if (row.Cells[4].Value != null) comPort = row.Cells[4].Value.ToString();
                            command = "update customer_Scale set ";
                            command += "DeviceName=";
                            command = command + PublicDefine.QuotedStr(deviceName) + ",";
                            command += "ConnectType=";
                            command = command + connectType.ToString() + ",";
                            command += "ConnectMode=";
                            command = command + connectMode.ToString() + ",";
                            command += "CommonPortName=";
                            command = command + PublicDefine.QuotedStr(comPort) + ",";
                            command += "BaudRate=";
                            command = command + baudRate.ToString() + ",";
                            command += "DeviceIP=";
                            command = command + PublicDefine.QuotedStr(row.Cells[3].Value.ToString()) + ",";
                            command += "Mcvalid=";
                            command = command + PublicDefine.QuotedStr(row.Cells[1].Value.ToString()) + ",";
                            command += "ScaleNo=";
                            command += PublicDefine.QuotedStr(row.Cells[10].Value.ToString());
                            command = command + " where ID=" + rowID.ToString();
                            MDB.PostRow(command);
                        }
                        else
                        {
                            // The new ID is max(ID)+1; for example, a maximum of 7 gives 8. If the
                            // query yields 0 or text that cannot be parsed, 1 is used. The same
                            // scheme appears in UpdateDeviceParaInfo and comsyn_DataReceived.
                            int tmpIDMAX = 0;
                            try
                            {
                                string strSQLMaxID = "select max(ID) from customer_Scale;";
                                tmpIDMAX = int.Parse(MDB.GetStr(strSQLMaxID));
                                if (tmpIDMAX == 0) tmpIDMAX = 1;
                                else tmpIDMAX++;
                            }
                            catch { tmpIDMAX = 1; }
                            comPort = "";
                            if (row.Cells[4].Value != null) comPort = row.Cells[4].Value.ToString();
                            command = "insert into customer_Scale(ID,DeviceName,ConnectType,ConnectMode,CommonPortName,BaudRate,DeviceIP,Mcvalid,ScaleNo)values(";
                            command = command + tmpIDMAX.ToString() + ",";
                            command = command + PublicDefine.QuotedStr(deviceName) + ",";
                            command = command + connectType.ToString() + ",";
                            command = command + connectMode.ToString() + ",";
                            command = command + PublicDefine.QuotedStr(comPort) + ",";
                            command = command + baudRate.ToString() + ",";
                            command = command + PublicDefine.QuotedStr(row.Cells[3].Value.ToString()) + ",";
                            command = command + PublicDefine.QuotedStr(row.Cells[1].Value.ToString()) + ",";
                            command = command + PublicDefine.QuotedStr(row.Cells[10].Value.ToString()) + ")";
                            MDB.PostRow(command);
                        }
                    }
                }
                // newflag is reset only after every row has succeeded, so after a failed save the
                // grid-edit mode stays active for another attempt.
                newflag = 0;
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("SaveSucess", "保存成功！"));
            }
            catch
            {
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("SaveFailure", "保存失败！"));
            }
        }
        /// <summary>
        /// Display texts for the LabelAjust codes, where the array index is the stored code; for
        /// example, "Up" at index 2 is saved as 2. The order must match the LabelAjust switch in
        /// btnCopySet_Click, which maps codes back to these same TrMsg texts.
        /// </summary>
        private string[] GetLabelAjustTexts()
        {
            return new string[]
            {
                PublicDefine.translatelanguage1.TrMsg("Up 4", "上调4"),
                PublicDefine.translatelanguage1.TrMsg("Up 5", "上调5"),
                PublicDefine.translatelanguage1.TrMsg("Up", "上调"),
                PublicDefine.translatelanguage1.TrMsg("Upper 1", "右上调"),
                PublicDefine.translatelanguage1.TrMsg("Upper 2", "右下调"),
                PublicDefine.translatelanguage1.TrMsg("Left 1", "左下调"),
                PublicDefine.translatelanguage1.TrMsg("Down ", "下调"),
                PublicDefine.translatelanguage1.TrMsg("D 2", "下调2"),
                PublicDefine.translatelanguage1.TrMsg("D 3", "下调3"),
                PublicDefine.translatelanguage1.TrMsg("Left", "左调"),
                PublicDefine.translatelanguage1.TrMsg("Left 2", "左上调")
            };
        }
        /// <summary>
        /// Display texts for the RoundType codes, indexed the same way: "Under" is 0, "Five" is 1,
        /// up to "Thirteen" at 9. The RoundType switch in btnCopySet_Click is the reverse mapping.
        /// </summary>
        private string[] GetRoundTypeTexts()
        {
            return new string[]
            {
                PublicDefine.translatelanguage1.TrMsg("Under", "舍弃"),
                PublicDefine.translatelanguage1.TrMsg("Five", "五舍六入"),
                PublicDefine.translatelanguage1.TrMsg("Six", "六舍七入"),
                PublicDefine.translatelanguage1.TrMsg("Seven", "七舍八入"),
                PublicDefine.translatelanguage1.TrMsg("Eight", "八舍九入"),
                PublicDefine.translatelanguage1.TrMsg("Nine", "九舍十入"),
                PublicDefine.translatelanguage1.TrMsg("Ten", "十舍十一入"),
                PublicDefine.translatelanguage1.TrMsg("Eleven", "十一舍十二入"),
                PublicDefine.translatelanguage1.TrMsg("Twelve", "十二舍十三入"),
                PublicDefine.translatelanguage1.TrMsg("Thirteen", "十三舍十四入")
            };
        }
        /// <summary>
        /// Saves objDeviceInfo as one complete customer_Scale row. It first requires CheckDataValid
        /// to pass and at least an IP or a port name to be set. A nonzero ID is deleted and the row
        /// is inserted again under the same ID, while ID 0 gets a new max+1 ID. Display texts
        /// become codes again by comparison with the TrMsg texts that btnCopySet_Click assigns when
        /// loading. On success it locks every property, repaints the property grid and returns to
        /// browse mode.
        /// </summary>
        private void UpdateDeviceParaInfo()
        {
            string strMsg = string.Empty;
            if (!objDeviceInfo.CheckDataValid(out strMsg))
            {
                MessageBox.Show(strMsg);
            }
            else
            {
                dataGridView1.EndEdit();
                string strCommand = string.Empty;
                // With neither an IP nor a port there is nothing to address, so the method returns
                // without a message and without saving.
                if (string.IsNullOrEmpty(objDeviceInfo.DeviceIP) && string.IsNullOrEmpty(objDeviceInfo.ComName)) return;
                if (objDeviceInfo.ID != 0)
                {
                    strCommand = "delete from customer_Scale where ID=" + objDeviceInfo.ID + ";";
                    MDB.PostRow(strCommand);
                }
                else
                {
                    int tmpIDMAX = 0;
                    try
                    {
                        string strSQLMaxID = "select max(ID) from customer_Scale;";
                        tmpIDMAX = int.Parse(MDB.GetStr(strSQLMaxID));
                        if (tmpIDMAX == 0) tmpIDMAX = 1;
                        else tmpIDMAX++;
                    }
                    catch { tmpIDMAX = 1; }
                    objDeviceInfo.ID = tmpIDMAX;
                }
                try
                {
                    strCommand = "insert into customer_Scale(ID,DeviceName,ConnectType,ConnectMode,CommonPortName,BaudRate,DeviceIP,Mcvalid,ScaleNo,";
                    strCommand = strCommand + "PaperType,PriTmpPathName,LcdDensity,PreprintMode,PreprintLen,FName2Type,Zero,AmountDot,InputDot,WeiUnit,LabelAjust,";
                    strCommand = strCommand + "MacAddress,SubMask,Gateway,RoundType,RoundBit,YearBit,WeightPercent,PricePercent,LabelDesity,LabelSpeed,";
                    strCommand = strCommand + "Is0Jump,IsPrnError,IsContinueClean,DisplayTimeOut,Memo,OldDeviceIP)values(";
                    strCommand = strCommand + objDeviceInfo.ID.ToString() + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.DeviceName) + ",";
                    // The Type text is looked up by name in PLU_ConnectType. With no match, the
                    // value between the two commas is left empty.
                    DataTable tmpdth = MDB.ReadRowsDataTable("select ID from PLU_ConnectType where Name=" + PublicDefine.QuotedStr(objDeviceInfo.Type));
                    if (tmpdth.Rows.Count > 0) strCommand = strCommand + tmpdth.Rows[0]["ID"].ToString() + ",";
                    else strCommand += ",";
                    // Mode is stored as 0 for the Net Port text and 1 for any other text, matching
                    // the Tags set in RefreshCmmMode.
                    strCommand = strCommand + (objDeviceInfo.Mode.Equals(PublicDefine.translatelanguage1.TrMsg("Net Port", "网口")) ? "0" : "1") + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.ComName) + ",";
                    // An empty baud rate is written as the unquoted literal 9600. Any other value
                    // is written as quoted text.
                    strCommand = strCommand + (objDeviceInfo.BaudRate.Equals("") ? "9600" : PublicDefine.QuotedStr(objDeviceInfo.BaudRate)) + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.DeviceIP) + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.Mcvalid) + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.ScaleNo) + ",";
                    strCommand = strCommand + (objDeviceInfo.PaperType.Equals(PublicDefine.translatelanguage1.TrMsg("Gap Paper", "间隔纸")) ? "0" : "1") + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.DefaultLabel) + ",";
                    strCommand = strCommand + objDeviceInfo.Lcddensity.ToString() + ",";
                    // Three-way code: Full Print is 0, Position print is 1, and any other text,
                    // such as the Mark Print text set when loading, is 2.
                    if (objDeviceInfo.PreprintMode.ToString() == PublicDefine.translatelanguage1.TrMsg("Full Print", "全幅打印"))
                        strCommand += "0,";
                    else if (objDeviceInfo.PreprintMode.ToString() == PublicDefine.translatelanguage1.TrMsg("Position print", "定位打印"))
                        strCommand += "1,";
                    else
                        strCommand += "2,";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.PreprintLen.ToString()) + ",";
                    // Only is 0 and First is 1, the inverse of the FName2Type mapping in
                    // btnCopySet_Click. Any other text, such as Last, becomes 2.
                    if (objDeviceInfo.PLUNameFA.ToString() == PublicDefine.translatelanguage1.TrMsg("Only", "前5个字符"))
                        strCommand += "0,";
                    else if (objDeviceInfo.PLUNameFA.ToString() == PublicDefine.translatelanguage1.TrMsg("First", "完整字符"))
                        strCommand += "1,";
                    else
                        strCommand += "2,";
                    strCommand = strCommand + (objDeviceInfo.IsZeroPrint.Equals(PublicDefine.translatelanguage1.TrMsg("No", "否")) ? "0" : "1") + ",";
                    strCommand = strCommand + objDeviceInfo.AmountDot.ToString() + ",";
                    strCommand = strCommand + objDeviceInfo.InputDot.ToString() + ",";
                    // Kg is 0, Jin is 1, and any other text, such as the G text set when loading,
                    // is 2.
                    if (objDeviceInfo.WeiUnit.ToString() == PublicDefine.translatelanguage1.TrMsg("Kg", "公斤"))
                        strCommand += "0,";
                    else if (objDeviceInfo.WeiUnit.ToString() == PublicDefine.translatelanguage1.TrMsg("Jin", "市斤"))
                        strCommand += "1,";
                    else
                        strCommand += "2,";
                    // IndexOf compares against freshly translated texts. A text not in the list
                    // gives -1, and an empty value is written.
                    int labelAjustIndex = Array.IndexOf(GetLabelAjustTexts(), objDeviceInfo.LabelAjust);
                    if (labelAjustIndex >= 0)
                        strCommand = strCommand + labelAjustIndex.ToString() + ",";
                    else
                        strCommand += ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.MACAddress) + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.SubMask) + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.Gateway) + ",";
                    int roundTypeIndex = Array.IndexOf(GetRoundTypeTexts(), objDeviceInfo.RoundType);
                    if (roundTypeIndex >= 0)
                        strCommand = strCommand + roundTypeIndex.ToString() + ",";
                    else
                        strCommand += ",";
                    strCommand = strCommand + objDeviceInfo.RoundBit.ToString() + ",";
                    strCommand = strCommand + objDeviceInfo.YearBit.ToString() + ",";
                    strCommand = strCommand + objDeviceInfo.WeightPercent.ToString() + ",";
                    strCommand = strCommand + objDeviceInfo.PricePercent.ToString() + ",";
                    strCommand = strCommand + objDeviceInfo.PrinterDesity.ToString() + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.PrinterSpeed) + ",";
                    // The property names differ from the column names here. MinWeightAllow is
                    // written to Is0Jump, TakePaperAlert to IsPrnError (Closed gives 0), and
                    // IsContinueTare to IsContinueClean.
                    strCommand = strCommand + (objDeviceInfo.MinWeightAllow.Equals(PublicDefine.translatelanguage1.TrMsg("No", "否")) ? "0" : "1") + ",";
                    strCommand = strCommand + (objDeviceInfo.TakePaperAlert.Equals(PublicDefine.translatelanguage1.TrMsg("Closed", "关闭")) ? "0" : "1") + ",";
                    strCommand = strCommand + (objDeviceInfo.IsContinueTare.Equals(PublicDefine.translatelanguage1.TrMsg("No", "否")) ? "0" : "1") + ",";
                    strCommand = strCommand + objDeviceInfo.DisPlayTimeOut.ToString() + ",";
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.Memo) + ",";
                    // OldDeviceIP is saved as it stands in objDeviceInfo. toolStripButton14_Click
                    // later addresses a network scale by this value rather than by DeviceIP.
                    strCommand = strCommand + PublicDefine.QuotedStr(objDeviceInfo.OldDeviceIP) + ")";
                    MDB.PostRow(strCommand);
                    newflag = 0;
                    // After saving, every property is made read-only again by setting the private
                    // flag field (its only instance field) on its ReadOnlyAttribute instance.
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(objDeviceInfo);
                    foreach (PropertyDescriptor item in props)
                    {
                        FieldInfo fi = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                        fi.SetValue(item.Attributes[t], true);
                    }
                    CloseDialog();
                    UpdateToolStripButtonMode(EditState.BrowseList);
                }
                catch
                {
                    MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("SaveFailure", "保存失败！"));
                    return;
                }
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("SaveSucess", "保存成功！"));
            }
        }
        /// <summary>
        /// Rebuilds the column-0 popup from PLU_DepartmentType, with IndexID aliased as ID and
        /// IndexName as DeviceName. Each item's text is the name and its Tag the ID, and rows with
        /// an empty name get no item. Clearing first keeps repeated calls from duplicating items.
        /// </summary>
        private void MenuItemsClear()
        {
            toolStripDropDownButton3.Items.Clear();
            System.Data.DataTable tmpList = new System.Data.DataTable();

            string command = "select IndexID as ID,IndexName as DeviceName from PLU_DepartmentType;";
            tmpList = MDB.ReadRowsDataTable(command);
            for (int j = 0; j < tmpList.Rows.Count; j++)
            {
                System.Data.DataRow row = tmpList.Rows[j];
                string cur_text = row["DeviceName"].ToString();
                if (string.IsNullOrEmpty(cur_text))
                {//dont' add to list 
                    continue;
                }
                ToolStripButton tmptiem = new ToolStripButton(row["DeviceName"].ToString());
                tmptiem.Click += new EventHandler(menuitem_Click);
                tmptiem.Tag = (row["ID"].ToString());
                toolStripDropDownButton3.Items.Add(tmptiem);
            }
        }
        /// <summary>
        /// Rebuilds the two-item mode popup: Net Port tagged "0" and Serial Port tagged "1". These
        /// Tags are the ConnectMode codes that getCmmModeText and the save code rely on.
        /// </summary>
        public void RefreshCmmMode()
        {
            toolStripDropDownButton4.Items.Clear();
            ToolStripButton tmptmpitem = null;
            tmptmpitem = new ToolStripButton(PublicDefine.translatelanguage1.TrMsg("Net Port", "网口"));
            tmptmpitem.Click += new EventHandler(menuitem_Click);
            tmptmpitem.Tag = "0";
            toolStripDropDownButton4.Items.Add(tmptmpitem);
            tmptmpitem = new ToolStripButton(PublicDefine.translatelanguage1.TrMsg("Serial Port", "串口"));
            tmptmpitem.Click += new EventHandler(menuitem_Click);
            tmptmpitem.Tag = "1";
            toolStripDropDownButton4.Items.Add(tmptmpitem);
        }
        /// <summary>
        /// Fills both popups and reloads the serial-port combo items from the ports present right
        /// now. Machineedit_Load runs it before the first grid fill, because FillDataGridView only
        /// sets a row's port when that port is in this list.
        /// </summary>
        private void MenuItemsSerialPortClear()
        {
            RefreshCmmMode();
            MenuItemsClear();
           
            colComPort.Items.Clear();
            string[] ports = SerialPort.GetPortNames();
            for (int p = 0; p < ports.Length; p++)
            {
                colComPort.Items.Add(ports[p]);
            }
        }
        /// <summary>
        /// Copies each property of objPara into objDeviceInfo by name through reflection, so the
        /// bound instance keeps its identity while its values change. Passing new DeviceInfo()
        /// resets it to defaults, and a null argument does nothing. Every property that
        /// TypeDescriptor lists must be found and be settable through GetProperty, or the call
        /// throws.
        /// </summary>
        private void QUICKiMPORTParaFromObj(DeviceInfo objPara)
        {
            if (objPara != null)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(objDeviceInfo);
                foreach (PropertyDescriptor item in props)
                {
                    objDeviceInfo.GetType().GetProperty(item.Name).SetValue(objDeviceInfo, objPara.GetType().GetProperty(item.Name).GetValue(objPara, null), null);
                }
            }
        }
        #endregion
        #region

        /// <summary>
        /// Resets objDeviceInfo to defaults and reloads the grid from the table. It then marks
        /// every property read-only with the same ReadOnlyAttribute toggle the save path uses,
        /// repaints the property grid, and returns to browse mode with newflag 0. Unsaved grid
        /// edits are discarded. Machineedit_Load reuses this handler for the initial fill.
        /// </summary>
        void toolStripButton1_Click(object sender, EventArgs e)
        {
            QUICKiMPORTParaFromObj(new DeviceInfo());
            RefreshDataGridView();
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(objDeviceInfo);
            FieldInfo fi;
            foreach (PropertyDescriptor item in props)
            {
                fi = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                fi.SetValue(item.Attributes[t], true);
            }
            CloseDialog();

            UpdateToolStripButtonMode(EditState.BrowseList);
            newflag = 0;
        }
        /// <summary>
        /// Order matters here. The popups and port list are filled before toolStripButton1_Click
        /// loads the grid, and the property grid is bound to objDeviceInfo last. The ShowEvent
        /// subscription made here is removed in Machineedit_FormClosing.
        /// </summary>
        void Machineedit_Load(object sender, EventArgs e)
        {
            ShowEvent.OnShowPara += new ShowPara(ShowEvent_OnShowPara);
            propertyGrid1.PropertySort = PropertySort.Categorized;
            MenuItemsSerialPortClear();
            toolStripButton1_Click(sender, e);
            RefreshView(objDeviceInfo);
        }
        /// <summary>
        /// Resets objDeviceInfo to defaults and unlocks every property except ID, OldDeviceIP and
        /// PreprintLen, so a complete setting can be entered in the property grid. newflag 2 sends
        /// the next Save to UpdateDeviceParaInfo, which inserts a new row whenever ID is 0.
        /// </summary>
        void toolStripButton2_Click(object sender, EventArgs e)
        {

            QUICKiMPORTParaFromObj(new DeviceInfo());
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(objDeviceInfo);
            foreach (PropertyDescriptor item in props)
            {
                if (item.Name != "ID" && item.Name != "OldDeviceIP" && item.Name != "PreprintLen")
                {

                    FieldInfo fi = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                    fi.SetValue(item.Attributes[t], false);
                }
            }
            CloseDialog();

            UpdateToolStripButtonMode(EditState.AddNewSet);
            newflag = 2;
        }
        /// <summary>
        /// Double-clicking column 0 or 6 rebuilds the matching popup and opens it at the last
        /// mouse-down point. Other columns open no popup. newflag becomes 1 even when there is no
        /// current row, so the next Save goes through SaveDataGridView.
        /// </summary>
        void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            DataGridViewRow curRow = dataGridView1.CurrentRow;
            if (curRow != null)
            {
                switch (dataGridView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        MenuItemsClear();
                        toolStripDropDownButton3.Show(this.dataGridView1, cusmenulocation); break;
                    case 6:
                        RefreshCmmMode();
                        toolStripDropDownButton4.Show(dataGridView1, cusmenulocation); break;

                }
                UpdateToolStripButtonMode(EditState.Update);
            }
            newflag = 1;

        }
        /// <summary>
        /// Loads the current row's full record into objDeviceInfo, turning each stored code into
        /// its display text. It then opens the column's popup as a double-click would, unlocks
        /// every property except ID, OldDeviceIP and PreprintLen, and sets newflag 2.
        /// objDeviceInfo.ID keeps the source record's ID, so the next Save replaces that record
        /// through UpdateDeviceParaInfo's delete and insert.
        /// </summary>
        void btnCopySet_Click(object sender, EventArgs e)
        {
            DataGridViewRow curRow = dataGridView1.CurrentRow;
            if (curRow != null)
            {
                string strID = string.Empty;
                // The hidden ID is passed through int.Parse, so only a number reaches the SQL
                // text.
                strID = int.Parse(curRow.Cells[9].Value.ToString()).ToString();
                System.Data.DataTable tmpdt = MDB.ReadRowsDataTable("select * from customer_Scale where ID=" + strID + ";");
                if (tmpdt.Rows.Count != 0)
                {
                    objDeviceInfo.DeviceName = tmpdt.Rows[0]["DeviceName"].ToString();
                    objDeviceInfo.Mcvalid = tmpdt.Rows[0]["Mcvalid"].ToString();
                    objDeviceInfo.ScaleNo = tmpdt.Rows[0]["ScaleNo"].ToString();

                    // ConnectType holds a PLU_ConnectType ID, whose Name becomes the Type text.
                    // With no matching row, Type keeps its previous value.
                    System.Data.DataTable tmpdth = MDB.ReadRowsDataTable("select * from PLU_ConnectType where ID=" + tmpdt.Rows[0]["ConnectType"].ToString() + ";");
                    if (tmpdth.Rows.Count > 0)
                        objDeviceInfo.Type = tmpdth.Rows[0]["Name"].ToString();

                    // Code 0 becomes the Net Port text and any other code becomes Serial Port, the
                    // reverse of the mapping in UpdateDeviceParaInfo.
                    if (tmpdt.Rows[0]["ConnectMode"].ToString() == "0")
                    {
                        objDeviceInfo.Mode = PublicDefine.translatelanguage1.TrMsg("Net Port", "网口");
                    }
                    else
                    {
                        objDeviceInfo.Mode = PublicDefine.translatelanguage1.TrMsg("Serial Port", "串口");
                    }
                    objDeviceInfo.ID = Convert.ToInt32(tmpdt.Rows[0]["ID"].ToString());
                    objDeviceInfo.Memo = tmpdt.Rows[0]["Memo"].ToString();
                    objDeviceInfo.DeviceIP = tmpdt.Rows[0]["DeviceIP"].ToString();
                    objDeviceInfo.SubMask = tmpdt.Rows[0]["SubMask"].ToString();
                    objDeviceInfo.Gateway = tmpdt.Rows[0]["Gateway"].ToString();
                    objDeviceInfo.MACAddress = tmpdt.Rows[0]["MacAddress"].ToString();
                    objDeviceInfo.ComName = tmpdt.Rows[0]["CommonPortName"].ToString();
                    objDeviceInfo.BaudRate = tmpdt.Rows[0]["BaudRate"].ToString();
                    objDeviceInfo.OldDeviceIP = tmpdt.Rows[0]["OldDeviceIP"].ToString();

                    if (tmpdt.Rows[0]["PaperType"].ToString() == "0")
                    {
                        objDeviceInfo.PaperType = PublicDefine.translatelanguage1.TrMsg("Gap Paper", "间隔纸");
                    }
                    else
                    {
                        objDeviceInfo.PaperType = PublicDefine.translatelanguage1.TrMsg("Universal Paper", "整张纸");
                    }

                    objDeviceInfo.DefaultLabel = tmpdt.Rows[0]["PriTmpPathName"].ToString();
                    objDeviceInfo.Lcddensity = Convert.ToInt16(tmpdt.Rows[0]["LcdDensity"].ToString());

                    if (tmpdt.Rows[0]["PreprintMode"].ToString() == "1")
                        objDeviceInfo.PreprintMode = PublicDefine.translatelanguage1.TrMsg("Position print", "定位打印");
                    else if (tmpdt.Rows[0]["PreprintMode"].ToString() == "0")
                        objDeviceInfo.PreprintMode = PublicDefine.translatelanguage1.TrMsg("Full Print", "全幅打印");
                    else
                        objDeviceInfo.PreprintMode = PublicDefine.translatelanguage1.TrMsg("Mark Print", "黑标打印");

                    objDeviceInfo.PreprintLen = tmpdt.Rows[0]["PreprintLen"].ToString();

                    if (tmpdt.Rows[0]["Zero"].ToString() == "0")
                        objDeviceInfo.IsZeroPrint = PublicDefine.translatelanguage1.TrMsg("No", "否");
                    else
                        objDeviceInfo.IsZeroPrint = PublicDefine.translatelanguage1.TrMsg("Yes", "是");

                    // Codes 0 to 10 follow the index order of GetLabelAjustTexts. Any other code
                    // leaves the text empty, which UpdateDeviceParaInfo then saves as an empty
                    // value.
                    switch (tmpdt.Rows[0]["LabelAjust"].ToString())
                    {
                        case "0"://上调标签
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("Up 4", "上调4");
                            break;
                        case "1":
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("Up 5", "上调5");
                            break;
                        case "2"://上调标签
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("Up", "上调");
                            break;
                        case "3"://上调标签
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("Upper 1", "右上调");
                            break;
                        case "4"://上调标签
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("Upper 2", "右下调");
                            break;
                        case "5"://上调标签
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("Left 1", "左下调");
                            break;
                        case "6"://下调标签
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("Down ", "下调");
                            break;
                        case "7"://下调标签
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("D 2", "下调2");
                            break;
                        case "8"://下调标签
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("D 3", "下调3");
                            break;
                        case "9"://下调标签 
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("Left", "左调");
                            break;
                        case "10"://下调标签
                            objDeviceInfo.LabelAjust = PublicDefine.translatelanguage1.TrMsg("Left 2", "左上调");
                            break;
                        default:
                            objDeviceInfo.LabelAjust = "";
                            break;
                    }

                    objDeviceInfo.PrinterDesity = Convert.ToInt16(tmpdt.Rows[0]["LabelDesity"].ToString());
                    objDeviceInfo.PrinterSpeed = tmpdt.Rows[0]["LabelSpeed"].ToString();

                    if (tmpdt.Rows[0]["Is0Jump"].ToString() == "0")
                        objDeviceInfo.MinWeightAllow = (PublicDefine.translatelanguage1.TrMsg("No", "否"));
                    else
                        objDeviceInfo.MinWeightAllow = (PublicDefine.translatelanguage1.TrMsg("Yes", "是"));

                    if (tmpdt.Rows[0]["IsPrnError"].ToString() == "0")
                        objDeviceInfo.TakePaperAlert = PublicDefine.translatelanguage1.TrMsg("Closed", "关闭");
                    else
                        objDeviceInfo.TakePaperAlert = PublicDefine.translatelanguage1.TrMsg("On", "打开");

                    if (tmpdt.Rows[0]["WeiUnit"].ToString() == "0")
                        objDeviceInfo.WeiUnit = PublicDefine.translatelanguage1.TrMsg("Kg", "公斤");
                    else if (tmpdt.Rows[0]["WeiUnit"].ToString() == "1")
                        objDeviceInfo.WeiUnit = PublicDefine.translatelanguage1.TrMsg("Jin", "市斤");
                    else
                        objDeviceInfo.WeiUnit = PublicDefine.translatelanguage1.TrMsg("G", "克");

                    if (tmpdt.Rows[0]["IsContinueClean"].ToString() == "0")
                        objDeviceInfo.IsContinueTare = PublicDefine.translatelanguage1.TrMsg("No", "否");
                    else
                        objDeviceInfo.IsContinueTare = PublicDefine.translatelanguage1.TrMsg("Yes", "是");

                    if (tmpdt.Rows[0]["FName2Type"].ToString() == "1")
                        objDeviceInfo.PLUNameFA = PublicDefine.translatelanguage1.TrMsg("First", "完整字符");
                    else if (tmpdt.Rows[0]["FName2Type"].ToString() == "0")
                        objDeviceInfo.PLUNameFA = PublicDefine.translatelanguage1.TrMsg("Only", "前5个字符");
                    else
                        objDeviceInfo.PLUNameFA = PublicDefine.translatelanguage1.TrMsg("Last", "后5个字符");


                    objDeviceInfo.AmountDot = Convert.ToInt16(tmpdt.Rows[0]["AmountDot"].ToString());
                    objDeviceInfo.InputDot = Convert.ToInt16(tmpdt.Rows[0]["InputDot"].ToString());


                    // Codes 0 to 9 follow the index order of GetRoundTypeTexts. Any other code
                    // gives an empty text.
                    switch (tmpdt.Rows[0]["RoundType"].ToString())
                    {
                        case "0":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Under", "舍弃");
                            break;
                        case "1":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Five", "五舍六入");
                            break;
                        case "2":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Six", "六舍七入");
                            break;
                        case "3":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Seven", "七舍八入");
                            break;
                        case "4":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Eight", "八舍九入");
                            break;
                        case "5":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Nine", "九舍十入");
                            break;
                        case "6":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Ten", "十舍十一入");
                            break;
                        case "7":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Eleven", "十一舍十二入");
                            break;
                        case "8":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Twelve", "十二舍十三入");
                            break;
                        case "9":
                            objDeviceInfo.RoundType = PublicDefine.translatelanguage1.TrMsg("Thirteen", "十三舍十四入");
                            break;
                        default:
                            objDeviceInfo.RoundType = "";
                            break;
                    }

                    objDeviceInfo.RoundBit = Convert.ToInt16(tmpdt.Rows[0]["RoundBit"].ToString());
                    objDeviceInfo.YearBit = Convert.ToInt16(tmpdt.Rows[0]["YearBit"].ToString());
                    objDeviceInfo.WeightPercent = Convert.ToInt16(tmpdt.Rows[0]["WeightPercent"].ToString());
                    objDeviceInfo.PricePercent = Convert.ToInt16(tmpdt.Rows[0]["PricePercent"].ToString());
                    objDeviceInfo.DisPlayTimeOut = Convert.ToInt16(tmpdt.Rows[0]["DisplayTimeOut"].ToString());

                }
                switch (dataGridView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        MenuItemsClear();
                        toolStripDropDownButton3.Show(this.dataGridView1, cusmenulocation);
                        break;
                    case 6:
                        RefreshCmmMode();
                        toolStripDropDownButton4.Show(dataGridView1, cusmenulocation);
                        break;

                }
                // Same unlock pattern as toolStripButton2_Click. PreprintLen stays locked until
                // Preprint Mode is changed away from Full Print in
                // propertyGrid1_PropertyValueChanged.
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(objDeviceInfo);
                foreach (PropertyDescriptor item in props)
                {
                    if (item.Name != "ID" && item.Name != "OldDeviceIP" && item.Name != "PreprintLen")
                    {
                        FieldInfo fi = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                        fi.SetValue(item.Attributes[t], false);
                    }
                }
                CloseDialog();

                UpdateToolStripButtonMode(EditState.AddCopySet);
            }
            // newflag is set even when there is no current row, so a later Save runs
            // UpdateDeviceParaInfo on whatever objDeviceInfo holds.
            newflag = 2;
        }
        void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            cusmenulocation = e.Location;
        }
        /// <summary>
        /// Dispatches on newflag. Value 2 saves objDeviceInfo, 1 saves the grid and returns to
        /// browse mode, and 0 saves nothing. The grid is reloaded from the table in every case, so
        /// with newflag 0 any unsaved grid edits are dropped.
        /// </summary>
        void btnSaveSetting_Click(object sender, EventArgs e)
        {
            if (newflag == 2)
            {
                UpdateDeviceParaInfo();
            }
            else if (newflag == 1)
            {
                SaveDataGridView();
                UpdateToolStripButtonMode(EditState.BrowseList);
            }

            RefreshDataGridView();
        }
        /// <summary>
        /// After confirmation, deletes each row in SelectedRows by its hidden ID cell. With the
        /// grid's default row-header selection, a row counts as selected only when picked through
        /// its header, so a row with only a cell selected is not deleted. The grid is reloaded even
        /// when the user answers No.
        /// </summary>
        void toolStripbuttondeletesetting_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(velveRex.Class.PublicDefine.translatelanguage1.GetMsg("SureDelRecord", "确定要删除选中的记录（单击【是】删除该记录）吗？"), velveRex.Class.PublicDefine.translatelanguage1.GetMsg("Msg2", "提示　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                int delrecordcount = dataGridView1.SelectedRows.Count;
                if (delrecordcount > 0)
                    for (int i = 0; i < delrecordcount; i++)
                        MDB.DeleteRows("delete from customer_Scale where ID=" + int.Parse(dataGridView1.SelectedRows[i].Cells["ID"].Value.ToString()).ToString());
            }
            RefreshDataGridView();
        }
        /// <summary>
        /// Pushes the stored setting to the scale. It refuses while ScaleNo is read-only, then runs
        /// Save first so that CreateCmd, which reads from the table, sees the current values. After
        /// confirmation it sends the CreateCmd frame followed by the fixed command in cmdString.
        /// The network path waits 50 ms between the two sends and the serial path 200 ms. The
        /// success message appears right after the writes, without waiting for a reply.
        /// </summary>
        void toolStripButton14_Click(object sender, EventArgs e)
        {

            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(objDeviceInfo);
            foreach (PropertyDescriptor item in props)
            {
                if (item.Name == "ScaleNo")
                {
                    if (item.IsReadOnly)
                    {
                        MessageBox.Show(PublicDefine.translatelanguage1.TrMsg("Original machine number cannot be changed", "原机号不能修改"));
                        return;
                    }
                }
            }

            btnSaveSetting_Click(sender, e);
            if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("CmdSyncSetting", "确认该参数与电子秤机上的操作系统同步吗？"), PublicDefine.translatelanguage1.GetMsg("PoMsg", "提示"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string cmdString = "41 54 2B 50 43 53 45 54 52 55 3D 30 0D 0A";
                byte[] DataArray = ScaleConverter.HexStr2ByteArr(cmdString);
                // With neither an old IP nor a port name there is no destination, so the method
                // returns silently.
                if (string.IsNullOrEmpty(objDeviceInfo.OldDeviceIP) && string.IsNullOrEmpty(objDeviceInfo.ComName)) return;
                try
                {
                    // The network and serial paths are told apart by comparing Mode with the
                    // translated texts, the same ones btnCopySet_Click assigns. The network path
                    // sends to OldDeviceIP.
                    if (objDeviceInfo.Mode == PublicDefine.translatelanguage1.TrMsg("Net Port", "网口"))
                    {
                        if (!string.IsNullOrEmpty(objDeviceInfo.OldDeviceIP))
                        {
                            // A null frame means no record has that ID, and then nothing is sent
                            // and no message appears. CreateCmd runs once for this test and again
                            // for the send, so the record is read twice.
                            if (CreateCmd() != null)
                            {
                                DeviceConfiger.GetInstance().SendDataByIP(CreateCmd(), objDeviceInfo.OldDeviceIP);
                                Thread.Sleep(50);
                                DeviceConfiger.GetInstance().SendDataByIP(DataArray, objDeviceInfo.OldDeviceIP);

                                MessageBox.Show(velveRex.Class.PublicDefine.translatelanguage1.GetMsg("SyncTimeSucess", "同步数据成功！"), velveRex.Class.PublicDefine.translatelanguage1.GetMsg("PoMsg", "提示"));
                            }
                        }
                    }
                    else if (objDeviceInfo.Mode == PublicDefine.translatelanguage1.TrMsg("Serial Port", "串口"))
                    {
                        if (OpenCom(objDeviceInfo.ComName))
                        {
                            if (CreateCmd() != null)
                            {
                                SendDataByCOM(CreateCmd());
                                Thread.Sleep(200);
                                SendDataByCOM(DataArray);
                                MessageBox.Show(velveRex.Class.PublicDefine.translatelanguage1.GetMsg("SyncTimeSucess", "同步数据成功！"), velveRex.Class.PublicDefine.translatelanguage1.GetMsg("PoMsg", "提示"));
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception while building or sending ends up here, for example a field
                    // above 255 reaching Convert.ToByte in CreateCmd.
                    MessageBox.Show(velveRex.Class.PublicDefine.translatelanguage1.GetMsg("SyncFailure", "电子秤参数设置有误，同步数据失败！"), velveRex.Class.PublicDefine.translatelanguage1.GetMsg("PoMsg", "提示"));
                }

            }

        }
        /// <summary>
        /// Builds a 275-byte frame: a fixed 17-byte header at indexes 0 to 16, a 256-byte payload
        /// at 17 to 272, and a 2-byte CRC at 273 and 274. The payload comes from the customer_Scale
        /// row with objDeviceInfo.ID: Mcvalid (8 bytes) at 17, name (60) at 25, IP (4) at 85, baud
        /// (4) at 89, and scale number (2) at 93. Eleven single bytes follow at 95, MAC (6) at 106,
        /// mask (4) at 112, gateway (4) at 116, and eleven more bytes at 120, ending at 130; the
        /// rest stays zero. Returns null when no row matches.
        /// </summary>
        private byte[] CreateCmd()
        {
            byte[] Cdata = new byte[275];
            byte[] ptmpdata = new byte[258];
            if (objDeviceInfo != null)
            {
                byte[] tmp;
                int getkeyhead = 0;
                Cdata[getkeyhead++] = 0x03;
                Cdata[getkeyhead++] = 0x00;
                Cdata[getkeyhead++] = 0x00;
                Cdata[getkeyhead++] = 0x00;
                Cdata[getkeyhead++] = 0x00;
                Cdata[getkeyhead++] = 0x00;
                Cdata[getkeyhead++] = 0x0b;
                Cdata[getkeyhead++] = 0x80;
                Cdata[getkeyhead++] = 0x05;
                Cdata[getkeyhead++] = 0x00;
                Cdata[getkeyhead++] = 0x00;
                Cdata[getkeyhead++] = 0x00;
                Cdata[getkeyhead++] = 0x00;
                Cdata[getkeyhead++] = 0x01;
                Cdata[getkeyhead++] = 0x02;
                Cdata[getkeyhead++] = 0x93;
                Cdata[getkeyhead++] = 0x04;
                string strmcvalid = "select * from customer_Scale Where ID=" + objDeviceInfo.ID + ";";
                DataTable tmpDt1 = new DataTable();
                tmpDt1 = MDB.ReadRowsDataTable(strmcvalid);
                if (tmpDt1.Rows.Count > 0)
                {
                    tmp = new byte[8];
                    // Mcvalid is parsed as an Int64, with empty text treated as 0, and its bytes
                    // are passed through ScaleConverter.SmallToMaxType. The baud rate and scale
                    // number below are handled the same way.
                    tmp = BitConverter.GetBytes(Int64.Parse(tmpDt1.Rows[0]["Mcvalid"].ToString().Equals("") ? "0" : tmpDt1.Rows[0]["Mcvalid"].ToString()));
                    tmp = ScaleConverter.SmallToMaxType(tmp);
                    Array.Copy(tmp, 0, Cdata, getkeyhead, tmp.Length); getkeyhead += 8;
                    tmp = new byte[60];
                    // The Encoding.Default bytes are copied at their full length, but the cursor
                    // always advances by 60, so the name occupies a fixed 60-byte slot padded with
                    // zeros.
                    tmp = Encoding.Default.GetBytes(tmpDt1.Rows[0]["DeviceName"].ToString());
                    Array.Copy(tmp, 0, Cdata, getkeyhead, tmp.Length); getkeyhead += 60;
                    tmp = ScaleConverter.ConverToNetArr(tmpDt1.Rows[0]["DeviceIP"].ToString().Equals("") ? "0.0.0.0" : tmpDt1.Rows[0]["DeviceIP"].ToString());
                    Array.Copy(tmp, 0, Cdata, getkeyhead, tmp.Length); getkeyhead += 4;
                    tmp = BitConverter.GetBytes(Convert.ToInt32(tmpDt1.Rows[0]["BaudRate"].ToString()));
                    tmp = ScaleConverter.SmallToMaxType(tmp);
                    Array.Copy(tmp, 0, Cdata, getkeyhead, tmp.Length); getkeyhead += 4;
                    tmp = BitConverter.GetBytes(Convert.ToInt16(tmpDt1.Rows[0]["ScaleNo"].ToString()));
                    tmp = ScaleConverter.SmallToMaxType(tmp);
                    Array.Copy(tmp, 0, Cdata, getkeyhead, tmp.Length); getkeyhead += 2;
                    // Each single-byte field goes through Convert.ToByte, which throws
                    // OverflowException for values above 255 or below 0. The caller's catch
                    // reports that as a failed sync.
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["PaperType"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["PriTmpPathName"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["LcdDensity"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["PreprintMode"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["PreprintLen"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["FName2Type"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["Zero"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["AmountDot"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["InputDot"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["WeiUnit"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["LabelAjust"].ToString()));
                    // Dashes are removed from the MAC text and the rest is read as hex into 6
                    // bytes.
                    tmp = ScaleConverter.HexStr2ByteArr(tmpDt1.Rows[0]["MacAddress"].ToString().Replace("-", ""));
                    Array.Copy(tmp, 0, Cdata, getkeyhead, tmp.Length); getkeyhead += 6;
                    tmp = ScaleConverter.ConverToNetArr(tmpDt1.Rows[0]["SubMask"].ToString().Equals("") ? "0.0.0.0" : tmpDt1.Rows[0]["SubMask"].ToString());
                    Array.Copy(tmp, 0, Cdata, getkeyhead, tmp.Length); getkeyhead += 4;
                    tmp = ScaleConverter.ConverToNetArr(tmpDt1.Rows[0]["Gateway"].ToString().Equals("") ? "0.0.0.0" : tmpDt1.Rows[0]["Gateway"].ToString());
                    Array.Copy(tmp, 0, Cdata, getkeyhead, tmp.Length); getkeyhead += 4;
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["RoundType"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["RoundBit"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["YearBit"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["WeightPercent"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["PricePercent"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["LabelDesity"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["LabelSpeed"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["Is0Jump"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["IsPrnError"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["IsContinueClean"].ToString()));
                    Cdata[getkeyhead++] = Convert.ToByte(int.Parse(tmpDt1.Rows[0]["DisplayTimeOut"].ToString()));
                    // The CRC covers exactly the 256 payload bytes. They are copied into a
                    // 258-byte scratch buffer, CRC16.ConCRC fills its last two bytes, and those
                    // two bytes are copied, in the same order, to the last two positions of the
                    // frame.
                    Array.Copy(Cdata, 17, ptmpdata, 0, 256);
                    CRC16.ConCRC(ref ptmpdata, 256);
                    Cdata[Cdata.Length - 1] = ptmpdata[ptmpdata.Length - 1];
                    Cdata[Cdata.Length - 2] = ptmpdata[ptmpdata.Length - 2];

                }
                else
                {
                    Cdata = null;
                }
            }
            else
            {
                Cdata = null;
            }
            return Cdata;
        }
        /// <summary>
        /// Closes the port if it is open, then opens PortName at a fixed 9600 baud, whatever the
        /// row's baud rate is. If opening fails, it shows the port-occupied message, closes the
        /// port and returns false. Callers send only when it returns true.
        /// </summary>
        private bool OpenCom(string PortName)
        {
            if (comsyn.IsOpen) comsyn.Close();
            bool rtnVal = false;
            comsyn.PortName = PortName;
            comsyn.BaudRate = 9600;
            try
            {
                comsyn.Open();
                rtnVal = true;
            }
            catch
            {
                MessageBox.Show(velveRex.Class.PublicDefine.translatelanguage1.GetMsg("PortOccupy", "串口被占用！"), velveRex.Class.PublicDefine.translatelanguage1.GetMsg("PoMsg", "提示"));
                comsyn.Close();
                rtnVal = false;
            }
            return rtnVal;
        }
        /// <summary>
        /// Delegates to CRC16.DataCRC. The length is cast to byte, which is exact for the 116-byte
        /// block that comsyn_DataReceived passes. Any exception counts as a failed check.
        /// </summary>
        private bool CheckBCC(byte[] bydata)
        {
            bool isCHB = true;
            try
            {
                bool crcVal = CRC16.DataCRC(ref bydata, (byte)bydata.Length);
                if (!crcVal)
                    isCHB = false;
            }
            catch
            {
                isCHB = false;
            }

            return isCHB;

        }
        private string ipArrStr(byte[] Cdata)
        {
            string ipstring = string.Empty;
            try
            {
                for (int i = 0; i < Cdata.Length; i++)
                {
                    ipstring += Cdata[i].ToString() + ".";
                }
                ipstring = ipstring.Substring(0, ipstring.Length - 1);
            }
            catch { }
            return ipstring;
        }
        /// <summary>
        /// Runs on the serial port's event thread when a reply arrives. It polls BytesToRead every
        /// 50 ms until two readings agree, so a reply arriving in pieces is collected, then reads
        /// everything. A 133-byte reply with the OK marker, first byte 0x03 and a valid CRC over
        /// bytes 17 to 132 is decoded field by field and inserted as a new customer_Scale row. The
        /// port is closed on every path.
        /// </summary>
        private void comsyn_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            int respDataLen = 0;
            while (respDataLen != comsyn.BytesToRead)
            {
                respDataLen = comsyn.BytesToRead;
                Thread.Sleep(50);
            }

            try
            {
                // A reply shorter than 7 bytes makes the Array.Copy below throw. The outer catch
                // then only closes the port and skips the grid refresh.
                byte[] respData = new byte[respDataLen];
                comsyn.Read(respData, 0, respDataLen);
                bool tt = false;
                byte[] val = new byte[2];
                // The 2 bytes at offset 5 ("OK") decide the reply type. Only the matching case parses
                // a record; any other reply just refreshes the grid and closes the port.
                Array.Copy(respData, 5, val, 0, val.Length);
                string rtnStr = ScaleConverter.ByteArr2HexStr(val);
                switch (rtnStr)
                {
                    // The case label includes the trailing space that ByteArr2HexStr puts after
                    // each byte.
                    case "4F 4B ": //收到OK：4F 4B
                        // Any other length, or a different first byte, leaves tt false, so the
                        // reply is ignored apart from the grid refresh.
                        if (respData.Length == 133)
                        {
                            if (respData[0] != 0x03)
                                tt = false;
                            else
                            {
                                val = new byte[116];
                                Array.Copy(respData, 17, val, 0, val.Length);   // 从下标17起取数
                                tt = CheckBCC(val);
                            }

                        }
                        if (tt)
                        {
                            try
                            {
                                // Fields are read in sequence from offset 17, and each read
                                // advances startindex by the field's width. Multi-byte numbers
                                // arrive big-endian and are converted with NetworkToHostOrder. For
                                // example, on a little-endian PC the ScaleNo bytes 00 05 read as
                                // the short 0x0500, which NetworkToHostOrder turns into 5.
                                int startindex = 17;
                                val = new byte[8];
                                Array.Copy(respData, startindex, val, 0, val.Length);//ii=8
                                long Mcvalid = BitConverter.ToInt64(val, 0);
                                Mcvalid = IPAddress.NetworkToHostOrder(Mcvalid);
                                startindex += val.Length;
                                val = new byte[60];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                string DeviceName = val.Length > 0 ? ScaleConverter.AscByteArrStr(val) : "";
                                // The name is cut at its first NUL, which drops the zero padding
                                // of the 60-byte slot.
                                int nameindex = DeviceName.IndexOf(Convert.ToChar(0));
                                if (nameindex > -1) DeviceName = DeviceName.Substring(0, nameindex);
                                startindex += val.Length;
                                val = new byte[4];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                string DeviceIP = val.Length > 0 ? ipArrStr(val) : "";
                                startindex += val.Length;
                                val = new byte[4];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int BaudRate = BitConverter.ToInt32(val, 0);
                                int intBaudRate = IPAddress.NetworkToHostOrder(BaudRate);
                                startindex += val.Length;
                                val = new byte[2];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int ScaleNo = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(val, 0));
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int PaperType = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int PriTmpPathName = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int LcdDensity = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int PreprintMode = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int PaperLength = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int FName2Type = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int Zero = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int AmountDot = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int InputDot = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int WeiUnit = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int LabelAjust = val[0];
                                startindex += val.Length;
                                val = new byte[6];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                string MACAddress = ScaleConverter.StrToMac(val);
                                startindex += val.Length;
                                val = new byte[4];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                string SubMask = ipArrStr(val);
                                startindex += val.Length;
                                val = new byte[4];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                string Gateway = ipArrStr(val);
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int PrinterDesity = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int RoundType = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int RoundBit = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int YearBit = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int WeightPercent = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int PricePercent = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int PrinterSpeed = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int Is0Jump = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int IsPrnError = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int IsContinueClean = val[0];
                                startindex += val.Length;
                                val = new byte[1];
                                Array.Copy(respData, startindex, val, 0, val.Length);
                                int DisplayTimeOut = val[0];

                                // Each accepted reply inserts a new row under max(ID)+1; no
                                // existing record for the same device is looked up or updated.
                                // ConnectType is written as 0 and ConnectMode as 1, the serial
                                // code. The port just used is stored, and the reply's IP is stored
                                // both as DeviceIP and as OldDeviceIP.
                                if (!string.IsNullOrEmpty(DeviceIP))
                                {
                                    string strCommand = string.Empty;
                                    int tmpIDMAX = 0;
                                    try
                                    {
                                        string strSQLMaxID = "select max(ID) from customer_Scale;";
                                        tmpIDMAX = int.Parse(MDB.GetStr(strSQLMaxID));
                                        if (tmpIDMAX == 0) tmpIDMAX = 1;
                                        else tmpIDMAX++;
                                    }
                                    catch { tmpIDMAX = 1; }
                                    strCommand = "insert into customer_Scale(ID,DeviceName,ConnectType,ConnectMode,";
                                    strCommand = strCommand + "CommonPortName,BaudRate,DeviceIP,Mcvalid,ScaleNo,";
                                    strCommand = strCommand + "PaperType,PriTmpPathName,LcdDensity,PreprintMode,";
                                    strCommand = strCommand + "PreprintLen,FName2Type,Zero,AmountDot,";
                                    strCommand = strCommand + "InputDot,WeiUnit,LabelAjust,MacAddress,";
                                    strCommand = strCommand + "SubMask,Gateway,LabelDesity,RoundType,";
                                    strCommand = strCommand + "RoundBit,YearBit,WeightPercent,PricePercent,";
                                    strCommand = strCommand + "LabelSpeed,Is0Jump,IsPrnError,IsContinueClean,";
                                    strCommand = strCommand + "DisplayTimeOut,OldDeviceIP)values(";
                                    strCommand = strCommand + tmpIDMAX + ",";
                                    strCommand = strCommand + PublicDefine.QuotedStr(DeviceName) + ",";
                                    strCommand = strCommand + "0,";
                                    strCommand = strCommand + "1,";
                                    strCommand = strCommand + PublicDefine.QuotedStr(comsyn.PortName.ToString()) + ",";
                                    strCommand = strCommand + intBaudRate + ",";
                                    strCommand = strCommand + PublicDefine.QuotedStr(DeviceIP) + ",";
                                    strCommand = strCommand + Mcvalid + ",";
                                    strCommand = strCommand + ScaleNo + ",";
                                    strCommand = strCommand + PaperType + ",";
                                    strCommand = strCommand + PriTmpPathName + ",";
                                    strCommand = strCommand + LcdDensity + ",";
                                    strCommand = strCommand + PreprintMode + ",";
                                    strCommand = strCommand + PaperLength + ",";
                                    strCommand = strCommand + FName2Type + ",";
                                    strCommand = strCommand + Zero + ",";
                                    strCommand = strCommand + AmountDot + ",";
                                    strCommand = strCommand + InputDot + ",";
                                    strCommand = strCommand + WeiUnit + ",";
                                    strCommand = strCommand + LabelAjust + ",";
                                    strCommand = strCommand + PublicDefine.QuotedStr(MACAddress) + ",";
                                    strCommand = strCommand + PublicDefine.QuotedStr(SubMask) + ",";
                                    strCommand = strCommand + PublicDefine.QuotedStr(Gateway) + ",";
                                    strCommand = strCommand + PrinterDesity + ",";
                                    strCommand = strCommand + RoundType + ",";
                                    strCommand = strCommand + RoundBit + ",";
                                    strCommand = strCommand + YearBit + ",";
                                    strCommand = strCommand + WeightPercent + ",";
                                    strCommand = strCommand + PricePercent + ",";
                                    strCommand = strCommand + PrinterSpeed + ",";
                                    strCommand = strCommand + Is0Jump + ",";
                                    strCommand = strCommand + IsPrnError + ",";
                                    strCommand = strCommand + IsContinueClean + ",";
                                    strCommand = strCommand + DisplayTimeOut + ",";
                                    strCommand = strCommand + PublicDefine.QuotedStr(DeviceIP) + ")";
                                    MDB.PostRow(strCommand);
                                }

                            }
                            catch
                            {
                            }
                        }
                        break;
                    default:
                        break;
                }

                // Reached for OK and non-OK replies alike. RefreshDataGridView goes through
                // Invoke, which is needed because this handler does not run on the UI thread.
                RefreshDataGridView();
                comsyn.Close();
            }
            catch
            {
                comsyn.Close();
            }

        }
        #endregion
        /// <summary>
        /// Called through ShowEvent. It shows or hides the property panel together with the Read,
        /// Copy, New and Set IP buttons, and gives the Add button the opposite visibility, so the
        /// two sets of tools are shown alternately. The changes run on the UI thread through
        /// Invoke.
        /// </summary>
        void ShowEvent_OnShowPara(bool visible)
        {
            this.Invoke(new EventHandler(delegate
            {
                splitContainer1.Panel1Collapsed = !visible;
                toolStripSeparator4.Visible = visible;
                btnSearchDevice.Visible = visible;
                btnCopySet.Visible = visible;
                toolStripButton2.Visible = visible;
                btnMachSysUpt.Visible = visible;
                btnNewSetting.Visible = !visible;
            }));
        }
        /// <summary>
        /// Appends an unsaved row with defaults: baud 115200, the Net Port text with mode code "0",
        /// and ID "0", which makes SaveDataGridView insert it. The type cell and its hidden code
        /// stay empty until a type is chosen from the column-0 popup, and cell 10 is left unset.
        /// newflag 1 sends the next Save to SaveDataGridView.
        /// </summary>
        void btnNewSetting_Click(object sender, EventArgs e)
        {
            DataGridViewRow gridrow = new DataGridViewRow();
            gridrow.CreateCells(this.dataGridView1);
            gridrow.HeaderCell.Value = (dataGridView1.Rows.Count + 1).ToString();
            gridrow.Cells[0].Value = "";
            gridrow.Cells[1].Value = "";
            gridrow.Cells[2].Value = "";
            gridrow.Cells[3].Value = "";
            gridrow.Cells[4].Value = "";
            gridrow.Cells[5].Value = "115200";
            gridrow.Cells[6].Value = PublicDefine.translatelanguage1.TrMsg("Net Port", "网口");
            gridrow.Cells[7].Value = "";
            gridrow.Cells[8].Value = "0";
            gridrow.Cells[9].Value = "0";
            dataGridView1.Rows.Add(gridrow);
            UpdateToolStripButtonMode(EditState.AddNewRow);
            newflag = 1;
        }
        /// <summary>
        /// Removes the static ShowEvent subscription so the handler stops being called once the
        /// form is closed. The -= works with a new delegate because delegates with the same target
        /// and method compare equal.
        /// </summary>
        void Machineedit_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShowEvent.OnShowPara -= new ShowPara(ShowEvent_OnShowPara);
        }
        /// <summary>
        /// Writes the whole array to comsyn. The port must already be open through OpenCom.
        /// </summary>
        private void SendDataByCOM(byte[] data)
        {
            comsyn.Write(data, 0, (int)data.Length);
        }
        /// <summary>
        /// Invoke runs FillDataGridView synchronously on the UI thread. This method can therefore
        /// be called from the serial receive handler, and it returns only after the grid is filled.
        /// </summary>
        private void RefreshDataGridView()
        {
            this.Invoke(new EventHandler(FillDataGridView));
        }
        /// <summary>
        /// Rebuilds the grid from every customer_Scale row. It writes the display texts to columns
        /// 0 and 6 (through getDepartment and getCmmModeText), the raw codes to 7 and 8, and the ID
        /// to 9. The port cell is set only when the stored name is among the current combo items,
        /// so a port not present on this PC shows as blank.
        /// </summary>
        private void FillDataGridView(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            DataTable tmpList = MDB.ReadRowsDataTable("select * from customer_Scale");
            for (int i = 0; i < tmpList.Rows.Count; i++)
            {
                System.Data.DataRow row = tmpList.Rows[i];
                System.Windows.Forms.DataGridViewRow gridrow = new System.Windows.Forms.DataGridViewRow();
                gridrow.CreateCells(this.dataGridView1);
                gridrow.HeaderCell.Value = (i + 1).ToString();
                gridrow.Cells[0].Value = getDepartment(row["ConnectType"].ToString());
                gridrow.Cells[1].Value = row["Mcvalid"].ToString();
                gridrow.Cells[2].Value = row["DeviceName"].ToString();
                gridrow.Cells[3].Value = row["DeviceIP"].ToString();
                string cmmport = row["CommonPortName"].ToString();
                if (!(colComPort.Items.IndexOf(cmmport) == -1)) gridrow.Cells[4].Value = cmmport;
                gridrow.Cells[5].Value = row["BaudRate"].ToString();
                gridrow.Cells[6].Value = getCmmModeText(row["ConnectMode"].ToString());
                gridrow.Cells[7].Value = row["ConnectType"].ToString();
                gridrow.Cells[8].Value = row["ConnectMode"].ToString();
                gridrow.Cells[9].Value = row["ID"].ToString();
                gridrow.Cells[10].Value = row["ScaleNo"].ToString();
                dataGridView1.Rows.Add(gridrow);
            }
        }
       
        /// <summary>
        /// When the grid holds more rows than the table and the last row has a name, the user is
        /// asked whether to save. On Yes, UpdateDeviceParaInfo saves objDeviceInfo, the
        /// property-grid object, rather than that grid row.
        /// </summary>
        void dataGridView1_Leave(object sender, EventArgs e)
        {
            int originalRecordCount = MDB.ReadRowsCount("select * from customer_Scale");
            if (originalRecordCount < this.dataGridView1.Rows.Count && !string.IsNullOrEmpty(this.dataGridView1.Rows[this.dataGridView1.Rows.Count - 1].Cells[2].Value.ToString()))
            {
                if (this.IsDevSetChanged() == false)
                    this.UpdateDeviceParaInfo();
            }
        }
        /// <summary>
        /// Opens the modal search dialog with no IP and without the report flag. After it closes,
        /// the type popup and the grid are rebuilt so they show what the table now contains.
        /// </summary>
        void toolStripbuttonquery_Click(object sender, EventArgs e)
        {
            ShowDialog("", false);
            MenuItemsClear();
            RefreshDataGridView();
        }
        private string GetLocalIP()
        {
            string getLocalHostIp = velveRex.Class.LocalPC.GetLocalIP();
            if (getLocalHostIp.Equals("")) getLocalHostIp = "";
            return getLocalHostIp;
        }
        /// <summary>
        /// Runs only when PublicDefine.TaskManager1 has items. The CommunicateView is created once
        /// and kept in PublicDefine.CmmView, so later calls reuse it, call Execute and show it
        /// modally.
        /// </summary>
        void btnSearchBluethoot_Click(object sender, EventArgs e)
        {
            if (PublicDefine.TaskManager1.Items.Count != 0)
            {
                if (PublicDefine.CmmView == null)
                    PublicDefine.CmmView = new velveRex.Controls.CommunicateView();
                PublicDefine.CmmView.Execute();
                PublicDefine.CmmView.ShowDialog();
            }
        }
        /// <summary>
        /// Reacts only to the Preprint Mode item, matched by its translated label while ignoring
        /// case. Any mode other than Full Print unlocks PreprintLen, Full Print locks it again, and
        /// the grid is then repainted. The match works only if the item's label equals the same
        /// TrMsg text.
        /// </summary>
        void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string strchanLabel = e.ChangedItem.Label; //变化的属性名称
            string strchanValue = e.ChangedItem.Value.ToString();//变化的属性值

            if (string.Compare(strchanLabel, PublicDefine.translatelanguage1.TrMsg("Preprint Mode", "打印模式"), true) == 0)//不区分大小写的比较   
            {
                if (strchanValue != PublicDefine.translatelanguage1.TrMsg("Full Print", "全幅打印"))
                {
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(objDeviceInfo);
                    foreach (object item in props)
                    {
                        PropertyDescriptor prop = (PropertyDescriptor)item;
                        if (prop.Name == "PreprintLen")
                        {
                            FieldInfo fi = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                            fi.SetValue(prop.Attributes[t], false);
                        }
                    }
                    CloseDialog();
                }
                else
                {
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(objDeviceInfo);

                    foreach (object item in props)
                    {
                        PropertyDescriptor prop = (PropertyDescriptor)item;
                        if (prop.Name == "PreprintLen")
                        {
                            FieldInfo fi = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                            fi.SetValue(prop.Attributes[t], true);
                        }
                    }

                    CloseDialog();
                }
            }
        }


        /// <summary>
        /// A toggle kept as a string in propertyGrid1.Tag. With no Tag, or with "False", it
        /// collapses all items and stores "True"; otherwise it expands them and stores "False". The
        /// first click therefore collapses.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (propertyGrid1.Tag == null || propertyGrid1.Tag.ToString().Equals("False"))
            {
                propertyGrid1.CollapseAllGridItems();
                propertyGrid1.Tag = "True";
            }
            else
            {
                propertyGrid1.ExpandAllGridItems();
                propertyGrid1.Tag = "False";
            }
        }

        /// <summary>
        /// In network mode with an IP, opens the search dialog for that single address. In serial
        /// mode with a port and baud rate, it opens the port and sends the fixed command in
        /// cmdString, and comsyn_DataReceived parses the reply. The grid refresh at the end happens
        /// at once, before any serial reply; the receive handler refreshes again when the reply
        /// arrives.
        /// </summary>
        void btnSearchDevice_Click(object sender, EventArgs e)
        {
            string deviceIP = string.Empty;
            string comPort = string.Empty;
            string strBaudRate = string.Empty;
            DataGridViewRow curRow = dataGridView1.CurrentRow;
            if (curRow != null)
            {
                if (curRow.Cells[6].Value.ToString() == PublicDefine.translatelanguage1.TrMsg("Net Port", "网口"))
                {
                    deviceIP = curRow.Cells[3].Value.ToString();
                    if (!string.IsNullOrEmpty(deviceIP))
                    {
                        ShowDialog(deviceIP, false);
                    }
                }
                else if (curRow.Cells[6].Value.ToString() == PublicDefine.translatelanguage1.TrMsg("Serial Port", "串口"))
                {
                    comPort = curRow.Cells[4].Value.ToString();
                    strBaudRate = curRow.Cells[5].Value.ToString();
                    if (!string.IsNullOrEmpty(comPort) && !string.IsNullOrEmpty(strBaudRate))
                    {
                        if (OpenCom(comPort))
                        {
                            string cmdString = "40 F2 04 54 45 0D 0A";
                            byte[] DataArray = ScaleConverter.HexStr2ByteArr(cmdString);
                            SendDataByCOM(DataArray);
                        }
                    }
                }
            }
            RefreshDataGridView();
        }
        
        /// <summary>
        /// Builds a 10-byte frame from the current row: 4 IP octets, 4 baud-rate bytes and 2
        /// scale-number bytes, each replaced by zeros when its cell is empty. A CRC16 is then
        /// appended to make 12 bytes. The frame goes over the network or the serial port. The
        /// method then calls btnSearchDevice_Click to read back, and finally sends the fixed
        /// command in syncCmdString by the same route. Any exception, such as an IP with fewer than
        /// four parts, shows the failure message.
        /// </summary>
        private void btnMachSysUpt_Click(object sender, EventArgs e)
        {
            string deviceIP = string.Empty;
            string comPort = string.Empty;
            string strBaudRate = string.Empty;
            string scaleNo = string.Empty;
            DataGridViewRow curRow = dataGridView1.CurrentRow;
            string cmdString = "";
            if (curRow != null)
            {
                if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("SureSetCmm", "确定要设置电子秤通讯参数吗？"), PublicDefine.translatelanguage1.GetMsg("PoMsg", "提示"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        strBaudRate = curRow.Cells[5].Value.ToString();
                        deviceIP = curRow.Cells[3].Value.ToString();
                        scaleNo = curRow.Cells[10].Value.ToString();
                        if (!string.IsNullOrEmpty(deviceIP))
                        {
                            string[] ipParts = deviceIP.Split(new char[] { '.' });
                            byte[] ipBytes = new byte[4];
                            for (int i = 0; i < ipBytes.Length; i++)
                            {
                                ipBytes[i] = ScaleConverter.Int2Byte(Convert.ToInt16(ipParts[i]));
                            }
                            cmdString += ScaleConverter.ByteArr2HexStr(ipBytes);
                        }
                        else
                        {
                            cmdString += "00 00 00 00 ";
                        }
                        if (!string.IsNullOrEmpty(strBaudRate))
                        {
                            cmdString += ScaleConverter.Int2HexStr(IPAddress.NetworkToHostOrder(Convert.ToInt32(strBaudRate)));
                        }
                        else
                        {
                            cmdString += "00 00 00 00 ";
                        }
                        if (!string.IsNullOrEmpty(scaleNo))
                        {
                            // On a little-endian PC, NetworkToHostOrder swaps the bytes so that
                            // GetBytes yields big-endian order. For example, scale number 5
                            // becomes 0x0500, whose bytes are 00 05, giving "00 05 ".
                            cmdString += ScaleConverter.ByteArr2HexStr(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(Convert.ToInt16(scaleNo))));
                        }
                        else
                        {
                            cmdString += "00 00 ";
                        }
                        byte[] cmdData = ScaleConverter.HexStr2ByteArr(cmdString);
                        // Two extra bytes are reserved so that CRC16.ConCRC can write the checksum
                        // after the cmdData.Length bytes it covers.
                        byte[] crcData = new byte[cmdData.Length + 2];
                        Array.Copy(cmdData, 0, crcData, 0, cmdData.Length);
                        CRC16.ConCRC(ref crcData, cmdData.Length);
                        cmdString = ScaleConverter.ByteArr2HexStr(crcData);
                        byte[] DataArray = ScaleConverter.HexStr2ByteArr(cmdString);
                        // The network path sends the frame to the same IP that was written into
                        // it.
                        if (curRow.Cells[6].Value.ToString() == PublicDefine.translatelanguage1.TrMsg("Net Port", "网口"))
                        {
                            if (!string.IsNullOrEmpty(deviceIP))
                            {
                                DeviceConfiger.GetInstance().SendDataByIP(DataArray, deviceIP);
                            }
                        }
                        else if (curRow.Cells[6].Value.ToString() == PublicDefine.translatelanguage1.TrMsg("Serial Port", "串口"))
                        {
                            comPort = curRow.Cells[4].Value.ToString();
                            if (!string.IsNullOrEmpty(comPort) && !string.IsNullOrEmpty(strBaudRate))
                            {
                                if (OpenCom(comPort))
                                {
                                    SendDataByCOM(DataArray);
                                }
                            }
                        }
                        btnSearchDevice_Click(sender, e);
                        string syncCmdString = "41 54 2B 50 43 53 45 54 52 55 3D 30 0D 0A";
                        byte[] syncData = ScaleConverter.HexStr2ByteArr(syncCmdString);
                        if (curRow.Cells[6].Value.ToString() == PublicDefine.translatelanguage1.TrMsg("Net Port", "网口"))
                        {
                            deviceIP = curRow.Cells[3].Value.ToString();
                            if (!string.IsNullOrEmpty(deviceIP))
                            {
                                DeviceConfiger.GetInstance().SendDataByIP(syncData, deviceIP);
                            }
                        }
                        else if (curRow.Cells[6].Value.ToString() == PublicDefine.translatelanguage1.TrMsg("Serial Port", "串口"))
                        {
                            comPort = curRow.Cells[4].Value.ToString();
                            strBaudRate = curRow.Cells[5].Value.ToString();
                            if (!string.IsNullOrEmpty(comPort) && !string.IsNullOrEmpty(strBaudRate))
                            {
                                if (OpenCom(comPort))
                                {
                                    SendDataByCOM(syncData);
                                }
                            }
                        }
                        MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("CmdSuccess", "命令发送成功！"), PublicDefine.translatelanguage1.GetMsg("PoMsg", "提示"));
                    }
                    catch
                    {
                        MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("CmdFailure", "命令发送失败！"), PublicDefine.translatelanguage1.GetMsg("PoMsg", "提示"));
                    }
                }
            }
        }
        /// <summary>
        /// Same as the Search button, but opens the dialog with the report flag set.
        /// </summary>
        private void btnSearchScale_Click(object sender, EventArgs e)
        {
            ShowDialog("", true);
            MenuItemsClear();
            RefreshDataGridView();
        }
    }
}
