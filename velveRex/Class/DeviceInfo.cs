/*
 * Holds the settings of one device (identity, network address, serial port, printing and other
 * options) as properties whose System.ComponentModel attributes let a property grid group, label
 * and convert them. Ten string setters trim their input and validate any non-empty result by byte
 * length, numeric range, or an IP, mask or MAC check from Functions. On failure they throw an
 * Exception with a message and leave the old value in place; an empty result is always accepted.
 * The constructor sets a first block of string fields to empty, which the Equals("") tests in
 * CheckDataValid depend on. CheckDataValid is a separate pass over the whole object that reports
 * the first missing required value, and which values are required depends on Mode.
 */
using velveRex.Converter;
using System;
using System.Text;
using System.ComponentModel;

namespace velveRex.Class
{
    /*-------------------------- 设备类 -------------------------------*/
    [DefaultProperty("DeviceMessage")]

    public class DeviceInfo : DataBag, ICloneable
    {
        /*-------------------------- 本地属性 ------------------------------*/
        
        private string deviceName;
        /// <summary>
        /// Stored exactly as assigned; there is no setter check and CheckDataValid never reads it.
        /// </summary>
        private string mcvalid;
        /// <summary>
        /// Kept as a trimmed string; the setter only admits empty text or a number from 0 to 9999.
        /// </summary>
        private string scaleNo;
        private string memo;
        private string mode;
        private string type;
        private string deviceIP;
        private string subMask;
        private string gateway;
        private string macAddress;
        /// <summary>
        /// Checked with the same IP test as deviceIP but stored on its own; nothing in this class
        /// copies one into the other.
        /// </summary>
        private string oldDeviceIP;
        private string comName;
        private string baudRate;
        private string paperType;
        private string printerSpeed;
        /// <summary>
        /// May hold the literal "无", which the setter lets through without a numeric check.
        /// </summary>
        private string preprintLen;
        private string defaultLabel;
        /// <summary>
        /// weightPercent and pricePercent are kept within 0 to 100 by their setters; the
        /// constructor starts both at 0.
        /// </summary>
        private int weightPercent;
        private int pricePercent;

        private int id;
        private int lcddensity;
        /// <summary>
        /// This string field and every string field after it are not set by the constructor, so
        /// they start null; the IsNullOrEmpty tests in CheckDataValid catch both that null start
        /// and an empty value.
        /// </summary>
        private string preprintMode;
        private string isZeroPrint;
        private string labelAjust;
        private int printerDesity;
        private string minWeightAllow;
        private string takePaperAlert;

        private string weiUnit;
        private string isContinueTare;
        private string pluNameFA;
        private int amountDot;
        private int inputDot;
        private string roundType;
        private int roundBit;
        private int yearBit;
        private int displayTimeOut;






        /*************************基本属性*******************************/
        /// <summary>
        /// 设备名称
        /// </summary>
        [Category("01.基本信息")]
        [DisplayName("设备名称")]
        [Description("设备的名称")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string DeviceName
        {
            // Every property here carries ReadOnly(true), so a PropertyGrid shows them without
            // in-place editing. The setters and their checks still apply whenever code assigns a
            // value directly.
            get
            {
                return deviceName;
            }
            set
            {
                // Trim runs before any check, so surrounding spaces are dropped before the length
                // test and a null value throws NullReferenceException here.
                string str = value.Trim();
                if (str.Length > 0)
                {
                    // The limit is on bytes in Encoding.Default, not on characters. Where that
                    // encoding uses two bytes per Chinese character, 30 such characters (60 bytes)
                    // pass and 31 (62 bytes) throw.
                    if (Encoding.Default.GetBytes(str).Length > 60)
                    {
                        throw new Exception("设备名称最大长度为60个字符！");
                    }
                }
                // Reached only when the check passes, so a rejected name leaves the previous value
                // untouched.
                deviceName = str;
            }
        }

        /// <summary>
        /// 类别
        /// </summary>
        [Category("01.基本信息")]
        [DisplayName("类别")]
        [Description("类别")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(ClassConverter))]
        public string Type
        {
            get
            {
                // Returned as stored; the ClassConverter named in the attributes governs how a
                // property grid converts and offers this value.
                return type;
            }
            set
            {
                // No trim and no check, so null can be stored; CheckDataValid then calls Equals on
                // it and throws instead of returning false.
                type = value;
            }
        }



