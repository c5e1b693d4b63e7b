/*
 * Keeps the device list in the cmmmode table and sends device settings over TCP or a serial port.
 * The grid is filled from T_CMMMode by RefreshLabelGrid. The single EDeviceInfo in wg backs the
 * property grid: refresh, add and edit load wg, switch each property's ReadOnlyAttribute flag by
 * reflection, then call OperateMode to set the toolbar buttons. The static InOutputType decides
 * what BSaveAll_Click saves: 1 saves grid rows through ExecLabelItem, 2 saves wg through
 * ExecCmmItem, and 0 saves nothing. BAcq_Click packs a stored row into a 275-byte frame with
 * CreateCategory and sends it, while LabelReceiver parses a serial reply in the same layout and
 * inserts it as a new row.
 */
using PLUManager.FormBase;
using velveRex.Class;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static velveRex.Class.Show;
using System.Threading;
namespace PLUManager
{
    public partial class EMachineedit : basegform
    {
        /// <summary>
        /// Database helper used for every read and write in this form; the SQL is built as text,
        /// with text values wrapped by PublicDefine.QuotedStr and numbers concatenated directly.
        /// </summary>
        private DbClass DbClass = new DbClass();

        /// <summary>
        /// 获取鼠标位置对象
        /// </summary>
        private Point CursorPoint;

        /// <summary>
        /// The one device record the property grid edits. Load_Device copies values into this
        /// instance rather than replacing it, so the grid binding made once in EDevice_Load keeps
        /// showing current values.
        /// </summary>
        private EDeviceInfo wg = new EDeviceInfo();
        /// <summary>
        /// Serves two purposes: it is the key used to fetch each property's ReadOnlyAttribute from
        /// its descriptor, and it is the type whose first non-public instance field is overwritten
        /// to lock or unlock that property.
        /// </summary>
        private Type _readonlyHost = typeof(ReadOnlyAttribute);

        /// <summary>
        /// Static, so it is shared by every instance of this form. 1 means grid rows are pending
        /// (set by AddLabelMenu_Click and a grid double-click), 2 means a property-grid record is
        /// pending (set by add or edit), and 0 is set after a refresh or a successful save.
        /// </summary>
        static int InOutputType;//设备操作类型

        /// <summary>
        /// Button states passed to OperateMode. They are kept apart from InOutputType, which
        /// decides what Save does.
        /// </summary>
        private enum DevInOut
        {
            /// <summary>
            /// Set after a blank grid row is added: Delete is off and New, Add device and Edit are
            /// on.
            /// </summary>
            Input,
            /// <summary>
            /// Set on a grid double-click: only Edit stays enabled.
            /// </summary>
            Modify,
            /// <summary>
            /// Set after BEdit_Click loads a record: Add device is off and the others are on.
            /// </summary>
            Edit,
            /// <summary>
            /// Set after BAddDevice_Click: Edit is off and the others are on.
            /// </summary>
            New,
            /// <summary>
            /// Set after a refresh or a save of wg: all four buttons are on.
            /// </summary>
            Init
        }

        public EMachineedit()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            //窗体名称
            this.Text =  PublicDefine.translatelanguage1.TrMsg("设备录入", "录入条码");

            // The handler is attached to the DeviceConfiger singleton before Init is called on it.
            DeviceConfiger.GetInstance().OnSendData += new DeviceConfiger.SendDataHandler(receiveData);
            //初始化接收数据
            DeviceConfiger.GetInstance().Init();
        }

