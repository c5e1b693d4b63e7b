namespace PLUManager
{
    partial class tareform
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addtoolStrip = new System.Windows.Forms.ToolStripButton();
            this.delToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cancelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.colTare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTareName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addtoolStrip,
            this.delToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator1,
            this.cancelToolStripButton,
            this.toolStripSeparator2,
            this.sendToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(554, 40);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // addtoolStrip
            // 
            this.addtoolStrip.Image = global::PLUManager.Properties.Resources.Add;
            this.addtoolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addtoolStrip.Name = "addtoolStrip";
            this.addtoolStrip.Size = new System.Drawing.Size(36, 37);
            this.addtoolStrip.Text = "增加";
            this.addtoolStrip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.addtoolStrip.Click += new System.EventHandler(this.ToolStripGrid1AddButton_Click);
            // 
            // delToolStripButton
            // 
            this.delToolStripButton.Image = global::PLUManager.Properties.Resources.Delete;
            this.delToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.delToolStripButton.Name = "delToolStripButton";
            this.delToolStripButton.Size = new System.Drawing.Size(36, 37);
            this.delToolStripButton.Text = "删除";
            this.delToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.delToolStripButton.Click += new System.EventHandler(this.ToolStripGrid1DelButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Image = global::PLUManager.Properties.Resources.Save;
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(36, 37);
            this.saveToolStripButton.Text = "保存";
            this.saveToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveToolStripButton.Click += new System.EventHandler(this.toolStripSaveButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // cancelToolStripButton
            // 
            this.cancelToolStripButton.Image = global::PLUManager.Properties.Resources.Cancel;
            this.cancelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cancelToolStripButton.Name = "cancelToolStripButton";
            this.cancelToolStripButton.Size = new System.Drawing.Size(36, 37);
            this.cancelToolStripButton.Text = "取消";
            this.cancelToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cancelToolStripButton.Click += new System.EventHandler(this.ToolStripCancelToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // sendToolStripButton
            // 
            this.sendToolStripButton.Image = global::PLUManager.Properties.Resources.Send;
            this.sendToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sendToolStripButton.Name = "sendToolStripButton";
            this.sendToolStripButton.Size = new System.Drawing.Size(60, 37);
            this.sendToolStripButton.Text = "发送";
            this.sendToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sendToolStripButton.Click += new System.EventHandler(this.sendToolStripButton_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTare,
            this.colTareName,
            this.colWeight});
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Location = new System.Drawing.Point(0, 40);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersWidth = 60;
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(554, 270);
            this.dgv1.TabIndex = 11;
            this.dgv1.DoubleClick += new System.EventHandler(this.dgv1_DoubleClick);
            // 
            // colTare
            // 
            this.colTare.DataPropertyName = "tare";
            this.colTare.HeaderText = "编号";
            this.colTare.MaxInputLength = 20;
            this.colTare.Name = "colTare";
            this.colTare.ReadOnly = true;
            this.colTare.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTareName
            // 
            this.colTareName.HeaderText = "名称";
            this.colTareName.Name = "colTareName";
            // 
            // colWeight
            // 
            this.colWeight.HeaderText = "重量";
            this.colWeight.Name = "colWeight";
            // 
            // tareform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 310);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "tareform";
            this.Text = "tareform";
            this.Load += new System.EventHandler(this.tareform_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton addtoolStrip;
        private System.Windows.Forms.ToolStripButton delToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton cancelToolStripButton;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTare;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTareName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWeight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton sendToolStripButton;
    }
}
