/*
 * Holds the editor's drawing items as a list and adds label-wide settings that a property grid
 * shows as drop-down choices. Lookups scan the list in order and return the first match or null,
 * and the point and rectangle lookups also mark matched items as selected. Most setters store the
 * int as an enum or bool and then raise OnRefresh so listeners can redraw. Setting Option also
 * pushes the design option down to every item. The nested converters fill each property's
 * value-to-caption table and limit which properties the grid shows when the collection is
 * expanded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using velveRex.Class;

namespace ClassLibrary
{
    /// <summary>
    /// 图元集合类
    /// </summary>
    [TypeConverter(typeof(EditorItemsConverter))]
    public class EditorItems : List<EditorItem>
    {
        /// <summary>
        /// 批处理 输出图像集合
        /// </summary>
        public void PackageMap()
        {
            // Calls PackageMap on every item in list order; an empty list does nothing.
            for (int i = 0; i < this.Count; i++)
            {
                this[i].PackageMap();
            }
        }

        //刷新事件
        public event EventHandler OnRefresh;

        #region 刷新属性
        //刷新属性事件
        private void active()
        {
            // Raises OnRefresh only when a handler is attached, passing null as the event args;
            // setters call it after storing the new value, so handlers read the updated state.
            if (this.OnRefresh != null)
                OnRefresh(this, null);
        }
        #endregion

        #region EditorItems构造函数
        /// <summary>
        /// 图元集合类构造函数
        /// </summary>
        public EditorItems()
        {
            // Starts every label-wide setting at a fixed default; no item is added, so a new
            // collection is empty.
            this.labelIndex = 0;
            this.pty = 0;
            this.elementtype = 0;
            this.lVersion = LabelVersion.lvV1000;
            this.eddy = LabelEddy.Eddy0;
            this.range = LabelRange.Range2;
            this.option = DesignOption.doDesign;
            this.isGridLine = false;
            this.isShowLine = false;
        }
        #endregion

        #region 成员函数
        //赋值
        public void Assign(EditorItems items)
        {
            // Replaces the contents rather than merging: the list is cleared first, then for each
            // source item a blank item at the origin with zero size is added and the source values
            // are copied into it with EditorItem.Assign. The label-wide settings of the source are
            // not copied.
            this.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                EditorItem item = this.AddItem(0, 0, 0, 0, 0);
                item.Assign(items[i]);
            }
        }

        //图元加入集合
        public void Additem(EditorItem item)
        {
            // Adds only if this same instance is not already in the list, so a repeated call
            // leaves one entry; AddItem below has no such check.
            if (this.IndexOf(item) == -1)
                this.Add(item);
        }

        //根据一组位置数据增加一个图元对象至图元集合
        public EditorItem AddItem(int id, int x, int y, int width, int height)
        {
            // Creates, positions and sizes a new item, appends it at the end and returns it so the
            // caller can set more fields. The id is not checked for uniqueness, so IndexOf(int)
            // finds the earliest item with a given id.
            EditorItem Item = new EditorItem();
            Item.Id = id;
            Item.X = x;
            Item.Y = y;
            Item.SetRect(width, height);
            Add(Item);
            return Item;
        }

        //根据图元类型返回图元对象
        public EditorItem IndexOfType(int type)
        {
            // Linear scan in list order that returns the first item whose Type matches, or null
            // when none does or the list is empty.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Type == type)
                    return this[i];
            }

            return null;
        }

        //根据ID查找图元对象
        public EditorItem IndexOf(int id)
        {
            // Same first-match scan, by Id; null means no item has that id.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Id == id)
                    return this[i];
            }

            return null;
        }

        //根据坐标点查找图元对象
        public EditorItem IndexOf(Point p)
        {
            // Hit test in list order: the first item whose PtInRect accepts the point is marked
            // selected and returned, so where items overlap the earlier one wins. Items after it
            // are neither tested nor changed, and null means the point hit nothing.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].PtInRect(p))
                {
                    this[i].Option = SelectOption.soSelected;
                    return this[i];
                }
            }

            return null;
        }

        //根据矩形区域选取图元对象加入集合
        public void Intersects(EditorItems e, Rectangle rect)
        {
            // Every item whose Rect intersects the given rectangle is marked selected and appended
            // to e, in list order. This collection itself is not changed, and items that do not
            // intersect keep their current selection state.
            for (int i = 0; i < this.Count; i++)
            {
                EditorItem edit = this[i];
                if (edit.Rect.IntersectsWith(rect))
                {
                    edit.Option = SelectOption.soSelected;
                    e.Add(edit);
                }
            }
        }
        #endregion

        #region 图元集合类定值数据

        [RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        private int labelIndex;
        private int pty;
        private int elementtype;
        /// <summary>
        /// The enum and bool fields are exposed below as int properties so the grid can bind them
        /// to the combo converters; the bools read back as 0 or 1.
        /// </summary>
        private LabelVersion lVersion;
        private LabelEddy eddy;
        private LabelRange range;
        private DesignOption option;
        private bool isGridLine;
        private bool isShowLine;


        /// <summary>
        /// 材质1000 or 500
        /// </summary>
        [SRDisplayName("EditorItemsLVersion")]
        [SRDescription("EditorItemsLVersionDesc")]
        [TypeConverter(typeof(PropertyGridComboxItemLVersion))]
        public int LVersion
        {
            // Casts the int straight to the enum, so any number is stored, including ones with no
            // named LabelVersion. Unlike the other grid settings, this setter does not raise
            // OnRefresh.
            get { return (int)this.lVersion; }
            set { this.lVersion = (LabelVersion)value; }
        }

        /// <summary>
        /// 图元类型
        /// </summary>
        [Browsable(false)]
        public int Elementtype
        {
            get { return this.elementtype; }
            set
            {
                // Hidden from the grid but still raises OnRefresh, so code that changes it
                // triggers the same refresh as a grid edit.
                this.elementtype = value;
                this.active();
            }
        }

        /// <summary>
        /// 激光器类型
        /// </summary>
        [Browsable(false)]
        public int Pty
        {
            get { return this.pty; }
            set
            {
                this.pty = value;
                this.active();
            }
        }

        /// <summary>
        /// 震镜方向
        /// </summary>
        [TypeConverter(typeof(PropertyGridComboxItemEddy))]
        [SRDescription("EditorItemsEddyDesc")]
        [SRDisplayName("EditorItemsEddy")]
        public int Eddy
        {
            get { return (int)this.eddy; }
            set
            {
                // The converter lists four values, 0 to 3, but the cast itself does not limit the
                // range.
                this.eddy = (LabelEddy)value;
                this.active();
            }
        }

        /// <summary>
        ///扫描范围
        /// </summary>
        [SRDisplayName("EditorItemsRange")]
        [TypeConverter(typeof(PropertyGridComboxItemRange))]
        [SRDescription("EditorItemsRangeDesc")]
        public int Range
        {
            get { return (int)this.range; }
            set
            {
                // The converter offers seven values, 0 to 6; the constructor's default is
                // LabelRange.Range2.
                this.range = (LabelRange)value;
                this.active();
            }
        }

        /// <summary>
        /// 激光参数类型（工程设计、默认）
        /// </summary>
        [SRDescription("EditorItemsOptionDesc")]
        [SRDisplayName("EditorItemsOption")]
        [TypeConverter(typeof(PropertyGridComboxItemOption))]
        public int Option
        {
            get { return (int)this.option; }
            set
            {
                // Stores the new option, then overwrites Design on every item currently in the
                // list before refreshing, so all present items share the collection's option.
                // Items added afterwards keep whatever Design they were given.
                this.option = (DesignOption)value;
                for (int i = 0; i < this.Count; i++)
                {
                    this[i].Design = (DesignOption)value;
                }
                this.active();
            }
        }

        /// <summary>
        /// 是否有功能栅格
        /// </summary>
        [SRDisplayName("EditorItemsIsGridLine")]
        [TypeConverter(typeof(PropertyGridBoolItem))]
        [SRDescription("EditorItemsIsGridLineDesc")]
        public int IsGridLine
        {
            get { return this.isGridLine ? 1 : 0; }
            set
            {
                // Only 1 means true; any other number, for example 2 or -1, is stored as false and
                // reads back as 0.
                this.isGridLine = value == 1 ? true : false;
                this.active();
            }
        }

        /// <summary>
        /// 是否有超出举证范围的线
        /// </summary>
        [TypeConverter(typeof(PropertyGridBoolItem))]
        [SRDescription("EditorItemsIsShowLineDesc")]
        [SRDisplayName("EditorItemsIsShowLine")]
        public int IsShowLine
        {
            get { return this.isShowLine ? 1 : 0; }
            set
            {
                // Same mapping as IsGridLine: 1 gives true, anything else gives false.
                this.isShowLine = value == 1 ? true : false;
                this.active();
            }
        }

        /// <summary>
        /// 判断标签类型
        /// </summary>
        [SRDisplayName("EditorItemsLabelIndex")]
        [SRDescription("EditorItemsLabelIndexDesc")]
        public int LabelIndex
        {
            get { return this.labelIndex; }
            // Plain store with no OnRefresh call, so setting it does not notify listeners.
            set { this.labelIndex = value; }
        }
        #endregion 

        #region 内部类
        /// <summary>
        /// Limits the expandable view of the collection in a property grid: it takes the full
        /// descriptor set of the value and keeps only five descriptors, picked by name in a fixed
        /// order.
        /// </summary>
        class EditorItemsConverter : ExpandableObjectConverter
        {
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                PropertyDescriptorCollection c = TypeDescriptor.GetProperties(value, true);
                List<PropertyDescriptor> list = new List<PropertyDescriptor>();
                // Each lookup indexes the descriptor collection by name; the indexer returns null
                // when no property has that name.
                list.Add(c[lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1346)]);
                list.Add(c[lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1366)]);
                list.Add(c[lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1378)]);
                list.Add(c[lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1394)]);
                list.Add(c[lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1418)]);
                return new PropertyDescriptorCollection(list.ToArray());
            }
        }

        /// <summary>
        /// 类型下拉菜单
        /// </summary>
        public class PropertyGridBoolItem : ComboboxItemTypeConvert
        {
            /// <summary>
            /// 取得下拉菜单的数据
            /// </summary>
            public override void GetConvertHash()
            {
                // Keys 0 and 1 must match the values IsGridLine and IsShowLine read and write,
                // since those setters map only 1 to true.
                _hash.Add(0, PublicDefine.translatelanguage1.GetMsg(lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1442),lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1216)));
                _hash.Add(1, PublicDefine.translatelanguage1.GetMsg(lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1454),lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1224)));
            }
        }

        /// <summary>
        /// 类型下拉菜单
        /// </summary>
        public class PropertyGridComboxItemLVersion : ComboboxItemTypeConvert
        {
            /// <summary>
            /// 取得下拉菜单的数据
            /// </summary>
            public override void GetConvertHash()
            {
                // Two choices keyed 0 and 1, the ints that LVersion returns for the stored enum.
                _hash.Add(0, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1468));
                _hash.Add(1, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1490));
            }
        }

        /// <summary>
        /// 类型下拉菜单
        /// </summary>
        public class PropertyGridComboxItemEddy : ComboboxItemTypeConvert
        {
            /// <summary>
            /// 取得下拉菜单的数据
            /// </summary>
            public override void GetConvertHash()
            {
                // Four choices keyed 0 to 3, the ints that Eddy casts to LabelEddy.
                _hash.Add(0, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1514));
                _hash.Add(1, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1528));
                _hash.Add(2, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1544));
                _hash.Add(3, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1562));
            }
        }

        /// <summary>
        /// 类型下拉菜单
        /// </summary>
        public class PropertyGridComboxItemRange : ComboboxItemTypeConvert
        {
            /// <summary>
            /// 取得下拉菜单的数据
            /// </summary>
            public override void GetConvertHash()
            {
                // Seven choices keyed 0 to 6, the ints that Range casts to LabelRange.
                _hash.Add(0, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1580));
                _hash.Add(1, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1590));
                _hash.Add(2, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1602));
                _hash.Add(3, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1614));
                _hash.Add(4, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1626));
                _hash.Add(5, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1638));
                _hash.Add(6, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1650));
            }
        }

        /// <summary>
        /// 类型下拉菜单
        /// </summary>
        public class PropertyGridComboxItemOption : ComboboxItemTypeConvert
        {
            /// <summary>
            /// 取得下拉菜单的数据
            /// </summary>
            public override void GetConvertHash()
            {
                // Two choices keyed 0 and 1; picking one in the grid goes through the Option
                // setter and so reaches every item.
                _hash.Add(0, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1662));
                _hash.Add(1, lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(1678));
            }
        }
        #endregion
    }


}