        /// <summary>
        /// Binds b to PGDeviceEdit through Invoke, so it can be called from a non-UI thread. Any
        /// exception, such as Invoke failing before the window handle exists, is swallowed and the
        /// grid is left as it was.
        /// </summary>
        private void ShowDevice(EDeviceInfo b)
        {
            try
            {
                //添加代理
                this.Invoke(new EventHandler(delegate
                {
                    PGDeviceEdit.SelectedObject = b;
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs PGDeviceEdit.Refresh on the UI thread and ignores failures. Callers use it after
        /// changing wg values or ReadOnlyAttribute flags, because the grid does not pick up those
        /// changes by itself.
        /// </summary>
        private void RefreshPropertyGrid()
        {
            try
            {
                this.Invoke(new EventHandler(delegate
                {
                    PGDeviceEdit.Refresh();
                }));
            }
            catch
            {
            }
        }

        private void receiveData(DataBag b)
        {
        }

        /// <summary>
        /// Opens SearchProgressForm modally with the text, the clear flag and a fixed 0. It returns
        /// only when that dialog closes, so the grid reloads that follow in BSearch_Click and
        /// BClean_Click run after the search has finished.
        /// </summary>
        private void SearchData(string text, bool isclear = false)
        {
            SearchProgressForm searchForm = new SearchProgressForm(text, isclear, 0);
            searchForm.ShowDialog();
        }

        /// <summary>
        /// Click handler for the buttons in both context menus. The column of the current cell
        /// decides the target. In column 0 (type), the button text goes to cell 0 and its Tag to
        /// hidden cell 7. In column 6 (mode), the text goes to cell 6 and the Tag to hidden cell 8.
        /// Example: clicking COM while in column 6 sets cell 6 to "COM" and cell 8 to "1". Other
        /// columns are ignored.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            // The cast holds because this handler is attached only to the ToolStripButton items
            // created in RefreshBarType and RefreshCmmMode.
            ToolStripButton item = (ToolStripButton)sender;
            DataGridViewRow row = dataGridView1.CurrentRow;
            if (row != null)
            {
                switch (dataGridView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        row.Cells[0].Value = item.Text.ToString();
                        // The Tag is a LabelTypeID from the LabelType table, so cell 7 ends up
                        // holding the ID that ExecLabelItem writes to ATypeID.
                        row.Cells[7].Value = item.Tag.ToString();
                        break;
                    case 6:
                        row.Cells[6].Value = item.Text.ToString();
                        // The Tag is "0" for TCP or "1" for COM; ExecLabelItem stores it as AMode.
                        row.Cells[8].Value = item.Tag.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true only when the user answers No. Yes returns false, meaning the save should
        /// go ahead.
        /// </summary>
        private bool IsSaveCancelled()
        {
            bool cancelled = false;
            if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("是否保存设备信息？", "Save the device?"), PublicDefine.translatelanguage1.GetMsg("提示", "Prompt"),
                MessageBoxButtons.YesNo) == DialogResult.No)
                cancelled = true;
            return cancelled;
        }

        //显示模式名称
        private string GetModeName(string tag)
        {
            // Turns a stored mode code into menu text by comparing it with each cMSAVType item's
            // Tag. For example, "1" gives "COM" once RefreshCmmMode has run. With no match, or an
            // empty menu, the code itself is returned.
            for (int i = 0; i < cMSAVType.Items.Count; i++)
            {
                ToolStripItem item = cMSAVType.Items[i];
                // Every item here has a Tag, because RefreshCmmMode sets one on each button it
                // adds.
                if (item.Tag.ToString() == tag)
                    return item.Text.ToString();
            }
            return tag.ToString();
        }

        //显示类型名称
        private string GetLableTypeName(string tag)
        {
            // Same lookup over cMSLabelType, whose Tags are LabelTypeID values from
            // RefreshBarType. An ID with no matching item is shown as the raw ID.
            for (int i = 0; i < cMSLabelType.Items.Count; i++)
            {
                ToolStripItem item = cMSLabelType.Items[i];
                if (item.Tag.ToString() == tag)
                    return item.Text.ToString();
            }
            return tag.ToString();
        }

        /// <summary>
        /// Every case sets all four buttons, so the result does not depend on the previous state.
        /// BAddDevice and BEdit start hidden and become visible only through Show_result.
        /// </summary>
        private void OperateMode(DevInOut mode)
        {
            switch (mode)
            {
                case DevInOut.Input:
                    BDelete.Enabled = false;
                    BNew.Enabled = true;
                    BAddDevice.Enabled = true;
                    BEdit.Enabled = true;
                    break;
                case DevInOut.New:
                    BDelete.Enabled = true;
                    BNew.Enabled = true;
                    BAddDevice.Enabled = true;
                    BEdit.Enabled = false;
                    break;
                case DevInOut.Edit:
                    BDelete.Enabled = true;
                    BNew.Enabled = true;
                    BAddDevice.Enabled = false;
                    BEdit.Enabled = true;
                    break;
                case DevInOut.Modify:
                    BNew.Enabled = false;
                    BAddDevice.Enabled = false;
                    BEdit.Enabled = true;
                    BDelete.Enabled = false;
                    break;
                case DevInOut.Init:
                    BEdit.Enabled = true;
                    BNew.Enabled = true;
                    BAddDevice.Enabled = true;
                    BDelete.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the grid from every T_CMMMode row inside Invoke, so LabelReceiver can call it
        /// from the serial thread. Cells 0 to 10 follow the designer's column order. Hidden cells
        /// 7, 8 and 9 keep the raw type ID, mode code and AID, which saves, edits and deletes read
        /// back.
        /// </summary>
        private void RefreshLabelGrid()
        {
            //添加代理
            this.Invoke(new EventHandler(delegate
            {
                dataGridView1.Rows.Clear();
                DataTable dtDeviceinfo = this.DbClass.ReadRowsDataTable(" select * from T_CMMMode ");
                for (int i = 0; i < dtDeviceinfo.Rows.Count; i++)
                {
                    DataRow dr = dtDeviceinfo.Rows[i];
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dataGridView1);
                    // Row headers are numbered from 1, so the third table row shows "3".
                    row.HeaderCell.Value = (i + 1).ToString();
                    // Shows the label name while cell 7 keeps the ID. cMSLabelType must already be
                    // filled by RefreshBarType, or the raw ID is shown here too.
                    row.Cells[0].Value = GetLableTypeName(dr["ATypeID"].ToString());
                    row.Cells[1].Value = dr["Mcvalid"].ToString();
                    row.Cells[2].Value = dr["ADeviceName"].ToString();
                    row.Cells[3].Value = dr["ADeviceIP"].ToString();
                    string sComName = dr["AComName"].ToString();
                    // A combo cell holding a value that is not in its Items raises DataError when
                    // it is drawn. A stored port that is not among the ports found at load time is
                    // therefore left null instead of being set.
                    if (cboDeviceCom.Items.IndexOf(sComName) != -1)
                        row.Cells[4].Value = sComName;
                    row.Cells[5].Value = dr["ABaudRate"].ToString();
                    // Shows "TCP" or "COM" in place of the stored code, which cell 8 keeps.
                    row.Cells[6].Value = GetModeName(dr["AMode"].ToString());
                    row.Cells[7].Value = dr["ATypeID"].ToString();
                    row.Cells[8].Value = dr["AMode"].ToString();
                    row.Cells[9].Value = dr["AID"].ToString();
                    row.Cells[10].Value = dr["ScaleNo"].ToString();
                    dataGridView1.Rows.Add(row);
                }
            }));
        }

        /// <summary>
        /// Writes grid rows back to cmmmode. EndEdit first commits the cell being typed in. A row
        /// with a non-empty device name is updated when its AID is found and inserted under a new
        /// AID otherwise; rows with an empty name are skipped. Any exception stops the loop with
        /// one failure message, rows written before it stay written, and InOutputType keeps its
        /// value.
        /// </summary>
        private void ExecLabelItem()
        {
            dataGridView1.EndEdit();
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    DataGridViewRow row = dataGridView1.Rows[i];
                    // Rows added by AddLabelMenu_Click start with "" in this cell and loaded rows
                    // hold the stored name, so the empty-name test works for both.
                    string deviceName = row.Cells[2].Value.ToString();
                    if (!string.IsNullOrEmpty(deviceName))
                    {
                        // The count decides between update and insert. Rows added in the grid
                        // carry an empty AID in cell 9.
                        int count = this.DbClass.ReadRowsCount("select * from cmmmode where AID = " + PublicDefine.QuotedStr(row.Cells[9].Value.ToString()));
                        string comName;
                        string strsql;
                        if (count > 0)
                        {
                            comName = "";
                            // The port cell is null when the stored port was missing from the
                            // combo list at load time; it is then written as an empty string
                            // instead of throwing.
                            if (row.Cells[4].Value != null)
                                comName = row.Cells[4].Value.ToString();
                            strsql = "update cmmmode set ";
                            strsql += "ADeviceName = ";
                            strsql = strsql + PublicDefine.QuotedStr(deviceName) + ",";
                            strsql += "ATypeID = ";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[7].Value.ToString()) + ",";
                            strsql += "AMode = ";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[8].Value.ToString()) + ",";
                            strsql += "AComName = ";
                            strsql = strsql + PublicDefine.QuotedStr(comName) + ",";
                            strsql += "ABaudRate = ";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[5].Value.ToString()) + ",";
                            strsql += "ADeviceIP = ";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[3].Value.ToString()) + ",";
                            strsql += "Mcvalid = ";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[1].Value.ToString()) + ",";
                            strsql += "ScaleNo = ";
                            strsql += PublicDefine.QuotedStr(row.Cells[10].Value.ToString());
                            strsql = strsql + " where AID = " + PublicDefine.QuotedStr(row.Cells[9].Value.ToString());
                            this.DbClass.PostRow(strsql);
                        }
                        else
                        {
                            // The new AID is max(AID) + 1: a maximum of 7 gives 8. A maximum of 0
                            // gives 1, and any result int.Parse rejects, such as empty text, also
                            // gives 1 through the catch.
                            int newId = 0;
                            try
                            {
                                string sqlMax = "select max(AID) from cmmmode";
                                newId = int.Parse(this.DbClass.GetStr(sqlMax));
                                if (newId == 0)
                                    newId = 1;
                                else
                                    newId++;
                            }
                            catch
                            {
                                newId = 1;
                            }
                            comName = "";
                            if (row.Cells[4].Value != null)
                                comName = row.Cells[4].Value.ToString();
                            strsql = "insert into cmmmode(AID,ADeviceName,ATypeID,AMode,AComName,ABaudRate,ADeviceIP,Mcvalid,ScaleNo) values(";
                            strsql = strsql + newId.ToString() + ",";
                            strsql = strsql + PublicDefine.QuotedStr(deviceName) + ",";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[7].Value.ToString()) + ",";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[8].Value.ToString()) + ",";
                            strsql = strsql + PublicDefine.QuotedStr(comName) + ",";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[5].Value.ToString()) + ",";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[3].Value.ToString()) + ",";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[1].Value.ToString()) + ",";
                            strsql = strsql + PublicDefine.QuotedStr(row.Cells[10].Value.ToString()) + ")";
                            this.DbClass.PostRow(strsql);
                        }
                    }
                }
                // Reached only when every row saved, so a failed save keeps the grid marked as
                // pending.
                InOutputType = 0;
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("保存成功!", "Save success!"));
            }
            catch
            {
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("保存失败!", "Save failed!"));
            }
        }

        /// <summary>
        /// Saves wg as a full cmmmode row. It checks the record with CheckDataValid, returns
        /// silently when both IP and port are empty, then inserts every column. Display texts are
        /// turned back into stored codes, the reverse of the decoding in BEdit_Click. After the
        /// insert it locks every property and sets the buttons to Init.
        /// </summary>
        private void ExecCmmItem()
        {
            string errMsg = string.Empty;
            if (!wg.CheckDataValid(out errMsg))
            {
                MessageBox.Show(errMsg);
            }
            else
            {
                dataGridView1.EndEdit();
                string strsql = string.Empty;
                if (string.IsNullOrEmpty(wg.DeviceIP) && string.IsNullOrEmpty(wg.ComName)) return;
                try
                {
                    // A non-zero ID, set by BEdit_Click or by an earlier save here, means the
                    // existing row is deleted and inserted again under the same AID.
                    if (wg.ID != 0)
                    {
                        strsql = "delete from cmmmode where AID = " + wg.ID;
                        this.DbClass.PostRow(strsql);
                    }
                    else
                    {
                        int newId = 0;
                        try
                        {
                            string sqlMax = "select max(AID) from cmmmode";
                            newId = int.Parse(this.DbClass.GetStr(sqlMax));
                            if (newId == 0)
                                newId = 1;
                            else
                                newId++;
                        }
                        catch
                        {
                            newId = 1;
                        }
                        // Kept on wg, so a second save of the same record replaces this row
                        // instead of adding another.
                        wg.ID = newId;
                    }
                    strsql = "insert into cmmmode(AID,ADeviceName,ATypeID,AMode,AComName,ABaudRate,ADeviceIP,Mcvalid,ScaleNo,APaperType,ADefaultLabel,LCDDensity,PreprintMode,PreprintLen,PLUNameFA,IsZeroPrint,AmountDot,InputDot,WeiUnit,LabelAjust,MACAddress,SubMask,Gateway,RoundType,RoundBit,YearBit,WeightPercent,PricePercent,PrinterDesity,PrinterSpeed,MinWeightAllow,TakePaperAlert,IsContinueTare,DisPlayTimeOut,Memo,OldDeviceIP) values(";
                    strsql = strsql + wg.ID.ToString() + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.DeviceName) + ",";
                    // wg holds the type as a label name, so it is looked up by LabelName to get
                    // LabelTypeID. With no match, nothing is written before the comma.
                    DataTable dtType = this.DbClass.ReadRowsDataTable("select * from [LabelType] where LabelName = " + PublicDefine.QuotedStr(wg.Type));
                    if (dtType.Rows.Count > 0)
                        strsql = strsql + dtType.Rows[0]["LabelTypeID"].ToString() + ",";
                    else
                        strsql += ",";
                    // "TCP" is stored as 0 and any other mode as 1, the same codes as the Tags in
                    // RefreshCmmMode.
                    strsql = strsql + (wg.Mode.Equals("TCP") ? "0" : "1") + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.ComName) + ",";
                    // An empty baud rate is written as the bare number 9600; any other value is
                    // written as quoted text.
                    strsql = strsql + (wg.BaudRate.Equals("") ? "9600" : PublicDefine.QuotedStr(wg.BaudRate)) + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.DeviceIP) + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.Mcvalid) + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.ScaleNo) + ",";
                    // 标签纸 is stored as 0 and any other paper type as 1; BEdit_Click maps 0 back to
                    // 标签纸 and every other value to 连续纸.
                    strsql = strsql + (wg.PaperType.Equals("标签纸") ? "0" : "1") + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.DefaultLabel) + ",";
                    strsql = strsql + wg.Lcddensity.ToString() + ",";
                    // 不预印 is stored as 0, 预印 as 1 and anything else as 2; BEdit_Click reads any
                    // value other than 0 or 1 as 自动.
                    if (wg.PreprintMode.ToString() == "不预印")
                        strsql += "0,";
                    else if (wg.PreprintMode.ToString() == "预印")
                        strsql += "1,";
                    else
                        strsql += "2,";
                    strsql = strsql + PublicDefine.QuotedStr(wg.PreprintLen.ToString()) + ",";
                    // 小字体 is 0, 中字体 is 1 and any other text is 2; BEdit_Click reads any other
                    // value as 大字体.
                    if (wg.PLUNameFA.ToString() == "小字体")
                        strsql += "0,";
                    else if (wg.PLUNameFA.ToString() == "中字体")
                        strsql += "1,";
                    else
                        strsql += "2,";
                    // 是 is stored as 0 and anything else as 1, the reverse of BEdit_Click.
                    strsql = strsql + (wg.IsZeroPrint.Equals("是") ? "0" : "1") + ",";
                    strsql = strsql + wg.AmountDot.ToString() + ",";
                    strsql = strsql + wg.InputDot.ToString() + ",";
                    // kg is 0, g is 1 and anything else is 2; BEdit_Click shows any other value as
                    // lb.
                    if (wg.WeiUnit.ToString() == "kg")
                        strsql += "0,";
                    else if (wg.WeiUnit.ToString() == "g")
                        strsql += "1,";
                    else
                        strsql += "2,";
                    // The texts "0mm" to "10mm" become 0 to 10, so "4mm" writes 4. Any other text
                    // leaves the column empty.
                    switch (wg.LabelAjust)
                    {
                        case "0mm": strsql += "0,"; break;
                        case "1mm": strsql += "1,"; break;
                        case "2mm": strsql += "2,"; break;
                        case "3mm": strsql += "3,"; break;
                        case "4mm": strsql += "4,"; break;
                        case "5mm": strsql += "5,"; break;
                        case "6mm": strsql += "6,"; break;
                        case "7mm": strsql += "7,"; break;
                        case "8mm": strsql += "8,"; break;
                        case "9mm": strsql += "9,"; break;
                        case "10mm": strsql += "10,"; break;
                        default: strsql += ","; break;
                    }
                    strsql = strsql + PublicDefine.QuotedStr(wg.MACAddress) + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.SubMask) + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.Gateway) + ",";
                    // The texts 方式0 to 方式9 become 0 to 9. Any other text leaves the column empty.
                    switch (wg.RoundType)
                    {
                        case "方式0": strsql += "0,"; break;
                        case "方式1": strsql += "1,"; break;
                        case "方式2": strsql += "2,"; break;
                        case "方式3": strsql += "3,"; break;
                        case "方式4": strsql += "4,"; break;
                        case "方式5": strsql += "5,"; break;
                        case "方式6": strsql += "6,"; break;
                        case "方式7": strsql += "7,"; break;
                        case "方式8": strsql += "8,"; break;
                        case "方式9": strsql += "9,"; break;
                        default: strsql += ","; break;
                    }
                    strsql = strsql + wg.RoundBit.ToString() + ",";
                    strsql = strsql + wg.YearBit.ToString() + ",";
                    strsql = strsql + wg.WeightPercent.ToString() + ",";
                    strsql = strsql + wg.PricePercent.ToString() + ",";
                    strsql = strsql + wg.PrinterDesity.ToString() + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.PrinterSpeed) + ",";
                    // 是, 提示 and 允许 are each stored as 0 and the other choice as 1, matching what
                    // BEdit_Click decodes.
                    strsql = strsql + (wg.MinWeightAllow.Equals("是") ? "0" : "1") + ",";
                    strsql = strsql + (wg.TakePaperAlert.Equals("提示") ? "0" : "1") + ",";
                    strsql = strsql + (wg.IsContinueTare.Equals("允许") ? "0" : "1") + ",";
                    strsql = strsql + wg.DisPlayTimeOut.ToString() + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.Memo) + ",";
                    strsql = strsql + PublicDefine.QuotedStr(wg.OldDeviceIP) + ")";
                    this.DbClass.PostRow(strsql);
                    InOutputType = 0;
                    // After a successful insert, every property, including DeviceIP, PaperType and
                    // ComName, is made read-only. wg cannot be changed in the grid again until Add
                    // device or Edit is pressed.
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this.wg);
                    foreach (PropertyDescriptor property in properties)
                    {
                        // The grid decides editability from each property's ReadOnlyAttribute.
                        // Setting its only private field, the flag, changes that at run time, and the
                        // grid only shows the change after RefreshPropertyGrid.
                        FieldInfo propFileName = _readonlyHost.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                        propFileName.SetValue(property.Attributes[_readonlyHost], true);
                    }
                    // Redraws the grid so the new read-only flags take effect.
                    RefreshPropertyGrid();
                    OperateMode(DevInOut.Init);
                }
                catch
                {
                    MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("保存失败!", "Save failed!"));
                    return;
                }
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("保存成功!", "Save success!"));
            }
        }

        //刷新条码类型
        private void RefreshBarType()
        {
            // Clearing first keeps buttons from piling up, since the menu is rebuilt before each
            // time it is shown. A LabelType row with an empty LabelName gets no button.
            cMSLabelType.Items.Clear();
            DataTable labelType = new DataTable();
            labelType = this.DbClass.ReadRowsDataTable(" select * from [LabelType] ");
            for (int i = 0; i < labelType.Rows.Count; i++)
            {
                DataRow dr = labelType.Rows[i];
                string labelName = dr["LabelName"].ToString();
                if (!string.IsNullOrEmpty(labelName))
                {
                    ToolStripButton item = new ToolStripButton(dr["LabelName"].ToString());
                    item.Click += new EventHandler(item_Click);
                    item.Tag = dr["LabelTypeID"].ToString();
                    cMSLabelType.Items.Add(item);
                }
            }
        }

        //刷新网络模式
        public void RefreshCmmMode()
        {
            // Builds exactly two buttons, TCP tagged "0" and COM tagged "1". These Tags are the
            // AMode values that GetModeName and item_Click rely on.
            cMSAVType.Items.Clear();
            ToolStripButton item = null;
            item = new ToolStripButton("TCP");
            item.Click += new EventHandler(item_Click);
            item.Tag = "0";
            cMSAVType.Items.Add(item);
            item = new ToolStripButton("COM");
            item.Click += new EventHandler(item_Click);
            item.Tag = "1";
            cMSAVType.Items.Add(item);
        }

        /// <summary>
        /// Fills both menus, then the port combo. The port list is whatever SerialPort.GetPortNames
        /// reports now. In this form it is called only from EDevice_Load, so a port added later
        /// shows up only after the form is reopened.
        /// </summary>
        private void RefreshSelections()
        {
            RefreshCmmMode();
            RefreshBarType();
            cboDeviceCom.Items.Clear();
            string[] coms = SerialPort.GetPortNames();
            for (int i = 0; i < coms.Length; i++)
            {
                cboDeviceCom.Items.Add(coms[i]);
            }
        }

        /// <summary>
        /// 装载设备
        /// </summary>
        /// <param name="wg">设备</param>
        private void Load_Device(EDeviceInfo wg)
        {
            // The parameter shadows the field: this.wg is the target and wg is the source. Values
            // are copied property by property so the instance shown in the grid stays the same. A
            // null argument leaves this.wg unchanged.
            if (wg != null)
            {
                PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(this.wg);
                foreach (PropertyDescriptor property in properties)
                {
                    // Each descriptor name is looked up as a property on both objects; both are
                    // EDeviceInfo, so every name is found on both.
                    this.wg.GetType().GetProperty(property.Name).SetValue(this.wg, wg.GetType().GetProperty(property.Name).GetValue(wg, null), null);
                }
            }
        }

        /// <summary>
        /// Resets wg to a new EDeviceInfo, reloads the grid, locks every property and clears the
        /// pending state. EDevice_Load runs it too, so the form opens with a locked default record
        /// and the Init button state.
        /// </summary>
        private void BRefresh_Click(object sender, EventArgs e)
        {
            Load_Device(new EDeviceInfo());
            RefreshLabelGrid();
            PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(this.wg);
            foreach (PropertyDescriptor property in properties)
            {
                FieldInfo propFileName = _readonlyHost.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                propFileName.SetValue(property.Attributes[_readonlyHost], true);
            }
            RefreshPropertyGrid();
            OperateMode(DevInOut.Init);
            InOutputType = 0;
        }

        /// <summary>
        /// Order matters here. The menus are filled before BRefresh_Click reloads the grid, so type
        /// and mode names resolve. wg is bound to the property grid last, after it has been reset.
        /// </summary>
        private void EDevice_Load(object sender, EventArgs e)
        {
            PGDeviceEdit.PropertySort = PropertySort.Categorized;
            // Removed again in EDevice_FormClosing.
            ShowEvent.OnShowPara += new ShowPara(Show_result);
            RefreshSelections();
            BRefresh_Click(sender, e);
            ShowDevice(wg);
        }

        /// <summary>
        /// Starts a new device record. It resets wg, unlocks every property except DeviceIP,
        /// PaperType and ComName, and sets InOutputType to 2 so Save goes to ExecCmmItem. DeviceIP
        /// keeps its lock state until prop_PropertyValueChanged changes it.
        /// </summary>
        private void BAddDevice_Click(object sender, EventArgs e)
        {
            Load_Device(new EDeviceInfo());
            PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(this.wg);
            foreach (PropertyDescriptor property in properties)
            {
                if (property.Name != "DeviceIP" && property.Name != "PaperType" && property.Name != "ComName")
                {
                    FieldInfo propFileName = _readonlyHost.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                    propFileName.SetValue(property.Attributes[_readonlyHost], false);
                }
            }
            RefreshPropertyGrid();
            OperateMode(DevInOut.New);
            InOutputType = 2;
        }

        /// <summary>
        /// A double-click in column 0 or 6 rebuilds that column's menu and shows it at the last
        /// mouse-down point, so the pick lands in item_Click. Any double-click on a row sets the
        /// Modify state. InOutputType becomes 1 even with no current row.
        /// </summary>
        private void ExecLabelGridMenu_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridView1.CurrentRow;
            if (row != null)
            {
                switch (dataGridView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        RefreshBarType();
                        // CursorPoint comes from the grid's own MouseDown, so it is in grid client
                        // coordinates, which Show(control, point) expects.
                        cMSLabelType.Show(dataGridView1, CursorPoint);
                        break;
                    case 6:
                        RefreshCmmMode();
                        cMSAVType.Show(dataGridView1, CursorPoint);
                        break;
                }
                OperateMode(DevInOut.Modify);
            }
            InOutputType = 1;
        }

        /// <summary>
        /// Loads the current row's record from cmmmode into wg by the AID in hidden cell 9 and
        /// turns stored codes into the texts the property grid offers. It then shows the column
        /// menu as a double-click would, unlocks the editable properties and sets InOutputType to
        /// 2. When no record matches, wg keeps its previous values but is still unlocked.
        /// </summary>
        private void BEdit_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridView1.CurrentRow;
            if (row != null)
            {
                string id = string.Empty;
                id = row.Cells[9].Value.ToString();
                DataTable dt = this.DbClass.ReadRowsDataTable("select * from cmmmode where AID = " + PublicDefine.QuotedStr(id));
                if (dt.Rows.Count != 0)
                {
                    DataRow dr = dt.Rows[0];
                    wg.DeviceName = dr["ADeviceName"].ToString();
                    wg.Mcvalid = dr["Mcvalid"].ToString();
                    wg.ScaleNo = dr["ScaleNo"].ToString();
                    // The stored type ID is turned back into a label name; with no match, wg.Type
                    // keeps its previous value.
                    DataTable dtType = this.DbClass.ReadRowsDataTable("select * from [LabelType] where LabelTypeID = " + PublicDefine.QuotedStr(dr["ATypeID"].ToString()));
                    if (dtType.Rows.Count > 0)
                        wg.Type = dtType.Rows[0]["LabelName"].ToString();
                    // 0 is shown as TCP and every other code as COM, the reverse of ExecCmmItem.
                    if (dr["AMode"].ToString() == "0")
                        wg.Mode = "TCP";
                    else
                        wg.Mode = "COM";
                    wg.ID = Convert.ToInt32(dr["AID"].ToString());
                    wg.Memo = dr["Memo"].ToString();
                    wg.DeviceIP = dr["ADeviceIP"].ToString();
                    wg.SubMask = dr["SubMask"].ToString();
                    wg.Gateway = dr["Gateway"].ToString();
                    wg.MACAddress = dr["MACAddress"].ToString();
                    wg.ComName = dr["AComName"].ToString();
                    wg.BaudRate = dr["ABaudRate"].ToString();
                    wg.OldDeviceIP = dr["OldDeviceIP"].ToString();
                    if (dr["APaperType"].ToString() == "0")
                        wg.PaperType = "标签纸";
                    else
                        wg.PaperType = "连续纸";
                    wg.DefaultLabel = dr["ADefaultLabel"].ToString();
                    // Numeric settings are parsed with Convert.ToInt16, so each stored value must
                    // be a whole number from -32768 to 32767, or the handler throws.
                    wg.Lcddensity = Convert.ToInt16(dr["LCDDensity"].ToString());
                    if (dr["PreprintMode"].ToString() == "0")
                        wg.PreprintMode = "不预印";
                    else if (dr["PreprintMode"].ToString() == "1")
                        wg.PreprintMode = "预印";
                    else
                        wg.PreprintMode = "自动";
                    wg.PreprintLen = dr["PreprintLen"].ToString();
                    if (dr["IsZeroPrint"].ToString() == "0")
                        wg.IsZeroPrint = "是";
                    else
                        wg.IsZeroPrint = "否";
                    // Stored 0 to 10 become "0mm" to "10mm"; any other value becomes an empty
                    // string, which ExecCmmItem then saves as an empty column.
                    switch (dr["LabelAjust"].ToString())
                    {
                        case "0": wg.LabelAjust = "0mm"; break;
                        case "1": wg.LabelAjust = "1mm"; break;
                        case "2": wg.LabelAjust = "2mm"; break;
                        case "3": wg.LabelAjust = "3mm"; break;
                        case "4": wg.LabelAjust = "4mm"; break;
                        case "5": wg.LabelAjust = "5mm"; break;
                        case "6": wg.LabelAjust = "6mm"; break;
                        case "7": wg.LabelAjust = "7mm"; break;
                        case "8": wg.LabelAjust = "8mm"; break;
                        case "9": wg.LabelAjust = "9mm"; break;
                        case "10": wg.LabelAjust = "10mm"; break;
                        default: wg.LabelAjust = ""; break;
                    }
                    wg.PrinterDesity = Convert.ToInt16(dr["PrinterDesity"].ToString());
                    wg.PrinterSpeed = dr["PrinterSpeed"].ToString();
                    if (dr["MinWeightAllow"].ToString() == "0")
                        wg.MinWeightAllow = "是";
                    else
                        wg.MinWeightAllow = "否";
                    if (dr["TakePaperAlert"].ToString() == "0")
                        wg.TakePaperAlert = "提示";
                    else
                        wg.TakePaperAlert = "不提示";
                    // 0 is kg, 1 is g and anything else is lb. ExecCmmItem writes lb back as 2.
                    if (dr["WeiUnit"].ToString() == "0")
                        wg.WeiUnit = "kg";
                    else if (dr["WeiUnit"].ToString() == "1")
                        wg.WeiUnit = "g";
                    else
                        wg.WeiUnit = "lb";
                    if (dr["IsContinueTare"].ToString() == "0")
                        wg.IsContinueTare = "允许";
                    else
                        wg.IsContinueTare = "不允许";
                    if (dr["PLUNameFA"].ToString() == "0")
                        wg.PLUNameFA = "小字体";
                    else if (dr["PLUNameFA"].ToString() == "1")
                        wg.PLUNameFA = "中字体";
                    else
                        wg.PLUNameFA = "大字体";
                    wg.AmountDot = Convert.ToInt16(dr["AmountDot"].ToString());
                    wg.InputDot = Convert.ToInt16(dr["InputDot"].ToString());
                    // Stored 0 to 9 become 方式0 to 方式9; anything else becomes an empty string.
                    switch (dr["RoundType"].ToString())
                    {
                        case "0": wg.RoundType = "方式0"; break;
                        case "1": wg.RoundType = "方式1"; break;
                        case "2": wg.RoundType = "方式2"; break;
                        case "3": wg.RoundType = "方式3"; break;
                        case "4": wg.RoundType = "方式4"; break;
                        case "5": wg.RoundType = "方式5"; break;
                        case "6": wg.RoundType = "方式6"; break;
                        case "7": wg.RoundType = "方式7"; break;
                        case "8": wg.RoundType = "方式8"; break;
                        case "9": wg.RoundType = "方式9"; break;
                        default: wg.RoundType = ""; break;
                    }
                    wg.RoundBit = Convert.ToInt16(dr["RoundBit"].ToString());
                    wg.YearBit = Convert.ToInt16(dr["YearBit"].ToString());
                    wg.WeightPercent = Convert.ToInt16(dr["WeightPercent"].ToString());
                    wg.PricePercent = Convert.ToInt16(dr["PricePercent"].ToString());
                    wg.DisPlayTimeOut = Convert.ToInt16(dr["DisPlayTimeOut"].ToString());
                }
                // Pressing Edit while the current cell is in column 0 or 6 also opens that
                // column's picker.
                switch (dataGridView1.CurrentCell.ColumnIndex)
                {
                    case 0:
                        RefreshBarType();
                        cMSLabelType.Show(dataGridView1, CursorPoint);
                        break;
                    case 6:
                        RefreshCmmMode();
                        cMSAVType.Show(dataGridView1, CursorPoint);
                        break;
                }
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this.wg);
                foreach (PropertyDescriptor property in properties)
                {
                    if (property.Name != "DeviceIP" && property.Name != "PaperType" && property.Name != "ComName")
                    {
                        FieldInfo propFileName = _readonlyHost.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                        propFileName.SetValue(property.Attributes[_readonlyHost], false);
                    }
                }
                RefreshPropertyGrid();
                OperateMode(DevInOut.Edit);
            }
            // Set even when there is no current row, so a later Save still goes to ExecCmmItem.
            InOutputType = 2;
        }

        private void MouseDown_Event(object sender, MouseEventArgs e)
        {
            // The DoubleClick event carries no position, so this stored grid-relative point is
            // where the context menus open.
            CursorPoint = e.Location;
        }

        private void BSaveAll_Click(object sender, EventArgs e)
        {
            // ExecCmmItem sets InOutputType only to 0, never to 1, so the second test cannot also
            // pass in the same call. When the value is 0, nothing is saved.
            if (InOutputType == 2)
                ExecCmmItem();
            if (InOutputType == 1)
            {
                ExecLabelItem();
                OperateMode(DevInOut.Init);
            }
            // Runs on every path, so the grid shows the stored rows even when nothing was saved.
            RefreshLabelGrid();
        }

        private void BDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("确定要删除选中的设备吗？", "Delete the selected devices?"), PublicDefine.translatelanguage1.GetMsg("警告", "Warning"),
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Only fully selected rows count. With the grid's default selection mode, a row
                // joins SelectedRows when its header is clicked, not when a single cell is
                // selected.
                int count = dataGridView1.SelectedRows.Count;
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Deletes by the hidden ColAID value, not by the visible serial number.
                        this.DbClass.DeleteRows("delete from cmmmode where AID = " + PublicDefine.QuotedStr(dataGridView1.SelectedRows[i].Cells["ColAID"].Value.ToString()));
                    }
                }
            }
            // Runs even when the user answers No.
            RefreshLabelGrid();
        }

        private void DataGridView1_Leave(object sender, EventArgs e)
        {
            // Offers to save when the grid has more rows than T_CMMMode and its last row has a
            // name. Example: 3 stored rows, and a fourth grid row named in cell 2, brings up the
            // prompt. With an empty grid the count test fails first, so index -1 is never read.
            int count = this.DbClass.ReadRowsCount(" select * from T_CMMMode ");
            if (count < dataGridView1.Rows.Count && !string.IsNullOrEmpty(dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value.ToString()))
            {
                // Yes saves the grid through ExecLabelItem; No leaves the rows unsaved and
                // InOutputType unchanged.
                if (!IsSaveCancelled())
                    ExecLabelItem();
            }
        }

        private void BSearch_Click(object sender, EventArgs e)
        {
            // Runs the search dialog with no text and no clearing, then rebuilds the type menu
            // before the grid, so any new type IDs resolve to names.
            SearchData("", false);
            RefreshBarType();
            RefreshLabelGrid();
        }

        private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Matches on the display label, not the property name, and compares it ignoring case.
            String name = e.ChangedItem.Label;
            String val = e.ChangedItem.Value.ToString();
            if (string.Compare(name, "通讯模式", true) == 0)
            {
                // Any mode other than TCP makes DeviceIP editable. TCP locks it again, which
                // blocks BAcq_Click. Changes to other properties are ignored.
                if (val != "TCP")
                {
                    PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(wg);
                    foreach (PropertyDescriptor property in properties)
                    {
                        if (property.Name == "DeviceIP")
                        {
                            FieldInfo propFileName = _readonlyHost.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                            propFileName.SetValue(property.Attributes[_readonlyHost], false);
                        }
                    }
                    RefreshPropertyGrid();
                }
                else
                {
                    PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(wg);
                    foreach (PropertyDescriptor property in properties)
                    {
                        if (property.Name == "DeviceIP")
                        {
                            FieldInfo propFileName = _readonlyHost.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                            propFileName.SetValue(property.Attributes[_readonlyHost], true);
                        }
                    }
                    RefreshPropertyGrid();
                }
            }
        }

        private void CLSPGExpandAll_Click(object sender, EventArgs e)
        {
            // PGDeviceEdit.Tag holds the toggle state. Null or "ExpandAll" collapses the grid and
            // stores "CollapseAll"; anything else expands it and stores "ExpandAll". The first
            // click therefore collapses.
            if (PGDeviceEdit.Tag == null || PGDeviceEdit.Tag.ToString().Equals("ExpandAll")) //如果是展开
            {
                this.PGDeviceEdit.CollapseAllGridItems();
                PGDeviceEdit.Tag = "CollapseAll";
            }
            else
            {
                PGDeviceEdit.ExpandAllGridItems();
                PGDeviceEdit.Tag = "ExpandAll";
            }
        }

        /// <summary>
        /// Asks the current row's device for its settings. For TCP it runs the search dialog with
        /// the row's IP. For COM it opens the row's port and writes a fixed request, and any reply
        /// is handled by LabelReceiver. The grid is reloaded right after the write, and
        /// LabelReceiver reloads it again once a reply is processed.
        /// </summary>
        private void BRead_Click(object sender, EventArgs e)
        {
            string ip = string.Empty;
            string comport = string.Empty;
            string ID = string.Empty;
            DataGridViewRow row = dataGridView1.CurrentRow;
            if (row != null)
            {
                // Compares the displayed mode text in cell 6, the text GetModeName produces.
                if (row.Cells[6].Value.ToString() == "TCP")
                {
                    ip = row.Cells[3].Value.ToString();
                    if (!string.IsNullOrEmpty(ip))
                    {
                        SearchData(ip, false);
                    }
                }
                else if (row.Cells[6].Value.ToString() == "COM")
                {
                    comport = row.Cells[4].Value.ToString();
                    // The baud rate text from cell 5 is only checked for being non-empty; OpenPort
                    // sets 9600 regardless of it.
                    ID = row.Cells[5].Value.ToString();
                    if (!string.IsNullOrEmpty(comport)&& !string.IsNullOrEmpty(ID))
                    { 
                        if (OpenPort(comport))
                        {
                            string head = "05 00 00 01";
                            byte[] myBuffer = ScaleConverter.HexStr2ByteArr(head);
                            byte2Label(myBuffer);
                        }
                    }
                }
            }
            RefreshLabelGrid();
        }

        private void byte2Label(byte[] bytes)
        {
            SerialPort labelSerialPort = LabelSerialPort;
            // Callers must open the port with OpenPort first, because SerialPort.Write throws on a
            // closed port.
            labelSerialPort.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Sends wg's stored settings to the device. It refuses while DeviceIP is read-only, saves
        /// through BSaveAll_Click and asks for confirmation. It then sends the CreateCategory frame
        /// followed by a fixed command, to wg.OldDeviceIP for TCP or over wg.ComName for COM. Any
        /// exception while sending shows one failure message.
        /// </summary>
        private void BAcq_Click(object sender, EventArgs e)
        {
            //先校验数据的有效性
            PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(wg);
            foreach (PropertyDescriptor property in properties)
            {
                if (property.Name == "DeviceIP")
                {
                    // DeviceIP is read-only after a refresh or save, and whenever TCP is chosen in
                    // prop_PropertyValueChanged, so this check stops the push in those states.
                    if (property.IsReadOnly)
                    {
                        MessageBox.Show(PublicDefine.translatelanguage1.TrMsg("手动设置无线网络时需要输入IP地址，串口无效！", "ip required!"));
                        return;
                    }
                }
            }
            // Saving first means CreateCategory, which reads the cmmmode row for wg.ID, sends what
            // was just stored. When InOutputType is 0, nothing is saved and the row already in the
            // table is sent.
            BSaveAll_Click(sender, e);

            if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("该操作会清除设备地址，需要重新输入！确定操作吗？", "Warning!"  ),
                        PublicDefine.translatelanguage1.GetMsg("警告!", "Warning!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string strCmm = "12 05 00 51 00 00 AA 55";
                byte[] Category = ScaleConverter.HexStr2ByteArr(strCmm);

                // Returns without a message when there is neither an address nor a port to send
                // to.
                if (string.IsNullOrEmpty(wg.OldDeviceIP) && string.IsNullOrEmpty(wg.ComName)) return;
                try
                {
                    if (wg.Mode == "TCP")
                    {
                        if (!string.IsNullOrEmpty(wg.OldDeviceIP))
                        {
                            byte[] bts = CreateCategory();
                            // CreateCategory returns null when no row has wg.ID; then nothing is
                            // sent and no message is shown.
                            if (bts != null)
                            {
                                // The TCP target is OldDeviceIP, not DeviceIP. The two frames are
                                // 50 ms apart here, while the COM path waits 200 ms.
                                DeviceConfiger.GetInstance().SendDataByIP(bts, wg.OldDeviceIP);
                                Thread.Sleep(50);
                                DeviceConfiger.GetInstance().SendDataByIP(Category, wg.OldDeviceIP);
                                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("操作成功", "Operate Success!"));
                            }
                        }
                    }
                    else if (wg.Mode == "COM")
                    {
                        // When the port fails to open, OpenPort shows its own message and nothing
                        // is sent.
                        if (OpenPort(wg.ComName))
                        {
                            byte[] bts = CreateCategory();

                            if (bts != null)
                            {
                                byte2Label(bts);
                                Thread.Sleep(200);
                                byte2Label(Category);
                                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("操作成功", "Operate Success!"));
                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("操作失败", "Operate Failed!"));
                }
            }
        }

        /// <summary>
        /// Builds a 275-byte frame from the cmmmode row with AID equal to wg.ID. Offsets 0 to 16
        /// are a fixed header. Fields start at offset 17 and fill 114 bytes through offset 130, and
        /// the rest stays zero. The last two bytes take a CRC over the 256 bytes from offset 17.
        /// The field order matches what LabelReceiver parses. Null is returned when wg is null or
        /// no row matches.
        /// </summary>
        private byte[] CreateCategory()
        {

            byte[] bytes = new byte[275];//下位机收的包大小为256B

            // Holds the 256 bytes copied for the CRC plus two more; its last two bytes are copied
            // into the end of the frame.
            byte[] crcbytes = new byte[258];
            if (wg!=null)
            {
                byte[] tmp;
                int ptototal = 0;
                //帧头
                bytes[ptototal++] = 0x03;
                bytes[ptototal++] = 0x00;
                bytes[ptototal++] = 0x00;
                bytes[ptototal++] = 0x00;
                bytes[ptototal++] = 0x00;
                bytes[ptototal++] = 0x00;

                bytes[ptototal++] = 0x0B;
                bytes[ptototal++] = 0x80;
                bytes[ptototal++] = 0x05;
                bytes[ptototal++] = 0x00;
                bytes[ptototal++] = 0x00;
                bytes[ptototal++] = 0x00;
                bytes[ptototal++] = 0x00;
                bytes[ptototal++] = 0x01;
                bytes[ptototal++] = 0x02;
                bytes[ptototal++] = 0x93;

                // After this byte ptototal is 17, where the fields and the CRC range begin.
                bytes[ptototal++] = 0x04;


                string strsql = "select *  from cmmmode where AID = " + wg.ID + "";
                
                DataTable dt = new DataTable();
                dt = this.DbClass.ReadRowsDataTable(strsql);
                if (dt.Rows.Count > 0)
                {
                    tmp = new byte[8];
                    // An empty Mcvalid is sent as 0. The long is turned into 8 bytes and passed
                    // through ScaleConverter.SmallToMaxType before copying.
                    tmp = BitConverter.GetBytes(long.Parse(dt.Rows[0]["Mcvalid"].ToString().Equals("") ? "0" : dt.Rows[0]["Mcvalid"].ToString()));
                    tmp = ScaleConverter.SmallToMaxType(tmp);
                    Array.Copy(tmp, 0, bytes, ptototal, tmp.Length);
                    ptototal = ptototal + 8;

                    // The name field is fixed at 60 bytes: a shorter name leaves zero padding, and
                    // ptototal still moves by 60. Encoding.Default is the system ANSI code page on
                    // .NET Framework.
                    tmp = new byte[60];
                    tmp = Encoding.Default.GetBytes(dt.Rows[0]["ADeviceName"].ToString());
                    Array.Copy(tmp, 0, bytes, ptototal, tmp.Length);
                    ptototal = ptototal + 60;

                    //Ip
                    tmp = ScaleConverter.ConverToNetArr(dt.Rows[0]["ADeviceIP"].ToString().Equals("") ? "0.0.0.0" : dt.Rows[0]["ADeviceIP"].ToString());
                    Array.Copy(tmp, 0, bytes, ptototal, tmp.Length);
                    ptototal = ptototal + 4;

                    //波特率
                    tmp = BitConverter.GetBytes(Convert.ToInt32(dt.Rows[0]["ABaudRate"].ToString()));
                    tmp = ScaleConverter.SmallToMaxType(tmp);
                    Array.Copy(tmp, 0, bytes, ptototal, tmp.Length);
                    ptototal = ptototal + 4;

                    //秤号
                    tmp = BitConverter.GetBytes(Convert.ToInt16(dt.Rows[0]["ScaleNo"].ToString()));
                    tmp = ScaleConverter.SmallToMaxType(tmp);
                    Array.Copy(tmp, 0, bytes, ptototal, tmp.Length);
                    ptototal = ptototal + 2;

                    // Eleven one-byte settings follow, from APaperType to LabelAjust.
                    // Convert.ToByte throws for values outside 0 to 255, and BAcq_Click reports
                    // that as a failure.
                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["APaperType"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["ADefaultLabel"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["LCDDensity"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["PreprintMode"].ToString()));
                  
                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["PreprintLen"].ToString()));


                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["PLUNameFA"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["IsZeroPrint"].ToString()));
                    
                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["AmountDot"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["InputDot"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(Int32.Parse(dt.Rows[0]["WeiUnit"].ToString()));
                   
                    bytes[ptototal++] = Convert.ToByte( Int32.Parse( dt.Rows[0]["LabelAjust"].ToString()));

                    //MAC
                    tmp = ScaleConverter.HexStr2ByteArr( dt.Rows[0]["MACAddress"].ToString().Replace(":",""));
                    // The MAC text has its colons removed and is parsed as hex, so
                    // "00:1A:2B:3C:4D:5E" gives six bytes. ptototal then moves by 6.
                    Array.Copy(tmp, 0, bytes, ptototal, tmp.Length);
                    ptototal = ptototal + 6;

                    //子网掩码
                    tmp = ScaleConverter.ConverToNetArr(dt.Rows[0]["SubMask"].ToString().Equals("") ? "0.0.0.0" : dt.Rows[0]["SubMask"].ToString());
                    Array.Copy(tmp, 0, bytes, ptototal, tmp.Length);
                    ptototal = ptototal + 4;

                    //网关
                    tmp = ScaleConverter.ConverToNetArr(dt.Rows[0]["Gateway"].ToString().Equals("") ? "0.0.0.0" : dt.Rows[0]["Gateway"].ToString());
                    Array.Copy(tmp, 0, bytes, ptototal, tmp.Length);
                    ptototal = ptototal + 4;

                    // A second run of eleven one-byte settings, from RoundType to DisPlayTimeOut,
                    // ends the fields at offset 130.
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["RoundType"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["RoundBit"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["YearBit"].ToString()));
                    
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["WeightPercent"].ToString()));

                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["PricePercent"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["PrinterDesity"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["PrinterSpeed"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["MinWeightAllow"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["TakePaperAlert"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["IsContinueTare"].ToString()));
                    bytes[ptototal++] = Convert.ToByte(int.Parse(dt.Rows[0]["DisPlayTimeOut"].ToString()));

                    // The copy covers offsets 17 to 272, so the 17-byte header is outside the CRC.
                    Array.Copy(bytes, 17, crcbytes, 0, 256);
                    CRC16.ConCRC(ref crcbytes, 256);

                    // The CRC bytes go to offsets 273 and 274, just after the 256 covered bytes.
                    bytes[bytes.Length - 1] = crcbytes[crcbytes.Length-1];
                    bytes[bytes.Length - 2] = crcbytes[crcbytes.Length-2];
                }
                else
                {
                    bytes = null;
                }
            }
            else
            {
                bytes = null;
            }

            return bytes;
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="portname">串口名称</param>
        private bool OpenPort(string portname)
        {

            // A port left open by an earlier call is closed before PortName is changed, because
            // SerialPort does not allow setting PortName while the port is open. The baud rate is
            // set to 9600 every time.
            if (LabelSerialPort.IsOpen) LabelSerialPort.Close();
            bool bOpen = false;
            LabelSerialPort.PortName = portname;
            LabelSerialPort.BaudRate = 9600;
            try
            {
                LabelSerialPort.Open();
                bOpen = true;
            }
            catch
            {
                // Shows the error, makes sure the port is closed and returns false, so callers
                // send nothing.
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("端口异常，未搜索到相应的端口!", "Port Err,No search Port"));
                LabelSerialPort.Close();
                bOpen = false;
            }
            return bOpen;
        }

        private bool CRCResult(byte[] data)
        {
            bool breslut = true;
            try
            {
                // Returns false when DataCRC rejects the data or throws. The length is passed as a
                // byte, and the 116-byte block from LabelReceiver fits.
                bool b = CRC16.DataCRC(ref data, (byte)data.Length);
                if (!b)
                    breslut = false;
            }
            catch
            {
                breslut = false;
            }
            return breslut;
        }

        private string GetStr(byte[] bytes)
        {
            // Used for the IP, subnet mask and gateway that LabelReceiver reads.
            string strData = string.Empty;
            try
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    strData += bytes[i].ToString() + ".";
                }
                // Drops the trailing dot. For an empty array, Substring throws, the exception is
                // caught, and an empty string is returned.
                strData = strData.Substring(0, strData.Length - 1);
            }
            catch 
            {
            }
            return strData;
        }

        /// <summary>
        /// Runs on the thread that raises SerialPort.DataReceived, for whatever the port sends. It
        /// reads everything waiting and acts only when bytes 5 to 8 match one fixed code and the
        /// reply is a 133-byte frame starting with 0x03 that passes the CRC check. It then inserts
        /// the parsed settings as a new cmmmode row. The grid reloads and the port is closed
        /// afterwards, on success and on error alike.
        /// </summary>
        private void LabelReceiver(object myobj, SerialDataReceivedEventArgs myEvent)
        {
            int intNum = 0;
            // Waits until two readings 50 ms apart agree. For example, counts of 40, 133 and 133
            // stop the loop at 133. If nothing is waiting at the start, the loop ends at once with
            // 0.
            while (intNum != LabelSerialPort.BytesToRead)
            {
                intNum = LabelSerialPort.BytesToRead;
                System.Threading.Thread.Sleep(50);
            }
            try
            {
                byte[] bServalue;
                byte[] myBuffer = new byte[intNum];

                LabelSerialPort.Read(myBuffer, 0, intNum);

                bool bCRC = false;
                bServalue = new byte[4];
                // A reply shorter than 9 bytes makes this copy throw; the outer catch closes the
                // port.
                Array.Copy(myBuffer, 5, bServalue, 0, bServalue.Length);
                string str2 = ScaleConverter.ByteArr2HexStr(bServalue).Replace(" ", "");

                switch (str2)
                {
                    case "05000097":

                        // 133 is the 17-byte header plus the 116-byte block checked below.
                        if (myBuffer.Length == 133)//响应登陆
                        {
                            if (myBuffer[0] == 0x03)
                            {
                                bServalue = new byte[116];
                                // The 116 bytes are the 114 bytes of fields parsed below plus two
                                // trailing bytes, all passed to CRCResult together.
                                Array.Copy(myBuffer, 17, bServalue, 0, bServalue.Length);
                                bCRC = CRCResult(bServalue);
                            }
                        }
                        if (bCRC)
                        {
                            try
                            {
                                // Parsing starts where CreateCategory starts writing fields, and
                                // follows the same order.
                                int ptototal = 17;

                                bServalue = new byte[8];
                                Array.Copy(myBuffer, ptototal, bServalue, 0, bServalue.Length);
                                // Sn
                                long lnSn = BitConverter.ToInt64(bServalue, 0);
                                // The 8 bytes are read big-endian: bytes 00 00 00 00 00 00 01 2C
                                // give 300.
                                lnSn = IPAddress.NetworkToHostOrder(lnSn);
                                ptototal = ptototal + bServalue.Length;

                                bServalue = new byte[60];
                                Array.Copy(myBuffer, ptototal, bServalue, 0, bServalue.Length);
                                string strDevName = bServalue.Length > 0 ? ScaleConverter.AscByteArrStr(bServalue) : "";

                                // The name is cut at the first '&', so "ScaleA&x" becomes
                                // "ScaleA".
                                int nIndex = strDevName.IndexOf("&");
                                if (nIndex > -1)
                                    strDevName = strDevName.Substring(0, nIndex);

                                ptototal = ptototal + bServalue.Length;

                                bServalue = new byte[4];
                                Array.Copy(myBuffer, ptototal, bServalue, 0, bServalue.Length);
                                // The IP is stored as dotted text. For example, bytes
                                // 192,168,1,10 become "192.168.1.10".
                                string m_IP = bServalue.Length > 0 ? GetStr(bServalue) : "";
                                ptototal = ptototal + bServalue.Length;

                                //波特率
                                bServalue = new byte[4];
                                Array.Copy(myBuffer, ptototal, bServalue, 0, bServalue.Length);
                                int m_BaudRate = BitConverter.ToInt32(bServalue, 0);
                                // The baud rate is read big-endian as well: 00 00 25 80 gives
                                // 9600.
                                int Int_BaudRate = IPAddress.NetworkToHostOrder(m_BaudRate);
                                ptototal =ptototal+  bServalue.Length;

                                //秤号
                                bServalue = new byte[2];
                                Array.Copy(myBuffer, ptototal, bServalue, 0, bServalue.Length);
                                // The scale number is two bytes read big-endian, so 00 05 gives 5.
                                int m_scaleNo= IPAddress.NetworkToHostOrder(BitConverter.ToInt16(bServalue, 0));
                                ptototal =ptototal+  bServalue.Length;

                                //纸张类型至标签调整
                                int[] paraBefore = new int[11];
                                // Eleven one-byte values, in the column order CreateCategory uses
                                // from APaperType to LabelAjust.
                                for (int i = 0; i < paraBefore.Length; i++)
                                {
                                    paraBefore[i] = myBuffer[ptototal++];
                                }

                                bServalue = new byte[6];
                                Array.Copy(myBuffer, ptototal, bServalue, 0, bServalue.Length);
                                // Six bytes become MAC text through ScaleConverter.StrToMac.
                                string sMac = ScaleConverter.StrToMac(bServalue);
                                ptototal =ptototal+  bServalue.Length;

                                bServalue = new byte[4];
                                Array.Copy(myBuffer, ptototal, bServalue, 0, bServalue.Length);
                                string sSubMask = GetStr(bServalue);
                                ptototal =ptototal+  bServalue.Length;

                                bServalue = new byte[4];
                                Array.Copy(myBuffer, ptototal, bServalue, 0, bServalue.Length);
                                string sGateway = GetStr(bServalue);
                                ptototal =ptototal+  bServalue.Length;

                                //舍入方式至显示超时
                                int[] paraAfter = new int[11];
                                // Eleven more one-byte values, from RoundType to DisPlayTimeOut.
                                for (int i = 0; i < paraAfter.Length; i++)
                                {
                                    paraAfter[i] = myBuffer[ptototal++];
                                }

                                if (!string.IsNullOrEmpty(m_IP))
                                {
                                    string strsql = string.Empty;
                                    int newId = 0;
                                    try
                                    {
                                        string sqlMax = "select max(AID) from cmmmode";
                                        newId = int.Parse(this.DbClass.GetStr(sqlMax));
                                        if (newId == 0)
                                            newId = 1;
                                        else
                                            newId++;
                                    }
                                    catch
                                    {
                                        newId = 1;
                                    }
                                    strsql = "insert into cmmmode(AID,ADeviceName,ATypeID,AMode,AComName,ABaudRate,ADeviceIP,Mcvalid,ScaleNo,APaperType,ADefaultLabel,LCDDensity,PreprintMode,PreprintLen,PLUNameFA,IsZeroPrint,AmountDot,InputDot,WeiUnit,LabelAjust,MACAddress,SubMask,Gateway,RoundType,RoundBit,YearBit,WeightPercent,PricePercent,PrinterDesity,PrinterSpeed,MinWeightAllow,TakePaperAlert,IsContinueTare,DisPlayTimeOut,OldDeviceIP) values(";
                                    strsql = strsql + newId.ToString() + ",";
                                    strsql = strsql + PublicDefine.QuotedStr(strDevName) + ",";
                                    // The type ID is fixed at 0 and the mode at 1, the code
                                    // RefreshCmmMode tags as COM. The port name is the one
                                    // currently open.
                                    strsql += "0,";
                                    strsql += "1,";
                                    strsql = strsql + PublicDefine.QuotedStr(LabelSerialPort.PortName.ToString()) + ",";
                                    strsql = strsql + Int_BaudRate.ToString() + ",";
                                    strsql = strsql + PublicDefine.QuotedStr(m_IP) + ",";
                                    strsql = strsql + lnSn.ToString() + ",";
                                    strsql = strsql + m_scaleNo.ToString() + ",";
                                    // The 11 + 3 + 11 values are appended in the same order as the
                                    // column list, from APaperType to DisPlayTimeOut.
                                    for (int i = 0; i < paraBefore.Length; i++)
                                    {
                                        strsql = strsql + paraBefore[i].ToString() + ",";
                                    }
                                    strsql = strsql + PublicDefine.QuotedStr(sMac) + ",";
                                    strsql = strsql + PublicDefine.QuotedStr(sSubMask) + ",";
                                    strsql = strsql + PublicDefine.QuotedStr(sGateway) + ",";
                                    for (int i = 0; i < paraAfter.Length; i++)
                                    {
                                        strsql = strsql + paraAfter[i].ToString() + ",";
                                    }
                                    // The IP is also stored as OldDeviceIP, which BAcq_Click uses
                                    // as its TCP target.
                                    strsql = strsql + PublicDefine.QuotedStr(m_IP) + ")";
                                    this.DbClass.PostRow(strsql);
                                }
                            }
                            catch
                            {
                            }
                        }
                        break;
                }
                // RefreshLabelGrid goes through Invoke, which this background handler needs.
                RefreshLabelGrid();

                LabelSerialPort.Close();
            }
            catch
            {
                // The port is closed on every failure, so the next OpenPort starts from a closed
                // port.
                LabelSerialPort.Close();
            }
        }

        private void Show_result(bool visible)
        {
            // Marshalled to the UI thread because the ShowEvent signal can come from another
            // thread. True shows the property panel, the separator and the Read, Edit, Add device
            // and Download buttons, and hides New; false does the reverse.
            this.Invoke(new EventHandler(delegate
            {
                this.boxmain.Panel1Collapsed = !visible;
                this.toolStripSeparator3.Visible = visible;
                this.BRead.Visible = visible;
                this.BEdit.Visible = visible;
                this.BAddDevice.Visible = visible;
                this.BDownload.Visible = visible;
                this.BNew.Visible = !visible;
            }));
        }

        private void EDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same method and instance matches the one added in
            // EDevice_Load, so this unsubscribes it and the event no longer reaches the closed
            // form.
            ShowEvent.OnShowPara -= new ShowPara(Show_result);
        }

        private void AddLabelMenu_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = new DataGridViewRow();
            
            row.CreateCells(dataGridView1);
            // The new row is numbered one past the current row count, so with 3 rows it shows "4".
            row.HeaderCell.Value = (dataGridView1.Rows.Count + 1).ToString();
            row.Cells[0].Value = "";
            row.Cells[1].Value = "";
            row.Cells[2].Value = "";
            row.Cells[3].Value = "";
            row.Cells[4].Value = "";
            // New rows start as TCP with its mode code "0" in hidden column 8 and no AID, so
            // ExecLabelItem inserts them as new devices.
            row.Cells[5].Value = "2";
            row.Cells[6].Value = "TCP";
            row.Cells[7].Value = "";
            row.Cells[8].Value = "0";
            row.Cells[9].Value = "";
            dataGridView1.Rows.Add(row);
            // Sets InOutputType to 1, so Save writes grid rows through ExecLabelItem.
            OperateMode(DevInOut.Input);
            InOutputType = 1;
        }

        /// <summary>
        /// After confirmation, sends a configuration frame for the current row. A fixed hex header
        /// is followed by the row's IP, baud rate and scale number, each written as zeros when
        /// empty. A fixed trailer and a CRC come next, then two bytes are put in front. The frame
        /// goes over TCP to the row's IP or out the row's serial port. BRead_Click then runs, and a
        /// fixed command is sent the same way. Any exception shows one failure message.
        /// </summary>
        private void m_Item_Click(object sender, EventArgs e)
        {
            string iSlabelip = "";
            string iSlabelCom = "";
            string iSlabelBaudRate = "";
            string sMac = "";
            DataGridViewRow row = dataGridView1.CurrentRow;
            string m_head = "04 00 08 10 00 00 01 60 20 03 ";

            if (row != null)
            {
                if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("确定要下传到服务程序？" , "是否下传？"), PublicDefine.translatelanguage1.GetMsg("提示信息" , "提示信息"),
                MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        iSlabelBaudRate = row.Cells[5].Value.ToString();   //波特率
                        iSlabelip = row.Cells[3].Value.ToString();             //条码称标签IP
                        // sMac holds the scale number from cell 10.
                        sMac = row.Cells[10].Value.ToString();             //秤号
                        if (!string.IsNullOrEmpty(iSlabelip))
                        {
                            string[] temp = iSlabelip.Split('.');
                            byte[] ipbyte = new byte[4];
                            for (int i = 0; i < ipbyte.Length; i++)
                            {
                                ipbyte[i] = ScaleConverter.Int2Byte( Convert.ToInt16(temp[i]));
                            }
                            m_head += ScaleConverter.ByteArr2HexStr(ipbyte);
                        }
                        else
                        {
                            m_head += "00 00 00 00";
                        }
                        if (!string.IsNullOrEmpty(iSlabelBaudRate))
                        {
                            // NetworkToHostOrder reverses the four bytes of the baud rate on a
                            // little-endian machine before it is formatted as hex.
                            m_head += ScaleConverter.Int2HexStr(IPAddress.NetworkToHostOrder(Convert.ToInt32(iSlabelBaudRate)));
                        }
                        else
                        {
                            m_head += "00 00 00 00";
                        }
                        if (!string.IsNullOrEmpty(sMac))
                        {
                            // The scale number is reversed as a 16-bit value before GetBytes, so 5
                            // gives the bytes 00 05.
                            m_head += ScaleConverter.ByteArr2HexStr(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(Convert.ToInt16(sMac))));
                        }
                        else
                        {
                            m_head += "00 00";
                        }
                        m_head = m_head + "AA AA";
                        byte[] txt = ScaleConverter.HexStr2ByteArr(m_head);
                        // bt has two spare bytes after the data, and ConCRC is given only the data
                        // length.
                        byte[] bt = new byte[txt.Length + 2];
                        Array.Copy(txt, 0, bt, 0, txt.Length);
                        CRC16.ConCRC(ref bt, txt.Length);
                        // The two bytes put in front come after the CRC is computed, so they are
                        // outside it.
                        m_head = "FF 00 " + ScaleConverter.ByteArr2HexStr(bt);
                        byte[] txt1 = ScaleConverter.HexStr2ByteArr(m_head);

                        if (row.Cells[6].Value.ToString() == "TCP")
                        {
                            if (!string.IsNullOrEmpty(iSlabelip))
                            {
                                DeviceConfiger.GetInstance().SendDataByIP(txt1, iSlabelip);
                            }
                        }
                        else if (row.Cells[6].Value.ToString() == "COM")
                        {
                            iSlabelCom = row.Cells[4].Value.ToString();
                            if (!string.IsNullOrEmpty(iSlabelCom) && !string.IsNullOrEmpty(iSlabelBaudRate))
                            {
                                if (OpenPort(iSlabelCom))
                                {
                                    byte2Label(txt1);
                                }
                            }
                        }

                        // BRead_Click runs between the two sends. For a TCP row it opens the modal
                        // search dialog, so the second send waits until that dialog closes.
                        BRead_Click(sender, e);
                        string strCmm = "12 05 00 51 00 00 AA 55";
                        byte[] txt2 = ScaleConverter.HexStr2ByteArr(strCmm);
                        // The row's mode and address are read again for the second send, using the
                        // same TCP or COM choice as the first.
                        if (row.Cells[6].Value.ToString() == "TCP")
                        {
                            iSlabelip = row.Cells[3].Value.ToString();
                            if (!string.IsNullOrEmpty(iSlabelip))
                            {
                                DeviceConfiger.GetInstance().SendDataByIP(txt2, iSlabelip);
                            }
                        }
                        else if (row.Cells[6].Value.ToString() == "COM")
                        {
                            iSlabelCom = row.Cells[4].Value.ToString();
                            iSlabelBaudRate = row.Cells[5].Value.ToString();
                            if (!string.IsNullOrEmpty(iSlabelCom) && !string.IsNullOrEmpty(iSlabelBaudRate))
                            {
                                if (OpenPort(iSlabelCom))
                                {
                                    byte2Label(txt2);
                                }
                            }
                        }

                        MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("更新成功!!", "Upload success!!"));
                    }
                    catch
                    {
                        MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("更新失败,请检查设备是否连接上!!", "updated failed, please check whether device has connected!!"));
                    }
                }
            }
        }

        private void BClean_Click(object sender, EventArgs e)
        {
            // Same as BSearch_Click, except the clear flag passed to SearchProgressForm is true.
            SearchData("", true);
            RefreshBarType();
            RefreshLabelGrid();
        }
    }

}
