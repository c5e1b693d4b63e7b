/*
 * Main window of a desktop tool that keeps product, department and sales data in a local SQLite
 * database and exchanges data with devices through a shared task manager. The constructor picks
 * the database file and sets the static DbClass connection string before anything else touches the
 * database. Load then runs the login, and only a successful login sets isLoggedIn and shows the
 * first child form. Most menu and toolbar handlers do one of three things: dock a long-lived child
 * form into PanelMain through ShowChildForm, open a modal dialog, or queue device tasks in
 * PublicDefine.TaskManager1 and open the shared communication view to run them. Other handlers
 * import 128-byte sales records from removable drives, empty every data table, or change the
 * language, and the last two end the program.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using velveRex.Class;
using static velveRex.Class.Show;
using velveRex.Controls;
using CommunicateWindow = velveRex.Controls.CommunicateWindow;
using PLUManager.FormBase;

#endregion

namespace PLUManager
{
    /// <summary>
    /// The child forms are fields created together with this window and reused for its whole life.
    /// Showing one again docks the same instance, so whatever it holds stays as it was between
    /// visits. The window list indexes these same instances.
    /// </summary>
    public class Main : Form
    {

        /// <summary>
        /// The order here matters. InitializeComponent must run before the status label and menus
        /// are touched. The connection string must be set before any DbClass is created, including
        /// the one that builds a missing database.
        /// </summary>
        public Main()
        {
            InitializeComponent();
            StatusLabelCurrent.Text = "";
            #region READ CONNECTIONSTRING FROM INIFILE

            // system.ini beside the executable holds the configured database path in section
            // postmanconfig under key dbpath. SelectAccessDb_Click writes the same key, which is
            // how a chosen file survives a restart.
            iniFile = new inifiles(Application.StartupPath + @"\system.ini");
            
            string databasePath = Path.Combine(Application.StartupPath, "SmartCalesPlu.mdb");
            string configuredPath = iniFile.IniReadValue("postmanconfig", "dbpath", "");
            
            // The configured path replaces the default only when that file exists. An empty key,
            // or a path to a file that has since been removed, falls back to SmartCalesPlu.mdb
            // beside the executable.
            if (File.Exists(configuredPath)) databasePath = configuredPath;

            // The SQLite connection string is a static field, so every DbClass made later uses this
            // database. A missing database file is made from schema.sql beside the executable.
            DbClass.connectionString = "Data Source=" + databasePath;
            if (!File.Exists(databasePath))
                new DbClass().PostRow(File.ReadAllText(Path.Combine(Application.StartupPath, "schema.sql")));
            #endregion
            // The two window-list menus and openedForms are filled together by RegisterForm, and
            // each item's Tag is an index into openedForms. The three are cleared together so the
            // indices and the items start out in step.
            WindowListButton.DropDownItems.Clear();
            ToolStripWindowList.DropDownItems.Clear();
            openedForms.Clear();
            WindowListButton.Text = PublicDefine.translatelanguage1.TrMsg("WINDOWID", "WINDOWID");
        }

        /// <summary>
        /// Runs whatever is queued in TaskManager1 in one shared CommunicateView. The view is
        /// created on first use and kept in PublicDefine.CmmView for every later call. Dialogs and
        /// child forms raise OnCommunicateView into this method, and the device handlers below call
        /// it directly after queuing tasks.
        /// </summary>
        private void ShowCommunicateView(object sender, EventArgs e)
        {
            // An empty queue returns at once without creating or showing the view. This is why
            // handlers can call it whenever AddTask returned at least one task, and why an
            // unsolicited event does nothing.
            if (PublicDefine.TaskManager1.Items.Count == 0)
            {
                return;
            }

            if (PublicDefine.CmmView == null) PublicDefine.CmmView = new CommunicateView();

            // Execute is called on every invocation, before the modal ShowDialog. The method then
            // blocks until the user closes the view.
            PublicDefine.CmmView.Execute();

            PublicDefine.CmmView.ShowDialog();
        }

        /// <summary>
        /// Raised through the OnShowDan event of a docked basegform. Each raise flips the
        /// visibility of ToolStripTools2, which Main_Load hides at start.
        /// </summary>
        private void TogglePacketMenu(object sender, EventArgs e)
        {
            ToolStripTools2.Visible = !ToolStripTools2.Visible;
        }
        /// <summary>
        /// Raised through OnShowFont of a docked basegform. It flips ToolStripTools4 the same way,
        /// and that item also starts hidden.
        /// </summary>
        private void ToggleDebugMenu(object sender, EventArgs e)
        {
            ToolStripTools4.Visible = !ToolStripTools4.Visible;
        }

        /// <summary>
        /// Handles clicks on window-list items created by RegisterForm. The Tag holds the form's
        /// index in openedForms as text. No code here removes entries from openedForms, so an index
        /// stays valid for the life of the window.
        /// </summary>
        void WindowListItem_Click(object sender, EventArgs e)
        {
            var item = (ToolStripItem)sender;
            if (item.Tag != null)
            {
                int index;
                // Example: the third distinct form shown was registered with Tag "2", so this
                // yields openedForms[2] and docks that form again.
                index = Convert.ToInt32(item.Tag.ToString());
                Form form;
                form = openedForms[index];
                // ShowChildForm returns early when this form is already docked. Picking the
                // current window from the list therefore changes nothing.
                if (form != null) ShowChildForm(form, false);
            }
        }
        /// <summary>
        /// Records a form in openedForms and adds an item for it to both window lists, the menu-bar
        /// one and the status-bar drop-down. The search compares references, so each form instance
        /// is registered at most once. A repeat call adds nothing, apart from the refresh of the
        /// PLU edit form below.
        /// </summary>
        private void RegisterForm(Form Form)
        {
            bool comout = false;
            int currt = 0;
            for (int i = 0; i < openedForms.Count; i++)
            {
                if (openedForms[i] == Form)
                {
                    // Only the PLU edit form reacts to being shown again: re-registering it calls
                    // RefreshCom. Other forms are re-docked exactly as they were left.
                    if (Form == pluEditForm) ((PLUEdit)Form).RefreshCom();
                    
                    comout = true;
                    break;
                }
            }

            if (comout) return;
            // currt is read before Add, so it equals the index the form receives. With two forms
            // already registered it is 2.
            currt = openedForms.Count;
            openedForms.Add(Form);
            ToolStripItem ToolStripWindow1;
            // The item caption is the form's Text at the moment of registration. A later change to
            // the form's Text is not carried over to either window list.
            ToolStripWindow1 = ToolStripWindowList.DropDownItems.Add(Form.Text.ToString());
            ToolStripWindow1.Tag = currt.ToString();
            // Both items share WindowListItem_Click and the same index Tag, so either menu brings
            // back the same form.
            ToolStripWindow1.Click += WindowListItem_Click;
            ToolStripItem ToolStripWindow2;
            ToolStripWindow2 = WindowListButton.DropDownItems.Add(Form.Text.ToString());
            ToolStripWindow2.Tag = currt.ToString();
            ToolStripWindow2.Click += WindowListItem_Click;
        }
        /// <summary>
        /// Replaces the form docked in PanelMain with the given one. It wires the main window's
        /// handlers to a basegform, registers the form in the window list, updates the status
        /// label, and shows the form as a borderless child filling the panel.
        /// </summary>
        private void ShowChildForm(Form Form, bool isHide = false)
        {
            if (PanelMain.Controls.Count > 0)
            {
                // Returning when the form already fills the panel keeps a repeated menu click from
                // re-docking it or touching its state.
                if (PanelMain.Controls[0] == Form) return;
            }
            // Only basegform children raise the three events handled here. Other forms are docked
            // without any event wiring.
            if (Form is basegform)
            {
                var baseForm = (basegform)Form;
                // Each handler is removed before it is added again, which leaves exactly one
                // subscription however often the form is shown. Removing a handler that was never
                // added does nothing. Without the removals every visit would add another
                // subscription, and one event would run the handler several times.
                baseForm.OnCommunicateView -= new EventHandler(ShowCommunicateView);
                baseForm.OnShowFont -= new EventHandler(ToggleDebugMenu);
                baseForm.OnShowDan -= new EventHandler(TogglePacketMenu);
                baseForm.OnCommunicateView += new EventHandler(ShowCommunicateView);
                baseForm.OnShowFont += new EventHandler(ToggleDebugMenu);
                baseForm.OnShowDan += new EventHandler(TogglePacketMenu);
            }
            // Registration happens before docking, so the first show of a form also creates its
            // window-list entries.
            RegisterForm(Form);
            // The status label always names the form currently docked.
            StatusLabelCurrent.Text = Form.Text.ToString();
            // Clearing the panel detaches the previous form without disposing it, so its field can
            // be docked again later with its state intact.
            PanelMain.Controls.Clear();

            // A form must stop being top-level before it can be added to another control's
            // Controls collection. WinForms throws otherwise. The missing border and
            // DockStyle.Fill make it look like part of the main window.
            Form.TopLevel = false;
            Form.FormBorderStyle = FormBorderStyle.None;
            Form.Dock = DockStyle.Fill;
            PanelMain.Controls.Add(Form);
            Form.Show();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            // Close goes through Main_FormClosing, so after a login the user is asked to confirm.
            Close();
        }
        /// <summary>
        /// These click handlers each dock one fixed form field through ShowChildForm. Menu items
        /// and toolbar buttons may share one of them, as the designer wiring shows.
        /// </summary>
        private void Plu_Click(object sender, EventArgs e)
        {
            ShowChildForm(pluEditForm, false);
        }

        private void Department_Click(object sender, EventArgs e)
        {
            ShowChildForm(departmentForm, false);
        }

        private void UnitSetting_Click(object sender, EventArgs e)
        {
            ShowChildForm(unitSettingForm, false);
        }

        private void HotKey_Click(object sender, EventArgs e)
        {
            ShowChildForm(hotKeyForm, false);
        }

        private void CustomBarCode_Click(object sender, EventArgs e)
        {
            ShowChildForm(customBarCodeForm, false);

        }

        private void MachineType_Click(object sender, EventArgs e)
        {
            ShowChildForm(machineTypeForm, false);
        }

        /// <summary>
        /// Opens Help.pdf from the program folder with Process.Start. When the file is missing, the
        /// click does nothing and shows no message.
        /// </summary>
        private void HelpPdf_Click(object sender, EventArgs e)
        {
            string helpFile= string.Empty;

            helpFile= Application.StartupPath + "\\Help.pdf";
            if (File.Exists(helpFile))
            {
                System.Diagnostics.Process.Start(helpFile);
            }
        }

        private void MachineEdit_Click(object sender, EventArgs e)
        {
            // Language id 0 docks machineEditForm and any other id docks eMachineEditForm. They
            // are separate instances, so each gets its own window-list entry.
            if (PublicDefine.CurrentlyLanguageId == 0)
                ShowChildForm(machineEditForm, false);
            else
                ShowChildForm(eMachineEditForm, false);
        }

        private void PasswordChange_Click(object sender, EventArgs e)
        {
            // The password form is a field that is reused. A form shown with ShowDialog is hidden
            // rather than disposed when it closes, so it can be shown again on the next click.
            passwordChangeForm.ShowDialog();
        }

        /// <summary>
        /// Login runs inside Load. If it is cancelled, Close is posted to run once the window is
        /// shown (a form closed inside Load is disposed before Application.Run shows it), while
        /// isLoggedIn is still false, so the closing handler skips the quit prompt.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            PublicDefine.translatelanguage1.Execute("Main", this);

            // Reset before the dialog, so a cancelled login leaves isLoggedIn false and the posted
            // Close passes the closing handler without a prompt.
            isLoggedIn = false;
            Login loginForm = new Login();
            if (loginForm.ShowDialog() == DialogResult.OK)
            {
                isLoggedIn = true;
                // After a successful login the PLU edit form is the first child docked, and so it
                // becomes entry 0 in the window list.
                ShowChildForm(pluEditForm, false);
                loginForm.Close();
            }
            else
            {
                BeginInvoke(new MethodInvoker(Close));
            }

            // These lines run whether or not the login succeeded. The toolbar and status bar start
            // visible, so their View items start checked. DataMenu_Click flips Checked and Visible
            // together, which keeps them matched only if they start matched.
            ToolStripSelView2.Checked = true;
            ToolStripSelView3.Checked = true;
            // Both items start hidden. A docked basegform can show them again through its
            // OnShowDan and OnShowFont events.
            ToolStripTools2.Visible = false;

            ToolStripTools4.Visible = false;
            // When the language id is 1, ToolStripWindow14 is hidden, and with it the menu route
            // to the saleHourForm case in DataMenu_Click.
            if (PublicDefine.CurrentlyLanguageId == 1)
            {
                ToolStripWindow14.Visible = false;
            }
        }

        private void MachineManager_Click(object sender, EventArgs e)
        {
            ShowChildForm(machineManagerForm, false);
        }


        /// <summary>
        /// Asks for a target file and hands a new DbClass on the current connection, together with
        /// that path, to SQLiteDBHelper.SyncDb. A translated message is shown afterwards.
        /// </summary>
        private void ExportSqlite_Click(object sender, EventArgs e)
        {
            string dbFile = "";
            var saveDialog = new SaveFileDialog();
            saveDialog.Filter = "(*.mdb)|*.mdb";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                dbFile = saveDialog.FileName.ToString();
                var fileInfo = new FileInfo(dbFile);
                // A name typed without an extension gets ".db" appended to its full path, so
                // "backup" becomes "backup.db" in the chosen folder. A name that has an extension
                // is used as it stands.
                if (fileInfo.Extension.ToString() == "")
                {
                    dbFile = $"{fileInfo.FullName}.db";
                }
                SQLiteDBHelper.SyncDb(new DbClass(), dbFile);
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("SQLITEDB", "SQLITEDB"));
            }
        }

        /// <summary>
        /// Points the static connection string at the chosen file at once, so every DbClass created
        /// afterwards uses that file. Data already loaded into open forms is not reloaded here.
        /// </summary>
        private void SelectAccessDb_Click(object sender, EventArgs e)
        {
            var openDialog = new OpenFileDialog();
            openDialog.Filter = "(*.mdb)|*.mdb";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                DbClass.connectionString = "Data Source=" + openDialog.FileName.ToString();
                // The same path is saved to system.ini. The constructor uses it on the next start,
                // but only if the file still exists then.
                iniFile.IniWriteValue("postmanconfig", "dbpath", openDialog.FileName.ToString());
            }
        }

        /// <summary>
        /// Runs on every close of the main window. A false isLoggedIn, after a cancelled login or a
        /// language change, skips both the prompt and the cleanup below.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isLoggedIn == false) return;
            if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("QUITPROGCONFIMED", "QUITPROGCONFIMED"),
                PublicDefine.translatelanguage1.GetMsg("PROMPTINFO", "PROMPTINFO"), MessageBoxButtons.YesNo) !=
                System.Windows.Forms.DialogResult.Yes)
            {
                // Any answer other than Yes cancels the close, and the window stays open with
                // nothing closed or stopped.
                e.Cancel = true;
                return;
            }

            // Only after Yes are the five report forms closed and TaskManager1 stopped, ahead of
            // the main window itself.
            saleDayListForm.Close();
            pluDeptForm.Close();
            saleDayForm.Close();
            sumPluForm.Close();
            saleHourForm.Close();
            PublicDefine.TaskManager1.Stop();
        }

        /// <summary>
        /// SystemOption.Execute receives the current language id and returns an id. A result of -1,
        /// or the same id, changes nothing.
        /// </summary>
        private void SystemOption_Click(object sender, EventArgs e)
        {
            int languageId = new SystemOption().Execute(PublicDefine.CurrentlyLanguageId);
            if (languageId != -1 && languageId != PublicDefine.CurrentlyLanguageId)
            {
                PublicDefine.CurrentlyLanguageId = languageId;
                // isLoggedIn is cleared so the Close below passes Main_FormClosing without a
                // prompt. That handler also skips its own cleanup in this case, so the report
                // forms are closed here instead.
                isLoggedIn = false;
                MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("LANGUAGEREBOOT", "LANGUAGEREBOOT"));
                pluDeptForm.Close();
                saleDayListForm.Close();
                sumPluForm.Close();
                saleDayForm.Close();
                saleHourForm.Close();
                // Closing the main window ends the program, and the message above asks the user to
                // start it again.
                Close();
            }
        }
        private void ConvertSetting_Click(object sender, EventArgs e)
        {
            ShowChildForm(convertSettingForm, false);
        }

        /// <summary>
        /// Lets the user pick devices, queues a diOTProgram update task for them and, after a .pg7
        /// file is chosen, passes the tasks and the file to DataPackageClass.ProgressPg.
        /// ShowCommunicateView then runs the queue.
        /// </summary>
        private void UploadRecipePackage_Click(object sender, EventArgs e)
        {
            var CmmWind = new CommunicateWindow(true, false);
            if (CmmWind.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var tasklist = PublicDefine.TaskManager1.AddTask(CmmWind.Items, TaskOption.toUpdate,
                                                                 DeviceInterfaceOption.diOTProgram);
                // When AddTask returns no tasks, the file dialog is never shown and nothing more
                // happens.
                if (tasklist.Count == 0) return;

                var openDialog = new OpenFileDialog();
                openDialog.Filter = "(*.pg7)|*.pg7";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    DataPackageClass.ProgressPg(tasklist, openDialog.FileName);
                    ShowCommunicateView(sender, e);
                }
            }
        }

        /// <summary>
        /// Queues diOTUpReport read tasks for the selected devices. No file is needed, so the
        /// communication view opens right after a non-empty AddTask.
        /// </summary>
        private void DownloadSaleRecord_Click(object sender, EventArgs e)
        {
            var CmmWind = new CommunicateWindow(true, false);
            if (CmmWind.ShowDialog() == DialogResult.OK)
            {
                var tasklist = PublicDefine.TaskManager1.AddTask(CmmWind.Items, TaskOption.toRead,
                                                                 DeviceInterfaceOption.diOTUpReport);
                if (tasklist.Count == 0) return;

                ShowCommunicateView(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as DownloadSaleRecord_Click, but the read tasks are queued with
        /// diOTReceipt.
        /// </summary>
        private void DownloadReceipt_Click(object sender, EventArgs e)
        {
            var CmmWind = new CommunicateWindow(true, false);
            if (CmmWind.ShowDialog() == DialogResult.OK)
            {
                var tasklist = PublicDefine.TaskManager1.AddTask(CmmWind.Items, TaskOption.toRead,
                                                                 DeviceInterfaceOption.diOTReceipt);
                if (tasklist.Count == 0) return;

                ShowCommunicateView(sender, e);
            }
        }

        /// <summary>
        /// Loads the newest EQ row, ordered by re_time, into the dialog. An empty table leaves the
        /// dialog's EqMessage as it was. On OK every EQ row is deleted and a single row with the
        /// edited text is inserted, so the table then holds exactly one message.
        /// </summary>
        private void EqMessage_Click(object sender, EventArgs e)
        {
            var db = new DbClass();
            DataTable table = db.ReadRowsDataTable("select * from EQ order by re_time desc");
            var eqForm = new EQForm();
            // The dialog can run queued device tasks through OnCommunicateView, which shares the
            // view used by the main window.
            eqForm.OnCommunicateView += new EventHandler(ShowCommunicateView);

            if (table.Rows.Count > 0)
            {
                eqForm.EqMessage = table.Rows[0]["eqmessage"].ToString();
            }

            if (eqForm.ShowDialog() == DialogResult.OK)
            {
                db.DeleteRows("delete from eq");
                // The text goes into the insert statement through PublicDefine.QuotedStr. The
                // delete runs first and separately, so a failed insert leaves the table empty.
                db.PostRow("insert into eq (eqmessage) values (" +
                                    PublicDefine.QuotedStr(eqForm.EqMessage.ToString()) + ")");
            }
        }

        /// <summary>
        /// Same flow as EqMessage_Click on the ad table. The message is also read from and written
        /// to a column named eqmessage.
        /// </summary>
        private void AdMessage_Click(object sender, EventArgs e)
        {
            var db = new DbClass();
            DataTable table = db.ReadRowsDataTable("select * from ad order by re_time desc");
            var adForm = new AdForm();
            adForm.OnCommunicateView += new EventHandler(ShowCommunicateView);
            if (table.Rows.Count > 0)
            {
                adForm.AdMessage = table.Rows[0]["eqmessage"].ToString();
            }

            if (adForm.ShowDialog() == DialogResult.OK)
            {
                db.DeleteRows("delete from ad");
                db.PostRow("insert into ad (eqmessage) values (" +
                                    PublicDefine.QuotedStr(adForm.AdMessage.ToString()) + ")");
            }
        }


        private void Tare_Click(object sender, EventArgs e)
        {
            ShowChildForm(tareForm, false);
        }

        /// <summary>
        /// Queues diOTPLU read tasks for the selected devices, then opens the communication view if
        /// any task was queued.
        /// </summary>
        private void TransferToDb_Click(object sender, EventArgs e)
        {
            var CmmWind = new CommunicateWindow(true, false);
            if (CmmWind.ShowDialog() == DialogResult.OK)
            {
                var tasklist = PublicDefine.TaskManager1.AddTask(CmmWind.Items, TaskOption.toRead,
                                                                 DeviceInterfaceOption.diOTPLU);
                if (tasklist.Count == 0) return;

                ShowCommunicateView(sender, e);
            }
        }

        private void About_Click(object sender, EventArgs e)
        {
            var aboutForm = new AboutForm();
            aboutForm.ShowDialog();
            aboutForm = null;
        }

        /// <summary>
        /// A new Receipt dialog is created for each click. Its OnCommunicateView is wired so it can
        /// run device tasks.
        /// </summary>
        private void Receipt_Click(object sender, EventArgs e)
        {
            Receipt receiptForm = new Receipt();
            receiptForm.OnCommunicateView += new EventHandler(ShowCommunicateView);
            receiptForm.ShowDialog();
        }

        private void Group_Click(object sender, EventArgs e)
        {
            ShowChildForm(groupForm, false);
        }

        private void HelpTopics_Click(object sender, EventArgs e)
        {
            string helpFile = string.Empty;
            // Language id 0 opens help.chm and any other id opens helpen.chm, both taken from the
            // program folder.
            if (PublicDefine.CurrentlyLanguageId == 0)
            {
                helpFile = Application.StartupPath + @"\help.chm";
            }
            else
            {
                helpFile = Application.StartupPath + @"\helpen.chm";
            }

            Help.ShowHelp(this, helpFile);
        }

        /// <summary>
        /// One handler serves several menu items and dispatches on the clicked item's Name.
        /// Renaming an item in the designer therefore disconnects its case. Names without a case,
        /// such as ToolStripWindow2 to ToolStripWindow10, do nothing.
        /// </summary>
        private void DataMenu_Click(object sender, EventArgs e)
        {
            var clickedItem = (ToolStripItem)sender;
            switch (clickedItem.Name)
            {
                case "ToolStripWindow14":
                    ShowChildForm(saleHourForm, false);
                    break;
                case "ToolStripWindow11":
                    ShowChildForm(sumPluForm, false);
                    break;
                case "ToolStripWindow13":
                    ShowChildForm(saleDayForm, false);
                    break;
                case "ToolStripWindow12":
                    ShowChildForm(pluDeptForm, false);
                    break;
                case "ToolStripWindow15":
                    ShowChildForm(saleDayListForm, false);
                    break;
                case "ToolStripSelView1":
                    // View items toggle their own Checked state and apply it: this one passes the
                    // new state to ShowEvent.OnShow, and the next two show or hide the toolbar and
                    // the status bar.
                    var menuItem = (ToolStripMenuItem)sender;
                    menuItem.Checked = !menuItem.Checked;
                    ShowEvent.OnShow(menuItem.Checked);
                    break;
                case "ToolStripSelView2":
                    var toolbarItem = (ToolStripMenuItem)sender;
                    toolbarItem.Checked = !toolbarItem.Checked;
                    ToolStrip1.Visible = toolbarItem.Checked;
                    break;
                case "ToolStripSelView3":
                    var statusItem = (ToolStripMenuItem)sender;
                    statusItem.Checked = !statusItem.Checked;
                    StatusStrip1.Visible = statusItem.Checked;
                    break;
                case "ToolStripWindow16":
                    string deleteSql;
                    deleteSql = string.Empty;
                    var syncForm = new syncdatafrm();
                    // The sync dialog reports the chosen operations in DeviceOp. Each diOTUpReport
                    // entry appends a Scale delete, and no other option adds SQL. A selection
                    // without diOTUpReport therefore deletes nothing and shows no warning.
                    if (syncForm.ShowDialog() == DialogResult.OK)
                    {
                        if (syncForm.DeviceOp.ToArray().Count() > 0)
                        {
                            for (int index = 0; index < syncForm.DeviceOp.ToArray().Count(); index++)
                            {
                                if (syncForm.DeviceOp[index] == DeviceInterfaceOption.diOTUpReport)
                                    deleteSql += " Delete From Scale";
                            }

                            if (!String.IsNullOrEmpty(deleteSql))
                            {
                                // The Scale rows are deleted only after the translated warning is
                                // answered Yes.
                                if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("WARMMSG", "WARMMSG"),
                                    PublicDefine.translatelanguage1.GetMsg("PROMPTINFO", "PROMPTINFO"),
                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    var db = new DbClass();
                                    try
                                    {
                                        // DeleteRows gives 1 when the statement ran (even on an
                                        // empty table) and -1 when it failed, with no message then.
                                        if (db.DeleteRows(deleteSql) > 0)
                                            MessageBox.Show("SQLITEDB");
                                    }
                                    catch
                                    {
                                        // An exception from DeleteRows is caught and reported with
                                        // this message, and the program keeps running.
                                        MessageBox.Show("DELETEERROR");
                                    }
                                }
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Queues diOTFont update tasks for the selected devices, then asks for a .ft7 file. The
        /// file is padded on disk with zero bytes up to a multiple of 256 before
        /// DataPackageClass.ProgressFont gets it. The padding is written into the user's file and
        /// stays there.
        /// </summary>
        private void UploadFontPackage_Click(object sender, EventArgs e)
        {
            var CmmWind = new CommunicateWindow(true, false);
            if (CmmWind.ShowDialog() == DialogResult.OK)
            {
                var tasklist = PublicDefine.TaskManager1.AddTask(CmmWind.Items, TaskOption.toUpdate,
                                                                 DeviceInterfaceOption.diOTFont);
                if (tasklist.Count == 0) return;

                var openDialog = new OpenFileDialog();
                openDialog.Filter = "(*.ft7)|*.ft7";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    int fileLength;
                    int padding;
                    using (FileStream readStream =
                        new FileStream(openDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        using (StreamReader reader = new StreamReader(readStream, Encoding.ASCII))
                        {
                            string content = "";
                            content = reader.ReadToEnd();
                            // The file is read as ASCII, which yields one character per byte, so
                            // the string length equals the file length in bytes.
                            fileLength = content.Length;
                            // Example: 1000 bytes gives 1000 % 256 = 232, so padding is 24 and the
                            // file grows to 1024. A 768-byte file or an empty file gives 256.
                            padding = 256 - (fileLength%256);
                        }
                    }

                    // A padding of 256 means the length is already a multiple of 256, so the file
                    // is left untouched.
                    if (!(padding == 256))
                    {
                        // Append mode writes after the last byte, and FileShare.None keeps other
                        // programs out while the zeros are written.
                        using (FileStream appendStream = new FileStream(openDialog.FileName, FileMode.Append, FileAccess.Write, FileShare.None))
                        {
                            byte[] zeros = new byte[padding];

                            Array.Clear(zeros, 0, padding);

                            appendStream.Write(zeros, 0, padding);
                        }
                    }


                    DataPackageClass.ProgressFont(tasklist, openDialog.FileName);
                    ShowCommunicateView(sender, e);
                }
            }
        }

        /// <summary>
        /// After a translated Yes/No confirmation, empties every listed table in one DeleteRows
        /// call. On success it closes the report forms, shows a message, starts RestartWs.exe from
        /// the program folder, and ends the process.
        /// </summary>
        private void ClearData_Click(object sender, EventArgs e)
        {
            /*清空数据操作*/
            if (MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("UIU4lMSGvrLt3g6OHb", "UIU4lMSGvrLt3g6OHb"),
                PublicDefine.translatelanguage1.GetMsg("PROMPTINFO", "PROMPTINFO"), MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                // The statements are joined into one string and run by a single DeleteRows call.
                // Each ends with ';' so the statements do not run together.
                string deleteSql = string.Empty;
                deleteSql += "Delete From Department; ";
                deleteSql += " Delete From Report; ";
                deleteSql += " Delete From Plu; ";
                deleteSql += " Delete From EQ; ";
                deleteSql += " Delete From AD; ";
                deleteSql += " Delete From Center; ";
                deleteSql += " Delete From Bonvalue; ";
                deleteSql += " Delete From STrLe; ";
                deleteSql += " Delete From Message; ";
                deleteSql += " Delete From Scale;";
                deleteSql += " Delete From SystemParameter; ";
                deleteSql += " Delete From SysItem; ";
                deleteSql += " Delete From LogInfo; ";
                deleteSql += " Delete From RceLine; ";
                deleteSql += " Delete From Receipt; ";
                deleteSql += " Delete From PluDeptList; ";
                deleteSql += " Delete From PluDeptList2; ";
                deleteSql += " Delete From PluDeptList3; ";
                deleteSql += " Delete From PluSale; ";
                deleteSql += " Delete From MachineType; ";
                deleteSql += " Delete From Machine; ";
                deleteSql += " Delete From DeviceSet; ";
                deleteSql += " Delete From HotKey; ";
                deleteSql += " Delete From PosInfo; ";
                deleteSql += " Delete From PosSf; ";
                deleteSql += " Delete From LfInfo; ";
                deleteSql += " Delete From LfInfo2; ";
                deleteSql += " Delete From LfInfo3; ";
                // The last statement needs no trailing semicolon because nothing follows it.
                deleteSql += " Delete From BarCodeSet ";
                var db = new DbClass();

                try
                {
                    // DeleteRows gives 1 when the statements ran, even on empty tables, and -1
                    // when one failed, which leaves the program running.
                    if (db.DeleteRows(deleteSql) > 0)
                    {
                        // The report forms are closed before the restart so they do not outlive
                        // the deleted data.
                        saleHourForm.Close();
                        sumPluForm.Close();
                        pluDeptForm.Close();
                        saleDayListForm.Close();
                        saleDayForm.Close();
                        MessageBox.Show(
                            PublicDefine.translatelanguage1.GetMsg("VgeuVqJ84fJSU20AAzbh3GwQ", "VgeuVqJ84fJSU20AAzbh3GwQ"));

                        var restartProcess = new Process();
                        restartProcess.StartInfo.FileName = Path.Combine(Application.StartupPath, "RestartWs.exe");
                        restartProcess.Start();
                        // Environment.Exit ends the process directly rather than through Close, so
                        // Main_FormClosing's prompt and cleanup do not run. TaskManager1 is not
                        // stopped on this path.
                        Environment.Exit(Environment.ExitCode);
                    }
                }
                catch
                {
                    MessageBox.Show(
                        PublicDefine.translatelanguage1.GetMsg("OTHWMHSZOCUSJ3zKkWSQchyw", "OTHWMHSZOCUSJ3zKkWSQchyw"));
                }
            }
        }

        /// <summary>
        ///同步生鲜数据库
        /// </summary>
        private void SyncData_Click(object sender, EventArgs e)
        {
            // netForm is a reused field. Setting its Owner before each modal show keeps it tied to
            // this window.
            netForm.Owner = this;
            netForm.ShowDialog();
        }

        private void LockScreen_Click(object sender, EventArgs e)
        {
            // While the modal lock dialog is open, the toolbar shows the second ImageListLock
            // image. The keys must match the names given with SetKeyName in InitializeComponent.
            ToolButtonLock.Image = ImageListLock.Images["n3321_IconLib_img_003_shutdown_3.png"];
            lockForm.Owner = this;
            if (lockForm.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result switches the icon back. Any other result leaves the locked
                // image showing.
                ToolButtonLock.Image = ImageListLock.Images["n3319_IconLib_img_002_shutdown_1.png"];
            }
        }

        /// <summary>
        /// Same flow as UploadRecipePackage_Click: diOTProgram update tasks, a .pg7 file,
        /// ProgressPg, then the communication view.
        /// </summary>
        private void UploadSalesPackage_Click(object sender, EventArgs e)
        {
            var CmmWind = new CommunicateWindow(true, false);
            if (CmmWind.ShowDialog() == DialogResult.OK)
            {
                var tasklist = PublicDefine.TaskManager1.AddTask(CmmWind.Items, TaskOption.toUpdate,
                                                                 DeviceInterfaceOption.diOTProgram);
                if (tasklist.Count == 0) return;

                var openDialog = new OpenFileDialog();
                openDialog.Filter = "(*.pg7)|*.pg7";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    DataPackageClass.ProgressPg(tasklist, openDialog.FileName);
                    ShowCommunicateView(sender, e);
                }
            }
        }

        /// <summary>
        /// Opens Manul.pdf from the program folder. A missing file is silently ignored.
        /// </summary>
        private void ManualPdf_Click(object sender, EventArgs e)
        {
            string manualFile = string.Empty;
            manualFile = Application.StartupPath + @"\Manul.pdf";
            if (File.Exists(manualFile))
            {
                System.Diagnostics.Process.Start(manualFile);
            }
        }

        private void PrintSetting_Click(object sender, EventArgs e)
        {
            // PrintSetting_Click and Settings_Click each open a new SystemP dialog owned by this
            // window. OnCommunicateView is wired so the dialog can run queued device tasks.
            var systemForm = new SystemP();
            systemForm.Owner = this;
            systemForm.OnCommunicateView += new EventHandler(ShowCommunicateView);
            systemForm.ShowDialog();
        }

        private void Settings_Click(object sender, EventArgs e)
        {
            var systemForm = new SystemP();
            systemForm.Owner = this;
            systemForm.OnCommunicateView += new EventHandler(ShowCommunicateView);
            systemForm.ShowDialog();
        }

        private void ImportSaleFromUsb_Click(object sender, EventArgs e)
        {
            // Scans the root folder of each removable drive for sales files and decodes each file
            // into 128-byte records held as SaleClass objects in PublicDefine.SaleList. A progress
            // dialog is shown while PLUImportFromU.SaleImport runs. The list is emptied first, so
            // records from an earlier import never mix in.
            string[] drives = Environment.GetLogicalDrives();

            //读取数据块tmpdata
            byte[] tmpdata = new byte[128];

            //清空量贩PLU列表
            PublicDefine.SaleList.Clear();

            IList<string> saleFiles = new List<string>();

            //显示盘符
            foreach (string str in drives)
            {
                // driveInfo is a field that is overwritten for each drive, so after the loop it
                // holds the last drive examined.
                driveInfo = new System.IO.DriveInfo(str);

                //判断是否为移动设备
                if (IOHelper.IsRemovable(driveInfo))
                {
                    // GetFiles reads only the root folder of the drive, so files in subfolders are
                    // not found.
                    string[] path = System.IO.Directory.GetFiles(driveInfo.RootDirectory.ToString());

                    foreach (string d in path)
                    {
                        //文件名中包括“鲜售数据”和”.sdb“的文件：鲜售数据文件

                        if (d.IndexOf("鲜售数据") > 0 && d.IndexOf(".sdb") > 0)
                        {
                            saleFiles.Add(d);
                        }
                    }
                }
            }
          
            // When no drive yields a matching file, a translated notice is shown and nothing is
            // imported.
            if (saleFiles.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("NODATAIMPROT", "NODATAIMPROT"));
                return;
            }


            foreach (string f in saleFiles)
            {
                //在USB盘中读取文件
                FileStream fs = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.None);
                // The reader's using block also closes the FileStream, since a BinaryReader
                // disposes its stream by default. FileShare.None keeps other programs from opening
                // the file while it is read.
                using (BinaryReader binReader = new BinaryReader(fs))
                {
                    //二进制文件数据
                    byte[] fileBuff = binReader.ReadBytes(Convert.ToInt32(fs.Length));

                    //文件中的量贩数据条数
                    int recordCount = Convert.ToInt32(fs.Length / 128);

                    string weightText = string.Empty;

                    // The record count comes from integer division, so a trailing partial record
                    // is dropped. A 300-byte file gives 2 records and its last 44 bytes are
                    // ignored.
                    for (int i = 0; i < recordCount; i++)
                    {
                        //新建交易记录对象
                        SaleClass sale = new SaleClass();
                       
                        //用来标记当前数据的偏移量
                        int offset = 0;

                        // tmpdata is shared by every record, and each copy overwrites all 128
                        // bytes, so no bytes carry over from the previous record. Offsets within a
                        // record: saletime 0–7, scaleno 8–11, lfcode 12–15, code 16–23, orgprice
                        // 24–31, price 32–39, orgsumprice 40–47, sumprice 48–55, net 56–59, tare
                        // 60–63, discount 64–65, flag 66, crc 126–127.
                        try
                        {
                            //读取一条量贩数据到数据区
                            Array.Copy(fileBuff, i * 128, tmpdata, 0, tmpdata.Length);

                            //交易时间
                            byte[] date = new byte[8];

                            //按原始偏移量复制到交易时间数组中
                            Array.Copy(tmpdata, offset, date, 0, date.Length);

                            //偏移量增加
                            offset += date.Length;

                            //设置转换后的交易时间
                            sale.saletime = ScaleConverter.ScaleToDate(date);
                            //秤号
                            byte[] scaleNo = new byte[4];
                            Array.Copy(tmpdata, offset, scaleNo, 0, scaleNo.Length);
                            offset += scaleNo.Length;
                            // The integer fields go through SmallToMaxType before being converted.
                            // The four price fields are passed to ByteArr2Weight unchanged, and
                            // the checksum bytes go to ByteArr2Int unchanged.
                            scaleNo = ScaleConverter.SmallToMaxType(scaleNo);
                            sale.scaleno = ScaleConverter.ByteArr2Int(scaleNo);
                           

                            scaleNo = new byte[4];
                            Array.Copy(tmpdata, offset, scaleNo, 0, scaleNo.Length);
                            offset += scaleNo.Length;
                            scaleNo = ScaleConverter.SmallToMaxType(scaleNo);
                            sale.lfcode = ScaleConverter.ByteArr2Int(scaleNo);


                            //条码
                            byte[] code = new byte[8];
                            Array.Copy(tmpdata, offset, code, 0, code.Length);
                            offset += code.Length;
                            code = ScaleConverter.SmallToMaxType(code);
                            sale.code = ScaleConverter.ByteArr2Int64(code);

                            //原始单价
                            code = new byte[8];
                            Array.Copy(tmpdata, offset, code, 0, code.Length);
                            offset += code.Length;
                            sale.orgprice = ScaleConverter.ByteArr2Weight(code);
                           
                            // 单价
                            code = new byte[8];
                            Array.Copy(tmpdata, offset, code, 0, code.Length);
                            offset += code.Length;
                            sale.price = ScaleConverter.ByteArr2Weight(code);
                           
                            //原始总价 
                            code = new byte[8];
                            Array.Copy(tmpdata, offset, code, 0, code.Length);
                            offset += code.Length;
                            sale.orgsumprice = ScaleConverter.ByteArr2Weight(code);

                            //总价
                            code = new byte[8];
                            Array.Copy(tmpdata, offset, code, 0, code.Length);
                            offset += code.Length;
                            sale.sumprice = ScaleConverter.ByteArr2Weight(code);

                            //净重
                            byte[] net = new byte[4];
                            Array.Copy(tmpdata, offset, net, 0, net.Length);
                            offset += net.Length;
                            net = ScaleConverter.SmallToMaxType(net);
                            // The net value is kept as text until the flag byte has been read,
                            // because its formatting depends on ispcsflag.
                            weightText = ScaleConverter.ByteArr2Int(net).ToString();
                           
                            //皮重
                            byte[] tare = new byte[4];

                            Array.Copy(tmpdata, offset, tare, 0, tare.Length);

                            offset += tare.Length;

                            tare = ScaleConverter.SmallToMaxType(tare);

                            string tareText = ScaleConverter.ByteArr2Int(tare).ToString();

                            // A point is inserted before the last three digits. 1234 becomes
                            // "1.234", 250 becomes "0.250", 45 becomes "0.045", 5 becomes "0.005",
                            // and 0 becomes "000", which parses to 0.
                            if (tareText == "0")
                            {
                                tareText = "000";
                            }
                            else if (tareText.Length > 3)
                            {
                                tareText = tareText.Substring(0, tareText.Length - 3) + "." + tareText.Substring(tareText.Length - 3, 3);
                            }
                            else if (tareText.Length == 3)
                            {
                                tareText = "0." + tareText;
                            }
                            else if (tareText.Length == 1)
                            {
                                tareText = "0.00" + tareText;
                            }
                            else if (tareText.Length == 2)
                            {
                                tareText = "0.0" + tareText;
                            }

                            sale.tare = Convert.ToDouble(tareText);


                            //折扣率
                            byte[] disrate = new byte[2];
                            Array.Copy(tmpdata, offset, disrate, 0, disrate.Length);
                            offset += disrate.Length;
                            disrate = ScaleConverter.SmallToMaxType(disrate);
                            sale.discount = ScaleConverter.ByteArr2Int(disrate);

                            //计重计数标志
                            byte ucjsbj = tmpdata[offset];
                            // Reading the flag at 66 and then adding 60 skips the flag and the 59
                            // bytes after it, landing on 126, where the two checksum bytes
                            // complete the 128-byte record.
                            offset += 60;

                            // Bit 0 of the flag sets ispcsflag and bit 1 sets isback. A flag of
                            // 0x03 sets both to 1, and 0x02 sets only isback.
                            sale.ispcsflag = (ucjsbj & 0x01) == 1 ? 1 : 0;
                            sale.isback = (ucjsbj & 0x02) == 2 ? 1 : 0;

                            // A weighed record (ispcsflag 0) gets the same three-decimal
                            // formatting as tare, so 1500 becomes 1.500. A counted record keeps
                            // the integer as it is, so 3 stays 3.
                            if (sale.ispcsflag == 0)
                            {
                                if (weightText == "0")
                                {
                                    weightText = "000";
                                }
                                else if (weightText.Length > 3)
                                {
                                    weightText = weightText.Substring(0, weightText.Length - 3) + "." + weightText.Substring(weightText.Length - 3, 3);
                                }
                                else if (weightText.Length == 3)
                                {
                                    weightText = "0." + weightText;
                                }
                                else if (weightText.Length == 1)
                                {
                                    weightText = "0.00" + weightText;
                                }
                                else if (weightText.Length == 2)
                                {
                                    weightText = "0.0" + weightText;
                                }

                               
                                sale.weightpcs = Convert.ToDouble(weightText);

                            }
                            else
                            {
                                sale.weightpcs = Convert.ToDouble(weightText);
                            }


                            //校验码
                            byte[] crc = new byte[2];
                            Array.Copy(tmpdata, offset, crc, 0, crc.Length);
                            offset += crc.Length;
                            sale.crc = ScaleConverter.ByteArr2Int(crc);

                            //保存销售记录
                            PublicDefine.SaleList.Add(sale);

                        }
                        catch
                        {
                            // A bad record empties the whole list, including records already read
                            // from earlier files, and ends the import: nothing is imported.
                            PublicDefine.SaleList.Clear();
                            MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("ERRDATAV2MSG", "ERRDATAV2MSG"));
                            // Returning here skips the import, and the files already read are not
                            // processed further.
                            return;
                        }
                    }
                }
            }

            // The import runs only if at least one record was decoded. A file shorter than 128
            // bytes contributes none.
            if (PublicDefine.SaleList.Count > 0)
            {
                // progressForm is set to null after each import, so a fresh dialog is created for
                // every run.
                if (progressForm == null)
                {
                    progressForm = new Progress();
                }

                progressForm.Caption = PublicDefine.translatelanguage1.GetMsg("PROMPTINFO", "PROMPTINFO");
                progressForm.Message = PublicDefine.translatelanguage1.GetMsg("SALERECORDVIEWIMPROT", "SALERECORDVIEWIMPROT");
                progressForm.execute();
                // ImportProgress calls progressForm directly, so the dialog is created and
                // executed before the handler is attached and closed only after it is detached.
                PLUImportFromU.OnPosition += new OnEventPosition(ImportProgress);

                // SaleImport is called with SaleList filled above. Progress arrives through
                // OnPosition while it runs.
                PLUImportFromU.SaleImport();
                // Detached again: OnPosition is shared by the sales and the PLU import.
                PLUImportFromU.OnPosition -= new OnEventPosition(ImportProgress);
                progressForm.Close();
                // Clearing the field makes the next import create a new dialog instead of reusing
                // the closed one.
                progressForm = null;
                MessageBox.Show( PublicDefine.translatelanguage1.GetMsg("COMPLETEIMPORTDATA", "COMPLETEIMPORTDATA"));

            }

        }
        /// <summary>
        /// Forwards each progress report from PLUImportFromU to the progress dialog. iscancel is
        /// passed by reference, so the dialog can set it and the value travels back to the caller
        /// of the event.
        /// </summary>
        private void ImportProgress(int position, int total, ref bool iscancel)
        {
            progressForm.OnShowPosition(position, total, ref iscancel);
        }
        private void AlbumPdf_Click(object sender, EventArgs e)
        {
            string albumFile = string.Empty;
            // Opens the album PDF from the program folder. Nothing happens if the file is missing.
            albumFile = Application.StartupPath + @"\电子相册制作及刻录.pdf";
            if (File.Exists(albumFile))
            {
                System.Diagnostics.Process.Start(albumFile);
            }
        }

        /// <summary>
        /// The menu item here and the toolbar button below both dock the same tagListForm instance.
        /// </summary>
        private void TagList_Click(object sender, EventArgs e)
        {
            ShowChildForm(tagListForm, false);
        }

        private void TagListButton_Click(object sender, EventArgs e)
        {
            ShowChildForm(tagListForm, false);
        }
        #region "Form Group"
        
         
        /// <summary>
        ///登录状态
        /// </summary>
        private bool isLoggedIn;
        /// <summary>
        ///inifiles类
        /// </summary>
        private inifiles iniFile;
        /// <summary>
        ///窗体类
        /// </summary>
        private PLUEdit pluEditForm = new PLUEdit();
        /// <summary>
        ///窗体类
        /// </summary>
        private Department departmentForm = new Department();
        /// <summary>
        ///窗体类
        /// </summary>
        private UnitSetting unitSettingForm = new UnitSetting();
        /// <summary>
        ///窗体类
        /// </summary>
        private HotKey hotKeyForm = new HotKey();
        /// <summary>
        ///窗体类
        /// </summary>
        private CustomDefBarCode customBarCodeForm = new CustomDefBarCode();
        /// <summary>
        ///窗体类
        /// </summary>
        private Machinetype machineTypeForm = new Machinetype();
        /// <summary>
        ///窗体类
        /// </summary>
        private Machineedit machineEditForm = new Machineedit();
        /// <summary>
        ///窗体类
        /// </summary>
        private TagList tagListForm = new TagList();
        /// <summary>
        ///窗体类
        /// </summary>
        private NetForm netForm = new NetForm();
        /// <summary>
        ///窗体类
        /// </summary>
        private SaleDayForm saleDayListForm = new SaleDayForm();
        /// <summary>
        ///窗体类
        /// </summary>
        private PLUDeptForm pluDeptForm = new PLUDeptForm();
        /// <summary>
        ///窗体类
        /// </summary>
        private SaleDay saleDayForm = new SaleDay();
        /// <summary>
        ///窗体类
        /// </summary>
        private SaleHour saleHourForm = new SaleHour();
        /// <summary>
        ///窗体类
        /// </summary>
        private EMachineedit eMachineEditForm = new EMachineedit();
        /// <summary>
        ///窗体类
        /// </summary>
        private Group groupForm = new Group();
        /// <summary>
        ///窗体类
        /// </summary>
        private Pswchange passwordChangeForm = new Pswchange();
        /// <summary>
        ///窗体类
        /// </summary>
        private LockForm lockForm = new LockForm();
        /// <summary>
        ///窗体类
        /// </summary>
        private Sumplu sumPluForm = new Sumplu();
        /// <summary>
        ///窗体类
        /// </summary>
        private Machinemanger machineManagerForm = new Machinemanger();
        /// <summary>
        ///窗体类
        /// </summary>
        private ConvertSetting convertSettingForm = new ConvertSetting();
        /// <summary>
        ///窗体类
        /// </summary>
        private tareform tareForm = new tareform();
        /// <summary>
        ///List类
        /// </summary>
        private List<Form> openedForms = new List<Form>();
        /// <summary>
        ///DriveInfo类
        /// </summary>
        private DriveInfo driveInfo;
        /// <summary>
        ///Progress类
        /// </summary>
        private Progress progressForm = new Progress();
        #region  Windows 窗体设计器生成的代码

        /// <summary>
        ///Dispose 覆盖以清理组件列表
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts such as ImageListLock. They are disposed
            // only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The base class is always called last, whether or not disposing is true, so the
            // form's own handle and controls are released.
            base.Dispose(disposing);
        }
        /// <summary>
        ///System.ComponentModel.IContainer类
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///MenuStrip类
        /// </summary>
        private System.Windows.Forms.MenuStrip MenuStrip1;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTrans;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripData;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripSysM;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripHelp0;
        /// <summary>
        ///StatusStrip类
        /// </summary>
        private System.Windows.Forms.StatusStrip StatusStrip1;
        /// <summary>
        ///ToolStrip类
        /// </summary>
        private System.Windows.Forms.ToolStrip ToolStrip1;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonPlu;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripMTEQP;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripMTEQP1;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripMTEQP2;
        /// <summary>
        ///ToolStripSeparator类
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorFCPEQP2;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripExit;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1;
        /// <summary>
        ///Panel类
        /// </summary>
        private System.Windows.Forms.Panel PanelMain;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_2;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_4;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_5;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_6;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTrans2;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTrans1;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools1;
        /// <summary>
        ///ToolStripStatusLabel类
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelCurrent;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripSysMPG;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripSysMFont;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripHelp1;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonDepartment;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonHotKey;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonCustomBarCode;
        /// <summary>
        ///ToolStripSeparator类
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorFCPEQ;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonMachines;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonMachineManager;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonPassword;
        /// <summary>
        ///ToolStripSeparator类
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorFCPEQP;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonUserManual;
        /// <summary>
        ///ToolStripSeparator类
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorFCPEQP1;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonExit;
        /// <summary>
        ///ToolStripSeparator类
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ToolStripSepSysM;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripSysM1;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools2;
        /// <summary>
        ///ToolStripSeparator类
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ToolStripSepTools1;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools3;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools4;
        /// <summary>
        ///ToolStripSeparator类
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ToolStripSepTools2;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools6;
        /// <summary>
        ///ToolStripDropDownButton类
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton WindowListButton;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindowList;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_8;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_7;
        /// <summary>
        ///ToolStripSeparator类
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ToolStripSepTools3;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools7;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools8;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_9;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_3;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripHelp2;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_10;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow2;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow3;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow4;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow5;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow6;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow7;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow8;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow9;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow10;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow16;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripSelView;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripSelView1;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripSelView2;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripSelView3;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools9;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonSync;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripSyncdata;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonLock;
        /// <summary>
        ///ImageList类
        /// </summary>
        private System.Windows.Forms.ImageList ImageListLock;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools5;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonManual;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow15;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow13;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow12;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow14;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow11;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_11;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonSettings;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTools6b;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonAlbum;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripWindow1_12;
        /// <summary>
        ///ToolStripMenuItem类
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripTrans3;
        /// <summary>
        ///ToolStripButton类
        /// </summary>
        private System.Windows.Forms.ToolStripButton ToolButtonMessage;

        /// <summary>
        ///InitializeComponent方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_9 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_11 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow1_12 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMTEQP = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMTEQP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMTEQP2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparatorFCPEQP2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTrans1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTrans2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTrans3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripData = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow8 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow9 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow10 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow11 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow12 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow13 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow14 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow15 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindow16 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSysM = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSysMPG = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSysMFont = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSepSysM = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripSysM1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTools = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTools1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTools2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSepTools1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripTools3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTools4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTools5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSepTools2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripTools6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTools6b = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSepTools3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripTools7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTools8 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripTools9 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSelView = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSelView1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSelView2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSelView3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSyncdata = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripWindowList = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripHelp0 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripHelp1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripHelp2 = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.WindowListButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.StatusLabelCurrent = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ToolButtonPlu = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonSettings = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonDepartment = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonCustomBarCode = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorFCPEQ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolButtonMachines = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonMessage = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonAlbum = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonMachineManager = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonPassword = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorFCPEQP = new System.Windows.Forms.ToolStripSeparator();
            this.ToolButtonHotKey = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonUserManual = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonManual = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorFCPEQP1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolButtonSync = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonLock = new System.Windows.Forms.ToolStripButton();
            this.ToolButtonExit = new System.Windows.Forms.ToolStripButton();
            this.PanelMain = new System.Windows.Forms.Panel();
            this.ImageListLock = new System.Windows.Forms.ImageList(this.components);
            this.MenuStrip1.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            //MenuStrip1
            //
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripWindow,
            this.ToolStripMTEQP,
            this.ToolStripTrans,
            this.ToolStripData,
            this.ToolStripSysM,
            this.ToolStripTools,
            this.ToolStripSelView,
            this.ToolStripSyncdata,
            this.ToolStripWindowList,
            this.ToolStripHelp0});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(956, 25);
            this.MenuStrip1.TabIndex = 0;
            this.MenuStrip1.Text = "MenuStrip1";
            //
            //ToolStripWindow
            //
            this.ToolStripWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripWindow1,
            this.ToolStripWindow1_2,
            this.ToolStripWindow1_3,
            this.ToolStripWindow1_4,
            this.ToolStripWindow1_5,
            this.ToolStripWindow1_6,
            this.ToolStripWindow1_7,
            this.ToolStripWindow1_8,
            this.ToolStripWindow1_9,
            this.ToolStripWindow1_10,
            this.ToolStripWindow1_11,
            this.ToolStripWindow1_12});
            this.ToolStripWindow.Name = "ToolStripWindow";
            this.ToolStripWindow.Size = new System.Drawing.Size(68, 21);
            this.ToolStripWindow.Text = "窗口[(&W)";
            //
            //ToolStripWindow1
            //
            this.ToolStripWindow1.Name = "ToolStripWindow1";
            this.ToolStripWindow1.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1.Text = "商品资料";
            this.ToolStripWindow1.Click += new System.EventHandler(this.Plu_Click);
            //
            //ToolStripWindow1_2
            //
            this.ToolStripWindow1_2.Name = "ToolStripWindow1_2";
            this.ToolStripWindow1_2.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_2.Text = "部门资料";
            this.ToolStripWindow1_2.Click += new System.EventHandler(this.Department_Click);
            //
            //ToolStripWindow1_3
            //
            this.ToolStripWindow1_3.Name = "ToolStripWindow1_3";
            this.ToolStripWindow1_3.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_3.Text = "单位快键";
            this.ToolStripWindow1_3.Click += new System.EventHandler(this.Group_Click);
            //
            //ToolStripWindow1_4
            //
            this.ToolStripWindow1_4.Name = "ToolStripWindow1_4";
            this.ToolStripWindow1_4.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_4.Text = "热键资料";
            this.ToolStripWindow1_4.Click += new System.EventHandler(this.HotKey_Click);
            //
            //ToolStripWindow1_5
            //
            this.ToolStripWindow1_5.Name = "ToolStripWindow1_5";
            this.ToolStripWindow1_5.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_5.Text = "自选码资料";
            this.ToolStripWindow1_5.Click += new System.EventHandler(this.CustomBarCode_Click);
            //
            //ToolStripWindow1_6
            //
            this.ToolStripWindow1_6.Name = "ToolStripWindow1_6";
            this.ToolStripWindow1_6.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_6.Text = "语言切换";
            this.ToolStripWindow1_6.Click += new System.EventHandler(this.UnitSetting_Click);
            //
            //ToolStripWindow1_7
            //
            this.ToolStripWindow1_7.Name = "ToolStripWindow1_7";
            this.ToolStripWindow1_7.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_7.Text = "操作员切换";
            this.ToolStripWindow1_7.Click += new System.EventHandler(this.Tare_Click);
            //
            //ToolStripWindow1_8
            //
            this.ToolStripWindow1_8.Name = "ToolStripWindow1_8";
            this.ToolStripWindow1_8.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_8.Text = "锁定计价秤";
            this.ToolStripWindow1_8.Click += new System.EventHandler(this.AdMessage_Click);
            //
            //ToolStripWindow1_9
            //
            this.ToolStripWindow1_9.Name = "ToolStripWindow1_9";
            this.ToolStripWindow1_9.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_9.Text = "售货流水";
            this.ToolStripWindow1_9.Click += new System.EventHandler(this.Receipt_Click);
            //
            //ToolStripWindow1_10
            //
            this.ToolStripWindow1_10.Name = "ToolStripWindow1_10";
            this.ToolStripWindow1_10.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_10.Text = "设备警报";
            this.ToolStripWindow1_10.Click += new System.EventHandler(this.EqMessage_Click);
            //
            //ToolStripWindow1_11
            //
            this.ToolStripWindow1_11.Name = "ToolStripWindow1_11";
            this.ToolStripWindow1_11.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_11.Text = "打印设置";
            this.ToolStripWindow1_11.Click += new System.EventHandler(this.PrintSetting_Click);
            //
            //ToolStripWindow1_12
            //
            this.ToolStripWindow1_12.Name = "ToolStripWindow1_12";
            this.ToolStripWindow1_12.Size = new System.Drawing.Size(136, 22);
            this.ToolStripWindow1_12.Text = "电子相框制作";
            this.ToolStripWindow1_12.Click += new System.EventHandler(this.AlbumPdf_Click);
            //
            //ToolStripMTEQP
            //
            this.ToolStripMTEQP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMTEQP1,
            this.ToolStripMTEQP2,
            this.ToolStripSeparatorFCPEQP2,
            this.ToolStripExit});
            this.ToolStripMTEQP.Name = "ToolStripMTEQP";
            this.ToolStripMTEQP.Size = new System.Drawing.Size(44, 21);
            this.ToolStripMTEQP.Text = "设备";
            this.ToolStripMTEQP.Visible = false;
            //
            //ToolStripMTEQP1
            //
            this.ToolStripMTEQP1.Name = "ToolStripMTEQP1";
            this.ToolStripMTEQP1.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMTEQP1.Text = "SQLITEDB";
            this.ToolStripMTEQP1.Click += new System.EventHandler(this.ExportSqlite_Click);
            //
            //ToolStripMTEQP2
            //
            this.ToolStripMTEQP2.Name = "ToolStripMTEQP2";
            this.ToolStripMTEQP2.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMTEQP2.Text = "ACCESSDB";
            this.ToolStripMTEQP2.Click += new System.EventHandler(this.SelectAccessDb_Click);
            //
            //ToolStripSeparatorFCPEQP2
            //
            this.ToolStripSeparatorFCPEQP2.Name = "ToolStripSeparatorFCPEQP2";
            this.ToolStripSeparatorFCPEQP2.Size = new System.Drawing.Size(133, 6);
            //
            //ToolStripExit
            //
            this.ToolStripExit.Name = "ToolStripExit";
            this.ToolStripExit.Size = new System.Drawing.Size(136, 22);
            this.ToolStripExit.Text = "退出";
            this.ToolStripExit.Click += new System.EventHandler(this.Exit_Click);
            //
            //ToolStripTrans
            //
            this.ToolStripTrans.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripTrans1,
            this.ToolStripTrans2,
            this.ToolStripTrans3});
            this.ToolStripTrans.Name = "ToolStripTrans";
            this.ToolStripTrans.Size = new System.Drawing.Size(44, 21);
            this.ToolStripTrans.Text = "交易";
            //
            //ToolStripTrans1
            //
            this.ToolStripTrans1.Name = "ToolStripTrans1";
            this.ToolStripTrans1.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTrans1.Text = "量贩交易资料";
            this.ToolStripTrans1.Click += new System.EventHandler(this.MachineType_Click);
            //
            //ToolStripTrans2
            //
            this.ToolStripTrans2.Name = "ToolStripTrans2";
            this.ToolStripTrans2.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTrans2.Text = "导入量贩数据";
            this.ToolStripTrans2.Click += new System.EventHandler(this.MachineEdit_Click);
            //
            //ToolStripTrans3
            //
            this.ToolStripTrans3.Name = "ToolStripTrans3";
            this.ToolStripTrans3.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTrans3.Text = "留言信息发送";
            this.ToolStripTrans3.Click += new System.EventHandler(this.TagList_Click);
            //
            //ToolStripData
            //
            this.ToolStripData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripWindow2,
            this.ToolStripWindow3,
            this.ToolStripWindow4,
            this.ToolStripWindow5,
            this.ToolStripWindow6,
            this.ToolStripWindow7,
            this.ToolStripWindow8,
            this.ToolStripWindow9,
            this.ToolStripWindow10,
            this.ToolStripWindow11,
            this.ToolStripWindow12,
            this.ToolStripWindow13,
            this.ToolStripWindow14,
            this.ToolStripWindow15,
            this.ToolStripWindow16});
            this.ToolStripData.Name = "ToolStripData";
            this.ToolStripData.Size = new System.Drawing.Size(44, 21);
            this.ToolStripData.Text = "数据";
            //
            //ToolStripWindow2
            //
            this.ToolStripWindow2.Name = "ToolStripWindow2";
            this.ToolStripWindow2.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow2.Text = "小票显示";
            this.ToolStripWindow2.Visible = false;
            this.ToolStripWindow2.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow3
            //
            this.ToolStripWindow3.Name = "ToolStripWindow3";
            this.ToolStripWindow3.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow3.Text = "当日日结数据列表";
            this.ToolStripWindow3.Visible = false;
            this.ToolStripWindow3.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow4
            //
            this.ToolStripWindow4.Name = "ToolStripWindow4";
            this.ToolStripWindow4.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow4.Text = "自定义日结数据列表";
            this.ToolStripWindow4.Visible = false;
            this.ToolStripWindow4.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow5
            //
            this.ToolStripWindow5.Name = "ToolStripWindow5";
            this.ToolStripWindow5.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow5.Text = "小时日结数据列表";
            this.ToolStripWindow5.Visible = false;
            this.ToolStripWindow5.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow6
            //
            this.ToolStripWindow6.Name = "ToolStripWindow6";
            this.ToolStripWindow6.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow6.Text = "累计报表";
            this.ToolStripWindow6.Visible = false;
            this.ToolStripWindow6.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow7
            //
            this.ToolStripWindow7.Name = "ToolStripWindow7";
            this.ToolStripWindow7.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow7.Text = "小时报表";
            this.ToolStripWindow7.Visible = false;
            this.ToolStripWindow7.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow8
            //
            this.ToolStripWindow8.Name = "ToolStripWindow8";
            this.ToolStripWindow8.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow8.Text = "部门报表";
            this.ToolStripWindow8.Visible = false;
            this.ToolStripWindow8.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow9
            //
            this.ToolStripWindow9.Name = "ToolStripWindow9";
            this.ToolStripWindow9.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow9.Text = "量贩报表";
            this.ToolStripWindow9.Visible = false;
            this.ToolStripWindow9.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow10
            //
            this.ToolStripWindow10.Name = "ToolStripWindow10";
            this.ToolStripWindow10.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow10.Text = "流水报表";
            this.ToolStripWindow10.Visible = false;
            this.ToolStripWindow10.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow11
            //
            this.ToolStripWindow11.Name = "ToolStripWindow11";
            this.ToolStripWindow11.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow11.Text = "当日打印销售报表";
            this.ToolStripWindow11.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow12
            //
            this.ToolStripWindow12.Name = "ToolStripWindow12";
            this.ToolStripWindow12.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow12.Text = "打印6PLU大写";
            this.ToolStripWindow12.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow13
            //
            this.ToolStripWindow13.Name = "ToolStripWindow13";
            this.ToolStripWindow13.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow13.Text = "打印6PLU未大写";
            this.ToolStripWindow13.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow14
            //
            this.ToolStripWindow14.Name = "ToolStripWindow14";
            this.ToolStripWindow14.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow14.Text = "打印多条6PLU（大）";
            this.ToolStripWindow14.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow15
            //
            this.ToolStripWindow15.Name = "ToolStripWindow15";
            this.ToolStripWindow15.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow15.Text = "打印多条6PLU（小）";
            this.ToolStripWindow15.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripWindow16
            //
            this.ToolStripWindow16.Name = "ToolStripWindow16";
            this.ToolStripWindow16.Size = new System.Drawing.Size(172, 22);
            this.ToolStripWindow16.Text = "打印多条未大写6PLU";
            this.ToolStripWindow16.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripSysM
            //
            this.ToolStripSysM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripSysMPG,
            this.ToolStripSysMFont,
            this.ToolStripSepSysM,
            this.ToolStripSysM1});
            this.ToolStripSysM.Name = "ToolStripSysM";
            this.ToolStripSysM.Size = new System.Drawing.Size(68, 21);
            this.ToolStripSysM.Text = "系统(&S)";
            //
            //ToolStripSysMPG
            //
            this.ToolStripSysMPG.Name = "ToolStripSysMPG";
            this.ToolStripSysMPG.Size = new System.Drawing.Size(124, 22);
            this.ToolStripSysMPG.Text = "单位快键";
            this.ToolStripSysMPG.Click += new System.EventHandler(this.MachineManager_Click);
            //
            //ToolStripSysMFont
            //
            this.ToolStripSysMFont.Name = "ToolStripSysMFont";
            this.ToolStripSysMFont.Size = new System.Drawing.Size(124, 22);
            this.ToolStripSysMFont.Text = "导出FT7包";
            this.ToolStripSysMFont.Click += new System.EventHandler(this.PasswordChange_Click);
            //
            //ToolStripSepSysM
            //
            this.ToolStripSepSysM.Name = "ToolStripSepSysM";
            this.ToolStripSepSysM.Size = new System.Drawing.Size(121, 6);
            //
            //ToolStripSysM1
            //
            this.ToolStripSysM1.Name = "ToolStripSysM1";
            this.ToolStripSysM1.Size = new System.Drawing.Size(124, 22);
            this.ToolStripSysM1.Text = "系统设置";
            this.ToolStripSysM1.Click += new System.EventHandler(this.SystemOption_Click);
            //
            //ToolStripTools
            //
            this.ToolStripTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripTools1,
            this.ToolStripTools2,
            this.ToolStripSepTools1,
            this.ToolStripTools3,
            this.ToolStripTools4,
            this.ToolStripTools5,
            this.ToolStripSepTools2,
            this.ToolStripTools6,
            this.ToolStripTools6b,
            this.ToolStripSepTools3,
            this.ToolStripTools7,
            this.ToolStripTools8,
            this.ToolStripTools9});
            this.ToolStripTools.Name = "ToolStripTools";
            this.ToolStripTools.Size = new System.Drawing.Size(44, 21);
            this.ToolStripTools.Text = "工具";
            //
            //ToolStripTools1
            //
            this.ToolStripTools1.Name = "ToolStripTools1";
            this.ToolStripTools1.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools1.Text = "用户手册";
            this.ToolStripTools1.Click += new System.EventHandler(this.HelpPdf_Click);
            //
            //ToolStripTools2
            //
            this.ToolStripTools2.Name = "ToolStripTools2";
            this.ToolStripTools2.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools2.Text = "显示通讯包";
            this.ToolStripTools2.Click += new System.EventHandler(this.ConvertSetting_Click);
            //
            //ToolStripSepTools1
            //
            this.ToolStripSepTools1.Name = "ToolStripSepTools1";
            this.ToolStripSepTools1.Size = new System.Drawing.Size(145, 6);
            //
            //ToolStripTools3
            //
            this.ToolStripTools3.Name = "ToolStripTools3";
            this.ToolStripTools3.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools3.Text = "上传设备数据";
            this.ToolStripTools3.Click += new System.EventHandler(this.UploadRecipePackage_Click);
            //
            //ToolStripTools4
            //
            this.ToolStripTools4.Name = "ToolStripTools4";
            this.ToolStripTools4.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools4.Text = "显示调试(&D)";
            this.ToolStripTools4.Click += new System.EventHandler(this.UploadFontPackage_Click);
            //
            //ToolStripTools5
            //
            this.ToolStripTools5.Name = "ToolStripTools5";
            this.ToolStripTools5.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools5.Text = "从PG7包导出PLu";
            this.ToolStripTools5.Click += new System.EventHandler(this.UploadSalesPackage_Click);
            //
            //ToolStripSepTools2
            //
            this.ToolStripSepTools2.Name = "ToolStripSepTools2";
            this.ToolStripSepTools2.Size = new System.Drawing.Size(145, 6);
            //
            //ToolStripTools6
            //
            this.ToolStripTools6.Name = "ToolStripTools6";
            this.ToolStripTools6.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools6.Text = "下载量贩记录";
            this.ToolStripTools6.Click += new System.EventHandler(this.DownloadSaleRecord_Click);
            //
            //ToolStripTools6_
            //
            this.ToolStripTools6b.Name = "ToolStripTools6_";
            this.ToolStripTools6b.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools6b.Text = "下载交易记录";
            this.ToolStripTools6b.Click += new System.EventHandler(this.ImportSaleFromUsb_Click);
            //
            //ToolStripSepTools3
            //
            this.ToolStripSepTools3.Name = "ToolStripSepTools3";
            this.ToolStripSepTools3.Size = new System.Drawing.Size(145, 6);
            //
            //ToolStripTools7
            //
            this.ToolStripTools7.Name = "ToolStripTools7";
            this.ToolStripTools7.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools7.Text = "下载小票";
            this.ToolStripTools7.Visible = false;
            this.ToolStripTools7.Click += new System.EventHandler(this.DownloadReceipt_Click);
            //
            //ToolStripTools8
            //
            this.ToolStripTools8.Name = "ToolStripTools8";
            this.ToolStripTools8.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools8.Text = "下载条目信息";
            this.ToolStripTools8.Click += new System.EventHandler(this.TransferToDb_Click);
            //
            //ToolStripTools9
            //
            this.ToolStripTools9.Name = "ToolStripTools9";
            this.ToolStripTools9.Size = new System.Drawing.Size(148, 22);
            this.ToolStripTools9.Text = "下载特征码";
            this.ToolStripTools9.Click += new System.EventHandler(this.ClearData_Click);
            //
            //ToolStripSelView
            //
            this.ToolStripSelView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripSelView1,
            this.ToolStripSelView2,
            this.ToolStripSelView3});
            this.ToolStripSelView.Name = "ToolStripSelView";
            this.ToolStripSelView.Size = new System.Drawing.Size(44, 21);
            this.ToolStripSelView.Text = "视图";
            //
            //ToolStripSelView1
            //
            this.ToolStripSelView1.Name = "ToolStripSelView1";
            this.ToolStripSelView1.Size = new System.Drawing.Size(127, 22);
            this.ToolStripSelView1.Text = "定制菜单栏";
            this.ToolStripSelView1.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripSelView2
            //
            this.ToolStripSelView2.Name = "ToolStripSelView2";
            this.ToolStripSelView2.Size = new System.Drawing.Size(127, 22);
            this.ToolStripSelView2.Text = "工具栏";
            this.ToolStripSelView2.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripSelView3
            //
            this.ToolStripSelView3.Name = "ToolStripSelView3";
            this.ToolStripSelView3.Size = new System.Drawing.Size(127, 22);
            this.ToolStripSelView3.Text = "状态栏";
            this.ToolStripSelView3.Click += new System.EventHandler(this.DataMenu_Click);
            //
            //ToolStripSyncdata
            //
            this.ToolStripSyncdata.Name = "ToolStripSyncdata";
            this.ToolStripSyncdata.Size = new System.Drawing.Size(44, 21);
            this.ToolStripSyncdata.Text = "交易";
            this.ToolStripSyncdata.Click += new System.EventHandler(this.SyncData_Click);
            //
            //ToolStripHelp
            //
            this.ToolStripWindowList.Name = "ToolStripHelp";
            this.ToolStripWindowList.Size = new System.Drawing.Size(44, 21);
            this.ToolStripWindowList.Text = "窗口(&W)";
            //
            //ToolStripHelp0
            //
            this.ToolStripHelp0.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripHelp1,
            this.ToolStripHelp2});
            this.ToolStripHelp0.Name = "ToolStripHelp0";
            this.ToolStripHelp0.Size = new System.Drawing.Size(44, 21);
            this.ToolStripHelp0.Text = "帮助";
            //
            //ToolStripHelp1
            //
            this.ToolStripHelp1.Name = "ToolStripHelp1";
            this.ToolStripHelp1.Size = new System.Drawing.Size(124, 22);
            this.ToolStripHelp1.Text = "关于";
            this.ToolStripHelp1.Click += new System.EventHandler(this.About_Click);
            //
            //ToolStripHelp2
            //
            this.ToolStripHelp2.Name = "ToolStripHelp2";
            this.ToolStripHelp2.Size = new System.Drawing.Size(124, 22);
            this.ToolStripHelp2.Text = "帮助主题";
            this.ToolStripHelp2.Click += new System.EventHandler(this.HelpTopics_Click);
            //
            //StatusStrip1
            //
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WindowListButton,
            this.StatusLabelCurrent});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 502);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(956, 23);
            this.StatusStrip1.TabIndex = 1;
            this.StatusStrip1.Text = "StatusStrip1";
            //
            //ToolStripWindow1_1
            //
            this.WindowListButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.WindowListButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WindowListButton.Name = "ToolStripWindow1_1";
            this.WindowListButton.Size = new System.Drawing.Size(84, 21);
            this.WindowListButton.Text = "窗口列表：";
            //
            //TSPlu
            //
            this.StatusLabelCurrent.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusLabelCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusLabelCurrent.Name = "TSPlu";
            this.StatusLabelCurrent.Size = new System.Drawing.Size(80, 18);
            this.StatusLabelCurrent.Text = "ToolStripStatus1";
            //
            //ToolStrip1
            //
            this.ToolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolButtonPlu,
            this.ToolButtonSettings,
            this.ToolButtonDepartment,
            this.ToolButtonCustomBarCode,
            this.ToolStripSeparatorFCPEQ,
            this.ToolButtonMachines,
            this.ToolButtonMessage,
            this.ToolButtonAlbum,
            this.ToolButtonMachineManager,
            this.ToolButtonPassword,
            this.ToolStripSeparatorFCPEQP,
            this.ToolButtonHotKey,
            this.ToolButtonUserManual,
            this.ToolButtonManual,
            this.ToolStripSeparatorFCPEQP1,
            this.ToolButtonSync,
            this.ToolButtonLock,
            this.ToolButtonExit});
            this.ToolStrip1.Location = new System.Drawing.Point(0, 25);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(956, 56);
            this.ToolStrip1.TabIndex = 2;
            this.ToolStrip1.Text = "ToolStrip1";
            //
            //商品资料
            //
            this.ToolButtonPlu.Image = global::PLUManager.Properties.Resources.Plu;
            this.ToolButtonPlu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonPlu.Name = "商品资料";
            this.ToolButtonPlu.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonPlu.Text = "商品信息";
            this.ToolButtonPlu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonPlu.Click += new System.EventHandler(this.Plu_Click);
            //
            //设备查找
            //
            this.ToolButtonSettings.Image = ((System.Drawing.Image)(resources.GetObject("StcJfRIgWy.Image")));
            this.ToolButtonSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonSettings.Name = "设备查找";
            this.ToolButtonSettings.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonSettings.Text = "打印设置";
            this.ToolButtonSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonSettings.Click += new System.EventHandler(this.Settings_Click);
            //
            //部门资料
            //
            this.ToolButtonDepartment.Image = global::PLUManager.Properties.Resources.Department;
            this.ToolButtonDepartment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonDepartment.Name = "部门资料";
            this.ToolButtonDepartment.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonDepartment.Text = "部门资料";
            this.ToolButtonDepartment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonDepartment.Click += new System.EventHandler(this.Department_Click);
            //
            //热键资料
            //
            this.ToolButtonCustomBarCode.Image = global::PLUManager.Properties.Resources.CustomBarCode;
            this.ToolButtonCustomBarCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonCustomBarCode.Name = "热键资料";
            this.ToolButtonCustomBarCode.Size = new System.Drawing.Size(72, 53);
            this.ToolButtonCustomBarCode.Text = "自选码资料";
            this.ToolButtonCustomBarCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonCustomBarCode.Click += new System.EventHandler(this.CustomBarCode_Click);
            //
            //ToolStripSeparatorFCPEQ
            //
            this.ToolStripSeparatorFCPEQ.Name = "ToolStripSeparatorFCPEQ";
            this.ToolStripSeparatorFCPEQ.Size = new System.Drawing.Size(6, 56);
            //
            //条码查找
            //
            this.ToolButtonMachines.Image = global::PLUManager.Properties.Resources.Machine;
            this.ToolButtonMachines.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonMachines.Name = "条码查找";
            this.ToolButtonMachines.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonMachines.Text = "交易记录";
            this.ToolButtonMachines.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonMachines.Click += new System.EventHandler(this.MachineEdit_Click);
            //
            //桥秤查找
            //
            this.ToolButtonMessage.Image = ((System.Drawing.Image)(resources.GetObject("XC2JaxQarc.Image")));
            this.ToolButtonMessage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonMessage.Name = "桥秤查找";
            this.ToolButtonMessage.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonMessage.Text = "留言信息";
            this.ToolButtonMessage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonMessage.Click += new System.EventHandler(this.TagListButton_Click);
            //
            //退出系统
            //
            this.ToolButtonAlbum.Image = ((System.Drawing.Image)(resources.GetObject("wtEJ9rL9BJ.Image")));
            this.ToolButtonAlbum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonAlbum.Name = "退出系统";
            this.ToolButtonAlbum.Size = new System.Drawing.Size(36, 53);
            this.ToolButtonAlbum.Text = "退出系统";
            this.ToolButtonAlbum.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonAlbum.Click += new System.EventHandler(this.AlbumPdf_Click);
            //
            //单位快键
            //
            this.ToolButtonMachineManager.Image = global::PLUManager.Properties.Resources.MachineManager;
            this.ToolButtonMachineManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonMachineManager.Name = "单位快键";
            this.ToolButtonMachineManager.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonMachineManager.Text = "单位快键";
            this.ToolButtonMachineManager.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonMachineManager.Click += new System.EventHandler(this.MachineManager_Click);
            //
            //自选码资料
            //
            this.ToolButtonPassword.Image = global::PLUManager.Properties.Resources.Password;
            this.ToolButtonPassword.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonPassword.Name = "自选码资料";
            this.ToolButtonPassword.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonPassword.Text = "自定义条码";
            this.ToolButtonPassword.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonPassword.Click += new System.EventHandler(this.PasswordChange_Click);
            //
            //ToolStripSeparatorFCPEQP
            //
            this.ToolStripSeparatorFCPEQP.Name = "ToolStripSeparatorFCPEQP";
            this.ToolStripSeparatorFCPEQP.Size = new System.Drawing.Size(6, 56);
            //
            //帮助主题
            //
            this.ToolButtonHotKey.Image = global::PLUManager.Properties.Resources.HotKey;
            this.ToolButtonHotKey.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonHotKey.Name = "帮助主题";
            this.ToolButtonHotKey.Size = new System.Drawing.Size(72, 53);
            this.ToolButtonHotKey.Text = "帮助主题";
            this.ToolButtonHotKey.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonHotKey.Click += new System.EventHandler(this.HotKey_Click);
            //
            //用户手册
            //
            this.ToolButtonUserManual.Image = global::PLUManager.Properties.Resources.UserManual;
            this.ToolButtonUserManual.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonUserManual.Name = "用户手册";
            this.ToolButtonUserManual.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonUserManual.Text = "用户手册";
            this.ToolButtonUserManual.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonUserManual.Click += new System.EventHandler(this.HelpPdf_Click);
            //
            //服务器设置
            //
            this.ToolButtonManual.Image = ((System.Drawing.Image)(resources.GetObject("mnXJktmKbp.Image")));
            this.ToolButtonManual.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonManual.Name = "服务器设置";
            this.ToolButtonManual.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonManual.Text = "系统参数";
            this.ToolButtonManual.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonManual.Click += new System.EventHandler(this.ManualPdf_Click);
            //
            //ToolStripSeparatorFCPEQP1
            //
            this.ToolStripSeparatorFCPEQP1.Name = "ToolStripSeparatorFCPEQP1";
            this.ToolStripSeparatorFCPEQP1.Size = new System.Drawing.Size(6, 56);
            //
            //数据同步
            //
            this.ToolButtonSync.Image = ((System.Drawing.Image)(resources.GetObject("bL5JYOcB1J.Image")));
            this.ToolButtonSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonSync.Name = "数据同步";
            this.ToolButtonSync.Size = new System.Drawing.Size(60, 53);
            this.ToolButtonSync.Text = "数据同步";
            this.ToolButtonSync.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonSync.Click += new System.EventHandler(this.SyncData_Click);
            //
            //锁定屏幕
            //
            this.ToolButtonLock.Image = ((System.Drawing.Image)(resources.GetObject("yrTJJHeEsk.Image")));
            this.ToolButtonLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonLock.Name = "锁定屏幕";
            this.ToolButtonLock.Size = new System.Drawing.Size(36, 53);
            this.ToolButtonLock.Text = "锁定屏幕";
            this.ToolButtonLock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonLock.Click += new System.EventHandler(this.LockScreen_Click);
            //
            //程序重启
            //
            this.ToolButtonExit.Image = global::PLUManager.Properties.Resources.Exit;
            this.ToolButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonExit.Name = "程序重启";
            this.ToolButtonExit.Size = new System.Drawing.Size(36, 53);
            this.ToolButtonExit.Text = "退出";
            this.ToolButtonExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolButtonExit.Click += new System.EventHandler(this.Exit_Click);
            //
            //PanelMain
            //
            this.PanelMain.BackColor = System.Drawing.SystemColors.Control;
            this.PanelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 81);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(956, 421);
            this.PanelMain.TabIndex = 3;
            //
            //ImageListLock
            //
            this.ImageListLock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("OReJdaaBjj.ImageStream")));
            this.ImageListLock.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListLock.Images.SetKeyName(0, "n3319_IconLib_img_002_shutdown_1.png");
            this.ImageListLock.Images.SetKeyName(1, "n3321_IconLib_img_003_shutdown_3.png");
            //
            //Main
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 525);
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.MenuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenuStrip1;
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电子天平通讯管家";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
