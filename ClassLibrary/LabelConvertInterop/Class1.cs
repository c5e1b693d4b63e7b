/*
 * Declares bindings to a native label-conversion library, plus the data classes that describe
 * label element groups and the toolbars built from them. LabelConvertNative exposes the library's
 * flat entry points as static methods. Several of its getters take no argument, so they report on
 * state the library keeps from earlier calls. ElementItems is a list of ElementItem entries that
 * also carries group settings. Its ToolBar property rebuilds one shared ToolStrip from the visible
 * entries and attaches the current click handlers, and IndexOfToolItem searches whatever that
 * strip last held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LabelConvertInterop
{
    /// <summary>
    /// Static extern wrappers only. No CharSet is given, so string arguments use the default ANSI
    /// marshalling, and bool results are read as a 4-byte Win32 BOOL.
    /// </summary>
    internal class LabelConvertNative
    {
        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "PrepareLabel")]
        public static extern bool PrepareLabel(string p0);

        /// <summary>
        /// The getters below take no index or handle, so what they return depends on state the
        /// native side kept from earlier calls such as this one.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelIndexOf")]
        public static extern bool LabelIndexOf(int p0);

        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelWidth")]
        public static extern int LabelWidth();

        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelHeight")]
        public static extern int LabelHeight();

        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelCount")]
        public static extern int LabelCount();

        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelY")]
        public static extern int LabelY();

        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelX")]
        public static extern int LabelX();

        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelKind")]
        public static extern int LabelKind();

        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelW")]
        public static extern int LabelW();

        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelH")]
        public static extern int LabelH();

        /// <summary>
        /// The returned string is copied from the native buffer, which stays owned by the library.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Labelconvert.dll", EntryPoint = "LabelBmpfile")]
        private static extern IntPtr LabelBmpfileNative();

        /// <summary>
        /// PtrToStringAnsi copies bytes up to the first null into a managed string, and it returns
        /// null when the native call hands back a zero pointer.
        /// </summary>
        public static String LabelBmpfile()
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(LabelBmpfileNative());
        }
    }
}

namespace ClassLibrary
{
    /// <summary>
    /// Plain value holder. The constructor starts both strings as empty rather than null and the id
    /// at zero.
    /// </summary>
    public class LanguageItem
    {
        private String caption;
        private int id;
        private String languageFile;

        public String Caption
        {
            get { return caption; }
            set { caption = value; }
        }


        public int Id
        {
            get { return id; }
            set { id = value; }
        }


        /// <summary>
        /// Reads and writes the languageFile field; the property name is used as spelled by
        /// callers.
        /// </summary>
        public String LanguagepFile
        {
            get { return languageFile; }
            set { languageFile = value; }
        }


        public LanguageItem()
        {
            caption = String.Empty;
            id = 0;
            languageFile = String.Empty;
        }
    }

    /// <summary>
    /// A list of ElementItem that also holds group settings. Type is fixed by the constructor and
    /// has no setter, while Caption, Row, Index, X, Y and LVersion can change freely.
    /// </summary>
    public class ElementItems : List<ElementItem>
    {
        private ElementLabelType labelType = ElementLabelType.eltNull;
        private LabelVersion labelVersion = LabelVersion.lvV1000;
        private String caption = "";
        /// <summary>
        /// One ToolStrip instance is kept for the life of the group. ToolBar refills it on every
        /// read instead of creating a new strip.
        /// </summary>
        private ToolStrip toolStrip = new ToolStrip();
        private int row = 0;
        private int index = 0;

        private int x = 0;
        private int y = 0;

        /// <summary>
        /// Backing delegates for the custom onclick and ondbclick events. ToolBar reads them when
        /// it builds items, so later changes do not reach buttons already built.
        /// </summary>
        private EventHandler clickHandler;
        private EventHandler doubleClickHandler;


        /// <summary>
        /// Lock-free add and remove. The code reads the current delegate, builds the combined or
        /// reduced delegate, and swaps it in only if the field is still unchanged. If another
        /// thread changed it in between, the loop retries with the newer value.
        /// </summary>
        public event EventHandler onclick
        {
            add
            {
                EventHandler eventHandler = clickHandler;
                EventHandler eventHandler3;
                do
                {
                    eventHandler3 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler3, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref clickHandler, value2, eventHandler3);
                }
                while (eventHandler != eventHandler3);
            }
            remove
            {
                EventHandler eventHandler = clickHandler;
                EventHandler eventHandler3;
                do
                {
                    eventHandler3 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler3, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref clickHandler, value2, eventHandler3);
                }
                while (eventHandler != eventHandler3);
            }
        }

        /// <summary>
        /// Same compare-and-swap loop as onclick, applied to doubleClickHandler.
        /// </summary>
        public event EventHandler ondbclick
        {
            add
            {
                EventHandler eventHandler = doubleClickHandler;
                EventHandler eventHandler3;
                do
                {
                    eventHandler3 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler3, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref doubleClickHandler, value2, eventHandler3);
                }
                while (eventHandler != eventHandler3);
            }
            remove
            {
                EventHandler eventHandler = doubleClickHandler;
                EventHandler eventHandler3;
                do
                {
                    eventHandler3 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler3, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref doubleClickHandler, value2, eventHandler3);
                }
                while (eventHandler != eventHandler3);
            }
        }


        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        public int X
        {
            get { return x; }
            set { x = value; }
        }

        public LabelVersion LVersion
        {
            get { return labelVersion; }
            set { labelVersion = value; }
        }



        public int Row
        {
            get { return row; }
            set { row = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Each read clears the strip and adds one item per visible entry, with its Id boxed into
        /// Tag. For example, entries with Ids 1, 2 and 3, where 2 is hidden, give a strip of two
        /// items tagged 1 and 3. Handlers are attached as they stand at that moment, so callers
        /// should subscribe before reading.
        /// </summary>
        public ToolStrip ToolBar
        {
            get
            {
                // Without clearing first, every read would append another full set of items to the
                // same strip.
                toolStrip.Items.Clear();
                toolStrip.Name = labelType.ToString();
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Visible)
                    {
                        ToolStripItem toolStripItem = toolStrip.Items.Add(this[i].Caption);
                        toolStripItem.Tag = this[i].Id;
                        // Adding a null delegate has no effect, so items built before anyone
                        // subscribes to onclick never raise a click to this group.
                        toolStripItem.Click += clickHandler;

                        // Double-click wiring happens only when a handler exists, which leaves
                        // DoubleClickEnabled off for strips built without one.
                        if (doubleClickHandler != null)
                        {
                            toolStripItem.DoubleClick += doubleClickHandler;
                            // DoubleClickEnabled defaults to false on a ToolStripItem, and
                            // DoubleClick is not raised unless it is turned on.
                            toolStripItem.DoubleClickEnabled = true;
                        }
                    }
                }
                return toolStrip;
            }
        }

        public ElementLabelType Type
        {
            get { return labelType; }
        }

        public String Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// Matches by comparing Tag.ToString() with id.ToString(), so a boxed int 5 matches id 5.
        /// Only the strip's current items are searched. It returns null before ToolBar is first
        /// read, for hidden entries, and for items whose Tag is null.
        /// </summary>
        public ToolStripItem IndexOfToolItem(int id)
        {
            for (int i = 0; i < toolStrip.Items.Count; i++)
            {
                if (toolStrip.Items[i].Tag != null)
                {
                    if (toolStrip.Items[i].Tag.ToString() == id.ToString())
                    {
                        return toolStrip.Items[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Linear scan that returns the first entry with a matching Id. Later duplicates are never
        /// reached, and null means no match.
        /// </summary>
        public ElementItem IndexOfItem(int id)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Id == id)
                {
                    return this[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The only place labelType is set, since Type is read-only.
        /// </summary>
        public ElementItems(ElementLabelType mode, String cap, int irow, int idx)
        {
            row = irow;
            index = idx;
            labelType = mode;
            caption = cap;
        }

        /// <summary>
        /// Copies the same print-unit, time and date settings onto every entry currently in the
        /// list. Entries added afterwards keep ElementItem's defaults: PrintUnit false, TimeFormat
        /// NULL and DateFormat YYYYMMDD.
        /// </summary>
        public void InitProperty(bool uprint, TimeFormatOption tftime, DateFormatOption dfdate)
        {
            for (int i = 0; i < Count; i++)
            {
                ElementItem elementItems = this[i];
                elementItems.PrintUnit = uprint;
                elementItems.TimeFormat = tftime;
                elementItems.DateFormat = dfdate;
            }
        }

        /// <summary>
        /// Creates and appends an entry, then returns it so the caller can set the fields the
        /// constructor does not take, such as the min and max sizes. The parameter order differs
        /// from ElementItem's constructor: Viss comes last here, and w, h and mul follow value
        /// there. Arguments are passed on by name, not by position.
        /// </summary>
        public ElementItem Add(int n, int mode, int ptyid, String cap, String display, int value, PropertyPeriods Viss, bool mul, int w, int h, LabelDataOption ldop, bool visible)
        {
            ElementItem elementItem = new ElementItem(n, mode, ptyid, cap, display, value, w, h, mul, ldop, visible, Viss);
            Add(elementItem);
            return elementItem;
        }
    }

    /// <summary>
    /// Marks the type as not to be offered as a list data source in designers. Id, Type, Value,
    /// Width, Height, Multinomial, LabelOption and Visible have no setters, so only the constructor
    /// fixes them. The min and max sizes start at zero until set.
    /// </summary>
    [ListBindable(false)]
    public class ElementItem
    {
        private int type = 0;
        private int propertyId = 0;
        private LabelDataOption labelOption = LabelDataOption.ldoNULL;
        private String caption = "";
        private int value = 0;
        private int width = 0;
        private int height = 0;
        private bool multinomial = true;
        private int id = 0;
        private bool visible = true;
        private int maxWidth = 0;
        private int maxHeight = 0;
        private int minWidth = 0;
        private int minHeight = 0;
        private String displayName = "";
        private bool labelCornerItemUse = true;
        private bool printUnit = false;
        private TimeFormatOption timeFormat = TimeFormatOption.NULL;
        private DateFormatOption dateFormat = DateFormatOption.YYYYMMDD;

        /// <summary>
        /// Public field that holds whatever the constructor was given, including null.
        /// </summary>
        public PropertyPeriods Visibles = null;

        public bool PrintUnit
        {
            get { return printUnit; }
            set { printUnit = value; }
        }

        public TimeFormatOption TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; }
        }

        public DateFormatOption DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; }
        }


        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }

        public String DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }


        public bool IslabelcorneritemUse
        {
            get { return labelCornerItemUse; }
            set { labelCornerItemUse = value; }
        }


        public int MaxWidth
        {
            get { return maxWidth; }
            set { maxWidth = value; }
        }

        public int MaxHeight
        {
            get { return maxHeight; }
            set { maxHeight = value; }
        }

        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = value; }
        }

        public int MinHeight
        {
            get { return minHeight; }
            set { minHeight = value; }
        }


        public bool Visible
        {
            get { return visible; }
        }


        public LabelDataOption LabelOption
        {
            get { return labelOption; }
        }

        public int Id
        {
            get { return id; }
        }

        public bool Multinomial
        {
            get { return multinomial; }
        }

        public int Type
        {
            get { return type; }
        }

        public String Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public int PropertyId
        {
            get { return propertyId; }
            set { propertyId = value; }
        }

        public int Value
        {
            get { return value; }
        }

        /// <summary>
        /// n becomes Id and b becomes Visible. Every read-only property gets its value here and
        /// cannot change afterwards.
        /// </summary>
        public ElementItem(int n, int mode, int ptyid, String cap, String display, int value, int w, int h, bool mul, LabelDataOption ldop, bool b, PropertyPeriods Viss)
        {
            type = mode;
            propertyId = ptyid;
            caption = cap;
            this.value = value;
            width = w;
            height = h;
            multinomial = mul;
            id = n;
            labelOption = ldop;
            visible = b;
            displayName = display;
            Visibles = Viss;
        }
    }
}
