/*
 * Models one element of a label layout, such as text, a barcode, an image or a shape. It holds the
 * element's position, size, rotation, font, alignment and data settings, draws it onto a Graphics
 * surface, and converts it to and from stored records. Most property setters raise OnRefresh
 * through refreshstate so the hosting editor can redraw; Assign, SetRect and SetPoint write fields
 * directly and raise nothing. Display picks a barcode, image or text path, and the barcode path
 * also resizes the item and syncs the two rotation fields before drawing. execute(ref byte[])
 * packs a fixed binary record, while execute() and unexecute write and read a positional text
 * record, with unexecute applying catalogue defaults through InitProperty partway through parsing.
 * A nested converter limits the property grid to the names listed in Visibles, and the nested
 * combobox converters map stored integers to display text.
 */
using System;
using System.Drawing;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing.Text;
using jOTXjxMy4kIO0pURFv;
using velveRex.Class;
using System.Reflection;
using blc定义;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;
using ThoughtWorks.QRCode.Codec;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ClassLibrary;

namespace ClassLibrary
{
    [TypeConverter(typeof(EditorItem.EditorItemConverter))]
    public class EditorItem : Attribute, IComparable<EditorItem>
    {
        /// <summary>
        /// Catalogue of element definitions. InitProperty looks items up in it by id, and the
        /// constructor loads its language data right after creating it.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        private ClassLibrary.Element eletree;
        /// <summary>
        /// Supplies the Hi and Lo byte splits used when packing the binary record in execute(ref
        /// byte[]).
        /// </summary>
        private QuanotraEncoding aclasencoding;
        private LabelDataOption option;
        /// <summary>
        /// Names of the properties the property grid may show, checked by EditorItemConverter. It
        /// stays null until InitProperty finds a catalogue element or Assign copies it from another
        /// item, so it must be set before a grid asks for this item's properties.
        /// </summary>
        public PropertyPeriods Visibles;
        private ClassLibrary.labelcorneritems labelcorner;

        /// <summary>
        /// Font table: gives the size record for a Fonttype and, through AdjustFont, may change the
        /// width and height passed to it by reference.
        /// </summary>
        private ClassLibrary.LabelFontDef fontclass;
        /// <summary>
        /// DisplayText calls this with the font record's width and height to get the font for items
        /// that are not plain text.
        /// </summary>
        private jOTXjxMy4kIO0pURFv.onEG4K1ZnTwOUf2MBT myfont;
        /// <summary>
        /// Encodes Caption into the one- and two-dimensional barcode images drawn in Display.
        /// </summary>
        private BarcodeLib.Barcode barcodelib;
        private HorizontalOption horizontaloption;
        private VerticalOption verticaloption;
        private FrameOption frameoption;
        private SelectOption selectoption;
        private string displayname;
        private string name;
        private string imagefile;
        private Bitmap imagemap;
        private bool islabelcorneritemuse;
        private ShapeOption shapeoption;
        private FillOption filloption;
        private PackageDataOption pdataoption;
        /// <summary>
        /// Pen width used for the item's outline in Display; starts at 1.
        /// </summary>
        private int coefficient;
        private int id;
        private int width;
        private int height;
        private int x;
        private int y;
        private int type;
        private int fsize;
        private int property;
        /// <summary>
        /// Catalogue property id copied by InitProperty. Display switches barcodetype to XG
        /// whenever it equals 7, and execute(ref byte[]) writes its low byte at offset 1.
        /// </summary>
        private int property2;
        private int horizontalcnt;
        private int verticalcnt;
        private string strCaption;
        private bool bnetprint;
        /// <summary>
        /// Flag byte written at offset 12 of the binary record. Bit 7 (128) mirrors Print, bits 0-1
        /// hold horizontal alignment (1 center, 2 right) and bits 2-3 hold vertical alignment (4
        /// center, 8 bottom); the initial 128 matches bnetprint starting true.
        /// </summary>
        private int reserved;
        private int reserved2;
        /// <summary>
        /// Previous rotation. The Eddy setter saves the old realEddyoption here, and Display
        /// compares the two to detect a just-made rotation change before resizing the barcode and
        /// copying realEddyoption back.
        /// </summary>
        private EddyOption Eddyoption;
        /// <summary>
        /// Current rotation, as read and written by the Eddy property and stored in both records.
        /// </summary>
        private EddyOption realEddyoption;
        /// <summary>
        /// Shape rotation in four steps. The ShapeEddy setter moves and resizes the item when it
        /// changes, and DisplayText uses it to choose vertical or horizontal text flow.
        /// </summary>
        private LabelEddy Labeleddy;
        private FontOption f3font;
        private bool strkeout;
        private BarcodeSizeOption qrcodesize;
        private TimeFormatOption timeformat;
        private DateFormatOption dateformat;
        private int dateformatchar;
        private int textsplitchar;
        private bool printunit;
        private BarcodeTypeOption barcodetype;
        /// <summary>
        /// Pen width for framed text and shapes; defaults to 1.
        /// </summary>
        private int linesize;
        private DesignOption Designoption;
        /// <summary>
        /// Font used for plain text items (ldoText); execute() saves its style, size and name.
        /// </summary>
        private System.Drawing.Font ft;
        /// <summary>
        /// Value passed to the QR encoder in Display for two-dimensional barcodes; defaults to 2.
        /// </summary>
        private int twodimensioncode;
        private XGCodeVerOption xgCodeVerOption;
        private XGCodeSizeOption xgCodeSizeOption;
        private MonthFormatOption monthformatoption;
        private HoursClockFormatOption hoursclockformatoption;


        /// <summary>
        /// Sets every field to its default: left/center alignment, no frame, rectangle shape,
        /// printing on with bit 7 of reserved set, rotation 0, design mode, a 12-point SimSun text
        /// font and empty texts.
        /// </summary>
        public EditorItem()
        {
            eletree = new ClassLibrary.Element();
            aclasencoding = new QuanotraEncoding();
            option = LabelDataOption.ldoNULL;
            labelcorner = new labelcorneritems();
            fontclass = new ClassLibrary.LabelFontDef();
            myfont = new jOTXjxMy4kIO0pURFv.onEG4K1ZnTwOUf2MBT();
            barcodelib = new BarcodeLib.Barcode();
            horizontaloption = HorizontalOption.hoLeft;
            verticaloption = VerticalOption.hoCenter;
            frameoption = FrameOption.foNULL;
            linesize = 1;
            selectoption = SelectOption.soNULL;
            displayname = "";
            name = "";
            imagefile = "";
            imagemap = null;
            islabelcorneritemuse = true;
            shapeoption = ShapeOption.Rectangle;
            filloption = FillOption.None;
            pdataoption = PackageDataOption.pdoNULL;
            coefficient = 1;
            id = 0;
            width = 0;
            height = 0;
            x = 0;
            y = 0;
            type = 0;
            fsize = 0;
            property = 0;
            property2 = 0;
            horizontalcnt = 0;
            verticalcnt = 0;
            strCaption = "";
            bnetprint = true;
            reserved = 128;
            reserved2 = 0;
            Eddyoption = EddyOption.eo0;
            realEddyoption = EddyOption.eo0;
            Labeleddy = LabelEddy.Eddy0;
            f3font = FontOption.Font3;
            strkeout = false;
            qrcodesize = BarcodeSizeOption.WidthInt;
            timeformat = TimeFormatOption.NULL;
            dateformat = DateFormatOption.YYYYMMDD;
            dateformatchar = 0;
            textsplitchar = 0;
            printunit = false;
            barcodetype = BarcodeTypeOption.Default;
            Designoption = DesignOption.doDesign;

            ft = new System.Drawing.Font("SimSun", (float)12);
            twodimensioncode = 2;
            xgCodeVerOption = XGCodeVerOption.xgvoVer1;
            xgCodeSizeOption = XGCodeSizeOption.xgsoSize3;
            monthformatoption = MonthFormatOption.Number;
            hoursclockformatoption = HoursClockFormatOption.hcf24;
          // Visibles starts null; InitProperty or Assign must fill it before the item is handed to
          // a property grid.
          Visibles = null;
          countstr = string.Empty;
          weightstr = string.Empty;
          // Runs once per item, after the catalogue is created and before InitProperty can search
          // it.
          eletree.LoadLanguage();
        }
        /// <summary>
        /// Switches the item into package mode. Display then skips the barcode branch, which needs
        /// pdoNULL, and DisplayText stops drawing the dotted outline and the grey name. doNULL
        /// gives unselected items a white pen. No OnRefresh is raised.
        /// </summary>
        public void PackageMap()
        {
            pdataoption = PackageDataOption.pdoPackage;
            Designoption = DesignOption.doNULL;
        }

        public event EventHandler OnRefresh;

        /// <summary>
        /// Raises OnRefresh with null event arguments and does nothing when no handler is attached.
        /// Setters call it last, so handlers already see the new value.
        /// </summary>
        private void refreshstate()
        {
            if (OnRefresh != null)
            {
                OnRefresh(this, null);
            }
        }

        public int Coefficient
        {
            get { return coefficient; }
            set { coefficient = value; refreshstate(); }
        }

        public int Twodimensioncode
        {
            get { return twodimensioncode; }
            set { twodimensioncode = value; refreshstate(); }
        }

        /// <summary>
        /// Stored as the MonthFormatOption's integer value, which the combobox converter shows as
        /// text. Setting it raises no OnRefresh.
        /// </summary>
        [SRDisplayName("Monthformat")]
        [TypeConverter(typeof(PropertyGridComboxItemMonthformat))]
        [SRDescription("Monthformat")]
        public int Monthformat
        {
            get { return (int)monthformatoption; }
            set { monthformatoption = (MonthFormatOption)value; }
        }

