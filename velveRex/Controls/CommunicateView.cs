/*
 * Shows the shared task manager's device tasks in a grid, one row per task, and keeps each row's
 * status, progress and error details current while the tasks run. Execute clears the grid and arms
 * Timer1. Timer1's single tick fills the rows from TaskManager1.Items and only then starts the
 * manager, so every row exists before the first event arrives. Manager events may come from other
 * threads: each manager handler first drops the event once the manager reports IsCloseed, then
 * re-invokes itself on the grid's thread. A successful read hands the device data to one shared
 * SavePackageClass, whose progress callbacks update the same row. The form will not close until
 * the manager is closed; the stop button stops the manager, and Timer2 polls until it is closed
 * and then ends the dialog.
 */
using zalvetroDevice;
using velveRex.Class;
using System;
using System.Windows.Forms;

namespace velveRex.Controls
{
    public class CommunicateView : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One-shot starter. Its tick disables it before doing anything, so rows are built and the
        /// manager is started once per Execute call.
        /// </summary>
        private System.Windows.Forms.Timer Timer1;
        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.TabPage TabPage1;
        /// <summary>
        /// Stop poller. Each tick asks the manager to stop and keeps rescheduling itself until
        /// IsCloseed is true. No Interval is set, so it uses the Windows Forms default of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer Timer2;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Button Button1;
        /// <summary>
        /// Handlers address cells by index: 0 task caption, 1 status, 2 progress text, 3 connection
        /// description, 4 connection mode, 5 error number, 6 error message. Reordering the columns
        /// would break every handler.
        /// </summary>
        private System.Windows.Forms.DataGridView DG1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        /// <summary>
        /// A single instance serves every completed read. Its ID is overwritten just before each
        /// save call, and that ID is the key Save1_OnProgress uses to find the row.
        /// </summary>
        private SavePackageClass Save1 = new SavePackageClass();

