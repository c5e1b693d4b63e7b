/*
 * Shows the stored tare records in a grid and lets the user add, edit, delete, save and send them
 * to devices. ShowTare rebuilds the grid from the tare table, and SaveTare replaces the whole
 * table with the grid's rows. Add, double-click, save and cancel switch the toolbar through
 * ToolStripEnable. Delete writes to the database at once and reloads, while added or edited rows
 * stay only in the grid until Save. Send reads the stored table rather than the grid, so unsaved
 * grid changes are not sent.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using velveRex.Class;
using velveRex.Controls;

namespace PLUManager
{
    /// <summary>
    /// 台黄设置
    /// </summary>
    public partial class tareform : FormBase.basegform
    {
        private DbClass dbClass = new DbClass();
        #region 窗体加载
        public tareform()
        {
            InitializeComponent();
            Text = PublicDefine.translatelanguage1.TrMsg("台重", "格式");
        } 
        #endregion

        /// <summary>
        /// 显示台重
        /// </summary>
        private void ShowTare()
        {
            // Clearing first keeps a reload from appending the same records a second time.
            dgv1.Rows.Clear();
            // The ordering by code matters: the add handler takes the last grid row as the highest
            // code.
            DataTable dT = dbClass.ReadRowsDataTable("select * from tare order by tare");
            for (int i = 0; i < dT.Rows.Count; i++)
            {
                DataRow dr = dT.Rows[i];
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgv1);
                // The row header shows the 1-based position, not the record's code.
                row.HeaderCell.Value = (i + 1).ToString();
                row.Cells[0].Value = dr["tare"].ToString();
                row.Cells[1].Value = dr["tarename"].ToString();
                row.Cells[2].Value = dr["Weight"].ToString();
                dgv1.Rows.Add(row);
            }
        }
        /// <summary>
        /// 保存修改的台重内容
        /// </summary>
        private void SaveTare()
        {
            // Commits the cell still being edited so its value is read below.
            dgv1.EndEdit();
            // Every stored row is removed before inserting, so a grid row that fails the checks
            // below ends up absent from the table.
            dbClass.DeleteRows("Delete from tare");
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                DataGridViewRow dr = dgv1.Rows[i];
                string Stare = dr.Cells[0].Value.ToString();
                if (string.IsNullOrEmpty(Stare))
                    continue;
                if (string.IsNullOrEmpty(dr.Cells[2].Value.ToString()))
                    continue;
                if (string.IsNullOrEmpty(dr.Cells[1].Value.ToString()))
                    continue;
                decimal weight;
                // A weight that is not a number skips the row; with the invariant culture "1.5"
                // parses to 1.5.
                if (!decimal.TryParse(dr.Cells[2].Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out weight))
                    continue;
                string SQLS = "Insert into tare(tare,tarename,Weight) values(";
                SQLS = SQLS + PublicDefine.QuotedStr(Stare) + ",";
                SQLS = SQLS + PublicDefine.QuotedStr(dr.Cells[1].Value.ToString()) + ",";
                // Writing with the invariant culture keeps the dot as decimal separator whatever
                // the system locale.
                SQLS = SQLS + weight.ToString(CultureInfo.InvariantCulture) + ")";
                dbClass.PostRow(SQLS);
            }
        }
        #region 增加记录
        private void ToolStripGrid1AddButton_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = new DataGridViewRow();
            dr.CreateCells(dgv1);
            dr.HeaderCell.Value = (dgv1.Rows.Count + 1).ToString();
            // The new code follows the last row's, which ShowTare sorts highest, so a code freed by
            // a delete is not given out twice: with codes 2 and 3 the new code is "4".
            dr.Cells[0].Value = (dgv1.Rows.Count == 0 ? 1 : Convert.ToInt64(dgv1.Rows[dgv1.Rows.Count - 1].Cells[0].Value) + 1).ToString();
            // Empty name and weight mean SaveTare skips this row unless the user fills both.
            dr.Cells[1].Value = "";
            dr.Cells[2].Value = "";
            dgv1.Rows.Add(dr);
            // Append disables delete and send until save or cancel returns to Browse.
            ToolStripEnable(ButtonState.Append);
        }
        #endregion 增加记录

        #region 删除台重记录
        private void ToolStripGrid1DelButton_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = dgv1.CurrentRow;
            if (dr != null)
            {
                if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("删除当前台重?", "删除当前台重?"), PublicDefine.translatelanguage1.GetMsg("删除确认", "删除确认"),
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string tareKey = dr.Cells[0].Value.ToString();
                    long tareNo;
                    // Numeric codes go into the SQL unquoted and others quoted; "007" parses to 7
                    // and is written as 7.
                    string tareValue = long.TryParse(tareKey, out tareNo) ? tareNo.ToString() : PublicDefine.QuotedStr(tareKey);
                    dbClass.DeleteRows("Delete from tare where tare=" + tareValue);
                    // Reloading drops the deleted row and renumbers the row headers.
                    ShowTare();
                }
            }
        }
        #endregion
        #region 保存记录
        private void toolStripSaveButton_Click(object sender, EventArgs e)
        {
            // Saving then reloading shows the grid exactly as stored, sorted by code.
            SaveTare();
            ShowTare();
            ToolStripEnable(ButtonState.Browse);
        } 
        #endregion

        private void ToolStripCancelToolStripButton_Click(object sender, EventArgs e)
        {
            // Cancel discards unsaved grid changes by reloading from the database.
            ShowTare();
            ToolStripEnable(ButtonState.Browse);
        }

        private void tareform_Load(object sender, EventArgs e)
        {
            ShowTare();
        }
        /// <summary>
        /// 切换窗体的状态
        /// </summary>
        /// <param name="toolStip"></param>
        private void ToolStripEnable(ButtonState toolStip)
        {
            // The save and cancel buttons are never changed here; only add, delete and send are
            // toggled.
            switch (toolStip)
            {
                case ButtonState.Append:
                    delToolStripButton.Enabled = false;
                    sendToolStripButton.Enabled = false;
                    addtoolStrip.Enabled = true;
                    break;
                case ButtonState.Modify:
                    addtoolStrip.Enabled = false;
                    delToolStripButton.Enabled = false;
                    sendToolStripButton.Enabled = false;
                    break;
                case ButtonState.Browse:
                    addtoolStrip.Enabled = true;
                    delToolStripButton.Enabled = true;
                    sendToolStripButton.Enabled = true;
                    break;
            }
        }

        private void sendToolStripButton_Click(object sender, EventArgs e)
        {
            // The check uses the grid's row count, though the data sent comes from the database.
            if (dgv1.Rows.Count == 0)
                return;
            CommunicateWindow Item = new CommunicateWindow(true, false);
            // Item.Items, the choice made in the dialog, becomes the target list of the write
            // task.
            if (Item.ShowDialog() == DialogResult.OK)
            {
                DataTable dtTare = new DataTable();
                dtTare = dbClass.ReadRowsDataTable("Select * from tare ");


                DevicesTaskManager taskManager = PublicDefine.TaskManager1;
                devices Device = taskManager.AddTask(Item.Items, TaskOption.toWrite, DeviceInterfaceOption.diOTareTable);
                bool bResult = DataPackageClass.TarttbPackage(Device, dtTare);

                // The communication view opens only when the table was packaged for the task.
                if (!bResult)
                    return;

                PrintCommunicateView();
            }
        }
        /// <summary>
        /// 编辑台重
        /// </summary>
        private void dgv1_DoubleClick(object sender, EventArgs e)
        {
            // Double-click enters Modify, disabling add, delete and send until save or cancel.
            ToolStripEnable(ButtonState.Modify);
        }
    }

}
