/*
 * EditorItems is a list of editor items. It finds items under a point, by id or by type, or inside
 * a rectangle, makes copies through Assign, and holds property-grid settings that raise OnRefresh
 * when changed. UndoManager stores copied EditorItems snapshots with a cursor index. Back drops
 * every snapshot after the cursor and appends a new one, Prior and Next move the cursor and return
 * the snapshot there, and NotifyUndo reports the cursor position through Onundo.
 * LEContextMenuStrip builds a context menu whose entries call the handlers that are set when
 * Execute runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Class
{
    /// <summary>
    /// 编辑列表
    /// </summary>
    [TypeConverter(typeof(EditorItems.EditorItemsConverter))]
    public class EditorItems : List<EditorItem>
    {
        /// <summary>
        /// 添加项
        /// </summary>
        /// <param name="item">添加项</param>
        public void Additem(EditorItem item)
        {
            // Adds the item only when List.IndexOf does not find it, so the same item is not
            // listed twice; AddItem has no such check.
            if (this.IndexOf(item) == -1) Add(item);
        }

        /// <summary>
        /// 对数据进行打包，对于存储在大Blob,或者文件中的数据进行加载
        /// </summary>
        public void PackageMap()
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Calls each item's PackageMap in list order.
                this[i].PackageMap();
            }
        }

        /// <summary>
        /// 加入新项
        /// </summary>
        /// <param name="id">请求</param>
        /// <param name="x">请求</param>
        /// <param name="y">请求</param>
        /// <param name="width">请求</param>
        /// <param name="height">请求</param>
        /// <returns>请求</returns>
        public EditorItem AddItem(int id, int x, int y, int width, int height)
        {
            // The new item is appended and also returned, so the caller can go on setting it up;
            // Assign uses this to copy into a blank item.
            EditorItem item = new EditorItem();
            item.Id = id;
            item.X = x;
            item.Y = y;
            item.SetRect(width, height);
            Add(item);
            return item;
        }

        /// <summary>
        /// 赋值项
        /// </summary>
        /// <param name="items">赋值项</param>
        public void Assign(EditorItems items)
        {
            // The list is cleared before the source is read, so passing this list as its own
            // source leaves it empty.
            this.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                // Each source item is copied into a newly created item, so this list holds new
                // item objects rather than the source's items; UndoManager builds its snapshots
                // this way.
                this.AddItem(0, 0, 0, 0, 0).Assign(items[i]);
            }
        }

        /// <summary>
        /// 判断是否在项中
        /// </summary>
        /// <param name="p">判断点</param>
        /// <returns>是否在项中</returns>
        public EditorItem CheckItemOf(System.Drawing.Point p)
        {
            // Collects every item whose rectangle contains p. An item with a label corner at p is
            // returned at once and is not marked selected. Otherwise the hit with the smallest
            // RectArea wins, and ties keep the earlier item because the comparison is strict: for
            // areas 400, 100, 100 the second item is chosen.
            EditorItem trueitem = null;
            List<EditorItem> s = new List<EditorItem>();
            s.Clear();
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].PtInRect(p))
                {
                    s.Add(this[i]);
                    if (this[i].GetLabelCorner(new System.Drawing.Point(p.X, p.Y)) != null)
                        return this[i];
                }
            }
            if (s.Count > 0) trueitem = s[0];
            if (s.Count > 1)
            {
                int tarea = s[0].RectArea;
                for (int i = 1; i < s.Count; i++)
                {
                    if (tarea > s[i].RectArea)
                    {
                        tarea = s[i].RectArea;
                        trueitem = s[i];
                    }
                }
            }
            // Only the chosen item is marked selected; other items keep their current Option.
            if (trueitem != null) trueitem.Option = SelectOption.soSelected;
            return trueitem;
        }

        /// <summary>
        /// 判断点所在的项
        /// </summary>
        /// <param name="p">判断点</param>
        /// <returns>点所在的项</returns>
        public EditorItem IndexOf(System.Drawing.Point p)
        {

            // When CheckItemOf finds nothing, the list is scanned again in order, and the first
            // item containing p is taken and marked selected.
            EditorItem item = CheckItemOf(p);
            if (item == null)
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].PtInRect(p))
                    {
                        this[i].Option = SelectOption.soSelected;
                        item = this[i];
                        break;
                    }
                }
            return item;
        }

        /// <summary>
        /// 判断是否含有指定Id项
        /// </summary>
        /// <param name="id">判断是否含有指定Id项</param>
        /// <returns></returns>
        public EditorItem IndexOf(int id)
        {
            // Returns the first item with a matching Id, not its position, or null when no item
            // matches.
            for (int i = 0; i < this.Count; i++)
                if (this[i].Id == id)
                {
                    return this[i];
                }
            return null;
        }
        /// <summary>
        /// 判断是否含有指定类型项
        /// </summary>
        /// <param name="type">判断是否含有指定类型项</param>
        /// <returns></returns>
        public EditorItem IndexOfType(int type)
        {
            // Returns the first item whose Type matches, or null when none does.
            for (int i = 0; i < this.Count; i++)
                if (this[i].Type == type)
                {
                    return this[i];
                }
            return null;
        }

        /// <summary>
        /// 与剪贴板相交的项
        /// </summary>
        /// <param name="e">剪贴板</param>
        /// <param name="rect">剪贴板</param>
        public void Intersects(EditorItems e, System.Drawing.Rectangle rect)
        {
            // Appends to e every item whose Rect overlaps rect and marks it selected. e is not
            // cleared first and receives the same item objects, not copies, so repeated calls can
            // list an item twice.
            EditorItem item = null;
            for (int i = 0; i < this.Count; i++)
            {
                item = this[i];
                if (item.Rect.IntersectsWith(rect))
                {
                    item.Option = SelectOption.soSelected;
                    e.Add(item);
                }
            }
        }

        /// <summary>
        /// Stored as the enum and exposed as an int, so the property grid can use the Eddy combo
        /// converter.
        /// </summary>
        private LabelEddy eddy=LabelEddy.Eddy0;
        /// <summary>
        /// 无轨迹标签
        /// </summary>
        [Category("LABEL"),
        SRDescription("EditorItemsEddyDesc"),
        TypeConverter(typeof(PropertyGridComboxItemEddy)),
        SRDisplayName("EditorItemsEddy")]
        public int Eddy
        {
            get { return (int)eddy; }
            // Any int is cast without a range check, and every change raises OnRefresh.
            set {eddy = (LabelEddy)value;RaiseRefresh(); }
        }
        private int elementType=0;
        /// <summary>
        /// 编辑元素类型
        /// </summary>
        [Browsable(false)]
        public int Elementtype
        {
            get { return elementType; }
            set { elementType = value;RaiseRefresh(); }
        }
        /// <summary>
        /// Stored as a bool but exposed as 0 or 1.
        /// </summary>
        private bool isGridLine=false;
        [Browsable(false)]
        public int IsGridLine
        {
            get { return isGridLine ? 1 : 0; }
            // Only 1 turns the flag on: setting 2 stores false, and the getter then returns 0.
            set { isGridLine = (value == 1);RaiseRefresh(); }
        }
        private bool isShowLine = false;
        [Browsable(false)]
        public int IsShowLine
        {
            get { return isShowLine ? 1 : 0; }
            set {isShowLine = (value == 1);RaiseRefresh(); }
        }
        [RefreshProperties(RefreshProperties.All)]
        private int labelIndex=0;
        /// <summary>
        /// 标签索引
        /// </summary>
        [Browsable(false)]
        public int LabelIndex
        {
            get { return labelIndex; }
            // This setter and the LVersion setter do not call RaiseRefresh, unlike the other
            // settings.
            set { labelIndex = value; }
        }
        private LabelVersion version = LabelVersion.lvV1000;
        /// <summary>
        /// 软件版本号
        /// </summary>
        [Browsable(false)]
        public int LVersion
        {
            get { return (int)version; }
            set { version = (LabelVersion)value; }
        }
        /// <summary>
        /// Invoked by RaiseRefresh with this list as sender and null event args.
        /// </summary>
        public EventHandler OnRefresh = null;
        private DesignOption option=DesignOption.doDesign;
        /// <summary>
        /// 设计级别
        /// </summary>
        [TypeConverter(typeof(PropertyGridComboxItemOption)),
        SRDisplayName("EditorItemsOption"),
        SRDescription("EditorItemsOptionDesc"),
        Category("LABEL")]
        public int Option
        {
            get { return (int)option; }
            set {
                // Pushes the design level to every item currently in the list; items added later
                // are not updated by this setter.
                option = (DesignOption)value;
                for (int i = 0; i < this.Count;i++ )
                this[i].Design = (DesignOption)value;
                RaiseRefresh();
            }
        }
        private int pty=0;
        [Browsable(false)]
        public int Pty
        {
            get{ return pty; }
            set { pty = value;RaiseRefresh(); }
        }
        /// <summary>
        /// 变量状态改变
        /// </summary>
        void RaiseRefresh()
        {
            // Passes null as the event args, so handlers must not read them.
            if (OnRefresh != null) OnRefresh(this, null); 
        }

        private class EditorItemsConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// When the list is expanded in a property grid, only Eddy and LVersion are shown,
            /// taken from the list's own property descriptors.
            /// </summary>
            public override System.ComponentModel.PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value, true);
                List<PropertyDescriptor> pd = new List<PropertyDescriptor>();
                EditorItems nodes = value as EditorItems;
                pd.Add(props["Eddy"]);
                pd.Add(props["LVersion"]);
                PropertyDescriptorCollection propsItems = new PropertyDescriptorCollection(pd.ToArray());
                return propsItems;
            }
        }
        //值的类型转换
        public class PropertyGridComboxItemEddy : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                // Fills the base class's _hash with the Eddy values, keyed by their int value and
                // paired with display text.
                _hash.Add((int)LabelEddy.Eddy0, "Eddy0");
                _hash.Add((int)LabelEddy.Eddy1, "Eddy1");
                _hash.Add((int)LabelEddy.Eddy2, "Eddy2"); 
                _hash.Add((int)LabelEddy.Eddy3, "Eddy3");
                 
            }

        }
        public class PropertyGridComboxItemLVersion : ComboboxItemTypeConvert
        {
            public override void GetConvertHash()
            {
                // Offers a single version value.
                _hash.Add((int)LabelVersion.lvV1000, "lvV1000"); 
            }

        }
        public class PropertyGridComboxItemOption : ComboboxItemTypeConvert
        { 
            public override void GetConvertHash()
            {
                // Offers the two design levels that the Option property can take.
                _hash.Add((int)DesignOption.doPC, "doPC");
                _hash.Add((int)DesignOption.doDesign, "doDesign");  
            }

        }
    }

    /// <summary>
    /// 撤销管理 编辑器撤销数据栈
    /// </summary>
    public class UndoManager : List<EditorItems>
    {
       /// <summary>
       /// Cursor to the current snapshot. It starts at 0 even while the list is empty.
       /// </summary>
       private int index=0;
       public UndoEvent Onundo = null;

       /// <summary>
       /// Appends a null entry without moving the cursor or notifying, so Prior or Next can later
       /// return null from that slot.
       /// </summary>
       public void Ttp()
       {
           EditorItems p = null;
           Add(p);
       }

        /// <summary>
        /// 后退
        /// </summary>
        /// <param name="items"></param>
        public void Back(EditorItems items)
        {
            // Stores a copy, so later edits to items do not change the snapshot. Snapshots after
            // the cursor are discarded first: with 5 entries and index 2, RemoveRange(3, 2) leaves
            // 3, the add makes 4, and index becomes 3.
            EditorItems p = new EditorItems();
            p.Assign(items);
            if (index + 1 < this.Count) RemoveRange(index + 1, this.Count - index - 1);
            Add(p);
            index = this.Count - 1;
            NotifyUndo();
        }
        /// <summary>
        /// 下一个
        /// </summary>
        /// <returns></returns>
        public EditorItems Next()
        {
            // Clamped to the last entry, so Next at the end returns the last snapshot again. On an
            // empty list the index becomes -1, null is returned, and NotifyUndo raises nothing.
            index++;
            if (index>=this.Count) index = this.Count - 1;
            if (index>=this.Count||index==-1)
            {
                NotifyUndo();
                return null;
            }
            NotifyUndo();
                return this[index];
        }
        void NotifyUndo(){
            // Index 0 gives uoRedo, the last index gives uoUndo, anything strictly between gives
            // uoUndoRedo, and any other index gives uoNULL. With a single entry, index 0 matches
            // the first test and gives uoRedo. Nothing is raised while the list is empty.
            UndoOption option = UndoOption.uoNULL;
            if (this.Count > 0)
            {
                if (index == 0)
                {
                    option = UndoOption.uoRedo;
                }
                else if (index == this.Count - 1)
                {
                    option = UndoOption.uoUndo;
                }
                else
                    if (index > 0)
                        option = UndoOption.uoUndoRedo;
                if (Onundo != null)
                    Onundo(this, option);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="items"></param>
       public void Itp(EditorItems items)
       {
           // Appends a copy like Back but keeps the cursor and later snapshots, so the cursor may
           // not point at the new entry.
           EditorItems p = new EditorItems();
           p.Assign(items);
           Add(p);
           NotifyUndo();
       }

        /// <summary>
        /// 上一个
        /// </summary>
        /// <returns></returns>
        public EditorItems Prior()
        {
            // Clamped at 0, so Prior at the start returns the first snapshot again. On an empty
            // list it returns null, because index 0 is not below Count 0.
            index--;
            EditorItems result = null;
            if (index < 0) index = 0;
            if (index >= this.Count)
            {
                NotifyUndo();
                result = null;
            }
            else
            { 
                NotifyUndo();
                result = this[index];
            }
            return result;

        }

        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="sourceitems"></param>
        /// <param name="descource"></param>
        public void Resume(EditorItems sourceitems,EditorItems descource)
        {
            // Gives descource fresh copies of sourceitems, so editing the restored list does not
            // change the stored snapshot.
            descource.Clear();
            descource.Assign(sourceitems);
        }

    }
    public class LEContextMenuStrip
    {
        /// <summary>
        /// Created empty in the constructor and filled only by Execute.
        /// </summary>
        System.Windows.Forms.ContextMenuStrip contextMenuStrip ;
        public System.Windows.Forms.ContextMenuStrip FruitContextMenuStrip
        {
            get { return contextMenuStrip; }
        }
        public EventHandler OnClick = null;
        public EventHandler OnCopyElement = null;
        public EventHandler OnDelete = null;
        public EventHandler OnEditElement = null;
        public EventHandler OnNewElement = null;
        public EventHandler OnPasteElement = null;
        /// <summary>
        /// 构造弹出菜单对象
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem CreateMenuItem(int p,string name, System.Windows.Forms.ToolStripItemCollection child,EventHandler eventItemClick)
        {
            // "-" adds a separator and returns null, a null or empty name adds nothing, and any
            // other name adds a menu item. The item's Tag is p as text, and the handler is
            // attached as it stands at this call.
            if (name == "-")
            {
                System.Windows.Forms.ToolStripItem separator = new System.Windows.Forms.ToolStripSeparator();
                separator.Tag = p.ToString();
                child.Add(separator);
                return null;
            }
            if (!string.IsNullOrEmpty(name))
            {
                System.Windows.Forms.ToolStripMenuItem tsmi = new System.Windows.Forms.ToolStripMenuItem(name);
                tsmi.Tag = p.ToString();
                if (eventItemClick != null) tsmi.Click += eventItemClick;
                child.Add(tsmi);
                return tsmi;
            }
            return null;
        }
        /// <summary>
        /// Each call appends another full set of entries. The handler fields are read now, so they
        /// must be assigned before Execute, and later changes do not reach the existing entries.
        /// </summary>
        public void Execute()
        {
            CreateMenuItem(0, "新加元素...", contextMenuStrip.Items, OnNewElement);
            CreateMenuItem(0, "编辑元素...", contextMenuStrip.Items, OnEditElement);
            CreateMenuItem(0, "-", contextMenuStrip.Items, null);
            CreateMenuItem(0, "复制元素(&C)", contextMenuStrip.Items, OnCopyElement);
            CreateMenuItem(0, "粘帖元素(&P)", contextMenuStrip.Items, OnPasteElement);
            CreateMenuItem(0, "-", contextMenuStrip.Items, null);
            CreateMenuItem(0, "刪除(&D)", contextMenuStrip.Items, OnDelete);
            AfterCreateItems();
        }

        void AfterCreateItems()
        {
        }

    

        void ItemClick(object sender, EventArgs e)
        {
            // Forwards the sender and args to OnClick only when a handler is set.
            if (OnClick != null) OnClick(sender, e);
        }

        public LEContextMenuStrip()
        {
            // Handler fields start as null, so menu entries created before they are set run no
            // handler.
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            OnClick = null;
            OnCopyElement = null;
            OnDelete = null;
            OnEditElement = null;
            OnNewElement = null;
            OnPasteElement = null;
        }
    }
}
