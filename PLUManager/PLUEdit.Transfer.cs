/*
 * Event handlers of the PLU editing form cover row editing and deletion, filling entry fields from
 * a PLU picked in the PLUT dialog, switching which combo box of each pair is active, queuing
 * device read tasks, and moving PLU records between the grid and a Label.plu file on a removable
 * drive. Import and export share PublicDefine.PluList and the UsbFilePath and CurrentDrive fields.
 * Import fills the list from the file in fixed 512-byte records and hands it to
 * PLUImportFromU.Import. Export writes the list out block by block through PLUImportFromU.ToHex.
 * Both the device read and a successful import end by calling OnRefreshToolClick so the grid shows
 * the changed data.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using velveRex.Class;
using velveRex.Controls;

using PLUManager.FormBase;

namespace PLUManager
{
    public partial class PLUEdit : basegform
    {
        private void OnPrimaryAction(object sender, EventArgs e)
        {
            EditCurrentRow(sender, e);
        }

        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            OnDeleteToolClick(sender, e);
        }

        /// <summary>
        /// The Delete key in the grid goes through the same delete handler as the delete button, so
        /// both paths share its confirmation and behavior.
        /// </summary>
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                OnDeleteToolClick(sender, e);
            }
        }

        /// <summary>
        /// Opens the PLUT picker and, only on OK, copies the picked PLU's code, price, name and
        /// keep days from the static PLUT.SelectedPlu into the entry boxes. It then switches to
        /// batch-set mode and marks an item as selected. Cancelling leaves the boxes and the mode
        /// unchanged.
        /// </summary>
        private void SelectFirstPlu(object sender, EventArgs e)
        {
            PLUT f = new PLUT();
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.LfCodeBox.Text = PLUT.SelectedPlu.LfCode.ToString();
                this.PriceBox.Text = PLUT.SelectedPlu.Price.ToString();
                this.NameBox.Text = PLUT.SelectedPlu.Name.ToString();
                this.startTextBox.Text = PLUT.SelectedPlu.KeepDays.ToString();

                SetEditMode(EditMode.BatchSet);
                ItemSelected = true;
            }
        }

        /// <summary>
        /// Same as SelectFirstPlu except that the name goes to SecondNameBox, so NameBox keeps its
        /// value. Both write LfCodeBox, PriceBox and startTextBox, so the later pick wins for those
        /// boxes.
        /// </summary>
        private void SelectSecondPlu(object sender, EventArgs e)
        {
            PLUT f = new PLUT();
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.LfCodeBox.Text = PLUT.SelectedPlu.LfCode.ToString();
                this.PriceBox.Text = PLUT.SelectedPlu.Price.ToString();
                this.SecondNameBox.Text = PLUT.SelectedPlu.Name.ToString();
                this.startTextBox.Text = PLUT.SelectedPlu.KeepDays.ToString();

                SetEditMode(EditMode.BatchSet);
                ItemSelected = true;
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the radio buttons. Each case enables one combo box of
        /// a pair with a white background and greys and disables the other. It also clears the
        /// disabled one's selection so a stale value is not read from it later.
        /// </summary>
        public void radioBtn_CheckedChange(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being set;
            // only the newly checked one is handled, so each click acts once.
            if (!((RadioButton)sender).Checked) return;

            string s = string.Empty;
            switch (((RadioButton)sender).Name.ToString())
            {
                case "rdbSetToggle":
                    {
                        SecondCombo.BackColor = Color.White;
                        FourthCombo.BackColor = Color.FromName("Control");

                        FourthCombo.Enabled = false;
                        SecondCombo.Enabled = true;
                        FourthCombo.SelectedItem = null;

                        break;
                    }
                case "rdbSetLFCode":
                    {
                        SecondCombo.BackColor = Color.FromName("Control");
                        FourthCombo.BackColor = Color.White;

                        FourthCombo.Enabled = true;
                        SecondCombo.Enabled = false;
                        SecondCombo.SelectedItem = null;
                        break;
                    }
                // Names not matched by a constant are compared with two strings looked up from
                // StringResources; a name matching neither changes nothing.
                default:
                    {
                        string name = ((RadioButton)sender).Name.ToString();
                        if (name == StringResources.StringLookup.GetString(21562))
                        {
                            FirstCombo.BackColor = Color.White;
                            ThirdCombo.BackColor = Color.FromName("Control");

                            ThirdCombo.Enabled = false;
                            FirstCombo.Enabled = true;
                            ThirdCombo.SelectedItem = null;
                        }
                        else if (name == StringResources.StringLookup.GetString(21594))
                        {
                            FirstCombo.BackColor = Color.FromName("Control");
                            ThirdCombo.BackColor = Color.White;

                            ThirdCombo.Enabled = true;
                            FirstCombo.Enabled = false;
                            FirstCombo.SelectedItem = null;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Does nothing when the task manager has no queued items. The view is created once and
        /// kept in PublicDefine.CmmView, so later calls reuse it, and Execute is called before the
        /// modal ShowDialog.
        /// </summary>
        private void ShowCommunicateView(object sender, EventArgs e)
        {
            if (PublicDefine.TaskManager1.Items.Count == 0) return;

            if (PublicDefine.CmmView == null) PublicDefine.CmmView = new CommunicateView();
            PublicDefine.CmmView.Execute();
            PublicDefine.CmmView.ShowDialog();
        }

        private void AddDeviceTask(object sender, EventArgs e)
        {
            CommunicateWindow f = new CommunicateWindow(false, false);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Queues a read task for the devices chosen in the dialog. An empty returned list
                // means nothing was queued, so neither the view nor a refresh follows.
                devices dlist = PublicDefine.TaskManager1.AddTask(f.Items, TaskOption.toRead, DeviceInterfaceOption.diOTPLU);
                if (dlist.Count == 0) return;

                ShowCommunicateView(sender, e);
                OnRefreshToolClick(sender, e);
            }
        }

        /// <summary>
        /// Clears LimitBox with a message when its trimmed text parses as a number above 15. For
        /// example, 15 is kept and 15.5 is cleared. Empty or non-numeric text is left as it is.
        /// </summary>
        private void ValidateLimitInput(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(LimitBox.Text.ToString().Trim()))
            {
                double limit;
                if (double.TryParse(LimitBox.Text.ToString().Trim(), out limit) && limit > 15)
                {
                    MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("m_034", "皮重必须小于15KG"));
                    LimitBox.Clear();
                }
            }
        }

        /// <summary>
        /// Empties both the keep-days box and the barcode box and leaves useBarcode unchanged.
        /// </summary>
        private void ClearEntryFields()
        {
            this.startTextBox.Text = "";
            this.BarcodeBox.Text = "";
        }

        private void OnBarcodeKeyDown(object sender, KeyEventArgs e)
        {
            this.BarcodeBox.Text = "";
            // useBarcode records which of the two boxes was typed in last; typing in one clears
            // the other.
            useBarcode = false;
        }

        private void OnKeepDaysKeyDown(object sender, KeyEventArgs e)
        {
            this.startTextBox.Text = "";
            useBarcode = true;
        }

        /// <summary>
        /// Reads PLU records from a Label.plu file on a removable drive into PublicDefine.PluList,
        /// then imports them with a progress dialog. The list is cleared first, so records from an
        /// earlier import or export never mix in.
        /// </summary>
        private void ImportPluFromUsb(object sender, EventArgs e)
        {
            UsbFilePath = string.Empty;
            bool ScaleLog = false;
            byte[] DrivePLU = new byte[512];
            byte[] ByteArray;
            PLUClass lPLU;
            string[] drives = Environment.GetLogicalDrives();
            PublicDefine.PluList.Clear();
            // Every logical drive is checked. The break leaves only the file loop, so a later
            // removable drive with a match replaces UsbFilePath and the last match wins.
            foreach (string drive in drives)
            {
                CurrentDrive = new DriveInfo(drive);
                if (IOHelper.IsRemovable(CurrentDrive))
                {
                    string[] files = Directory.GetFiles(CurrentDrive.RootDirectory.ToString());
                    foreach (string file in files)
                    {
                        // IndexOf greater than zero matches a file whose full path contains
                        // Label.plu anywhere after its first character.
                        if (file.IndexOf("Label.plu") > 0)
                        {
                            ScaleLog = true;
                            UsbFilePath = file;
                            break;
                        }
                    }
                }
            }
            if (!ScaleLog)
            {
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("m_035", "无法找到USB磁盘中指定的格式！"));
                return;
            }
            // FileShare.None keeps other handles from opening the file while it is read.
            using (FileStream data = new FileStream(UsbFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
            using (BinaryReader data2 = new BinaryReader(data))
            {
                byte[] PluFlag = data2.ReadBytes(Convert.ToInt32(data.Length));
                // Integer division counts only whole 512-byte records. For example, a 1100-byte
                // file gives 2 records and its last 76 bytes are ignored.
                int ARY_NUM = Convert.ToInt32(data.Length / 512);
                for (int i = 0; i < ARY_NUM; i++)
                {
                    lPLU = new PLUClass();
                    try
                    {
                        int DrivePosition = 0;
                        // Each record is copied into DrivePLU and parsed by advancing
                        // DrivePosition field by field. The fields use bytes 0 to 219, and bytes
                        // 220 to 511 are not read.
                        System.Array.Copy(PluFlag, i * 512, DrivePLU, 0, DrivePLU.Length);

                        ByteArray = new byte[3];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        // Bytes 0 to 2 are decoded by ScaleConverter.ByteArr2Bcd and then turned
                        // into an int, so a failed conversion lands in the catch below.
                        lPLU.lfcode = Convert.ToInt32(ScaleConverter.ByteArr2Bcd(ByteArray));

                        ByteArray = new byte[16];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        lPLU.code = ScaleConverter.AscByteArrStr(ByteArray);

                        ByteArray = new byte[20];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        lPLU.barcode = ScaleConverter.AscByteArrStr(ByteArray);

                        // Department and group are single bytes at offsets 39 and 40, after the
                        // 16-byte code at 3 and the 20-byte barcode at 19.
                        lPLU.dept = DrivePLU[DrivePosition];
                        DrivePosition++;

                        lPLU.group = DrivePLU[DrivePosition];
                        DrivePosition++;

                        ByteArray = new byte[60];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        // The two 60-byte name fields sit at offsets 41 and 101.
                        lPLU.name1 = ScaleConverter.AscByteArrStr(ByteArray);

                        ByteArray = new byte[60];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        lPLU.name2 = ScaleConverter.AscByteArrStr(ByteArray);

                        ByteArray = new byte[6];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        // Price and original price are 6-byte fields at offsets 161 and 167.
                        lPLU.price = ScaleConverter.ByteArr2Price(ByteArray);

                        ByteArray = new byte[6];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        lPLU.orgprice = ScaleConverter.ByteArr2Price(ByteArray);

                        lPLU.packagetype = DrivePLU[DrivePosition];
                        DrivePosition++;

                        lPLU.barcode1 = DrivePLU[DrivePosition];
                        DrivePosition++;

                        lPLU.barcode2 = DrivePLU[DrivePosition];
                        DrivePosition++;

                        ByteArray = new byte[2];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        // Three 2-byte values follow at offsets 176, 178 and 180, each decoded by
                        // ByteArr2Int.
                        lPLU.packagedate = ScaleConverter.ByteArr2Int(ByteArray);

                        ByteArray = new byte[2];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        lPLU.vailddate = ScaleConverter.ByteArr2Int(ByteArray);

                        ByteArray = new byte[2];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        lPLU.saledate = ScaleConverter.ByteArr2Int(ByteArray);

                        lPLU.label1 = DrivePLU[DrivePosition];
                        DrivePosition++;

                        lPLU.label2 = DrivePLU[DrivePosition];
                        DrivePosition++;

                        lPLU.unitweight = DrivePLU[DrivePosition];
                        DrivePosition++;
                        // The flag byte at offset 185 is read without advancing, so the
                        // DrivePosition++ after the bit tests is what moves past it.
                        byte c = DrivePLU[DrivePosition];

                        // Each of the eight bits of byte 185 becomes a 0 or 1 field. For example,
                        // c = 0x21 sets overprice and printpackagedate and clears the other six.
                        lPLU.overprice = (c & 0x01) == 0x01 ? 1 : 0;
                        lPLU.ingredients = (c & 0x02) == 0x02 ? 1 : 0;
                        lPLU.othermsg = (c & 0x04) == 0x04 ? 1 : 0;
                        lPLU.discount = (c & 0x08) == 0x08 ? 1 : 0;
                        lPLU.printvailddate = (c & 0x10) == 0x10 ? 1 : 0;
                        lPLU.printpackagedate = (c & 0x20) == 0x20 ? 1 : 0;
                        lPLU.printsaledate = (c & 0x40) == 0x40 ? 1 : 0;
                        lPLU.overdiscountcheck = (c & 0x80) == 0x80 ? 1 : 0;

                        DrivePosition++;
                        c = DrivePLU[DrivePosition];
                        DrivePosition++;
                        // In the second flag byte, at 186, only bits 0 and 2 are read. The two
                        // bytes after it, 187 and 188, are skipped, so tareweight starts at 189.
                        lPLU.tarechk = (c & 0x01) == 0x01 ? 1 : 0;
                        lPLU.ishour = (c & 0x04) == 0x04 ? 1 : 0;
                        DrivePosition += 2;

                        ByteArray = new byte[6];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        lPLU.tareweight = ScaleConverter.ByteArr2Weight(ByteArray);
                        ByteArray = new byte[2];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        // icetbl is a 2-byte value at 195 decoded with the price converter, and
                        // the four tax bytes follow at 197 to 200.
                        lPLU.icetbl = ScaleConverter.ByteArr2Price(ByteArray);

                        lPLU.tax1 = DrivePLU[DrivePosition];
                        DrivePosition++;
                        lPLU.tax2 = DrivePLU[DrivePosition];
                        DrivePosition++;
                        lPLU.tax3 = DrivePLU[DrivePosition];
                        DrivePosition++;
                        lPLU.tax4 = DrivePLU[DrivePosition];
                        DrivePosition++;

                        ByteArray = new byte[6];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        lPLU.limtmaxprice = ScaleConverter.ByteArr2Price(ByteArray);

                        ByteArray = new byte[6];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        lPLU.fixweight = ScaleConverter.ByteArr2Weight(ByteArray);

                        lPLU.tareidx = DrivePLU[DrivePosition];
                        DrivePosition++;

                        ByteArray = new byte[6];
                        System.Array.Copy(DrivePLU, DrivePosition, ByteArray, 0, ByteArray.Length);
                        DrivePosition += ByteArray.Length;
                        // fixprice at 214 to 219 is the last field, after limtmaxprice at 201,
                        // fixweight at 207 and tareidx at 213.
                        lPLU.fixprice = ScaleConverter.ByteArr2Price(ByteArray);

                        PublicDefine.PluList.Add(lPLU);
                    }
                    catch
                    {
                        // A failure in any one record empties the whole list and stops. The import
                        // is therefore all or nothing, and no partial list reaches Import.
                        PublicDefine.PluList.Clear();
                        MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("m_036", "PLU文件格式错误"));
                        return;
                    }
                }
            }
            // Only a non-empty list starts the import, so a file with no complete record or a
            // failing record shows no success message.
            if (PublicDefine.PluList.Count > 0)
            {
                // An existing dialog is reused. It is set to null after closing, so the next
                // import makes a new one.
                if (ProgressDialog == null)
                {
                    ProgressDialog = new Progress();
                }
                ProgressDialog.Caption = PublicDefine.translatelanguage1.GetMsg(StringResources.StringLookup.GetString(8124), StringResources.StringLookup.GetString(8124));
                ProgressDialog.Message = PublicDefine.translatelanguage1.GetMsg("m_038", "Label PLU 零售BLC导入文件");
                ProgressDialog.execute();
                // ImportProgress is attached only for the span of Import, so progress reports
                // reach this dialog while it is open.
                PLUImportFromU.OnPosition += new OnEventPosition(ImportProgress);
                PLUImportFromU.Import();
                // Detached again: OnPosition is shared by the sales and the PLU import.
                PLUImportFromU.OnPosition -= new OnEventPosition(ImportProgress);
                ProgressDialog.Close();
                ProgressDialog = null;
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("m_037", "导入成功"));
                // The grid is reloaded only after a successful import.
                OnRefreshToolClick(sender, e);
            }
        }

        /// <summary>
        /// Writes the grid's PLU data to Label.plu in the root of the first removable drive found,
        /// one 512-byte block per record.
        /// </summary>
        private void ExportPluToUsb(object sender, EventArgs e)
        {
            byte[] DrivePLU = new byte[512];
            UsbFilePath = string.Empty;
            string[] drives = Environment.GetLogicalDrives();
            foreach (string drive in drives)
            {
                CurrentDrive = new DriveInfo(drive);
                if (IOHelper.IsRemovable(CurrentDrive))
                {
                    // Unlike the import, this break stops the drive loop, so the first removable
                    // drive is used even if it holds no Label.plu yet.
                    UsbFilePath = Path.Combine(CurrentDrive.RootDirectory.ToString(), "Label.plu");
                    break;
                }
            }
            if (string.IsNullOrEmpty(UsbFilePath))
            {
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("m_039", "无法找到USB磁盘"));
                return;
            }
            try
            {
                using (FileStream pluData = new FileStream(UsbFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // GetPluList is given the grid's table; a false result shows the no-data
                    // message and returns.
                    if (!PLUImportFromU.GetPluList((DataTable)itemGrid.DataSource))
                    {
                        MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("m_040", "找不到需要写入的PLU数据！"));
                        return;
                    }
                    // The loop writes whatever PublicDefine.PluList holds after that call. An
                    // empty list writes nothing and shows no message.
                    if (PublicDefine.PluList.Count > 0)
                    {
                        foreach (PLUClass lPLU in PublicDefine.PluList)
                        {
                            // ToHex fills the reused DrivePLU buffer. A record for which it
                            // returns false is skipped, so the file can hold fewer blocks than the
                            // list has entries.
                            if (PLUImportFromU.ToHex(lPLU, ref DrivePLU)) pluData.Write(DrivePLU, 0, 512);
                        }
                        MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("m_041", "导出PLU至") + UsbFilePath.ToString());
                    }
                }
            }
            catch
            {
                // Any exception in the block, including a failure to create the file, shows the
                // same no-data message.
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("m_040", "找不到需要写入的PLU数据！"));
            }
        }
    }
}
