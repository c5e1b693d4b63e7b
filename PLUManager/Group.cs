/*
 * A Windows Forms screen for editing group names held in a grid of 99 rows, keyed 0 to 98, saving
 * them to the database and sending them to devices. On load, empty rows are built first and stored
 * names are then placed into them by key, so the row index and the database key always match.
 * Refresh runs only that second step. Save finishes any open edit, then updates or inserts one
 * record per row inside one transaction. Write lets the user choose machines and queues a write
 * task that carries the group table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using velveRex.Class;

namespace PLUManager
{
	/// <summary>
	/// 群組設定按鍵。
	/// </summary>
	public class Group : PLUManager.FormBase.basegform
	{
		/// <summary>
		/// One DbClass instance, shared by reading, saving and sending.
		/// </summary>
		DbClass _DbClass;
		private System.ComponentModel.IContainer components = null;
      private ToolStrip _ToolStrip;
      private ToolStripButton _AddItem;
      private ToolStripButton _SaveItem;
      private ToolStripSeparator _ToolStripSeparator;
      private ToolStripButton _CommunicationdBt;
      private DataGridView _DataGridButton;
      private DataGridViewTextBoxColumn _KeyTitle;

		public Group()
		{
			_DbClass = new DbClass();
			components = null;
			InitializeComponent();
          Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("Group", velveRex.Class.TRBLC.BTNGROUP);
		}

		/// <summary>
		///建立群組列表的各列。
		/// </summary>
	    void CreateGridButton(DataGridView dataGridView)
	    {
	        dataGridView.DataSource = null;
	        // loop <= 98 gives 99 rows, indexes 0 to 98, and the header shows each index because
	        // it is the key used on read and save.
	        for (int loop = 0; loop <= 98; loop++)
	        {
	            DataGridViewRow dataGridViewRow = new DataGridViewRow();
	            dataGridViewRow.CreateCells(dataGridView);
	            dataGridViewRow.HeaderCell.Value = loop.ToString();
	            // Each row starts as an empty string, so a row with no stored record is saved with
	            // "" as its name.
	            dataGridViewRow.Cells[0].Value = "";
	            dataGridView.Rows.Add(dataGridViewRow);
	        }
	    }

		/// <summary>
		///讀取群組資料。
		/// </summary>
		void ReadPLUFile()
		{
            DataTable myDataTable = _DbClass.ReadRowsDataTable(PLUManager.TRPLU.GROUP003);
            for (int Row = 0; Row < myDataTable.Rows.Count; Row++)
            {
                DataRow dataRow = myDataTable.Rows[Row];
                // The key picks the grid row by index, so a record with key 5 fills the name cell
                // of row 5; rows with no record keep what they already show.
                int Key = Convert.ToInt32(dataRow[PLUManager.TRPLU.KEY].ToString());
                string GroupName=dataRow[PLUManager.TRPLU.GROUPNAME].ToString();
                _DataGridButton.Rows[Key].Cells[0].Value = GroupName;
            }	
		}

		/// <summary>
		///儲存群組資料。
		/// </summary>
		void SaveGroupData()
		{
			// EndEdit commits a cell that is still being typed in, so its text is part of the
			// save.
			_DataGridButton.EndEdit();
            _DbClass.DataLayer1.BeginTransaction();
			try
			{
				//資料存檔
				for (int Rows = 0; Rows < _DataGridButton.Rows.Count; Rows++)
				{
					DataGridViewRow dataGridViewRow = _DataGridButton.Rows[Rows];
					string Name = string.Empty;
					// A null cell is saved as an empty name.
					if (dataGridViewRow.Cells[0].Value == null)
						Name = "";
					else
						Name = dataGridViewRow.Cells[0].Value.ToString();
					//更新資料，有該按鍵，執行更新動作，否則新增動作

					int Count = _DbClass.ReadRowsCount(PLUManager.TRPLU.PRESCOUNTKEY + Rows.ToString());
					string SqlStr;
					if (Count > 0)
					{//更新動作
						// The name goes through QuotedStr before it is joined into the SQL text.
						SqlStr = PLUManager.TRPLU.UPDATEGROUP + velveRex.Class.PublicDefine.QuotedStr(Name) + 
							PLUManager.TRPLU.WHEREKEYIS + Rows.ToString();
                        _DbClass.PostRow(SqlStr);
					}
					else
					{//新增動作
						SqlStr = PLUManager.TRPLU.INSERTGROUP;
						SqlStr += Rows.ToString() + ",";
						SqlStr += velveRex.Class.PublicDefine.QuotedStr(Name) +  PLUManager.TRPLU.KH;
                        _DbClass.PostRow(SqlStr);
					}
				}
			}
			catch (Exception ex)
			{
                _DbClass.DataLayer1.RollbackTransaction();
				MessageBox.Show(ex.Message);
			}
			finally
			{
                _DbClass.DataLayer1.CommitTransaction();
			}
		}

		/// <summary>
		///程式載入時，初始化資料指令。
		/// </summary>
		void _DataGridButton_Load(System.Object sender, System.EventArgs e)
		{
			// The rows must exist before ReadPLUFile, which writes into them by index.
			CreateGridButton(_DataGridButton);
			ReadPLUFile();
		}

		/// <summary>
		///儲存鍵指令。
		/// </summary>
		void _SaveItem_Click(System.Object sender, System.EventArgs e)
		{
			SaveGroupData();
		}

		/// <summary>
		///刷新鍵指令。
		/// </summary>
		void _AddItem_Click(System.Object sender, System.EventArgs e)
		{
			// Refresh only reloads stored names over the existing rows and does not build them
			// again.
			ReadPLUFile();
		}

		/// <summary>
		///傳送資料鍵。
		/// </summary>
		void _CommunicationdBt_Click(System.Object sender, System.EventArgs e)
		{
			velveRex.Controls.CommunicateWindow CommunicateWindow = new velveRex.Controls.CommunicateWindow(true, false);
			// Nothing is read or sent unless the dialog returns OK.
			if (CommunicateWindow.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				DataTable myDataTable = new DataTable();
                myDataTable = _DbClass.ReadRowsDataTable(PLUManager.TRPLU.GROUP002);
				DevicesTaskManager devicesTaskManager = velveRex.Class.PublicDefine.TaskManager1;
				MachineItems machineItems = CommunicateWindow.Items;
				// The task asks only for the group interface; GroupPackage then attaches the rows
				// read with GROUP002 to the device that AddTask returns.
				DeviceInterfaceOption[] deviceInterfaceOptions = {DeviceInterfaceOption.diOTGroup};
				devices device= devicesTaskManager.AddTask(machineItems, TaskOption.toWrite, deviceInterfaceOptions);
				DataPackageClass.GroupPackage(device, myDataTable);
				PrintCommunicateView();
			}
		}

		/// <summary>
		///清除原件時，所引用的資源。
		/// </summary>
		protected override void Dispose(bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///設計器支援所需的方法。
		/// </summary>
		void InitializeComponent()
		{
          this._ToolStrip = new System.Windows.Forms.ToolStrip();
          this._AddItem = new System.Windows.Forms.ToolStripButton();
          this._SaveItem = new System.Windows.Forms.ToolStripButton();
          this._ToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
          this._CommunicationdBt = new System.Windows.Forms.ToolStripButton();
          this._DataGridButton = new System.Windows.Forms.DataGridView();
          this._KeyTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this._ToolStrip.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this._DataGridButton)).BeginInit();
          this.SuspendLayout();
          // 
          // _ToolStrip
          // 
          this._ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._AddItem,
            this._SaveItem,
            this._ToolStripSeparator,
            this._CommunicationdBt});
          this._ToolStrip.Location = new System.Drawing.Point(0, 0);
          this._ToolStrip.Name = "_ToolStrip";
          this._ToolStrip.Size = new System.Drawing.Size(496, 40);
          this._ToolStrip.TabIndex = 6;
          this._ToolStrip.Text = "_ToolStrip";
          // 
          // _AddItem
          // 
          this._AddItem.Image = PLUManager.Properties.Resources.refresh2;
          this._AddItem.ImageTransparentColor = System.Drawing.Color.Magenta;
          this._AddItem.Name = "_AddItem";
          this._AddItem.Size = new System.Drawing.Size(36, 37);
          this._AddItem.Text = "刷新";
          this._AddItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
          this._AddItem.Click += new System.EventHandler(this._AddItem_Click);
          // 
          // _SaveItem
          // 
          this._SaveItem.Image = PLUManager.Properties.Resources.Save;
          this._SaveItem.ImageTransparentColor = System.Drawing.Color.Magenta;
          this._SaveItem.Name = "_SaveItem";
          this._SaveItem.Size = new System.Drawing.Size(36, 37);
          this._SaveItem.Text = "儲存";
          this._SaveItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
          this._SaveItem.Click += new System.EventHandler(this._SaveItem_Click);
          // 
          // _ToolStripSeparator
          // 
          this._ToolStripSeparator.Name = "_ToolStripSeparator";
          this._ToolStripSeparator.Size = new System.Drawing.Size(6, 40);
          // 
          // _CommunicationdBt
          // 
          this._CommunicationdBt.Image = PLUManager.Properties.Resources.communication;
          this._CommunicationdBt.ImageTransparentColor = System.Drawing.Color.Magenta;
          this._CommunicationdBt.Name = "_CommunicationdBt";
          this._CommunicationdBt.Size = new System.Drawing.Size(60, 37);
          this._CommunicationdBt.Text = "Write";
          this._CommunicationdBt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
          this._CommunicationdBt.Click += new System.EventHandler(this._CommunicationdBt_Click);
          // 
          // _DataGridButton
          // 
          this._DataGridButton.AllowUserToAddRows = false;
          this._DataGridButton.AllowUserToDeleteRows = false;
          this._DataGridButton.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
          this._DataGridButton.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._KeyTitle});
          this._DataGridButton.Dock = System.Windows.Forms.DockStyle.Fill;
          this._DataGridButton.Location = new System.Drawing.Point(0, 40);
          this._DataGridButton.Name = "_DataGridButton";
          this._DataGridButton.RowHeadersWidth = 60;
          this._DataGridButton.RowTemplate.Height = 23;
          this._DataGridButton.Size = new System.Drawing.Size(496, 286);
          this._DataGridButton.TabIndex = 7;
          // 
          // _KeyTitle
          // 
          this._KeyTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
          this._KeyTitle.DataPropertyName = "key0";
          this._KeyTitle.HeaderText = "群組名稱";
          this._KeyTitle.MaxInputLength = 20;
          this._KeyTitle.Name = "key0";
          this._KeyTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
          // 
          // Group
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(496, 326);
          this.Controls.Add(this._DataGridButton);
          this.Controls.Add(this._ToolStrip);
          this.KeyPreview = true;
          this.Margin = new System.Windows.Forms.Padding(4);
          this.Name = "Group";
          this.Text = "Group";
          this.Load += new System.EventHandler(this._DataGridButton_Load);
          this._ToolStrip.ResumeLayout(false);
          this._ToolStrip.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this._DataGridButton)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

		}
	}
}
