/*
 * Builds the PLU (item) editing form and saves or deletes item records through the shared database
 * object. Construction trims the tab control and fills two grids with numbered blank rows. Loading
 * then reads column settings and applies them to the item and print grids, and the column-settings
 * dialog reapplies them on OK. SaveRecord checks that the entered PLU code is not a duplicate and
 * builds one SQL statement from resource fragments and form values, with some values passed as
 * parameters. DeleteSelectedRows removes a batch of PLU numbers from four tables in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using velveRex.Class;
using System.Security.Cryptography;
using PLUManager.FormBase;

namespace PLUManager
{
    public partial class PLUEdit : basegform
    {
        /// <summary>
        /// Shared by the delete and save paths for every query and command this form runs.
        /// </summary>
        private velveRex.Class.DbClass database = new velveRex.Class.DbClass();

        /// <summary>
        /// Holds the column settings; OnFormLoad and the column-settings dialog call Load on it
        /// before RefreshGridColumns reads it.
        /// </summary>
        velveRex.Class.GridColumnManager columnManager = new velveRex.Class.GridColumnManager();
        List<velveRex.Class.GridColumnItem> secondColumnItems = null;

        private DataTable itemsTable = new DataTable();
        private DataTable linkedTable = new DataTable();

        private velveRex.Class.FieldManager fieldManager = new velveRex.Class.FieldManager();

        OpenFileDialog openFileDialog = new OpenFileDialog();
        Progress ProgressDialog = new Progress();

        private bool ItemSelected = false;
        private bool isDirty = false;
        private bool useBarcode = false;

        private string UsbFilePath = string.Empty;

        private bool isBusy = false;

        #region 初始化

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PLUEdit()
        {
            // The designer controls must exist before the tab pages are removed and the grids are
            // filled below.
            InitializeComponent();
            this.Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("條碼明細錄入", "條碼明細錄入");
            scheduleTabControl.TabPages.Remove(optionsTabPage);
            scheduleTabControl.TabPages.Remove(monthlyTabPage);
            // historyGrid and linkedGrid start with 20 empty numbered rows so they show a
            // fixed-size blank table.
            AddBlankRows(historyGrid);
            AddBlankRows(linkedGrid);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyColumnVisibility(DataGridView e)
        {
            // Every column is made visible first, so any column without a saved item stays visible
            // after the loop below.
            for (int i = 0; i < e.ColumnCount; i++)
            {
                e.Columns[i].Visible = true;
            }
            copyMenuItem.Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("铺貨機構", "铺货机构");
            editMenuItem.Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("促銷價1", "促销价1");
            deleteMenuItem.Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("促銷審覈狀態", "促销审核状态");
            selectAllMenuItem.Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("集團供應商", "集团供应商");
            base.KeyPreview = true;
            // Replaces columnItems on each call. RefreshGridColumns calls this for two grids with
            // the same lookup key, so the last call decides the list the settings dialog receives.
            columnItems = columnManager.IndexOf(StringResources.StringLookup.GetString(25838));
            for (int i = 0; i < columnItems.Count; i++)
            {
                velveRex.Class.GridColumnItem column = columnItems[i];
                e.Columns[column.FieldNameEx].Visible = column.Visible;
            }
            // Clearing the selection on every call leaves ThirdCombo empty after each refresh.
            ThirdCombo.SelectedItem = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshGridColumns()
        {
            // Both grids get the same saved visibility, and only itemGrid lets the user add rows.
            ApplyColumnVisibility(this.itemGrid);
            ApplyColumnVisibility(printGrid);
            this.itemGrid.AllowUserToAddRows = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddBlankRows(DataGridView e)
        {
            // The DataSource is cleared first because a data-bound DataGridView does not accept
            // rows added through Rows.Add.
            e.DataSource = null;
            for (int i = 0; i < 20; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                // CreateCells gives the row one cell per column of e. Cells[0] below therefore
                // needs the grid to have at least one column.
                row.CreateCells(e);
                // Headers are numbered from 1, so the rows show 1 through 20.
                row.HeaderCell.Value = (i + 1).ToString();

                row.Cells[0].Value = "";
                e.Rows.Add(row);
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // PLU_Load runs first. The column settings are then loaded before RefreshGridColumns,
            // because the visibility pass reads them.
            PLU_Load(sender, e);
            columnManager.Load();
            RefreshGridColumns();
            // Translation runs after the columns are set up, so it works on the final control
            // texts.
            velveRex.Class.PublicDefine.translatelanguage1.Execute(StringResources.StringLookup.GetString(5188), this);
            RefreshCom();

            // When the language id is 1, preview and print stay disabled for the whole session.
            if (velveRex.Class.PublicDefine.CurrentlyLanguageId == 1)//Eng
            {
                previewButton.Enabled = false;
                printButton.Enabled = false;
            }
        }
        #endregion

        #region 此工程相關的代碼在此進行修改
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only itemGrid's layout is stored under the "PLU" key; printGrid's is not saved here.
            velveRex.Class.PublicDefine.SaveGridConfig(this.itemGrid, "PLU");
        }

        private void OnColumnSettingsClick(object sender, EventArgs e)
        {
            Columnsetting f = new Columnsetting();
            // The settings are reloaded and reapplied only when the dialog returns OK. Any other
            // result leaves the grids as they were.
            if (f.Execute(this.itemGrid, columnItems, columnManager) == System.Windows.Forms.DialogResult.OK)
            {
                columnManager.Load();
                RefreshGridColumns();
            }
        }

        /// <summary>
        /// 批量删除opo_pludir|opo_pludis|opo_saleprice|opo_nandir的内容
        /// </summary>
        private bool DeleteSelectedRows(ArrayList dr)
        {
            // Returns false when dr is null or empty, and no statement runs.
            bool b = false;
            if (dr != null && dr.Count > 0)
            {
                string sql = " delete from opo_pludir where pluno in(";
                string sql_dis = " delete from opo_pludis where pluno in(";
                string sql_price = " delete from opo_saleprice where pluno in(";
                string sql_dir = " delete from opo_nandir where pluno in(";
                // Each element's ToString() is appended as an IN-list item followed by a comma.
                // For example {101, 102} gives "in(101,102," before trimming.
                foreach (object dr0 in dr)
                {
                    sql += dr0.ToString() + ",";
                    sql_dis += dr0.ToString() + ",";
                    sql_price += dr0.ToString() + ",";
                    sql_dir += dr0.ToString() + ",";
                }
                // Dropping the last character removes the trailing comma, so the example becomes
                // "in(101,102" and then "in(101,102)" once the bracket is added.
                sql = sql.Substring(0, sql.Length - 1);
                sql_dis = sql_dis.Substring(0, sql_dis.Length - 1);
                sql_price = sql_price.Substring(0, sql_price.Length - 1);
                sql_dir = sql_dir.Substring(0, sql_dir.Length - 1);

                sql += ")";
                sql_dis += ")";
                sql_price += ")";
                sql_dir += ")";
                // The && chain short-circuits. If one delete affects zero rows, the later tables
                // are not touched and the method returns false. The order is opo_pludir,
                // opo_pludis, opo_saleprice, then opo_nandir.
                b = database.DeleteRows(sql) > 0
                    && database.DeleteRows(sql_dis) > 0
                    && database.DeleteRows(sql_price) > 0
                    && database.DeleteRows(sql_dir) > 0;
            }
            return b;
        }

        /// <summary>
        /// 检查并保存数据
        /// </summary>
        private bool SaveRecord(string code)
        {
            // Stays false when LfCodeBox is empty, so nothing is written in that case.
            bool bret = false;
            if (!string.IsNullOrEmpty(this.LfCodeBox.Text))
            {
                //判断PLU是否重复
                if (code != this.LfCodeBox.Text.Trim())
                {
                    // The duplicate check runs only when the entered code differs from code, so
                    // saving a record under its own code skips it. A match shows a message and
                    // returns false before any SQL is built.
                    int cnt = this.database.DataLayer1.ExecuteDataTable(StringResources.StringLookup.GetString(26226) + "@plu", this.LfCodeBox.Text).Rows.Count;
                    if (cnt > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Plu:" + this.LfCodeBox.Text + ")" + velveRex.Class.PublicDefine.translatelanguage1.GetMsg("代碼已存在", "代码已存在"));
                        return bret;
                    }
                }

                // Collects the values that Parameter is given. The list goes to ExecuteNonQuery
                // together with the finished statement.
                List<object> values = new List<object>();
                string sql = StringResources.StringLookup.GetString(26362);
                sql = sql + StringResources.StringLookup.GetString(26398) + Parameter(values, this.LfCodeBox.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(26416) + velveRex.Class.PublicDefine.QuotedStr(this.shortNameText.Text) + ",";
                sql = sql + StringResources.StringLookup.GetString(26430) + velveRex.Class.PublicDefine.QuotedStr(this.portTextBox.Text) + ",";
                sql = sql + StringResources.StringLookup.GetString(26450) + Parameter(values, this.codeText.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(26464) + velveRex.Class.PublicDefine.QuotedStr(this.NameBox.Text) + ",";
                sql = sql + StringResources.StringLookup.GetString(26480) + velveRex.Class.PublicDefine.QuotedStr(this.SecondNameBox.Text) + ",";
                sql = sql + StringResources.StringLookup.GetString(26496) + Parameter(values, this.PriceBox.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(26512) + Parameter(values, this.seasonText.Text, "") + ",";
                // The combo's SelectedIndex is written as a number, so no selection gives -1.
                sql = sql + StringResources.StringLookup.GetString(26534) + categoryComboBox.SelectedIndex.ToString() + ",";
                sql = sql + StringResources.StringLookup.GetString(26562) + GetCategoryNumber() + ",";
                sql = sql + StringResources.StringLookup.GetString(26584) + GetDeptNumber() + ",";
                sql = sql + StringResources.StringLookup.GetString(26606) + Parameter(values, this.groupText.Text, "") + ",";

                // The same field fragment takes startTextBox when useBarcode is false and
                // BarcodeBox when it is true.
                if (!useBarcode)
                    sql = sql + StringResources.StringLookup.GetString(26634) + velveRex.Class.PublicDefine.QuotedStr(this.startTextBox.Text) + ",";
                else
                    sql = sql + StringResources.StringLookup.GetString(26634) + velveRex.Class.PublicDefine.QuotedStr(this.BarcodeBox.Text) + ",";

                sql = sql + StringResources.StringLookup.GetString(26658) + Parameter(values, this.dateText.Text, "") + ",";
                // Both date fields get today's date, formatted as yyyy-MM-dd and quoted, on every
                // save.
                sql = sql + StringResources.StringLookup.GetString(26680) + velveRex.Class.PublicDefine.QuotedStr(System.DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                sql = sql + StringResources.StringLookup.GetString(26714) + velveRex.Class.PublicDefine.QuotedStr(System.DateTime.Now.ToString("yyyy-MM-dd")) + ",";
                sql = sql + StringResources.StringLookup.GetString(26736) + Parameter(values, this.costText.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(26754) + Parameter(values, this.nameTextBox.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(26772) + priceTypeCombo.SelectedIndex.ToString() + ",";
                // Each checkbox is stored as '1' when checked and as an empty string when not.
                sql = sql + StringResources.StringLookup.GetString(26798) + (activeCheck.Checked ? "'1'" : "''") + ",";

                string CheckSql = string.Empty;
                // Looks up the entered PLU code, and the row count picks one of two fragments. Any
                // row selects 26948; no rows select 26980.
                CheckSql = StringResources.StringLookup.GetString(26828) + "@plu" + StringResources.StringLookup.GetString(26914);
                int PLUCnt = database.DataLayer1.ExecuteDataTable(CheckSql, this.LfCodeBox.Text).Rows.Count;
                if (PLUCnt > 0)
                {
                    sql = sql + StringResources.StringLookup.GetString(26948);
                }
                else
                {
                    sql = sql + StringResources.StringLookup.GetString(26980);
                }

                CheckSql = StringResources.StringLookup.GetString(27012) + "@plu" + StringResources.StringLookup.GetString(26914);
                // A second lookup on the same code works the same way, choosing 27100 when rows
                // exist and 27126 when none do.
                PLUCnt = database.DataLayer1.ExecuteDataTable(CheckSql, this.LfCodeBox.Text).Rows.Count;
                if (PLUCnt > 0)
                {
                    sql = sql + StringResources.StringLookup.GetString(27100);
                }
                else
                {
                    sql = sql + StringResources.StringLookup.GetString(27126);
                }
                // Reads the first column of the first matching supplier row with status '1'.
                CheckSql = " select deptnaccp from supplier where status='1' and deptno=@plu";
                DataTable tempdt = this.database.DataLayer1.ExecuteDataTable(CheckSql, this.LfCodeBox.Text);
                if (tempdt.Rows.Count > 0)
                {
                    // The value is cast to Int32 and a positive value selects 27252. Zero, a
                    // negative value or no row at all selects 27280.
                    if ((Int32)tempdt.Rows[0][0] > 0)
                    {
                        sql = sql + StringResources.StringLookup.GetString(27252);
                    }
                    else
                    {
                        sql = sql + StringResources.StringLookup.GetString(27280);
                    }
                }
                else
                {
                    sql = sql + StringResources.StringLookup.GetString(27280);
                }
                sql = sql + StringResources.StringLookup.GetString(27308) + Parameter(values, this.LimitBox.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(27334) + Parameter(values, this.discountText.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(27352) + Parameter(values, this.codeTextBox.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(27382) + (this.hiddenCheckBox.Checked ? "'1'" : "''") + ",";
                sql = sql + StringResources.StringLookup.GetString(27416) + (this.taxCheck.Checked ? "'1'" : "''") + ",";
                sql = sql + StringResources.StringLookup.GetString(27454) + (this.discountCheckBox.Checked ? "'1'" : "''") + ",";
                sql = sql + StringResources.StringLookup.GetString(27492) + (this.printCheckBox.Checked ? "'1'" : "''") + ",";
                sql = sql + StringResources.StringLookup.GetString(27524) + (this.activeOnlyCheckBox.Checked ? "'1'" : "''") + ",";
                sql = sql + StringResources.StringLookup.GetString(27554) + Parameter(values, this.groupTextBox.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(27578) + Parameter(values, this.customLimitTextBox.Text, "") + ",";
                // The meaning is inverted here: a checked allRadioButton stores an empty string,
                // and unchecked stores '1'.
                sql = sql + StringResources.StringLookup.GetString(27598) + (allRadioButton.Checked ? "''" : "'1'") + ",";
                sql = sql + StringResources.StringLookup.GetString(27618) + Parameter(values, this.actionTextBox.Text, "") + ",";
                sql = sql + StringResources.StringLookup.GetString(27638) + (labelCheck.Checked ? "'1'" : "''") + ",";
                sql = sql + StringResources.StringLookup.GetString(27670) + Parameter(values, this.brandText.Text, "") + ",";
                // Convert.ToInt16 turns the flag into 1 for true and 0 for false, written
                // unquoted.
                sql = sql + StringResources.StringLookup.GetString(27692) + System.Convert.ToInt16(useBarcode) + ",";
                // Unlike the fields above, this last field has no trailing comma, because the
                // final fragment and code follow right after it.
                sql = sql + StringResources.StringLookup.GetString(27710) + velveRex.Class.PublicDefine.QuotedStr(GetCategoryValue());

                // The original code is appended at the end, not the entered LfCodeBox text. This
                // lets a save rename a record while still finding it by its old code.
                sql = sql + StringResources.StringLookup.GetString(27730) + code;

                // The result of the single command becomes the method's result.
                bret = database.DataLayer1.ExecuteNonQuery(sql, values.ToArray());

            }
            return bret;
        }
        #endregion
    }
}
