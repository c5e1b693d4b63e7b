namespace PriceTag
{
    partial class Main
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnReserved = new System.Windows.Forms.ToolStripButton();
            this.ddbLabels = new System.Windows.Forms.ToolStripDropDownButton();
            this.miDropUpper = new System.Windows.Forms.ToolStripMenuItem();
            this.miDropLower = new System.Windows.Forms.ToolStripMenuItem();
            this.miDropFont = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveData = new System.Windows.Forms.ToolStripButton();
            this.btnClearAll = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnSendAll = new System.Windows.Forms.ToolStripButton();
            this.btnSendDatabase = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.tabPage21 = new System.Windows.Forms.TabPage();
            this.tabPage22 = new System.Windows.Forms.TabPage();
            this.tabPage23 = new System.Windows.Forms.TabPage();
            this.tabPage24 = new System.Windows.Forms.TabPage();
            this.tabPage25 = new System.Windows.Forms.TabPage();
            this.tabPage26 = new System.Windows.Forms.TabPage();
            this.tabPage27 = new System.Windows.Forms.TabPage();
            this.tabPage28 = new System.Windows.Forms.TabPage();
            this.tabPage29 = new System.Windows.Forms.TabPage();
            this.tabPage30 = new System.Windows.Forms.TabPage();
            this.tabPage31 = new System.Windows.Forms.TabPage();
            this.tabPage32 = new System.Windows.Forms.TabPage();
            this.tabPage33 = new System.Windows.Forms.TabPage();
            this.URightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miUpLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectUpPlu = new System.Windows.Forms.ToolStripMenuItem();
            this.miUpFont = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearUp = new System.Windows.Forms.ToolStripMenuItem();
            this.miDownLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectDownPlu = new System.Windows.Forms.ToolStripMenuItem();
            this.miDownFont = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearDown = new System.Windows.Forms.ToolStripMenuItem();
            this.miImportLabels = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearLabels = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.miSendPage = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOptions = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.URightMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOptions,
            this.btnReserved,
            this.ddbLabels,
            this.btnSaveData,
            this.btnClearAll,
            this.btnSave,
            this.btnSendAll,
            this.btnSendDatabase});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(839, 56);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnReserved
            // 
            this.btnReserved.Image = ((System.Drawing.Image)(resources.GetObject("btnReserved.Image")));
            this.btnReserved.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReserved.Name = "btnReserved";
            this.btnReserved.Size = new System.Drawing.Size(36, 53);
            this.btnReserved.Text = "Print";
            this.btnReserved.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReserved.Visible = false;
            // 
            // ddbLabels
            // 
            this.ddbLabels.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDropUpper,
            this.miDropLower,
            this.miDropFont});
            this.ddbLabels.Image = ((System.Drawing.Image)(resources.GetObject("ddbLabels.Image")));
            this.ddbLabels.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddbLabels.Name = "ddbLabels";
            this.ddbLabels.Size = new System.Drawing.Size(45, 53);
            this.ddbLabels.Text = "Label";
            this.ddbLabels.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ddbLabels.Visible = false;
            // 
            // miDropUpper
            // 
            this.miDropUpper.Name = "miDropUpper";
            this.miDropUpper.Size = new System.Drawing.Size(109, 22);
            this.miDropUpper.Text = "Clear Upper";
            // 
            // miDropLower
            // 
            this.miDropLower.Name = "miDropLower";
            this.miDropLower.Size = new System.Drawing.Size(109, 22);
            this.miDropLower.Text = "Clear Lower";
            // 
            // miDropFont
            // 
            this.miDropFont.Name = "miDropFont";
            this.miDropFont.Size = new System.Drawing.Size(109, 22);
            this.miDropFont.Text = "Font";
            // 
            // btnSaveData
            // 
            this.btnSaveData.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveData.Image")));
            this.btnSaveData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size(36, 53);
            this.btnSaveData.Text = "Save Data";
            this.btnSaveData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSaveData.Visible = false;
            this.btnSaveData.Click += new System.EventHandler(this.SaveMap_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Image = ((System.Drawing.Image)(resources.GetObject("btnClearAll.Image")));
            this.btnClearAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(36, 53);
            this.btnClearAll.Text = "Clear";
            this.btnClearAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClearAll.Click += new System.EventHandler(this.ClearAll_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 53);
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.ToolTipText = "Save";
            this.btnSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // btnSendAll
            // 
            this.btnSendAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSendAll.Image")));
            this.btnSendAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSendAll.Name = "btnSendAll";
            this.btnSendAll.Size = new System.Drawing.Size(36, 53);
            this.btnSendAll.Text = "Send";
            this.btnSendAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSendAll.Click += new System.EventHandler(this.SendAll_Click);
            // 
            // btnSendDatabase
            // 
            this.btnSendDatabase.Image = ((System.Drawing.Image)(resources.GetObject("btnSendDatabase.Image")));
            this.btnSendDatabase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSendDatabase.Name = "btnSendDatabase";
            this.btnSendDatabase.Size = new System.Drawing.Size(60, 53);
            this.btnSendDatabase.Text = "Send All Data";
            this.btnSendDatabase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSendDatabase.Click += new System.EventHandler(this.SendDatabase_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage14);
            this.tabControl1.Controls.Add(this.tabPage15);
            this.tabControl1.Controls.Add(this.tabPage16);
            this.tabControl1.Controls.Add(this.tabPage17);
            this.tabControl1.Controls.Add(this.tabPage18);
            this.tabControl1.Controls.Add(this.tabPage19);
            this.tabControl1.Controls.Add(this.tabPage20);
            this.tabControl1.Controls.Add(this.tabPage21);
            this.tabControl1.Controls.Add(this.tabPage22);
            this.tabControl1.Controls.Add(this.tabPage23);
            this.tabControl1.Controls.Add(this.tabPage24);
            this.tabControl1.Controls.Add(this.tabPage25);
            this.tabControl1.Controls.Add(this.tabPage26);
            this.tabControl1.Controls.Add(this.tabPage27);
            this.tabControl1.Controls.Add(this.tabPage28);
            this.tabControl1.Controls.Add(this.tabPage29);
            this.tabControl1.Controls.Add(this.tabPage30);
            this.tabControl1.Controls.Add(this.tabPage31);
            this.tabControl1.Controls.Add(this.tabPage32);
            this.tabControl1.Controls.Add(this.tabPage33);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 56);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(839, 432);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(831, 406);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(831, 406);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(831, 406);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(831, 406);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(831, 406);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(831, 406);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(831, 406);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(831, 406);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(831, 406);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(831, 406);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "10";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(831, 406);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "11";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(831, 406);
            this.tabPage12.TabIndex = 11;
            this.tabPage12.Text = "12";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // tabPage13
            // 
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(831, 406);
            this.tabPage13.TabIndex = 12;
            this.tabPage13.Text = "13";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Size = new System.Drawing.Size(831, 406);
            this.tabPage14.TabIndex = 13;
            this.tabPage14.Text = "14";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // tabPage15
            // 
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Size = new System.Drawing.Size(831, 406);
            this.tabPage15.TabIndex = 14;
            this.tabPage15.Text = "15";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // tabPage16
            // 
            this.tabPage16.Location = new System.Drawing.Point(4, 22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Size = new System.Drawing.Size(831, 406);
            this.tabPage16.TabIndex = 15;
            this.tabPage16.Text = "16";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // tabPage17
            // 
            this.tabPage17.Location = new System.Drawing.Point(4, 22);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Size = new System.Drawing.Size(831, 406);
            this.tabPage17.TabIndex = 16;
            this.tabPage17.Text = "17";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // tabPage18
            // 
            this.tabPage18.Location = new System.Drawing.Point(4, 22);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Size = new System.Drawing.Size(831, 406);
            this.tabPage18.TabIndex = 17;
            this.tabPage18.Text = "18";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // tabPage19
            // 
            this.tabPage19.Location = new System.Drawing.Point(4, 22);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Size = new System.Drawing.Size(831, 406);
            this.tabPage19.TabIndex = 18;
            this.tabPage19.Text = "19";
            this.tabPage19.UseVisualStyleBackColor = true;
            // 
            // tabPage20
            // 
            this.tabPage20.Location = new System.Drawing.Point(4, 22);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Size = new System.Drawing.Size(831, 406);
            this.tabPage20.TabIndex = 19;
            this.tabPage20.Text = "20";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // tabPage21
            // 
            this.tabPage21.Location = new System.Drawing.Point(4, 22);
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Size = new System.Drawing.Size(831, 406);
            this.tabPage21.TabIndex = 20;
            this.tabPage21.Text = "21";
            this.tabPage21.UseVisualStyleBackColor = true;
            // 
            // tabPage22
            // 
            this.tabPage22.Location = new System.Drawing.Point(4, 22);
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Size = new System.Drawing.Size(831, 406);
            this.tabPage22.TabIndex = 21;
            this.tabPage22.Text = "22";
            this.tabPage22.UseVisualStyleBackColor = true;
            // 
            // tabPage23
            // 
            this.tabPage23.Location = new System.Drawing.Point(4, 22);
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Size = new System.Drawing.Size(831, 406);
            this.tabPage23.TabIndex = 22;
            this.tabPage23.Text = "23";
            this.tabPage23.UseVisualStyleBackColor = true;
            // 
            // tabPage24
            // 
            this.tabPage24.Location = new System.Drawing.Point(4, 22);
            this.tabPage24.Name = "tabPage24";
            this.tabPage24.Size = new System.Drawing.Size(831, 406);
            this.tabPage24.TabIndex = 23;
            this.tabPage24.Text = "24";
            this.tabPage24.UseVisualStyleBackColor = true;
            // 
            // tabPage25
            // 
            this.tabPage25.Location = new System.Drawing.Point(4, 22);
            this.tabPage25.Name = "tabPage25";
            this.tabPage25.Size = new System.Drawing.Size(831, 406);
            this.tabPage25.TabIndex = 24;
            this.tabPage25.Text = "25";
            this.tabPage25.UseVisualStyleBackColor = true;
            // 
            // tabPage26
            // 
            this.tabPage26.Location = new System.Drawing.Point(4, 22);
            this.tabPage26.Name = "tabPage26";
            this.tabPage26.Size = new System.Drawing.Size(831, 406);
            this.tabPage26.TabIndex = 25;
            this.tabPage26.Text = "26";
            this.tabPage26.UseVisualStyleBackColor = true;
            // 
            // tabPage27
            // 
            this.tabPage27.Location = new System.Drawing.Point(4, 22);
            this.tabPage27.Name = "tabPage27";
            this.tabPage27.Size = new System.Drawing.Size(831, 406);
            this.tabPage27.TabIndex = 26;
            this.tabPage27.Text = "27";
            this.tabPage27.UseVisualStyleBackColor = true;
            // 
            // tabPage28
            // 
            this.tabPage28.Location = new System.Drawing.Point(4, 22);
            this.tabPage28.Name = "tabPage28";
            this.tabPage28.Size = new System.Drawing.Size(831, 406);
            this.tabPage28.TabIndex = 27;
            this.tabPage28.Text = "28";
            this.tabPage28.UseVisualStyleBackColor = true;
            // 
            // tabPage29
            // 
            this.tabPage29.Location = new System.Drawing.Point(4, 22);
            this.tabPage29.Name = "tabPage29";
            this.tabPage29.Size = new System.Drawing.Size(831, 406);
            this.tabPage29.TabIndex = 28;
            this.tabPage29.Text = "29";
            this.tabPage29.UseVisualStyleBackColor = true;
            // 
            // tabPage30
            // 
            this.tabPage30.Location = new System.Drawing.Point(4, 22);
            this.tabPage30.Name = "tabPage30";
            this.tabPage30.Size = new System.Drawing.Size(831, 406);
            this.tabPage30.TabIndex = 29;
            this.tabPage30.Text = "30";
            this.tabPage30.UseVisualStyleBackColor = true;
            // 
            // tabPage31
            // 
            this.tabPage31.Location = new System.Drawing.Point(4, 22);
            this.tabPage31.Name = "tabPage31";
            this.tabPage31.Size = new System.Drawing.Size(831, 406);
            this.tabPage31.TabIndex = 30;
            this.tabPage31.Text = "31";
            this.tabPage31.UseVisualStyleBackColor = true;
            // 
            // tabPage32
            // 
            this.tabPage32.Location = new System.Drawing.Point(4, 22);
            this.tabPage32.Name = "tabPage32";
            this.tabPage32.Size = new System.Drawing.Size(831, 406);
            this.tabPage32.TabIndex = 31;
            this.tabPage32.Text = "32";
            this.tabPage32.UseVisualStyleBackColor = true;
            // 
            // tabPage33
            // 
            this.tabPage33.Location = new System.Drawing.Point(4, 22);
            this.tabPage33.Name = "tabPage33";
            this.tabPage33.Size = new System.Drawing.Size(831, 406);
            this.tabPage33.TabIndex = 32;
            this.tabPage33.Text = "33";
            this.tabPage33.UseVisualStyleBackColor = true;
            // 
            // URightMenu
            // 
            this.URightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miUpLabel,
            this.miDownLabel,
            this.miImportLabels,
            this.miClearLabels,
            this.miClearSelection,
            this.miSendPage});
            this.URightMenu.Name = "URightMenu";
            this.URightMenu.Size = new System.Drawing.Size(125, 136);
            // 
            // miUpLabel
            // 
            this.miUpLabel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectUpPlu,
            this.miUpFont,
            this.miClearUp});
            this.miUpLabel.Name = "miUpLabel";
            this.miUpLabel.Size = new System.Drawing.Size(124, 22);
            this.miUpLabel.Text = "Upper Label";
            // 
            // miSelectUpPlu
            // 
            this.miSelectUpPlu.Name = "miSelectUpPlu";
            this.miSelectUpPlu.Size = new System.Drawing.Size(124, 22);
            this.miSelectUpPlu.Text = "Select Item";
            this.miSelectUpPlu.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // miUpFont
            // 
            this.miUpFont.Name = "miUpFont";
            this.miUpFont.Size = new System.Drawing.Size(124, 22);
            this.miUpFont.Text = "Font";
            this.miUpFont.Visible = false;
            this.miUpFont.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // miClearUp
            // 
            this.miClearUp.Name = "miClearUp";
            this.miClearUp.Size = new System.Drawing.Size(124, 22);
            this.miClearUp.Text = "Clear";
            this.miClearUp.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // miDownLabel
            // 
            this.miDownLabel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectDownPlu,
            this.miDownFont,
            this.miClearDown});
            this.miDownLabel.Name = "miDownLabel";
            this.miDownLabel.Size = new System.Drawing.Size(124, 22);
            this.miDownLabel.Text = "Lower Label";
            // 
            // miSelectDownPlu
            // 
            this.miSelectDownPlu.Name = "miSelectDownPlu";
            this.miSelectDownPlu.Size = new System.Drawing.Size(124, 22);
            this.miSelectDownPlu.Text = "Select Item";
            this.miSelectDownPlu.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // miDownFont
            // 
            this.miDownFont.Name = "miDownFont";
            this.miDownFont.Size = new System.Drawing.Size(124, 22);
            this.miDownFont.Text = "Font";
            this.miDownFont.Visible = false;
            this.miDownFont.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // miClearDown
            // 
            this.miClearDown.Name = "miClearDown";
            this.miClearDown.Size = new System.Drawing.Size(124, 22);
            this.miClearDown.Text = "Clear";
            this.miClearDown.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // miImportLabels
            // 
            this.miImportLabels.Name = "miImportLabels";
            this.miImportLabels.Size = new System.Drawing.Size(124, 22);
            this.miImportLabels.Text = "Import";
            this.miImportLabels.Visible = false;
            this.miImportLabels.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // miClearLabels
            // 
            this.miClearLabels.Name = "miClearLabels";
            this.miClearLabels.Size = new System.Drawing.Size(124, 22);
            this.miClearLabels.Text = "Clear";
            this.miClearLabels.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // miClearSelection
            // 
            this.miClearSelection.Name = "miClearSelection";
            this.miClearSelection.Size = new System.Drawing.Size(124, 22);
            this.miClearSelection.Text = "Clear Selection";
            this.miClearSelection.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // miSendPage
            // 
            this.miSendPage.Name = "miSendPage";
            this.miSendPage.Size = new System.Drawing.Size(124, 22);
            this.miSendPage.Text = "Send";
            this.miSendPage.Click += new System.EventHandler(this.URightMenu_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.Image")));
            this.btnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(36, 53);
            this.btnOptions.Text = "Options";
            this.btnOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOptions.Click += new System.EventHandler(this.Options_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 488);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Price Tag";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.URightMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnSaveData;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.TabPage tabPage18;
        private System.Windows.Forms.TabPage tabPage19;
        private System.Windows.Forms.ToolStripDropDownButton ddbLabels;
        private System.Windows.Forms.ToolStripMenuItem miDropUpper;
        private System.Windows.Forms.ToolStripMenuItem miDropLower;
        private System.Windows.Forms.ToolStripMenuItem miDropFont;
        private System.Windows.Forms.ContextMenuStrip URightMenu;
        private System.Windows.Forms.ToolStripMenuItem miUpLabel;
        private System.Windows.Forms.ToolStripMenuItem miDownLabel;
        private System.Windows.Forms.ToolStripMenuItem miImportLabels;
        private System.Windows.Forms.ToolStripMenuItem miClearLabels;
        private System.Windows.Forms.ToolStripMenuItem miSendPage;
        private System.Windows.Forms.ToolStripButton btnClearAll;
        private System.Windows.Forms.ToolStripButton btnReserved;
        private System.Windows.Forms.ToolStripMenuItem miSelectUpPlu;
        private System.Windows.Forms.ToolStripMenuItem miUpFont;
        private System.Windows.Forms.ToolStripMenuItem miClearUp;
        private System.Windows.Forms.ToolStripMenuItem miSelectDownPlu;
        private System.Windows.Forms.ToolStripMenuItem miDownFont;
        private System.Windows.Forms.ToolStripMenuItem miClearDown;
        private System.Windows.Forms.TabPage tabPage20;
        private System.Windows.Forms.TabPage tabPage21;
        private System.Windows.Forms.TabPage tabPage22;
        private System.Windows.Forms.TabPage tabPage23;
        private System.Windows.Forms.TabPage tabPage24;
        private System.Windows.Forms.TabPage tabPage25;
        private System.Windows.Forms.TabPage tabPage26;
        private System.Windows.Forms.TabPage tabPage27;
        private System.Windows.Forms.TabPage tabPage28;
        private System.Windows.Forms.TabPage tabPage29;
        private System.Windows.Forms.TabPage tabPage30;
        private System.Windows.Forms.TabPage tabPage31;
        private System.Windows.Forms.TabPage tabPage32;
        private System.Windows.Forms.TabPage tabPage33;
        private System.Windows.Forms.ToolStripButton btnSendAll;
        private System.Windows.Forms.ToolStripMenuItem miClearSelection;
        private System.Windows.Forms.ToolStripButton btnSendDatabase;
        private System.Windows.Forms.ToolStripButton btnOptions;
    }
}