        /// <summary>
        /// ID
        /// </summary>
        [Category("01.基本信息")]
        [DisplayName("ID")]
        [Description("ID")]
        [ReadOnly(true)]
        [Browsable(false)]
        [TypeConverter(typeof(ClassConverter))]
        public int ID
        {
            // Hidden from the grid by Browsable(false) and never checked by CheckDataValid.
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 机器号
        /// </summary>
        [Category("01.基本信息")]
        [DisplayName("机器号")]
        [Description("机器号")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string Mcvalid
        {
            get
            {
                return mcvalid;
            }
            set
            {
                mcvalid = value;
            }
        }






        /// <summary>
        /// 秤  号
        /// </summary>
        [Category("01.基本信息")]
        [DisplayName("秤号")]
        [Description("秤号")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string ScaleNo
        {
            get
            {
                return scaleNo;
            }
            set
            {
                string str = value.Trim();
                if (str.Length > 0)
                {
                    // Convert.ToInt16 parses before the range test, so non-numeric text throws
                    // FormatException and values beyond 32767 throw OverflowException. For
                    // example, "10000" parses and fails the 9999 bound, and "-3" fails the lower
                    // bound.
                    if (Convert.ToInt16(str) > 9999 || Convert.ToInt16(str) < 0)
                        throw new Exception("秤号必须在0-9999范围内");
                }
                // Text made only of spaces trims to "" and is stored without any numeric check.
                scaleNo = str;
            }
        }

        /// <summary>
        /// 通讯模式
        /// </summary>
        [Category("01.基本信息")]
        [DisplayName("通讯模式")]
        [Description("通讯模式")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(ModeConverter))]
        public string Mode
        {
            get
            {
                return mode;
            }
            set
            {
                // CheckDataValid takes its network branch only for the exact string "网口"; any
                // other non-empty Mode makes ComName and BaudRate required instead of the IP
                // fields.
                mode = value;
            }
        }


        /// <summary>
        /// 备注
        /// </summary>
        [Category("01.基本信息")]
        [DisplayName("备注")]
        [Description("设备的备注信息")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string Memo
        {
            get
            {
                return memo;
            }
            set
            {
                // Free text with no length or content limit, and not required by CheckDataValid.
                memo = value;
            }
        }
       
        /*********************************************************
         *  第2 组 设备IP信息 
         ********************************************************/
        /// <summary>
        /// 设备IP
        /// </summary>
        [Category("02.设备IP地址信息")]
        [DisplayName("设备IP地址")]
        [Description("设备的IP地址")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string DeviceIP
        {
            get
            {
                return deviceIP;
            }
            set
            {
                string str = value.Trim();
                if (str.Length > 0)
                {
                    // Functions.IsCorrectIP decides the format. Clearing the address is allowed
                    // here and is caught later by CheckDataValid only when Mode is "网口".
                    if (!Functions.IsCorrectIP(str))
                    {
                        throw new Exception("设备IP不正确");
                    }
                }
                deviceIP = str;
            }
        }



        /// <summary>
        /// 子网掩码
        /// </summary>
        [Category("02.设备IP地址信息")]
        [DisplayName("子网掩码")]
        [Description("设备的子网掩码")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string SubMask
        {
            get
            {
                return subMask;
            }
            set
            {
                string str = value.Trim();
                if (str.Length > 0)
                {
                    // Uses the mask-specific check rather than the IP one; as in the other address
                    // setters, empty input is accepted.
                    if (!Functions.IsCorrectMask(str))
                    {
                        throw new Exception("子网掩码不正确");
                    }
                }
                subMask = str;
            }
        }

        /// <summary>
        /// 原设备IP
        /// </summary>
        [Category("02.设备IP地址信息")]
        [DisplayName("设备旧IP")]
        [Description("设备旧IP")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string OldDeviceIP
        {
            get
            {
                return oldDeviceIP;
            }
            set
            {
                string str = value.Trim();
                if (str.Length > 0)
                {
                    if (!Functions.IsCorrectIP(str))
                    {
                        // Same IP test as DeviceIP with its own message; CheckDataValid never
                        // requires this value.
                        throw new Exception("设备旧IP不正确");
                    }
                }
                oldDeviceIP = str;
            }
        }


        /// <summary>
        /// 网关
        /// </summary>
        [Category("02.设备IP地址信息")]
        [DisplayName("设备网关")]
        [Description("设备的网关")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string Gateway
        {
            get
            {
                return gateway;
            }
            set
            {
                string str = value.Trim();
                if (str.Length > 0)
                {
                    // Only the IP format is tested; nothing here relates the gateway to DeviceIP
                    // or SubMask.
                    if (!Functions.IsCorrectIP(str))
                    {
                        throw new Exception("网关不正确");
                    }
                }
                gateway = str;
            }
        }

        /// <summary>
        /// MAC地址
        /// </summary>
        [Category("02.设备IP地址信息")]
        [DisplayName("设备MAC地址")]
        [Description("设备的MAC地址")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string MACAddress
        {
            get
            {
                return macAddress;
            }
            set
            {
                string str = value.Trim();
                if (str.Length > 0)
                {
                    // Format judged by Functions.IsMacAddress; CheckDataValid does not require a
                    // MAC, so an empty one stays valid overall.
                    if (!Functions.IsMacAddress(str))
                    {
                        throw new Exception("MAC格式不正确！");
                    }
                }
                macAddress = str;
            }
        }



        /*******************************************************************
         * 3组 串口信息
         *******************************************************************/
        /// <summary>
        /// 串口名称
        /// </summary>
        [Category("03.设备串口信息")]
        [DisplayName("串口名称")]
        [Description("串口的名称")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(ComNameConverter))]
        public string ComName
        {
            get
            {
                return comName;
            }
            set
            {
                // No format check here; CheckDataValid requires a non-empty value whenever Mode is
                // not "网口".
                comName = value;
            }
        }


        /// <summary>
        /// 波特率
        /// </summary>
        [Category("03.设备串口信息")]
        [DisplayName("波特率")]
        [Description("串口的波特率")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(BauteConverter))]
        public string BaudRate
        {
            get
            {
                return baudRate;
            }
            set
            {
                // Same rule as ComName: stored unchecked and required only in the non-network
                // branch of CheckDataValid.
                baudRate = value;
            }
        }


        /****************************** 第4组 设备打印信息 ***********************************/

        /// <summary>
        /// 纸张类型
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("纸张类型")]
        [Description("纸张类型")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(PaperTypeConverter))]
        public string PaperType
        {
            get
            {
                return paperType;
            }
            set
            {
                // Stored unchecked and not part of CheckDataValid.
                paperType = value;
            }
        }


        /// <summary>
        /// 默认标签
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("默认标签号")]
        [Description("默认标签号")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string DefaultLabel
        {
            get
            {
                return defaultLabel;
            }
            set
            {
                string str = value.Trim();
                if (str.Length > 0)
                {
                    // Parsed as Int16 like ScaleNo, so non-numeric text throws a conversion error
                    // first. Numbers outside 1 to 32 get the range message; "0" and "33" both
                    // throw, while "1" and "32" are stored.
                    if (Convert.ToInt16(str) > 32 || Convert.ToInt16(str) < 1)
                        throw new Exception("默认标签号必须在1-32范围内");
                }
                // An empty value is stored here, but CheckDataValid rejects an empty default
                // label, so this must be set before validation passes.
                defaultLabel = str;
            }
        }



        /// <summary>
        /// LCD对比度
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("LCD对比度")]
        [Description("LCD对比度")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(LcddensityConverter))]
        public int Lcddensity
        {
            get
            {
                return lcddensity;
            }
            set
            {
                // The int is stored as given; there is no range check in this class.
                lcddensity = value;
            }
        }


        /// <summary>
        /// 打印模式
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("打印模式")]
        [Description("打印模式")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(PreprintModeConverter))]
        public string PreprintMode
        {
            get
            {
                return preprintMode;
            }
            set
            {
                // Not trimmed or checked; CheckDataValid requires it to be non-empty and tests it
                // first among the print settings.
                preprintMode = value;
            }
        }



