/*
 * Edits the D_TAGS table through a grid. On load it fills the serial-port list and the two-entry
 * mode menu, then reads every table row into the grid. Add appends a row only to the grid. Save
 * commits pending edits, empties D_TAGS, re-inserts each row that has a UID, then reloads. Delete
 * removes matching UIDs from the table at once and reloads. Mode codes sit in a hidden cell and
 * are shown as names looked up from the menu's item tags, so the menu must be built before the
 * grid is filled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using velveRex.Class;
using PLUManager.FormBase;

namespace PLUManager
{
	public partial class TagList : basegform
	{
		/// <summary>
		/// Database helper used for every read, delete and insert on D_TAGS.
		/// </summary>
		private DbClass m_dataConnect;

		/// <summary>
		/// Grid-relative point of the last mouse press; MouseDown fires before DoubleClick, so the
		/// mode menu opens where the user clicked.
		/// </summary>
		private Point mousePoint;

		private IContainer components;

		private ToolStrip toolStrip1;

		private ToolStripButton btnAddTag;

		private ToolStripButton BtnDelTag;

		private ToolStripButton btnSave;

		private ToolStripButton BtnFind;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton BtnImport;

		private DataGridView DataGridView;

		private ContextMenuStrip contextMenuStrip1;

		private DataGridViewComboBoxColumn Column0;

		private DataGridViewComboBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		/// <summary>
		/// Grid index 3; RefreshCom refills its list with the machine's serial port names.
		/// </summary>
		private DataGridViewComboBoxColumn Column6;

		private DataGridViewComboBoxColumn Column7;

		private DataGridViewTextBoxColumn Column8;

		private DataGridViewTextBoxColumn Column9;

		private DataGridViewTextBoxColumn Column10;

		private DataGridViewComboBoxColumn Column11;

		public TagList()
		{
			m_dataConnect = new DbClass();
			components = null;
			InitializeComponent();
			// Replaces the designer title with the translated one, so it must follow
			// InitializeComponent.
			base.Text = PublicDefine.translatelanguage1.TrMsg("电子标签管理", "TagMange");
		}

		/// <summary>
		/// Rebuilds the grid from D_TAGS with row headers numbered from 1. Cell indices follow the
		/// designer's column order: 0 hidden, 1 UID, 2 name, 3 port, 4 baud rate, 5 mode name, 6
		/// hidden mode code, 7 compare value, 8 enabled.
		/// </summary>
		private void RefreshTagView()
		{
			DataGridView.Rows.Clear();
			DataTable dataTable = m_dataConnect.ReadRowsDataTable("select * from D_TAGS");
			int num = 0;
			while (num < dataTable.Rows.Count)
			{
				DataRow dataRow = dataTable.Rows[num];
				DataGridViewRow dataGridViewRow = new DataGridViewRow();
				dataGridViewRow.CreateCells(DataGridView);
				dataGridViewRow.HeaderCell.Value = (num + 1).ToString();
				dataGridViewRow.Cells[1].Value = dataRow["sUID"].ToString();
				dataGridViewRow.Cells[0].Value = dataRow["type"].ToString();
				dataGridViewRow.Cells[2].Value = dataRow["sName"].ToString();
				string text = dataRow["sCom"].ToString();
				// A port that is not among the current serial ports becomes empty, so the combo
				// cell only holds a value from its list; the next save then writes that port back
				// empty.
				dataGridViewRow.Cells[3].Value = ((this.Column6.Items.IndexOf(text) != -1) ? text : "");
				dataGridViewRow.Cells[4].Value = dataRow["sBaudRate"].ToString();
				dataGridViewRow.Cells[5].Value = GetModeName(dataRow["Graph"].ToString());
				dataGridViewRow.Cells[6].Value = dataRow["Graph"].ToString();
				dataGridViewRow.Cells[7].Value = dataRow["Compare_Value"].ToString();
				// Only a stored "1" maps to 开启; anything else, empty included, shows as 未开启. These
				// strings must match Column11's items and the check in UpdateTagView.
				dataGridViewRow.Cells[8].Value = ((dataRow["enable"].ToString() == "1") ? "开启" : "未开启");
				DataGridView.Rows.Add(dataGridViewRow);
				num++;
			}
		}

		/// <summary>
		/// Maps a stored mode code to its menu caption by matching item tags: "1" gives C2000, "0"
		/// gives FMIRI, and an unknown code such as "5" is returned unchanged. An empty menu makes
		/// every code pass through.
		/// </summary>
		private string GetModeName(string data)
		{
			int num = 0;
			while (num < contextMenuStrip1.Items.Count)
			{
				ToolStripItem toolStripItem = contextMenuStrip1.Items[num];
				if (toolStripItem.Tag.ToString() == data)
				{
					return toolStripItem.Text.ToString();
				}
				num++;
			}
			return data.ToString();
		}

		/// <summary>
		/// Clears before adding, so repeated calls never duplicate items. Each item's Tag is the
		/// code saved in the graph column, and its Text is the name shown.
		/// </summary>
		public void RefreshCmmMode()
		{
			contextMenuStrip1.Items.Clear();
			ToolStripButton toolStripButton = new ToolStripButton("C2000");
			toolStripButton.Click += new EventHandler(SelectGraph);
			toolStripButton.Tag = "1";
			contextMenuStrip1.Items.Add(toolStripButton);
			toolStripButton = new ToolStripButton("FMIRI");
			toolStripButton.Click += new EventHandler(SelectGraph);
			toolStripButton.Tag = "0";
			contextMenuStrip1.Items.Add(toolStripButton);
		}

		private void SelectGraph(object sender, EventArgs e)
		{
			ToolStripButton toolStripButton = (ToolStripButton)sender;
			DataGridViewRow dataGridViewRow = DataGridView.CurrentRow;
			if (dataGridViewRow == null)
			{
				return;
			}
			int columnIndex = DataGridView.CurrentCell.ColumnIndex;
			// Only a pick made while the mode column is current changes the row; the name and code
			// cells are set together so they stay in step.
			if (columnIndex == 5)
			{
				dataGridViewRow.Cells[5].Value = toolStripButton.Text.ToString();
				dataGridViewRow.Cells[6].Value = toolStripButton.Tag.ToString();
			}
		}

		private void UpdateTagView()
		{
			// Commits the cell being edited so its value is included in the save.
			DataGridView.EndEdit();
			// The table is emptied and rebuilt from the grid, so the grid must hold every tag to
			// keep.
			m_dataConnect.DeleteRows("delete from D_TAGS");
			for (int num = 0; num < DataGridView.Rows.Count; num++)
			{
				DataGridViewRow dataGridViewRow = DataGridView.Rows[num];
				// The cells read here must be non-null. Rows from RefreshTagView and btnAddTag
				// start with all nine cells set. AllowUserToAddRows is off, so there is no blank
				// placeholder row.
				string text = dataGridViewRow.Cells[1].Value.ToString();
				string text2 = dataGridViewRow.Cells[2].Value.ToString();
				string text3 = dataGridViewRow.Cells[3].Value.ToString();
				string text4 = dataGridViewRow.Cells[4].Value.ToString();
				string text5 = dataGridViewRow.Cells[6].Value.ToString();
				string text6 = dataGridViewRow.Cells[7].Value.ToString();
				string text7 = dataGridViewRow.Cells[8].Value.ToString();
				// Rows with an empty UID are skipped, and Rec is the grid position plus one, so
				// skipped rows leave gaps. If only rows 0 and 2 have UIDs, they are saved with Rec
				// 1 and 3. The type in cell 0 is not written.
				if (!string.IsNullOrEmpty(text))
				{
					string text8 = "Insert into D_TAGS(Rec,sUID,sName,sCom,sBaudRate,graph,Compare_Value,enable) Values(";
					text8 = text8 + (num + 1) + ",";
					text8 = text8 + PublicDefine.QuotedStr(text) + ",";
					text8 = text8 + PublicDefine.QuotedStr(text2) + ",";
					text8 = text8 + PublicDefine.QuotedStr(text3) + ",";
					text8 = text8 + PublicDefine.QuotedStr(text4) + ",";
					text8 = text8 + PublicDefine.QuotedStr(text5) + ",";
					text8 = text8 + PublicDefine.QuotedStr(text6) + ",";
					text8 = text8 + ((text7 == "开启") ? "1" : "0") + ")";
					m_dataConnect.PostRow(text8);
				}
			}
		}

		/// <summary>
		/// Builds the mode menu first, then fills the port column; TagList_Load relies on this
		/// order before RefreshTagView.
		/// </summary>
		private void RefreshCom()
		{
			RefreshCmmMode();
			Column6.Items.Clear();
			string[] portNames = SerialPort.GetPortNames();
			for (int i = 0; i < portNames.Length; i++)
			{
				Column6.Items.Add(portNames[i]);
			}
		}

		/// <summary>
		/// Appends to the grid only; nothing reaches D_TAGS until Save. The defaults pair caption
		/// C2000 with code 1, matching RefreshCmmMode.
		/// </summary>
		private void btnAddTag_Click(object sender, EventArgs e)
		{
			DataGridViewRow dataGridViewRow = new DataGridViewRow();
			dataGridViewRow.CreateCells(DataGridView);
			dataGridViewRow.HeaderCell.Value = (DataGridView.Rows.Count + 1).ToString();
			dataGridViewRow.Cells[0].Value = "";
			dataGridViewRow.Cells[1].Value = "";
			dataGridViewRow.Cells[2].Value = "";
			dataGridViewRow.Cells[3].Value = "";
			dataGridViewRow.Cells[4].Value = "9600";
			dataGridViewRow.Cells[5].Value = "C2000";
			dataGridViewRow.Cells[6].Value = 1;
			dataGridViewRow.Cells[7].Value = "";
			dataGridViewRow.Cells[8].Value = "开启";
			DataGridView.Rows.Add(dataGridViewRow);
			SetBtnStates(EnumState.e_Default);
		}

		private void BtnDelTag_Click(object sender, EventArgs e)
		{
			DataGridViewRow dataGridViewRow = DataGridView.CurrentRow;
			if (dataGridViewRow != null && MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("是否确定删除", "confine delete?"), PublicDefine.translatelanguage1.GetMsg("确认", "confine"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// Deletes every table row with this UID at once, then reloads from the table,
				// which drops any unsaved rows or edits in the grid.
				m_dataConnect.DeleteRows("delete from D_TAGS where sUID=" + PublicDefine.QuotedStr(dataGridViewRow.Cells[1].Value.ToString()));
				RefreshTagView();
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// The reload renumbers row headers and turns stored codes back into names; an
				// exception from either step is shown as a message.
				UpdateTagView();
				RefreshTagView();
				SetBtnStates(EnumState.e_EditValue);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void BtnFind_Click(object sender, EventArgs e)
		{
			RefreshTagView();
			SetBtnStates(EnumState.e_EditValue);
		}

		private void BtnImport_Click(object sender, EventArgs e)
		{
			// ShowDialog blocks, so the reload runs only after that form closes.
			InputWorkOrderForm("", true, 1);
			RefreshTagView();
		}

		private void InputWorkOrderForm(string woman, bool flag = false, int index = 0)
		{
			SearchProgressForm searchProgressForm = new SearchProgressForm(woman, flag, index);
			searchProgressForm.ShowDialog();
		}

		private void DataGridView_DoubleClick(object sender, EventArgs e)
		{
			DataGridViewRow dataGridViewRow = DataGridView.CurrentRow;
			if (dataGridViewRow != null)
			{
				int columnIndex = DataGridView.CurrentCell.ColumnIndex;
				// Double-clicking the mode column rebuilds the menu and opens it at the last press
				// point. Any double-click on a row disables add and delete until Find or a
				// successful Save.
				if (columnIndex == 5)
				{
					RefreshCmmMode();
					contextMenuStrip1.Show(DataGridView, mousePoint);
				}
				SetBtnStates(EnumState.e_Menu);
			}
		}

		private void DataGridView_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// e_Default keeps add and disables delete, e_Menu disables both, and e_EditValue enables
		/// both.
		/// </summary>
		private void SetBtnStates(EnumState state)
		{
			switch (state)
			{
			case EnumState.e_Default:
				BtnDelTag.Enabled = false;
				btnAddTag.Enabled = true;
				break;
			case EnumState.e_Menu:
				btnAddTag.Enabled = false;
				BtnDelTag.Enabled = false;
				break;
			case EnumState.e_EditValue:
				btnAddTag.Enabled = true;
				BtnDelTag.Enabled = true;
				break;
			}
		}

		private void TagList_Load(object sender, EventArgs e)
		{
			RefreshCom();
			RefreshTagView();
		}

		private void DataGridView_MouseDown(object sender, MouseEventArgs e)
		{
			mousePoint = e.Location;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column order in AddRange fixes the cell indices used throughout the class. Grid
		/// columns 5 and 7 are read-only, so the mode changes only through the menu.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TagList));
			contextMenuStrip1 = new ContextMenuStrip(components);
			DataGridView = new DataGridView();
			toolStrip1 = new ToolStrip();
			btnAddTag = new ToolStripButton();
			BtnDelTag = new ToolStripButton();
			btnSave = new ToolStripButton();
			BtnFind = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			BtnImport = new ToolStripButton();
			Column0 = new DataGridViewComboBoxColumn();
			Column1 = new DataGridViewComboBoxColumn();
			Column2 = new DataGridViewTextBoxColumn();
			Column3 = new DataGridViewTextBoxColumn();
			Column4 = new DataGridViewTextBoxColumn();
			Column6 = new DataGridViewComboBoxColumn();
			Column7 = new DataGridViewComboBoxColumn();
			Column8 = new DataGridViewTextBoxColumn();
			Column9 = new DataGridViewTextBoxColumn();
			Column10 = new DataGridViewTextBoxColumn();
			Column11 = new DataGridViewComboBoxColumn();
			((ISupportInitialize)DataGridView).BeginInit();
			toolStrip1.SuspendLayout();
			SuspendLayout();
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new Size(61, 4);
			DataGridView.AllowUserToAddRows = false;
			DataGridView.AllowUserToDeleteRows = false;
			DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			DataGridView.Columns.AddRange(new DataGridViewColumn[]
			{
				Column2,
				Column3,
				Column4,
				Column6,
				Column7,
				Column8,
				Column9,
				Column10,
				Column11
			});
			DataGridView.Dock = DockStyle.Fill;
			DataGridView.Location = new Point(0, 40);
			DataGridView.Name = "dataGridView1";
			DataGridView.RowHeadersWidth = 60;
			DataGridView.RowTemplate.Height = 23;
			DataGridView.Size = new Size(705, 300);
			DataGridView.TabIndex = 2;
			DataGridView.DoubleClick += new EventHandler(DataGridView_DoubleClick);
			DataGridView.Leave += new EventHandler(DataGridView_Leave);
			DataGridView.MouseDown += new MouseEventHandler(DataGridView_MouseDown);
			toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				btnAddTag,
				BtnDelTag,
				btnSave,
				BtnFind,
				toolStripSeparator1,
				BtnImport
			});
			toolStrip1.Location = new Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new Size(705, 40);
			toolStrip1.TabIndex = 1;
			toolStrip1.Text = "toolStrip1";
			btnAddTag.Image = (Image)componentResourceManager.GetObject("btnAddTag.Image");
			btnAddTag.ImageTransparentColor = Color.Magenta;
			btnAddTag.Name = "btnAddTag";
			btnAddTag.Size = new Size(60, 37);
			btnAddTag.Text = "新增标签";
			btnAddTag.TextImageRelation = TextImageRelation.ImageAboveText;
			btnAddTag.Click += new EventHandler(btnAddTag_Click);
			BtnDelTag.Image = (Image)componentResourceManager.GetObject("BtnDelTag.Image");
			BtnDelTag.ImageTransparentColor = Color.Magenta;
			BtnDelTag.Name = "BtnDelTag";
			BtnDelTag.Size = new Size(36, 37);
			BtnDelTag.Text = "删除";
			BtnDelTag.TextImageRelation = TextImageRelation.ImageAboveText;
			BtnDelTag.Click += new EventHandler(BtnDelTag_Click);
			btnSave.Image = (Image)componentResourceManager.GetObject("btnSave.Image");
			btnSave.ImageTransparentColor = Color.Magenta;
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(36, 37);
			btnSave.Text = "保存";
			btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
			btnSave.Click += new EventHandler(btnSave_Click);
			BtnFind.Image = (Image)componentResourceManager.GetObject("BtnFind.Image");
			BtnFind.ImageTransparentColor = Color.Magenta;
			BtnFind.Name = "BtnFind";
			BtnFind.Size = new Size(36, 37);
			BtnFind.Text = "查询";
			BtnFind.TextImageRelation = TextImageRelation.ImageAboveText;
			BtnFind.Click += new EventHandler(BtnFind_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 40);
			BtnImport.Image = (Image)componentResourceManager.GetObject("BtnImport.Image");
			BtnImport.ImageTransparentColor = Color.Magenta;
			BtnImport.Name = "BtnImport";
			BtnImport.Size = new Size(60, 37);
			BtnImport.Text = "导入条码";
			BtnImport.TextImageRelation = TextImageRelation.ImageAboveText;
			BtnImport.Click += new EventHandler(BtnImport_Click);
			Column0.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			Column0.FlatStyle = FlatStyle.Flat;
			Column0.HeaderText = "类型";
			Column0.Name = "Column0";
			Column0.Resizable = DataGridViewTriState.True;
			Column0.SortMode = DataGridViewColumnSortMode.Automatic;
			Column1.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			Column1.FlatStyle = FlatStyle.Flat;
			Column1.HeaderText = "类型";
			Column1.Items.AddRange("9600", "SUS", "ZigBee", "蓝牙", "WIFI");
			Column1.Name = "Column1";
			Column1.Resizable = DataGridViewTriState.True;
			Column1.SortMode = DataGridViewColumnSortMode.Automatic;
			Column2.HeaderText = "标签编号";
			Column2.Name = "Column2";
			Column2.Visible = false;
			Column3.HeaderText = "UID";
			Column3.Name = "Column3";
			Column4.HeaderText = "名字";
			Column4.Name = "Column4";
			Column6.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			Column6.FlatStyle = FlatStyle.Flat;
			Column6.HeaderText = "类型";
			Column6.Name = "Column6";
			Column6.Resizable = DataGridViewTriState.True;
			Column6.SortMode = DataGridViewColumnSortMode.Automatic;
			Column7.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			Column7.FlatStyle = FlatStyle.Flat;
			Column7.HeaderText = "类型";
			Column7.Items.AddRange("9600", "SUS", "ZigBee", "蓝牙", "WIFI");
			Column7.Name = "Column7";
			Column7.Resizable = DataGridViewTriState.True;
			Column7.SortMode = DataGridViewColumnSortMode.Automatic;
			Column8.HeaderText = "波特率";
			Column8.Name = "Column8";
			Column8.ReadOnly = true;
			Column9.HeaderText = "Graph";
			Column9.Name = "Column9";
			Column9.Visible = false;
			Column10.HeaderText = "匹配值";
			Column10.Name = "Column10";
			Column10.ReadOnly = true;
			Column10.Width = 150;
			Column11.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			Column11.FlatStyle = FlatStyle.Flat;
			Column11.HeaderText = "启用";
			Column11.Items.AddRange("未开启", "开启");
			Column11.Name = "Column11";
			Column11.SortMode = DataGridViewColumnSortMode.Automatic;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(705, 340);
			Controls.Add(DataGridView);
			Controls.Add(toolStrip1);
			KeyPreview = true;
			Name = "TagList";
			Text = "TagMange";
			Load += new EventHandler(TagList_Load);
			((ISupportInitialize)DataGridView).EndInit();
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
