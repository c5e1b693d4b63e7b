/*
 * Holds one element placed on a label design: its position, size, font, alignment, rotation,
 * barcode, image and print settings. Display draws it onto a Graphics, picking a barcode, 2D code,
 * image or text-and-shape path from the same fields. Drawing also changes the stored geometry:
 * CheckPenColor pulls the position back inside the editor, and the barcode branches resize the
 * element. The state round-trips through a 39-field separated string (execute() and unexecute),
 * through a fixed byte buffer (execute(ref byte[])) and through a space-separated hex string
 * (Tunexecute). InitProperty or Assign must fill Visibles before the property grid's converter
 * lists the element's properties, and most setters raise OnRefresh.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using velveRex.Class;

using BarcodeLib;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode;

namespace Class
{
    /// <summary>
    /// The nested converter below decides which properties a property grid shows for an element,
    /// using the element's Visibles list. The class also implements IComparable so elements can be
    /// ordered by Id.
    /// </summary>
    [TypeConverter(typeof(PropertyGridExtensionEditorItem))]
    public class EditorItem : Attribute, IComparable<EditorItem>
    {
        /// <summary>
        /// Previous rotation. The Eddy setter copies the old value here, and Display compares it
        /// with _Eddy to decide whether to swap a linear barcode's width and height once. eoNull
        /// means no earlier rotation is recorded, so no swap happens.
        /// </summary>
        EddyOption _B_eddy = EddyOption.eoNull;
        /// <summary>
        /// Shared encoder instance. Display calls its Encode and Generate_Labels to build the
        /// cached barcode and 2D-code bitmaps, and Assign calls Encode for the id 100 case.
        /// </summary>
        BarcodeLib.Barcode b = new BarcodeLib.Barcode();
        BarcodeSizeOption _BarcodeSize = BarcodeSizeOption.WidthInt;
        BarcodeTypeOption _BarcodeType = BarcodeTypeOption.Default;
        /// <summary>
        /// Used as the pen width for the outline drawn in Display.
        /// </summary>
        int _coefficient = 1;
        DateFormatOption _DateFormat = DateFormatOption.YYYYMMDD;
        int _DateFormatChar = 0;
        DesignOption _Design = DesignOption.doDesign;
        string _DisplayName = "";
        EddyOption _Eddy = EddyOption.eo0;
        /// <summary>
        /// Lookup table that InitProperty searches by id. The constructor loads its language
        /// settings before any lookup.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        private Class.Element element = new Class.Element();
        /// <summary>
        /// Supplies the Hi and Lo bytes that execute(ref byte[]) writes into the buffer.
        /// </summary>
        QuanotraEncoding enc = new QuanotraEncoding();
        FillOption _fillvalue = FillOption.None;
        /// <summary>
        /// _fillx is a packed flag byte. Bit 7 follows Print, bits 0-1 and 2-3 hold the alignment
        /// written by execute(ref byte[]). It starts at 128, top bit set, matching _print starting
        /// true. _firstscan is only carried through the string form.
        /// </summary>
        int _fillx = 128, _firstscan = 0;
        /// <summary>
        /// Default font used for ldoText captions. Its style, size and name go into string fields
        /// 27-29.
        /// </summary>
        Font _font = new Font(SR.SRFontName, 9f); //"Microsoft Sans Serif"
        int _fontscale = 0;
        FontOption _fonttype = FontOption.Font3;
        FrameOption _frame = FrameOption.foNULL;
        HorizontalOption _horizontal = HorizontalOption.hoLeft;
        int _horizontalcnt;
        HoursClockFormatOption _HoursClock = HoursClockFormatOption.hcf24;
        int _id = 0;
        string _imagefile = "";
        /// <summary>
        /// Bitmap loaded by the Imagefile setter or SetImageData. Display draws it when Labeloption
        /// is ldoImage.
        /// </summary>
        Bitmap _imagemap = null;
        bool _islabelcorneritemUse = true, _print = true;
        /// <summary>
        /// Eight selection handles. DrawSelectionHandles positions them and GetLabelCorner
        /// hit-tests against them.
        /// </summary>
        labelcorneritems labelcorner = new labelcorneritems();
        /// <summary>
        /// Supplies font records to GetFontInfo. AdjustFont may rewrite width and height when the
        /// font type changes.
        /// </summary>
        LabelFontDef labelfontdef = new LabelFontDef();
        LabelDataOption _Labeloption = LabelDataOption.ldoNULL;
        int _LineSize = 1;
        MonthFormatOption _Monthformat = MonthFormatOption.Number;
        string _name = "";
        SelectOption _option = SelectOption.soNULL;
        PackageDataOption _PdataOption = PackageDataOption.pdoNULL;
        int _Property = 0, _Property2 = 0;
        ShapeOption _Shape = ShapeOption.Rectangle;
        LabelEddy _ShapeEddy = LabelEddy.Eddy0;
        bool _strikeout = false;
        int _TextSplitChar = 0;
        TimeFormatOption _TimeFormat = TimeFormatOption.NULL;
        /// <summary>
        /// _Twodimensioncode is passed as the third Encode argument when Display builds the 2D
        /// code. A _Type of 1 routes Display into the barcode path.
        /// </summary>
        int _Twodimensioncode = 2, _Type = 0;
        VerticalOption _vertical = VerticalOption.hoTop;
        int _verticalcnt = 0;
        /// <summary>
        /// Geometry in editor pixels. Rect, hit testing, drawing and both serial forms all read
        /// these fields.
        /// </summary>
        private int _xx = 0, _yy = 0, _width = 0, _height = 0;
        /// <summary>
        /// List of property names the property grid may show. InitProperty and Assign set it, and
        /// the converter reads it without a null check.
        /// </summary>
        public PropertyPeriods Visibles = null;

        string _CountStr = string.Empty;
        string _WeightStr = string.Empty;
        /// <summary>
        /// The integer values of these two feed GetXGBarcodeWidth.
        /// </summary>
        XGCodeSizeOption _XGtwodimensioncodesize = XGCodeSizeOption.xgsoSize3;
        XGCodeVerOption _XGtwodimensioncodever = XGCodeVerOption.xgvoVer1;

        /// <summary>
        /// 執行刷新
        /// </summary>
        public EventHandler OnRefresh = null;


        /// <summary>
        /// 建構式
        /// </summary>
        public EditorItem()
        {
            //載入多語系設定
            element.LoadLanguage();
        }

        /// <summary>
        /// Switches the element to package mode. Display then skips the barcode path, which
        /// requires pdoNULL, and uses a white outline pen for doNULL. DrawContent also omits the
        /// grey name label. No refresh event is raised.
        /// </summary>
        public void PackageMap()
        {
            this._PdataOption = PackageDataOption.pdoPackage;
            this._Design = DesignOption.doNULL;
        }
        
        
        

        /// <summary>
        /// Direct access to the stored previous rotation as an int. It does not raise a refresh.
        /// </summary>
        public int B_Eddy
        {
            get { return (int)_B_eddy; }
            set { _B_eddy = (EddyOption)value; }
        }

        /// <summary>
        /// Stored as a BarcodeSizeOption. The grid offers 0 and 1 through
        /// PropertyGridComboxItemBarcodeSize.
        /// </summary>
        [SRDescription("EditorItemBarcodeSizeDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemBarcodeSize))]
        [SRDisplayName("EditorItemBarcodeSize")]
        public int BarcodeSize
        {
            get { return (int)_BarcodeSize; }
            set { _BarcodeSize = (BarcodeSizeOption)value; RefreshEvent(); }
        }

        [SRDescription("EditorItemBarcodeTypeDesc")]
        [SRDisplayName("EditorItemBarcodeType")]
        public BarcodeTypeOption BarcodeType
        {
            get { return _BarcodeType; }
            set { _BarcodeType = value; RefreshEvent(); }
        }
        /// <summary>
        /// Backed by _caption, declared further down. The DateFormat, CountStr and WeightStr
        /// setters overwrite it, and InitProperty fills it when empty. Cached barcode bitmaps keep
        /// the text they were first built from.
        /// </summary>
        [SRDisplayName("EditorItemCaption")]
        [SRDescription("EditorItemCaptionDesc")]
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
                RefreshEvent();
            }
        }

        /// <summary>
        /// Pen width for the outline drawn in Display.
        /// </summary>
        public int Coefficient
        {
            get { return _coefficient; }
            set { _coefficient = value; RefreshEvent(); }
        }


        [SRDisplayName("EditorItemDateFormat")]
        [SRDescription("EditorItemDateFormatDesc")]
        public DateFormatOption DateFormat
        {
            get { return _DateFormat; }
            set
            {
                // Only a real change replaces the caption with the enum's name. Setting the same
                // value again leaves user-typed text alone.
                if (_DateFormat != value) _caption = value.ToString();
                _DateFormat = value;
                RefreshEvent();
            }
        }
        /// <summary>
        /// Index into the four separators offered by PropertyGridComboxItemDateFormatChar. It is
        /// stored and serialized here; this class does not use it when drawing.
        /// </summary>
        [TypeConverter(typeof(PropertyGridComboxItemDateFormatChar))]
        [SRDescription("EditorItemDateFormatCharDesc")]
        [SRDisplayName("EditorItemDateFormatChar")]
        public int DateFormatChar
        {
            get
            {
                return _DateFormatChar;
            }
            set
            {
                _DateFormatChar = value;
                RefreshEvent();
            }
        }

        #region Encoded properties
        /// <summary>
        /// doDesign gives a SelectColor outline pen and the grey name label in DrawContent. doNULL
        /// gives a white pen.
        /// </summary>
        public DesignOption Design
        {
            get { return _Design; }
            set { _Design = value; RefreshEvent(); }
        }

        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; RefreshEvent(); }
        }
        // Enco ded properties
        #endregion

        #region Organizational Properties
        [SRDisplayName("EditorItemEddy")]
        [SRDescription("EditorItemEddyDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemEddyNNN))]
        public int Eddy
        {
            get { return (int)_Eddy; }
            set
            {
                // The old rotation must be saved before the new one is written. Display's swap
                // logic depends on seeing both values. Starting from the default eo0, setting Eddy
                // to 1 stores eo0 here. The next Display in case 1 then records the new rotation
                // and swaps width and height once.
                _B_eddy = _Eddy;
                _Eddy = (EddyOption)value;
                RefreshEvent();
            }
        }

        /// <summary>
        /// Value 1 makes DrawShape fill the rectangle or ellipse in black instead of outlining it.
        /// </summary>
        [TypeConverter(typeof(PropertyGridComboxItemFill))]
        [SRDescription("EditorItemFillDesc")]
        [SRDisplayName("EditorItemFill")]
        public int Fill
        {
            get { return (int)_fillvalue; }
            set
            {
                _fillvalue = (FillOption)value;
                RefreshEvent();
            }
        }

        /// <summary>
        /// Setting this changes the font only for ldoText captions. Other captions build their font
        /// from the font type record in DrawCaption.
        /// </summary>
        [SRDisplayName("EditorItemFont")]
        [SRDescription("EditorItemFontDesc")]
        public Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                RefreshEvent();
            }
        }

        /// <summary>
        /// Stored in _fontscale. It is only copied by Assign and carried through the string form.
        /// </summary>
        [SRDescription("EditorItemFontSizeSize")]
        [SRDisplayName("EditorItemFontSize")]
        public int FontSize
        {
            get { return _fontscale; }
            set
            {
                _fontscale = value;
                RefreshEvent();
            }
        }

        [SRDisplayName("EditorItemFonttype")]
        [TypeConverter(typeof(PropertyGridComboxItemFonttype))]
        [SRDescription("EditorItemFonttypeDesc")]
        public int Fonttype
        {
            get
            {
                return (int)_fonttype;
            }
            set
            {
                _fonttype = (FontOption)value;
                // Width and height are passed by reference, so choosing a new font type can resize
                // the element before the refresh fires.
                labelfontdef.AdjustFont(_fonttype, ref _width, ref _height);
                RefreshEvent(); ;
            }
        }

        /// <summary>
        /// Value 1 makes DrawContent outline the shape with a pen LineSize wide. Any other value
        /// uses the outline pen passed in.
        /// </summary>
        [SRDescription("EditorItemFrameDesc")]
        [SRDisplayName("EditorItemFrame")]
        [TypeConverter(typeof(PropertyGridComboxItemFrame))]
        public int Frame
        {
            get
            {
                return (int)_frame;
            }
            set { _frame = (FrameOption)value; RefreshEvent(); }
        }

        [SRDisplayName("EditorItemHeight")]
        [SRDescription("EditorItemHeightDesc")]
        public int Height
        {
            get { return _height; }
            set { _height = value; RefreshEvent(); }
        }

        /// <summary>
        /// 0, 1 and 2 map to Near, Center and Far in DrawCaption and to bits 0-1 of the flag byte
        /// in execute(ref byte[]).
        /// </summary>
        [SRDisplayName("EditorItemHorizontalAlign")]
        [SRDescription("EditorItemHorizontalAlignDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemHorizontalAlign))]
        public int HorizontalAlign
        {
            get { return (int)_horizontal; }
            set
            {
                _horizontal = (HorizontalOption)value;
                RefreshEvent();
            }
        }

        //横向格数
        public int HorizontalCnt
        {
            // Stored grid count. It is copied by Assign and serialized, but raises no refresh.
            get { return _horizontalcnt; }
            set { _horizontalcnt = value; }
        }

        [TypeConverter(typeof(PropertyGridComboxItemHoursClock))]
        [SRDisplayName("HoursClock")]
        [SRDescription("HoursClock")]
        public int HoursClock
        {
            // Neither Assign nor either serial form carries this setting, and setting it raises no
            // refresh.
            get { return (int)_HoursClock; }
            set { _HoursClock = (HoursClockFormatOption)value; }
        }

        /// <summary>
        /// The Id drives CompareTo, the InitProperty lookup in unexecute, and the special cases in
        /// Assign (100) and execute(ref byte[]).
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Imagefile
        {
            get { return _imagefile; }
            set
            {
                _imagefile = value;
                // Only an existing file loads a new bitmap and adopts its pixel size. For a
                // missing path, only the stored path changes and any earlier bitmap stays.
                if (File.Exists(_imagefile))
                {
                    _imagemap = new Bitmap(_imagefile);
                    _width = _imagemap.Width;
                    _height = _imagemap.Height;
                }
            }
        }

        /// <summary>
        /// Null until an image is loaded through Imagefile or SetImageData.
        /// </summary>
        public Bitmap Imagemap
        {
            get
            {
                return _imagemap;
            }
        }
        /// <summary>
        /// Read-only view of the same _name that Name sets.
        /// </summary>
        [SRDescription("EditorItemLabelNameDesc")]
        [PropertyOrder(0)]
        [SRDisplayName("EditorItemLabelName")]
        [SRCategory("PersonalDetails")]

        public string LabelName
        {
            get { return _name; }
        }

        /// <summary>
        /// ldoImage with a loaded bitmap makes Display draw the image. ldoText makes DrawCaption
        /// use Font directly.
        /// </summary>
        public LabelDataOption Labeloption
        {
            get
            {
                return _Labeloption;
            }
            set
            {
                _Labeloption = value;
                RefreshEvent();
            }
        }

        /// <summary>
        /// Written as field 26 of the string form and set from the element table by InitProperty.
        /// </summary>
        public bool IslabelcorneritemUse
        {
            get { return _islabelcorneritemUse; }
            set
            {
                _islabelcorneritemUse = value;
                RefreshEvent();
            }
        }

        public labelcorneritems Labelcorner
        {
            get
            {
                return labelcorner;
            }
        }

        /// <summary>
        /// Pen width used when Frame is 1.
        /// </summary>
        [SRDescription("EditorItemLineSizeDesc")]
        [SRDisplayName("EditorItemLineSize")]
        public int LineSize
        {
            get
            {
                return _LineSize;
            }
            set
            {
                _LineSize = value;
                RefreshEvent();
            }
        }

        [SRDisplayName("Monthformat")]
        [SRDescription("Monthformat")]
        [TypeConverter(typeof(PropertyGridComboxItemMonthformat))]
        public int Monthformat
        {
            // Carried by Assign but not by either serial form. Setting it raises no refresh.
            get { return (int)_Monthformat; }
            set { _Monthformat = (MonthFormatOption)value; }
        }

        /// <summary>
        /// Shown as the grey label in design mode. InitProperty also sets it from the element
        /// table.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// soSelected switches Display to a dash-dot pen and adds the selection handles. Assign and
        /// unexecute reset it to soNULL.
        /// </summary>
        public SelectOption Option
        {
            get { return _option; }
            set
            {
                _option = value;
                RefreshEvent();
            }
        }

        /// <summary>
        /// pdoPackage turns off the barcode path in Display and limits DrawCaption to ldoText
        /// captions.
        /// </summary>
        public PackageDataOption PdataOption
        {
            get { return _PdataOption; }
            set
            {
                _PdataOption = value;
                RefreshEvent();
            }
        }

        [TypeConverter(typeof(PropertyGridBoolItem))]
        [SRDescription("EditorItemPrintDesc")]
        [SRDisplayName("EditorItemPrint")]
        public int Print
        {
            get { return _print == true ? 1 : 0; }
            set
            {
                _print = value == 1 ? true : false;
                // Print maps to bit 7 of _fillx. For example, 133 with Print set to 0 becomes 133
                // & 127 = 5, and back to 133 with Print set to 1.
                if (_print == true)
                    _fillx = _fillx | 128;
                else
                    _fillx = _fillx & 127;
                RefreshEvent();
            }
        }

        [TypeConverter(typeof(PropertyGridBoolItem))]
        [SRDescription("EditorItemPrintUnitDesc")]
        [SRDisplayName("EditorItemPrintUnit")]
        public int PrintUnit
        {
            // Backed by _learnspace. It is written as field 24 of the string form.
            get { return _learnspace == true ? 1 : 0; }
            set
            {
                _learnspace = value == 1 ? true : false;
                RefreshEvent();
            }
        }

        public int Property
        {
            get
            {
                // Overwritten by InitProperty with the element table's value.
                return _Property;
            }
            set
            {
                _Property = value;
                RefreshEvent();
            }
        }

        public int Property2
        {
            // A value of 7 makes Display switch BarcodeType to XG. It is byte 1 of the buffer form
            // and raises no refresh.
            get { return _Property2; }
            set { _Property2 = value; }
        }

        public Rectangle Rect
        {
            // A new rectangle is built on each read, so changes to it do not write back to the
            // element.
            get { return new Rectangle(_xx, _yy, _width, _height); }
        }

        [TypeConverter(typeof(PropertyGridComboxItemShape))]

        [SRDescription("EditorItemShapeDesc")]
        [SRDisplayName("EditorItemShape")]
        public int Shape
        {
            get
            {
                // 0 draws a rectangle and 1 an ellipse in DrawShape. Other values draw nothing.
                return (int)_Shape;
            }
            set { _Shape = (ShapeOption)value; RefreshEvent(); }
        }

        [TypeConverter(typeof(PropertyGridComboxItemEddy))]
        [SRDescription("EditorItemShapeEddyDesc")]
        [SRDisplayName("EditorItemShapeEddy")]
        public int ShapeEddy
        {
            get
            {
                // Rotation of the caption text in DrawCaption. It is packed into the low two bits
                // of buffer byte 13.
                return (int)_ShapeEddy;
            }
            set { _ShapeEddy = (LabelEddy)value; RefreshEvent(); }
        }

        [TypeConverter(typeof(PropertyGridBoolItem))]
        [SRDescription("EditorItemStrikeOutDesc")]

        [SRDisplayName("EditorItemStrikeOut")]
        public int StrikeOut
        {
            // Stored as a bool and exposed as 1 or 0. It sets bit 7 of buffer byte 14.
            get { return _strikeout == true ? 1 : 0; }
            set
            {
                _strikeout = value == 1 ? true : false;
                RefreshEvent();
            }
        }

        [TypeConverter(typeof(PropertyGridComboxItemTextSplitChar))]
        [SRDescription("EditorItemTextSplitCharDesc")]
        [SRDisplayName("EditorItemTextSplitChar")]
        public int TextSplitChar
        {
            get
            {
                // Stored only; neither serial form carries it. Setting it raises no refresh.
                return _TextSplitChar;
            }
            set { _TextSplitChar = value; }
        }

        [SRDescription("EditorItemTimeFormatDesc")]
        [SRDisplayName("EditorItemTimeFormat")]
        public TimeFormatOption TimeFormat
        {
            get { return _TimeFormat; }
            set { _TimeFormat = value; RefreshEvent(); }
        }

        [SRDescription("Twodimensioncodedes")]
        [SRDisplayName("Twodimensioncode")]
        public int Twodimensioncode
        {
            // Passed to the 2D-code encoder as its third argument. Because Display caches that
            // bitmap once it exists, a later change is not drawn.
            get { return _Twodimensioncode; }
            set
            {
                _Twodimensioncode = value;
                RefreshEvent();
            }
        }

        public int Type
        {
            // Type 1 selects the barcode path in Display. Tunexecute combines it with Property2
            // into the id it looks up.
            get { return _Type; }
            set
            {
                _Type = value;
                RefreshEvent();
            }
        }

        [SRDescription("EditorItemVerticalAlignDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemVerticalAlign))]
        [SRDisplayName("EditorItemVerticalAlign")]
        public int VerticalAlign
        {
            get
            {
                // 0, 1 and 2 map to Near, Center and Far in DrawCaption and to bits 2-3 of the
                // flag byte.
                return (int)_vertical;
            }
            set
            {
                _vertical = (VerticalOption)value;
                RefreshEvent();
            }
        }

        public int VerticalCnt
        {
            // Stored grid count. It is copied and serialized but raises no refresh.
            get { return _verticalcnt; }
            set { _verticalcnt = value; }
        }

        [SRDescription("EditorItemWidthDesc")]
        [SRDisplayName("EditorItemWidth")]
        public int Width
        {
            get { return _width; }
            set { _width = value; RefreshEvent(); }
        }



        [SRDescription("EditorItemXDesc")]
        [SRDisplayName("EditorItemX")]
        public int X
        {
            // CheckPenColor can move the element back inside the editor without going through this
            // setter.
            get { return _xx; }
            set { _xx = value; RefreshEvent(); }
        }

        [SRDisplayName("EditorItemY")]
        [SRDescription("EditorItemYDesc")]
        public int Y
        {
            get { return _yy; }
            set { _yy = value; RefreshEvent(); }
        }

        [SRDisplayName("EditorItemCountStr")]
        [SRDescription("EditorItemCountStr")]
        public string CountStr
        {
            get
            {
                return _CountStr;
            }
            set
            {
                _CountStr = value;
                // The count text also becomes the displayed caption.
                _caption = value;
                RefreshEvent();

            }
        }

        [SRDisplayName("EditorItemWeightStr")]
        [SRDescription("EditorItemWeightStr")]
        public string WeightStr
        {
            get
            {
                return _WeightStr;
            }
            set
            {
                // The weight text also replaces the caption. Whichever of CountStr and WeightStr
                // is set last wins.
                _WeightStr = value;
                _caption = value;
                RefreshEvent();
            }
        }

        [SRDescription("Xgtwodimensioncodesize")]
        [SRDisplayName("Xgtwodimensioncodesize")]
        [TypeConverter(typeof(PropertyGridComboxItemXgtwodimensioncodesize))]
        public int Xgtwodimensioncodesize
        {
            // The stored integer is the multiplier h in GetXGBarcodeWidth.
            get { return (int)_XGtwodimensioncodesize; }
            set { _XGtwodimensioncodesize = (XGCodeSizeOption)value; RefreshEvent(); }
        }

        [SRDescription("Xgtwodimensioncodever")]
        [SRDisplayName("Xgtwodimensioncodever")]
        [TypeConverter(typeof(PropertyGridComboxItemXgtwodimensioncodever))]
        public int Xgtwodimensioncodever
        {
            // The stored integer is the term sw in GetXGBarcodeWidth.
            get { return (int)_XGtwodimensioncodever; }
            set { _XGtwodimensioncodever = (XGCodeVerOption)value; RefreshEvent(); }
        }

        /// <summary>
        /// Shows an element in the grid as an expandable object with a filtered property list. Only
        /// the names checked below can appear, in the order checked.
        /// </summary>
        private class PropertyGridExtensionEditorItem : ExpandableObjectConverter
        {
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                // Reads the element's own properties with the custom type descriptor bypassed.
                PropertyDescriptorCollection allProps = TypeDescriptor.GetProperties(value, true);
                List<PropertyDescriptor> showProps = new List<PropertyDescriptor>();
                // The value must be an EditorItem whose Visibles is set. Otherwise the first
                // IndexOf call throws.
                EditorItem ei = value as EditorItem;
                if (ei.Visibles.IndexOf("Print")) showProps.Add(allProps["Print"]);
                if (ei.Visibles.IndexOf("PrintUnit")) showProps.Add(allProps["PrintUnit"]);
                if (ei.Visibles.IndexOf("Imagefile")) showProps.Add(allProps["Imagefile"]);
                if (ei.Visibles.IndexOf("Labeloption")) showProps.Add(allProps["Labeloption"]);
                if (ei.Visibles.IndexOf("Property")) showProps.Add(allProps["Property"]);
                if (ei.Visibles.IndexOf("DateFormat")) showProps.Add(allProps["DateFormat"]);
                if (ei.Visibles.IndexOf("DateFormatChar")) showProps.Add(allProps["DateFormatChar"]);
                if (ei.Visibles.IndexOf("Monthformat")) showProps.Add(allProps["Monthformat"]);
                if (ei.Visibles.IndexOf("TimeFormat")) showProps.Add(allProps["TimeFormat"]);
                if (ei.Visibles.IndexOf("Caption")) showProps.Add(allProps["Caption"]);
                if (ei.Visibles.IndexOf("IslabelcorneritemUse")) showProps.Add(allProps["IslabelcorneritemUse"]);
                if (ei.Visibles.IndexOf("Font")) showProps.Add(allProps["Font"]);
                if (ei.Visibles.IndexOf("LineSize")) showProps.Add(allProps["LineSize"]);
                if (ei.Visibles.IndexOf("Fill")) showProps.Add(allProps["Fill"]);
                if (ei.Visibles.IndexOf("ShapeEddy")) showProps.Add(allProps["ShapeEddy"]);
                if (ei.Visibles.IndexOf("BarcodeType")) showProps.Add(allProps["BarcodeType"]);
                if (ei.Visibles.IndexOf("Shape")) showProps.Add(allProps["Shape"]);
                if (ei.Visibles.IndexOf("Eddy")) showProps.Add(allProps["Eddy"]);
                if (ei.Visibles.IndexOf("CountStr")) showProps.Add(allProps["CountStr"]);
                if (ei.Visibles.IndexOf("WeightStr")) showProps.Add(allProps["WeightStr"]);
                if (ei.Visibles.IndexOf("Twodimensioncode")) showProps.Add(allProps["Twodimensioncode"]);

                // Properties not listed above, such as X, Y, Width or Height, are never offered by
                // this converter.
                return new PropertyDescriptorCollection(showProps.ToArray());
            }
        }

        /// <summary>
        /// Each converter below fills _hash with stored integer keys and the text the grid shows
        /// for them.
        /// </summary>
        public class PropertyGridComboxItemBarcodeSize : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, SR.EditorItem_BarcodeSizeType_width);
                _hash.Add(1, SR.EditorItem_BarcodeSizeType_height);
            }
        }

        public class PropertyGridComboxItemDateFormatChar : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                // Separator indices 0-3 are "-", ".", space and "/". TextSplitChar uses a
                // different order.
                _hash.Add(0, "-");
                _hash.Add(1, ".");
                _hash.Add(2, " ");
                _hash.Add(3, "/");
            }
        }

        public class PropertyGridComboxItemEddy : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                // Offers all four rotations. ShapeEddy uses this converter.
                _hash.Add(0, "0" + SR.Degree);  //"0度"
                _hash.Add(1, "90" + SR.Degree); //"90度"
                _hash.Add(2, "180" + SR.Degree);//"180度"
                _hash.Add(3, "270" + SR.Degree);//"270度"
            }
        }

        public class PropertyGridComboxItemEddyNNN : ComboboxItemTypeConvert
        {
            /// <summary>
            /// Key 2 is absent, so the Eddy property can be set from the grid only to 0, 1 or 3.
            /// These are the three cases Display and DrawImage2 handle.
            /// </summary>
            public override void GetConvertHash()
            {
                _hash.Add(0, "0" + SR.Degree);   //"0度"
                _hash.Add(1, "90" + SR.Degree);  //"90度"
                _hash.Add(3, "270" + SR.Degree); //"270度"
            }
        }

        public class PropertyGridComboxItemFill : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, SR.None);     //"无"
                _hash.Add(1, SR.Fill);
            }
        }

        public class PropertyGridComboxItemFonttype : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                // Keys 0-20 give 21 font type choices. The key is what gets stored and serialized.
                _hash.Add(0, "5x7(7)");
                _hash.Add(1, "5x7(9)");
                _hash.Add(2, "5x9(13)");
                _hash.Add(3, "7x9(17)");
                _hash.Add(4, "7x13(29)");
                _hash.Add(5, "9x17(47)");
                _hash.Add(6, "11x17(63)");
                _hash.Add(7, "12x20");
                _hash.Add(8, "13x21(79)");
                _hash.Add(9, "15x21(95)");
                _hash.Add(10, "16x26(111)");
                _hash.Add(11, "17x57(127)");
                _hash.Add(12, "24x31(143)");
                _hash.Add(13, "25x30(159)");
                _hash.Add(14, "30x41(179)");
                _hash.Add(15, "30x38(198)");
                _hash.Add(16, "32x42(214)");
                _hash.Add(17, "38x49(238)");
                _hash.Add(18, "44x52(266)");
                _hash.Add(19, "45x87(294)");
                _hash.Add(20, "50x95(314)");
            }
        }

        public class PropertyGridComboxItemFrame : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, SR.EditorItem_Shape_rectangle);//"矩形"
                _hash.Add(1, SR.Oval);//"椭圆形"
            }
        }

        public class PropertyGridComboxItemHorizontalAlign : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, SR.Left);   //"靠左"
                _hash.Add(1, SR.Center);  //"置中"
                _hash.Add(2, SR.Right); //"靠右"
            }
        }

        public class PropertyGridComboxItemHoursClock : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                // Key 0 is the 24-hour clock and key 1 the 12-hour clock.
                _hash.Add(0, "24H");
                _hash.Add(1, "12H");
            }
        }

        public class PropertyGridComboxItemMonthformat : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, SR.EditorItem_Month_number);
                _hash.Add(1, SR.EditorItem_Month_ENG);
                _hash.Add(2, SR.EditorItem_Month_Chinese);
                _hash.Add(3, SR.EditorItem_Month_JA);
            }
        }

        public class PropertyGridComboxItemShape : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, SR.EditorItem_Shape_rectangle);//"矩形"
                _hash.Add(1, SR.EditorItem_print_oval);//"椭圆形"
            }
        }

        public class PropertyGridComboxItemTextSplitChar : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                // Key 0 means no separator, then "-", space and ".". The order differs from
                // DateFormatChar.
                _hash.Add(0, SR.EditorItem_Frame_None);//"无"
                _hash.Add(1, "-");
                _hash.Add(2, " ");
                _hash.Add(3, ".");
            }
        }

        public class PropertyGridComboxItemVerticalAlign : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, SR.EditorItem_VerticalAlign_align);
                _hash.Add(1, SR.Center);  //"置中"
                _hash.Add(2, SR.EditorItem_VerticalAlign_bottom); //"靠下"
            }
        }

        public class PropertyGridComboxItemVerticalAlignNNN : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, SR.EditorItem_VerticalAlign_align);
                _hash.Add(1, SR.Center);  //"置中"
                _hash.Add(2, SR.EditorItem_VerticalAlign_bottom);
            }
        }

        public class PropertyGridComboxItemXgtwodimensioncodesize : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                // Keys run 1-8 while the labels run Size2-Size9. GetXGBarcodeWidth uses the key,
                // not the number in the label.
                _hash.Add(1, "Size2");
                _hash.Add(2, "Size3");
                _hash.Add(3, "Size4");
                _hash.Add(4, "Size5");
                _hash.Add(5, "Size6");
                _hash.Add(6, "Size7");
                _hash.Add(7, "Size8");
                _hash.Add(8, "Size9");
            }
        }

        public class PropertyGridComboxItemXgtwodimensioncodever : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                // Keys 1-13 cover Ver1-Ver10 and then M1-M3.
                _hash.Add(1, "Ver1");
                _hash.Add(2, "Ver2");
                _hash.Add(3, "Ver3");
                _hash.Add(4, "Ver4");
                _hash.Add(5, "Ver5");
                _hash.Add(6, "Ver6");
                _hash.Add(7, "Ver7");
                _hash.Add(8, "Ver8");
                _hash.Add(9, "Ver9");
                _hash.Add(10, "Ver10");
                _hash.Add(11, "M1");
                _hash.Add(12, "M2");
                _hash.Add(13, "M3");
            }
        }
        #endregion

        /// <summary>
        /// Backing field for Caption. It is also written directly by the serial readers and several
        /// setters.
        /// </summary>
        string _caption = "";
        bool _learnspace = false;
        /// <summary>
        /// Cached barcode bitmaps. _imagemap0, _imagemap1 and _imagemap3 hold the linear barcode
        /// for rotations 0, 1 and 3. _imagemap2 holds the 2D code shared by all rotations and
        /// Assign. No code in this class sets them back to null.
        /// </summary>
        Bitmap _imagemap0 = null, _imagemap1 = null, _imagemap3 = null, _imagemap2 = null;




        #region Public Function 公開函式
        /// <summary>
        /// 產生係數
        /// </summary>
        public int RectArea
        {
            get
            {
                // Width times height. A 40 by 20 element gives 800.
                return _width * _height;
            }
        }


        /// <summary>
        /// 執行Eddy的換算
        /// </summary>
        /// <param name="b"></param>
        private void execute2(LabelEddy b)
        {
            int tmpx = _xx;
            int tmpy = _yy;
            int tmpwidth = _width;
            int tmpheight = _height;
            Point cp = new Point(_xx + _width / 2, _yy + _height / 2);
            switch (b)
            {
                case LabelEddy.Eddy90:
                    _width = tmpheight;
                    _height = tmpwidth;
                    break;
                case LabelEddy.Eddy180:
                    _xx -= tmpwidth;
                    break;
                case LabelEddy.Eddy270:
                    _width = tmpheight;
                    _height = tmpwidth;
                    _yy -= _height;
                    break;
            }
        }
        /// <summary>
        /// 執行Eddy的換算
        /// </summary>
        /// <param name="b"></param>
        private void execute1(LabelEddy b)
        {
            int tmpx = _xx;
            int tmpy = _yy;
            int tmpwidth = _width;
            int tmpheight = _height;

            switch (b)
            {
                case LabelEddy.Eddy0:
                    _xx += tmpwidth;
                    break;
                case LabelEddy.Eddy90:
                    _xx += tmpwidth;
                    _width = tmpheight;
                    _height = tmpwidth;
                    break;
                case LabelEddy.Eddy270:
                    _yy -= tmpwidth;
                    _xx += tmpwidth;
                    _width = tmpheight;
                    _height = tmpwidth;
                    break;
            }
        }
        /// <summary>
        /// 執行Eddy的換算
        /// </summary>
        /// <param name="b"></param>
        private void execute3(LabelEddy b)
        {
            int tmpx = _xx;
            int tmpy = _yy;
            int tmpwidth = _width;
            int tmpheight = _height;
            switch (b)
            {
                case LabelEddy.Eddy0:
                    _yy += tmpheight;
                    _width = tmpheight;
                    _height = tmpwidth;
                    break;
                case LabelEddy.Eddy90:
                    _yy += tmpheight;
                    break;
                case LabelEddy.Eddy180:
                    _yy += tmpheight;
                    _xx -= tmpheight;
                    _width = tmpheight;
                    _height = tmpwidth;
                    break;
            }
        }
        /// <summary>
        /// 執行Eddy的換算
        /// </summary>
        /// <param name="b"></param>
        private void execute4(LabelEddy b)
        {
            int tmpx = _xx;
            int tmpy = _yy;
            int tmpwidth = _width;
            int tmpheight = _height;
            switch (b)
            {
                case LabelEddy.Eddy0:
                    _width = tmpheight;
                    _height = tmpwidth;
                    break;
                case LabelEddy.Eddy180:
                    _xx -= tmpheight;
                    _width = tmpheight;
                    _height = tmpwidth;
                    break;
                case LabelEddy.Eddy270:
                    _yy -= tmpheight;
                    break;
            }
        }
        /// <summary>
        /// 指派給我
        /// </summary>
        /// <param name="item">資料</param>
        public void Assign(EditorItem item)
        {
            // Copies another element's settings into this one field by field. Enum-backed values
            // come through the other element's int properties and are cast back.
            this._horizontal = (HorizontalOption)item.HorizontalAlign;
            this._vertical = (VerticalOption)item.VerticalAlign;
            this._frame = (FrameOption)item.Frame;
            // Selection is not copied, so the copy starts unselected.
            this._option = SelectOption.soNULL;
            this._xx = item.X;
            this._yy = item.Y;
            this._fontscale = item.FontSize;
            this._Type = item.Type;
            this._Property = item.Property;
            this._Property2 = item.Property2;
            this._fonttype = (FontOption)item.Fonttype;
            this._horizontalcnt = item.HorizontalCnt;
            this._verticalcnt = item.VerticalCnt;
            this._print = item.Print == 1;
            this._caption = item.Caption;
            this._id = item.Id;
            this._width = item.Width;
            this._height = item.Height;
            this._Eddy = (EddyOption)item.Eddy;
            this._B_eddy = (EddyOption)item.B_Eddy;


            this._Labeloption = item.Labeloption;
            this._DisplayName = item.DisplayName;
            this._name = item.Name;
            // Only the path is copied. No bitmap is loaded here, so Imagemap keeps this element's
            // previous image.
            this._imagefile = item.Imagefile;
            this._strikeout = item.StrikeOut == 1;
            this._BarcodeSize = (BarcodeSizeOption)item.BarcodeSize;
            this._TimeFormat = item.TimeFormat;
            this._DateFormat = item.DateFormat;
            this._DateFormatChar = item.DateFormatChar;

            this._learnspace = item.PrintUnit == 1;

            // Any failure while building or saving the QR image is swallowed, and copying
            // continues.
            try
            {
                // For Id 100 without an image file, the caption is encoded as a QR-style bitmap.
                if ((item.Id == 100) && string.IsNullOrEmpty(item.Imagefile))
                {
                    // An existing cached bitmap is reused even if the caption differs.
                    if (_imagemap2 == null)
                    {
                        int version = 0;
                        // Encodes with version 0 and correction level M. Display's own 2D encoding
                        // uses 7 and L.
                        _imagemap2 = (Bitmap)this.b.Encode(item.Caption, QRCodeEncoder.ENCODE_MODE.BYTE, 4, version, QRCodeEncoder.ERROR_CORRECTION.M);
                    }
                    // Writes the image as GraphicBuffer.bmp in the Design folder under the startup
                    // path.
                    _imagemap2.Save(System.Windows.Forms.Application.StartupPath + "\\Design\\GraphicBuffer.bmp");
                }
            }
            catch
            {
            }
            this._BarcodeType = item.BarcodeType;
            this._LineSize = item.LineSize;
            // Visibles and Font are reference types, so both elements share the same objects
            // afterwards.
            this.Visibles = item.Visibles;
            this._islabelcorneritemUse = item.IslabelcorneritemUse;
            this._font = item.Font;
            this._WeightStr = item.WeightStr;
            this._CountStr = item.CountStr;

            this._Shape = (ShapeOption)item.Shape;
            this._Twodimensioncode = item.Twodimensioncode;
            this._XGtwodimensioncodever = (XGCodeVerOption)item.Xgtwodimensioncodever;
            this._XGtwodimensioncodesize = (XGCodeSizeOption)item.Xgtwodimensioncodesize;
            this._ShapeEddy = (LabelEddy)item.ShapeEddy;
            this._Monthformat = (MonthFormatOption)item.Monthformat;
        }
        /// <summary>
        /// 檢查位置並取得畫筆色彩
        /// </summary>
        /// <param name="c"></param>
        /// <param name="editors"></param>
        /// <param name="Rect"></param>
        /// <returns></returns>
        public Color CheckPenColor(Color c, labeleditor editors, ref Rectangle Rect)
        {
            // An all-zero rectangle skips both checks and returns the colour unchanged.
            Color tmpcolor = c;
            if (!((Rect.X == 0) && (Rect.Y == 0) && (Rect.Width == 0) && (Rect.Height == 0)))
            {
                // Negative coordinates are clamped to 0, and red marks the element as out of
                // bounds.
                if ((Rect.X < 0) || (Rect.Y < 0))
                {
                    Rect.X = Math.Max(0, Rect.X);
                    Rect.Y = Math.Max(0, Rect.Y);
                    tmpcolor = Color.Red;
                }
                // Overflow is checked after the negative clamp. With an editor 200 wide and X 180,
                // width 40, X becomes min(160, 180) = 160. An element wider than the editor ends
                // with a negative X.
                if ((Rect.X + Rect.Width > editors.Width) || (Rect.Y + Rect.Height > editors.Height))
                {
                    Rect.X = Math.Min(Rect.X - (Rect.X + Rect.Width - editors.Width), Rect.X);
                    Rect.Y = Math.Min(Rect.Y - (Rect.Y + Rect.Height - editors.Height), Rect.Y);
                    tmpcolor = Color.Red;
                }
            }
            return tmpcolor;
        }
        /// <summary>
        /// 檢查位置並取得畫筆色彩
        /// </summary>
        /// <param name="c"></param>
        /// <param name="editors"></param>
        /// <returns></returns>
        public Color CheckPenColor(Color c, labeleditor editors)
        {
            // Applies the clamp to this element's own rectangle. Only X and Y are written back,
            // and no refresh is raised.
            Rectangle Rect = this.Rect;
            Color result = this.CheckPenColor(c, editors, ref Rect);
            this._xx = Rect.X;
            this._yy = Rect.Y;
            return result;
        }
        /// <summary>
        /// 大小比較 用來做排序、與二分搜尋
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(EditorItem  other)
        {
            // Orders elements by Id. The other element must not be null.
            return _id.CompareTo(other.Id);
        }
        /// <summary>
        /// 繪立內容
        /// </summary>
        /// <param name="e"></param>
        public void Display(Graphics e, labeleditor editors)
        {
            // Pen width comes from Coefficient. Each CheckPenColor call may also move the element
            // inside the editor.
            Pen pen = new Pen(CheckPenColor(Color.Black, editors) , this.Coefficient);
            if (Option == SelectOption.soSelected)
            {
                // A selected element uses a dash-dot pen in SelectColor, or red when it was out of
                // bounds.
                pen.Color = CheckPenColor(Color.FromName(SR.SelectColor), editors);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            }
            else
            {
                // Design values other than doNULL and doDesign keep the black or red colour from
                // the first check.
                switch (_Design)
                {
                    case DesignOption.doNULL:
                        pen.Color = CheckPenColor(Color.White, editors);
                        break;
                    case DesignOption.doDesign:
                        pen.Color = CheckPenColor(Color.FromName(SR.SelectColor), editors);
                        break;
                }
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            }
            // Barcode path. Package mode falls through to the image or text path.
            if ((_Type == 1) && (PackageDataOption.pdoNULL == _PdataOption))
            {
                int tmp;
                const int correct = 91;
                // A Property2 of 7 overrides whatever barcode type was stored.
                if (_Property2 == 7)  //Property Barcode_XG;
                {
                    _BarcodeType = BarcodeTypeOption.XG;
                }
                // Only rotations 0, 1 and 3 draw a code. Any other value leaves just the outline
                // below.
                switch (Eddy)
                {
                    case 0:
                        switch (_BarcodeType)
                        {
                            case BarcodeTypeOption.Default:
                            case BarcodeTypeOption.EAN13:
                            case BarcodeTypeOption.EAN128:
                            case BarcodeTypeOption.EN8:
                            case BarcodeTypeOption.INT25:
                            case BarcodeTypeOption.GS1128:
                            case BarcodeTypeOption.GS1DATABAR:
                            case BarcodeTypeOption.GS1MATRIX:
                                // RawData is refreshed on each draw, but the bitmap is generated
                                // only when the cache for this rotation is empty.
                                this.b.RawData = _caption;
                                if (_imagemap0 == null)
                                {
                                    // Every linear type listed above is encoded as CODE128 with
                                    // black bars on white.
                                    this._imagemap0 = (Bitmap)this.b.Generate_Labels(this.b.Encode(BarcodeLib.TYPE.CODE128, Color.Black, Color.White));
                                }

                                // Returning to rotation 0 from a recorded earlier rotation swaps
                                // width and height once. eoNull, as set by unexecute, keeps the
                                // stored size.
                                if (_Eddy != _B_eddy && _B_eddy != EddyOption.eoNull)
                                {
                                    _B_eddy = _Eddy;
                                    SetRect(_height, _width);
                                }
                                // The constant correct is passed to DrawImage2, which keeps only
                                // that many rows of the barcode image.
                                DrawImage2(e, _imagemap0, Rect, this, correct);
                                break;
                            case BarcodeTypeOption.PlanarCode:
                            case BarcodeTypeOption.GS1QR:
                                // The 2D code is encoded in byte mode with level L and the
                                // Twodimensioncode setting as the third argument.
                                if (_imagemap2 == null)
                                {
                                    this._imagemap2 = (Bitmap)this.b.Encode(_caption, QRCodeEncoder.ENCODE_MODE.BYTE, _Twodimensioncode, 7, QRCodeEncoder.ERROR_CORRECTION.L);
                                }
                                // The element takes the bitmap's pixel size, so any manual resize
                                // is undone on the next draw.
                                SetRect(_imagemap2.Width, _imagemap2.Height);
                                DrawImage2(e, _imagemap2, Rect, this, correct);
                                break;
                            case BarcodeTypeOption.XG:
                                // XG codes get a square of the computed side and are drawn through
                                // the text path.
                                tmp = GetXGBarcodeWidth();
                                SetRect(tmp, tmp);
                                DrawContent(e, editors, pen);
                                break;
                        }
                        break;
                    case 1:
                        switch (_BarcodeType)
                        {
                            case BarcodeTypeOption.Default:
                            case BarcodeTypeOption.EAN13:
                            case BarcodeTypeOption.EAN128:
                            case BarcodeTypeOption.EN8:
                            case BarcodeTypeOption.INT25:
                            case BarcodeTypeOption.GS1128:
                            case BarcodeTypeOption.GS1DATABAR:
                            case BarcodeTypeOption.GS1MATRIX:
                                this.b.RawData = _caption;
                                if (_imagemap1 == null)
                                {
                                    this._imagemap1 = (Bitmap)this.b.Generate_Labels(this.b.Encode(BarcodeLib.TYPE.CODE128, Color.Black, Color.White));
                                }
                                // The first draw after leaving eo0 swaps width and height and
                                // records the new rotation. Later draws keep the size.
                                if (_B_eddy == EddyOption.eo0)
                                {
                                    _B_eddy = _Eddy;
                                    SetRect(_height, _width);
                                }
                                else
                                {
                                    SetRect(_width, _height);
                                }
                                DrawImage2(e, _imagemap1, Rect, this, correct);

                                break;
                            case BarcodeTypeOption.PlanarCode:
                            case BarcodeTypeOption.GS1QR:
                                if (_imagemap2 == null)
                                {
                                    this._imagemap2 = (Bitmap)this.b.Encode(_caption, QRCodeEncoder.ENCODE_MODE.BYTE, _Twodimensioncode, 7, QRCodeEncoder.ERROR_CORRECTION.L);

                                }

                                SetRect(_imagemap2.Width, _imagemap2.Height);
                                DrawImage2(e, _imagemap2, Rect, this, correct);
                                break;
                            case BarcodeTypeOption.XG:
                                tmp = GetXGBarcodeWidth();
                                SetRect(tmp, tmp);
                                DrawContent(e, editors, pen);
                                break;
                        }
                        break;
                    case 3:
                        switch (_BarcodeType)
                        {
                            case BarcodeTypeOption.Default:
                            case BarcodeTypeOption.EAN13:
                            case BarcodeTypeOption.EAN128:
                            case BarcodeTypeOption.EN8:
                            case BarcodeTypeOption.INT25:
                            case BarcodeTypeOption.GS1128:
                            case BarcodeTypeOption.GS1DATABAR:
                            case BarcodeTypeOption.GS1MATRIX:
                                this.b.RawData = _caption;
                                if (_imagemap3 == null)
                                {
                                    this._imagemap3 = (Bitmap)this.b.Generate_Labels(this.b.Encode(BarcodeLib.TYPE.CODE128, Color.Black, Color.White));
                                }
                                // Same one-time swap as rotation 1, using the rotation 3 cache.
                                if (_B_eddy == EddyOption.eo0)
                                {
                                    _B_eddy = _Eddy;
                                    SetRect(_height, _width);
                                }
                                else
                                {
                                    SetRect(_width, _height);
                                }
                                DrawImage2(e, _imagemap3, Rect, this, correct);
                                break;
                            case BarcodeTypeOption.PlanarCode:
                            case BarcodeTypeOption.GS1QR:
                                if (_imagemap2 == null)
                                {
                                    this._imagemap2 = (Bitmap)this.b.Encode(_caption, QRCodeEncoder.ENCODE_MODE.BYTE, _Twodimensioncode, 7, QRCodeEncoder.ERROR_CORRECTION.L);
                                }

                                SetRect(_imagemap2.Width, _imagemap2.Height);
                                DrawImage2(e, _imagemap2, Rect, this, correct);
                                break;
                            case BarcodeTypeOption.XG:
                                tmp = GetXGBarcodeWidth();
                                SetRect(tmp, tmp);
                                DrawContent(e, editors, pen);
                                break;
                        }
                        break;
                }

                // The outline is drawn after the code so it stays on top.
                e.DrawRectangle(pen, this.Rect);
            }
            else
            {
                // Image elements with a loaded bitmap are stretched into Rect. The outline is
                // added only outside package mode.
                if ((this.Labeloption == LabelDataOption.ldoImage) && (this.Imagemap != null))
                {
                    e.DrawImage(this.Imagemap, this.Rect);
                    if (this.PdataOption == PackageDataOption.pdoNULL)
                        e.DrawRectangle(pen, this.Rect);
                }
                else
                {
                    DrawContent(e, editors, pen);
                }
            }
            // Handles are drawn last so they sit above the content.
            if (Option == SelectOption.soSelected)
            {
                DrawSelectionHandles(e);
            }
        }


        /// <summary>
        /// 條碼的圖形部份
        /// </summary>
        /// <param name="e"></param>
        /// <param name="pen"></param>
        private void DrawShape(Graphics e, Pen pen)
        {
            // Draws the element's frame shape with the given pen, or fills it in black when Fill
            // is set.
            switch (_fillvalue)
            {
                case FillOption.None:
                    switch (this.Shape)
                    {
                        case 0:
                            e.DrawRectangle(pen, this.Rect);
                            break;
                        case 1:
                            e.DrawEllipse(pen, this.Rect);
                            break;
                    }
                    break;
                case FillOption.Fill:
                    Brush b = new SolidBrush(Color.Black);
                    switch (this.Shape)
                    {
                        case 0:
                            e.FillRectangle(b, this.Rect);
                            break;
                        case 1:
                            e.FillEllipse(b, this.Rect);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 文字得圖形部份
        /// </summary>
        /// <param name="e"></param>
        /// <param name="editors"></param>
        /// <param name="pen"></param>
        /// <param name="f"></param>
        private void DrawCaption(Graphics e, labeleditor editors, Pen pen, bool f)
        {
            // The caption is drawn into an off-screen bitmap, so the rectangle starts at the
            // origin.
            Rectangle rect = new Rectangle(0, 0, _width, _height);
            fontRecord rcr = GetFontInfo((FontOption)Fonttype);
            // 400 and 700 are the normal and bold weights passed when the font is built from the
            // font type record.
            int _fontbold = 400;
            if (rcr.bold)
                _fontbold = 700;
            Font fnt = CreatetagLogFont.Createlogfont(rcr.width, rcr.height, _fontbold, _font);
            // Text labels ignore the font type record and use the chosen Font.
            if (_Labeloption == LabelDataOption.ldoText)
                fnt = _font;
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            // NoClip lets text that is wider than the element still be drawn.
            StringFormat drawformat = new StringFormat(StringFormatFlags.NoClip);
            switch (this.HorizontalAlign)
            {
                case 0:
                    drawformat.Alignment = StringAlignment.Near;
                    break;
                case 1:
                    drawformat.Alignment = StringAlignment.Center;
                    break;
                case 2:
                    drawformat.Alignment = StringAlignment.Far;
                    break;
            }
            switch (this.VerticalAlign)
            {
                case 0:
                    drawformat.LineAlignment = StringAlignment.Near;
                    break;
                case 1:
                    drawformat.LineAlignment = StringAlignment.Center;
                    break;
                case 2:
                    drawformat.LineAlignment = StringAlignment.Far;
                    break;
            }
            // For rotated text, the graphics is moved to a computed origin and rotated, and the
            // text is drawn at (0,0). The StringFormat alignment is therefore not used.
            switch (_ShapeEddy)
            {
                case LabelEddy.Eddy90:
                    float xx = 0, yy = 0;
                    // After a 90-degree rotation the text height runs leftward from xx. With width
                    // 100, text height 20 and centering, xx = 60, so the text covers 40-60,
                    // centered.
                    SizeF siz2 = e.MeasureString(Caption, fnt);
                    switch (this.HorizontalAlign)
                    {
                        case 0:
                            xx = Width;
                            break;
                        case 1:
                            xx = (Width + siz2.Height) / 2;
                            break;
                        case 2:
                            xx = siz2.Height;
                            break;
                    }
                    switch (this.VerticalAlign)
                    {
                        case 0:
                            yy = 0;
                            break;
                        case 1:
                            yy = (_height - siz2.Width) / 2;
                            break;
                        case 2:
                            yy = _height - siz2.Width;
                            break;
                    }
                    e.TranslateTransform(xx, yy, MatrixOrder.Prepend);
                    e.RotateTransform(90);
                    break;
                // 180 degrees: the origin is set at the right or bottom edges so the flipped text
                // lands inside the element.
                case LabelEddy.Eddy180:
                    xx = 0;
                    yy = 0;
                    siz2 = e.MeasureString(Caption, fnt);
                    switch (this.HorizontalAlign)
                    {
                        case 0:
                            xx = Width;
                            break;
                        case 1:
                            xx = (Width + siz2.Width) / 2;
                            break;
                        case 2:
                            xx = siz2.Width;
                            break;
                    }
                    switch (this.VerticalAlign)
                    {
                        case 0:
                            yy = _height;
                            break;
                        case 1:
                            yy = (_height + siz2.Height) / 2;
                            break;
                        case 2:
                            yy = siz2.Height;
                            break;
                    }
                    e.TranslateTransform(xx, yy, MatrixOrder.Prepend);
                    e.RotateTransform(180);
                    break;
                // 270 degrees: the text's height runs rightward from xx, and its length runs
                // upward from yy.
                case LabelEddy.Eddy270:
                    xx = 0;
                    yy = 0;
                    siz2 = e.MeasureString(Caption, fnt);
                    switch (this.HorizontalAlign)
                    {
                        case 0:
                            xx = 0;
                            break;
                        case 1:
                            xx = (Width - siz2.Height) / 2;
                            break;
                        case 2:
                            xx = Width - siz2.Height;
                            break;
                    }
                    switch (this.VerticalAlign)
                    {
                        case 0:
                            yy = _height;
                            break;
                        case 1:
                            yy = (_height + siz2.Width) / 2;
                            break;
                        case 2:
                            yy = siz2.Width;
                            break;
                    }
                    e.TranslateTransform(xx, yy, MatrixOrder.Prepend);
                    e.RotateTransform(270);
                    break;

            }
            // In package mode only text labels draw their caption.
            switch (this.PdataOption)
            {
                case PackageDataOption.pdoNULL:
                    // Only unrotated text is laid out inside the rectangle with the alignment
                    // format.
                    if(_ShapeEddy == LabelEddy.Eddy0)
                        e.DrawString(Caption, fnt, drawBrush, rect, drawformat);
                    else
                        e.DrawString(Caption, fnt, drawBrush, new Point(rect.X, rect.Y));
                    break;
                case PackageDataOption.pdoPackage:
                    if (this.Labeloption == LabelDataOption.ldoText)
                    {
                        if (_ShapeEddy == LabelEddy.Eddy0)
                            e.DrawString(Caption, fnt, drawBrush, rect, drawformat);
                        else
                            e.DrawString(Caption, fnt, drawBrush, new Point(rect.X, rect.Y));
                    }
                    break;
            }

        }

        /// <summary>
        /// 此函式會執行繪圖
        /// </summary>
        /// <param name="e">GDIPLuse GDI+繪圖元件</param>
        /// <param name="pen">畫外框的畫筆</param>
        private void DrawContent(Graphics e, labeleditor editors, Pen pen)
        {
            //用來畫字
            Graphics graph;
            // The element's width and height must be positive for the Bitmap constructor. The
            // caption bitmap is the element's size, so it maps 1:1 onto Rect.
            using (Bitmap raw = new Bitmap(Width, Height))
            {
                graph = Graphics.FromImage(raw);
                this.DrawCaption(graph, editors, pen, true);
                e.DrawImage(raw, Rect);
            }
            // In design mode outside package mode, the element's name is drawn in grey at its
            // top-left corner.
            if (_Design == DesignOption.doDesign)
            {
                switch (this.PdataOption)
                {
                    case PackageDataOption.pdoNULL:
                        StringFormat drawformat = new StringFormat();
                        drawformat.Alignment = StringAlignment.Near;
                        drawformat.LineAlignment = StringAlignment.Center;
                        Font fnt = new System.Drawing.Font("Microsoft Sans Serif", 9f);
                        SolidBrush drawBrush = new SolidBrush(Color.FromArgb(120, 120, 120));
                        e.DrawString(_name, fnt, drawBrush, new Point(Rect.X, Rect.Y), drawformat);
                        break;
                }
            }

            SolidBrush dw = new SolidBrush(Color.Black);
            // Print off fills the area with the SR colour instead of drawing the frame.
            if (this.Print == 0)
            {
                dw = new SolidBrush(Color.FromName(SR.SelectColor));
                SolidBrush dw1 = new SolidBrush(Color.FromName(SR.Graphics_Label_Print_FillRectangle));
                e.FillRectangle(dw1, this.Rect);
            }
            else
            {
                // Frame 1 outlines with a pen LineSize wide. Otherwise the outline pen is used
                // outside package mode.
                if (this.Frame == 1)
                {
                    Pen mypen = new Pen(CheckPenColor(Color.Black, editors), this.LineSize);
                    Rectangle rect = new Rectangle(Rect.X - this.LineSize, Rect.Y - this.LineSize, Rect.Width + this.LineSize, Rect.Height + this.LineSize);
                    DrawShape(e, mypen);
                }
                else if (this.PdataOption == PackageDataOption.pdoNULL)
                {
                    DrawShape(e, pen);
                }
                // Package mode also draws the shape with the outline pen, so a framed package
                // element is drawn twice.
                if (this.PdataOption == PackageDataOption.pdoPackage)
                {
                    DrawShape(e, pen);
                }
            }
        }

        /// <summary>
        /// 繪立選中標示
        /// </summary>
        /// <param name="e"></param>
        private void DrawSelectionHandles(Graphics e)
        {
            // Eight 5-pixel handles: four corners and four edge midpoints. The -2 roughly centers
            // a handle. For Rect (10,20,100,40), the top-middle handle starts at x = 10 + 50 - 2 =
            // 58.
            labelcorner.Items(0).execute(Rect.Left, Rect.Top, 5, e);
            labelcorner.Items(1).execute(Rect.Left + Rect.Width / 2 - 2, Rect.Top, 5, e);
            labelcorner.Items(2).execute(Rect.Left + Rect.Width - 5, Rect.Top, 5, e);
            labelcorner.Items(3).execute(Rect.Left, Rect.Top + Rect.Height / 2 - 2, 5, e);
            labelcorner.Items(4).execute(Rect.Left + Width - 5, Rect.Top + Rect.Height / 2 - 2, 5, e);
            labelcorner.Items(5).execute(Rect.Left, Rect.Bottom - 5, 5, e);
            labelcorner.Items(6).execute(Rect.Left + Rect.Width / 2 - 2, Rect.Bottom - 5, 5, e);
            labelcorner.Items(7).execute(Rect.Left + Rect.Width - 5, Rect.Bottom - 5, 5, e);
        }



        /// <summary>
        /// 使用特別的方式顯示條碼
        /// </summary>
        /// <param name="e"></param>
        /// <param name="image"></param>
        /// <param name="Rect"></param>
        /// <param name="item"></param>
        /// <param name="correct"></param>
        private void DrawImage2(Graphics e, System.Drawing.Bitmap image, Rectangle Rect, EditorItem item, int correct)
        {
            // Cuts a strip from the barcode image, rotates it by the element's rotation on a
            // scratch bitmap, and draws it into the given rectangle.
            int sx = 0, sy = 0;
            int h1 = 0, h2 = 0, w1 = 0, w2 = 0, sw = 0, sh = 0;
            GraphicsUnit grapunit = GraphicsUnit.Pixel;
            // The 600x600 scratch bitmap clips any rotated barcode larger than that.
            using (Bitmap raw = new Bitmap(600, 600))
            {
                Rectangle rect = Rect;
                Graphics g = Graphics.FromImage(raw);
                Rectangle src = new Rectangle(0, 0, Rect.Width, Rect.Height);
                switch (item.Eddy)
                {
                    // No rotation copies rows from h2 down, as tall as Rect, and widens the target
                    // rectangle to the image width.
                    case 0:
                        sw = 0;
                        sh = 0;
                        h1 = 0;
                        // With an image 120 rows tall and correct 91, h2 = 29. Rows from 29 onward
                        // are kept.
                        h2 = Math.Abs(image.Height - correct);
                        w1 = image.Width;
                        w2 = Rect.Height;
                        g.TranslateTransform(0, 0);
                        g.RotateTransform(0);
                        g.DrawImage(image, src, h1, h2, image.Width, Rect.Height, grapunit);
                        rect.Width = w1;
                        rect.Height = w2;
                        break;
                    // The kept strip is image.Height - h2 rows, which is 91 for any image at least
                    // 91 tall. It is rotated 90 degrees, so its height becomes the source width
                    // w1.
                    case 1:
                        sw = 0;
                        sh = 0;
                        h1 = 0;
                        h2 = Math.Abs(image.Height - correct);
                        g.TranslateTransform((image.Height) / 2 - 10, 0);
                        g.RotateTransform(90);
                        g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height - h2), h1, h2, image.Width, image.Height - h2, grapunit);
                        w1 = image.Height - h2;
                        w2 = image.Width;
                        break;
                    case 3:
                        sw = 0;
                        sh = 0;
                        h1 = 0;
                        h2 = Math.Abs(image.Height - correct);
                        // Moving down by the image width and rotating 270 degrees keeps the turned
                        // strip inside the scratch bitmap.
                        g.TranslateTransform(0, image.Width);
                        g.RotateTransform(270);
                        g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height - h2), h1, h2, image.Width, image.Height - h2, grapunit);
                        w1 = image.Height - h2;
                        w2 = image.Width;
                        break;
                }
                // PlanarCode draws the source image itself, ignoring the scratch rotation. Any
                // other rotation value leaves w1 and w2 at 0, so an empty source region is drawn.
                if (item.BarcodeType == BarcodeTypeOption.PlanarCode)
                {
                    e.DrawImage(image, rect, sw, sh, w1, w2, grapunit);

                }
                else
                {
                    e.DrawImage(raw, rect, sw, sh, w1, w2, grapunit);
                }
            }
        }

        /// <summary>
        /// 執行特別的功能
        /// </summary>
        /// <returns></returns>
        public string execute()
        {
            // Builds the 39-field text form read back by unexecute. Fields 0-38 are, in order:
            // alignments, frame, option, position, font scale, type, property, font type, grid
            // counts, flag byte, first scan, caption, size, id, label option, strikeout, barcode
            // size, time and date formats, separator, print unit, image, corner flag, font
            // style/size/name, line size, fill, text rotation, barcode type, shape, rotation,
            // count, weight, and 2D setting. Property2 is not written.
            int f;
            string drp = "";
            drp = ((int)HorizontalAlign).ToString() + SR.Comma;
            drp = drp + ((int)VerticalAlign).ToString() + SR.Comma;
            drp = drp + ((int)Frame).ToString() + SR.Comma;
            drp = drp + ((int)Option).ToString() + SR.Comma;
            drp = drp + _xx.ToString() + SR.Comma;
            drp = drp + _yy.ToString() + SR.Comma;
            drp = drp + _fontscale.ToString() + SR.Comma;
            drp = drp + _Type.ToString() + SR.Comma;
            drp = drp + _Property.ToString() + SR.Comma;
            drp = drp + ((int)_fonttype).ToString() + SR.Comma;
            drp = drp + _horizontalcnt.ToString() + SR.Comma;
            drp = drp + _verticalcnt.ToString() + SR.Comma;
            drp = drp + _fillx.ToString() + SR.Comma;
            drp = drp + _firstscan.ToString() + SR.Comma;
            // The caption is written as-is between separators.
            drp = drp + _caption.ToString() + SR.Comma;
            drp = drp + _width.ToString() + SR.Comma;
            drp = drp + _height.ToString() + SR.Comma;
            drp = drp + _id.ToString() + SR.Comma;
            drp = drp + ((int)_Labeloption).ToString() + SR.Comma;
            if (this._strikeout)
                drp = drp + "1" + SR.Comma;
            else
                drp = drp + "0" + SR.Comma;
            drp = drp + ((int)_BarcodeSize).ToString() + SR.Comma;
            drp = drp + ((int)_TimeFormat).ToString() + SR.Comma;
            drp = drp + ((int)_DateFormat).ToString() + SR.Comma;
            drp = drp + _DateFormatChar.ToString() + SR.Comma;
            if (_learnspace)
                drp = drp + "1" + SR.Comma;
            else
                drp = drp + "0" + SR.Comma;
            // Field 25 holds the image file's bytes as Base64, or is empty when the file does not
            // exist.
            drp = drp + GetImageData(_imagefile) + SR.Comma;
            if (this._islabelcorneritemUse == true)
                drp = drp + "1" + SR.Comma;
            else
                drp = drp + "0" + SR.Comma;
            //字型
            f = (int)_font.Style;
            drp = drp + f.ToString() + SR.Comma;
            // Invariant culture keeps the decimal point the same on any locale, matching the
            // invariant parse in unexecute.
            drp = drp + this._font.Size.ToString(CultureInfo.InvariantCulture) + SR.Comma;
            drp = drp + this._font.Name.ToString() + SR.Comma;
            //字型
            drp = drp + this.LineSize.ToString() + SR.Comma;
            //填滿邊線繪圖
            drp = drp + ((int)this.Fill).ToString() + SR.Comma;
            drp = drp + ((int)this._ShapeEddy).ToString() + SR.Comma;
            drp = drp + ((int)this.BarcodeType).ToString() + SR.Comma;
            drp = drp + ((int)this.Shape).ToString() + SR.Comma;
            drp = drp + ((int)this.Eddy).ToString() + SR.Comma;
            drp = drp + _CountStr.ToString() + SR.Comma;
            drp = drp + _WeightStr.ToString() + SR.Comma;
            // The last field has no trailing separator.
            drp = drp + _Twodimensioncode.ToString();
            return drp;
        }

        /// <summary>
        /// Packs the element into a byte buffer. Bytes 0-3 hold type, Property2, barcode type and
        /// font type. Bytes 4-11 hold X, Y, width and height as two bytes each. Byte 12 is the flag
        /// byte, 13 the rotations, 14 the strikeout bit, 15 the date format. Text follows from byte
        /// 17 for some ids. The buffer needs 16 bytes, or 32 for those ids.
        /// </summary>
        public void execute(ref byte[] buf)
        {
            int pos = 0;
            buf[pos] = this.enc.Lo(_Type);
            pos++;
            buf[pos] = this.enc.Lo(_Property2);
            pos++;
            buf[pos] = this.enc.Lo((int)_BarcodeType);
            pos++;
            buf[pos] = this.enc.Lo((int)_fonttype);
            pos++;
            // Each coordinate takes two bytes, Hi first and then Lo, which is the order Tunexecute
            // joins them back in.
            buf[pos] = this.enc.Hi(_xx);
            pos++;
            buf[pos] = this.enc.Lo(_xx);
            pos++;
            buf[pos] = this.enc.Hi(_yy);
            pos++;
            buf[pos] = this.enc.Lo(_yy);
            pos++;
            buf[pos] = this.enc.Hi(_width);
            pos++;
            buf[pos] = this.enc.Lo(_width);
            pos++;
            buf[pos] = this.enc.Hi(_height);
            pos++;
            buf[pos] = this.enc.Lo(_height);
            pos++;
            //überprüfen
            switch (_horizontal)
            {
                // & 252 clears bits 0-1 before the new alignment is set. From 128: left stays 128,
                // center gives 129, right gives 130.
                case HorizontalOption.hoLeft:
                    _fillx = _fillx & 252;
                    break;
                case HorizontalOption.hoCenter:
                    _fillx = _fillx & 252;
                    _fillx = _fillx | 1;
                    break;
                case HorizontalOption.hoRight:
                    _fillx = _fillx & 252;
                    _fillx = _fillx | 2;
                    break;
            }
            switch (_vertical)
            {
                // & 243 clears bits 2-3. Right plus center gives 130, then 134. This also changes
                // the stored _fillx.
                case VerticalOption.hoTop:
                    _fillx = _fillx & 243;
                    break;
                case VerticalOption.hoCenter:
                    _fillx = _fillx & 243;
                    _fillx = _fillx | 4;
                    break;
                case VerticalOption.hoBottom:
                    _fillx = _fillx & 243;
                    _fillx = _fillx | 8;
                    break;
            }
            //檢查列印....
            buf[pos] = this.enc.Lo(_fillx);
            pos++;
            //旋轉
            Byte eddys = this.enc.Lo((int)_Eddy);
            Byte shapes = this.enc.Lo((int)_ShapeEddy);
            // The rotation goes in bits 2-3 and the text rotation in bits 0-1. Rotation 1 with
            // text rotation 2 gives 6.
            buf[pos] = (Byte)((eddys << 2) | shapes);
            pos++;
            // The strikeout bit is ORed into whatever byte 14 already holds in the caller's
            // buffer. Byte 16 is left untouched.
            if (_strikeout)
            {
                buf[pos] = (byte)(buf[pos] | 128);
            }
            pos++;
            buf[pos] = this.enc.Lo((int)_DateFormat);
            pos++;
            if (this._id == 90001 || this._id == 90008 || this._id == 90009)
            {
                // Count and weight text are encoded with the system default encoding.
                byte[] bate = Encoding.Default.GetBytes(_CountStr);
                byte[] bate2 = Encoding.Default.GetBytes(_WeightStr);
                // Weight goes into bytes 17-24, cut to 8 bytes.
                if (bate2.Length > 8)
                {
                    Array.Copy(bate2, 0, buf, 17, 8);
                }
                else
                {
                    Array.Copy(bate2, 0, buf, 17, bate2.Length);
                }

                // Count goes into bytes 25-31, cut to 7 bytes.
                if (bate.Length > 7)
                {
                    Array.Copy(bate, 0, buf, 25, 7);
                }
                else
                {
                    Array.Copy(bate, 0, buf, 25, bate.Length);
                }
            }


            if (this._id == 90002 || this._id == 90003 || this._id == 90004||this._id==90005||this._id==90006||this._id==90007||this._id==90010)
            {
                // For these ids the caption fills bytes 17-31, cut to 15 bytes.
                byte[] bate2 = Encoding.Default.GetBytes(_caption);
                if (bate2.Length > 15)
                {
                    Array.Copy(bate2, 0, buf, 17, 15);
                }
                else
                {
                    Array.Copy(bate2, 0, buf, 17, bate2.Length);
                }
            }
        }


        /// <summary>
        /// 取得字型
        /// </summary>
        /// <param name="fonttype"></param>
        /// <returns></returns>
        public fontRecord GetFontInfo(FontOption fonttype)
        {
            // Gets the width, height and bold flag of the given font type from labelfontdef.
            return labelfontdef.GetFont(fonttype);
        }

        /// <summary>
        /// 取得圖檔型態
        /// </summary>
        /// <param name="imgfilename"></param>
        /// <returns></returns>
        public string GetImageData(string imgfilename)
        {
            // Reads the whole file and returns its Base64 text. A missing file gives an empty
            // string.
            string result = "";
            if (File.Exists(imgfilename))
            {
                using (FileStream f = new FileStream(imgfilename, FileMode.Open, FileAccess.Read))
                {
                    int fsLen = (int)f.Length;
                    int bufcnt = fsLen / 16;
                    byte[] heByte = new byte[fsLen];
                    f.Read(heByte, 0, fsLen);
                    result = Convert.ToBase64String(heByte, 0, fsLen);
                }
            }
            return result.ToString().Trim();
        }

        /// <summary>
        /// 取得指定的角
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public labelcorneritem GetLabelCorner(Point p)
        {
            // Returns the handle under the point, as decided by labelcorner.
            return labelcorner.InRect(p);
        }

        /// <summary>
        /// 取得XGCode的寬度
        /// </summary>
        /// <returns></returns>
        private int GetXGBarcodeWidth()
        {
            // The side equals ((ver * 2) + 1) * 6 * size, using the stored integers. A version of
            // 1 and size of 2 give 3 * 6 * 2 = 36 pixels.
            int sw = (int)_XGtwodimensioncodever;
            int h = (int)_XGtwodimensioncodesize;
            int result = ((sw * 2) + 1) * 6 * h;
            return result;
        }
        /// <summary>
        /// 初始條碼貨文字
        /// </summary>
        /// <param name="id"></param>
        public void InitProperty(int id)
        {
            // Fills defaults from the element table entry for this id. An unknown id changes
            // nothing.
            ElementItem a = element.IndexOf(id);
            if (a != null)
            {
                _Type = a.Type;
                _Labeloption = a.LabelOption;//条码还是标签
                _islabelcorneritemUse = a.IslabelcorneritemUse;
                _Property = a.Value;
                _learnspace = a.PrintUnit;
                _DateFormat = a.DateFormat;
                _TimeFormat = a.TimeFormat;
                _DisplayName = a.Caption;
                _name = a.Caption;//功能选中的名称
                // A caption already present, for example one loaded earlier in unexecute, is kept.
                if (this._caption == "")
                {
                    _caption = a.DisplayName; //默认显示
                }

                _Property2 = a.PropertyId;
                // This is where Visibles normally gets set for the property grid.
                Visibles = a.Visibles;
            }
        }

        /// <summary>
        /// 刷新事件
        /// </summary>
        private void RefreshEvent()
        {
            // Does nothing while no handler is attached.
            if (this.OnRefresh != null)
            {
                this.OnRefresh(this, null);
            }
        }

        /// <summary>
        /// 刷新事件
        /// </summary>
        private void RefreshEvent(string p)
        {
            if (this.OnRefresh != null)
            {
                this.OnRefresh(this, null);
            }
        }

        /// <summary>
        /// 顯示是否重疊
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public bool PtInRect(Point P)
        {
            // Half-open test. For Rect (10,10,20,20), point (29,29) is inside and (30,10) is not.
            return P.X >= Rect.Left && P.X < Rect.Right && P.Y >= Rect.Top && P.Y < Rect.Bottom;
        }

        /// <summary>
        /// 設定圖片資料
        /// </summary>
        /// <param name="value"></param>
        public string SetImageData(string value, string imagename)
        {
            #region
            // The random suffix and timestamp make each saved image a new file in PictureFile
            // under the startup path.
            int randvalue = new Random().Next(99999999);
            string filename = Application.StartupPath + "\\PictureFile\\" + imagename + DateTime.Now.ToString("yyyyMMddHHmmss") + randvalue + ".Bmp";
            // FileMode.Create creates the file before decoding, so bad Base64 still leaves a file
            // behind. The FormatException is rethrown after the stream is disposed.
            FileStream f = new FileStream(filename, FileMode.Create);
            try
            {
                byte[] imageBytes = Convert.FromBase64String(value);
                f.Write(imageBytes, 0, imageBytes.Length);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (f != null)
                    f.Dispose();
            }
            // Unlike the Imagefile setter, this keeps the element's current width and height.
            if (File.Exists(filename))
            {
                _imagefile = filename;
                _imagemap = new Bitmap(_imagefile);
            }
            return filename;
            #endregion
        }

        /// <summary>
        /// 設定item點坐標
        /// </summary>
        /// <param name="xx">x點</param>
        /// <param name="yy">y點</param>
        public void SetPoint(int xx, int yy)
        {
            // Moves the element without raising a refresh.
            _xx = xx;
            _yy = yy;
        }

        /// <summary>
        /// 設定寬與高
        /// </summary>
        /// <param name="h">長度</param>
        /// <param name="w">寬度</param>
        public void SetRect(int w, int h)
        {
            // Sets the size directly, with no font adjustment and no refresh. Display uses this
            // overload.
            _width = w;
            _height = h;
        }

        /// <summary>
        /// 設定寬與高
        /// </summary>
        /// <param name="h">長度</param>
        /// <param name="w">寬度</param>
        public void SetRect(int xx, int yy, int w, int h)
        {
            _xx = xx;
            _yy = yy;
            _width = w;
            _height = h;
            // This overload lets the font type adjust the size after it is set.
            this.labelfontdef.AdjustFont((FontOption)Fonttype, ref _width, ref _height);
        }

        /// <summary>
        /// 特殊執行
        /// </summary>
        /// <param name="val"></param>
        public void Tunexecute(string val)
        {
            // Reads the space-separated hex form of the byte layout written by execute(ref
            // byte[]). Any parse error or short input is swallowed, leaving the fields read so
            // far.
            try
            {
                string[] s = val.ToString().Split(' ');

                _Type = ScaleConverter.OneHexStr2Byte(s[0]);
                _Property2 = ScaleConverter.OneHexStr2Byte(s[1]);
                // Type 9 with Property2 3 looks up id 90003. The lookup runs before the fields
                // below, so those fields override its defaults.
                InitProperty(_Type * 10000 + _Property2);
                _BarcodeType = (BarcodeTypeOption)ScaleConverter.OneHexStr2Byte(s[2]);
                _fonttype = (FontOption)ScaleConverter.OneHexStr2Byte(s[3]);



                // Each two-byte pair is joined into one value, Hi then Lo. Width and Height go
                // through their setters and raise refreshes.
                _xx = ScaleConverter.TByteArr2Int(ScaleConverter.HexStr2ByteArr(s[4] + " " + s[5]));
                _yy = ScaleConverter.TByteArr2Int(ScaleConverter.HexStr2ByteArr(s[6] + " " + s[7]));
                Width = ScaleConverter.TByteArr2Int(ScaleConverter.HexStr2ByteArr(s[8] + " " + s[9]));
                Height = ScaleConverter.TByteArr2Int(ScaleConverter.HexStr2ByteArr(s[10] + " " + s[11]));
                _fillx = ScaleConverter.OneHexStr2Byte(s[12]);

                byte t = ScaleConverter.OneHexStr2Byte(s[13]);
                // Splits byte 13 back into its parts: byte 6 gives text rotation 6 & 3 = 2 and
                // rotation (6 & 12) >> 2 = 1.
                _ShapeEddy = (LabelEddy)(t & 3);
                _Eddy = (EddyOption)((t & 12) >> 2);

                _DateFormat = (DateFormatOption)ScaleConverter.OneHexStr2Byte(s[15]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 用來轉換文字equence
        /// </summary>
        /// <param name="val"></param>
        public void unexecute(string val)
        {
            // Parses the 39-field string produced by execute(). A bad number or missing field is
            // swallowed, leaving earlier fields applied.
            try
            {
                int type = 0;
                string[] s = val.ToString().Split(',');
                type = Convert.ToInt32(s[0], 10);
                _horizontal = (HorizontalOption)type;
                type = Convert.ToInt32(s[1], 10);
                _vertical = (VerticalOption)type;
                type = Convert.ToInt32(s[2], 10);
                _frame = (FrameOption)type;
                type = Convert.ToInt32(s[3], 10);
                // The stored option field is parsed but ignored, so loaded elements start
                // unselected.
                _option = SelectOption.soNULL;
                _xx = Convert.ToInt32(s[4], 10);
                _yy = Convert.ToInt32(s[5], 10);
                _fontscale = Convert.ToInt32(s[6], 10);
                _Type = Convert.ToInt32(s[7], 10);
                _Property = Convert.ToInt32(s[8], 10);
                _fonttype = (FontOption)Convert.ToInt32(s[9], 10);
                _horizontalcnt = Convert.ToInt32(s[10], 10);
                _verticalcnt = Convert.ToInt32(s[11], 10);
                _fillx = Convert.ToInt32(s[12], 10);
                _firstscan = Convert.ToInt32(s[13], 10);
                _caption = s[14];
                _width = Convert.ToInt32(s[15], 10);
                _height = Convert.ToInt32(s[16], 10);
                _id = Convert.ToInt32(s[17], 10);


                // The lookup runs mid-parse. Type, Property, Property2, names and Visibles keep
                // the table's values. Later fields overwrite the rest.
                InitProperty(_id);
                type = Convert.ToInt32(s[18], 10);
                _Labeloption = (LabelDataOption)type;
                type = Convert.ToInt32(s[19], 10);
                _strikeout = type == 1;
                type = Convert.ToInt32(s[20], 10);
                _BarcodeSize = (BarcodeSizeOption)type;
                type = Convert.ToInt32(s[21], 10);
                _TimeFormat = (TimeFormatOption)type;
                type = Convert.ToInt32(s[22], 10);
                _DateFormat = (DateFormatOption)type;
                _DateFormatChar = Convert.ToInt32(s[23], 10);
                type = Convert.ToInt32(s[24], 10);
                _learnspace = type == 1;
                string fn = s[25];
                if (fn.Trim() != "")
                {
                    // A non-empty image field is written to a new file named from X then Y. X 12
                    // and Y 34 give a name starting with 1234.
                    SetImageData(fn, _xx.ToString() + _yy.ToString());
                }
                type = Convert.ToInt32(s[26], 10);
                _islabelcorneritemUse = (type == 1);
                int fstyle = Convert.ToInt32(s[27], 10);
                float fsize = (float)Convert.ToDouble(s[28], CultureInfo.InvariantCulture);
                string fname = s[29];
                // Rebuilds the font from style, invariant-culture size and name.
                Font fnt = new Font(fname, fsize, (FontStyle)fstyle);
                _font = fnt;
                _LineSize = Convert.ToInt32(s[30], 10);
                type = Convert.ToInt32(s[31], 10);
                _fillvalue = (FillOption)type;
                type = Convert.ToInt32(s[32], 10);
                _ShapeEddy = (LabelEddy)type;
                type = Convert.ToInt32(s[33], 10);
                _BarcodeType = (BarcodeTypeOption)type;
                type = Convert.ToInt32(s[34], 10);
                _Shape = (ShapeOption)type;
                type = Convert.ToInt32(s[35], 10);
                _Eddy = (EddyOption)type;
                // eoNull stops Display from swapping the loaded width and height on its first
                // draw.
                _B_eddy = EddyOption.eoNull;

                _CountStr = s[36].ToString();
                _WeightStr = s[37].ToString();

                type = Convert.ToInt32(s[38], 10);
                // Going through the property raises a refresh once parsing succeeds.
                Twodimensioncode = type;
            }
            catch
            {
            }
        }


        #endregion
    }
}
