/*
 * A modal dialog that edits one barcode-definition row of a DataGridView. Execute copies the row's
 * cells into the controls, shows the dialog, and on OK writes the choices back into the same row.
 * Cell 0 holds the item text, cells 1 to 3 hold the length, shift and checksum list indexes, cell
 * 4 the value text, and cell 5 the item's Command. Choosing an item rebuilds the length list and
 * shows only the panels that item supports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace PLUManager
{
    public class DefbarCodeedit : PLUManager.FormBase.basegform 
    {
        /// <summary>
        /// Catalogue of barcode items, added to cmbItem in the same order, so an index found here
        /// is also valid in cmbItem.
        /// </summary>
        velveRex.Class.barcodeitems _items;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbItem;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Panel pnlLength;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Panel pnlShift;
        private System.Windows.Forms.Label lblShift;
        private System.Windows.Forms.Panel pnlChecksum;
        private System.Windows.Forms.ComboBox cmbChecksum;
        private System.Windows.Forms.Label lblChecksum;
        private System.Windows.Forms.Panel pnlValue;
        private velveRex.Controls.blcTextBox txtValue;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbLength;
        private System.Windows.Forms.ComboBox cmbShift;
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DefbarCodeedit()
        {
            InitializeComponent();
            _items = new velveRex.Class.barcodeitems();

            cmbItem.Items.Clear();
            for (int i = 0; i < _items.Count; i++)
            {
                cmbItem.Items.Add(_items[i]);
            }
            cmbItem.DisplayMember = StringResources.StringLookup.GetString(36128);
            cmbItem.Tag = StringResources.StringLookup.GetString(36146);
            cmbShift.Tag = StringResources.StringLookup.GetString(36146);
            cmbLength.Tag = StringResources.StringLookup.GetString(36146);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Execute(DataGridViewRow Row)
        {
            int index = 0;
            bool found = false;
            // Linear search for the item whose Command matches cell 5. If nothing matches, index
            // ends at _items.Count and the first item is used instead.
            for (index = 0; index < _items.Count; index++)
            {
                if (_items[index].Command == Convert.ToInt32(Row.Cells[5].Value.ToString()))
                { found = true; break; }
            }
            // Selecting an item fires cmbItem_SelectedIndexChanged, which rebuilds cmbLength and
            // resets every field. That is why the stored values are loaded only after this line;
            // loaded earlier, they would be wiped.
            if (found) cmbItem.SelectedIndex = index;
            else cmbItem.SelectedIndex =0;

            // An empty cell falls back to a resource string before the int conversion. The stored
            // length must be below the chosen item's Maxlen + 1, the number of entries in the
            // rebuilt list.
            cmbLength.SelectedIndex = Convert.ToInt32(string.IsNullOrEmpty(Row.Cells[1].Value.ToString()) ? (StringResources.StringLookup.GetString(8028)) : (Row.Cells[1].Value.ToString()));
            cmbShift.SelectedIndex = Convert.ToInt32(string.IsNullOrEmpty(Row.Cells[2].Value.ToString()) ? (StringResources.StringLookup.GetString(8028)) : (Row.Cells[2].Value.ToString()));
            cmbChecksum.SelectedIndex = Convert.ToInt32(string.IsNullOrEmpty(Row.Cells[3].Value.ToString()) ? (StringResources.StringLookup.GetString(8028)) : (Row.Cells[3].Value.ToString()));
            txtValue.Text = string.IsNullOrEmpty(Row.Cells[4].Value.ToString()) ? (StringResources.StringLookup.GetString(8028)) : (Row.Cells[4].Value.ToString());
            
            // Only btnOK yields OK. Cancel, or closing the window, leaves the row unchanged.
            if (ShowDialog() == DialogResult.OK)
            {
                Row.Cells[0].Value = cmbItem.Text.ToString();
                // Math.Max turns -1 (no selection) into 0, so the index cells never hold a
                // negative value.
                Row.Cells[1].Value = Math.Max(cmbLength.SelectedIndex, 0);
                Row.Cells[2].Value = Math.Max(cmbShift.SelectedIndex, 0);
                Row.Cells[3].Value = Math.Max(cmbChecksum.SelectedIndex, 0);
                Row.Cells[4].Value = txtValue.Text.ToString();
                // The stored Command is the key that Execute matches on the next edit.
                Row.Cells[5].Value = ((velveRex.Class.barcodeitem)cmbItem.SelectedItem).Command;
            }
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and Execute treats any result other
            // than OK as cancel.
            DialogResult = DialogResult.No;
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            velveRex.Class.barcodeitem item = (velveRex.Class.barcodeitem)cmbItem.SelectedItem;
            cmbLength.Items.Clear();
            // The list runs from 0 to Maxlen, so each entry's index equals its length. For
            // example, Maxlen 3 gives the entries 0, 1, 2 and 3. With Maxlen 0 there is only the
            // entry "0", and the length panel is hidden.
            for (int i = 0; i < item.Maxlen + 1; i++) cmbLength.Items.Add(i.ToString());
        
            pnlLength.Visible = item.Maxlen > 0;
            pnlShift.Visible = item.IsShift;
            pnlChecksum.Visible = item.IsChecksum;
            pnlValue.Visible = item.IsValue;
            
            // These resets clear values left over from the previous item.
            cmbLength.SelectedIndex = 0;
            cmbShift.SelectedIndex = 0;
            cmbChecksum.SelectedIndex = 0;
            txtValue.Text = StringResources.StringLookup.GetString(8028);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.cmbItem = new System.Windows.Forms.ComboBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.pnlLength = new System.Windows.Forms.Panel();
            this.cmbLength = new System.Windows.Forms.ComboBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.pnlShift = new System.Windows.Forms.Panel();
            this.cmbShift = new System.Windows.Forms.ComboBox();
            this.lblShift = new System.Windows.Forms.Label();
            this.pnlChecksum = new System.Windows.Forms.Panel();
            this.cmbChecksum = new System.Windows.Forms.ComboBox();
            this.lblChecksum = new System.Windows.Forms.Label();
            this.pnlValue = new System.Windows.Forms.Panel();
            this.txtValue = new velveRex.Controls.blcTextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlLength.SuspendLayout();
            this.pnlShift.SuspendLayout();
            this.pnlChecksum.SuspendLayout();
            this.pnlValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbItem
            // 
            this.cmbItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItem.FormattingEnabled = true;
            this.cmbItem.Location = new System.Drawing.Point(69, 8);
            this.cmbItem.Name = StringResources.StringLookup.GetString(36154);
            this.cmbItem.Size = new System.Drawing.Size(175, 20);
            this.cmbItem.TabIndex = 0;
            this.cmbItem.SelectedIndexChanged += new System.EventHandler(this.cmbItem_SelectedIndexChanged);
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(27, 11);
            this.lblItem.Name = StringResources.StringLookup.GetString(11048);
            this.lblItem.Size = new System.Drawing.Size(35, 12);
            this.lblItem.TabIndex = 1;
            this.lblItem.Text = StringResources.StringLookup.GetString(36188);
            // 
            // pnlLength
            // 
            this.pnlLength.Controls.Add(this.cmbLength);
            this.pnlLength.Controls.Add(this.lblLength);
            this.pnlLength.Location = new System.Drawing.Point(29, 39);
            this.pnlLength.Name = StringResources.StringLookup.GetString(36198);
            this.pnlLength.Size = new System.Drawing.Size(127, 39);
            this.pnlLength.TabIndex = 2;
            this.pnlLength.Visible = false;
            // 
            // cmbLength
            // 
            this.cmbLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLength.FormattingEnabled = true;
            this.cmbLength.Location = new System.Drawing.Point(55, 9);
            this.cmbLength.Name = StringResources.StringLookup.GetString(36218);
            this.cmbLength.Size = new System.Drawing.Size(53, 20);
            this.cmbLength.TabIndex = 3;
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(12, 12);
            this.lblLength.Name = StringResources.StringLookup.GetString(11098);
            this.lblLength.Size = new System.Drawing.Size(35, 12);
            this.lblLength.TabIndex = 0;
            this.lblLength.Text = StringResources.StringLookup.GetString(36240);
            // 
            // pnlShift
            // 
            this.pnlShift.Controls.Add(this.cmbShift);
            this.pnlShift.Controls.Add(this.lblShift);
            this.pnlShift.Location = new System.Drawing.Point(162, 39);
            this.pnlShift.Name = StringResources.StringLookup.GetString(36250);
            this.pnlShift.Size = new System.Drawing.Size(127, 39);
            this.pnlShift.TabIndex = 3;
            this.pnlShift.Visible = false;
            // 
            // cmbShift
            // 
            this.cmbShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShift.FormattingEnabled = true;
            this.cmbShift.Items.AddRange(new object[] {
            StringResources.StringLookup.GetString(8028),
            StringResources.StringLookup.GetString(26822),
            StringResources.StringLookup.GetString(36274),
            StringResources.StringLookup.GetString(36280)});
            this.cmbShift.Location = new System.Drawing.Point(55, 9);
            this.cmbShift.Name = StringResources.StringLookup.GetString(36286);
            this.cmbShift.Size = new System.Drawing.Size(53, 20);
            this.cmbShift.TabIndex = 2;
            // 
            // lblShift
            // 
            this.lblShift.AutoSize = true;
            this.lblShift.Location = new System.Drawing.Point(13, 12);
            this.lblShift.Name = StringResources.StringLookup.GetString(10978);
            this.lblShift.Size = new System.Drawing.Size(35, 12);
            this.lblShift.TabIndex = 0;
            this.lblShift.Text = StringResources.StringLookup.GetString(36312);
            // 
            // pnlChecksum
            // 
            this.pnlChecksum.Controls.Add(this.cmbChecksum);
            this.pnlChecksum.Controls.Add(this.lblChecksum);
            this.pnlChecksum.Location = new System.Drawing.Point(29, 84);
            this.pnlChecksum.Name = StringResources.StringLookup.GetString(36322);
            this.pnlChecksum.Size = new System.Drawing.Size(127, 39);
            this.pnlChecksum.TabIndex = 4;
            this.pnlChecksum.Visible = false;
            // 
            // cmbChecksum
            // 
            this.cmbChecksum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChecksum.FormattingEnabled = true;
            this.cmbChecksum.Items.AddRange(new object[] {
            StringResources.StringLookup.GetString(36340),
            StringResources.StringLookup.GetString(36346)});
            this.cmbChecksum.Location = new System.Drawing.Point(55, 9);
            this.cmbChecksum.Name = StringResources.StringLookup.GetString(36352);
            this.cmbChecksum.Size = new System.Drawing.Size(53, 20);
            this.cmbChecksum.TabIndex = 1;
            // 
            // lblChecksum
            // 
            this.lblChecksum.AutoSize = true;
            this.lblChecksum.Location = new System.Drawing.Point(12, 12);
            this.lblChecksum.Name = StringResources.StringLookup.GetString(11218);
            this.lblChecksum.Size = new System.Drawing.Size(35, 12);
            this.lblChecksum.TabIndex = 0;
            this.lblChecksum.Text = StringResources.StringLookup.GetString(36372);
            // 
            // pnlValue
            // 
            this.pnlValue.Controls.Add(this.txtValue);
            this.pnlValue.Controls.Add(this.lblValue);
            this.pnlValue.Location = new System.Drawing.Point(29, 129);
            this.pnlValue.Name = StringResources.StringLookup.GetString(36382);
            this.pnlValue.Size = new System.Drawing.Size(127, 39);
            this.pnlValue.TabIndex = 5;
            this.pnlValue.Visible = false;
            // 
            // txtValue
            // 
            this.txtValue.DecimalNum = 2;
            this.txtValue.Location = new System.Drawing.Point(55, 8);
            this.txtValue.Max = 0d;
            this.txtValue.Min = 0d;
            this.txtValue.Name = StringResources.StringLookup.GetString(36406);
            this.txtValue.Size = new System.Drawing.Size(50, 21);
            this.txtValue.TabIndex = 1;
            this.txtValue.TextType = velveRex.Controls.QuanotraTextType.Decimal;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(12, 12);
            this.lblValue.Name = StringResources.StringLookup.GetString(22310);
            this.lblValue.Size = new System.Drawing.Size(35, 12);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = StringResources.StringLookup.GetString(36434);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(320, 9);
            this.btnOK.Name = StringResources.StringLookup.GetString(36444);
            this.btnOK.Size = new System.Drawing.Size(81, 31);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = StringResources.StringLookup.GetString(18054);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(320, 47);
            this.btnCancel.Name = StringResources.StringLookup.GetString(36464);
            this.btnCancel.Size = new System.Drawing.Size(81, 31);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = StringResources.StringLookup.GetString(18046);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DefbarCodeedit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(420, 179);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlValue);
            this.Controls.Add(this.pnlChecksum);
            this.Controls.Add(this.pnlShift);
            this.Controls.Add(this.pnlLength);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.cmbItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.StringLookup.GetString(36492);
            this.Text = StringResources.StringLookup.GetString(36524);
            this.pnlLength.ResumeLayout(false);
            this.pnlLength.PerformLayout();
            this.pnlShift.ResumeLayout(false);
            this.pnlShift.PerformLayout();
            this.pnlChecksum.ResumeLayout(false);
            this.pnlChecksum.PerformLayout();
            this.pnlValue.ResumeLayout(false);
            this.pnlValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