        /// <summary>
        /// The handlers are detached before the components are disposed. Otherwise the long-lived
        /// TaskManager1 would keep calling into a disposed grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PublicDefine.TaskManager1.OnComplete -= Communicate1_OnComplete;
                PublicDefine.TaskManager1.OnProgress -= Communicate1_OnProgress;
                PublicDefine.TaskManager1.OnRefresh -= Communicate1_OnRefresh;
                PublicDefine.TaskManager1.OnError -= Communicate1_OnError;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DG1 is added to Controls before TabControl1. Docking lays out the Top-docked tab strip
        /// first, and the Fill-docked grid then takes the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicateView));
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Label1 = new System.Windows.Forms.Label();
            this.Button1 = new System.Windows.Forms.Button();
            this.Timer2 = new System.Windows.Forms.Timer(this.components);
            this.DG1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG1)).BeginInit();
            this.SuspendLayout();
            // 
            // Timer1
            // 
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(691, 69);
            this.TabControl1.TabIndex = 11;
            // 
            // TabPage1
            // 
            this.TabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TabPage1.Controls.Add(this.Panel1);
            this.TabPage1.Location = new System.Drawing.Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage1.Size = new System.Drawing.Size(683, 43);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "通讯";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Controls.Add(this.Button1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel1.Location = new System.Drawing.Point(3, 3);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(675, 40);
            this.Panel1.TabIndex = 11;
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label1.ForeColor = System.Drawing.Color.Red;
            this.Label1.Location = new System.Drawing.Point(5, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(574, 23);
            this.Label1.TabIndex = 1;
            this.Label1.Tag = "Label1";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Button1
            // 
            this.Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Button1.Location = new System.Drawing.Point(583, 5);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(89, 29);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "停止";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Timer2
            // 
            this.Timer2.Tick += new System.EventHandler(this.Timer2_Tick);
            // 
            // DG1
            // 
            this.DG1.AllowUserToAddRows = false;
            this.DG1.AllowUserToDeleteRows = false;
            this.DG1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.DG1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG1.Location = new System.Drawing.Point(0, 69);
            this.DG1.Name = "DG1";
            this.DG1.ReadOnly = true;
            this.DG1.RowHeadersWidth = 10;
            this.DG1.RowTemplate.Height = 23;
            this.DG1.Size = new System.Drawing.Size(691, 289);
            this.DG1.TabIndex = 15;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Column1";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "任务";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Column2";
            this.Column2.HeaderText = "状态";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Column3";
            this.Column3.HeaderText = "进度";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 60;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Column4";
            this.Column4.HeaderText = "连接";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 200;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Column5";
            this.Column5.HeaderText = "方式";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "Column6";
            this.Column6.HeaderText = "错误号";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 60;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "Column7";
            this.Column7.HeaderText = "错误信息";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // CommunicateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 358);
            this.Controls.Add(this.DG1);
            this.Controls.Add(this.TabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CommunicateView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通讯";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommunicateView_FormClosing);
            this.Load += new System.EventHandler(this.CommunicateView_Load);
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG1)).EndInit();
            this.ResumeLayout(false);
        }

        public CommunicateView()
        {
            InitializeComponent();
            // Both timers stay off until Execute or the stop button arms them, so showing the form
            // alone does not start any communication.
            Timer1.Enabled = false;
            Timer2.Enabled = false;
            // These subscriptions are removed in Dispose, so the shared task manager releases
            // this form once it is disposed.
            PublicDefine.TaskManager1.OnComplete += Communicate1_OnComplete;
            PublicDefine.TaskManager1.OnProgress += Communicate1_OnProgress;
            PublicDefine.TaskManager1.OnRefresh += Communicate1_OnRefresh;
            PublicDefine.TaskManager1.OnError += Communicate1_OnError;
        }

        /// <summary>
        /// 表格显示启动项目
        /// </summary>
        public void Execute()
        {
            // Old rows are removed here because sendEnc only adds a row when no row with the same
            // ID exists. Without this, rows from an earlier run would be reused with their stale
            // cell values.
            DG1.Rows.Clear();

            Timer1.Enabled = true;
        }

        #region 实现方法
        /// <summary>
        /// 检索数据表批示
        /// </summary>
        private System.Windows.Forms.DataGridViewRow findItem(System.Windows.Forms.DataGridView dg, string 网络id)
        {
            // Linear scan that returns the first row whose header text equals the ID, or null if
            // none matches. Rows are only created by sendEnc, which always sets the header. Every
            // handler silently skips a task that has no row.
            for (int i = 0; i < dg.Rows.Count; i++)
            {
                System.Windows.Forms.DataGridViewRow d1 = dg.Rows[i];
                if (d1.HeaderCell.Value.ToString() == 网络id.ToString())
                {
                    return d1;
                }
            }
            return null;
        }

        /// <summary>
        /// 当前状态改变
        /// </summary>
        private void OnRefresh()
        {
            // Walks the manager's CurrentlyItems rather than Items, so only tasks the manager
            // currently reports are restyled.
            for (int i = 0; i < PublicDefine.TaskManager1.CurrentlyItems.Count; i++)
            {
                devicesitem d1 = PublicDefine.TaskManager1.CurrentlyItems[i];
                System.Windows.Forms.DataGridViewRow d2 = findItem(DG1, d1.ID.ToString());
                if (d2 != null)
                {
                    // Finished tasks are left alone. Communicate1_OnComplete gives them their
                    // final status and colours, and a later refresh must not paint them back to
                    // the in-progress style.
                    if (d1.Status != devicestatusoption.dtoFail && d1.Status != devicestatusoption.dtoOK)
                    {
                        d2.Cells[1].Value = d1.Status.ToString();
                        d2.DefaultCellStyle.BackColor = System.Drawing.Color.DarkGoldenrod;
                        d2.DefaultCellStyle.ForeColor = System.Drawing.Color.Lavender;
                    }
                }
            }

        }

        #endregion

        #region 事件
        /// <summary>
        /// 当前状态改变
        /// </summary>
        private void Communicate1_OnRefresh(object sender)
        {
            // This check comes before marshalling. A late event after shutdown therefore never
            // reaches the form.
            if (PublicDefine.TaskManager1.IsCloseed) return;

            if (DG1.InvokeRequired)
            {
                // The self-call is wrapped in a delegate and sent through the synchronous Invoke,
                // so the raising thread waits until the UI thread has updated the grid. The second
                // pass takes the else branch.
                EventOnComplete EventAction = new EventOnComplete(Communicate1_OnRefresh);
                DG1.Invoke(EventAction, sender);
            }
            else
            {
                OnRefresh();
            }
        }

        /// <summary>
        /// 错误事件的处理
        /// </summary>
        private void Communicate1_OnError(object sender, string errClass, int ErrID, string Details)
        {
            if (PublicDefine.TaskManager1.IsCloseed) return;

            if (DG1.InvokeRequired)
            {
                EventDeviceOnError EventAction = new EventDeviceOnError(Communicate1_OnError);
                DG1.Invoke(EventAction, sender, errClass, ErrID, Details);
            }
            else
            {
                // This pause runs on the UI thread after marshalling, so it briefly blocks both
                // the UI and the thread waiting on Invoke.
                System.Threading.Thread.Sleep(100);
                devicesitem dev = (devicesitem)sender;
                System.Windows.Forms.DataGridViewRow dgvr = findItem(DG1, dev.ID.ToString());
                if (dgvr != null)
                {
                    // The status, error number and error message are read from the task item
                    // itself, not from the errClass, ErrID and Details arguments.
                    dgvr.Cells[1].Value = ((devicestatusoption)dev.Status).ToString();
                    dgvr.Cells[5].Value = dev.ErrorId.ToString();
                    dgvr.Cells[6].Value = (string.IsNullOrEmpty(dev.ErrorMessage) ? "" : dev.ErrorMessage.ToString());
                }
            }
        }

        /// <summary>
        /// Raised by Save1 while it stores read data. sender is the row key that was set in
        /// Save1.ID before the save started.
        /// </summary>
        private void Save1_OnProgress(string sender, int countid, int id, bool done, ref bool state)
        {
            if (DG1.InvokeRequired)
            {
                SavePackageOnProgress EventAction = new SavePackageOnProgress(Save1_OnProgress);
                // The current value of state is passed into the marshalled call.
                DG1.Invoke(EventAction, sender, countid, id, done, state);
            }
            else
            {
                System.Windows.Forms.DataGridViewRow dgvr = findItem(DG1, sender.ToString());
                if (dgvr != null)
                {
                    // Progress is shown as "id / countid". For example, id 3 with countid 10 shows
                    // "3 / 10" in the progress column.
                    dgvr.Cells[2].Value = id.ToString() + " / " + countid.ToString();
                }
            }
        }

        /// <summary>
        /// 任务完成时的事件处理
        /// </summary>
        private void Communicate1_OnComplete(object sender, string msg, bool state)
        {
            // The handler's order is: check whether the manager is closed, marshal to the UI
            // thread, then update the row and possibly save data.
            if (PublicDefine.TaskManager1.IsCloseed) return;

            if (DG1.InvokeRequired)
            {
                EventDeviceOnComplete EventAction = new EventDeviceOnComplete(Communicate1_OnComplete);
                DG1.Invoke(EventAction, sender, msg, state);
            }
            else
            {
                devicesitem dev = (devicesitem)sender;
                // The connection's ID. Some save methods receive it alongside the device data.
                string mycode = dev.SocketItem.ID;

                System.Windows.Forms.DataGridViewRow dgvr = findItem(DG1, dev.ID.ToString());
                if (dgvr != null)
                {
                    // The status text is written for every status. Only failure and success also
                    // get error details and row colours.
                    dgvr.Cells[1].Value = ((devicestatusoption)dev.Status).ToString();
                    switch (dev.Status)
                    {
                        case devicestatusoption.dtoFail:
                            dgvr.Cells[5].Value = dev.ErrorId.ToString();
                            dgvr.Cells[6].Value = (string.IsNullOrEmpty(dev.ErrorMessage) ? "" : dev.ErrorMessage.ToString());
                            dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.FromName("DARKSLATEBLUE");
                            dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                            break;
                        case devicestatusoption.dtoOK:
                            // Data is saved only for read tasks that succeeded. Writes and failed
                            // reads just update the row.
                            if (dev.Option == TaskOption.toRead)    //给出数据结果
                            {
                                // This attaches Save1_OnProgress once for each successful read
                                // completion, so the handler can end up attached more than once.
                                Save1.OnProgress += Save1_OnProgress;
                                // The interface option decides both which save method runs and
                                // which type dev.Dev is cast to. A mismatch between the two would
                                // make the cast throw. An option not listed here saves nothing but
                                // still reaches the success styling below.
                                switch (dev.InterfaceOption)
                                {
                                    case DeviceInterfaceOption.diOTPLU:
                                        {
                                            TPLU v = (TPLU)dev.Dev;
                                            // Save1.ID is set before each save call, so that
                                            // progress reported during the save finds this task's
                                            // row.
                                            Save1.ID = dev.ID.ToString();
                                            Save1.PLUSave(v);
                                            break;
                                        }
                                    case DeviceInterfaceOption.diOTDanRe:
                                        {
                                            TDanRe v = (TDanRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.DanReSave(v, mycode);
                                            break;
                                        }
                                    case DeviceInterfaceOption.diOTMarpro:
                                        {
                                            TMarpro v = (TMarpro)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.MarproSave(v);
                                            break;
                                        }
                                    case DeviceInterfaceOption.diOTUpReport:
                                        {
                                            TUpRe v = (TUpRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.UpReSave(v);
                                            break;
                                        }
                                    case DeviceInterfaceOption.diOTZuRe:
                                        {
                                            TZuRe v = (TZuRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.ZuReSave(v, mycode);
                                            break;
                                        }
                                    case DeviceInterfaceOption.diOTBuRe:
                                        {
                                            TBuRe v = (TBuRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.BuReSave(v, mycode);
                                            break;
                                        }
                                    case DeviceInterfaceOption.diOTLinRe:
                                        {
                                            TLinRe v = (TLinRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.LinReSave(v, mycode);
                                            break;
                                        }
                                    case DeviceInterfaceOption.dioTTotalRe:
                                        {
                                            TTotalRe v = (TTotalRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.TotalReSave(v, mycode);
                                            break;
                                        }
                                    case DeviceInterfaceOption.dioTDayRe:
                                        {
                                            TDayRe v = (TDayRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.DayReSave(v, mycode);
                                            break;
                                        }
                                    case DeviceInterfaceOption.dioTMonthRe:
                                        {
                                            TMonthRe v = (TMonthRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.MonthReSave(v, mycode);
                                            break;
                                        }
                                    case DeviceInterfaceOption.dioTWeekRe:
                                        {
                                            TWeekRe v = (TWeekRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.WeekReSave(v, mycode);
                                            break;
                                        }
                                    case DeviceInterfaceOption.dioTHourRe:
                                        {
                                            THourRe v = (THourRe)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.HourReSave(v, mycode);
                                            break;
                                        }
                                    case DeviceInterfaceOption.diOTXcLabel:
                                        {
                                            TXcLabel v = (TXcLabel)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.LabelSave(v);
                                            break;
                                        }
                                    case DeviceInterfaceOption.diOTJiQi:
                                        {
                                            TJiQi v = (TJiQi)dev.Dev;
                                            Save1.ID = dev.ID.ToString();
                                            Save1.JiQiSave(v);
                                            break;
                                        }
                                }
                            }
                            // Reached by every successful completion, read or not. The error
                            // number and message are still copied, so a success row shows whatever
                            // those fields hold.
                            dgvr.Cells[5].Value = dev.ErrorId.ToString();
                            dgvr.Cells[6].Value = (string.IsNullOrEmpty(dev.ErrorMessage) ? "" : dev.ErrorMessage.ToString());
                            dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.FromName("TEAL");
                            dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// 在执行阶段，计数完成的事件
        /// </summary>
        private void Communicate1_OnProgress(object sender, string msg, int max, int current)
        {
            if (PublicDefine.TaskManager1.IsCloseed) return;

            if (DG1.InvokeRequired)
            {
                EventDeviceOnProgress EventAction = new EventDeviceOnProgress(Communicate1_OnProgress);
                DG1.Invoke(EventAction, sender, msg, max, current);
            }
            else
            {
                devicesitem dev = (devicesitem)sender;
                System.Windows.Forms.DataGridViewRow dgvr = findItem(DG1, dev.ID.ToString());
                // Shown as "current / max". For example, current 5 of max 20 shows "5 / 20".
                if (dgvr != null) dgvr.Cells[2].Value = current.ToString() + " / " + max.ToString();
            }

        }


        /// <summary>
        /// 压入设备表格
        /// </summary>
        private void sendEnc(devicesitem taskitem)
        {
            // Adds a row only if none exists for this ID, so duplicate IDs in Items produce a
            // single row that is shared by their events.
            System.Windows.Forms.DataGridViewRow dgvr = findItem(DG1, taskitem.ID.ToString());
            if (dgvr == null)
            {
                dgvr = new System.Windows.Forms.DataGridViewRow();
                // CreateCells builds one cell per grid column, so the fixed indexes below exist.
                dgvr.CreateCells(DG1);
                // The header value is the lookup key that findItem compares against.
                dgvr.HeaderCell.Value = taskitem.ID.ToString();
                dgvr.Cells[0].Value = taskitem.TaskCaption;
                dgvr.Cells[1].Value = taskitem.Status.ToString();
                dgvr.Cells[2].Value = "";
                string connectcmd = "";
                // The description depends on the connection mode. COM shows the port name, UDP
                // shows the address, and any other mode leaves the connection column empty.
                switch (taskitem.SocketItem.Mode)
                {
                    case deviceoption.doCOM:
                        connectcmd = $"{taskitem.SocketItem.ScaleNum } , ' 波特率 " + taskitem.SocketItem.PortName + $" 端口 { taskitem.SocketItem.Name }";
                        break;
                    case deviceoption.doUDP:
                        connectcmd = $"{taskitem.SocketItem.ScaleNum } , ' Ip " + taskitem.SocketItem.Address + $" 端口 { taskitem.SocketItem.Name }";
                        break;
                }
                dgvr.Cells[3].Value = connectcmd;
                dgvr.Cells[4].Value = taskitem.SocketItem.Mode.ToString();
                dgvr.Cells[5].Value = "";
                dgvr.Cells[6].Value = "";
                DG1.Rows.Add(dgvr);
            }
        }

        /// <summary>
        /// 压入传输设备
        /// </summary>
        private void InsertToSendrates_View()
        {
            // Iterates Items, the full task list, unlike OnRefresh, which reads CurrentlyItems.
            for (int i = 0; i < PublicDefine.TaskManager1.Items.Count; i++)
            {
                devicesitem item = PublicDefine.TaskManager1.Items[i];
                sendEnc(item);
            }
        }


        /// <summary>
        /// 进入计时器，等待程序运行完成
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            Timer1.Enabled = false;
            InsertToSendrates_View();
            // Start is called after the rows are built, because events for a task without a row
            // are dropped by every handler.
            PublicDefine.TaskManager1.Start();
        }

        private void CommunicateView_Load(object sender, EventArgs e)
        {
            // This Close goes through CommunicateView_FormClosing, so it only takes effect if the
            // manager already reports IsCloseed.
            if (PublicDefine.TaskManager1.Items.Count == 0) Close();
            Button1.Enabled = true; //显示停止按钮
            Label1.Text = "";
            // Passes this form and its name to the shared translation helper.
            PublicDefine.translatelanguage1.Execute("CommunicateView", this);
        }

        private void CommunicateView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!PublicDefine.TaskManager1.IsCloseed)
            {
                // The user cannot close the window mid-run. The exit path is the stop button
                // followed by Timer2 setting DialogResult.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 停止通讯
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // Disabled at once so the stop sequence cannot be started twice.
            Button1.Enabled = false;
            // Items is cleared before Stop, so a later Execute and Timer1 tick find no tasks to
            // add.
            PublicDefine.TaskManager1.Items.Clear();
            PublicDefine.TaskManager1.Stop();
            Timer2.Enabled = true;
        }

        /// <summary>
        /// 进入计数器，检查通讯是否完成
        /// </summary>
        private void Timer2_Tick(object sender, EventArgs e)
        {
            // b stays false if Stop throws. The finally block then re-arms the timer and the poll
            // retries on the next tick.
            bool b = false;
            // Turned off for the body of the tick, so a tick raised during DoEvents cannot start a
            // second, overlapping pass.
            Timer2.Enabled = false;
            try
            {
                PublicDefine.TaskManager1.Stop();
                b = PublicDefine.TaskManager1.IsCloseed;
                if (b)
                {
                    // Pending messages are pumped before closing so that any UI work already
                    // queued is processed first; the FormClosing handler would cancel the close if
                    // IsCloseed were still false. The view is always shown with ShowDialog: its
                    // DialogResult ends it even while the dialog that opened it (Receipt) is the
                    // active window, where Mono drops Close.
                    System.Windows.Forms.Application.DoEvents();
                    this.DialogResult = DialogResult.OK;
                }
            }
            finally
            {
                // Polling continues until the manager reports closed, and stops once the dialog
                // result has been set.
                Timer2.Enabled = !b;
            }

        }


        /// <summary>
        /// Unlike Button1_Click, it keeps Items and sets the status label text through the
        /// translation helper before stopping.
        /// </summary>
        private void Tst0(object sender, EventArgs e)
        {
            // Not wired to any control; the stop button uses Button1_Click. Only asks the manager
            // to stop and leaves closing to Timer2's polling.
            Label1.Text = PublicDefine.translatelanguage1.GetMsg("IsStop", "系统正在退出");
            PublicDefine.TaskManager1.Stop();
            Timer2.Enabled = true;
        }
        #endregion

        #region 属性

        /// <summary>
        /// Hides or shows only the tab strip that holds the stop button and the status label. The
        /// Fill-docked grid then grows into the freed space.
        /// </summary>
        public void SetVisible(bool t)
        {
            TabControl1.Visible = t;
        }

        #endregion
    }
}
