using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    public class HotKey : FormBase.basegform
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton OpenToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton ToolStripButton5;
        private Panel panel1;
        private ToolStripButton PrintToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private PrintPreviewDialog printpre;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private ToolStripButton SaveToolStripButton;
        private ToolStripDropDownButton LayoutDropDownButton;
        private ToolStripMenuItem tmLayoutOne;
        private ToolStripMenuItem tmLayoutThree;
        private ToolStripMenuItem tmLayoutTwo;
        private PanelLayout priAutoAlignBtn;
        private ToolStripMenuItem tmLayoutFour;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem tmUpKey;
        private ToolStripMenuItem tmDownKey;
        private ToolStripMenuItem tmAddAllPlus;
        private ToolStripMenuItem tmClearAll;
        private ToolStripButton AddAllToolStripButton;
        private ToolStripButton ToolStripButton9;
        private ToolStripButton ToolStripButton11;
        private ToolStripMenuItem tmPLUs;
        private ToolStripMenuItem tmUpCaptionFont;
        private ToolStripMenuItem tmUpBackColor;
        private ToolStripMenuItem tmClearUpKey;
        private ToolStripMenuItem tmDownPLUs;
        private ToolStripMenuItem tmDownCaptionFont;
        private ToolStripMenuItem tmDownBackColor;
        private ToolStripMenuItem tmClearDownKey;

        private DbClass udb;
        private string frm;
        private int frmlayout;
        private bool isChinese;

        //全局字体、颜色对话框
        readonly FontDialog fd = new FontDialog();

        readonly ColorDialog cd = new ColorDialog();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HotKey));
            this.panel1 = new System.Windows.Forms.Panel();
            this.priAutoAlignBtn = new velveRex.Controls.PanelLayout();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmUpKey = new System.Windows.Forms.ToolStripMenuItem();
            this.tmPLUs = new System.Windows.Forms.ToolStripMenuItem();
            this.tmUpCaptionFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tmUpBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tmClearUpKey = new System.Windows.Forms.ToolStripMenuItem();
            this.tmDownKey = new System.Windows.Forms.ToolStripMenuItem();
            this.tmDownPLUs = new System.Windows.Forms.ToolStripMenuItem();
            this.tmDownCaptionFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tmDownBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tmClearDownKey = new System.Windows.Forms.ToolStripMenuItem();
            this.tmAddAllPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.tmClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.AddAllToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.LayoutDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmLayoutOne = new System.Windows.Forms.ToolStripMenuItem();
            this.tmLayoutTwo = new System.Windows.Forms.ToolStripMenuItem();
            this.tmLayoutFour = new System.Windows.Forms.ToolStripMenuItem();
            this.tmLayoutThree = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.printpre = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panel1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.priAutoAlignBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(738, 327);
            this.panel1.TabIndex = 6;
            // 
            // priAutoAlignBtn
            // 
            this.priAutoAlignBtn.AutoScroll = true;
            this.priAutoAlignBtn.AutoScrollMargin = new System.Drawing.Size(200, 200);
            this.priAutoAlignBtn.AutoScrollMinSize = new System.Drawing.Size(100, 100);
            this.priAutoAlignBtn.AutoSize = true;
            this.priAutoAlignBtn.ButtonWidth = 50;
            this.priAutoAlignBtn.ColumnsCount = 4;
            this.priAutoAlignBtn.ContextMenuStrip = this.contextMenuStrip2;
            this.priAutoAlignBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priAutoAlignBtn.EndPoint = new System.Drawing.Point(0, 0);
            this.priAutoAlignBtn.IsLack = 0;
            this.priAutoAlignBtn.KbOffSet = 30;
            this.priAutoAlignBtn.Location = new System.Drawing.Point(0, 0);
            this.priAutoAlignBtn.Name = "priAutoAlignBtn";
            this.priAutoAlignBtn.OffSet = 2;
            this.priAutoAlignBtn.RowsCount = 3;
            this.priAutoAlignBtn.Size = new System.Drawing.Size(734, 323);
            this.priAutoAlignBtn.StartPoint = new System.Drawing.Point(0, 0);
            this.priAutoAlignBtn.TabIndex = 7;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmUpKey,
            this.tmDownKey,
            this.tmAddAllPlus,
            this.tmClearAll});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(153, 114);
            // 
            // tmUpKey
            // 
            this.tmUpKey.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmPLUs,
            this.tmUpCaptionFont,
            this.tmUpBackColor,
            this.tmClearUpKey});
            this.tmUpKey.Name = "tmUpKey";
            this.tmUpKey.Size = new System.Drawing.Size(152, 22);
            this.tmUpKey.Text = "上键";
            this.tmUpKey.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmPLUs
            // 
            this.tmPLUs.Name = "tmPLUs";
            this.tmPLUs.Size = new System.Drawing.Size(152, 22);
            this.tmPLUs.Text = "选择PLU";
            this.tmPLUs.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmUpCaptionFont
            // 
            this.tmUpCaptionFont.Name = "tmUpCaptionFont";
            this.tmUpCaptionFont.Size = new System.Drawing.Size(152, 22);
            this.tmUpCaptionFont.Text = "字体";
            this.tmUpCaptionFont.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmUpBackColor
            // 
            this.tmUpBackColor.Name = "tmUpBackColor";
            this.tmUpBackColor.Size = new System.Drawing.Size(152, 22);
            this.tmUpBackColor.Text = "背景颜色";
            this.tmUpBackColor.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmClearUpKey
            // 
            this.tmClearUpKey.Name = "tmClearUpKey";
            this.tmClearUpKey.Size = new System.Drawing.Size(152, 22);
            this.tmClearUpKey.Text = "清除";
            this.tmClearUpKey.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmDownKey
            // 
            this.tmDownKey.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmDownPLUs,
            this.tmDownCaptionFont,
            this.tmDownBackColor,
            this.tmClearDownKey});
            this.tmDownKey.Name = "tmDownKey";
            this.tmDownKey.Size = new System.Drawing.Size(152, 22);
            this.tmDownKey.Text = "下键";
            this.tmDownKey.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmDownPLUs
            // 
            this.tmDownPLUs.Name = "tmDownPLUs";
            this.tmDownPLUs.Size = new System.Drawing.Size(152, 22);
            this.tmDownPLUs.Text = "选择PLU";
            this.tmDownPLUs.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmDownCaptionFont
            // 
            this.tmDownCaptionFont.Name = "tmDownCaptionFont";
            this.tmDownCaptionFont.Size = new System.Drawing.Size(152, 22);
            this.tmDownCaptionFont.Text = "字体";
            this.tmDownCaptionFont.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmDownBackColor
            // 
            this.tmDownBackColor.Name = "tmDownBackColor";
            this.tmDownBackColor.Size = new System.Drawing.Size(152, 22);
            this.tmDownBackColor.Text = "背景颜色";
            this.tmDownBackColor.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmClearDownKey
            // 
            this.tmClearDownKey.Name = "tmClearDownKey";
            this.tmClearDownKey.Size = new System.Drawing.Size(152, 22);
            this.tmClearDownKey.Text = "清除";
            this.tmClearDownKey.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmAddAllPlus
            // 
            this.tmAddAllPlus.Name = "tmAddAllPlus";
            this.tmAddAllPlus.Size = new System.Drawing.Size(152, 22);
            this.tmAddAllPlus.Text = "填充";
            this.tmAddAllPlus.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // tmClearAll
            // 
            this.tmClearAll.Name = "tmClearAll";
            this.tmClearAll.Size = new System.Drawing.Size(152, 22);
            this.tmClearAll.Text = "清除";
            this.tmClearAll.Click += new System.EventHandler(this.MenuStripMouseHover);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.AddAllToolStripButton,
            this.ToolStripButton9,
            this.LayoutDropDownButton,
            this.OpenToolStripButton,
            this.ToolStripButton11,
            this.SaveToolStripButton,
            this.toolStripSeparator2,
            this.PrintToolStripButton,
            this.toolStripSeparator3,
            this.ToolStripButton5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(738, 40);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            this.toolStripSeparator1.Visible = false;
            // 
            // AddAllToolStripButton
            // 
            this.AddAllToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("AddAllToolStripButton.Image")));
            this.AddAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddAllToolStripButton.Name = "AddAllToolStripButton";
            this.AddAllToolStripButton.Size = new System.Drawing.Size(36, 37);
            this.AddAllToolStripButton.Text = "全部";
            this.AddAllToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddAllToolStripButton.Click += new System.EventHandler(this.AddAllToolStripButtonClick);
            // 
            // ToolStripButton9
            // 
            this.ToolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButton9.Image")));
            this.ToolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton9.Name = "ToolStripButton9";
            this.ToolStripButton9.Size = new System.Drawing.Size(36, 37);
            this.ToolStripButton9.Text = "清除";
            this.ToolStripButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButton9.Click += new System.EventHandler(this.ToolStripButton9Click);
            // 
            // LayoutDropDownButton
            // 
            this.LayoutDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmLayoutOne,
            this.tmLayoutTwo,
            this.tmLayoutFour,
            this.tmLayoutThree});
            this.LayoutDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("LayoutDropDownButton.Image")));
            this.LayoutDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LayoutDropDownButton.Name = "LayoutDropDownButton";
            this.LayoutDropDownButton.Size = new System.Drawing.Size(45, 37);
            this.LayoutDropDownButton.Text = "布局";
            this.LayoutDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tmLayoutOne
            // 
            this.tmLayoutOne.Name = "tmLayoutOne";
            this.tmLayoutOne.Size = new System.Drawing.Size(157, 22);
            this.tmLayoutOne.Text = "布局1";
            this.tmLayoutOne.Click += new System.EventHandler(this.MenuStripReadDataOne);
            // 
            // tmLayoutTwo
            // 
            this.tmLayoutTwo.Name = "tmLayoutTwo";
            this.tmLayoutTwo.Size = new System.Drawing.Size(157, 22);
            this.tmLayoutTwo.Text = "布局2";
            this.tmLayoutTwo.Click += new System.EventHandler(this.MenuStripReadDataTwo);
            // 
            // tmLayoutFour
            // 
            this.tmLayoutFour.Name = "tmLayoutFour";
            this.tmLayoutFour.Size = new System.Drawing.Size(157, 22);
            this.tmLayoutFour.Text = "布局3";
            this.tmLayoutFour.Click += new System.EventHandler(this.MenuStripReadDataFour);
            // 
            // tmLayoutThree
            // 
            this.tmLayoutThree.Name = "tmLayoutThree";
            this.tmLayoutThree.Size = new System.Drawing.Size(157, 22);
            this.tmLayoutThree.Text = "布局4";
            this.tmLayoutThree.Click += new System.EventHandler(this.MenuStripReadDataThree);
            // 
            // OpenToolStripButton
            // 
            this.OpenToolStripButton.Image = global::PLUManager.Properties.Resources.Open;
            this.OpenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenToolStripButton.Name = "OpenToolStripButton";
            this.OpenToolStripButton.Size = new System.Drawing.Size(36, 37);
            this.OpenToolStripButton.Text = "打开";
            this.OpenToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.OpenToolStripButton.Click += new System.EventHandler(this.OpenToolStripButtonClick);
            // 
            // ToolStripButton11
            // 
            this.ToolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButton11.Image")));
            this.ToolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton11.Name = "ToolStripButton11";
            this.ToolStripButton11.Size = new System.Drawing.Size(36, 37);
            this.ToolStripButton11.Text = "另存";
            this.ToolStripButton11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButton11.Click += new System.EventHandler(this.ToolStripButton11Click);
            // 
            // SaveToolStripButton
            // 
            this.SaveToolStripButton.Image = global::PLUManager.Properties.Resources.Save;
            this.SaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveToolStripButton.Name = "SaveToolStripButton";
            this.SaveToolStripButton.Size = new System.Drawing.Size(36, 37);
            this.SaveToolStripButton.Text = "保存";
            this.SaveToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SaveToolStripButton.Click += new System.EventHandler(this.SaveToolStripButtonClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // PrintToolStripButton
            // 
            this.PrintToolStripButton.Image = global::PLUManager.Properties.Resources.Print;
            this.PrintToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintToolStripButton.Name = "PrintToolStripButton";
            this.PrintToolStripButton.Size = new System.Drawing.Size(36, 37);
            this.PrintToolStripButton.Text = "打印";
            this.PrintToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PrintToolStripButton.Click += new System.EventHandler(this.PrintToolStripMenuItemClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // ToolStripButton5
            // 
            this.ToolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButton5.Image")));
            this.ToolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton5.Name = "ToolStripButton5";
            this.ToolStripButton5.Size = new System.Drawing.Size(36, 37);
            this.ToolStripButton5.Text = "下传";
            this.ToolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButton5.Click += new System.EventHandler(this.ToolStripButton5Click);
            // 
            // printpre
            // 
            this.printpre.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printpre.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printpre.ClientSize = new System.Drawing.Size(400, 300);
            this.printpre.Document = this.printDocument1;
            this.printpre.Enabled = true;
            this.printpre.Icon = ((System.Drawing.Icon)(resources.GetObject("printpre.Icon")));
            this.printpre.Name = "printpre";
            this.printpre.Visible = false;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintPage);
            // 
            // HotKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(738, 367);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "HotKey";
            this.Text = "HotKey";
            this.Load += new System.EventHandler(this.HotKey_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        //
        public HotKey()
        {
            InitializeComponent();

            udb = new DbClass();
            frm = "";
            frmlayout = 0;
            isChinese = (PublicDefine.CurrentlyLanguageId == 0);  //系统为中文支持
            this.Text =
                PublicDefine.translatelanguage1.TrMsg("HotKey", "DIY按鍵");

            priAutoAlignBtn.ButtonHeight = 60;
            priAutoAlignBtn.ButtonWidth = 60;
            priAutoAlignBtn.ColumnsCount = 10;
            priAutoAlignBtn.RowsCount = 6;   //缺省为月结键盘布局
            frm = PublicDefine.engendertmpfile("mtvppos", "dat");

            //
            fd.ShowColor = true;
        }

        private void HotKey_Load(object sender, EventArgs e)
        {
            ucOpenFromDB();
        }

        private void ucOpenFromDB()
        {
            frm = PublicDefine.engendertmpfile("mtvppos", "dat");
            wfsReadFile(frm);

            //
            if (!isChinese)
            {
                contextMenuStrip2.Items[0].Text = "Up Key";
                contextMenuStrip2.Items[1].Text = "Down Key";
                //
                tmPLUs.Text = "Select PLU";
                tmUpCaptionFont.Text = "Caption Font";
                tmUpBackColor.Text = "Back Color";
                tmClearUpKey.Text = "Clear";
                tmDownPLUs.Text = "Select PLU";
                tmDownCaptionFont.Text = "Caption Font";
                tmDownBackColor.Text = "Back Color";
                tmClearDownKey.Text = "Clear";
                //
                contextMenuStrip2.Items[2].Text = "Fill";
                contextMenuStrip2.Items[3].Text = "Clear Key";
            }
        }
        //
        private void wfsReadFile(String filename)
        {
            if (File.Exists(filename))
            {
                int i = 0;
                bool isFirst = false;
                //打开文件
                using (StreamReader sr = new StreamReader(filename))
                {
                    //从文件读取并显示行，直到文件的末尾 
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        String yy = line;
                        object[] line_data;
                        line_data = yy.Split(';');
                        if (!isFirst)
                        {
                            isFirst = true;
                            // The first line of a layout file holds only the row and column counts
                            // separated by ';'. Every later line describes one key, so this branch
                            // runs once per file, before any key line is applied.
                            priAutoAlignBtn.RowsCount = Convert.ToInt16(line_data[0]);
                            priAutoAlignBtn.ColumnsCount = Convert.ToInt16(line_data[1]);
                            // The grid size alone decides the key layout: 7x11 sets IsLack 1 and
                            // print mode 2, 2x10 sets mode -1, and 6x10 sets mode 0. Any other
                            // size falls through to IsLack 2 with 50-pixel-high keys and print
                            // mode 1. PrintPage switches on frmlayout, so a new grid size needs a
                            // branch here and a case there.
                            if (priAutoAlignBtn.RowsCount == 7 &&
                                priAutoAlignBtn.ColumnsCount == 11)
                            {
                                priAutoAlignBtn.IsLack = 1;
                                priAutoAlignBtn.ButtonHeight = 60;
                                priAutoAlignBtn.ButtonWidth = 60;
                                // OnRefresh runs after the counts and sizes are set and before any
                                // key line is read, so the key lines are applied to the button
                                // list built for the new grid.
                                priAutoAlignBtn.OnRefresh();
                                frmlayout = 2;
                            }
                            else if (priAutoAlignBtn.RowsCount == 2 &&
                                priAutoAlignBtn.ColumnsCount == 10)
                            {
                                priAutoAlignBtn.IsLack = 0;
                                priAutoAlignBtn.ButtonHeight = 60;
                                priAutoAlignBtn.ButtonWidth = 60;
                                priAutoAlignBtn.OnRefresh();
                                frmlayout = -1;
                            }
                            else if(priAutoAlignBtn.RowsCount == 6 &&
                                priAutoAlignBtn.ColumnsCount == 10)
                            {
                                priAutoAlignBtn.IsLack = 0;
                                priAutoAlignBtn.ButtonHeight = 60;
                                priAutoAlignBtn.ButtonWidth = 60;
                                priAutoAlignBtn.OnRefresh();
                                frmlayout = 0;
                            }
                            else
                            {
                                priAutoAlignBtn.IsLack = 2;
                                priAutoAlignBtn.ButtonHeight = 50;
                                priAutoAlignBtn.ButtonWidth = 60;
                                priAutoAlignBtn.OnRefresh();
                                frmlayout = 1;
                            }
                        }
                        else
                        {
                            // A line that fails to parse shows its message and is skipped. The
                            // counter is not advanced, so the next good line fills the same key.
                            try
                            {
                                // A key line has at least 19 ';'-separated fields. Fields 0-7 are
                                // the upper key: caption, code, price, font name, size, style,
                                // text colour and back colour. Fields 8-15 are the same for the
                                // lower key. Field 16 is the line flag, and 17 and 18 are the
                                // upper and lower type indexes. An optional field 19 is the
                                // background image.
                                priAutoAlignBtn.Buttons[i].UpCaption = Convert.ToString(line_data[0]);
                                priAutoAlignBtn.Buttons[i].UpCode = Convert.ToString(line_data[1]);
                                priAutoAlignBtn.Buttons[i].UpPrice = Convert.ToDouble(line_data[2]);
                                String fnt = Convert.ToString(line_data[3]);
                                // The size field may be fractional, such as "10.5", as the writer
                                // puts out the font's size.
                                float fntsize = Convert.ToSingle(line_data[4]);
                                int fntstyle = Convert.ToInt32(line_data[5]);
                                Font ft = new Font(fnt, fntsize, (FontStyle)fntstyle);
                                priAutoAlignBtn.Buttons[i].UpFont = ft;
                                int fntcolor = Convert.ToInt32(line_data[6]);
                                int backcolor = Convert.ToInt32(line_data[7]);
                                // Colours are stored as signed ARGB integers from ToArgb. For
                                // example, opaque white is -1, so negative values are normal here.
                                priAutoAlignBtn.Buttons[i].UpFontColor = Color.FromArgb(fntcolor);
                                priAutoAlignBtn.Buttons[i].UpBackColor = Color.FromArgb(backcolor);

                                priAutoAlignBtn.Buttons[i].DownCaption = Convert.ToString(line_data[8]);
                                priAutoAlignBtn.Buttons[i].DownCode = Convert.ToString(line_data[9]);
                                priAutoAlignBtn.Buttons[i].DownPrice = Convert.ToDouble(line_data[10]);
                                String fnt2 = Convert.ToString(line_data[11]);
                                float fntsize2 = Convert.ToSingle(line_data[12]);
                                int fntstyle2 = Convert.ToInt32(line_data[13]);
                                Font ft2 = new Font(fnt2, fntsize2, (FontStyle)fntstyle2);
                                priAutoAlignBtn.Buttons[i].DownFont = ft2;
                                int fntcolor2 = Convert.ToInt32(line_data[14]);
                                int backcolor2 = Convert.ToInt32(line_data[15]);
                                priAutoAlignBtn.Buttons[i].DownFontColor = Color.FromArgb(fntcolor2);
                                priAutoAlignBtn.Buttons[i].DownBackColor = Color.FromArgb(backcolor2);

                                int isLine = Convert.ToInt32(line_data[16]);
                                priAutoAlignBtn.Buttons[i].UpTypeIndex = Convert.ToInt32(line_data[17]);
                                priAutoAlignBtn.Buttons[i].DownTypeIndex=Convert.ToInt32(line_data[18]);
                                // The background image field is optional. When it is missing, the
                                // key keeps whatever BackBmp it already had.
                                if (line_data.Length > 19)
                                    priAutoAlignBtn.Buttons[i].BackBmp = line_data[19].ToString();
                                priAutoAlignBtn.Buttons[i].IsLine = false;
                                if (isLine == 1)
                                    priAutoAlignBtn.Buttons[i].IsLine = true;
                                i++;
                                // Reading stops once every key of the current grid is filled.
                                // Extra lines are ignored, and a short file leaves the remaining
                                // keys as they were.
                                if (i < priAutoAlignBtn.Buttons.Count)
                                    continue;
                                break;
                            }
                            catch (Exception eee)
                            {
                                MessageBox.Show(eee.Message.ToString());
                            }
                        }
                    }
                    //关闭sr对象就会关闭已打开的文件
                    sr.Close();

                    // Indexes are renumbered from 0 on every load, so a key's Index is always its
                    // position in Buttons, whatever the file contained.
                    for (i = 0; i < priAutoAlignBtn.Buttons.Count; i++)
                        priAutoAlignBtn.Buttons[i].Index = i;
                    priAutoAlignBtn.Refresh();
                }
            }
        }
        //
        private void wfsWriteFile(String filename)
        {
            //打开文件
            using (StreamWriter sw = new StreamWriter(filename))
            {
                int fntstyle, fntcolor, backcolor;
                int isLine;
                //
                String yy = priAutoAlignBtn.RowsCount.ToString() +
                            ';' + priAutoAlignBtn.ColumnsCount.ToString();
                sw.WriteLine(yy);
                foreach (ButtonLayout uc in priAutoAlignBtn.Buttons)
                {
                    //Up info
                    yy = "";
                    fntstyle = (int)uc.UpFont.Style;
                    fntcolor = uc.UpFontColor.ToArgb();
                    backcolor = uc.UpBackColor.ToArgb();
                    isLine = 0;
                    if (uc.IsLine == true)
                        isLine = 1;

                    // Fields are joined with ';' and nothing is escaped. A caption, code or font
                    // name containing ';' moves every later field when the file is read back.
                    yy = uc.UpCaption + ";" +
                         uc.UpCode + ";" +
                         uc.UpPrice.ToString() + ";" +
                         uc.UpFont.Name.ToString() + ";" +
                         uc.UpFont.Size.ToString() + ";" +
                         fntstyle.ToString() + ";" +
                         fntcolor.ToString() + ";" +
                         backcolor.ToString() + ";";

                    //Down info
                    fntstyle = (int)uc.DownFont.Style;
                    fntcolor = uc.DownFontColor.ToArgb();
                    backcolor = uc.DownBackColor.ToArgb();
                    yy += uc.DownCaption + ";" +
                          uc.DownCode + ";" +
                          uc.DownPrice + ";" +
                          uc.DownFont.Name.ToString() + ";" +
                          uc.DownFont.Size.ToString() + ";" +
                          fntstyle.ToString() + ";" +
                          fntcolor.ToString() + ";" +
                          backcolor.ToString() + ";" +
                          isLine.ToString() + ";" +
                          uc.UpTypeIndex.ToString() + ";" +
                          uc.DownTypeIndex.ToString() + ";" +
                          uc.BackBmp;

                    //each key
                    sw.WriteLine(yy);
                    //在PLU_Hotkey中插一条记录
                    HotKeyRecord(priAutoAlignBtn.Buttons.IndexOf(uc), uc);
                }
                //关闭sw对象就会关闭已打开的文件
                sw.Close();
            }
        }
        #region *****预打印*****
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintToolStripMenuItemClick(object s,
                                                 EventArgs e)
        {
            // Selection is cleared before the preview so the selection highlight does not show on
            // the printed keyboard.
            foreach (ButtonLayout selbtn in priAutoAlignBtn.SelectedButtons)
                selbtn.Selected = false;
            priAutoAlignBtn.Refresh();
            printpre.Document.DefaultPageSettings.Landscape = true;
            printpre.ShowIcon = false;
            printpre.ShowDialog();
        }
        /// <summary>
        /// 打印输出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintPage(object sender,
                               System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Forces a landscape page with zero margins before each page is drawn. The Preprint
            // coordinates below assume that page.
            e.PageSettings.Landscape = true;
            printpre.Document.DefaultPageSettings.Landscape = true;
            printpre.Document.DefaultPageSettings.Margins =
                new System.Drawing.Printing.Margins(0, 0, 0, 0);
            // Each case passes the key-grid geometry for one keyboard type to Preprint; frmlayout
            // is set from the grid size when a file is read. The last argument matches the IsLack
            // value chosen for that grid (0, 2, 0, 1). For any other frmlayout value the page
            // stays blank.
            switch (frmlayout)
            {
                case 0:
                    //月结键盘
                    priAutoAlignBtn.Preprint(e.Graphics,
                                            80,
                                            3,
                                            375.3,
                                            246.2,
                                            12.2,
                                            30.5,
                                            34.6,
                                            34.91,
                                            0,
                                            false,0);
                    break;
                case 1:
                    //手动键盘
                    priAutoAlignBtn.Preprint(e.Graphics,
                                            20,
                                            3.5,
                                            411.9,
                                            361.23,
                                            12.8,
                                            33.5,
                                            32,
                                            32,
                                            0,
                                            false,2);
                    break;
                case -1:
                    //动态键盘
                    priAutoAlignBtn.Preprint(e.Graphics,
                                            20,
                                            3.5,
                                            363.9,
                                            115.23,
                                            12.8,
                                            35.5,
                                            33.5,
                                            33.8,
                                            0,
                                            false,0);
                    break;
                case 2:
                    //TIP键盘
                    priAutoAlignBtn.Preprint(e.Graphics,
                                             80,
                                             3,
                                             392.3,
                                             245.2,
                                             12.2,
                                             29.5,
                                             29.5,
                                             33.5,
                                             0,
                                             false, 1);
                    break;
                default:
                    break;
            }
        }
        #endregion
        /// <summary>
        /// 在PLU_Hotkey中插一条记录：wfsWriteFile调用
        /// </summary>
        /// <param name="indx"></param>
        /// <param name="uc"></param>
        private void HotKeyRecord(int indx, ButtonLayout uc)
        {
            int fntstyle = (int)uc.UpFont.Style;
            int fntcolor = uc.UpFontColor.ToArgb();
            int backcolor = uc.UpBackColor.ToArgb();
            int isLine = 0;
            if (uc.IsLine)
                isLine = 1;
            //
            const string csql = @"Insert Into PLU_Hotkey(";
            String sql = csql;
            // One row for each half of the key, in the column order: KEY_POS 0 is the upper key and
            // 1 the lower key; the font size is kept in the layout file only.
            sql = csql + "HOTKEY_ID," + "KEY_POS," +
                    "UPDOWN_NAME," + "UPDOWN_PLUNO," +
                    "UPDOWN_PRICE," + "UPDOWN_TYPEINDEX," +
                    "UPDOWN_FONT_TYPE," + "UPDOWN_FONT_STYLE," +
                    "UPDOWN_FONT_COLOR," + "UPDOWN_BACK_COLOR," +
                    "IS_LINE," + "UPDOWN_BACK_BMP) " +
                " values(" + indx.ToString() + ",";
            udb.PostRow(sql + "0," +
                PublicDefine.QuotedStr(uc.UpCaption) + "," +
                PublicDefine.QuotedStr(uc.UpCode) + "," +
                PublicDefine.QuotedStr(uc.UpPrice.ToString()) + "," +
                uc.UpTypeIndex.ToString() + "," +
                PublicDefine.QuotedStr(uc.UpFont.Name) + "," +
                fntstyle.ToString() + "," + fntcolor.ToString() + "," +
                backcolor.ToString() + "," + isLine.ToString() + "," +
                PublicDefine.QuotedStr(uc.BackBmp) + ")");
            //
            fntstyle = (int)uc.DownFont.Style;
            // The style and colour variables are reused for the lower key after the upper-key row
            // is written, so the order of these steps matters.
            fntcolor = uc.DownFontColor.ToArgb();
            backcolor = uc.DownBackColor.ToArgb();
            udb.PostRow(sql + "1," +
                PublicDefine.QuotedStr(uc.DownCaption) + "," +
                PublicDefine.QuotedStr(uc.DownCode) + "," +
                PublicDefine.QuotedStr(uc.DownPrice.ToString()) + "," +
                uc.DownTypeIndex.ToString() + "," +
                PublicDefine.QuotedStr(uc.DownFont.Name.ToString()) + "," +
                fntstyle.ToString() + "," + fntcolor.ToString() + "," +
                backcolor.ToString() + "," + isLine.ToString() + "," +
                PublicDefine.QuotedStr(uc.BackBmp) + ")");
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveToolStripButtonClick(object sender,
                                              EventArgs e)
        {
            // Deleting the old PLU_Hotkey rows and writing the new ones happen in one transaction.
            // If an error occurs, it rolls back and shows the error. The finally block always
            // commits (which does nothing after a rollback) and re-enables the button.
            udb.DataLayer1.BeginTransaction();
            try
            {
                SaveToolStripButton.Enabled = false;
                //
                const string csql = @"delete from PLU_Hotkey";
                udb.DeleteRows(csql);
                // Saving writes back to the file last loaded through a layout menu or on startup
                // (frm), not to a file chosen with Open.
                wfsWriteFile(frm);
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("TipInfo", "保存成功！"));
            }
            catch (Exception ex)
            {
                udb.DataLayer1.RollbackTransaction();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SaveToolStripButton.Enabled = true;
                udb.DataLayer1.CommitTransaction();
            }
        }
        /// <summary>
        /// 打开..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenToolStripButtonClick(object sender, EventArgs e)
        {
            OpenFileDialog ofg = new OpenFileDialog();
            ofg.Filter = "*.dat|*.dat|所有文件|*.*";
            if (ofg.ShowDialog() == DialogResult.OK)
                wfsReadFile(ofg.FileName);
        }

        /// <summary>
        /// 右键菜单：为选中按键设置PLU、字体、颜色，或清除按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuStripMouseHover(object sender, EventArgs e)
        {
            // One handler serves every context menu item and branches on the item's Name, so
            // renaming an item in the designer silently disables its case. The PLU picker is sized
            // to the number of selected keys.
            PLUSelect frPLU = new PLUSelect(priAutoAlignBtn.SelectedButtons.Count);
            ToolStripItem tsMenu = (ToolStripItem)sender;
            switch (tsMenu.Name)
            {
                case "tmPLUs":
                    if (frPLU.ShowDialog() == DialogResult.OK)
                    {
                        List<ButtonLayoutData> lds = frPLU.SelectedDatas;
                        // Selected PLUs go to selected keys in order. Keys past the number of
                        // picked PLUs, or PLUs past the number of keys, are left alone.
                        for (int i = 0; i < priAutoAlignBtn.SelectedButtons.Count; i++)
                        {
                            if (i >= lds.Count)
                                break;
                            ButtonLayoutData ld = lds[i];
                            priAutoAlignBtn.SelectedButtons[i].UpCaption = ld.Name;
                            priAutoAlignBtn.SelectedButtons[i].UpPrice = ld.Price;
                            priAutoAlignBtn.SelectedButtons[i].UpCode = ld.LfCode.ToString();
                            priAutoAlignBtn.SelectedButtons[i].UpTypeIndex = 0;
                        }
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                //字体颜色菜单
                case "tmUpCaptionFont":
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        foreach (ButtonLayout bts in priAutoAlignBtn.SelectedButtons)
                        {
                            ButtonLayout bt = bts;
                            // The same font object from the shared dialog is assigned to every
                            // selected key. The dialog has ShowColor set in the constructor, so it
                            // also supplies the text colour.
                            bt.UpFont = fd.Font;
                            bt.UpFontColor = fd.Color;
                        }
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                case "tmUpBackColor":
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        foreach (ButtonLayout bts in priAutoAlignBtn.SelectedButtons)
                        {
                            ButtonLayout bt = bts;
                            bt.UpBackColor = cd.Color;
                        }
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                case "tmDownBackColor":
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        foreach (ButtonLayout bts in priAutoAlignBtn.SelectedButtons)
                        {
                            ButtonLayout bt = bts;
                            bt.DownBackColor = cd.Color;
                        }
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                case "tmDownCaptionFont":
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        foreach (ButtonLayout bts in priAutoAlignBtn.SelectedButtons)
                        {
                            ButtonLayout bt = bts;
                            bt.DownFont = fd.Font;
                            bt.DownFontColor = fd.Color;
                        }
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                case "tmDownPLUs":
                    if (frPLU.ShowDialog() == DialogResult.OK)
                    {
                        List<ButtonLayoutData> lds = frPLU.SelectedDatas;
                        for (int i = 0; i < priAutoAlignBtn.SelectedButtons.Count; i++)
                        {
                            if (i >= lds.Count)
                                break;
                            ButtonLayoutData ld = lds[i];
                            priAutoAlignBtn.SelectedButtons[i].DownCaption = ld.Name;
                            priAutoAlignBtn.SelectedButtons[i].DownPrice = ld.Price;
                            priAutoAlignBtn.SelectedButtons[i].DownCode = ld.LfCode.ToString();
                            priAutoAlignBtn.SelectedButtons[i].DownTypeIndex = 0;
                            // Giving a key a lower PLU also sets IsLine, which is saved as field
                            // 16. Clearing the lower key resets it.
                            priAutoAlignBtn.SelectedButtons[i].IsLine = true;
                        }
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                case "tmAddAllPlus":
                    int i2 = 0;
                    // Takes at most 18 PLUs that have a description row, ordered by code. The
                    // upper keys of the selection are filled first. Only if PLUs remain are the
                    // lower keys of the same selection filled, starting again from the first
                    // selected key.
                    String udsql3 = @"select stu_plu_duplicate.* from " +
                              " stu_plu_duplicate inner join stu_plu_desc on " +
                              " stu_plu_desc.lfcode=stu_plu_duplicate.lfcode order by" +
                              " stu_plu_duplicate.lfcode limit 0,18";
                    DataTable dt = new DataTable();
                    dt = udb.ReadRowsDataTable(udsql3);
                    int ptl = dt.Rows.Count; 
                    foreach (ButtonLayout uc in priAutoAlignBtn.SelectedButtons)
                    {
                        ButtonLayout uc2 = uc;
                        if (i2 >= ptl) break;
                        uc2.UpCaption = dt.Rows[i2]["shntxt"].ToString();
                        // MCHLSPR is parsed with the current culture, so the price text must use
                        // its decimal separator. A value that does not parse throws out of this
                        // handler.
                        uc2.UpPrice = Convert.ToDouble(dt.Rows[i2]["MCHLSPR"].ToString());
                        uc2.UpCode = dt.Rows[i2]["lfcode"].ToString();
                        uc2.UpTypeIndex = 0;
                        i2 += 1;
                    }
                    if (i2 < ptl)
                    {
                        foreach (ButtonLayout uc in priAutoAlignBtn.SelectedButtons)
                        {
                            ButtonLayout uc2 = uc;
                            if (i2 >= ptl) break;
                            uc2.DownCaption = dt.Rows[i2]["shntxt"].ToString();
                            uc2.DownPrice = Convert.ToDouble(dt.Rows[i2]["MCHLSPR"].ToString());
                            uc2.DownCode = dt.Rows[i2]["lfcode"].ToString();
                            uc2.DownTypeIndex = 0;
                            uc2.IsLine = true;
                            i2 += 1;
                        }
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                case "tmClearAll":
                    foreach (ButtonLayout bts in priAutoAlignBtn.SelectedButtons)
                    {
                        ButtonLayout bt = bts;
                        bt.UpCaption = "";
                        bt.UpCode = "";
                        bt.UpPrice = 0;
                        bt.UpTypeIndex = 0;
                        bt.UpBackColor = Color.White;
                        bt.UpFontColor = Color.Black;
                        // Cleared keys get the default look: black text in 8-point 宋体 on white.
                        // This is the same reset used by ToolStripButton9Click.
                        bt.UpFont = new Font("宋体", 8, FontStyle.Regular);
                        bt.DownTypeIndex = 0;
                        bt.DownCaption = "";
                        bt.DownCode = "";
                        bt.DownPrice = 0;
                        bt.DownBackColor = Color.White;
                        bt.DownFontColor = Color.Black;
                        bt.DownFont = new Font("宋体", 8, FontStyle.Regular);
                        bt.IsLine = false;
                        bt.BackBmp = "";
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                case "tmClearUpKey":
                    foreach (ButtonLayout bts in priAutoAlignBtn.SelectedButtons)
                    {
                        ButtonLayout bt = bts;
                        bt.UpCaption = "";
                        bt.UpCode = "";
                        bt.UpPrice = 0;
                        bt.UpTypeIndex = 0;
                        bt.UpBackColor = Color.White;
                        bt.UpFontColor = Color.Black;
                        bt.UpFont = new Font("宋体", 8, FontStyle.Regular);
                        // Clearing only the upper key still removes the shared background image.
                        bt.BackBmp = "";
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                case "tmClearDownKey":
                    foreach (ButtonLayout bts in priAutoAlignBtn.SelectedButtons)
                    {
                        ButtonLayout bt = bts;
                        bt.DownTypeIndex = 0;
                        bt.DownCaption = "";
                        bt.DownCode = "";
                        bt.DownPrice = 0;
                        bt.DownBackColor = Color.White;
                        bt.DownFontColor = Color.Black;
                        bt.DownFont = new Font("宋体", 8, FontStyle.Regular);
                        bt.IsLine = false;
                        bt.BackBmp = "";
                    }
                    priAutoAlignBtn.Refresh();
                    break;
                default:
                    break;
            }
        }
        private void MenuStripReadDataOne(object sender, EventArgs e)
        {
            // Each layout item loads a different file from the same engendertmpfile base, by
            // extension (pdh, dat, fky, wty), and makes it the save target. The grid shape comes
            // from the file's own header, not from the menu choice.
            frm = PublicDefine.engendertmpfile("mtvppos", "pdh");
            wfsReadFile(frm);
        }
        private void MenuStripReadDataTwo(object sender, EventArgs e)
        {
            frm = PublicDefine.engendertmpfile("mtvppos", "dat");
            wfsReadFile(frm);
        }
        private void MenuStripReadDataThree(object sender, EventArgs e)
        {
            frm = PublicDefine.engendertmpfile("mtvppos", "fky");
            wfsReadFile(frm);
        }
        private void MenuStripReadDataFour(object sender, EventArgs e)
        {
            frm = PublicDefine.engendertmpfile("mtvppos", "wty");
            wfsReadFile(frm);
        }
        /// <summary>
        /// 按顺序把PLU填入全部按键，先填上键，再填下键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddAllToolStripButtonClick(object sender, EventArgs e)
        {
            String udsql = @"select stu_plu_duplicate.* from " +
                      " stu_plu_duplicate inner join stu_plu_desc on " +
                      " stu_plu_desc.lfcode=stu_plu_duplicate.lfcode order by" +
                      " stu_plu_duplicate.lfcode limit 0,18";
            DataTable dt = new DataTable();
            int keyCount = 0;
            dt = udb.ReadRowsDataTable(udsql);
            // IsLack gives how many grid cells have no key: none for 0, 6 for 1 and 2 for 2. For
            // example, a 7x11 grid with IsLack 1 has 77 - 6 = 71 keys.
            if (priAutoAlignBtn.IsLack == 0)
                keyCount = priAutoAlignBtn.ColumnsCount * priAutoAlignBtn.RowsCount;
            else if (priAutoAlignBtn.IsLack == 1)
                keyCount = priAutoAlignBtn.ColumnsCount * priAutoAlignBtn.RowsCount - 6;
            else if (priAutoAlignBtn.IsLack == 2)
                keyCount = priAutoAlignBtn.ColumnsCount * priAutoAlignBtn.RowsCount - 2;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                // PLU i goes to the upper half of key i. Once the upper halves are full, it goes
                // to the lower half of key i - keyCount. For example, with 60 keys, PLU 61 lands
                // on the lower half of key 0. The query returns at most 18 rows, so the lower
                // halves are reached only when keyCount is below 18.
                if (i + 1 > keyCount * 2)
                    break;
                if (i + 1 > keyCount)
                {
                    priAutoAlignBtn.Buttons[i - keyCount].DownCaption = row["shntxt"].ToString();
                    priAutoAlignBtn.Buttons[i - keyCount].DownPrice = Convert.ToDouble(row["MCHLSPR"].ToString());
                    priAutoAlignBtn.Buttons[i - keyCount].DownCode = row["lfcode"].ToString();
                    priAutoAlignBtn.Buttons[i - keyCount].DownTypeIndex = 0;
                    priAutoAlignBtn.Buttons[i - keyCount].IsLine = true;
                }
                else
                {
                    priAutoAlignBtn.Buttons[i].UpCaption = row["shntxt"].ToString();
                    priAutoAlignBtn.Buttons[i].UpPrice = Convert.ToDouble(row["MCHLSPR"].ToString());
                    priAutoAlignBtn.Buttons[i].UpCode = row["lfcode"].ToString();
                    priAutoAlignBtn.Buttons[i].UpTypeIndex = 0;
                }
            }
            priAutoAlignBtn.Refresh();
        }
        /// <summary>
        /// 将键盘下传给终端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripButton5Click(object sender, EventArgs e)
        {
            // Sends what was just saved: the save runs first so that PLU_Hotkey matches the
            // screen, and the package is built from that table read back in hotkey_id order.
            SaveToolStripButtonClick(sender, e);
            //
            CommunicateWindow cwin = new CommunicateWindow(true,false);
            if (cwin.ShowDialog() == DialogResult.OK)
            {
                DataTable HotKeyTable = udb.ReadRowsDataTable("select * from PLU_Hotkey order by hotkey_id ");
                DevicesTaskManager task = PublicDefine.TaskManager1;
                // Queues a standard hot-key update for the devices picked in the communication
                // window. PrintCommunicateView then starts the transfer.
                devices DA = task.AddTask(cwin.Items, 
                            TaskOption.toWrite, DeviceInterfaceOption.diOTHotKey);
                DataPackageClass.HotKeyPackage(DA, HotKeyTable);
                //启动通讯程序
                PrintCommunicateView();
            }
        }
        /// <summary>
        /// 清除全部按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripButton9Click(object sender, EventArgs e)
        {
            foreach (ButtonLayout uc in priAutoAlignBtn.Buttons)
            {
                uc.UpCaption = "";
                uc.UpCode = "";
                uc.UpPrice = 0;
                uc.UpTypeIndex = 0;
                uc.UpBackColor = Color.White;
                uc.UpFontColor = Color.Black;
                uc.UpFont = new Font("宋体", 8, FontStyle.Regular);
                uc.DownTypeIndex = 0;
                uc.DownCaption = "";
                uc.DownCode = "";
                uc.DownPrice = 0;
                uc.DownBackColor = Color.White;
                uc.DownFontColor = Color.Black;
                uc.DownFont = new Font("宋体", 8, FontStyle.Regular);
                uc.IsLine = false;
                uc.BackBmp = "";
            }
            priAutoAlignBtn.Refresh();
        }
        /// <summary>
        /// 另存为..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripButton11Click(object sender, EventArgs e)
        {
            SaveFileDialog sfg = new SaveFileDialog();
            sfg.Filter = "*.dat|*.dat|所有文件|*.*";
            if (sfg.ShowDialog() == DialogResult.OK)
            {
                // Works like Save, but writes to the chosen file, and frm is left unchanged. The
                // database rows are replaced in the same way, with the same rollback-then-commit
                // handling.
                udb.DataLayer1.BeginTransaction();
                try
                {
                    ToolStripButton11.Enabled = false;
                    //
                    const string csql = @"delete from PLU_Hotkey";
                    udb.DeleteRows(csql);
                    wfsWriteFile(sfg.FileName);
                    MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("TipInfo", "保存成功！"));
                }
                catch (Exception)
                {
                    udb.DataLayer1.RollbackTransaction();
                }
                finally
                {
                    ToolStripButton11.Enabled = true;
                    udb.DataLayer1.CommitTransaction();
                }
            }
        }

    }
}
