/*
 * Runs device tasks for machines, each on its own worker thread, and keeps a list of those tasks.
 * A devicesitem is configured through SetSocketHandle, and Execute then starts a thread that runs
 * RunTask, which dispatches to Write, UpDate, Read, Ping or SyncDatetime. Each of these marks the
 * item as in use and picks one of DeviceInterface's interface objects by the interface kind. It
 * then waits until that object reports the machine idle, applies the machine's connection settings
 * and calls the operation. Progress, error and completion events from DeviceInterface are passed
 * on through the item's own events, and completion sets the status to OK or Fail. The devices list
 * creates items, finds them by port name, address or interface object, and counts the items that
 * are in use.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Security.Cryptography;




namespace velveRex.Class
{
    /// <summary>
    /// One device task with its settings, status and events; SetSocketHandle must run before
    /// Execute, because the worker thread reads the task kind, interface kind and machine settings
    /// it stores.
    /// </summary>
    public class devicesitem
    {
        #region 事件定义;
        public event EventDeviceOnProgress OnProgress;
        public event EventDeviceOnError OnError;
        public event EventDeviceOnComplete OnComplete;


        /// <summary>
        /// Each item owns its own DeviceInterface, and the constructor subscribes this item's three
        /// handlers to it.
        /// </summary>
        private DeviceInterface dataInterface = new DeviceInterface();
        /// <summary>
        /// Filled from the caller's MachineItem by Assing; its Mc, Address, Port, BaudRate,
        /// PortName and Mode feed SetupDevice and the list lookups.
        /// </summary>
        private MachineItem machineItem = new MachineItem();
        private int errorId = 0;
        private string errorMessage = "";
        /// <summary>
        /// Starts as dtoNULL, becomes dtoUseing when an operation begins, and becomes dtoOK or
        /// dtoFail in the completion handler; the list treats dtoUseing as busy.
        /// </summary>
        private devicestatusoption status = devicestatusoption.dtoNULL;
        private devicestatusoption bStatus = devicestatusoption.dtoNULL;
        private DeviceInterfaceOption interfaceOption = DeviceInterfaceOption.diONULL;
        /// <summary>
        /// Null until SelectInterface assigns one of DeviceInterface's members; Close aborts it and
        /// the list matches items against it.
        /// </summary>
        private zalvetroDevice.TInterfaceBase dev;
        private TaskOption taskOption;
        /// <summary>
        /// Passed to dev.Read as the read count; it stays 0 unless the ReadCount property sets it.
        /// </summary>
        private int readCount = 0;
        private int id = 0;
        private string taskCaption = "";
        private System.Threading.Thread workThread = null;
        /// <summary>
        /// Set by Abort and checked on every pass of the WaitIdle loop so that a pending wait can
        /// end.
        /// </summary>
        private bool aborted = false;

        public devicestatusoption Status
        {
            get { return status; }
            set { status = value; }
        }

        #endregion;


        #region IProgressEvent 成员

        /// <summary>
        /// Status is set before OnComplete is raised, so a subscriber that reads Status inside its
        /// handler already sees dtoOK or dtoFail.
        /// </summary>
        void DataInterface_OnComplete(object Sender, string msg, bool b)
        {
            if (b)
            {
                status = devicestatusoption.dtoOK;

            }
            else
            {
                status = devicestatusoption.dtoFail;
            }
            if (OnComplete != null)
                OnComplete(this, msg, b);

        }

        /// <summary>
        /// The code and text are stored before the event is raised, so ErrorId and ErrorMessage
        /// hold the latest error; they are overwritten on each error and never cleared here.
        /// </summary>
        void DataInterface_OnError(object Sender, string msg, int err, string errmsg)
        {
            errorId = err;
            errorMessage = errmsg;
            if (OnError != null)
                OnError(this, msg, err, errmsg);
        }

        void DataInterface_OnProgress(object Sender, string msg, int Progress, int Max)
        {

            // DeviceInterface gives the position first; this item's event takes the maximum first.
            if (OnProgress != null)
                OnProgress(this, msg, Max, Progress);
        }

        public DeviceInterface DataInterface
        {
            get
            {
                return dataInterface;
            }
        }

        public string TaskCaption
        {
            get { return taskCaption; }
            set { taskCaption = value; }
        }

        #endregion

        public devicestatusoption B_Status
        {
            get { return bStatus; }
            set { bStatus = value; }
        }

        public zalvetroDevice.TInterfaceBase Dev { get { return dev; } }
        public int ID { get { return id; } set { id = value; } }

        public int ReadCount { get { return readCount; } set { readCount = value; } }


        public string ErrorMessage { get { return errorMessage; } }
        public int ErrorId { get { return errorId; } }

        public MachineItem SocketItem { get { return machineItem; } }

        /// <summary>
        /// Sleeps 50 ms before every check, so even an idle machine costs at least one sleep, and
        /// loops while CheckStatus returns true for this machine's Mc text. It returns once
        /// CheckStatus gives false or aborted is set, with no timeout otherwise.
        /// </summary>
        void WaitIdle(zalvetroDevice.TInterfaceBase dv)
        {

            while (true)
            {
                if (aborted) return;
                System.Threading.Thread.Sleep(50);
                bool b = dv.CheckStatus(machineItem.Mc.ToString());
                if (!b) return;
            }

        }

        /// <summary>
        /// The wait comes before any property is set, so a busy interface is not reconfigured
        /// mid-task. Mode is 0 by default and becomes 1 only when the machine's mode is doCOM.
        /// </summary>
        void SetupDevice(zalvetroDevice.TInterfaceBase dv)
        {
            WaitIdle(dv);
            dv.AddDevice(machineItem.Mc.ToString());
            dv.Multithreading = true;
            dv.Host = machineItem.Address.ToString();
            dv.Port = machineItem.Port;
            dv.BaudRate = machineItem.BaudRate;
            dv.CommName = machineItem.PortName;
            dv.MacId = machineItem.Mc.ToString();
            dv.Mode = 0;
            if (machineItem.Mode == deviceoption.doCOM) dv.Mode = 1;
        }



        /// <summary>
        /// diOTPLU and diOSyncDatetime both map to plu1, so date sync runs through the same object
        /// as PLU work. A kind with no case, such as diONULL, leaves dev as it was.
        /// </summary>
        void SelectInterface(DeviceInterfaceOption tp)
        {

            switch (tp)
            {
                case DeviceInterfaceOption.diOTPLU:
                case DeviceInterfaceOption.diOSyncDatetime:
                    dev = dataInterface.plu1;
                    break;
                case DeviceInterfaceOption.diOTJiQi:
                    dev = dataInterface.jiqi1;
                    break;
                case DeviceInterfaceOption.diOTDepartment:
                    dev = dataInterface.dept1;
                    break;
                case DeviceInterfaceOption.diOTGroup:
                    dev = dataInterface.group1;
                    break;
                case DeviceInterfaceOption.diOTDefBarCode:
                    dev = dataInterface.defBar1;
                    break;
                case DeviceInterfaceOption.diOTDiscount:
                    dev = dataInterface.discount1;
                    break;
                case DeviceInterfaceOption.diOTHotKey:
                    dev = dataInterface.hotkey1;
                    break;
                case DeviceInterfaceOption.diOTIngredient:
                    dev = dataInterface.ingredient1;
                    break;
                case DeviceInterfaceOption.diOTOtherMsg:
                    dev = dataInterface.othermsg1;
                    break;
                case DeviceInterfaceOption.diOTUnitWeight:
                    dev = dataInterface.unitwd1;
                    break;
                case DeviceInterfaceOption.diOTXcLabel:
                    dev = dataInterface.label1;
                    break;
                case DeviceInterfaceOption.diOTProgram:
                    dev = dataInterface.program1;
                    break;
                case DeviceInterfaceOption.diOTBan:
                    dev = dataInterface.ban1;
                    break;
                case DeviceInterfaceOption.diOTFont:
                    dev = dataInterface.font1;
                    break;
                case DeviceInterfaceOption.diOTADMessage:
                    dev = dataInterface.ad1;
                    break;
                case DeviceInterfaceOption.diOTEQMessage:
                    dev = dataInterface.qr1;
                    break;
                case DeviceInterfaceOption.diOTReceipt:
                    dev = dataInterface.re1;
                    break;
                case DeviceInterfaceOption.diOTMarpro:
                    dev = dataInterface.ma1;
                    break;
                case DeviceInterfaceOption.diOTReport:
                    dev = dataInterface.rt1;
                    break;
                case DeviceInterfaceOption.diOTareTable:
                    dev = dataInterface.taretb1;
                    break;
                case DeviceInterfaceOption.diOTDanRe:
                    dev = dataInterface.danre1;
                    break;
                case DeviceInterfaceOption.diOTUpReport:
                    dev = dataInterface.upre1;
                    break;
                case DeviceInterfaceOption.diOTBuRe:
                    dev = dataInterface.bure1;
                    break;
                case DeviceInterfaceOption.diOTZuRe:
                    dev = dataInterface.zure1;
                    break;
                case DeviceInterfaceOption.diOTLinRe:
                    dev = dataInterface.linre1;
                    break;
                case DeviceInterfaceOption.dioTTotalRe:
                    dev = dataInterface.totalre1;
                    break;
                case DeviceInterfaceOption.dioTDayRe:
                    dev = dataInterface.dayre1;
                    break;
                case DeviceInterfaceOption.dioTMonthRe:
                    dev = dataInterface.monthre1;
                    break;
                case DeviceInterfaceOption.dioTWeekRe:
                    dev = dataInterface.weekre1;
                    break;
                case DeviceInterfaceOption.dioTHourRe:
                    dev = dataInterface.hourre1;
                    break;
            }

        }

        /// <summary>
        /// Called by Adddevice before the item is returned; it only stores settings and starts
        /// nothing.
        /// </summary>
        public void SetSocketHandle(MachineItem obj, TaskOption op, DeviceInterfaceOption Options)
        {
            interfaceOption = Options;
            taskOption = op;
            machineItem.Assing(obj);
        }
        /// <summary>
        /// Stops only the selected interface object, not the worker thread or a WaitIdle loop, and
        /// does nothing if no operation has selected an interface yet.
        /// </summary>
        public void Close()
        {
            if (dev != null)
                dev.Abort();
        }

        /// <summary>
        /// The flag is set before the thread is aborted, so a wait loop can also end by itself. The
        /// flag is never reset, so any later WaitIdle on this item returns at once.
        /// </summary>
        public void Abort()
        {
            aborted = true;
            if (workThread != null)
                workThread.Abort();
        }
        /// <summary>
        /// All five operations use the same order: mark in use, select, wait and configure, then
        /// call. Status leaves dtoUseing only when DeviceInterface raises OnComplete.
        /// </summary>
        public void Write()
        {
            status = devicestatusoption.dtoUseing;
            SelectInterface(interfaceOption);
            SetupDevice(dev);
            dev.Write();

        }

        public void UpDate()
        {
            status = devicestatusoption.dtoUseing;
            SelectInterface(interfaceOption);
            SetupDevice(dev);
            dev.UpDate();
        }
        public void Read()
        {

            status = devicestatusoption.dtoUseing;
            SelectInterface(interfaceOption);
            SetupDevice(dev);
            dev.Read(readCount);
        }
        public void Ping()
        {
            status = devicestatusoption.dtoUseing;
            SelectInterface(interfaceOption);
            SetupDevice(dev);
            bool b = dev.Connected;

        }
        public void SyncDatetime()
        {
            status = devicestatusoption.dtoUseing;
            SelectInterface(interfaceOption);
            SetupDevice(dev);
            bool b = dev.SyncDateTime();

        }


        /// <summary>
        /// Runs on the worker thread; a task kind outside these five cases does nothing and leaves
        /// status unchanged.
        /// </summary>
        void RunTask()
        {
            switch (taskOption)
            {
                case TaskOption.toUpdate: UpDate(); break;
                case TaskOption.toPing: Ping(); break;
                case TaskOption.toRead: Read(); break;
                case TaskOption.toWrite: Write(); break;
                case TaskOption.toSyncDatetime: SyncDatetime(); break;

            }
        }

        /// <summary>
        /// Returns at once, and results arrive only through the events. Each call creates a new
        /// thread and overwrites workThread, so Abort reaches only the latest one.
        /// </summary>
        public void Execute()
        {
            workThread = new Thread(RunTask);
            workThread.Start();

        }

        public TaskOption Option
        {
            get { return taskOption; }
            set { taskOption = value; }
        }
        public DeviceInterfaceOption InterfaceOption
        {
            get { return interfaceOption; }
            set { interfaceOption = value; }
        }
        /// <summary>
        /// Wires the handlers once per item, so events from this item's DeviceInterface always come
        /// back to this item.
        /// </summary>
        public devicesitem()
        {
            dataInterface.OnProgress += new EventDeviceOnProgress(DataInterface_OnProgress);
            dataInterface.OnError += new EventDeviceOnError(DataInterface_OnError);
            dataInterface.OnComplete += new EventDeviceOnComplete(DataInterface_OnComplete);     
        }

    }

    /// <summary>
	/// 设备项的列表;
	/// </summary>
	public class devices :List<devicesitem>
	{
		#region 方法;
        /// <summary>
        /// 增加一个设备项;
        /// </summary>
        public devicesitem Adddevice(MachineItem Obj,TaskOption op, DeviceInterfaceOption Options)
        {
            // Creates, configures and appends the item without starting it; the caller still has
            // to call Execute.
            devicesitem dv=  new  devicesitem();
            dv.SetSocketHandle(Obj, op, Options);
            this.Add(dv);
            return dv;
        }

        /// <summary>
        /// Returns true only for an item that is in use and has this port name, e.g. a finished
        /// item on the same port (dtoOK) does not count.
        /// </summary>
        public bool IndexOfPortName(string portname)
        {

            for (int i = 0; i < this.Count; i++)
            {

                if (this[i].Status == devicestatusoption.dtoUseing && this[i].SocketItem.PortName == portname)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取索引的socket;
        /// </summary>
        public bool IndexOfs(string host)
        {

            for (int i = 0; i < this.Count; i++)
            {

                if (this[i].SocketItem.Address == host && this[i].Status == devicestatusoption.dtoUseing)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ignores status and returns the first item added with this address, or null if there is
        /// none.
        /// </summary>
        public devicesitem IndexOf(string host)
        {

            for (int i = 0; i < this.Count; i++)
            {

                if (this[i].SocketItem.Address == host)
                {
                    return this[i];

                }
            }
            return null;
        }

        /// <summary>
        /// Maps an interface object back to its item; items that have not started an operation
        /// still have a null Dev, so only started items match a real interface.
        /// </summary>
        public devicesitem IndexOf(zalvetroDevice.TInterfaceBase e)
        {

            for (int i = 0; i < this.Count; i++)
            {

                if (this[i].Dev == e)
                {
                    return this[i];

                }
            }
            return null;

        }

		#endregion;

		#region 属性;
        /// <summary>
        /// Recounted on every read; e.g. statuses dtoUseing, dtoOK, dtoUseing give 2.
        /// </summary>
        public int UseCnt
        {
            get
            {

                int c = 0;
                for (int i = 0; i < this.Count; i++)
                {

                    if (this[i].Status == devicestatusoption.dtoUseing)
                    {
                        c++;

                    }
                }
                return c;

            }
        }
		#endregion;

		#region 构造函数;

		/// <summary>
		/// 构造函数;
		/// </summary>
		public devices():base()
		{



        }
		#endregion;
	}

}
