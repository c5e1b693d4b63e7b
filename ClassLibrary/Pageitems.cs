/*
 * Builds an editing page for one label, and lists the label files found on disk. Pageitems puts
 * two pixel rulers and a labeleditor on a new TabPage. It keeps a set of selected item ids and a
 * zoom step from 1 to 5, which it passes to the rulers and the editor together. LabelFiles fills
 * itself, through Execute, with one LabelItem for each matching file in a language-dependent
 * folder under the startup path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using velveRex.Class;
using WindowsFormsApplication;

namespace ClassLibrary
{
    public class Pageitems
    {
        ///<summary>
        ///页项
        ///<summary>
        private labeleditor   _label;
        /// <summary>
        /// This page owns the two rulers and the editor, and is what callers place in a tab control
        /// through Pagetab.
        /// </summary>
        private TabPage       _page;
        private string        _filename;
        private RuleAndGrid   _ruleandgridleft;
        private RuleAndGrid   _ruleandgridtop;
        private Rectangle     _rect;
        /// <summary>
        /// Holds selected item ids; AddCheck keeps each id in it at most once.
        /// </summary>
        private List<int>     _checkitem;
        /// <summary>
        /// Zoom step, kept within 1 to 5 by Zoom and Reduce; 1 is unscaled.
        /// </summary>
        private int           _zoomtag = 1;

        public string FileName
        {
            get
            {
                return _filename;
            }
            set
            {
                _filename = value;
            }
        }

        ///<summary>
        ///选中项
        ///<summary>
        public List<int> CheckItem
        {
            get
            {
                return _checkitem;
            }
            // Replaces the whole selection list; AddCheck and RemoveCheck then work on the list
            // given here, so it must not be null.
            set
            {
                _checkitem = value;
            }
        }

        ///<summary>
        ///添加选中项
        ///<summary>
        public void AddCheck(int id)
        {
            // Adding an id that is already selected does nothing, so repeated clicks on one item
            // keep a single entry.
            if (!_checkitem.Contains(id))
            {
                _checkitem.Add(id);
            }
        }

        ///<summary>
        ///去除选中项
        ///<summary>
        public void RemoveCheck(int itemname)
        {
            // List.Remove drops only the first match; as AddCheck never adds a duplicate, that
            // clears the id from a list built through it.
            if (_checkitem.Contains(itemname))
            {
                _checkitem.Remove(itemname);
            }
        }

        ///<summary>
        ///获取区域
        ///<summary>
        public Rectangle Rect
        {
            get
            {
                return _rect;
            }
            set
            {
                _rect = value;
            }
        }

        ///<summary>
        ///标签宽
        ///<summary>
        public int Width
        {
            get
            {
                return _label.Width;
            }
            set
            {
                _label.Width = value;
            }
        }

        ///<summary>
        ///标签高
        ///<summary>
        public int Height
        {
            get
            {
                return _label.Height;
            }
            set
            {
                _label.Height = value;
            }
        }

         ///<summary>
        ///标签宽
        ///<summary>
        public int Width2
        {
            get
            {
                return _label.Width2;
            }
            set
            {
                _label.Width2 = value;
            }
        }

        ///<summary>
        ///标签高
        ///<summary>
        public int Height2
        {
            get
            {
                return _label.Height2;
            }
            set
            {
                _label.Height2 = value;
            }
        }

        /// <summary>
        /// Read-only; it is stored on the editor's LabelItems by the constructor.
        /// </summary>
        public int LabelIndex
        {
            get
            {
                return _label.LabelItems.LabelIndex;
            }
        }

        public labeleditor Label
        {
            get
            {
                return _label;
            }
        }
        public TabPage Pagetab
        {
            get
            {
                return _page;
            }
        }

        public Pageitems(LabelVersion ver,int labelindex, string caption)
        {

            // Every field is reset and then assigned again below, so a new page never starts
            // zoomed or with a selection.
            _label = null;
            _page = null;
            _ruleandgridleft = null;
            _ruleandgridtop = null;
            _checkitem = new List<int>();
            _zoomtag = 1;
            _filename = "";
            this._label = new labeleditor();
            this._label.LabelItems.LabelIndex = labelindex;
            // The version enum is stored as its integer value.
            this._label.LabelItems.LVersion = (int)ver;
            _page = new TabPage(caption);
            _page.Text = caption;
            _page.BorderStyle = BorderStyle.None;
            _page.AutoScroll = false;
            _ruleandgridleft = new RuleAndGrid();
            
            // This ruler runs across the top: it is 1200 wide and 50 high, starting 40 pixels from
            // the left.
            _ruleandgridleft.Left  = 40;
            _ruleandgridleft.Top = 0;
            _ruleandgridleft.RulerHeight = 50;
            _ruleandgridleft.RulerWidth = 1200;
            _ruleandgridleft.Unit = RuleAndGrid.scaletype.pixel;
            _page.Controls.Add(_ruleandgridleft);
           
            _ruleandgridtop = new RuleAndGrid();
        
            // This ruler runs down the left side: it is 50 wide and 800 high, starting 40 pixels
            // from the top.
            _ruleandgridtop.Left = 0;
            _ruleandgridtop.Top = 40;
            _ruleandgridtop.RulerWidth = 50;
            _ruleandgridtop.RulerHeight = 800;
            _ruleandgridtop.Unit = RuleAndGrid.scaletype.pixel;
            _page.Controls.Add(_ruleandgridtop);

            // The across-the-top ruler is passed first, then the left-side one.
            _label.setRule(_ruleandgridleft, _ruleandgridtop);
            this._label.BorderStyle = BorderStyle.None;
            // The offset of 60 puts the editor below the top ruler, whose 50-pixel band ends at y
            // 50, and right of the left ruler, which ends at x 50.
            this._label.Top = 60;
            this._label.Left = 60;
            this._page.Controls.Add(_label);           
            
        }

        /// <summary>
        /// 放大
        /// </summary>
        public void Zoom()
        {

            // Five is the highest step; calls at step 5 change nothing. Going from 4 to 5 turns a
            // 400-wide label into 400 * 5 / 4 = 500.
            if (_zoomtag < 5)
            {
                _zoomtag++;
                if ((_label != null) && (_ruleandgridleft != null) && (_ruleandgridtop != null))
                {
                    // Width and height are scaled by the ratio of the new step to the old one, so
                    // going 1→2→3 on a 100-wide label gives 200, then 300.
                    _label.Width = _label.Width * _zoomtag / (_zoomtag - 1);
                    _label.Height = _label.Height * _zoomtag / (_zoomtag - 1);
                }
                // Both rulers and the editor get the same step, so their scales stay in line with
                // the resized label.
                _ruleandgridleft.Coefficient = _zoomtag;
                _ruleandgridtop.Coefficient = _zoomtag;
                _label.Coefficient = _zoomtag;
            }

        }

        /// <summary>
        /// 缩小
        /// </summary>
        public void Reduce()
        {
            // At step 1 this returns at once, so the label never shrinks below its unzoomed size.
            if (_zoomtag > 1)
            {
                if ((_label != null) && (_ruleandgridleft != null) && (_ruleandgridtop != null))
                {
                    // Scaling uses the current step before it is lowered, undoing the matching
                    // ratio in Zoom; integer division truncates, so odd sizes may not return
                    // exactly.
                    _label.Width = _label.Width * (_zoomtag - 1) / _zoomtag;
                    // Example: height 101 at step 2 becomes 101 * 1 / 2 = 50, and a later Zoom
                    // gives 100, not 101.
                    _label.Height = _label.Height * (_zoomtag - 1) / _zoomtag;
                }
                // The step is lowered only after the size is scaled, so the ratio matches the
                // one used to reach this step.
                _zoomtag--;
                _ruleandgridleft.Coefficient = _zoomtag;
                _ruleandgridtop.Coefficient = _zoomtag;
                _label.Coefficient = _zoomtag;
            }

        }
    }
    public class LabelItem
    {
        private int _id;
        private string _name;
        private string _caption;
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
        public string LabelName
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public string LabelCaption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
            }
        }
        public LabelItem()
        {
            _id = 0;
            _name = String.Empty;
            _caption = String.Empty;
        }
    }

    /// <summary>
    /// The list is empty until Execute is called.
    /// </summary>
    public class LabelFiles : System.Collections.Generic.List<LabelItem>
    {
        /// <summary>
        /// Adds one entry with the given id, name and caption.
        /// </summary>
        private void Loadlist(int id, string name, string caption)
        {
            LabelItem item = new LabelItem();
            item.LabelCaption = caption;
            item.LabelName = name;
            item.Id = id;
            this.Add(item);
        }
        private void Fileslist()
        {
            string path = string.Empty;
            // Language id 1 reads the Labellist folder itself; any other id reads its English
            // subfolder.
            if (PublicDefine.CurrentlyLanguageId == 1)
            {
                path = System.Windows.Forms.Application.StartupPath + @"\Labellist";
            }
            else
            {
                path = Application.StartupPath + @"\Labellist\English";
            }
            // Clearing first means each call rebuilds the list, so calling Execute again does not
            // add duplicates.
            this.Clear();
            //在path路径下搜索文件
            DirectoryInfo di = new DirectoryInfo(path);
            // DirectoryInfo.GetFiles throws if the folder does not exist. No exception is caught
            // here, so the failure reaches the caller of Execute.
            FileInfo[] d = di.GetFiles();
            // Ids count only accepted files and start at 1. If three files are found and only the
            // first and third match, they get ids 1 and 2.
            int i = 1;
            for (int n = 0; n < d.Length; n++)
            {
                // Upper-casing makes the check ignore case, so ".b5f" also matches. Files with any
                // other extension are skipped.
                if ((d[n].Extension.ToString().ToUpper() == ".B5F") || (d[n].Extension.ToString().ToUpper() == "<second-label-extension>"))
                {
                    FileInfo f = new FileInfo(d[n].FullName.ToString());
                    // LabelName receives the full path and LabelCaption the bare file name with
                    // its extension.
                    Loadlist(i, f.FullName, f.Name);
                    i++;
                }
            }
        }

        ///<summary>
        ///执行
        ///<summary>
        public void Execute()
        {
            // The list is filled in the order GetFiles returns the files.
            Fileslist();
        }
    }
}
