/*
 * A Windows Forms grid editor for the rows of the dbmachine table, showing a code, a description
 * and a hidden auto id. On load or refresh, LoadData clears the grid and refills it from the
 * table, ordered by cf_machine. Add appends a blank row to the grid only. Save commits edits,
 * empties the table, re-inserts each grid row that has a non-empty code with cf_machine numbered
 * from 0 in grid order, and then reloads. Delete removes one table row by its hidden id after
 * confirmation and reloads. The description column is masked with asterisks both when shown and
 * while being edited.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Resources;
using velveRex.Class;
namespace PLUManager
{   
	public class Machinemanger : PLUManager.FormBase.basegform
	{
        /// <summary>
        /// Database helper used for every read and write in this form.
        /// </summary>
        private DbClass DataDb = new DbClass();
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton B_save;
        private System.Windows.Forms.DataGridView DV_Data;
        private System.Windows.Forms.ToolStripButton B_del;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton B_add;
        private System.Windows.Forms.ToolStrip ts_toolstrip;
        private System.Windows.Forms.ToolStripButton B_refrech;
        private System.Windows.Forms.DataGridViewTextBoxColumn NF_MACHINECODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn NF_MACHINEDESC;
        private System.Windows.Forms.DataGridViewTextBoxColumn NF_AUTOID;

	

		public Machinemanger()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Set after InitializeComponent so it replaces the designer's title; TrMsg is given a
            // Thai and an English text.
            this.Text = PublicDefine.translatelanguage1.TrMsg("พนักงาน", "Staff");
		}

      
      #region LoadData & Save Data
        void LoadData()
      {
          // Clearing first keeps a reload from appending duplicates; rows added with B_add but not
          // saved are lost here.
          DV_Data.Rows.Clear();
          DataTable Sqldt = DataDb.ReadRowsDataTable("SELECT * FROM dbmachine ORDER BY `cf_machine` ASC  ;");
          for (int i = 0; i < Sqldt.Rows.Count; i++)
          {
              DataRow dr = Sqldt.Rows[i];
              DataGridViewRow iRow = new DataGridViewRow();

              iRow.CreateCells(DV_Data);
              // Header shows the 1-based position, e.g. the third table row gets "3".
              iRow.HeaderCell.Value = (i + 1).ToString();
              iRow.Cells[0].Value  = dr["nf_machinecode"].ToString();
              iRow.Cells[1].Value  = dr["nf_machinedesc"].ToString();
              // The hidden column carries nf_autoid so B_del can target this exact table row.
              iRow.Cells[2].Value = dr["nf_autoid"].ToString();
              DV_Data.Rows.Add(iRow);
          }
      }
     //------------------------------------------------------------------

        void WriteRecord()
        {
            int iRow = 0;

            // Commits the cell still being typed in so its value is read below.
            DV_Data.EndEdit();
            // The table is emptied before rewriting, so the grid becomes its whole content; any
            // row skipped below is gone from the table.
            DataDb.DeleteRows("DELETE FROM dbmachine");

            for (int i = 0; i < DV_Data.Rows.Count; i++)
            {
                DataGridViewRow dr = DV_Data.Rows[i];
                string staffcode = dr.Cells[0].Value.ToString();
                // Rows with an empty code are skipped and not counted, so cf_machine stays
                // contiguous: grid codes "A", "", "B" are stored as 0 and 1.
                if (string.IsNullOrEmpty(staffcode) == false)
                {
                    // nf_autoid is not in the column list, so saved rows get whatever value the
                    // table supplies for it.
                    string m_sql = "REPLACE INTO dbmachine(cf_machine, nf_machinecode,nf_machinedesc) ";
                    m_sql += "VALUES(" + iRow.ToString() +",";
                    m_sql += PublicDefine.QuotedStr(staffcode) + ",";
                    m_sql += PublicDefine.QuotedStr(Convert.ToString(dr.Cells[1].Value)) + ") ;";
                    DataDb.PostRow(m_sql);
                    iRow += 1;
                }                
            }
        }
        //------------------------------------------------------------------

        #endregion

        #region Public Events

        private void B_del_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow dr = DV_Data.CurrentRow;
            if (dr != null)
            {
                if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("ยืนยันการลบแถวที่เลือก " ,"Confirm delete the line selected "),
                       PublicDefine.translatelanguage1.GetMsg("คำยืนยัน", "Confirm"),
                       MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
					// Deletes from the table at once, then LoadData rebuilds the grid, discarding
					// unsaved edits in other rows.
					DataDb.DeleteRows("DELETE FROM dbmachine WHERE nf_autoid = "+ PublicDefine.QuotedStr(Convert.ToString(dr.Cells[2].Value)));
					LoadData();
                }
            }
        }
        //------------------------------------------------------------------

        private void B_add_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow iRow = new DataGridViewRow();

            iRow.CreateCells(this.DV_Data);
            // Continues the 1-based header numbering used by LoadData.
            iRow.HeaderCell.Value = (DV_Data.Rows.Count + 1).ToString();
            // An empty code means WriteRecord skips this row until a code is typed.
            iRow.Cells[0].Value = "";
            iRow.Cells[1].Value = "";
            DV_Data.Rows.Add(iRow);
        }

        private void B_save_Click(object sender, System.EventArgs e)
        {
           // Reloading after the write makes the grid show the stored order and the new ids.
           WriteRecord();
           LoadData();
        }

        private void B_refrech_Click(object sender, System.EventArgs e)
        {
            LoadData();
        }

        private void DV_Data_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txt = e.Control as TextBox;
            if (txt != null)
            {
                // Column 1 is the description; the reset branch matters because the grid can reuse
                // one editing textbox for other columns.
                if (DV_Data.CurrentCell.ColumnIndex == 1)
                    txt.PasswordChar = '*';
                else
                    txt.PasswordChar = '\0';
            } 
        }
        //------------------------------------------------------------------

        private void Custmanger_Load(object sender, System.EventArgs e)
        {
            // Wired to Load in InitializeComponent, so the grid is filled when the form first
            // opens.
            LoadData();
        }

        //------------------------------------------------------------------

        private void DV_Data_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if ((e.Value != null) && e.Value.ToString().Length > 0)
                {
                    e.Value = new string('*', e.Value.ToString().Length);
                }
            }
        }
        
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion Events
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.B_save = new System.Windows.Forms.ToolStripButton();
            this.DV_Data = new System.Windows.Forms.DataGridView();
            this.NF_MACHINECODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NF_MACHINEDESC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NF_AUTOID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.B_del = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.B_add = new System.Windows.Forms.ToolStripButton();
            this.ts_toolstrip = new System.Windows.Forms.ToolStrip();
            this.B_refrech = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.DV_Data)).BeginInit();
            this.ts_toolstrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // B_save
            // 
            this.B_save.Image = global::PLUManager.Properties.Resources.Save;
            this.B_save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.B_save.Name = "B_save";
            this.B_save.Size = new System.Drawing.Size(36, 37);
            this.B_save.Text = "บันทึก";
            this.B_save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.B_save.Click += new System.EventHandler(this.B_save_Click);
            // 
            // DV_Data
            // 
            this.DV_Data.AllowUserToAddRows = false;
            this.DV_Data.AllowUserToDeleteRows = false;
            this.DV_Data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DV_Data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NF_MACHINECODE,
            this.NF_MACHINEDESC,
            this.NF_AUTOID});
            this.DV_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DV_Data.Location = new System.Drawing.Point(0, 40);
            this.DV_Data.Name = "DV_Data";
            this.DV_Data.RowHeadersWidth = 60;
            this.DV_Data.RowTemplate.Height = 23;
            this.DV_Data.Size = new System.Drawing.Size(498, 168);
            this.DV_Data.TabIndex = 10;
            this.DV_Data.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DV_Data_CellFormatting);
            this.DV_Data.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DV_Data_EditingControlShowing);
            // 
            // NF_MACHINECODE
            // 
            this.NF_MACHINECODE.DataPropertyName = "NF_MACHINECODE";
            this.NF_MACHINECODE.HeaderText = "รหัสเครื่อง";
            this.NF_MACHINECODE.MaxInputLength = 20;
            this.NF_MACHINECODE.Name = "NF_MACHINECODE";
            this.NF_MACHINECODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NF_MACHINEDESC
            // 
            this.NF_MACHINEDESC.HeaderText = "ชื่อเครื่อง";
            this.NF_MACHINEDESC.Name = "NF_MACHINEDESC";
            // 
            // NF_AUTOID
            // 
            this.NF_AUTOID.HeaderText = "NF_MACHINEDESC";
            this.NF_AUTOID.Name = "NF_AUTOID";
            this.NF_AUTOID.Visible = false;
            // 
            // B_del
            // 
            this.B_del.Image = global::PLUManager.Properties.Resources.Delete;
            this.B_del.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.B_del.Name = "B_del";
            this.B_del.Size = new System.Drawing.Size(36, 37);
            this.B_del.Text = "ลบ";
            this.B_del.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.B_del.Click += new System.EventHandler(this.B_del_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // B_add
            // 
            this.B_add.Image = global::PLUManager.Properties.Resources.New;
            this.B_add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.B_add.Name = "B_add";
            this.B_add.Size = new System.Drawing.Size(36, 37);
            this.B_add.Text = "เพิ่ม";
            this.B_add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.B_add.Click += new System.EventHandler(this.B_add_Click);
            // 
            // ts_toolstrip
            // 
            this.ts_toolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.B_add,
            this.B_del,
            this.B_save,
            this.toolStripSeparator2,
            this.B_refrech});
            this.ts_toolstrip.Location = new System.Drawing.Point(0, 0);
            this.ts_toolstrip.Name = "ts_toolstrip";
            this.ts_toolstrip.Size = new System.Drawing.Size(498, 40);
            this.ts_toolstrip.TabIndex = 9;
            this.ts_toolstrip.Text = "ts_toolstrip";
            // 
            // B_refrech
            // 
            this.B_refrech.Image = global::PLUManager.Properties.Resources.REWIND;
            this.B_refrech.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.B_refrech.Name = "B_refrech";
            this.B_refrech.Size = new System.Drawing.Size(36, 37);
            this.B_refrech.Text = "ดึงใหม่";
            this.B_refrech.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.B_refrech.Click += new System.EventHandler(this.B_refrech_Click);
            // 
            // Machinemanger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(498, 208);
            this.Controls.Add(this.DV_Data);
            this.Controls.Add(this.ts_toolstrip);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Machinemanger";
            this.Text = "ผู้ใช้";
            this.Load += new System.EventHandler(this.Custmanger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DV_Data)).EndInit();
            this.ts_toolstrip.ResumeLayout(false);
            this.ts_toolstrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
