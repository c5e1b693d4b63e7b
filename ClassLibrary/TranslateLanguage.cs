/*
 * Records and re-applies the display texts of a window's controls, menu items, combo box entries
 * and column headers through an INI language file. Execute(name, control) walks the control tree
 * into the shared itemList. It then writes every collected text into the section built from name
 * and the control's name or, once that section holds who=yes, reads the texts back from it.
 * Execute(ContextMenuStrip) only adds menu items to the same list, so it has to run before the
 * Execute call for the window it belongs to. GetMsg and TrMsg fetch single strings outside this
 * walk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using velveRex.Class;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

namespace ClassLibrary
{
    public class TranslateLanguage
    {
        /// <summary>
        /// The language file named by PublicDefine.CurrentlyLanguage is opened once here; a later
        /// change to that setting reaches this instance only through GetLanguageName. measureForm
        /// is not shown; it only supplies a Graphics for measuring label text.
        /// </summary>
        public TranslateLanguage()
        {
            string currentlyPath = PublicDefine.CurrentlyLanguage;
            iniFile = new inifiles(currentlyPath);
            itemList = new List<object>();
            sectionName = string.Empty;
            measureForm = new Form();
        }
        private inifiles iniFile;
        /// <summary>
        /// Collects objects between Execute calls. It mixes Controls and ToolStripItems, so it is
        /// typed as object and dispatched by runtime type name.
        /// </summary>
        private List<object> itemList;
        /// <summary>
        /// Set by Execute(name, control) and read by SaveText and LoadText, so those two write to
        /// or read from the section of the window currently being processed.
        /// </summary>
        private string sectionName;
        private Form measureForm;


        /// <summary>
       /// 清除List
        /// </summary>
        public void Clear()
        {
            // Drops items gathered by Execute(ContextMenuStrip) that should not be handled by the
            // next window's Execute.
            itemList.Clear();
        }

        //下属所有控件入列表
        private void GetObjectRc(Control cls)
        {
            // The control itself is collected before its children, depth first, so a strip or list
            // nested inside panels is still reached.
            initValues(cls);
            foreach (Control cc in cls.Controls)
            {
                GetObjectRc(cc);
            }
        }

        //某个菜单下面的菜单入列表
        private void GetControlRecurse(ToolStripMenuItem control)
        {
            // Only ToolStripMenuItem children are added and descended into; separators and other
            // item kinds under a menu are left out, together with anything beneath them. Each item
            // is added before its own sub-items.
            if (control.DropDownItems.Count > 0)
            {
                for (int i = 0; i < control.DropDownItems.Count; i++)
                {
                    if (control.DropDownItems[i] is ToolStripMenuItem)
                    {
                        ToolStripMenuItem tmpcrl = control.DropDownItems[i] as ToolStripMenuItem;

                        itemList.Add(tmpcrl);
                        GetControlRecurse(tmpcrl);
                    }
                }
            }
        }

        private void AutowidthControlText(Control crl)
        {
            // Turning AutoSize off and aligning the text top-right lets the label keep a fixed
            // right edge while its width is changed below.
            if (crl is Label)
            {
                (crl as Label).AutoSize = false;
                (crl as Label).TextAlign = ContentAlignment.TopRight;

                // The width is measured on the hidden form's Graphics using the label's own font;
                // the cast to int below drops the fraction.
                SizeF size = measureForm.CreateGraphics().MeasureString(crl.Text, crl.Font);

                int oft = 1;
                Label label = (Label)crl;
                // Labels only grow. Example: Left 100, Width 60, measured width 75.4 gives
                // oftWidth 15, Width 76 and Left 84, so the right edge stays at 160.
                if (label.Width < (int)size.Width)
                {
                    int oftWidth = Math.Abs((int)size.Width - label.Width);
                    label.Width = (int)size.Width + oft;
                    label.Left = label.Left - oftWidth - oft;
                }
            }
        }

        //入列表
        private void initValues(object obj)
        {
            // Counts public members named Text. Control declares Text, so every control that
            // reaches the default branch is collected.
            int totalCount = obj.GetType().GetMember("Text").Length;
            // Matching uses the exact runtime type name, so a subclass of MenuStrip, ComboBox or
            // the other listed types falls to the default branch and is collected as a single
            // object.
            switch (obj.GetType().ToString()) //初始化菜单
            {
                // A ContextMenuStrip met here adds nothing; its items come only through
                // Execute(ContextMenuStrip).
                case "System.Windows.Forms.ContextMenuStrip":
                    return;
                case "System.Windows.Forms.MenuStrip":
                    // The strip itself is not added, only its items, and each top-level item is
                    // added before its sub-menu items.
                    MenuStrip menu = (MenuStrip)obj;
                    for (int i = 0; i < menu.Items.Count; i++)
                    {
                        itemList.Add(menu.Items[i]);
                        // Only top-level ToolStripMenuItem entries are descended into.
                        if (menu.Items[i] is ToolStripMenuItem)
                            GetControlRecurse((ToolStripMenuItem)menu.Items[i]);
                    }
                    return;
                case "System.Windows.Forms.ToolStrip":
                    // ToolStrip items are taken one level deep, skipping text boxes and
                    // separators; drop-down children of any item are not collected.
                    ToolStrip tc = (ToolStrip)obj;
                    for (int i = 0; i < tc.Items.Count; i++)
                    {
                        if (tc.Items[i] is ToolStripTextBox || tc.Items[i] is ToolStripSeparator)
                        {
                            continue;
                        }
                        itemList.Add(tc.Items[i]);
                    }
                    return;
                case "System.Windows.Forms.ComboBox":
                case "System.Windows.Forms.ListView":
                case "System.Windows.Forms.DataGridView":
                    itemList.Add(obj);
                    return;
                default:
                    if (totalCount > 0)
                    {
                        itemList.Add(obj);
                    }
                    return;
            }
        }

        /// <summary>
        /// 执行翻译list集合
        /// </summary>
        /// <param name="c"></param>
        public void Execute(ContextMenuStrip c)
        {
            // Only collects items; the next Execute(name, control) loads or saves them in that
            // window's section. A non-menu item makes the cast throw, and that item is skipped
            // silently.
            for (int i = 0; i < c.Items.Count; i++)
            {
                try
                {
                    // initValues runs before the cast, so an item that fails the cast, such as a
                    // separator, is already in itemList; SaveText and LoadText later pass over it
                    // through their catch.
                    initValues(c.Items[i]);
                    ToolStripMenuItem menu = (ToolStripMenuItem)c.Items[i];
                    GetControlRecurse(menu);
                }
                catch { }
            }
        }

        /// <summary>
        /// 执行翻译
        /// </summary>
        /// <param name="c"></param>
        public void Execute(string name, Control c)
        {
            // Example: name "Main" and a control named "frmSetup" give the section
            // "Main_frmSetup"; two windows that share both parts share one section.
            sectionName = name + "_" + c.Name.ToString();

            //判断当前
            string who = iniFile.IniReadValue(sectionName, "who", "no");

            GetObjectRc(c);

            // who sets the direction for the whole list. "yes" loads every text from the file;
            // anything else, including the "no" default, saves the current texts, and SaveText
            // marks the section "yes" so the next call loads. With an empty list nothing is
            // written and the section stays unmarked.
            for (int i = 0; i < itemList.Count; i++)
            {
                if (who == "yes") LoadText(itemList[i]);
                else SaveText(itemList[i]);
            }
            // Cleared afterwards, so no item of this window is written into the next window's
            // section.
            itemList.Clear();
        }


        public void GetLanguageName()
        {
            // Rebinds iniFile to the file named by the current PublicDefine.CurrentlyLanguage and
            // returns nothing; collected items and the section name are kept.
            iniFile = new inifiles(PublicDefine.CurrentlyLanguage);
        }

        public string GetMsg(int id)
        {
            // Reads key id from the shared "message" section with an empty default; for example,
            // id 12 reads the key "12".
            return iniFile.IniReadValue("message", id.ToString(), "");
        }

        public string GetMsg (string value, string desc)
        {
            // The key itself is passed as the default, and desc replaces the result only when it
            // comes back null or empty.
            string tempStr = iniFile.IniReadValue("message", value, value);
            if (string.IsNullOrEmpty(tempStr))
            {
                tempStr = desc;
            }
            return tempStr;
        }

        /// <summary>
        /// 翻译文字
        /// </summary>
        /// <param name="evalue">语言包中名称</param>
        /// <param name="desc">默认描述</param>
        /// <returns></returns>
        public string TrMsg(string evalue, string desc)
        {
            string result = string.Empty;
            // No file is read here: language id 1 picks evalue, and any other id picks desc.
            if (PublicDefine.CurrentlyLanguageId == 1)
            {
                result = evalue;
            }
            else
            {
                result = desc;
            }
            return result;
        }

        private void SaveText(object obj)
        {
            // The who mark is written before any other check, so even an item skipped below marks
            // the section, and the next Execute for this window loads instead of saving.
            iniFile.IniWriteValue(sectionName, "who", "yes");
            if (obj is Control)
            {
                Control t = (Control)obj;
                // A Control whose Tag text is "No" is kept out of the file, and LoadText honours
                // the same mark; tags of ToolStripItems are not checked.
                if (t.Tag != null && t.Tag.ToString() == "No")
                {
                    return;
                }
            }
            switch (obj.GetType().ToString()) //初始化菜单
            {
                case "System.Windows.Forms.MenuStrip":
                    ToolStripDropDownItem menu1 = (ToolStripDropDownItem)obj;
                    iniFile.IniWriteValue(sectionName, menu1.Name + "_name", menu1.Text);
                    for (int i = 0; i < menu1.DropDownItems.Count; i++)
                    {
                        ToolStripItem menu2 = menu1.DropDownItems[i];
                        iniFile.IniWriteValue(sectionName, menu2.Name + "_name", menu2.Text);
                    }
                    return;
                case "System.Windows.Forms.ToolStripMenuItem":
                case "System.Windows.Forms.ToolStripDropDownMenu":
                    ToolStripMenuItem menuitem = (ToolStripMenuItem)obj;
                    iniFile.IniWriteValue(sectionName, menuitem.Name + "_name", menuitem.Text);
                    return;
                case "System.Windows.Forms.ToolStripLabel":
                    // Tool strip labels and tool strip combo boxes use one fixed section for all
                    // windows, so items with the same name in different windows share a key.
                    string secItem = "menustriplabel";
                    ToolStripLabel lbl = (ToolStripLabel)obj;
                    iniFile.IniWriteValue(secItem, lbl.Name + "_name", lbl.Text);
                    return;
                case "System.Windows.Forms.ToolStripButton":
                    ToolStripButton tb = (ToolStripButton)obj;
                    iniFile.IniWriteValue(sectionName, tb.Name + "_name", tb.Text);
                    return;
                case "System.Windows.Forms.ToolStripComboBox":
                    string secitem1 = "menustriplabel";
                    try
                    {
                        ToolStripComboBox tscb = (ToolStripComboBox)obj;
                        // Only the first two entries are stored; with fewer than two, the indexer
                        // throws and the catch ends the write after whatever was already stored.
                        iniFile.IniWriteValue(secitem1, tscb.Name + "_item0", tscb.Items[0].ToString());
                        iniFile.IniWriteValue(secitem1, tscb.Name + "_item1", tscb.Items[1].ToString());
                    }
                    catch { }
                    return;
                case "System.Windows.Forms.ComboBox":
                    ComboBox cb = (ComboBox)obj;
                    int count = cb.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Keys run per index: for example, the third entry of combo box cbMode is
                        // stored under "cbMode_item2_key". Entries are stored through ToString.
                        iniFile.IniWriteValue(sectionName, cb.Name + "_item" + i.ToString() + "_key", cb.Items[i].ToString());
                    }
                    return;
                case "System.Windows.Forms.ListView":
                    ListView lv = (ListView)obj;
                    for (int i = 0; i < lv.Columns.Count; i++)
                    {
                        iniFile.IniWriteValue(sectionName, lv.Name + "_header" + i.ToString() + "_name", lv.Columns[i].Text);
                    }
                    return;
                case "System.Windows.Forms.DataGridView":
                    DataGridView dgv = (DataGridView)obj;
                    for (int i = 0; i < dgv.ColumnCount; i++)
                    {
                        // Uses the same key pattern as the ListView headers; both follow column
                        // position, so reordering the columns changes which text a key holds.
                        iniFile.IniWriteValue(sectionName, dgv.Name + "_header" + i.ToString() + "_name", dgv.Columns[i].HeaderText);
                    }
                    return;
                default:
                    try
                    {
                        Control c = (Control)obj;
                        // Controls with empty text are not written, and objects that are not
                        // Controls, such as other kinds of tool strip items, fail the cast and are
                        // skipped by the catch.
                        if (c.Text.ToString() != "") iniFile.IniWriteValue(sectionName, c.Name + "_name", c.Text);
                    }
                    catch { }
                    return;
            }
        }

        private void LoadText(object obj)
        {
            // Mirrors SaveText key for key but leaves the who mark alone.
            if (obj is Control)
            {
                Control t = (Control)obj;
                if (t.Tag != null && t.Tag.ToString() == "No")
                {
                    return;
                }
            }
            switch (obj.GetType().ToString()) //初始化菜单
            {
                case "System.Windows.Forms.MenuStrip":
                    ToolStripDropDownItem menu1 = (ToolStripDropDownItem)obj;
                    menu1.Text = iniFile.IniReadValue(sectionName, menu1.Name + "_name", menu1.Text);
                    for (int i = 0; i < menu1.DropDownItems.Count; i++)
                    {
                        ToolStripItem menu2 = menu1.DropDownItems[i];
                        menu2.Text = iniFile.IniReadValue(sectionName, menu2.Name + "_name", menu2.Text);
                    }
                    return;
                case "System.Windows.Forms.ToolStripMenuItem":
                    ToolStripMenuItem menuitem = (ToolStripMenuItem)obj;
                    // The current text goes in as the default value for the read.
                    menuitem.Text = iniFile.IniReadValue(sectionName, menuitem.Name + "_name", menuitem.Text);
                    return;
                case "System.Windows.Forms.ToolStripLabel":
                    string secItem = "menustriplabel";
                    ToolStripLabel tslb = (ToolStripLabel)obj;
                    tslb.Text = iniFile.IniReadValue(secItem, tslb.Name + "_name", tslb.Text);
                    return;
                case "System.Windows.Forms.ToolStripButton":
                    ToolStripButton tb = (ToolStripButton)obj;
                    tb.Text = iniFile.IniReadValue(sectionName, tb.Name + "_name", tb.Text);
                    return;
                case "System.Windows.Forms.ToolStripComboBox":
                    string secItem1 = "menustriplabel";
                    try
                    {
                        ToolStripComboBox tscb = (ToolStripComboBox)obj;
                        // The drop-down is always rebuilt with exactly two entries, read from the
                        // shared section with empty defaults, whatever it held before.
                        tscb.Items.Clear();
                        tscb.Items.Add((object)iniFile.IniReadValue(secItem1, tscb.Name + "_item0", ""));
                        tscb.Items.Add((object)iniFile.IniReadValue(secItem1, tscb.Name + "_item1", ""));
                    }
                    catch { }
                    return;
                case "System.Windows.Forms.ComboBox":
                    ComboBox cb = (ComboBox)obj;
                    // The count is taken before Clear empties the list, and the same number of
                    // entries is then read back with empty defaults, so the file cannot add or
                    // remove entries.
                    int itemCount = cb.Items.Count;
                    cb.Items.Clear();
                    for (int i = 0; i < itemCount; i++)
                    {
                        cb.Items.Add((object)iniFile.IniReadValue(sectionName, cb.Name + "_item" + i.ToString() + "_key", ""));
                    }
                    return;
                case "System.Windows.Forms.ListView":
                    ListView lv = (ListView)obj;
                    for (int i = 0; i < lv.Columns.Count; i++)
                    {
                        lv.Columns[i].Text = iniFile.IniReadValue(sectionName, lv.Name + "_header" + i.ToString() + "_name", lv.Columns[i].Text);
                    }
                    return;
                case "System.Windows.Forms.DataGridView":
                    DataGridView dgv = (DataGridView)obj;
                    for (int i = 0; i < dgv.ColumnCount; i++)
                    {
                        dgv.Columns[i].HeaderText = iniFile.IniReadValue(sectionName, dgv.Name + "_header" + i.ToString() + "_name", dgv.Columns[i].HeaderText);
                    }
                    return;
                default:
                    try
                    {
                        Control t = (Control)obj;
                        // This control is given a fixed text first, so its read starts from that
                        // text rather than from its current one.
                        if (t.Name == "lblExpiration") t.Text = "到期时间：";
                        t.Text = iniFile.IniReadValue(sectionName, t.Name + "_name", t.Text);

                        // Only Labels are resized; other controls keep their size whatever the
                        // length of the new text.
                        AutowidthControlText(t);
                    }
                    catch { }
                    return;
            }
        }

    }
}
