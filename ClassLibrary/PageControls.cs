/*
 * A TabControl that draws its own tabs, with a hover highlight and a close box on each, and keeps
 * a list of Pageitems parallel to TabPages. Every add or close must change both, so that index i
 * names the same page in each. Mouse-move tracks the tab and close box under the cursor and
 * repaints when that changes. A left click on a close box raises TabStripItemClosed and then
 * removes the tab. Key events go to the selected page's label. Load methods create a page through
 * Add and fill its label. LoadToFileGz first decompresses through FileZip, and the save methods
 * can gzip their output. A type converter at the end orders properties in a grid by
 * PropertyOrderAttribute.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using th1P3iXs5KEKEpTIMW;

namespace ClassLibrary
{
    public class PageControls : TabControl
    {
        /// <summary>
        /// Parallel to TabPages: entry i belongs to tab i, and IndexOf and the close paths rely on
        /// that alignment.
        /// </summary>
        List<Pageitems> pageList;
        FileZip fileZip;
        /// <summary>
        /// Loaded once from Icon\disk_close.ico under the startup folder; the constructor throws if
        /// that file cannot be read.
        /// </summary>
        Bitmap closeImage;

        /// <summary>
        /// Compared with lastCloseHover so a repaint happens only when the close-box hover state
        /// flips.
        /// </summary>
        private bool closeHover = false;
        private bool lastCloseHover = false;

        private Rectangle tabRect;
        private Point mousePoint = new Point(0, 0);
        /// <summary>
        /// -1 means no tab is under the cursor.
        /// </summary>
        private int hoverIndex = -1;
        private int lastHoverIndex = -1;
        /// <summary>
        /// Width of the last tab rectangle that UpdateHoverIndex checked; it is used to shift the
        /// cursor X into the hovered tab's own coordinates.
        /// </summary>
        private int tabWidth = 0;

        public event EventHandler TabStripItemClosed;

        public List<Pageitems> Pages { get { return pageList; } }

        public PageControls()
        {
            this.pageList = new List<Pageitems>();

            this.fileZip = new FileZip();
            this.closeImage = new Bitmap(Image.FromFile(
                Application.StartupPath + "\\Icon"
                + "\\disk_close.ico"));

            DrawItem +=new DrawItemEventHandler(HandleDrawTabItem);
            // OwnerDrawFixed makes the control raise DrawItem for each tab, which
            // HandleDrawTabItem answers.
            DrawMode = TabDrawMode.OwnerDrawFixed;

            this.MouseDown += new MouseEventHandler(HandleMouseDownTab);
            this.MouseMove += new MouseEventHandler(HandleMouseMoveTab);
            this.MouseLeave += new System.EventHandler(HandleMouseLeaveTab);
            this.UpdateStyles();
        }

        #region andle

        /// <summary>
        /// Raises the event before removing anything, so handlers still see the closing tab as
        /// SelectedTab. The list entry goes first, at the same index. Expects a tab to be selected.
        /// </summary>
        public void CloseTab()
        {
            OnTabStripItemClosed(EventArgs.Empty);
            pageList.RemoveAt(SelectedIndex);
            TabPages.Remove(SelectedTab);
        }

        protected internal virtual void OnTabStripItemClosed(EventArgs e)
        {
            if (TabStripItemClosed != null)
                TabStripItemClosed(this, e);
        }

        private void HandleMouseLeaveTab(Object s, EventArgs e)
        {
            hoverIndex = -1;
            this.Invalidate();
        }

        /// <summary>
        /// Tests against the Rect stored on each page when Add ran, not the live GetTabRect. Bounds
        /// are strict, so edge pixels don't count, and the first match wins.
        /// </summary>
        private void UpdateHoverIndex(int X, int Y)
        {
            for (int i = 0; i < pageList.Count; i++)
            {
                this.tabWidth = pageList[i].Rect.Width;
                if (X > pageList[i].Rect.Left && X < pageList[i].Rect.Right
                    && Y > pageList[i].Rect.Top && Y < pageList[i].Rect.Bottom)
                {
                    hoverIndex = i;
                    return;
                }
            }
            hoverIndex = -1;
        }

        private void HandleMouseMoveTab(Object s, MouseEventArgs e)
        {
            if (SelectedIndex == -1) return;

            int X = e.X;
            int Y = e.Y;
            mousePoint.X = e.X;
            mousePoint.Y = e.Y;
            lastHoverIndex = hoverIndex;
            UpdateHoverIndex(X, Y);
            // Example: tabs 60 wide with the cursor at X 100 over tab 1 give X = 100 − 60 = 40,
            // which lies inside the close-box band below.
            X -= tabWidth * hoverIndex;

            lastCloseHover = closeHover;
            // Fixed band in tab-local pixels: X 33–46 and Y 4–17. It only affects the highlight;
            // clicks are tested separately.
            closeHover = (X > 32 && X < 47) && (Y > 3 && Y < 18);

            // Invalidating only on a change avoids a repaint on every mouse move.
            if (lastHoverIndex != hoverIndex || lastCloseHover != closeHover)
            {
                this.Invalidate();
            }
        }

        private void HandleMouseDownTab(Object s, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int X = e.X;
                int Y = e.Y;
                mousePoint.X = e.X;
                mousePoint.Y = e.Y;
                // Each tab's close box is placed as HandleDrawTabItem draws it, in control
                // coordinates.
                for (int i = 0; i < TabCount; i++)
                {
                    Rectangle r = GetTabRect(i);
                    Rectangle cr = new Rectangle(r.X + r.Width - 18, 3, 15, 15);
                    if (X > cr.X && X < cr.Right
                        && Y > cr.Y && Y < cr.Bottom)
                    {
                        // Selecting the tab first makes the event and both removals act on the
                        // clicked tab, not on the one selected before.
                        SelectedIndex = i;
                        OnTabStripItemClosed(EventArgs.Empty);
                        pageList.RemoveAt(SelectedIndex);
                        TabPages.Remove(SelectedTab);
                        // Only one tab closes per click, and the tab collection has just changed.
                        break;
                    }
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // IndexOf gives null when nothing is selected or the index is past pageList, so the
            // key is then not forwarded.
            Pageitems pageitem = IndexOf(SelectedIndex);
            if (pageitem != null)
            {
                pageitem.Label.LabelKeyDown(e);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            Pageitems pageitem = IndexOf(SelectedIndex);
            if (pageitem != null)
            {
                pageitem.Label.LabelKeyUp(e);
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
        }

        /// <summary>
        /// Draws the hover frame and wash, then the caption at +2,+2. It then turns tabRect into
        /// the close-box square, fills it white and draws the icon. A 2px yellow outline marks a
        /// hovered close box. Any exception is swallowed so painting errors don't escape.
        /// </summary>
        private void HandleDrawTabItem(Object s, DrawItemEventArgs e)
        {
            try
            {
                this.tabRect = GetTabRect(e.Index);
                if (hoverIndex == e.Index)
                {
                    Pen p = new Pen(Color.YellowGreen, 1f);
                    e.Graphics.DrawRectangle(p, tabRect);
                    p.Dispose();
                    Color bg = Color.FromArgb(128, Color.WhiteSmoke);
                    using (var b = new SolidBrush(bg))
                    {
                        e.Graphics.FillRectangle(b, tabRect);
                    }
                }
                e.Graphics.DrawString(TabPages[e.Index].Text, this.Font,
                    SystemBrushes.ControlText, tabRect.X + 2, tabRect.Y + 2);

                Pen pen = new Pen(Color.FromArgb(15, Color.Gray));
                // Example: a tab at (100, 2), 80 wide, moves to (162, 4) and becomes 15×15.
                tabRect.Offset(tabRect.Width - 18, 2);
                tabRect.Width = 15; tabRect.Height = 15;

                e.Graphics.DrawRectangle(pen, tabRect);
                pen.Dispose();

                Color bgc = e.State == System.Windows.Forms.DrawItemState.Selected ?
                   Color.White : Color.White;
                using (var b = new SolidBrush(bgc))
                {
                    e.Graphics.FillRectangle(b, tabRect);
                }
                using (Pen p = new Pen(Color.Black, 1))
                {
                    Bitmap limg = new Bitmap(closeImage);
                    // Keeps the box X but fixes Y at 3, the same square HandleMouseDownTab tests.
                    this.closeRect = new Rectangle(tabRect.X, 3, 15, 15);
                    e.Graphics.DrawImage(limg, closeRect);

                    pen = new Pen(Color.FromName("Control"), 1);
                    if (closeHover && hoverIndex == e.Index)
                    {
                        pen = new Pen(Color.Yellow, 2);
                    }
                    e.Graphics.DrawRectangle(pen, closeRect);
                    e.Graphics.Dispose();
                }
            }
            catch (Exception) { }
        }

        private Rectangle closeRect;

        /// <summary>
        /// Creates a page captioned labelindex + 1. Width and Height are fixed at 1200×800, and the
        /// arguments go to Width2/Height2. The page is added to both the list and Controls, which
        /// keeps them aligned, and the new tab is selected.
        /// </summary>
        public Pageitems Add(LabelVersion ver, int labelindex, int width, int height)
        {
            Pageitems pages = new Pageitems(ver, labelindex, 
                (labelindex + 1).ToString());
            pages.Width = 1200;
            pages.Height = 800;
            pages.Width2 = width;
            pages.Height2 = height;
            pageList.Add(pages);

            this.Controls.Add(pages.Pagetab);
            // Count − 1 is the tab just added if Controls holds only tab pages. The rectangle
            // captured here is what hover detection uses later.
            pages.Rect = GetTabRect(this.Controls.Count - 1);

            SelectTab(pages.Pagetab);
            return pages;
        }

        public Pageitems IndexOf(int index)
        {
            // Returns null for -1 or any index outside the list.
            return (index < 0 || index >= pageList.Count) ? null : pageList[index];
        }

        /// <summary>
        /// Starts with label index 0. The caption is then reset from the index read from the file,
        /// so a label index of 4 shows "5". The ints that LoadToFile fills by ref are copied into
        /// CheckItem.
        /// </summary>
        public Pageitems LoadToFileTxt(string filename)
        {
            Pageitems pageitem = Add(LabelVersion.lvV1000, 0, 0, 0);
            pageitem.FileName = filename;
            pageitem.Label.Clear();

            List<int> checkitem = new List<int>();
            pageitem.Label.LoadToFile(filename, LoadDataOption.loNULL, ref checkitem);
            pageitem.Label.InitLabel();
            pageitem.Pagetab.Text = (pageitem.Label.LabelItems.LabelIndex + 1).ToString();
            if (checkitem.ToArray().Length > 0)
            {
                for (int i = 0; i < checkitem.Count; i++)
                {
                    pageitem.CheckItem.Add(checkitem.ToArray()[i]);
                }
            }
            return pageitem;
        }

        /// <summary>
        /// Same steps as LoadToFileTxt, but the label reads through TLoadToFile.
        /// </summary>
        public Pageitems TLoadToFileTxt(string filename)
        {
            Pageitems pageitem = Add(LabelVersion.lvV1000, 0, 0, 0);
            pageitem.FileName = filename;
            pageitem.Label.Clear();

            List<int> checkitem = new List<int>();
            pageitem.Label.TLoadToFile(filename, LoadDataOption.loNULL, ref checkitem);

            pageitem.Label.InitLabel();
            pageitem.Pagetab.Text = (pageitem.Label.LabelItems.LabelIndex + 1).ToString();
            if (checkitem.ToArray().Length > 0)
            {
                for (int i = 0; i < checkitem.Count; i++)
                {
                    pageitem.CheckItem.Add(checkitem.ToArray()[i]);
                }
            }
            return pageitem;
        }

        /// <summary>
        /// Loads from FileZip's fixed decompressed file, so the page's FileName is that path, not
        /// the .gz path.
        /// </summary>
        public Pageitems LoadToFileGz(string filename)
        {
            bool bEnd = fileZip.UnZip(filename);
            if (bEnd)
                return LoadToFileTxt(fileZip.FileName);
            else
                return null;
        }

        /// <summary>
        /// A page and tab are created only when gCnb6tGM4QjWuAtImr.fE9H49PRV8 accepts the file;
        /// otherwise it returns null and adds nothing.
        /// </summary>
        public Pageitems LoadToFileSCR(string filename)
        {
            if (gCnb6tGM4QjWuAtImr.fE9H49PRV8(filename))
            {
                Pageitems pageitem = Add(LabelVersion.lvV1000, 0, 0, 0);
                pageitem.Label.Clear();
                pageitem.Label.Width = gCnb6tGM4QjWuAtImr.VDvHNtjXOR();
                pageitem.Label.Height = gCnb6tGM4QjWuAtImr.PeiHDMnN3U();
                pageitem.Label.BackGroundFile = gCnb6tGM4QjWuAtImr.GF3Hhe0vLZ();
                for (int i = 0; i < gCnb6tGM4QjWuAtImr.y09Hu1fhAV(); i++)
                {
                    // Items are added only for indices this check passes, numbered i + 1.
                    if (gCnb6tGM4QjWuAtImr.yJ7HflK2eF(i))
                    {
                        pageitem.Label.AddScr(i + 1, 
                            gCnb6tGM4QjWuAtImr.T9HHbnh9vV(), gCnb6tGM4QjWuAtImr.HvMHeiAQFU(),
                           gCnb6tGM4QjWuAtImr.jk3HVwMvKY(), gCnb6tGM4QjWuAtImr.UpOH3FMbqe(),
                           gCnb6tGM4QjWuAtImr.pFsHtSUGoh());
                    }
                }

                pageitem.Label.InitLabel();
                pageitem.Pagetab.Text = (pageitem.Label.LabelItems.LabelIndex + 1).ToString();
                return pageitem;
            }
            return null;
        }

        public void SaveToFileTxt(Pageitems pageitem, string filename)
        {
            pageitem.Label.SaveToFile(filename);
        }

        /// <summary>
        /// Writes the plain file and then adds filename + ".gz" beside it; the plain file stays.
        /// The Zip result is not checked.
        /// </summary>
        public void SaveToFileGz(Pageitems pageitem, string filename)
        {
            pageitem.Label.SaveToFile(filename);
            fileZip.Zip(filename);
        }
        #endregion
    }

    /// <summary>
    /// Orders grid properties by PropertyOrderAttribute.Order, ascending, with ties broken by name.
    /// A property without the attribute counts as order 0.
    /// </summary>
    public class PropertySorter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            System.Collections.ArrayList orderedProperties = new System.Collections.ArrayList();

            foreach (PropertyDescriptor pd in pdc)
            {
                Attribute attribute = pd.Attributes[typeof(PropertyOrderAttribute)];

                if (attribute != null)
                {
                    PropertyOrderAttribute poa = (PropertyOrderAttribute)attribute;
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, poa.Order));
                }
                else
                {
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, 0));
                }
            }
            orderedProperties.Sort();

            System.Collections.ArrayList propertyNames = new System.Collections.ArrayList();
            foreach (PropertyOrderPair pop in orderedProperties)
            {
                propertyNames.Add(pop.Name);
            }
            // Sort with a name array puts those properties first, in that order.
            return pdc.Sort((string[])propertyNames.ToArray(typeof(string)));
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int order;

        public PropertyOrderAttribute(int order)
        {
            this.order = order;
        }

        public int Order
        {
            get { return order; }
        }
    }

    public class PropertyOrderPair : IComparable
    {
        private int order;
        private string name;

        public string Name
        {
            get { return name; }
        }

        public PropertyOrderPair(string name, int order)
        {
            this.order = order;
            this.name = name;
        }

        /// <summary>
        /// Lower order sorts first; equal orders fall back to string.Compare on names. Example:
        /// (2,"B"), (0,"Z") and (0,"A") sort as A, Z, B.
        /// </summary>
        public int CompareTo(object obj)
        {
            int otherOrder = ((PropertyOrderPair)obj).order;

            if (otherOrder == order)
            {
                string otherName = ((PropertyOrderPair)obj).name;
                return string.Compare(name, otherName);
            }
            if (otherOrder > order)
            {
                return -1;
            }
            return 1;
        }
    }
}