        [SRDescription("HoursClock")]
        [TypeConverter(typeof(PropertyGridComboxItemHoursClock))]
        [SRDisplayName("HoursClock")]
        public int HoursClock
        {
            get { return (int)hoursclockformatoption; }
            set { hoursclockformatoption = (HoursClockFormatOption)value; }
        }
        /// <summary>
        /// Rotates the item's box. The switch on the current rotation calls the matching chgXXX
        /// helper with the new rotation, so x, y, width and height move first, and only then is the
        /// new rotation stored. Setting the current rotation again leaves the geometry unchanged,
        /// because no helper has a case for its own angle.
        /// </summary>
        [SRDisplayName("EditorItemShapeEddy")]
        [SRDescription("EditorItemShapeEddyDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemEddy))]
        public int ShapeEddy
        {
            get { return (int)Labeleddy; }
            set
            {
                switch (Labeleddy)
                {
                    case LabelEddy.Eddy0:
                        chg0((LabelEddy)value);
                        break;
                    case LabelEddy.Eddy90:
                        chg90((LabelEddy)value);
                        break;
                    case LabelEddy.Eddy180:
                        chg180((LabelEddy)value);
                        break;
                    case LabelEddy.Eddy270:
                        chg270((LabelEddy)value);
                        break;
                }

                Labeleddy = (LabelEddy)value;
                refreshstate();
            }
        }

        /// <summary>
        /// Stored by reference; DisplayText uses it only for ldoText items.
        /// </summary>
        [SRDescription("EditorItemFontDesc")]
        [SRDisplayName("EditorItemFont")]
        public System.Drawing.Font Font
        {
            get { return ft; }
            set { ft = value; refreshstate(); }
        }

        /// <summary>
        /// Read-only view of name, so the grid can list it without making it editable.
        /// </summary>
        [SRDisplayName("EditorItemLabelName")]
        [SRDescription("EditorItemLabelNameDesc")]
        public string LabelName
        {
            get { return name; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public PackageDataOption PdataOption
        {
            get { return pdataoption; }
            set { pdataoption = value; refreshstate(); }
        }
        public DesignOption Design
        {
            get { return Designoption; }
            set { Designoption = value; refreshstate(); }
        }

        /// <summary>
        /// 0 draws a rectangle and 1 an ellipse; DrawShape treats any other value as a rectangle.
        /// </summary>
        [SRDescription("EditorItemShapeDesc")]
        [SRDisplayName("EditorItemShape")]
        [TypeConverter(typeof(PropertyGridComboxItemShape))]
        public int Shape
        {
            get { return (int)shapeoption; }
            set { shapeoption = (ShapeOption)value; refreshstate(); }
        }
        /// <summary>
        /// Version value that check_rect uses to size XG codes; the combobox offers 1 to 13.
        /// </summary>
        [TypeConverter(typeof(PropertyGridComboxItemXgtwodimensioncodever))]
        [SRDisplayName("Xgtwodimensioncodever")]
        [SRDescription("Xgtwodimensioncodever")]
        public int Xgtwodimensioncodever
        {
            get { return (int)xgCodeVerOption; }
            set { xgCodeVerOption = (XGCodeVerOption)value; refreshstate(); }
        }

        /// <summary>
        /// Size multiplier that check_rect uses for XG codes; the combobox offers 1 to 8.
        /// </summary>
        [TypeConverter(typeof(PropertyGridComboxItemXgtwodimensioncodesize))]
        [SRDisplayName("Xgtwodimensioncodesize")]
        [SRDescription("Xgtwodimensioncodesize")]
        public int Xgtwodimensioncodesize
        {
            get { return (int)xgCodeSizeOption; }
            set { xgCodeSizeOption = (XGCodeSizeOption)value; refreshstate(); }
        }

        /// <summary>
        /// 0 outlines the shape and 1 fills it black in DrawShape. In package mode, a Fill of 1
        /// also makes DisplayText draw the shape.
        /// </summary>
        [SRDescription("EditorItemFillDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemFill))]
        [SRDisplayName("EditorItemFill")]
        public int Fill
        {
            get { return (int)filloption; }
            set { filloption = (FillOption)value; refreshstate(); }
        }

        public bool IslabelcorneritemUse
        {
            get { return islabelcorneritemuse; }
            set { islabelcorneritemuse = value; refreshstate(); }
        }

        [SRDisplayName("EditorItemBarcodeType")]
        [SRDescription("EditorItemBarcodeTypeDesc")]
        public BarcodeTypeOption BarcodeType
        {
            get { return barcodetype; }
            set { barcodetype = value; refreshstate(); }
        }

        /// <summary>
        /// Bitmap loaded by the Imagefile setter or SetImageData; null until one of them finds the
        /// file.
        /// </summary>
        public System.Drawing.Bitmap Imagemap
        {
            get { return imagemap; }
        }

        /// <summary>
        /// Stores the path. Only when the file exists does it load the bitmap and resize the item
        /// to the bitmap's pixel size; a missing file keeps the previous bitmap and size. No
        /// OnRefresh is raised.
        /// </summary>
        public string Imagefile
        {
            get { return imagefile; }
            set
            {
                imagefile = value;

                if (File.Exists(imagefile))
                {
                    imagemap = new System.Drawing.Bitmap(imagefile);

                    width = imagemap.Width;
                    height = imagemap.Height;
                }
            }
        }

        /// <summary>
        /// Exposed as 0/1 for the bool combobox. Only 1 turns it on; any other value stores false.
        /// </summary>
        [SRDescription("EditorItemPrintUnitDesc")]
        [SRDisplayName("EditorItemPrintUnit")]
        [TypeConverter(typeof(PropertyGridBoolItem))]
        public int PrintUnit
        {
            get { return printunit ? 1 : 0; }
            set { printunit = value == 1; refreshstate(); }
        }

        [SRDisplayName("EditorItemDateFormatChar")]
        [TypeConverter(typeof(PropertyGridComboxItemDateFormatChar))]
        [SRDescription("EditorItemDateFormatCharDesc")]
        public int DateFormatChar
        {
            get { return dateformatchar; }
            set { dateformatchar = value; refreshstate(); }
        }

        [SRDescription("EditorItemTextSplitCharDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemTextSplitChar))]
        [SRDisplayName("EditorItemTextSplitChar")]
        public int TextSplitChar
        {
            get { return textsplitchar; }
            set { textsplitchar = value; }
        }

        /// <summary>
        /// Changing the format replaces the caption with the enum value's name, e.g. choosing
        /// YYYYMMDD makes Caption "YYYYMMDD". Setting the same format again keeps the caption.
        /// </summary>
        [SRDescription("EditorItemDateFormatDesc")]
        [SRDisplayName("EditorItemDateFormat")]
        public DateFormatOption DateFormat
        {
            get { return dateformat; }
            set { if (dateformat != value) strCaption = value.ToString(); dateformat = value; refreshstate(); }
        }

        [SRDisplayName("EditorItemTimeFormat")]
        [SRDescription("EditorItemTimeFormatDesc")]
        public TimeFormatOption TimeFormat
        {
            get { return timeformat; }
            set { timeformat = value; refreshstate(); }
        }

        [SRDisplayName("EditorItemBarcodeSize")]
        [SRDescription("EditorItemBarcodeSizeDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemBarcodeSize))]
        public int BarcodeSize
        {
            get { return (int)qrcodesize; }
            set { qrcodesize = (BarcodeSizeOption)value; refreshstate(); }
        }

        /// <summary>
        /// Only 1 counts as set. execute(ref byte[]) turns it into bit 7 of byte 14.
        /// </summary>
        [TypeConverter(typeof(PropertyGridBoolItem))]
        [SRDisplayName("EditorItemStrikeOut")]
        [SRDescription("EditorItemStrikeOutDesc")]
        public int StrikeOut
        {
            get { return strkeout ? 1 : 0; }
            set { strkeout = value == 1; refreshstate(); }
        }

        [SRDisplayName("EditorItemLineSize")]
        [SRDescription("EditorItemLineSizeDesc")]
        public int LineSize
        {
            get { return linesize; }
            set { linesize = value; refreshstate(); }
        }

        public string DisplayName
        {
            get { return displayname; }
            set { displayname = value; refreshstate(); }
        }

        /// <summary>
        /// The eight handle objects used by DrawAdjuster and GetLabelCorner, exposed read-only.
        /// </summary>
        public labelcorneritems Labelcorner
        {
            get { return labelcorner; }
        }

        /// <summary>
        /// Direct access to the previous rotation, so Assign can copy both rotation fields. Raises
        /// no OnRefresh.
        /// </summary>
        public int B_Eddy
        {
            get { return (int)Eddyoption; }
            set { Eddyoption = (EddyOption)value; }
        }

        /// <summary>
        /// Saves the current rotation as the previous one before storing the new value, so Display
        /// can tell a change is pending. E.g. going from 0 to 1 leaves Eddyoption eo0 and
        /// realEddyoption 1, and the next Display swaps width and height. The combobox offers 0, 1
        /// and 3, the values Display and DrawImage handle.
        /// </summary>
        [TypeConverter(typeof(PropertyGridComboxItemEddyNNN))]
        [SRDisplayName("EditorItemEddy")]
        [SRDescription("EditorItemEddyDesc")]
        public int Eddy
        {
            get { return (int)realEddyoption; }
            set
            {
                Eddyoption = realEddyoption;
                realEddyoption = (EddyOption)value;					
                refreshstate();
            }
        }

        /// <summary>
        /// Keeps bit 7 of reserved in step with the flag: 1 sets the bit, and any other value
        /// clears it.
        /// </summary>
        [TypeConverter(typeof(PropertyGridBoolItem))]
        [SRDisplayName("EditorItemPrint")]
        [SRDescription("EditorItemPrintDesc")]
        public int Print
        {
            get { return bnetprint ? 1 : 0; }
            set
            {
                bnetprint = value == 1;

                if (bnetprint)
                {
                    reserved |= 128;
                }
                else
                {
                    // Masking with 127 clears bit 7 and any higher bits while the alignment bits
                    // survive, e.g. 133 becomes 5.
                    reserved &= 127;
                }

                refreshstate();
            }
        }

        [SRDescription("EditorItemHeightDesc")]
        [SRDisplayName("EditorItemHeight")]
        public int Height
        {
            get { return height; }
            set { height = value; refreshstate(); }
        }

        [SRDescription("EditorItemWidthDesc")]
        [SRDisplayName("EditorItemWidth")]
        public int Width
        {
            get { return width; }
            set { width = value; refreshstate(); }
        }


        /// <summary>
        /// Count text. It is saved in the text record and, for ids 90001, 90008 and 90009, in bytes
        /// 25-31 of the binary record.
        /// </summary>
        private string countstr=string.Empty;
        [SRDescription("EditorItemCountStr")]
        [SRDisplayName("EditorItemCountStr")]
        public string CountStr
        {
            get { return countstr; }
            set
            {
                countstr = value;

                // A non-empty value also becomes the caption, so it is drawn; an empty value
                // leaves the caption alone.
                if (!string.IsNullOrEmpty(countstr))
                {
                    strCaption = value;
                }

                refreshstate();
            }
        }


        /// <summary>
        /// Weight text, written to bytes 17-24 of the binary record for ids 90001, 90008 and 90009.
        /// </summary>
        private string weightstr=string.Empty;

        [SRDescription("EditorItemWeightStr")]
        [SRDisplayName("EditorItemWeightStr")]
        public string WeightStr
        {
            get { return weightstr; }
            set
            {
                weightstr = value;
                // As with CountStr, only a non-empty value replaces the caption.
                if (!string.IsNullOrEmpty(weightstr))
                {
                    strCaption = value;
                }
                refreshstate();
            }
        }

        [SRDisplayName("EditorItemX")]
        [SRDescription("EditorItemXDesc")]
        public int X
        {
            get { return x; }
            set
            {
                x = value;
                refreshstate();
            }
        }

        [SRDisplayName("EditorItemY")]
        [SRDescription("EditorItemYDesc")]
        public int Y
        {
            get { return y; }
            set
            {
                y = value;
                refreshstate();
            }
        }

        /// <summary>
        /// Catalogue id that InitProperty and execute(ref byte[]) choose behaviour from. Setting it
        /// here does not reload the catalogue defaults.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Text drawn for text items and encoded for barcodes. DateFormat, CountStr, WeightStr and
        /// InitProperty may also overwrite it.
        /// </summary>
        [SRDisplayName("EditorItemCaption")]
        [SRDescription("EditorItemCaptionDesc")]
        public string Caption
        {
            get { return strCaption; }
            set { strCaption = value; refreshstate(); }
        }

        public int VerticalCnt
        {
            get { return verticalcnt; }
            set { verticalcnt = value; }
        }
        public int HorizontalCnt
        {
            get { return horizontalcnt; }
            set { horizontalcnt = value; }
        }

        /// <summary>
        /// After the font option is stored, AdjustFont may change width and height through their
        /// references to fit the chosen size.
        /// </summary>
        [TypeConverter(typeof(PropertyGridComboxItemFonttype))]
        [SRDescription("EditorItemFonttypeDesc")]
        [SRDisplayName("EditorItemFonttype")]
        public int Fonttype
        {
            get { return (int)f3font; }
            set { f3font = (FontOption)value; fontclass.AdjustFont(f3font, ref width, ref height); refreshstate(); }
        }

        /// <summary>
        /// 0, 1 and 2 map to Near, Center and Far in DisplayText, and to bits 0-1 of reserved in
        /// the binary record.
        /// </summary>
        [SRDisplayName("EditorItemHorizontalAlign")]
        [SRDescription("EditorItemHorizontalAlignDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemHorizontalAlign))]
        public int HorizontalAlign
        {
            get { return (int)horizontaloption; }
            set { horizontaloption = (HorizontalOption)value; refreshstate(); }
        }

        [SRDescription("EditorItemVerticalAlignDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemVerticalAlign))]
        [SRDisplayName("EditorItemVerticalAlign")]
        public int VerticalAlign
        {
            get { return (int)verticaloption; }
            set { verticaloption = (VerticalOption)value; refreshstate(); }
        }

        [TypeConverter(typeof(PropertyGridComboxItemFrame))]
        [SRDescription("EditorItemFrameDesc")]
        [SRDisplayName("EditorItemFrame")]
        public int Frame
        {
            get { return (int)frameoption; }
            set { frameoption = (FrameOption)value; refreshstate(); }
        }

        [SRDisplayName("EditorItemFontSize")]
        [SRDescription("EditorItemFontSizeSize")]
        public int FontSize
        {
            get { return fsize; }
            set { fsize = value; refreshstate(); }
        }

        public int Property2
        {
            get { return property2; }
            set { property2 = value; }
        }

        public int Property
        {
            get { return property; }
            set { property = value; refreshstate(); }
        }
        public SelectOption Option
        {
            get { return selectoption; }
            set { selectoption = value; refreshstate(); }
        }

        /// <summary>
        /// Built fresh from x, y, width and height on every read, so geometry changes show at once.
        /// Changing the returned struct does not move the item.
        /// </summary>
        public System.Drawing.Rectangle Rect
        {
            get { return new System.Drawing.Rectangle(x, y, Width, Height); }
        }

        public int Type
        {
            get { return type;}
            set { type = value; refreshstate(); }
        }

        public LabelDataOption Labeloption
        {
            get { return option; }
            set { option = value; refreshstate(); }
        }

        /// <summary>
        /// Moves the box from rotation 0 to the given rotation. To 90, only width and height swap.
        /// To 180, the box shifts left by its width, e.g. x 300 with width 100 gives x 200. To 270,
        /// the axes swap and y moves up by the new height, which is the old width.
        /// </summary>
        private void chg0(LabelEddy eddy)
        {
            // Values are copied first, so each case can read the size from before the change while
            // overwriting the fields.
            int xx = x, yy = y, w = width, h = height;

            switch (eddy)
            {
                case LabelEddy.Eddy90:
                    width = h;
                    height = w;
                    break;
                case LabelEddy.Eddy180:
                    x = xx - w;
                    break;
                case LabelEddy.Eddy270:
                    width = h;
                    height = w;
                    y -= height;
                    break;
            }
        }

        /// <summary>
        /// From rotation 90: going back to 0 swaps the axes, going to 180 shifts x left by the
        /// height and swaps, and going to 270 moves y up by the current height.
        /// </summary>
        private void chg90(LabelEddy eddy)
        {
            int xx = x, yy = y, w = width, h = height;

            switch (eddy)
            {
                case LabelEddy.Eddy0:
                    width = h;
                    height = w;
                    break;
                case LabelEddy.Eddy180:
                    x = xx - h;
                    width = h;
                    height = w;
                    break;
                case LabelEddy.Eddy270:
                    y -= height;
                    break;
            }
        }

        /// <summary>
        /// Undoes chg0's leftward shift: x moves right by the width, e.g. x 200 with width 100
        /// gives 300 for rotation 0. The 90 and 270 cases also swap the axes, and 270 also moves y
        /// up by the old width.
        /// </summary>
        private void chg180(LabelEddy eddy)
        {

            int xx = x, yy = y, w = width, h = height;
            switch (eddy)
            {
                case LabelEddy.Eddy0:
                    x = xx + w;
                    break;
                case LabelEddy.Eddy90:
                    x = xx + w;
                    width = h;
                    height = w;
                    break;
                case LabelEddy.Eddy270:
                    y = yy - w;
                    x = xx + w;
                    width = h;
                    height = w;
                    break;
            }
        }

        /// <summary>
        /// Reverses the upward move made when entering 270: y goes down by the current height for
        /// every target. Targets 0 and 180 also swap the axes, and 180 shifts x left by the old
        /// height.
        /// </summary>
        private void chg270(LabelEddy eddy)
        {
            int xx = x, yy = y, w = width, h = height;

            switch (eddy)
            {
                case LabelEddy.Eddy0:
                    y = yy + h;
                    width = h;
                    height = w;
                    break;
                case LabelEddy.Eddy90:
                    y = yy + h;
                    break;
                case LabelEddy.Eddy180:
                    y = yy + h;
                    x = xx - h;
                    width = h;
                    height = w;
                    break;
            }
        }

        /// <summary>
        /// Passes the hit test of p against the resize handles to labelcorner.
        /// </summary>
        public labelcorneritem GetLabelCorner(System.Drawing.Point p)
        {
            return labelcorner.InRect(p);
        }

        /// <summary>
        /// Draws eight 5-pixel handles in index order: top-left, top-middle, top-right,
        /// middle-left, middle-right, bottom-left, bottom-middle, bottom-right. Subtracting 2 from
        /// a midpoint centres the square, and subtracting 5 from the right or bottom edge keeps it
        /// inside the box.
        /// </summary>
        private void DrawAdjuster(System.Drawing.Graphics g)
        {
            labelcorner.Items(0).execute(Rect.Left, Rect.Top, 5, g);
            labelcorner.Items(1).execute(Rect.Left + Rect.Width / 2 - 2, Rect.Top, 5, g);
            labelcorner.Items(2).execute(Rect.Left + Rect.Width - 5, Rect.Top, 5, g);
            labelcorner.Items(3).execute(Rect.Left, Rect.Top + Rect.Height / 2 - 2, 5, g);
            labelcorner.Items(4).execute(Rect.Left + Width - 5, Rect.Top + Rect.Height / 2 - 2, 5, g);
            labelcorner.Items(5).execute(Rect.Left, Rect.Bottom - 5, 5, g);
            labelcorner.Items(6).execute(Rect.Left + Rect.Width / 2 - 2, Rect.Bottom - 5, 5, g);
            labelcorner.Items(7).execute(Rect.Left + Rect.Width - 5, Rect.Bottom - 5, 5, g);
        }

        /// <summary>
        /// Outlines the shape with the given pen when unfilled, or fills it solid black when Fill
        /// is 1. Shape 1 gives an ellipse and any other value a rectangle. Fill values other than
        /// None and Fill draw nothing.
        /// </summary>
        private void DrawShape(System.Drawing.Graphics g, System.Drawing.Pen pen)
        {
            switch (filloption)
            {
                case FillOption.None:
                    switch (Shape)
                    {
                        case 0:
                            g.DrawRectangle(pen, Rect);
                            break;
                        case 1:
                            g.DrawEllipse(pen, Rect);
                            break;
                        default:
                            g.DrawRectangle(pen, Rect);
                            break;
                    }
                    break;

                case FillOption.Fill:
                    System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                    switch (Shape)
                    {
                        case 0:
                            g.FillRectangle(brush, Rect);
                            break;
                        case 1:
                            g.FillEllipse(brush, Rect);
                            break;
                        default:
                            g.FillRectangle(brush, Rect);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Raises OnRefresh the same way refreshstate does.
        /// </summary>
        private void refreshItems()
        {
            if (OnRefresh != null)
            {
                OnRefresh(this, null);
            }
        }


        /// <summary>
        /// Half-open test: the left and top edges are inside, the right and bottom edges are not. A
        /// box at x 10 with width 5 contains x 10 to 14.
        /// </summary>
        public bool PtInRect(System.Drawing.Point P)
        {
            if (P.X >= Rect.Left && P.X < Rect.Right
                && P.Y >= Rect.Top && P.Y < Rect.Bottom)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Draws a generated barcode into rect, rotated according to item.Eddy. The barcode is
        /// first drawn into a 600x600 temporary bitmap, starting |image height - h| rows down in
        /// the source so the top rows are skipped. Then the destW x destH area at (0,0) of that
        /// bitmap is stretched into the destination.
        /// </summary>
        private void DrawImage(System.Drawing.Graphics g, System.Drawing.Bitmap inputimage, System.Drawing.Rectangle rect, EditorItem item,int h)
        {
            int destX = 0;
            int destY = 0;
            int destW = 0;
            int destH = 0;
            int sux = 0;
            int suy = 0;
            System.Drawing.GraphicsUnit gu = GraphicsUnit.Pixel;
            using (System.Drawing.Bitmap bitmap = new Bitmap(600, 600))
            {//structure temp bitmap
                //of a certain size(I used a size of 600)
                System.Drawing.Rectangle rect2 = rect;
                System.Drawing.Graphics imageGraphics = System.Drawing.Graphics.FromImage(bitmap);
                System.Drawing.Rectangle rcdestimage = new System.Drawing.Rectangle(0, 0, rect.Width, rect.Height);
                // Rotation 0 copies the image unrotated, and the destination takes the image width
                // and the rect height. Rotations 1 and 3 turn it 90 and 270 degrees, so destW is
                // the cropped height and destH the width.
                switch (item.Eddy)
                {
                    case 0:
                        sux = 0;
                        suy = 0;
                        destX = 0;
                        destY = Math.Abs(inputimage.Height - h);
                        destW = inputimage.Width;
                        destH = rect.Height;
                        imageGraphics.TranslateTransform((float)0, (float)0);
                        imageGraphics.RotateTransform((float)0);
                        imageGraphics.DrawImage((Image)inputimage, rcdestimage, destX, destY, inputimage.Width, rect.Height, gu);
                        rect2.Width = destW;
                        rect2.Height = destH;
                        break;
                    case 1:
                        sux = 0;
                        suy = 0;
                        destX = 0;
                        destY = Math.Abs(inputimage.Height - h);
                        // The origin moves right before the 90-degree turn, because rotating about
                        // (0,0) would otherwise put the image at negative x.
                        imageGraphics.TranslateTransform((inputimage.Height / 2 - 10), 0);
                        imageGraphics.RotateTransform(90);
                        imageGraphics.DrawImage(inputimage, new Rectangle(0, 0, inputimage.Width, inputimage.Height - destY), destX, destY, inputimage.Width, inputimage.Height - destY, gu);
                        destW = inputimage.Height - destY;
                        destH = inputimage.Width;
                        break;
                    case 3:

                        sux = 0;
                        suy = 0;
                        destX = 0;
                        destY = Math.Abs(inputimage.Height - h);
                        // Moving down by the image width before the 270-degree turn brings the
                        // rotated image, which would lie at negative y, back to non-negative y.
                        imageGraphics.TranslateTransform((float)0, (float)inputimage.Width);
                        imageGraphics.RotateTransform((float)270);
                        imageGraphics.DrawImage(inputimage, new Rectangle(0, 0, inputimage.Width, inputimage.Height - destY), destX, destY, inputimage.Width, inputimage.Height - destY, gu);
                        destW = inputimage.Height - destY;
                        destH = inputimage.Width;
                        break;
                }
                // Planar codes draw the original image rather than the rotated temporary bitmap.
                if (item.BarcodeType == BarcodeTypeOption.PlanarCode)
                {
                    g.DrawImage(inputimage, rect2, sux, suy, destW, destH, gu);
                }
                else
                {
                    g.DrawImage(bitmap, rect2, sux, suy, destW, destH, gu);
                }
            }
        }

        /// <summary>
        /// Returns red when the box reaches or passes the right or bottom limit of editors (Width2,
        /// Height2) or starts at a negative coordinate; otherwise returns c. Example: X 150, Width
        /// 60 and Width2 200 give 210 ≥ 200, so red. An item whose position and size are all zero
        /// always keeps c.
        /// </summary>
        public Color CheckPenColor(Color c, labeleditor editors)
        {
            if (X == 0 && Y == 0 && Width == 0 && Height == 0) return c;
            if (X + Width >= editors.Width2 || Y + Height >= editors.Height2)
                return Color.Red;
            else if (X < 0 || Y < 0)
                return Color.Red;
            else return c;
        }

        /// <summary>
        /// Side length of a square XG code, (version*2+1)*6*size. Version 2 and size 3 give 5*6*3 =
        /// 90; the largest grid choices, 13 and 8, give 1296.
        /// </summary>
        private int check_rect()
        {
            int nWidthByte = (int)xgCodeVerOption;
            int nWidth = (int)xgCodeSizeOption;
            return (nWidthByte * 2 + 1) * 6 * nWidth;
        }

        /// <summary>
        /// Draws the item. The pen first gets its colour and dash style from the selection and
        /// design state. Then one of three paths runs: barcode (Type 1 outside package mode), image
        /// (ldoImage with a loaded bitmap) or text. Selected items finally get their resize
        /// handles. The barcode path resizes the item, so Display changes Width and Height as a
        /// side effect.
        /// </summary>
        public void Display(System.Drawing.Graphics e, labeleditor editors)
        {
            // Pen width comes from Coefficient. Every colour below passes through CheckPenColor,
            // so out-of-bounds items turn red.
            Pen pen = new Pen(CheckPenColor(Color.Black, editors), (float)coefficient);
            switch (Option)
            {
                case SelectOption.soSelected:
                    pen.Color = CheckPenColor(Color.FromName("DarkGray"), editors);
                    pen.DashStyle = DashStyle.DashDot;
                    break;
                default:
                    switch (Designoption)
                    {
                        case DesignOption.doNULL:
                            pen.Color = CheckPenColor(Color.White, editors);
                            break;
                        case DesignOption.doDesign:
                            pen.Color = CheckPenColor(Color.FromName("DarkGray"), editors);
                            break;
                    }
                    pen.DashStyle = DashStyle.Dot;
                    break;
            }
            // Barcodes are drawn only outside package mode; package items with Type 1 fall through
            // to the image or text path.
            if (Type == 1 && PackageDataOption.pdoNULL == pdataoption)
            {
                System.Drawing.Bitmap codeimg = null;
                int h = 50;
                // A Property2 of 7 changes the stored barcode type to XG for good, not just for
                // this draw.
                if (Property2 == 7)
                {
                    this.barcodetype = BarcodeTypeOption.XG;
                }
                // Minimum width for one-dimensional codes: 206, or 290 for EAN128 and GS1128. h 50
                // is the minimum height.
                int wid = 206;
                if ((BarcodeType == BarcodeTypeOption.EAN128) || (BarcodeType == BarcodeTypeOption.GS1128))
                {
                    wid = 290;
                }
                switch (Eddy)
                {
                    case 0:
                        switch (this.barcodetype)
                        {
                            case BarcodeTypeOption.Default:
                            case BarcodeTypeOption.EAN13:
                            case BarcodeTypeOption.EAN128:
                            case BarcodeTypeOption.EN8:
                            case BarcodeTypeOption.INT25:
                            case BarcodeTypeOption.GS1128:
                            case BarcodeTypeOption.GS1DATABAR:
                            case BarcodeTypeOption.GS1MATRIX:
                                // Every one-dimensional type listed here is rendered as CODE128
                                // from Caption.
                                barcodelib.RawData = Caption;
                                codeimg = (Bitmap)barcodelib.Generate_Labels(barcodelib.Encode(BarcodeLib.TYPE.CODE128, Color.Black, Color.White));
                                // A change back to rotation 0 is pending. Copying the new rotation
                                // into Eddyoption handles it once, and the axes swap back: e.g. a
                                // 50 x 206 box becomes 206 wide and no taller than 50 or the image
                                // height.
                                if (realEddyoption != Eddyoption)
                                {
                                    Eddyoption = realEddyoption;
                                    SetRect(Math.Max(wid, Height), Math.Min(codeimg.Height, Width));
                                }
                                else
                                {
                                    // Steady state: enforce the minimum size, e.g. 150 x 40 grows
                                    // to 206 x 50.
                                    SetRect(Math.Max(wid, Width), Math.Max(h, Height));
                                }
                                break;
                            case BarcodeTypeOption.PlanarCode:
                            case BarcodeTypeOption.GS1QR:
                                // QR-style codes take their size from the encoded image. h 91 is
                                // only passed to DrawImage to decide how many top rows to skip.
                                h = 91;
                                codeimg = (Bitmap)barcodelib.Encode(Caption, ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE, twodimensioncode, 7, ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.L);
                                SetRect(codeimg.Width, codeimg.Height);
                                break;
                            case BarcodeTypeOption.XG:
                                // XG codes get a square size from check_rect and are drawn as
                                // text, not as an image.
                                int gkg = check_rect();
                                SetRect(gkg, gkg);
                                DisplayText(e, editors, pen);
                                break;

                        }

                        break;
                    case 1:
                        switch (this.barcodetype)
                        {
                            case BarcodeTypeOption.Default:
                            case BarcodeTypeOption.EAN13:
                            case BarcodeTypeOption.EAN128:
                            case BarcodeTypeOption.EN8:
                            case BarcodeTypeOption.INT25:
                            case BarcodeTypeOption.GS1128:
                            case BarcodeTypeOption.GS1DATABAR:
                            case BarcodeTypeOption.GS1MATRIX:
                                barcodelib.RawData = Caption;
                                codeimg = (Bitmap)barcodelib.Generate_Labels(barcodelib.Encode(BarcodeLib.TYPE.CODE128, Color.Black, Color.White));
                                // The previous rotation was 0, so the change is marked handled and
                                // the axes swap, e.g. 206 x 50 becomes 50 x 206.
                                if (Eddyoption == EddyOption.eo0)
                                {
                                    Eddyoption = realEddyoption;
                                    int tmp = Height;
                                    SetRect(tmp, Math.Max(wid, Width));
                                }
                                else
                                {
                                    // Already rotated: keep the box at least h wide and wid tall.
                                    SetRect(Math.Max(h, Width), Math.Max(wid, Height));
                                }
                                break;
                            case BarcodeTypeOption.PlanarCode:
                            case BarcodeTypeOption.GS1QR:
                                h = 91;
                                codeimg = (Bitmap)barcodelib.Encode(Caption, ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE, twodimensioncode, 7, ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.L);
                                SetRect(codeimg.Width, codeimg.Height);
                                break;
                            case BarcodeTypeOption.XG:
                                int gkg = check_rect();
                                SetRect(gkg, gkg);
                                DisplayText(e, editors, pen);
                                break;

                        }

                        break;
                    case 3:
                        switch (this.barcodetype)
                        {
                            case BarcodeTypeOption.Default:
                            case BarcodeTypeOption.EAN13:
                            case BarcodeTypeOption.EAN128:
                            case BarcodeTypeOption.EN8:
                            case BarcodeTypeOption.INT25:
                            case BarcodeTypeOption.GS1128:
                            case BarcodeTypeOption.GS1DATABAR:
                            case BarcodeTypeOption.GS1MATRIX:
                                barcodelib.RawData = Caption;
                                codeimg = (Bitmap)barcodelib.Generate_Labels(barcodelib.Encode(BarcodeLib.TYPE.CODE128, Color.Black, Color.White));
                                // Same handling as rotation 1, including the axis swap on the
                                // first draw after the change.
                                if (Eddyoption == EddyOption.eo0)
                                {
                                    Eddyoption = realEddyoption;
                                    int tmp = Height;
                                    SetRect(tmp, Math.Max(wid, Width));
                                }
                                else
                                {
                                    SetRect(Math.Max(h, Width), Math.Max(wid, Height));
                                }
                                break;
                            case BarcodeTypeOption.PlanarCode:
                            case BarcodeTypeOption.GS1QR:
                                h = 91;
                                codeimg = (Bitmap)barcodelib.Encode(Caption, ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE, twodimensioncode, 7, ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.L);
                                SetRect(codeimg.Width, codeimg.Height);
                                break;
                            case BarcodeTypeOption.XG:
                                int gkg = check_rect();
                                SetRect(gkg, gkg);
                                DisplayText(e, editors, pen);
                                break;

                        }
                        break;

                }

                // XG items were already drawn by DisplayText above.
                if (BarcodeType != BarcodeTypeOption.XG)
                {
                    DrawImage(e, codeimg, Rect, this, h);
                }
                e.DrawRectangle(pen, Rect);
            }
            else if ((Labeloption == LabelDataOption.ldoImage) && ((Imagemap) != null))
            {
                // Image items stretch the bitmap to the box; the dotted outline appears only
                // outside package mode.
                e.DrawImage(Imagemap, Rect);
                if (PackageDataOption.pdoNULL == pdataoption)
                {
                    e.DrawRectangle(pen, Rect);
                }
            }
            else
            {
                // Everything else, including image items whose bitmap is not loaded, is drawn as
                // text.
                DisplayText(e, editors, pen);
            }

            // Handles are drawn last, so they sit on top of the content.
            switch (Option)
            {
                case SelectOption.soSelected:
                    DrawAdjuster(e);
                    break;

            }
        }

        /// <summary>
        /// Draws a text item: first the background or shape, then the caption with alignment and
        /// flow from the item's settings. Outside package mode it also draws the item's name in
        /// small grey type at its corner.
        /// </summary>
        private void DisplayText(System.Drawing.Graphics e, labeleditor editors, Pen pen)
        {
            // The font table gives a size record for the item's Fonttype, and myfont's result for
            // that width and height becomes the default font. Text items (ldoText) use the
            // editable Font instead.
            fontRecord fontinfo = GetFontInfo((FontOption)this.Fonttype);
            System.Drawing.Font font = myfont.If2SMBTlO("SimSun", fontinfo.width, fontinfo.height);
            if (this.Labeloption == LabelDataOption.ldoText)
            {
                font = ft;
            }
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            // Items with printing off are shown as grey text on a Control-coloured box, so they
            // look disabled; no outline or shape is drawn for them.
            if (Print == 0)
            {
                brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromName("GrayText"));
                System.Drawing.Brush rectbrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromName("Control"));
                e.FillRectangle(rectbrush, Rect);
            }
            else
            {
                // Frame 1 draws the chosen shape with a black pen of LineSize width. Without a
                // frame, the dotted design pen outlines the box only outside package mode.
                if (Frame == 1)
                {
                    Pen penframe = new Pen(CheckPenColor(Color.Black, editors), (float)LineSize);
                    DrawShape(e, penframe);
                }
                else
                {
                    if (this.pdataoption == PackageDataOption.pdoNULL)
                    {
                        DrawShape(e, pen);
                    }
                }

                // Package items with Fill 1 also draw the shape, which DrawShape fills black.
                if (Fill == 1 && pdataoption == PackageDataOption.pdoPackage)
                {
                    DrawShape(e, pen);
                }
            }

            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            switch (HorizontalAlign) //Alignment
            {
                case 0:
                    sf.Alignment = System.Drawing.StringAlignment.Near;
                    break;
                case 1:
                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    break;
                case 2:
                    sf.Alignment = System.Drawing.StringAlignment.Far;
                    break;
            }

            switch (VerticalAlign) //VerticalAlignment
            {
                case 0:
                    sf.LineAlignment = System.Drawing.StringAlignment.Near;
                    break;
                case 1:
                    sf.LineAlignment = System.Drawing.StringAlignment.Center;
                    break;
                case 2:
                    sf.LineAlignment = System.Drawing.StringAlignment.Far;
                    break;
            }

            // Rotations 90 and 270 lay the text out vertically; 0 and 180 keep normal horizontal
            // flow.
            switch (Labeleddy)
            {
                case LabelEddy.Eddy0:
                    sf.FormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;
                    break;
                case LabelEddy.Eddy90:
                    sf.FormatFlags = System.Drawing.StringFormatFlags.DirectionVertical;
                    break;
                case LabelEddy.Eddy180:
                    sf.FormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;
                    break;
                case LabelEddy.Eddy270:
                    sf.FormatFlags = System.Drawing.StringFormatFlags.DirectionVertical;
                    break;
            }

            switch (pdataoption)
            {
                // Design mode draws the caption, then the element name as a label at the top-left
                // corner in 12-point grey SimSun.
                case PackageDataOption.pdoNULL:
                    e.DrawString(Caption, font, brush, Rect,sf);
                    System.Drawing.Font font1 = new System.Drawing.Font("SimSun", (float)12);
                    System.Drawing.Brush brush2 = new System.Drawing.SolidBrush(System.Drawing.Color.FromName("GrayText"));
                    e.DrawString(this.name, font1, brush2, (System.Drawing.PointF)(new System.Drawing.Point(Rect.X, Rect.Y)), sf);
                    break;
                // Package mode prints only ldoText captions; other items draw no text.
                case PackageDataOption.pdoPackage:
                    if (this.Labeloption == LabelDataOption.ldoText)
                    {
                        e.DrawString(Caption, font, brush, Rect, sf);
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies settings from item through its public properties, resets the selection, and
        /// raises no OnRefresh. Fill, Coefficient, package and design mode, HoursClock,
        /// TextSplitChar and the reserved bytes are not copied. The image path is copied without
        /// loading its bitmap, and the Font object is shared by reference.
        /// </summary>
        public void Assign(EditorItem item)
        {

            horizontaloption = (HorizontalOption)item.HorizontalAlign;
            verticaloption = (VerticalOption)item.VerticalAlign;
            frameoption = (FrameOption)item.Frame;
            selectoption = SelectOption.soNULL;
            x = item.X;
            y = item.Y;
            fsize = item.FontSize;
            type = item.Type;
            property = item.Property;
            property2 = item.Property2;
            f3font = (FontOption)item.Fonttype;
            horizontalcnt = item.HorizontalCnt;
            verticalcnt = item.VerticalCnt;
            // Only the flag is copied; bit 7 of reserved keeps this item's own value, because the
            // Print setter is bypassed.
            bnetprint = item.Print == 1;
            strCaption = item.Caption;
            id = item.Id;
            width = item.Width;
            height = item.Height;
            realEddyoption = (EddyOption)item.Eddy;
            Eddyoption = (EddyOption)item.B_Eddy;
            option = item.Labeloption;
            displayname = item.DisplayName;
            name = item.Name;
            imagefile = item.Imagefile;
            strkeout = item.StrikeOut == 1;
            qrcodesize = (BarcodeSizeOption)item.BarcodeSize;
            timeformat = item.TimeFormat;
            dateformat = item.DateFormat;
            dateformatchar = item.DateFormatChar;
            printunit = item.PrintUnit == 1;
            barcodetype = item.BarcodeType;
            linesize = item.LineSize;
            Visibles = item.Visibles;
            islabelcorneritemuse = item.IslabelcorneritemUse;
            ft = item.Font;
            weightstr = item.WeightStr; //称重码
            countstr = item.CountStr;//称数值
            shapeoption = (ShapeOption)item.Shape;
            twodimensioncode = item.Twodimensioncode;
            xgCodeVerOption = (XGCodeVerOption)item.Xgtwodimensioncodever;
            xgCodeSizeOption = (XGCodeSizeOption)item.Xgtwodimensioncodesize;
            // The rotation is assigned directly, so no chgXXX geometry adjustment runs; width and
            // height arrive already rotated from item.
            Labeleddy = (LabelEddy)item.ShapeEddy;
            monthformatoption = (MonthFormatOption)item.Monthformat;
        }

        /// <summary>
        /// Looks up the size record for a font option in the font table.
        /// </summary>
        public fontRecord GetFontInfo(FontOption fonttype)
        {
            return fontclass.GetFont(fonttype);
        }

        /// <summary>
        /// Orders items by type only, so sorting groups items of the same type; items with equal
        /// types compare as 0 whatever their position.
        /// </summary>
        public int CompareTo(EditorItem other)
        {
            return type.CompareTo(other.type);
        }

        /// <summary>
        /// Places and sizes the item, then lets AdjustFont correct width and height for the current
        /// font option. No OnRefresh is raised.
        /// </summary>
        public void SetRect(int xx, int yy, int w, int h)
        {
            x = xx;
            y = yy;
            width = w;
            height = h;
            fontclass.AdjustFont((FontOption)Fonttype, ref width, ref height);
        }

        /// <summary>
        /// Sets the size exactly as given, with no font adjustment and no OnRefresh; Display uses
        /// it while sizing barcodes.
        /// </summary>
        public void SetRect(int w, int h)
        {
            width = w;
            height = h;
        }

        /// <summary>
        /// Moves the item without raising OnRefresh.
        /// </summary>
        public void SetPoint(int xx, int yy)
        {
            x = xx;
            y = yy;
        }

        /// <summary>
        /// Packs the item into the caller's binary record. Bytes 0-3 hold the low bytes of type,
        /// property2, barcode type and font option. Bytes 4-11 hold Hi then Lo of x, y, Width and
        /// Height. Byte 12 holds the reserved flags, byte 13 both rotations and byte 15 the date
        /// format. Some catalogue ids also put text from byte 17 on, and the buffer must then hold
        /// 32 bytes. Bytes not written keep their old contents.
        /// </summary>
        public void execute(ref byte[] buf)
        {
            int pos = 0;
            buf[pos++] = aclasencoding.Lo(type);
            buf[pos++] = aclasencoding.Lo(property2);
            buf[pos++] = aclasencoding.Lo((int)barcodetype);
            buf[pos++] = aclasencoding.Lo((int)f3font);
            buf[pos++] = aclasencoding.Hi(x);
            buf[pos++] = aclasencoding.Lo(x);
            buf[pos++] = aclasencoding.Hi(y);
            buf[pos++] = aclasencoding.Lo(y);
            buf[pos++] = aclasencoding.Hi(Width);
            buf[pos++] = aclasencoding.Lo(Width);
            buf[pos++] = aclasencoding.Hi(Height);
            buf[pos++] = aclasencoding.Lo(Height);

            // Bits 0-1 of reserved are cleared with mask 252, then set to 0, 1 or 2 for left,
            // center or right. The result stays in the field for later records and for the text
            // output.
            switch (horizontaloption)
            {
                case HorizontalOption.hoLeft:
                    reserved &= 252;
                    break;
                case HorizontalOption.hoCenter:
                    reserved &= 252;
                    reserved |= 1;
                    break;
                case HorizontalOption.hoRight:
                    reserved &= 252;
                    reserved |= 2;
                    break;
            }

            // Bits 2-3 are cleared with mask 243, then set to 4 or 8 for center or bottom. E.g.
            // the default 128 with center/center becomes 129, then 133.
            switch (verticaloption)
            {
                case VerticalOption.hoTop:
                    reserved &= 243;
                    break;
                case VerticalOption.hoCenter:
                    reserved &= 243;
                    reserved |= 4;
                    break;
                case VerticalOption.hoBottom:
                    reserved &= 243;
                    reserved |= 8;
                    break;
            }

            buf[pos++] = aclasencoding.Lo(reserved);
            // Both rotations share one byte, combined with OR.
            buf[pos++] = (byte)(aclasencoding.Lo((int)realEddyoption) | aclasencoding.Lo((int)Labeleddy));
            // Strike-out sets bit 7 of byte 14 on top of whatever the buffer already holds there.
            // pos then moves past it, so the date format lands at byte 15.
            if (strkeout)
            {
                buf[pos] = (byte)(buf[pos] | 128);
            }
            pos++;
            buf[pos++] = aclasencoding.Lo((int)dateformat);

            // For these ids the weight text fills bytes 17-24 and the count text bytes 25-31. Each
            // is cut to its slot after encoding with the system default encoding, so a multibyte
            // character can be split at the cut.
            if (id == 90001 || id == 90008 || id == 90009)
            {
                byte[] countbytes = Encoding.Default.GetBytes(countstr);
                byte[] weightbytes = Encoding.Default.GetBytes(weightstr);
                Array.Copy(weightbytes, 0, buf, 17, Math.Min(weightbytes.Length, 8));
                Array.Copy(countbytes, 0, buf, 25, Math.Min(countbytes.Length, 7));
            }

            // For these ids the caption fills up to 15 bytes from offset 17.
            if (id == 90002 || id == 90003 || id == 90004 || id == 90005 || id == 90006 || id == 90007 || id == 90010)
            {
                byte[] captionbytes = Encoding.Default.GetBytes(Caption);
                Array.Copy(captionbytes, 0, buf, 17, Math.Min(captionbytes.Length, 15));
            }
        }

        /// <summary>
        /// Returns the whole file as Base64, or an empty string when the path does not exist. The
        /// file is read with a single Read call sized by its length.
        /// </summary>
        public string GetImageData(string imgfilename)
        {
            string data = "";
            if (File.Exists(imgfilename))
            {
                using (FileStream fs = new FileStream(imgfilename, FileMode.Open, FileAccess.Read))
                {
                    int length = (int)fs.Length;
                    byte[] bytes = new byte[length];
                    fs.Read(bytes, 0, length);
                    data = Convert.ToBase64String(bytes, 0, length);
                }
            }
            return data.Trim();
        }

        /// <summary>
        /// Decodes Base64 text into a new file under the application's startup folder, named from
        /// imagename, the text of DateTime.Now and a random number. It then points imagefile at the
        /// file and loads the bitmap, but unlike the Imagefile setter it does not resize the item.
        /// Invalid Base64 throws FormatException after the file has already been created.
        /// </summary>
        public string SetImageData(string value, string imagename)
        {
            // A new Random is made on each call; the random number only makes file-name collisions
            // less likely.
            Random random = new Random();
            int number = random.Next(99999999);
            string filename = Application.StartupPath + "" + imagename + DateTime.Now.ToString("") + number.ToString() + "";

            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                byte[] bytes = Convert.FromBase64String(value);
                fs.Write(bytes, 0, bytes.Length);
            }

            if (File.Exists(filename))
            {
                imagefile = filename;
                imagemap = new System.Drawing.Bitmap(imagefile);
            }
            return filename;
        }

        /// <summary>
        /// Writes the item as a text record in the fixed order that unexecute reads back by index.
        /// The order is: alignment, frame, selection, position, size and type data, reserved bytes,
        /// caption, size, id, options and formats, image data, text-font style, size and name,
        /// line, fill, shape rotation, barcode type, shape, rotation, count and weight text, and
        /// Twodimensioncode last.
        /// </summary>
        public string execute()
        {
            string result = ((int)horizontaloption).ToString() + "";
            result += ((int)verticaloption).ToString() + "";
            result += ((int)frameoption).ToString() + "";
            result += ((int)selectoption).ToString() + "";
            result += x.ToString() + "";
            result += y.ToString() + "";
            result += fsize.ToString() + "";
            result += type.ToString() + "";
            result += property.ToString() + "";
            result += ((int)f3font).ToString() + "";
            result += horizontalcnt.ToString() + "";
            result += verticalcnt.ToString() + "";
            result += reserved.ToString() + "";
            result += reserved2.ToString() + "";
            // ASCII commas in the caption become full-width commas, so the comma split in
            // unexecute keeps the caption in one field.
            result += strCaption.Replace(',', '，') + "";
            result += Width.ToString() + "";
            result += Height.ToString() + "";
            result += id.ToString() + "";
            result += ((int)Labeloption).ToString() + "";
            result += strkeout ? "" : "";
            result += ((int)qrcodesize).ToString() + "";
            result += ((int)timeformat).ToString() + "";
            result += ((int)dateformat).ToString() + "";
            result += dateformatchar.ToString() + "";
            result += printunit ? "" : "";
            // Embeds the image file's content as Base64; an unset or missing file gives empty
            // data.
            result += GetImageData(imagefile) + "";
            result += islabelcorneritemuse ? "" : "";
            result += ((int)ft.Style).ToString() + "";
            // The invariant culture keeps a '.' decimal point, so unexecute's invariant parse
            // reads it back in any locale.
            result += ft.Size.ToString(CultureInfo.InvariantCulture) + "";
            result += ft.Name + "";
            result += linesize.ToString() + "";
            result += ((int)filloption).ToString() + "";
            result += ((int)Labeleddy).ToString() + "";
            result += ((int)barcodetype).ToString() + "";
            result += ((int)shapeoption).ToString() + "";
            result += ((int)realEddyoption).ToString() + "";
            // Count and weight texts get the same comma replacement as the caption.
            result += countstr.Replace(',', '，') + "";
            result += weightstr.Replace(',', '，') + "";
            return result + Twodimensioncode.ToString();
        }

        /// <summary>
        /// Fills catalogue defaults for an element id: type, label option, handle use, value, print
        /// unit, date and time formats, names, property id and the visible property list. The
        /// caption comes from the catalogue only when it is still empty, so a loaded caption
        /// survives. An unknown id changes nothing.
        /// </summary>
        public void InitProperty(int id)
        {
            ElementItem element = eletree.IndexOf(id);
            if (element != null)
            {
                type = element.Type;
                option = element.LabelOption;
                islabelcorneritemuse = element.IslabelcorneritemUse;
                property = element.Value;
                printunit = element.PrintUnit;
                dateformat = element.DateFormat;
                timeformat = element.TimeFormat;
                displayname = element.Caption;
                name = element.Caption;
                if (strCaption == "")
                {
                    strCaption = element.DisplayName;
                }
                property2 = element.PropertyId;
                Visibles = element.Visibles;
            }
        }

        /// <summary>
        /// Rebuilds the item from a comma-split record written by execute(), reading each value by
        /// position. Any parse error is swallowed: the fields read so far keep their new values and
        /// the rest stay unchanged.
        /// </summary>
        public void unexecute(string val, ref List<int> itemlist)
        {
            try
            {
                string[] values = val.ToString().Split(new char[] { ',' });
                horizontaloption = (HorizontalOption)Convert.ToInt32(values[0], 10);
                verticaloption = (VerticalOption)Convert.ToInt32(values[1], 10);
                frameoption = (FrameOption)Convert.ToInt32(values[2], 10);
                // The stored selection is converted but discarded; loaded items always start
                // unselected.
                Convert.ToInt32(values[3], 10);
                selectoption = SelectOption.soNULL;
                x = Convert.ToInt32(values[4], 10);
                y = Convert.ToInt32(values[5], 10);
                fsize = Convert.ToInt32(values[6], 10);
                type = Convert.ToInt32(values[7], 10);
                property = Convert.ToInt32(values[8], 10);
                f3font = (FontOption)Convert.ToInt32(values[9], 10);
                horizontalcnt = Convert.ToInt32(values[10], 10);
                verticalcnt = Convert.ToInt32(values[11], 10);
                reserved = Convert.ToInt32(values[12], 10);
                reserved2 = Convert.ToInt32(values[13], 10);
                strCaption = values[14];
                width = Convert.ToInt32(values[15], 10);
                height = Convert.ToInt32(values[16], 10);
                id = Convert.ToInt32(values[17], 10);
                // Catalogue defaults are applied here, after type, property and caption are read
                // and before the remaining fields. A known id replaces the type and property from
                // the record, while the label option, print unit and date and time formats are
                // read again below and win. The id is added to itemlist before later fields are
                // parsed, so it stays listed even if parsing then fails.
                InitProperty(id);
                itemlist.Add(id);
                option = (LabelDataOption)Convert.ToInt32(values[18], 10);
                strkeout = Convert.ToInt32(values[19], 10) == 1;
                qrcodesize = (BarcodeSizeOption)Convert.ToInt32(values[20], 10);
                timeformat = (TimeFormatOption)Convert.ToInt32(values[21], 10);
                dateformat = (DateFormatOption)Convert.ToInt32(values[22], 10);
                dateformatchar = Convert.ToInt32(values[23], 10);
                printunit = Convert.ToInt32(values[24], 10) == 1;

                // Non-empty image data is written to a new file whose name part joins x and y,
                // e.g. x 12 and y 34 give "1234".
                string imagedata = values[25];
                if (imagedata.Trim() != "")
                {
                    SetImageData(imagedata, x.ToString() + y.ToString());
                }

                islabelcorneritemuse = Convert.ToInt32(values[26], 10) == 1;
                int fontstyle = Convert.ToInt32(values[27], 10);
                // Font size is parsed with the invariant culture to match execute().
                double fontsize = Convert.ToDouble(values[28], CultureInfo.InvariantCulture);
                string fontname = values[29];
                ft = new System.Drawing.Font(fontname, (float)fontsize, (FontStyle)fontstyle);
                linesize = Convert.ToInt32(values[30], 10);
                filloption = (FillOption)Convert.ToInt32(values[31], 10);
                Labeleddy = (LabelEddy)Convert.ToInt32(values[32], 10);
                barcodetype = (BarcodeTypeOption)Convert.ToInt32(values[33], 10);
                shapeoption = (ShapeOption)Convert.ToInt32(values[34], 10);
                realEddyoption = (EddyOption)Convert.ToInt32(values[35], 10);
                // Both rotation fields are made equal, so Display sees no pending rotation change.
                Eddyoption = realEddyoption;
                // Set through the properties, so a non-empty count or weight also overwrites the
                // caption, and OnRefresh fires.
                CountStr = values[36];
                WeightStr = values[37];
                Twodimensioncode = Convert.ToInt32(values[38], 10);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives the property grid only the properties whose names Visibles.IndexOf accepts, in the
        /// order checked below rather than declaration order. The item's Visibles must be non-null.
        /// </summary>
        private class EditorItemConverter : ExpandableObjectConverter
        {
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, true);
                List<PropertyDescriptor> pds = new List<PropertyDescriptor>();
                EditorItem item = value as EditorItem;
                if (item.Visibles.IndexOf("PrintUnit") == true)
                {
                    pds.Add(pdc["PrintUnit"]);
                }

                if (item.Visibles.IndexOf("StrikeOut") == true)
                {
                    pds.Add(pdc["StrikeOut"]);
                }

                if (item.Visibles.IndexOf("DateFormatChar") == true)
                {
                    pds.Add(pdc["DateFormatChar"]);
                }

                if (item.Visibles.IndexOf("DateFormat") == true)
                {
                    pds.Add(pdc["DateFormat"]);
                }

                if (item.Visibles.IndexOf("TimeFormat") == true)
                {
                    pds.Add(pdc["TimeFormat"]);
                }

                if (item.Visibles.IndexOf("BarcodeSize") == true)
                {
                    pds.Add(pdc["BarcodeSize"]);
                }

                if (item.Visibles.IndexOf("LineSize") == true)
                {
                    pds.Add(pdc["LineSize"]);
                }

                if (item.Visibles.IndexOf("DisplayName") == true)
                {
                    pds.Add(pdc["DisplayName"]);
                }
                if (item.Visibles.IndexOf("CountStr") == true)
                {
                    pds.Add(pdc["CountStr"]);
                }
                if (item.Visibles.IndexOf("WeightStr") == true)
                {
                    pds.Add(pdc["WeightStr"]);
                }
                if (item.Visibles.IndexOf("Width") == true)
                {
                    pds.Add(pdc["Width"]);
                }
                if (item.Visibles.IndexOf("Height") == true)
                {
                    pds.Add(pdc["Height"]);
                }
                if (item.Visibles.IndexOf("Print") == true)
                {
                    pds.Add(pdc["Print"]);
                }
                if (item.Visibles.IndexOf("X") == true)
                {
                    pds.Add(pdc["X"]);
                }
                if (item.Visibles.IndexOf("Y") == true)
                {
                    pds.Add(pdc["Y"]);
                }
                if (item.Visibles.IndexOf("Caption") == true)
                {
                    pds.Add(pdc["Caption"]);
                }
                if (item.Visibles.IndexOf("Fonttype") == true)
                {
                    pds.Add(pdc["Fonttype"]);
                }
                if (item.Visibles.IndexOf("HorizontalAlign") == true)
                {
                    pds.Add(pdc["HorizontalAlign"]);
                }
                if (item.Visibles.IndexOf("VerticalAlign") == true)
                {
                    pds.Add(pdc["VerticalAlign"]);
                }
                if (item.Visibles.IndexOf("Frame") == true)
                {
                    pds.Add(pdc["Frame"]);
                }
                if (item.Visibles.IndexOf("FontSize") == true)
                {
                    pds.Add(pdc["FontSize"]);
                }
                if (item.Visibles.IndexOf("BarcodeType") == true)
                {
                    pds.Add(pdc["BarcodeType"]);
                }
                if (item.Visibles.IndexOf("Shape") == true)
                {
                    pds.Add(pdc["Shape"]);
                }
                if (item.Visibles.IndexOf("LabelName") == true)
                {
                    pds.Add(pdc["LabelName"]);
                }
                if (item.Visibles.IndexOf("Font") == true)
                {
                    pds.Add(pdc["Font"]);
                }
                if (item.Visibles.IndexOf("Fill") == true)
                {
                    pds.Add(pdc["Fill"]);
                }
                // The visibility key is spelled Shapeeddy while the descriptor looked up is
                // ShapeEddy, so Visibles must contain the first spelling.
                if (item.Visibles.IndexOf("Shapeeddy") == true)
                {
                    pds.Add(pdc["ShapeEddy"]);
                }
                if (item.Visibles.IndexOf("Twodimensioncode") == true)
                {
                    pds.Add(pdc["Twodimensioncode"]);
                }
                if (item.Visibles.IndexOf("Xgtwodimensioncodever") == true)
                {
                    pds.Add(pdc["Xgtwodimensioncodever"]);
                }
                if (item.Visibles.IndexOf("Xgtwodimensioncodesize") == true)
                {
                    pds.Add(pdc["Xgtwodimensioncodesize"]);
                }
                if (item.Visibles.IndexOf("Monthformat") == true)
                {
                    pds.Add(pdc["Monthformat"]);
                }

                if (item.Visibles.IndexOf("HoursClock") == true)
                {
                    pds.Add(pdc["HoursClock"]);
                }
                if (item.Visibles.IndexOf("TextSplitChar") == true)
                {
                    pds.Add(pdc["TextSplitChar"]);
                }

                return new PropertyDescriptorCollection((PropertyDescriptor[])pds.ToArray());

            }
        }

        /// <summary>
        /// Maps stored Monthformat values 0-3 to texts fetched from translatelanguage1 by message
        /// key.
        /// </summary>
        public class PropertyGridComboxItemMonthformat : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("MonthformatNumber", "MonthformatNumber"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("MonthformatEnglishabbreviation", "MonthformatEnglishabbreviation"));                
                _hash.Add(2, PublicDefine.translatelanguage1.GetMsg("MonthformatGradationCultivation", "MonthformatGradationCultivation"));
                _hash.Add(3, PublicDefine.translatelanguage1.GetMsg("MonthformatEnglish", "MonthformatEnglish"));
            }

            public PropertyGridComboxItemMonthformat()
            {
            }
        }

        /// <summary>
        /// Value 0 shows the 24-hour clock and 1 the 12-hour clock.
        /// </summary>
        public class PropertyGridComboxItemHoursClock : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                
                _hash.Add(0, "24");
                _hash.Add(1, "12");
            }

            public PropertyGridComboxItemHoursClock()
            {
            }
        }

        /// <summary>
        /// Values 0 and 1 match the rectangle and ellipse cases in DrawShape.
        /// </summary>
        public class PropertyGridComboxItemShape : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("EditorItemShapeRect", "EditorItemShapeRect"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("EditorItemShapeEddy", "EditorItemShapeEddy"));
            }

            public PropertyGridComboxItemShape()
            {
            }
        }

        /// <summary>
        /// Offers version values 1 to 13 for check_rect.
        /// </summary>
        public class PropertyGridComboxItemXgtwodimensioncodever : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(1, "1");
                _hash.Add(2, "2");
                _hash.Add(3, "3");
                _hash.Add(4, "4");
                _hash.Add(5, "5");
                _hash.Add(6, "6");
                _hash.Add(7, "7");
                _hash.Add(8, "8");
                _hash.Add(9, "9");
                _hash.Add(10, "10");
                _hash.Add(11, "11");
                _hash.Add(12, "12");
                _hash.Add(13, "13");
            }

            public PropertyGridComboxItemXgtwodimensioncodever()
            {
            }
        }

        /// <summary>
        /// Offers size values 1 to 8 for check_rect.
        /// </summary>
        public class PropertyGridComboxItemXgtwodimensioncodesize : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(1, "1");
                _hash.Add(2, "2");
                _hash.Add(3, "3");
                _hash.Add(4, "4");
                _hash.Add(5, "5");
                _hash.Add(6, "6");
                _hash.Add(7, "7");
                _hash.Add(8, "8");
            }

            public PropertyGridComboxItemXgtwodimensioncodesize()
            {
            }
        }

        /// <summary>
        /// 0 draws outlines and 1 fills, as DrawShape expects.
        /// </summary>
        public class PropertyGridComboxItemFill : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("EditorItemFillNone", "EditorItemFillNone"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("Fill", "Fill"));
            }

            public PropertyGridComboxItemFill()
            {
            }
        }

        /// <summary>
        /// Date separators for DateFormatChar, keyed 0 to 3.
        /// </summary>
        public class PropertyGridComboxItemDateFormatChar : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, "-");
                _hash.Add(1, "/");
                _hash.Add(2, ".");
                _hash.Add(3, "\\");
            }

            public PropertyGridComboxItemDateFormatChar()
            {
            }
        }

        /// <summary>
        /// Key 0 uses a translated default text. Keys 1-3 are separators in a different order from
        /// DateFormatChar's: 1 is backslash here and slash there.
        /// </summary>
        public class PropertyGridComboxItemTextSplitChar : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("EditorItemTextSplitCharDefaluts", "EditorItemTextSplitCharDefaluts"));
                _hash.Add(1, "\\");
                _hash.Add(2, ".");
                _hash.Add(3, "/");
            }

            public PropertyGridComboxItemTextSplitChar()
            {
            }
        }

