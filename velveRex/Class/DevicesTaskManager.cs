/*
 * Schedules device jobs through a wait list and a current list. AddTask and AddTaskR fill the wait
 * list with one job per machine per interface option. A 300 ms timer then moves jobs into the
 * current list and runs them. Each tick reclaims jobs marked on the previous tick and admits a
 * waiting job only when no current job uses the same COM port name or address. It then starts jobs
 * whose status is dtoNULL, marks finished ones for reclaim, and raises OnRefresh. The timer
 * switches itself off once both lists are empty, so Start is needed again after new tasks are
 * added.
 */
using System;
using System.Windows.Forms;
using System.Threading;


namespace velveRex.Class
{
    public class DevicesTaskManager
    {
        private devices waitItems;//等待队列
        private devices currentItems; // 当前队列
        private System.Timers.Timer timer;

        private DeviceInterfaceItems interfaceItems;
        private EventOnComplete refreshHandler;
        private EventDeviceOnProgress progressHandler;
        private EventDeviceOnError errorHandler;
        private EventDeviceOnComplete completeHandler;

        public bool IsCloseed
        {
            // True only when both the wait and current lists are empty.
            get { return currentItems.Count == 0 && waitItems.Count == 0; }
        }

        public event EventOnComplete OnRefresh
        {
            add { this.refreshHandler = (EventOnComplete)System.Delegate.Combine(this.refreshHandler, value); }
            remove { this.refreshHandler = (EventOnComplete)System.Delegate.Remove(this.refreshHandler, value); }
        }
        private void DoRefresh() { if (this.refreshHandler != null) this.refreshHandler(this); }
        private void DoProgress(object e, string macid, int max, int value) { if (this.progressHandler != null) this.progressHandler(e, macid, max, value); }
        private void DoError(object e, string macid, int errId, string errMessage) { if (this.errorHandler != null) this.errorHandler(e, macid, errId, errMessage); }
        private void DoComplete(object e, string macid, bool t) { if (this.completeHandler != null) this.completeHandler(e, macid, t); }

        public event EventDeviceOnProgress OnProgress { add { this.progressHandler = (EventDeviceOnProgress)System.Delegate.Combine(this.progressHandler, value); } remove { this.progressHandler = (EventDeviceOnProgress)System.Delegate.Remove(this.progressHandler, value); } }

        public event EventDeviceOnError OnError
        {
            add { this.errorHandler = (EventDeviceOnError)System.Delegate.Combine(this.errorHandler, value); }
            remove { this.errorHandler = (EventDeviceOnError)System.Delegate.Remove(this.errorHandler, value); }
        }

        public event EventDeviceOnComplete OnComplete
        {
            add { this.completeHandler = (EventDeviceOnComplete)System.Delegate.Combine(this.completeHandler, value); }
            remove { this.completeHandler = (EventDeviceOnComplete)System.Delegate.Remove(this.completeHandler, value); }
        }

        public devices CurrentlyItems
        {
            get { return currentItems; }
        }

        public devices Items
        {
            get { return waitItems; }
        }

        public DevicesTaskManager()
        {
            waitItems = new devices();
            currentItems = new devices();
            timer = null;

            interfaceItems = new DeviceInterfaceItems();
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so OnRefresh handlers
            // are called off the UI thread.
            timer = new System.Timers.Timer();
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.Interval = 300;
            timer.Enabled = false;
        }

        public void Clear()
        {
            // Only pending jobs are dropped; jobs already in the current list keep running.
            waitItems.Clear();
        }

        public void Start()
        {
            if (timer.Enabled == false)
            {
                // 启动
                timer.Enabled = true;
            }
        }

        public void Stop()
        {
            // Pending jobs are cleared first, so the next tick admits nothing new. Then every
            // running job is asked to close.
            Clear();
            for (int i = 0; i < CurrentlyItems.Count; i++) {
                devicesitem d = CurrentlyItems[i];
                d.Close();
            }
            Thread.Sleep(100);
        }

        public devices AddTask(MachineItems e, TaskOption o, params DeviceInterfaceOption[] Options)
        {
            // Each call replaces any jobs still waiting. Options form the inner loop, so 2
            // machines and 3 options give 6 jobs in machine order.
            waitItems.Clear();
            for (int i = 0; i < e.Count; i++)
            {
                for (int s = 0; s < Options.Length; s++)
                {
                    // Mc gets the job's 1-based position in the wait list at the time it is added.
                    e[i].Mc = (waitItems.Count + 1).ToString(); 
                    devicesitem d = waitItems.Adddevice(e[i], o, Options[s]);
                    // The caption is the option's index within the manager's interface list.
                    d.TaskCaption = interfaceItems.IndexOf(Options[s]);
                    // Jobs report through the manager's current handlers, so handlers added
                    // afterwards (the CommunicateView made after the first AddTask) still reach them.
                    d.OnProgress += DoProgress;
                    d.OnComplete += DoComplete;
                    d.OnError += DoError;
                    d.ID = waitItems.Count + 1;
                }
            }
            return waitItems;
        }


