/*
 * Holds the descriptive and status fields of one networked device, makes shallow copies through
 * Clone, and builds a one-line, space-separated summary of most of those fields in ToString.
 */
using System;
using velveRex.Data;

namespace velveRex.Class
{
    public class Device : DataBag, System.ICloneable
    {
		private string _DeviceName;
		public string DeviceName
		{
			get { return _DeviceName; }
			set { _DeviceName = value; }
		}


		private bool _UpgradeOnline;
		public bool UpgradeOnline
		{
			get { return _UpgradeOnline; }
			set { _UpgradeOnline = value; }
		}


		private bool _MonitorOnline;
		public bool MonitorOnline
		{
			get { return _MonitorOnline; }
			set { _MonitorOnline = value; }
		}


		/// <summary>
		/// Status selects the online or offline word in ToString, while UpgradeOnline and
		/// MonitorOnline select the yes or no word printed after their labels.
		/// </summary>
		private bool _Status;
		public bool Status
		{
			get { return _Status; }
			set { _Status = value; }
		}

        
        private string _ExceptionInfo;
        public string ExceptionInfo
        {
            get { return _ExceptionInfo; }
            set { _ExceptionInfo = value; }
        }
       

		private string _Model;
		public string Model
		{
			get { return _Model; }
			set { _Model = value; }
		}


		private string _SoftVersion;
		public string SoftVersion
		{
			get { return _SoftVersion; }
			set { _SoftVersion = value; }
		}


		private string _SoftVersionDate;
		public string SoftVersionDate
		{
			get { return _SoftVersionDate; }
			set { _SoftVersionDate = value; }
		}


		private int _Port;
		public int Port
		{
			get { return _Port; }
			set { _Port = value; }
		}


		private string _IPAddress;
		public string IPAddress
		{
			get { return _IPAddress; }
			set { _IPAddress = value; }
		}


		private string _MacAddress;
		public string MacAddress
		{
			get { return _MacAddress; }
			set { _MacAddress = value; }
		}


		private string _Memo;
		public string Memo
		{
			get { return _Memo; }
			set { _Memo = value; }
		}


		private string _OtherInfo;
		public string OtherInfo
		{
			get { return _OtherInfo; }
			set { _OtherInfo = value; }
		}

        #region ICloneable 成员

        /// <summary>
        /// MemberwiseClone copies every field into a new object, including any declared in DataBag;
        /// the string fields here behave as independent copies because strings are immutable, but
        /// any reference-type field inherited from DataBag would be shared with the original.
        /// </summary>
        public object Clone()
        {

            return this.MemberwiseClone();

        }

        #endregion

        /// <summary>
        /// Port and OtherInfo are left out; null strings format as empty, so a device with a null
        /// Memo still prints a gap between the yes/no word and ExceptionInfo.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3} {4} {5} {6} 在线升级 {7} 在线管理 {8} {9} {10}", DeviceName, IPAddress, MacAddress,
                Status ? "在线" : "离线",
                Model, SoftVersion, SoftVersionDate,
                UpgradeOnline ? "是" : "否",
                MonitorOnline ? "是" : "否", Memo, ExceptionInfo);
        }
    }
}
