using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using velveRex.Class;
using PLUManager.FormBase;
using velveRex.Controls;

namespace PLUManager
{
    public class Receipt : basegform
    {
        /// <summary>
        /// 功能简述: 收据用发票管理画面
        /// </summary>
        #region 变量定义
        /// <summary>
        /// 数据库操作类
        /// </summary>
        private DbClass mydb;
        /// <summary>
        /// 设置保存成功标识，为表示是否打印进行判断
        /// </summary>
        private bool saveFlg;
        #endregion

        #region 控件定义
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOkPrint;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.Label lblComTel;
        private System.Windows.Forms.Label lblComAddr;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblProCodeSign;
        private System.Windows.Forms.ComboBox comboProCodeSign;
        private System.Windows.Forms.Label lblWordType;
        private System.Windows.Forms.ComboBox comboWordType;
        private System.Windows.Forms.Label lblBarCode1;
        private System.Windows.Forms.Label lblComTel1;
        private System.Windows.Forms.Label lblComAddr1;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.Label lblProCodeSign1;
        private System.Windows.Forms.ComboBox comboProCodeSign1;
        private System.Windows.Forms.Label lblWordType1;
        private System.Windows.Forms.ComboBox comboWordType1;
        private System.Windows.Forms.Label lblHint;
        private velveRex.Controls.blcTextBox txtBarCode;
        private velveRex.Controls.blcTextBox txtComTel;
        private velveRex.Controls.blcTextBox txtName;
        private velveRex.Controls.blcTextBox txtComAddr;
        private velveRex.Controls.blcTextBox txtBarCode1;
        private velveRex.Controls.blcTextBox txtComTel1;
        private velveRex.Controls.blcTextBox txtName1;
        private velveRex.Controls.blcTextBox txtComAddr1;
        private System.Windows.Forms.Button btnClear;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Receipt()
        {
            // The database helper is created before InitializeComponent so it exists by the time
            // the Load handler reads the table.
            mydb = new DbClass();
            saveFlg = false;
            components = null;
            InitializeComponent();
            // Set after InitializeComponent, which assigns its own fixed title, so the translated
            // text is what remains.
            this.Text = PublicDefine.translatelanguage1.TrMsg("发票管理", "入力");
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        void Receipt_Load(object e, EventArgs i)
        {

            #region 公共部分
            // Each item's Value is its position in the list; the load code depends on that when it
            // selects by index.
            comboWordType.Items.Add(new ComboBoxItem("A", 0));
            comboWordType.Items.Add(new ComboBoxItem("B", 1));
            comboWordType.Items.Add(new ComboBoxItem("C", 2));
            comboWordType.Items.Add(new ComboBoxItem("D", 3));
            comboWordType.Items.Add(new ComboBoxItem("E", 4));
            comboWordType.Items.Add(new ComboBoxItem("F", 5));
            comboWordType.Items.Add(new ComboBoxItem("G", 6));
            comboWordType.Items.Add(new ComboBoxItem("H", 7));
            comboWordType.Items.Add(new ComboBoxItem("I", 8));
            comboWordType.Items.Add(new ComboBoxItem("J", 9));
            comboWordType.Items.Add(new ComboBoxItem("K", 10));
            comboWordType.Items.Add(new ComboBoxItem("L", 11));
            comboWordType.Items.Add(new ComboBoxItem("M", 12));
            comboWordType.Items.Add(new ComboBoxItem("N", 13));
            comboWordType.Items.Add(new ComboBoxItem("O", 14));
            comboWordType.Items.Add(new ComboBoxItem("P", 15));
            comboWordType.Items.Add(new ComboBoxItem("Q", 16));
            comboWordType.Items.Add(new ComboBoxItem("R", 17));
            comboWordType.Items.Add(new ComboBoxItem("S", 18));
            comboWordType.Items.Add(new ComboBoxItem("T", 19));
            comboWordType.Items.Add(new ComboBoxItem("U", 20));

            comboWordType1.Items.Add(new ComboBoxItem("A", 0));
            comboWordType1.Items.Add(new ComboBoxItem("B", 1));
            comboWordType1.Items.Add(new ComboBoxItem("C", 2));
            comboWordType1.Items.Add(new ComboBoxItem("D", 3));
            comboWordType1.Items.Add(new ComboBoxItem("E", 4));
            comboWordType1.Items.Add(new ComboBoxItem("F", 5));
            comboWordType1.Items.Add(new ComboBoxItem("G", 6));
            comboWordType1.Items.Add(new ComboBoxItem("H", 7));
            comboWordType1.Items.Add(new ComboBoxItem("I", 8));
            comboWordType1.Items.Add(new ComboBoxItem("J", 9));
            comboWordType1.Items.Add(new ComboBoxItem("K", 10));
            comboWordType1.Items.Add(new ComboBoxItem("L", 11));
            comboWordType1.Items.Add(new ComboBoxItem("M", 12));
            comboWordType1.Items.Add(new ComboBoxItem("N", 13));
            comboWordType1.Items.Add(new ComboBoxItem("O", 14));
            comboWordType1.Items.Add(new ComboBoxItem("P", 15));
            comboWordType1.Items.Add(new ComboBoxItem("Q", 16));
            comboWordType1.Items.Add(new ComboBoxItem("R", 17));
            comboWordType1.Items.Add(new ComboBoxItem("S", 18));
            comboWordType1.Items.Add(new ComboBoxItem("T", 19));
            comboWordType1.Items.Add(new ComboBoxItem("U", 20));

            // Values 0, 1, 2 are what get stored in ProCodeSign1; the labels are translated but
            // the numbers must stay fixed.
            comboProCodeSign.Items.Add(new ComboBoxItem(PublicDefine.translatelanguage1.GetMsg("無効", "Off"), 0));
            comboProCodeSign.Items.Add(new ComboBoxItem(PublicDefine.translatelanguage1.GetMsg("有効", "On"), 1));
            comboProCodeSign.Items.Add(new ComboBoxItem(PublicDefine.translatelanguage1.GetMsg("有効（強制打印機）", "On (Forced Printer)"), 2));

            comboProCodeSign1.Items.Add(new ComboBoxItem(PublicDefine.translatelanguage1.GetMsg("無効", "Off"), 0));
            comboProCodeSign1.Items.Add(new ComboBoxItem(PublicDefine.translatelanguage1.GetMsg("有効", "On"), 1));
            comboProCodeSign1.Items.Add(new ComboBoxItem(PublicDefine.translatelanguage1.GetMsg("有効（強制打印機）", "On (Forced Printer)"), 2));
            #endregion

            DataTable dt = null;

            dt = mydb.ReadRowsDataTable("select * from LocalConfigTable");
            // With an empty table the fields stay blank and the boxes unselected, so Save refuses
            // until all four choices are made.
            if (dt.Rows.Count > 0)
            {
                // Every row is applied in turn, so if the table ever holds two rows of the same
                // kind, the later one overwrites the earlier on screen. Any IsRefundInvoice value
                // other than "0" is shown as a refund invoice.
                for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                {
                    // 正数发票
                    if (dt.Rows[i1]["IsRefundInvoice"].ToString() == "0")
                    {
                        txtName.Text = dt.Rows[i1]["InvoiceName1"].ToString();
                        txtComAddr.Text = dt.Rows[i1]["InvoiceAddr1"].ToString();
                        txtComTel.Text = dt.Rows[i1]["InvoiceTel1"].ToString();
                        txtBarCode.Text = dt.Rows[i1]["InvoiceBarCode1"].ToString();
                        // SelectedIndex is set straight from the stored number, so this relies on
                        // each item's position equalling its Value (0 to 20), which holds because
                        // the items are added above in ascending order. A stored value outside
                        // 0–20 throws ArgumentOutOfRangeException, and a non-numeric one makes
                        // int.Parse throw.
                        comboWordType.SelectedIndex = int.Parse(dt.Rows[i1]["WordType1"].ToString());
                        // Works only while the three print options are added as 0, 1, 2 in that
                        // order; a stored value above 2 throws.
                        comboProCodeSign.SelectedIndex = int.Parse(dt.Rows[i1]["ProCodeSign1"].ToString());
                    }
                    else
                    {
                        // 负数发票
                        txtName1.Text = dt.Rows[i1]["InvoiceName1"].ToString();
                        txtComAddr1.Text = dt.Rows[i1]["InvoiceAddr1"].ToString();
                        txtComTel1.Text = dt.Rows[i1]["InvoiceTel1"].ToString();
                        txtBarCode1.Text = dt.Rows[i1]["InvoiceBarCode1"].ToString();
                        // As with the sales box, the stored number is used as a position, so the
                        // refund item list must keep the same order and values as its Value field.
                        comboWordType1.SelectedIndex = int.Parse(dt.Rows[i1]["WordType1"].ToString());
                        comboProCodeSign1.SelectedIndex = int.Parse(dt.Rows[i1]["ProCodeSign1"].ToString());
                    }
                }
            }
        }


        /// <summary>
        /// 保存设定
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        void btnOk_Click(object e, EventArgs i)
        {
            // Cleared on every click so a success from an earlier save cannot trigger a send.
            this.saveFlg = false;
            //正数发票设定保存
            if (comboProCodeSign.SelectedItem != null && comboWordType.SelectedItem != null && comboProCodeSign1.SelectedItem != null && comboWordType1.SelectedItem != null)
            {
                // The table is emptied first so that a successful save leaves exactly two rows, one
                // with IsRefundInvoice '0' and one with '1'; a refused save keeps the stored rows.
                mydb.DeleteRows("delete from LocalConfigTable");
                // Text fields pass through PublicDefine.QuotedStr, while the two choice values are
                // inserted unquoted as their integer Value, e.g. "On" becomes 1.
                mydb.PostRow("insert into LocalConfigTable(IsRefundInvoice,ProCodeSign1,WordType1,InvoiceName1,InvoiceAddr1,InvoiceTel1,InvoiceBarCode1)values("
                    + "'0'" + ","
                    + ((ComboBoxItem)comboProCodeSign.SelectedItem).Value.ToString() + ","
                    + ((ComboBoxItem)comboWordType.SelectedItem).Value.ToString() + ","
                    + PublicDefine.QuotedStr(txtName.Text.ToString()) + ","
                    + PublicDefine.QuotedStr(txtComAddr.Text.ToString()) + ","
                    + PublicDefine.QuotedStr(txtComTel.Text.ToString()) + ","
                    + PublicDefine.QuotedStr(txtBarCode.Text.ToString()) + ")");

                //负数发票设定保存
                mydb.PostRow("insert into LocalConfigTable(IsRefundInvoice,ProCodeSign1,WordType1,InvoiceName1,InvoiceAddr1,InvoiceTel1,InvoiceBarCode1)values("
                    + "'1'" + ","
                    + ((ComboBoxItem)comboProCodeSign1.SelectedItem).Value.ToString() + ","
                    + ((ComboBoxItem)comboWordType1.SelectedItem).Value.ToString() + ","
                    + PublicDefine.QuotedStr(txtName1.Text.ToString()) + ","
                    + PublicDefine.QuotedStr(txtComAddr1.Text.ToString()) + ","
                    + PublicDefine.QuotedStr(txtComTel1.Text.ToString()) + ","
                    + PublicDefine.QuotedStr(txtBarCode1.Text.ToString()) + ")");
                // Set only after both inserts, so the save-and-send path knows this save went
                // through.
                this.saveFlg = true;
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("正常に記録されました", "Record Saved Normally"));
            }
            else
            {
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("数据请填写完整", "Please fill in all the data"));
            }
        }

