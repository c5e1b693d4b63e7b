/*
 * Shows the rows of PTSMachineTable in a grid with a check box per row so the user can pick
 * machines, then turns the checked rows into MachineItem objects in the shared
 * PublicDefine.Machines list. On Load the device list is loaded, the table is read through DbClass
 * and bound to the grid. The grid's columns are matched to table fields by DataPropertyName
 * because column generation is switched off. The caller shows the form as a dialog and reads Items
 * after OK. The search button appears only when the form is built with IsSearch; it runs a modal
 * search dialog and then reloads the table.
 */
using velveRex.Class;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace velveRex.Controls
{
    /// <summary>
    /// 通信窗口 Communicate window
    /// </summary>
    public class CommunicateWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Database helper whose ReadRowsDataTable supplies the grid's table on Load and after a
        /// search.
        /// </summary>
        private velveRex.Class.DbClass m_ClassDb = new velveRex.Class.DbClass();

        /// <summary>
        /// Table bound as the grid's DataSource; each reload replaces it with a new table instead
        /// of refilling it.
        /// </summary>
        private DataTable m_UserDataTable = new DataTable();
        /// <summary>
        /// Holds the constructor's IsAble. When it is false, a click on a check box is committed at
        /// once and checking one row clears all the others, so at most one machine stays chosen.
        /// </summary>
        private bool isNoClick = false;

        private bool m_SearchFlag = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage machineTabPage;
        private System.Windows.Forms.DataGridView machineGridView;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox selectAllCheckBox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn scaleNumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeOutColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn scaleColumn;
        private System.Windows.Forms.Button searchButton;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="IsAble">允许调整使用标志</param>
        /// <param name="IsSearch">查找标志</param>
        public CommunicateWindow(bool IsAble = true, bool IsSearch = false)
        {
            InitializeComponent();

            this.selectAllCheckBox.Enabled = IsAble;

            // Without this the grid would add a column for every table field beside the designer's
            // columns.
            this.machineGridView.AutoGenerateColumns = false;

            isNoClick = IsAble;

            // The handler is empty, so data raised by the shared DeviceConfiger is ignored by this
            // form.
            Class.DeviceConfiger.GetInstance().OnSendData += InitDevice_OnSendData;


            if (IsSearch)
            {
                // DeviceConfiger is initialised only when the form is opened for searching.
                velveRex.Class.DeviceConfiger.GetInstance().Init();
            }
            this.searchButton.Visible = IsSearch;

            m_SearchFlag = IsSearch;
        }

        /// <summary>
        /// 机种
        /// </summary>
        public MachineItems Items
        {
            get
            {
                // The shared list is emptied and rebuilt on every read. The getter returns that
                // same list, so a caller holding it sees it change on the next read.
                PublicDefine.Machines.Clear();

                // Commits any pending edit so that a check box the user has just clicked is
                // counted.
                this.machineGridView.EndEdit();

                List<ButtonLayoutData> Lst = new List<ButtonLayoutData>();

                foreach (DataGridViewRow Row in this.machineGridView.Rows)
                {
                    // The cell may hold a bool or the text written by the select-all box.
                    // Convert.ToString gives "True" or "False" for both, and ToUpper makes the
                    // test case-blind. A null or DBNull cell gives an empty string, so that row is
                    // skipped.
                    if (Convert.ToString(Row.Cells[0].Value).ToUpper() == "TRUE")
                    {
                        //User conf.
                        string strName = Row.Cells["nameColumn"].Value.ToString();
                        string strIP = Row.Cells["ipColumn"].Value.ToString();
                        // Every selected machine gets this fixed port, because the table has no
                        // port column.
                        int iPort = 5002;
                        // The hidden TimeOut cell must hold a base-10 integer. Empty text makes
                        // Convert.ToInt32 throw a FormatException.
                        int iTimeOut = System.Convert.ToInt32(Row.Cells["timeOutColumn"].Value.ToString(), 10);
                        string strModelNumber = Row.Cells["modelColumn"].Value.ToString();
                        deviceoption iType = deviceoption.doUDP;

                        // Only "COM", in any letter case, picks the serial type. Any other text,
                        // such as "UDP" or an empty cell, leaves the type as UDP.
                        if (Row.Cells["typeColumn"].Value.ToString().ToUpper() == "COM")
                            iType = deviceoption.doCOM;

                        string strID = Row.Cells["idColumn"].Value.ToString();
                        string scaleNum = Row.Cells["scaleColumn"].Value.ToString();
                        MachineItem New = new MachineItem();
                        // Set takes port, baud rate, id, name, address, mode, port name and type. The
                        // table has no baud rate or port name, so the item's defaults stay there; the
                        // model is the type. TimeOut and ScaleNum are not Set's to take.
                        New.Set(iPort, New.BaudRate, strName, strName, strIP, iType, New.PortName, strModelNumber);
                        New.ID = strID;
                        // The scale number comes from the "ROJJqLq9k" column.
                        New.ScaleNum = Row.Cells["scaleNumColumn"].Value.ToString();
                        PublicDefine.Machines.Add(New);
                    }
                }

                return PublicDefine.Machines;
            }
        }

        private void InitDevice_OnSendData(DataBag argData)
        {
        }
        /// <summary>
        /// Runs after the constructor, so column generation is already off when the table is bound.
        /// It then runs the translation step over the form with its fixed key.
        /// </summary>
        private void CommunicateWindow_Load(object sender, EventArgs e)
        {
            PublicDefine.Machines.loadDevice();

            this.m_UserDataTable = this.m_ClassDb.ReadRowsDataTable("select * from PTSMachineTable");

            this.machineGridView.DataSource = this.m_UserDataTable;
            PublicDefine.translatelanguage1.Execute("1850010", this);
        }

        /// <summary>
        /// Does the same reload as Load but skips the translation step; it is used after a search
        /// so that newly found machines appear in the grid.
        /// </summary>
        private void m_UserLoad()
        {
            PublicDefine.Machines.loadDevice();

            this.m_UserDataTable = this.m_ClassDb.ReadRowsDataTable("select * from PTSMachineTable");

            this.machineGridView.DataSource = this.m_UserDataTable;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes "True" or "False" as text into every row's first cell, and Items accepts either
        /// form. The box is enabled only when IsAble is true, which also turns off the
        /// single-choice handling, so checking it leaves every row checked.
        /// </summary>
        private void selectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.machineGridView.Rows)
            {
                row.Cells[0].Value = this.selectAllCheckBox.Checked.ToString();
            }
        }

        private void machineGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the check box edit as soon as it is clicked, so CellValueChanged fires at
            // once instead of waiting until the cell loses focus.
            if (!isNoClick)
            {
                DataGridView dataGridView = (DataGridView)sender;
                if (dataGridView.IsCurrentCellDirty)
                {
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void machineGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // For example, with three rows, checking row 1 sets rows 0 and 2 to false. Those
            // writes raise this event again, but their value is not "TRUE", so nothing further
            // happens.
            if (!isNoClick && e.ColumnIndex == 0 && e.RowIndex >= 0
                && Convert.ToString(this.machineGridView.Rows[e.RowIndex].Cells[0].Value).ToUpper() == "TRUE")
            {
                for (int i = 0; i < this.machineGridView.Rows.Count; i++)
                {
                    if (i != e.RowIndex)
                    {
                        this.machineGridView.Rows[i].Cells[0].Value = false;
                    }
                }
            }
        }



        private void searchButton_Click(object sender, EventArgs e)
        {

            // Passes an empty target and leaves argIsReceivesSelf false. The search dialog is
            // modal, so the reload runs only after it closes.
            SearchDevice("");
            this.m_UserLoad();
        }

        private void SearchDevice(string argTarget, bool argIsReceivesSelf = false)
        {
            var SearchPortForm = new PLUManager.SearchProgressForm(argTarget, argIsReceivesSelf);
            SearchPortForm.ShowDialog();
        }

        private void CommunicateWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each grid column is bound by DataPropertyName to a PTSMachineTable field. Items finds
        /// cells by these column names and reads the hidden TimeOut, ID and ScaleNum columns as
        /// well.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle nameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle modelCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicateWindow));
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.searchButton = new System.Windows.Forms.Button();
            this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.machineTabPage = new System.Windows.Forms.TabPage();
            this.machineGridView = new System.Windows.Forms.DataGridView();
            this.selectColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scaleNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeOutColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scaleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bottomPanel.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.machineTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.machineGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.searchButton);
            this.bottomPanel.Controls.Add(this.selectAllCheckBox);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 216);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(585, 51);
            this.bottomPanel.TabIndex = 0;
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(272, 8);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(106, 33);
            this.searchButton.TabIndex = 3;
            this.searchButton.Text = "Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Visible = false;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.AutoSize = true;
            this.selectAllCheckBox.Location = new System.Drawing.Point(51, 14);
            this.selectAllCheckBox.Name = "selectAllCheckBox";
            this.selectAllCheckBox.Size = new System.Drawing.Size(48, 16);
            this.selectAllCheckBox.TabIndex = 2;
            this.selectAllCheckBox.Text = "All";
            this.selectAllCheckBox.UseVisualStyleBackColor = true;
            this.selectAllCheckBox.CheckedChanged += new System.EventHandler(this.selectAllCheckBox_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(483, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(95, 33);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(384, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(95, 33);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.machineTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(585, 216);
            this.mainTabControl.TabIndex = 1;
            // 
            // machineTabPage
            // 
            this.machineTabPage.Controls.Add(this.machineGridView);
            this.machineTabPage.Location = new System.Drawing.Point(4, 22);
            this.machineTabPage.Name = "machineTabPage";
            this.machineTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.machineTabPage.Size = new System.Drawing.Size(577, 190);
            this.machineTabPage.TabIndex = 0;
            this.machineTabPage.Text = "Machine";
            this.machineTabPage.UseVisualStyleBackColor = true;
            // 
            // machineGridView
            // 
            this.machineGridView.AllowUserToAddRows = false;
            this.machineGridView.AllowUserToDeleteRows = false;
            this.machineGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.machineGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectColumn,
            this.scaleNumColumn,
            this.nameColumn,
            this.ipColumn,
            this.modelColumn,
            this.typeColumn,
            this.timeOutColumn,
            this.idColumn,
            this.scaleColumn});
            this.machineGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineGridView.Location = new System.Drawing.Point(3, 3);
            this.machineGridView.Name = "machineGridView";
            this.machineGridView.RowHeadersWidth = 40;
            this.machineGridView.RowTemplate.Height = 23;
            this.machineGridView.Size = new System.Drawing.Size(571, 184);
            this.machineGridView.TabIndex = 7;
            this.machineGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.machineGridView_CellValueChanged);
            this.machineGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.machineGridView_CurrentCellDirtyStateChanged);
            // 
            // selectColumn
            // 
            this.selectColumn.DataPropertyName = "IsUse";
            this.selectColumn.HeaderText = "";
            this.selectColumn.Name = "selectColumn";
            this.selectColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.selectColumn.Width = 40;
            // 
            // scaleNumColumn
            // 
            this.scaleNumColumn.DataPropertyName = "ROJJqLq9k";
            this.scaleNumColumn.HeaderText = "No.";
            this.scaleNumColumn.Name = "scaleNumColumn";
            this.scaleNumColumn.Width = 80;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "MachineName";
            nameCellStyle.BackColor = System.Drawing.Color.Silver;
            this.nameColumn.DefaultCellStyle = nameCellStyle;
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ipColumn
            // 
            this.ipColumn.DataPropertyName = "IPAddress";
            this.ipColumn.HeaderText = "IP";
            this.ipColumn.Name = "ipColumn";
            this.ipColumn.ReadOnly = true;
            this.ipColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // modelColumn
            // 
            this.modelColumn.DataPropertyName = "ModelNumber";
            modelCellStyle.BackColor = System.Drawing.Color.Silver;
            this.modelColumn.DefaultCellStyle = modelCellStyle;
            this.modelColumn.HeaderText = "Model";
            this.modelColumn.Name = "modelColumn";
            this.modelColumn.ReadOnly = true;
            this.modelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // typeColumn
            // 
            this.typeColumn.DataPropertyName = "CommType";
            this.typeColumn.HeaderText = "Type";
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.ReadOnly = true;
            this.typeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // timeOutColumn
            // 
            this.timeOutColumn.DataPropertyName = "TimeOut";
            this.timeOutColumn.HeaderText = "TimeOut";
            this.timeOutColumn.Name = "timeOutColumn";
            this.timeOutColumn.Visible = false;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "MachineID";
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.Visible = false;
            // 
            // scaleColumn
            // 
            this.scaleColumn.DataPropertyName = "ScaleNum";
            this.scaleColumn.HeaderText = "TimeOut";
            this.scaleColumn.Name = "scaleColumn";
            this.scaleColumn.Visible = false;
            // 
            // CommunicateWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 267);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.bottomPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicateWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communicate";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommunicateWindow_FormClosing);
            this.Load += new System.EventHandler(this.CommunicateWindow_Load);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.mainTabControl.ResumeLayout(false);
            this.machineTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.machineGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