        public class PropertyGridComboxItemBarcodeSize : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("EditorItemBarcodeSizeInt", "EditorItemBarcodeSizeInt"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("EditorItemBarcodeSizefloat", "EditorItemBarcodeSizefloat"));
            }

            public PropertyGridComboxItemBarcodeSize()
            {
            }
        }

        /// <summary>
        /// Lists only rotations 0, 1 and 3 for the Eddy property, the cases Display and DrawImage
        /// handle.
        /// </summary>
        public class PropertyGridComboxItemEddyNNN : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("EditorItemEddy0", "EditorItemEddy0"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("EditorItemEddy90", "EditorItemEddy90"));
                _hash.Add(3, PublicDefine.translatelanguage1.GetMsg("EditorItemEddy270", "EditorItemEddy270"));
            }

            public PropertyGridComboxItemEddyNNN()
            {
            }
        }

        /// <summary>
        /// All four shape rotations 0-3 for ShapeEddy, each handled by a chgXXX helper.
        /// </summary>
        public class PropertyGridComboxItemEddy : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("EditorItemEddy0", "EditorItemEddy0"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("EditorItemEddy90", "EditorItemEddy90"));
                _hash.Add(2, PublicDefine.translatelanguage1.GetMsg("EditorItemEddy180", "EditorItemEddy180"));
                _hash.Add(3, PublicDefine.translatelanguage1.GetMsg("EditorItemEddy270", "EditorItemEddy270"));
            }

            public PropertyGridComboxItemEddy()
            {
            }
        }

        /// <summary>
        /// Twenty-one font choices keyed 0 to 20. Each odd key is the bold form of the size before
        /// it, and each text names SimSun with a width x height pair.
        /// </summary>
        public class PropertyGridComboxItemFonttype : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, "宋体5x7");
                _hash.Add(1, "宋体加粗5x7");
                _hash.Add(2, "宋体5x9");
                _hash.Add(3, "宋体加粗5x9");
                _hash.Add(4, "宋体7x7");
                _hash.Add(5, "宋体加粗7x7");
                _hash.Add(6, "宋体9x9");
                _hash.Add(7, "宋体加粗9x9");
                _hash.Add(8, "宋体11x11");
                _hash.Add(9, "宋体加粗11x11");
                _hash.Add(10, "宋体14x13");
                _hash.Add(11, "宋体加粗14x13");
                _hash.Add(12, "宋体18x16");
                _hash.Add(13, "宋体加粗18x16");
                _hash.Add(14, "宋体24x23");
                _hash.Add(15, "宋体加粗24x23");
                _hash.Add(16, "宋体32x30");
                _hash.Add(17, "宋体加粗32x30");
                _hash.Add(18, "宋体36x39");
                _hash.Add(19, "宋体加粗36x39");
                _hash.Add(20, "宋体44x48");
            }

            public PropertyGridComboxItemFonttype()
            {
            }
        }

        /// <summary>
        /// 0, 1 and 2 for left, center and right, the order DisplayText and the reserved bits use.
        /// </summary>
        public class PropertyGridComboxItemHorizontalAlign : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("Left", "Left"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("EditorItemCenter", "EditorItemCenter"));
                _hash.Add(2, PublicDefine.translatelanguage1.GetMsg("Right", "Right"));
            }

            public PropertyGridComboxItemHorizontalAlign()
            {
            }
        }

        /// <summary>
        /// Same entries as PropertyGridComboxItemVerticalAlign.
        /// </summary>
        public class PropertyGridComboxItemVerticalAlignNNN : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("Top", "Top"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("EditorItemCenter", "EditorItemCenter"));
                _hash.Add(2, PublicDefine.translatelanguage1.GetMsg("Bottom", "Bottom"));
            }

            public PropertyGridComboxItemVerticalAlignNNN()
            {
            }
        }

        /// <summary>
        /// Top, center and bottom as 0, 1 and 2, matching DisplayText and the vertical bits of
        /// reserved.
        /// </summary>
        public class PropertyGridComboxItemVerticalAlign : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("Top", "Top"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("EditorItemCenter", "EditorItemCenter"));
                _hash.Add(2, PublicDefine.translatelanguage1.GetMsg("Bottom", "Bottom"));
            }

            public PropertyGridComboxItemVerticalAlign()
            {
            }
        }

        /// <summary>
        /// Key 0 reuses the TextSplitChar default message key; key 1 turns on the border that
        /// DisplayText draws with LineSize.
        /// </summary>
        public class PropertyGridComboxItemFrame : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg("EditorItemTextSplitCharDefaluts", "EditorItemTextSplitCharDefaluts"));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg("EditorItemFrameBorder", "EditorItemFrameBorder"));
            }

            public PropertyGridComboxItemFrame()
            {
            }
        }
    }
}