        /// <summary>
        /// 保存设定与打印
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        void btnOkPrint_Click(object e, EventArgs i)
        {
            // The save runs first and the send only continues if it set saveFlg, so the devices
            // never get settings the user failed to complete.
            btnOk_Click(e, i);
            if (this.saveFlg == true)
            {

                CommunicateWindow dlg = new CommunicateWindow(true, false);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DataTable m = new DataTable();
                    // The table is read back rather than built from the screen, so the devices
                    // receive exactly the rows just stored.
                    m = mydb.ReadRowsDataTable("select * from LocalConfigTable");
                    // The whole table is packaged for every device picked in the dialog; nothing
                    // is sent if the dialog is cancelled.
                    devices p = PublicDefine.TaskManager1.AddTask(dlg.Items, TaskOption.toWrite, DeviceInterfaceOption.diOTReceipt);
                    DataPackageClass.RePackage(p, m);
                    this.PrintCommunicateView();

                }
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        void btnExit_Click(object e, EventArgs i)
        {
            this.Close();
        }


        /// <summary>
        /// 清除数据
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        void btnClear_Click(object e, EventArgs i)
        {
            // Only the screen is cleared; stored settings stay until Save is pressed.
            txtName.Text = "";
            txtComAddr.Text = "";
            txtComTel.Text = "";
            txtBarCode.Text = "";

            txtName1.Text = "";
            txtComAddr1.Text = "";
            txtComTel1.Text = "";
            txtBarCode1.Text = "";

            // Clearing the selections to null means Save reports incomplete data until new choices
            // are made; nothing is written to the table here.
            this.comboWordType.SelectedItem = null;
            this.comboProCodeSign.SelectedItem = null;

            this.comboWordType1.SelectedItem = null;
            this.comboProCodeSign1.SelectedItem = null;
        }

        /// <summary>
        /// 设备使用中释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-owned components are disposed here; the base form handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Receipt));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBarCode = new velveRex.Controls.blcTextBox();
            this.txtComTel = new velveRex.Controls.blcTextBox();
            this.txtName = new velveRex.Controls.blcTextBox();
            this.txtComAddr = new velveRex.Controls.blcTextBox();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.lblComTel = new System.Windows.Forms.Label();
            this.lblComAddr = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblProCodeSign = new System.Windows.Forms.Label();
            this.comboProCodeSign = new System.Windows.Forms.ComboBox();
            this.lblWordType = new System.Windows.Forms.Label();
            this.comboWordType = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtBarCode1 = new velveRex.Controls.blcTextBox();
            this.lblBarCode1 = new System.Windows.Forms.Label();
            this.txtComTel1 = new velveRex.Controls.blcTextBox();
            this.lblComTel1 = new System.Windows.Forms.Label();
            this.txtName1 = new velveRex.Controls.blcTextBox();
            this.lblComAddr1 = new System.Windows.Forms.Label();
            this.txtComAddr1 = new velveRex.Controls.blcTextBox();
            this.lblName1 = new System.Windows.Forms.Label();
            this.lblProCodeSign1 = new System.Windows.Forms.Label();
            this.comboProCodeSign1 = new System.Windows.Forms.ComboBox();
            this.lblWordType1 = new System.Windows.Forms.Label();
            this.comboWordType1 = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOkPrint = new System.Windows.Forms.Button();
            this.lblHint = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBarCode);
            this.groupBox1.Controls.Add(this.txtComTel);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtComAddr);
            this.groupBox1.Controls.Add(this.lblBarCode);
            this.groupBox1.Controls.Add(this.lblComTel);
            this.groupBox1.Controls.Add(this.lblComAddr);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblProCodeSign);
            this.groupBox1.Controls.Add(this.comboProCodeSign);
            this.groupBox1.Controls.Add(this.lblWordType);
            this.groupBox1.Controls.Add(this.comboWordType);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(654, 138);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "正数发票";
            // 
            // txtBarCode
            // 
            this.txtBarCode.DecimalNum = 2;
            this.txtBarCode.Location = new System.Drawing.Point(279, 109);
            this.txtBarCode.Max = 0D;
            this.txtBarCode.MaxLength = 60;
            this.txtBarCode.Min = 0D;
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(357, 21);
            this.txtBarCode.TabIndex = 16;
            this.txtBarCode.TextType = velveRex.Controls.QuanotraTextType.Normal;
            // 
            // txtComTel
            // 
            this.txtComTel.DecimalNum = 2;
            this.txtComTel.Location = new System.Drawing.Point(279, 81);
            this.txtComTel.Max = 0D;
            this.txtComTel.MaxLength = 60;
            this.txtComTel.Min = 0D;
            this.txtComTel.Name = "txtComTel";
            this.txtComTel.Size = new System.Drawing.Size(357, 21);
            this.txtComTel.TabIndex = 15;
            this.txtComTel.TextType = velveRex.Controls.QuanotraTextType.Normal;
            // 
            // txtName
            // 
            this.txtName.DecimalNum = 2;
            this.txtName.Location = new System.Drawing.Point(279, 23);
            this.txtName.Max = 0D;
            this.txtName.MaxLength = 60;
            this.txtName.Min = 0D;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(357, 21);
            this.txtName.TabIndex = 14;
            this.txtName.TextType = velveRex.Controls.QuanotraTextType.Normal;
            // 
            // txtComAddr
            // 
            this.txtComAddr.DecimalNum = 2;
            this.txtComAddr.Location = new System.Drawing.Point(279, 53);
            this.txtComAddr.Max = 0D;
            this.txtComAddr.MaxLength = 60;
            this.txtComAddr.Min = 0D;
            this.txtComAddr.Name = "txtComAddr";
            this.txtComAddr.Size = new System.Drawing.Size(357, 21);
            this.txtComAddr.TabIndex = 13;
            this.txtComAddr.TextType = velveRex.Controls.QuanotraTextType.Normal;
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(223, 113);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(53, 12);
            this.lblBarCode.TabIndex = 10;
            this.lblBarCode.Text = "条码：";
            // 
            // lblComTel
            // 
            this.lblComTel.AutoSize = true;
            this.lblComTel.Location = new System.Drawing.Point(223, 84);
            this.lblComTel.Name = "lblComTel";
            this.lblComTel.Size = new System.Drawing.Size(53, 12);
            this.lblComTel.TabIndex = 8;
            this.lblComTel.Text = "电话：";
            // 
            // lblComAddr
            // 
            this.lblComAddr.AutoSize = true;
            this.lblComAddr.Location = new System.Drawing.Point(223, 57);
            this.lblComAddr.Name = "lblComAddr";
            this.lblComAddr.Size = new System.Drawing.Size(53, 12);
            this.lblComAddr.TabIndex = 6;
            this.lblComAddr.Text = "地址：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(223, 29);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(53, 12);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "名称：";
            // 
            // lblProCodeSign
            // 
            this.lblProCodeSign.AutoSize = true;
            this.lblProCodeSign.Location = new System.Drawing.Point(9, 64);
            this.lblProCodeSign.Name = "lblProCodeSign";
            this.lblProCodeSign.Size = new System.Drawing.Size(65, 12);
            this.lblProCodeSign.TabIndex = 3;
            this.lblProCodeSign.Text = "发票打印：";
            // 
            // comboProCodeSign
            // 
            this.comboProCodeSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProCodeSign.FormattingEnabled = true;
            this.comboProCodeSign.Location = new System.Drawing.Point(85, 58);
            this.comboProCodeSign.Name = "comboProCodeSign";
            this.comboProCodeSign.Size = new System.Drawing.Size(92, 20);
            this.comboProCodeSign.TabIndex = 2;
            // 
            // lblWordType
            // 
            this.lblWordType.AutoSize = true;
            this.lblWordType.Location = new System.Drawing.Point(33, 32);
            this.lblWordType.Name = "lblWordType";
            this.lblWordType.Size = new System.Drawing.Size(41, 12);
            this.lblWordType.TabIndex = 1;
            this.lblWordType.Text = "字轨：";
            // 
            // comboWordType
            // 
            this.comboWordType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWordType.FormattingEnabled = true;
            this.comboWordType.Location = new System.Drawing.Point(85, 29);
            this.comboWordType.Name = "comboWordType";
            this.comboWordType.Size = new System.Drawing.Size(92, 20);
            this.comboWordType.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtBarCode1);
            this.groupBox2.Controls.Add(this.lblBarCode1);
            this.groupBox2.Controls.Add(this.txtComTel1);
            this.groupBox2.Controls.Add(this.lblComTel1);
            this.groupBox2.Controls.Add(this.txtName1);
            this.groupBox2.Controls.Add(this.lblComAddr1);
            this.groupBox2.Controls.Add(this.txtComAddr1);
            this.groupBox2.Controls.Add(this.lblName1);
            this.groupBox2.Controls.Add(this.lblProCodeSign1);
            this.groupBox2.Controls.Add(this.comboProCodeSign1);
            this.groupBox2.Controls.Add(this.lblWordType1);
            this.groupBox2.Controls.Add(this.comboWordType1);
            this.groupBox2.Location = new System.Drawing.Point(12, 167);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(654, 138);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "负数发票";
            // 
            // txtBarCode1
            // 
            this.txtBarCode1.DecimalNum = 2;
            this.txtBarCode1.Location = new System.Drawing.Point(279, 108);
            this.txtBarCode1.Max = 0D;
            this.txtBarCode1.MaxLength = 60;
            this.txtBarCode1.Min = 0D;
            this.txtBarCode1.Name = "txtBarCode1";
            this.txtBarCode1.Size = new System.Drawing.Size(357, 21);
            this.txtBarCode1.TabIndex = 20;
            this.txtBarCode1.TextType = velveRex.Controls.QuanotraTextType.Normal;
            // 
            // lblBarCode1
            // 
            this.lblBarCode1.AutoSize = true;
            this.lblBarCode1.Location = new System.Drawing.Point(228, 111);
            this.lblBarCode1.Name = "lblBarCode1";
            this.lblBarCode1.Size = new System.Drawing.Size(53, 12);
            this.lblBarCode1.TabIndex = 22;
            this.lblBarCode1.Text = "条码：";
            // 
            // txtComTel1
            // 
            this.txtComTel1.DecimalNum = 2;
            this.txtComTel1.Location = new System.Drawing.Point(279, 80);
            this.txtComTel1.Max = 0D;
            this.txtComTel1.MaxLength = 60;
            this.txtComTel1.Min = 0D;
            this.txtComTel1.Name = "txtComTel1";
            this.txtComTel1.Size = new System.Drawing.Size(357, 21);
            this.txtComTel1.TabIndex = 19;
            this.txtComTel1.TextType = velveRex.Controls.QuanotraTextType.Normal;
            // 
            // lblComTel1
            // 
            this.lblComTel1.AutoSize = true;
            this.lblComTel1.Location = new System.Drawing.Point(228, 82);
            this.lblComTel1.Name = "lblComTel1";
            this.lblComTel1.Size = new System.Drawing.Size(53, 12);
            this.lblComTel1.TabIndex = 20;
            this.lblComTel1.Text = "电话：";
            // 
            // txtName1
            // 
            this.txtName1.DecimalNum = 2;
            this.txtName1.Location = new System.Drawing.Point(279, 22);
            this.txtName1.Max = 0D;
            this.txtName1.MaxLength = 60;
            this.txtName1.Min = 0D;
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(357, 21);
            this.txtName1.TabIndex = 18;
            this.txtName1.TextType = velveRex.Controls.QuanotraTextType.Normal;
            // 
            // lblComAddr1
            // 
            this.lblComAddr1.AutoSize = true;
            this.lblComAddr1.Location = new System.Drawing.Point(228, 55);
            this.lblComAddr1.Name = "lblComAddr1";
            this.lblComAddr1.Size = new System.Drawing.Size(53, 12);
            this.lblComAddr1.TabIndex = 18;
            this.lblComAddr1.Text = "地址：";
            // 
            // txtComAddr1
            // 
            this.txtComAddr1.DecimalNum = 2;
            this.txtComAddr1.Location = new System.Drawing.Point(279, 52);
            this.txtComAddr1.Max = 0D;
            this.txtComAddr1.MaxLength = 60;
            this.txtComAddr1.Min = 0D;
            this.txtComAddr1.Name = "txtComAddr1";
            this.txtComAddr1.Size = new System.Drawing.Size(357, 21);
            this.txtComAddr1.TabIndex = 17;
            this.txtComAddr1.TextType = velveRex.Controls.QuanotraTextType.Normal;
            // 
            // lblName1
            // 
            this.lblName1.AutoSize = true;
            this.lblName1.Location = new System.Drawing.Point(228, 27);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(53, 12);
            this.lblName1.TabIndex = 16;
            this.lblName1.Text = "名称：";
            // 
            // lblProCodeSign1
            // 
            this.lblProCodeSign1.AutoSize = true;
            this.lblProCodeSign1.Location = new System.Drawing.Point(14, 62);
            this.lblProCodeSign1.Name = "lblProCodeSign1";
            this.lblProCodeSign1.Size = new System.Drawing.Size(65, 12);
            this.lblProCodeSign1.TabIndex = 15;
            this.lblProCodeSign1.Text = "发票打印：";
            // 
            // comboProCodeSign1
            // 
            this.comboProCodeSign1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProCodeSign1.FormattingEnabled = true;
            this.comboProCodeSign1.Location = new System.Drawing.Point(90, 56);
            this.comboProCodeSign1.Name = "comboProCodeSign1";
            this.comboProCodeSign1.Size = new System.Drawing.Size(87, 20);
            this.comboProCodeSign1.TabIndex = 14;
            // 
            // lblWordType1
            // 
            this.lblWordType1.AutoSize = true;
            this.lblWordType1.Location = new System.Drawing.Point(38, 30);
            this.lblWordType1.Name = "lblWordType1";
            this.lblWordType1.Size = new System.Drawing.Size(41, 12);
            this.lblWordType1.TabIndex = 13;
            this.lblWordType1.Text = "字轨：";
            // 
            // comboWordType1
            // 
            this.comboWordType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWordType1.FormattingEnabled = true;
            this.comboWordType1.Location = new System.Drawing.Point(90, 27);
            this.comboWordType1.Name = "comboWordType1";
            this.comboWordType1.Size = new System.Drawing.Size(87, 20);
            this.comboWordType1.TabIndex = 12;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(249, 320);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(79, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "保存";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(440, 320);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(79, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOkPrint
            // 
            this.btnOkPrint.Location = new System.Drawing.Point(537, 320);
            this.btnOkPrint.Name = "btnOkPrint";
            this.btnOkPrint.Size = new System.Drawing.Size(128, 23);
            this.btnOkPrint.TabIndex = 4;
            this.btnOkPrint.Text = "保存与下载";
            this.btnOkPrint.UseVisualStyleBackColor = true;
            this.btnOkPrint.Click += new System.EventHandler(this.btnOkPrint_Click);
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(10, 325);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(179, 12);
            this.lblHint.TabIndex = 5;
            this.lblHint.Text = "请设置发票信息后保存";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(345, 320);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "清除";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // Receipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 355);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnOkPrint);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Receipt";
            this.Text = "发票管理";
            this.Load += new System.EventHandler(this.Receipt_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
