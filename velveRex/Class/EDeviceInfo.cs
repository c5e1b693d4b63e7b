/*
 * Holds one device's settings as text and integer values for a Windows Forms PropertyGrid, which
 * groups them into basic, IP, serial, printer and other sections by their Category attributes.
 * Several setters trim their input and throw an Exception on malformed or out-of-range values, so
 * a bad assignment fails at once and leaves the previous value in place. CheckDataValid is a
 * separate pass over the whole object after its fields are set. It reports the first required
 * field that is empty, and uses the Mode value to decide between the network fields and the serial
 * fields. Clone returns a field-by-field copy of the object.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DAL;
using velveRex.Converter;
using velveRex.Function;
using System.Data;
using System.Runtime.CompilerServices;




namespace velveRex.Class
{
    /// <summary>
    /// EDeviceInfo
    /// 
    /// Device data inf description
    /// 
    /// <saved at="2013.10.12">
    /// NewProperty:
    /// 	WeightPercent;
    /// 	PricePercent;
    /// 	DisplayTimeOut;
    /// ReuseProperty:
    /// ChgProperty:
    /// </saved>
    /// 
    /// </summary>
    /// <remarks>
    /// for Device Maintenance
    /// </remarks>
    [DefaultPropertyAttribute("DeviceMessage")]
    public class EDeviceInfo : DataBag, ICloneable
    {

        #region Fields variable

        /// <summary>
        /// Device's name
        /// </summary>
        private String _dName;

        /// <summary>
        /// Device Can Login(E3 E5)
        /// </summary>
        private String _MCValid;

        /// <summary>
        /// Device's No.
        /// </summary>
        private String _MScaleNo;

        /// <summary>
        /// Device's type
        /// </summary>
        private String _Type;

        /// <summary>
        /// Device's memo
        /// </summary>
        private String _Memo;

        /// <summary>
        /// Device's Mode
        /// </summary>
        private String _Mode;

        /// <summary>
        /// Device's IPAddress
        /// </summary>
        private String _IPAddress;

        /// <summary>
        /// Device's OldIPAddress
        /// </summary>
        private String _OldIPAddress;

        /// <summary>
        /// Device's Submask
        /// </summary>
        private String _SubMask;

        /// <summary>
        /// Device's Gateway
        /// </summary>
        private String _Gateway;

        /// <summary>
        /// Device's MacAddress
        /// </summary>
        private String _MAC;

        /// <summary>
        /// Device's Unique ID in database
        /// </summary>
        private int _ID;

        /// <summary>
        /// Device's ComName
        /// </summary>
        private String _ComName;

        /// <summary>
        /// Device's Baudrate
        /// </summary>
        private String _baudrate;

        /// <summary>
        /// Devicer's PaperType
        /// </summary>
        private String _PaperType;

        /// <summary>
        /// Device's DefaultLabel
        /// </summary>
        private String _DefaultLabel;

        /// <summary>
        /// Device's Contrast
        /// </summary>
        private int _Contrast;

        /// <summary>
        /// Device's Printer Mode
        /// </summary>
        private String _PreMode;

        /// <summary>
        /// Device's PrintLen
        /// </summary>
        private String _PreLen;

        /// <summary>
        /// IsZeroPrint
        /// </summary>
        private String _IsZeroPrint;

        /// <summary>
        /// Device's Labeladjust
        /// </summary>
        private String _LabelAdjust;

        /// <summary>
        /// Device's PrintDesity
        /// </summary>
        private int _PrintDesity;

        /// <summary>
        /// Device's PrinterSpeed
        /// </summary>
        private String _PrinterSpeed;

        /// <summary>
        /// Device can print
        /// </summary>
        private String _GoodPrint;

        /// <summary>
        /// Device's TakePaperAlert
        /// </summary>
        private String _TakePaperAlert;


        /// <summary>
        /// Device's Weighunit
        /// </summary>
        private String _UnitType;

        /// <summary>
        /// Device's IsContinueTare
        /// </summary>
        private String _IsContinueTare;

        /// <summary>
        /// Device's PLUNameFAlign
        /// </summary>
        private String _PLUNameFAlign;

        /// <summary>
        /// Device's AmountDot
        /// </summary>
        private int _AmountDot;

        /// <summary>
        /// Device's InputDot
        /// </summary>
        private int _InputDot;

        /// <summary>
        /// Device's RoundType
        /// </summary>
        private String _RoundType;

        /// <summary>
        /// Device's RoundBit
        /// </summary>
        private int _RoundBit;

        /// <summary>
        /// Device's YearBit
        /// </summary>
        private int _YearBit;

        /// <summary>
        /// Device's WeightPercent
        /// </summary>
        private int _WeightPercent;

        /// <summary>
        /// Device's PricePercent
        /// </summary>
        private int _PricePercent;
        
        /// <summary>
        /// Device's DisplaytimeOut
        /// </summary>
        private int _DisplayTimeOut;
        #endregion

        #region Constructors

        /// <summary>
        /// Sets every string field to an empty string rather than null, which the Equals("") and
        /// IsNullOrEmpty tests in CheckDataValid treat as not filled in. The int fields not listed
        /// here keep their default of 0, so the explicit zeros for contrast and the two percents
        /// change nothing.
        /// </summary>
        public EDeviceInfo()
        {

            _dName = "";
            _MCValid = "";
            _MScaleNo = "";
            _Type = "";
            _Memo = "";
            _Mode = "";
            _IPAddress = "";
            _OldIPAddress = "";
            _SubMask = "";
            _Gateway = "";
            _MAC = "";
            _ComName = "";
            _baudrate = "";
            _PaperType = "";
            _DefaultLabel = "";
            _Contrast = 0;
            _PreMode = "";
            _PreLen = "";
            _IsZeroPrint = "";
            _LabelAdjust = "";
            _PrinterSpeed = "";
            _GoodPrint = "";
            _TakePaperAlert = "";
            _UnitType = "";
            _IsContinueTare = "";
            _PLUNameFAlign = "";
            _RoundType = "";
            // Zero lies inside the 0 to 100 range that the WeightPercent and PricePercent setters
            // enforce, so a new object already holds values those setters would accept.
            _WeightPercent = 0;
            _PricePercent = 0;
        }
        #endregion

        #region Properties : used for PropertyGrid
        /// <summary>
        /// Device's name
        /// </summary>
        [DisplayName("Name"),
         Category("01.Basic Info"),
         Description("Name"),
         Browsable(true),
         ReadOnly(true)]
        public String DeviceName
        {
            get
            {
                return _dName;
            }
            set
            {
                // Trim runs before any check, so surrounding spaces are never stored and a null
                // value throws here before the length test. A string of only spaces becomes empty
                // and is accepted.
                String strTemp = value.Trim();
                if (strTemp.Length > 0)
                {
                    // The limit counts bytes in Encoding.Default, not characters, so how many
                    // characters fit depends on that encoding. A name of 60 ASCII letters gives 60
                    // bytes and passes, 61 letters give 61 bytes and throw, and characters that
                    // take two bytes each halve the number that fit.
                    if (System.Text.Encoding.Default.GetBytes(strTemp).Length > 60)
                    {
                        throw new Exception("Device name length can must be less than 60 bytes, It maybe include 60 characters！");//设备名称超出最大可输入长度
                    }
                }
                // Reached only when the trimmed name is empty or within 60 bytes. An empty name is
                // stored here and is rejected later, as the first check in CheckDataValid.
                _dName = strTemp;
            }
        }

        /// <summary>
        /// Device's type
        /// </summary>
        [DisplayName("Type"),
         Category("01.Basic Info"),
         Description("Type"),
         Browsable(true),
         TypeConverter(typeof(ClassConverter)),
         ReadOnly(true)]
        public String Type
        {
            get
            {
                return _Type;
            }
            // Stored as given, with no trimming or check; an empty type is caught only later by
            // CheckDataValid.
            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// 设备在数据库中的唯一ID
        /// </summary>
        [DisplayName("ID"),
        Category("01.Basic Info"),
        Description("ID"),
        Browsable(false),
         ReadOnly(true),
         TypeConverter(typeof(ClassConverter))
        ]
        public int ID
        {
            get
            {
                return _ID;
            }
            // Browsable(false) keeps this out of the PropertyGrid, so it is set only from code,
            // and no range check is made on it.
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// 设备的登录标记
        /// </summary>
        [DisplayName("MachineNo."),
        Category("01.Basic Info"),
        Description("MachineNo."),
        Browsable(true),
        ReadOnly(true)]
        public String Mcvalid
        {
            get
            {
                return _MCValid;
            }
            // Stored untrimmed and unchecked, unlike ScaleNo, and CheckDataValid never looks at
            // it.
            set
            {
                _MCValid = value;
            }
        }

        /// <summary>
        /// 设备的编号
        /// </summary>
        [DisplayName("ScaleNo."),
        Category("01.Basic Info"),
        Description("ScaleNo."),
        Browsable(true),
        ReadOnly(true)]
        public String ScaleNo
        {
            get
            {
                return _MScaleNo;
            }
            set
            {
                // Trimmed first. An empty string skips the check and is stored, while any other
                // text must parse as a 16-bit integer.
                String strTemp = value.Trim();
                if (strTemp.Length > 0)
                {
                    // Convert.ToInt16 throws FormatException for non-numeric text and
                    // OverflowException outside -32768..32767 before the range test runs, so "abc"
                    // or "40000" never reach the custom message. Within range, "0" and "9999" pass
                    // while "10000" and "-1" throw. The trimmed text is stored, not the parsed
                    // number, so "0042" keeps its leading zeros.
                    if (Convert.ToInt16(strTemp) > 9999 ||
                        Convert.ToInt16(strTemp) < 0)
                        throw new Exception("Please input integer，less than 9999 ,large than 0！");//请输入小于等于9999且大于等于0的整数！
                }
                _MScaleNo = strTemp;
            }
        }

        /// <summary>
        /// Device's Mode
        /// </summary>
        [DisplayName("Comm Mode"),
        Category("01.Basic Info"),
        Description("Comm Mode"),
        Browsable(true),
        TypeConverter(typeof(EModeConverter)),
         ReadOnly(true)
        ]
        public String Mode
        {
            get
            {
                return _Mode;
            }
            // CheckDataValid compares this value exactly against CommConst.COMM_MODE_NET_VISIBLE
            // to decide whether the IP fields or the serial fields are required. The setter
            // neither trims nor checks it, so stray spaces would send a device down the serial
            // branch.
            set
            {
                _Mode = value;
            }
        }

        /// <summary>
        /// Device's memo
        /// </summary>
        [DisplayName("Device's Memo"),
        Category("01.Basic Info"),
        Description("Device's Memo"),
         Browsable(true),
         ReadOnly(true)]
        public String Memo
        {
            get
            {
                return _Memo;
            }
            // Free text, stored as given and never checked by CheckDataValid.
            set
            {
                _Memo = value;
            }
        }

        /// <summary>
        /// Device's IPAddress
        /// </summary>
        [DisplayName("Device's IPAddress"),
        Category("02.IP Info"),
        Description("Device's IPAddress"),
         Browsable(true),
         ReadOnly(true)]
        public String DeviceIP
        {
            get
            {
                return _IPAddress;
            }
            set
            {
                // An empty address is allowed and stored as empty. Only non-empty text goes
                // through Functions.IsCorrectIP, and the trimmed form is what is kept.
                String strTemp = value.Trim();
                if (strTemp.Length > 0)
                {
                    if (!Functions.IsCorrectIP(strTemp))
                    {
                        throw new Exception("Invalid IP Address Input！");
                    }
                }
                _IPAddress = strTemp;
            }
        }

        /// <summary>
        /// Device's OldIPAddress
        /// </summary>
        [DisplayName("Device's OldIPAddress"),
        Category("02.IP Info"),
        Description("Device's OldIPAddress"),
         Browsable(true),
         ReadOnly(true)]
        public String OldDeviceIP
        {
            get
            {
                return _OldIPAddress;
            }
            set
            {
                // Same rule as DeviceIP: empty passes, and anything else must satisfy
                // Functions.IsCorrectIP. CheckDataValid never requires this field.
                String strTemp = value.Trim();
                if (strTemp.Length > 0)
                {
                    if (!Functions.IsCorrectIP(strTemp))
                    {
                        throw new Exception("Invalid IP Address Input！");
                    }
                }
                _OldIPAddress = strTemp;
            }
        }

        /// <summary>
        /// Device's Submask
        /// </summary>
        [DisplayName("SubMask"),
        Category("02.IP Info"),
        Description("Device's SubMask"),
         Browsable(true),
         ReadOnly(true)
        ]
        public String SubMask
        {
            get
            {
                return _SubMask;
            }
            set
            {
                // Uses Functions.IsCorrectMask rather than the IP check. An empty mask passes here
                // but fails CheckDataValid when Mode is the network mode.
                String strTemp = value.Trim();
                if (strTemp.Length > 0)
                {
                    if (!Functions.IsCorrectMask(strTemp))
                    {
                        throw new Exception("Invalid Sub Mask Input！");
                    }
                }
                _SubMask = strTemp;
            }
        }

        /// <summary>
        /// Device's Gateway
        /// </summary>
        [DisplayName("Device's GateWay"),
        Category("02.IP Info"),
        Description("Device's GateWay"),
         Browsable(true),
         ReadOnly(true)
        ]
        public String Gateway
        {
            get
            {
                return _Gateway;
            }
            set
            {
                // Checked as an address with Functions.IsCorrectIP under the same empty-allowed
                // rule. Like the mask, an empty gateway is rejected only by CheckDataValid, and
                // only in network mode.
                String strTemp = value.Trim();
                if (strTemp.Length > 0)
                {
                    if (!Functions.IsCorrectIP(strTemp))
                    {
                        throw new Exception("Invalid Gateway Input！");
                    }
                }
                _Gateway = strTemp;
            }
        }

        /// <summary>
        /// Device's MacAddress
        /// </summary>
        [DisplayName("Device's MacAddress"),
        Category("02.IP Info"),
        Description("Device's MacAddress"),
         Browsable(true),
         ReadOnly(true)
        ]
        public String MACAddress
        {
            get
            {
                return _MAC;
            }
            set
            {
                // Empty passes, and non-empty text must satisfy Functions.IsMacAddress. No check
                // in CheckDataValid covers this field, so an empty MAC is an accepted state.
                String strTemp = value.Trim();
                if (strTemp.Length > 0)
                {
                    if (!Functions.IsMacAddress(strTemp))
                    {
                        throw new Exception("Invalid Mac Address Input！");
                    }
                }
                _MAC = strTemp;
            }
        }

        /// <summary>
        /// Device's ComName
        /// </summary>
        [DisplayName("Serial's Name"),
        Category("03.Device's SerialInfo"),
        Description("Serial's Name"),
         Browsable(true),
         ReadOnly(true),
         TypeConverter(typeof(ComNameConverter))
        ]
        public String ComName
        {
            get
            {
                return _ComName;
            }
            // Stored unchecked. For any Mode other than the network one, CheckDataValid requires
            // this and BaudRate to be non-empty.
            set
            {
                _ComName = value;
            }
        }

        /// <summary>
        /// Device' Baudrate
        /// </summary>
        [DisplayName("BaudRate"),
        Category("03.Device's SerialInfo"),
        Description("BaudRate"),
         Browsable(true),
         TypeConverter(typeof(BauteConverter)),
         ReadOnly(true)]
        public String BaudRate
        {
            get
            {
                return _baudrate;
            }
            // Kept as text with no numeric check, so any non-empty string satisfies CheckDataValid
            // in serial mode.
            set
            {
                _baudrate = value;
            }
        }

        /// <summary>
        /// Device's PaperType
        /// </summary>
        [DisplayName("Paper Type"),
        Category("04.Device's PrinterInfo"),
        Description("Paper Type"),
         Browsable(true),
         TypeConverter(typeof(EPaperTypeConverter)),
         ReadOnly(true)]
        public String PaperType
        {
            get
            {
                return _PaperType;
            }
            // Not tested by CheckDataValid, so an empty paper type passes validation.
            set
            {
                _PaperType = value;
            }
        }

        /// <summary>
        /// Device's Default label
        /// </summary>
        [DisplayName("Default Label"),
        Category("04.Device's PrinterInfo"),
        Description("Default Label"),
         Browsable(true),
         ReadOnly(true)
        ]
        public String DefaultLabel
        {
            get
            {
                return _DefaultLabel;
            }
            set
            {
                // Same parse pattern as ScaleNo, with an empty value let through. An empty default
                // label is stored here but is the last field CheckDataValid rejects.
                String strTemp = value.Trim();
                if (strTemp.Length > 0)
                {
                    // Accepted range is 1 to 32 inclusive: "1" and "32" pass, while "0" and "33"
                    // throw. Non-numeric text fails inside Convert.ToInt16 before this message is
                    // reached.
                    if (Convert.ToInt16(strTemp) > 32 ||
                        Convert.ToInt16(strTemp) < 1)
                        throw new Exception("Please input integer，less than 32 ,large than 1！");
                }
                _DefaultLabel = strTemp;
            }
        }

        /// <summary>
        /// Device's Contrast
        /// </summary>
        [DisplayName("LCDContrast"),
        Category("04.Device's PrinterInfo"),
        Description("LCDContrast"),
         Browsable(true),
         TypeConverter(typeof(LcddensityConverter)),
         ReadOnly(true)
        ]
        public int Lcddensity
        {
            get
            {
                return _Contrast;
            }
            // Backs _Contrast; the int passes straight through, since this setter makes no range
            // check.
            set
            {
                _Contrast = value;
            }
        }

        /// <summary>
        /// Device's Premode
        /// </summary>
        [DisplayName("Printer Mode"),
        Category("04.Device's PrinterInfo"),
        Description("Printer Mode"),
         Browsable(true),
         TypeConverter(typeof(EPreprintModeConverter)),
         ReadOnly(true)
        ]
        public String PreprintMode
        {
            get
            {
                return _PreMode;
            }
            // CheckDataValid tests this with String.IsNullOrEmpty, so a null value here produces a
            // message rather than an exception.
            set
            {
                _PreMode = value;
            }
        }

        /// <summary>
        /// 设备的预打印纸长度
        /// </summary>
        [DisplayName("PrePrinter Length"),
        Category("04.Device's PrinterInfo"),
        Description("PrePrinter Length"),
         Browsable(true),
         ReadOnly(true)]
        public String PreprintLen
        {
            get
            {
                return _PreLen;
            }
            set
            {
                String strTemp = value.Trim();
                // The free-length text CommConst.PREPRINT_Length_FREE_DESC is let through without
                // parsing, because it is not a number; the comparison is exact after trimming. Any
                // other non-empty text must parse as an Int16 between 1 and 99, so "1" and "99"
                // pass while "0" and "100" throw.
                if (strTemp.Length > 0 && strTemp != CommConst.PREPRINT_Length_FREE_DESC)
                {
                    if (Convert.ToInt16(strTemp) > 99 ||
                        Convert.ToInt16(strTemp) < 1)
                        throw new Exception("Please input integer，less than 99 ,large than 1！");
                }
                _PreLen = strTemp;
            }
        }

        /// <summary>
        /// Device's IsZeroPrint
        /// </summary>
        [DisplayName("IsZeroPrint"),
        Category("04.Device's PrinterInfo"),
        Description("IsZeroPrint"),
         Browsable(true),
         TypeConverter(typeof(EIsZeroPrintConverter)),
         ReadOnly(true)]

        public String IsZeroPrint
        {
            get
            {
                return _IsZeroPrint;
            }
            // Stored unchecked; CheckDataValid requires it to be non-empty in both modes.
            set
            {
                _IsZeroPrint = value;
            }
        }

        /// <summary>
        /// Device's LabelAjust
        /// </summary>
        [DisplayName("LabelAjust"),
        Category("04.Device's PrinterInfo"),
        Description("LabelAjust"),
        Browsable(true),
         TypeConverter(typeof(LabelAjustConverter)),
         ReadOnly(true)
        ]
        public String LabelAjust
        {
            get
            {
                return _LabelAdjust;
            }
            // No check here; CheckDataValid requires it through this property, reporting it under
            // "Label Ajust".
            set
            {
                _LabelAdjust = value;
            }
        }

        /// <summary>
        /// Device's PrintDesity
        /// </summary>
        [DisplayName("Print Density"),
        Category("04.Device's PrinterInfo"),
        Description("Print Density"),
         Browsable(true),
         TypeConverter(typeof(PrinterDesityConverter)),
         ReadOnly(true)
        ]
        public int PrinterDesity
        {
            get
            {
                return _PrintDesity;
            }
            // No range check. CheckDataValid ignores all int fields, so any value, including the
            // default 0, passes.
            set
            {
                _PrintDesity = value;
            }
        }

        /// <summary>
        /// Device's PrinterSpeed
        /// </summary>
        [DisplayName("Print Speed"),
        Category("04.Device's PrinterInfo"),
        Description("Print Speed"),
         Browsable(true),
         ReadOnly(true)
        ]
        public String PrinterSpeed
        {
            get
            {
                return _PrinterSpeed;
            }
            set
            {
                // An empty value skips the check and is stored; CheckDataValid does not require
                // this field either.
                String strTemp = value.Trim();
                if (strTemp.Length > 0)
                {
                    // Accepted range is 60 to 100 inclusive: "60" and "100" pass, while "59" and
                    // "101" throw. Parse failures surface as FormatException or OverflowException
                    // from Convert.ToInt16 instead of this message.
                    if (Convert.ToInt16(strTemp) > 100 ||
                        Convert.ToInt16(strTemp) < 60)
                        throw new Exception("Please input integer，less than 100 ,large than 60！");
                }
                _PrinterSpeed = strTemp;
            }
        }

        /// <summary>
        /// Device's GoodPrint
        /// </summary>
        [DisplayName("IsBoundaryPrint"),
        Category("04.Device's PrinterInfo"),
        Description("IsBoundaryPrint"),
         Browsable(true),
         TypeConverter(typeof(EMinWeightAllowConverter)),
         ReadOnly(true)
        ]
        public String MinWeightAllow
        {
            get
            {
                return _GoodPrint;
            }
            // The grid shows this as IsBoundaryPrint, but it is stored in _GoodPrint.
            // CheckDataValid reports an empty value as "Boundary Print".
            set
            {
                _GoodPrint = value;
            }
        }

        /// <summary>
        /// Device's TakePaperAlert
        /// </summary>
        [DisplayName("TakePaperAlert"),
        Category("04.Device's PrinterInfo"),
        Description("TakePaperAlert"),
         Browsable(true),
         TypeConverter(typeof(ETakePaperAlertConverter)),
         ReadOnly(true)
        ]
        public String TakePaperAlert
        {
            get
            {
                return _TakePaperAlert;
            }
            // Stored unchecked and required by CheckDataValid in both modes.
            set
            {
                _TakePaperAlert = value;
            }
        }

        /// <summary>
        /// Device's Unittype
        /// </summary>
        [DisplayName("WeightUnit"),
        Category("05.Device's Other Info"),
        Description("WeightUnit"),
         Browsable(true),
         TypeConverter(typeof(WeiUnitConverter)),
         ReadOnly(true)
        ]
        public String WeiUnit
        {
            get
            {
                return _UnitType;
            }
            // Stored in _UnitType and required by CheckDataValid, which names it "Weight Unit"
            // when empty.
            set
            {
                _UnitType = value;
            }
        }

        /// <summary>
        /// Continue Tare
        /// </summary>
        [DisplayName("IsContinueTare"),
        Category("05.Device's Other Info"),
        Description("IsContinueTare"),
         Browsable(true),
         TypeConverter(typeof(EContinueTareConverter)),
         ReadOnly(true)
        ]
        public String IsContinueTare
        {
            get
            {
                return _IsContinueTare;
            }
            // Stored unchecked and required by CheckDataValid, which checks it just before
            // DefaultLabel.
            set
            {
                _IsContinueTare = value;
            }
        }

        /// <summary>
        /// PLU name force align
        /// </summary>
        [DisplayName("Plu name Force Align"),
        Category("05.Device's Other Info"),
        Description("Plu name Force Align"),
         Browsable(true),
         TypeConverter(typeof(PLUNameFAConverter)),
         ReadOnly(true)
        ]
        public String PLUNameFA
        {
            get
            {
                return _PLUNameFAlign;
            }
            // Stored in _PLUNameFAlign. CheckDataValid checks it second among the mode-independent
            // fields, right after PreprintMode.
            set
            {
                _PLUNameFAlign = value;
            }
        }

        /// <summary>
        /// Amount DotBit
        /// </summary>
        [DisplayName("AmountDotBits"),
        Category("05.Device's Other Info"),
        Description("AmountDotBits"),
         Browsable(true),
         TypeConverter(typeof(AmountDotConverter)),
         ReadOnly(true)
        ]
        public int AmountDot
        {
            get
            {
                return _AmountDot;
            }
            // The int goes through unchecked. The constructor does not set _AmountDot, so it
            // starts at 0.
            set
            {
                _AmountDot = value;
            }
        }

        /// <summary>
        /// Input DotBit
        /// </summary>
        [DisplayName("UnitDotBits"),
        Category("05.Device's Other Info"),
        Description("UnitDotBits"),
         Browsable(true),
         TypeConverter(typeof(InputDotConverter)),
         ReadOnly(true)]
        public int InputDot
        {
            get
            {
                return _InputDot;
            }
            // Unchecked like AmountDot, and also left at its default of 0 by the constructor.
            set
            {
                _InputDot = value;
            }
        }

        /// <summary>
        /// RoundType
        /// </summary>
        [DisplayName("RoundType"),
        Category("05.Device's Other Info"),
        Description("RoundType"),
         Browsable(true),
         TypeConverter(typeof(ERoundTypeConverter)),
         ReadOnly(true)]
        public String RoundType
        {
            get
            {
                return _RoundType;
            }
            // Stored as given; CheckDataValid requires it to be non-empty.
            set
            {
                _RoundType = value;
            }
        }

        /// <summary>
        /// RoundBit
        /// </summary>
        [DisplayName("RoundBits"),
        Category("05.Device's Other Info"),
        Description("RoundBits"),
         Browsable(true),
         TypeConverter(typeof(RoundBitConverter)),
         ReadOnly(true)]
        public int RoundBit
        {
            get
            {
                return _RoundBit;
            }
            set
            {
                // No range check; the constructor leaves _RoundBit at 0.
                _RoundBit = value;
            }
        }

        /// <summary>
        /// YearBit
        /// </summary>
        [DisplayName("YearBits"),
        Category("05.Device's Other Info"),
        Description("YearBits"),
         Browsable(true),
         TypeConverter(typeof(YearBitConverter)),
         ReadOnly(true)]
        public int YearBit
        {
            get
            {
                return _YearBit;
            }
            set
            {
                // No range check; the constructor leaves _YearBit at 0.
                _YearBit = value;
            }
        }

        /// <summary>
        /// WeightPercent
        /// </summary>
        [DisplayName("PackageWeightPercent"),
        Category("05.Device's Other Info"),
        Description("PackageWeightPercent"),
         Browsable(true),
         ReadOnly(true)]
        public int WeightPercent
        {
            get
            {
                return _WeightPercent;
            }
            set
            {
                int iTemp = value;
                // Bounds are inclusive: 0 and 100 are stored, while -1 and 101 throw and leave the
                // previous value in place.
                if (iTemp > 100 || iTemp < 0)
                {
                    throw new Exception("Input integer error,please input integer witch is between 0 and 100！");
                }
                _WeightPercent = iTemp;
            }
        }
        /// <summary>
        /// PricePercent
        /// </summary>
        [DisplayName("PackagePricePercent"),
        Category("05.Device's Other Info"),
        Description("PackagePricePercent"),
         Browsable(true),
         ReadOnly(true)]
        public int PricePercent
        {
            get
            {
                return _PricePercent;
            }
            set
            {
                int iTemp = value;
                // Same inclusive 0 to 100 rule as WeightPercent, checked on its own, so no
                // combined limit on the two percents is enforced.
                if (iTemp > 100 || iTemp < 0)
                {
                    throw new Exception("Input integer error,please input integer witch is between 0 and 100！");
                }
                _PricePercent = iTemp;
            }
        }

        /// <summary>
        /// DisPlayTimeOut
        /// </summary>
        [DisplayName("StandbyTime"),
        Category("05.Device's Other Info"),
        Description("StandbyTime"),
         Browsable(true),
         ReadOnly(true)]
        public int DisPlayTimeOut
        {
            get
            {
                return _DisplayTimeOut;
            }
            // No range check, so negative values are accepted. The constructor does not set
            // _DisplayTimeOut, so it starts at 0.
            set
            {
                _DisplayTimeOut = value;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // MemberwiseClone copies every field at once without running the setters, so no value
            // is re-validated. The fields declared here are strings and ints, so assigning a
            // property on the copy leaves the original's values unchanged.
            return this.MemberwiseClone();
        }

        #region CheckDataValid
        /// <summary>
        /// Check data valid
        /// </summary>
        /// <param name="strErrMessage">Error message</param>
        /// <returns>True:data valid</returns>
        public Boolean CheckDataValid(out String strErrMessage)
        {
            // Cleared first so that a true result always comes with an empty message.
            strErrMessage = "";
            // Checks run in a fixed order and stop at the first failure, so only one message is
            // reported; a device missing both name and type reports only the name. These first
            // three call Equals on the value, so they rely on it being non-null, which the
            // constructor's empty strings provide.
            if (DeviceName.Equals(""))
            {
                strErrMessage = "Device name can't be empty.";
                return false;
            }
            else if (Type.Equals(""))
            {
                strErrMessage = "Device type can't be empty.";
                return false;
            }
            else if (Mode.Equals(""))
            {
                strErrMessage = "Comm type can't be empty.";
                return false;
            }
            else
            {
                // An exact, case-sensitive match on CommConst.COMM_MODE_NET_VISIBLE picks the
                // network branch. Every other non-empty Mode falls to the serial branch, so an
                // unrecognised mode is validated as serial.
                if (Mode.Equals(CommConst.COMM_MODE_NET_VISIBLE))
                {
                    // Only emptiness is tested here, since the setters already checked the format
                    // of any non-empty address, mask and gateway.
                    if (DeviceIP.Equals(""))
                    {
                        strErrMessage = "IPAddress can't be empty.";//IP地址不为空
                        return false;
                    }
                    if (SubMask.Equals(""))
                    {
                        strErrMessage = "SubNet Mask can't be empty.";//子网掩码不为空
                        return false;
                    }
                    if (Gateway.Equals(""))
                    {
                        strErrMessage = "Gate Way can't be empty.";//网关不为空
                        return false;
                    }
                }
                else
                {
                    // Serial branch: the IP, mask and gateway fields may be empty here and are not
                    // looked at.
                    if (ComName.Equals(""))
                    {
                        strErrMessage = "Com Name can't be empty.";//端口不为空
                        return false;
                    }
                    if (BaudRate.Equals(""))
                    {
                        strErrMessage = "Baudrate can't be empty.";//波特率不为空
                        return false;
                    }
                }
                // From here on the fields are required whatever the mode, and String.IsNullOrEmpty
                // counts null as empty. The int fields, PaperType, PreprintLen, PrinterSpeed,
                // MACAddress, OldDeviceIP, ScaleNo, Mcvalid and Memo are never checked.
                if (String.IsNullOrEmpty(PreprintMode))
                {
                    strErrMessage = "Printer Mode can't be empty.";
                    return false;
                }
                else if (String.IsNullOrEmpty(PLUNameFA))
                {
                    strErrMessage = "Plu name Force Align can't be empty.";
                    return false;
                }
                else if (String.IsNullOrEmpty(WeiUnit))
                {
                    strErrMessage = "Weight Unit can't be empty.";
                    return false;
                }
                else if (String.IsNullOrEmpty(RoundType))
                {
                    strErrMessage = "Round Type can't be empty.";
                    return false;
                }
                else if (String.IsNullOrEmpty(LabelAjust))
                {
                    strErrMessage = "Label Ajust can't be empty.";
                    return false;
                }
                else if (String.IsNullOrEmpty(IsZeroPrint))
                {
                    strErrMessage = "IsZeroPrint can't be empty.";
                    return false;
                }
                else if (String.IsNullOrEmpty(MinWeightAllow))
                {
                    strErrMessage = "Boundary Print can't be empty.";
                    return false;
                }
                else if (String.IsNullOrEmpty(TakePaperAlert))
                {
                    strErrMessage = "Take Paper Alert can't be empty.";
                    return false;
                }
                else if (String.IsNullOrEmpty(IsContinueTare))
                {
                    strErrMessage = "Is Continue Tare can't be empty.";
                    return false;
                }
                else if (String.IsNullOrEmpty(DefaultLabel))
                {
                    // DefaultLabel comes last, so its message appears only when every earlier
                    // required field is filled.
                    strErrMessage = "Default label can't be empty.";
                    return false;
                }
                else
                    return true;
            }
        }
        #endregion

        #endregion
    }
}