        /// <summary>
        /// Same as AddTask, except that each entry carries its own TaskOption instead of one shared
        /// for all jobs.
        /// </summary>
        public devices AddTaskR(MachineItems e, DeviceInterfaceR[] Options) 
        {
            waitItems.Clear();
            for (int i = 0; i < e.Count; i++)
            {
                for (int s = 0; s < Options.Length; s++)
                {
                    e[i].Mc = (waitItems.Count + 1).ToString();
                    devicesitem d = waitItems.Adddevice(e[i], Options[s].Toption, Options[s].Option);
                    d.TaskCaption = interfaceItems.IndexOf(Options[s].Option);
                    d.OnProgress += DoProgress;
                    d.OnComplete += DoComplete;
                    d.OnError += DoError;
                    d.ID = waitItems.Count + 1;
                }
            }
            return waitItems;
        }

        private void MarkRecycle(devices Items)
        {
            // Only B_Status is set, not Status. Recycle checks B_Status at the start of the next
            // tick, so a finished job stays visible in the current list for one more refresh.
            for (int i = 0; i < Items.Count; i++)
            {
                devicesitem d = Items[i];
                switch (d.Status)
                {
                    case devicestatusoption.dtoOK:
                    case devicestatusoption.dtoFail:
                        {
                            // 回收使用过后的项目
                            d.B_Status = devicestatusoption.dtoRecycle;
                            break;
                        }
                }
            }
        }

        private void ExecuteNew(devices Items)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                devicesitem d = Items[i];
                switch (d.Status)
                {
                    // Only jobs that were never started are run. Status becomes dtoUseing before
                    // Execute, so the repeated ExecuteNew calls within one tick do not start a job
                    // twice.
                    case devicestatusoption.dtoNULL:
                        {
                            // 启动新的任务
                            d.Status = devicestatusoption.dtoUseing;
                            d.Execute();
                            break;
                        }
                     default:break;
                }
            }
        }

        private void Recycle(devices Items)
        {
            // Matches are collected into a separate list first, because removing entries while
            // indexing the same list would skip the one after each removal.
            devices items = new devices();
            items.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                devicesitem d = Items[i];
                // 判断这个指令是否可以 执行回收操作 即:在当前队列中己经完成,或执行失败
                if (d.B_Status == devicestatusoption.dtoRecycle)
                    items.Add(d);
            }
            // 从当前队以中回收 己经执行完成的指令
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Abort();
                Items.Remove(items[i]);
            }
        }

        private void timer_Elapsed(object sender, EventArgs e)
        {
            try
            {
                // 停止计用器
                timer.Enabled = false;
                // 回收当前队列中 完成的指令
                Recycle(currentItems);
                // 执行新的指令 同一设备在当前队列中只保留一个指令
                for (int i = 0; i < waitItems.Count; i++)
                {
                    bool v = false;
                    devicesitem d = waitItems[i];
                    // A COM job is compared by port name and any other job by address. For
                    // example, with two waiting jobs on the same port, the first is admitted and
                    // the second waits until the first is reclaimed.
                    if (d.SocketItem.Mode == deviceoption.doCOM)
                    {
                        v = currentItems.IndexOfPortName(d.SocketItem.PortName);
                    }
                    else
                    {
                        v = currentItems.IndexOfs(d.SocketItem.Address);
                    }
                    // 在当前队列 找不到相同的设备
                    if (v == false)
                    {
                        currentItems.Add(d);
                        // Jobs are not removed from the wait list inside this loop, so the index
                        // stays valid; removal happens in the finally block.
                        ExecuteNew(currentItems);
                    }
                }
            }
            finally
            {
                int j = 0;
                // Runs even when the tick throws, so admitted jobs always leave the wait list and
                // the timer is rescheduled.
                for (; j < currentItems.Count; j++)
                    waitItems.Remove(currentItems[j]);
                MarkRecycle(currentItems);
                DoRefresh();
                // Keeps ticking while any job is waiting or current; otherwise the timer stays off
                // until Start is called.
                timer.Enabled = currentItems.Count > 0 || waitItems.Count > 0;
            }
        }
    }
}
