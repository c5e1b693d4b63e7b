/*
 * Lets the user choose which upload-enabled device items to submit. Loading lists the captions of
 * items whose IsUpload is set. Pressing OK rebuilds DeviceOp from the checked captions, and the
 * form closes with DialogResult.OK so the caller can read DeviceOp.
 */
using velveRex.Class;
using PLUManager.FormBase;
using System;
using System.Windows.Forms;

namespace PLUManager
{
    public partial class syncdatafrm : basegform
    {
        public syncdatafrm()
        {
            InitializeComponent();
            Text = velveRex.Class.PublicDefine.translatelanguage1.TrMsg("PMS0156", "提交任務設定"); // 提交任務設定;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void syncdatafrm_load(object sender, EventArgs e)
        {
            checkedListBox1.Items.Clear();

            for (int ii = 0; ii < didata.Count; ii++)
            {
                // Items with IsUpload unset are never listed, so they cannot be chosen.
                bool bIsExists = didata[ii].IsUpload;

                if (bIsExists)
                    checkedListBox1.Items.Add(didata[ii].Caption);
            }
        }

        private void btn_yes_click(object sender, EventArgs e)
        {
            string strcaption = string.Empty;
            DeviceOp.Clear();

            for (int ii = 0; ii < checkedListBox1.CheckedItems.Count; ii++)
            {
                strcaption = checkedListBox1.CheckedItems[ii].ToString();

                // Matching is by caption text. If several items share a caption, each of their
                // options is added.
                for (int jj = 0; jj < didata.Count; jj++)
                {
                    if (didata[jj].Caption == strcaption)
                    {
                        DeviceOp.Add(didata[jj].Option);
                    }
                }
            }
        }

        private void chkTaskAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int ii = 0; ii < checkedListBox1.Items.Count; ii++)
            {
                // Checking or unchecking select-all sets every listed item to the same state.
                checkedListBox1.SetItemChecked(ii, chkMenuNameSelectAll.Checked);
            }
        }
    }
}