        /// <summary>
        /// 预打印长度
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("预打印长度")]
        [Description("预打印长度")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string PreprintLen
        {
            get
            {
                return preprintLen;
            }
            set
            {
                string str = value.Trim();
                // "无" is accepted as a non-numeric marker and skips parsing. Any other non-empty
                // text must parse to 1 to 99, so "0" throws and "99" is stored.
                if (str.Length > 0 && !str.Equals("无"))
                {
                    if (Convert.ToInt16(str) > 99 || Convert.ToInt16(str) < 1)
                        throw new Exception("预打印长度必须在1-99范围内");
                }
                // Not required by CheckDataValid, so both empty and "无" pass validation.
                preprintLen = str;
            }
        }

        /// <summary>
        /// 零重是否打印
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("零重是否打印")]
        [Description("零重是否打印")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(IsZeroPrintConverter))]
        public string IsZeroPrint
        {
            get { return isZeroPrint; }
            // Plain storage; CheckDataValid requires it to be non-empty.
            set { isZeroPrint = value; }
        }


        /// <summary>
        /// 纸张微调
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("纸张微调")]
        [Description("纸张微调")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(LabelAjustConverter))]
        public string LabelAjust
        {
            get { return labelAjust; }
            // Plain storage; CheckDataValid requires it, and its error message calls it the label
            // adjustment.
            set { labelAjust = value; }
        }


        /// <summary>
        /// 打印浓度
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("打印浓度")]
        [Description("打印浓度")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(PrinterDesityConverter))]
        public int PrinterDesity
        {
            get { return printerDesity; }
            // The int is stored without a range check, and CheckDataValid does not look at it.
            set { printerDesity = value; }
        }


        /// <summary>
        /// 打印速度
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("打印速度")]
        [Description("打印速度")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string PrinterSpeed
        {
            get
            {
                return printerSpeed;
            }
            set
            {
                string str = value.Trim();
                if (str.Length > 0)
                {
                    // The lower bound is 60, not 0 or 1: "59" throws the range message, "60" and
                    // "100" are stored, and text that is not a number throws from Convert.ToInt16
                    // instead.
                    if (Convert.ToInt16(str) > 100 || Convert.ToInt16(str) < 60)
                        throw new Exception("打印速度必须在60-100范围内");
                }
                // Empty passes here and CheckDataValid does not require it, so a device can
                // validate with no speed set.
                printerSpeed = str;
            }
        }


        /// <summary>
        /// 边界是否打印
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("边界是否打印")]
        [Description("边界是否打印")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(MinWeightAllowConverter))]
        public string MinWeightAllow
        {
            get { return minWeightAllow; }
            // Plain storage; CheckDataValid requires it to be non-empty.
            set { minWeightAllow = value; }
        }




        /// <summary>
        /// 取纸报警开关
        /// </summary>
        [Category("04.设备打印信息")]
        [DisplayName("取纸报警开关")]
        [Description("取纸报警开关")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(TakePaperAlertConverter))]
        public string TakePaperAlert
        {
            get { return takePaperAlert; }
            // Plain storage; CheckDataValid requires it to be non-empty.
            set { takePaperAlert = value; }
        }


        /**************************  第5组 设备其他信息  ******************************/

        /// <summary>
        /// 单位
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("单位")]
        [Description("单位")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(WeiUnitConverter))]
        public string WeiUnit
        {
            get { return weiUnit; }
            // Plain storage; CheckDataValid requires it to be non-empty.
            set { weiUnit = value; }
        }


        /// <summary>
        /// 是否连续去皮
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("是否连续去皮")]
        [Description("是否连续去皮")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(ContinueTareConverter))]
        public string IsContinueTare
        {
            get { return isContinueTare; }
            // Plain storage; required by CheckDataValid, which tests it just before DefaultLabel.
            set { isContinueTare = value; }
        }


        /// <summary>
        /// PLU名称强制对齐类型
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("PLU名称强制对齐类型")]
        [Description("PLU名称强制对齐类型")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(PLUNameFAConverter))]
        public string PLUNameFA
        {
            get { return pluNameFA; }
            // Plain storage; CheckDataValid requires it, testing it second after PreprintMode.
            set { pluNameFA = value; }
        }

        /// <summary>
        /// 总价小数位
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("总价小数位")]
        [Description("总价小数位")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(AmountDotConverter))]
        public int AmountDot
        {
            get { return amountDot; }
            // The int settings in this group have no setter check and start at 0 unless assigned;
            // CheckDataValid ignores all of them.
            set { amountDot = value; }
        }


        /// <summary>
        /// 单价小数位
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("单价小数位")]
        [Description("单价小数位")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(InputDotConverter))]
        public int InputDot
        {
            get { return inputDot; }
            set { inputDot = value; }
        }


        /// <summary>
        /// 四舍五入方式
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("四舍五入方式")]
        [Description("四舍五入方式")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(RoundTypeConverter))]
        public string RoundType
        {
            get { return roundType; }
            // Plain storage; CheckDataValid requires it to be non-empty.
            set { roundType = value; }
        }


        /// <summary>
        /// 四舍五入位数
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("四舍五入位数")]
        [Description("四舍五入位数")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(RoundBitConverter))]
        public int RoundBit
        {
            get { return roundBit; }
            set { roundBit = value; }
        }


        /// <summary>
        /// 显示年位数
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("显示年位数")]
        [Description("显示年位数")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(YearBitConverter))]
        public int YearBit
        {
            get { return yearBit; }
            set { yearBit = value; }
        }



        /// <summary>
        /// 包装重量误差比例
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("包装重量误差比例")]
        [Description("包装重量误差比例")]
        [ReadOnly(true)]
        [Browsable(true)]
        public int WeightPercent
        {
            get
            {
                return weightPercent;
            }
            set
            {
                int i = value;
                // Both ends are inclusive: 0 and 100 are accepted, while -1 or 101 throw and the
                // field keeps its old value.
                if (i > 100 || i < 0)
                {
                    throw new Exception("重量误差必须在0-100范围类！");
                }
                weightPercent = i;
            }
        }

        /// <summary>
        /// 包装价格误差比例
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("包装价格误差比例")]
        [Description("包装价格误差比例")]
        [ReadOnly(true)]
        [Browsable(true)]
        public int PricePercent
        {
            get
            {
                return pricePercent;
            }
            set
            {
                int i = value;
                // The same inclusive range of 0 to 100 as WeightPercent.
                if (i > 100 || i < 0)
                {
                    throw new Exception("重量误差必须在0-100范围类！");
                }
                pricePercent = i;
            }
        }


        /// <summary>
        /// 待机时间
        /// </summary>
        [Category("05.设备其他信息")]
        [DisplayName("待机时间")]
        [Description("待机时间")]
        [ReadOnly(true)]
        [Browsable(true)]
        public int DisPlayTimeOut
        {
            get { return displayTimeOut; }
            // Stored as given; no range or unit is enforced here.
            set { displayTimeOut = value; }
        }

        public object Clone()
        {
            // MemberwiseClone copies every field of this object, including those of DataBag, into
            // a new instance. The string fields here are immutable, so editing the copy through
            // its setters leaves the original unchanged, but any reference-type state inherited
            // from DataBag would be shared by both.
            return this.MemberwiseClone();
        }


        /// <summary>
        /// 数据检查函数
        /// </summary>
        /// <param name="strErrMessage">返回错误信息</param>
        /// <returns>数据的正确性</returns>
        /// 
        public bool CheckDataValid(out string strErrMessage)
        {
            //------------------------- 第1 组 基本信息 -------------------------
            strErrMessage = "";
            // Checks run in a fixed order and the first failure returns false with its message, so
            // each call reports only one problem. Equals("") works here because the constructor
            // starts these fields as "" and the trimming setters never store null.
            if (DeviceName.Equals(""))
            {
                strErrMessage = "设备名称不能为空";
                return false;
            }
            if (Type.Equals(""))
            {
                strErrMessage = "类别不能为空";
                return false;
            }
            if (Mode.Equals(""))
            {
                strErrMessage = "通讯模式不能为空";
                return false;
            }

            // An exact, case-sensitive match; every other Mode value falls to the serial branch.
            if (Mode.Equals("网口"))
            {
                // Only emptiness is tested here, because the DeviceIP, SubMask and Gateway setters
                // already enforced format; OldDeviceIP and MACAddress are not required.
                if (DeviceIP.Equals(""))
                {
                    strErrMessage = "设备IP不能为空";
                    return false;
                }
                if (SubMask.Equals(""))
                {
                    strErrMessage = "子网掩码不能为空";
                    return false;
                }
                if (Gateway.Equals(""))
                {
                    strErrMessage = "网关不能为空";
                    return false;
                }
            }
            else
            {
                // Serial branch: the network fields may be empty here, and only the port name and
                // baud rate must be set.
                if (ComName.Equals(""))
                {
                    strErrMessage = "串口号不能为空";
                    return false;
                }
                if (BaudRate.Equals(""))
                {
                    strErrMessage = "波特率不能为空";
                    return false;
                }
            }


            // These settings start null, so IsNullOrEmpty is used. The else-if chain stops at the
            // first empty one, in the order listed.
            if (string.IsNullOrEmpty(PreprintMode))
            {
                strErrMessage = "预打方式不能为空";
                return false;
            }
            else if (string.IsNullOrEmpty(PLUNameFA))
            {
                strErrMessage = "PLU名称强制对齐类型不能为空";
                return false;
            }
            else if (string.IsNullOrEmpty(WeiUnit))
            {
                strErrMessage = "单位不能为空";
                return false;
            }
            else if (string.IsNullOrEmpty(RoundType))
            {
                strErrMessage = "四舍五入方式不能为空";
                return false;
            }
            else if (string.IsNullOrEmpty(LabelAjust))
            {
                strErrMessage = "标签微调不能为空";
                return false;
            }
            else if (string.IsNullOrEmpty(IsZeroPrint))
            {
                strErrMessage = "零重打印开关不能为空";
                return false;
            }
            else if (string.IsNullOrEmpty(MinWeightAllow))
            {
                strErrMessage = "边界是否打印开关不能为空";
                return false;
            }
            else if (string.IsNullOrEmpty(TakePaperAlert))
            {
                strErrMessage = "取纸报警开关不能为空";
                return false;
            }
            else if (string.IsNullOrEmpty(IsContinueTare))
            {
                strErrMessage = "是否连续去皮不能为空";
                return false;
            }
            else if (string.IsNullOrEmpty(DefaultLabel))
            {
                // DefaultLabel starts as "" from the constructor, so a device whose default label
                // was never assigned fails here even when every earlier check passes.
                strErrMessage = "默认标签号不能为空";
                return false;
            }
            // ScaleNo, Mcvalid, Memo, PaperType, PrinterSpeed, PreprintLen and all the int
            // settings are not checked here; apart from what their setters enforce, nothing in
            // this class limits them.
            return true;
        }



        /// <summary>
        /// Sets the first block of string fields and the two percentages, so the getters return ""
        /// or 0 instead of null and the Equals("") tests in CheckDataValid do not throw. String
        /// fields from preprintMode onward stay null, and the other ints keep their default of 0.
        /// </summary>
        public DeviceInfo()
        {
            deviceName = "";
            mcvalid = "";
            scaleNo = "";
            memo = "";
            mode = "";
            type = "";
            deviceIP = "";
            subMask = "";
            gateway = "";
            macAddress = "";
            oldDeviceIP = "";
            comName = "";
            baudRate = "";
            paperType = "";
            printerSpeed = "";
            preprintLen = "";
            defaultLabel = "";
            weightPercent = 0;
            pricePercent = 0;
        }
    }
}
