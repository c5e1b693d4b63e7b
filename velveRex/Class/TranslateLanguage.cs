/*
 * Translates WinForms screens using a per-language INI file and, for screens not yet in that file,
 * seeds it with their current texts. Execute(name, control) walks the control tree into li_object,
 * then reads the screen's Direction key. When Direction is "R", SetL copies texts from the INI
 * into the controls. Otherwise SetD writes the controls' texts into the INI and sets Direction to
 * "R", so the next run on that screen reads them back. Context-menu items queued by
 * Execute(ContextMenuStrip) are handled by the next Execute(name, control) call. The list is
 * cleared after each screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace velveRex.Class
{
    public class TranslateLanguage
    {
        /// <summary>
        /// INI reader and writer for the language in PublicDefine.CurrentlyLanguage;
        /// GetLanguageName replaces it when the language changes.
        /// </summary>
        private inifiles in_file; 
        /// <summary>
        /// Items waiting for translation; Addcomponent fills it, and Execute(name, control)
        /// processes and then empties it.
        /// </summary>
        private List<object> li_object;
        /// <summary>
        /// INI section for the current screen, set by Execute(name, control) before SetL and SetD
        /// run.
        /// </summary>
        private string langName;
        /// <summary>
        /// Hidden form used only to get a Graphics object for measuring label text.
        /// </summary>
        private Form rootForm;        

        public TranslateLanguage()
        {
            li_object = new List<object>();
            langName = "";
            rootForm = new Form();

            string LangName = PublicDefine.CurrentlyLanguage;
            in_file = new inifiles(LangName);
        }

        // 구성품의 ControlName을 List에 집어넣는것(하부에 딸린 구성품도 처리합니다.)
        private void Addcomponent(object obj)
        {
            // Matching is on the exact runtime type name, so a class derived from ComboBox or
            // ToolStrip goes to the default branch instead of its base type's case.
            switch (obj.GetType().ToString())
            {
                case "System.Drawing.Design.ToolboxItem+ToolboxComponentsCreatedEventHandler":
                    break;
                case "System.Windows.Forms.MenuStrip":
                    MenuStrip htem = (MenuStrip)obj;
                    for (int i = 0; i < htem.Items.Count; i++)
                    {
                        li_object.Add(htem.Items[i]);
                        // Only ToolStripMenuItem entries have drop-down items to scan.
                        if (htem.Items[i] is ToolStripMenuItem)
                            Addcomponent((ToolStripMenuItem)htem.Items[i]);
                    }
                    break;
                // Only top-level ToolStrip items are queued; the drop-down children of a
                // ToolStripDropDownButton are handled inside SetL and SetD.
                case "System.Windows.Forms.ToolStrip":
                    ToolStrip hstem = (ToolStrip)obj;
                    for (int i = 0; i < hstem.Items.Count; i++)
                    {
                        if (!(hstem.Items[i] is ToolStripTextBox || hstem.Items[i] is ToolStripSeparator))
                        {
                            li_object.Add(hstem.Items[i]);
                        }
                    }
                    break;
                case "System.Windows.Forms.ComboBox":
                case "System.Windows.Forms.ListView":
                case "System.Windows.Forms.DataGridView":
                case "System.Windows.Threading.DispatcherTimer":
                    li_object.Add(obj);
                    break;
                default:
                    // Any other object, including plain controls, is queued only if its type
                    // exposes a public member named ExecuteName.
                    if (obj.GetType().GetMember("ExecuteName").Length > 0)
                    {
                        li_object.Add(obj);
                    }
                    break;
            }
        }
        
        // MenuStrip의 Item 검사
        private void Addcomponent(ToolStripMenuItem item)
        {
            // Depth-first: each submenu item is added before its own children, so File > Open >
            // Recent adds Open and then Recent. Separators and other non-menu items are skipped.
            if (item.DropDownItems.Count > 0)
            {
                for (int j = 0; j < item.DropDownItems.Count; j++)
                {
                    if (item.DropDownItems[j] is ToolStripMenuItem)
                    {
                        ToolStripMenuItem ctlitem = item.DropDownItems[j] as ToolStripMenuItem;
                        li_object.Add(ctlitem);
                        Addcomponent(ctlitem);
                    }
                }
            }
        }
        
        // Label 길이에 따른 오른쪽으로 이동
        private void lblControlDisplay(Control control)
        {
            // Widens a label to its measured text width while keeping its right edge fixed. For
            // example, Width 80 with text measuring 95.6 gives abs 15, Width 96 and Left reduced
            // by 16, so Left + Width stays the same. A label is never narrowed.
            if (control is Label)
            {
                (control as Label).AutoSize = false;
                (control as Label).TextAlign = ContentAlignment.TopRight;

                Graphics g;
                g = rootForm.CreateGraphics();
                SizeF sizeText = g.MeasureString(control.Text, control.Font);

                int fixedValue = 1;
                Label lbl = (System.Windows.Forms.Label)control;
                if (lbl.Width < (int)sizeText.Width)
                {
                    int abs = Math.Abs((int)sizeText.Width - lbl.Width);
                    lbl.Width = ((int)sizeText.Width) + fixedValue;
                    lbl.Left = lbl.Left - abs - fixedValue;
                }
            }
        }

        // List 초기화
        public void Clear()
        {
            li_object.Clear();
        }

        /// <summary>
        /// Pre-order walk: each control goes through Addcomponent before its children, and
        /// Addcomponent decides which ones are queued.
        /// </summary>
        private void CleanForm(Control _control)
        {
            Addcomponent(_control);
            foreach (Control control in _control.Controls)
            {                
                CleanForm(control);
            }
        }

        // ContextMenuStrip Notify 호출
        public void Execute(ContextMenuStrip Item)
        {            
            // Items go through the object overload of Addcomponent. An item that is not a
            // ToolStripMenuItem makes the cast throw; the empty catch skips it, and the loop moves
            // on to the next item.
            for (int j = 0; j < Item.Items.Count; j++)
            {
                try
                {
                    Addcomponent(Item.Items[j]);
                    ToolStripMenuItem ToolItem = (ToolStripMenuItem)Item.Items[j];
                    Addcomponent(ToolItem);
                }
                catch (Exception ex)
                {                    
                }
            }
        }

        // 호출후 언어 번역 여부
        public void Execute(String name, Control control)
        {
            // For example, name "Main" and a control named "FrmLogin" give the section
            // "Main_FrmLogin".
            langName = name + "_" + control.Name.ToString();

            // A missing key returns "L". The first run on a screen therefore goes through SetD and
            // records its design-time texts.
            string direction = in_file.IniReadValue(langName, "Direction", "L");
            CleanForm(control);
            for (int i = 0; i < li_object.Count; i++)
            {
                if (direction == "R")
                    SetL(li_object[i]);
                else
                    SetD(li_object[i]);
            }

            // The list is cleared afterwards so items from this form are not written into a later
            // form's section; context menu items collected before this call are kept for it.
            li_object.Clear();
        }

        public void GetLanguageName()
        {
            in_file = new inifiles(PublicDefine.CurrentlyLanguage);
        }

        /// <summary>
        /// Message lookup by number in the MSG section, with an empty default.
        /// </summary>
        public string GetMsg(int id)
        {
            return in_file.IniReadValue("MSG", id.ToString(), ""); 
        }

        public string GetMsg(string value, string desc)
        {
            // The key itself is the default, so a missing key returns value. desc is used only
            // when the read comes back null or empty.
            string str = in_file.IniReadValue("MSG", value, value);
            if (string.IsNullOrEmpty(str))
            {
                str = desc;
            }

            return str;
        }

        public string TrMsg(string evalue, string desc)
        {
            string sMsg = string.Empty;

            // No INI lookup here: language id 1 selects evalue, and any other id selects desc.
            if (PublicDefine.CurrentlyLanguageId == 1)
            {
                sMsg = evalue;
            }
            else
            {
                sMsg = desc;
            }
            
            return sMsg;
        }

        private void SetD(object objItem)
        {
            // Written once for each queued item, before the NO_LANG check. It is written even when
            // every item opts out, but not when the list is empty.
            in_file.IniWriteValue(langName, "Direction", "R");
            string section;
            if (objItem is Control)
            {
                Control c = (Control)objItem;
                // A control tagged NO_LANG is left out of translation.
                if (c.Tag != null && c.Tag.ToString() == "NO_LANG")
                {
                    return;
                }
            }

            switch (objItem.GetType().ToString())
            {
                case "System.Windows.Forms.ToolStripDropDownButton":
                    ToolStripDropDownItem tenmenuitem = (ToolStripDropDownItem)objItem;
                    // Stores the button's text and the texts of its direct drop-down items in the
                    // screen's section; deeper levels are not visited.
                    in_file.IniWriteValue(langName, tenmenuitem.Name + "_Text", tenmenuitem.Text);
                    for (int j = 0; j < tenmenuitem.DropDownItems.Count; j++)
                    {
                        ToolStripItem submenuitem = tenmenuitem.DropDownItems[j];
                        in_file.IniWriteValue(langName, submenuitem.Name + "_Text", submenuitem.Text);
                    }
                    break;
                case "System.Windows.Forms.MenuStrip":
                case "System.Windows.Forms.ToolStripMenuItem":
                    ToolStripMenuItem menuitem = (ToolStripMenuItem)objItem;                    
                    in_file.IniWriteValue(langName, menuitem.Name + "_Text", menuitem.Text);
                    break;
                case "System.Windows.Forms.ToolStripLabel":
                    // ToolStripLabel and ToolStripComboBox texts go to the shared Label section
                    // rather than the screen's section, so same-named items on different screens
                    // share one entry.
                    section = "Label";
                    ToolStripLabel lb = (ToolStripLabel)objItem;
                    in_file.IniWriteValue(section, lb.Name + "_Text", lb.Text);
                    break;
                case "System.Windows.Forms.ToolStripButton":
                    ToolStripButton tbtn = (ToolStripButton)objItem;
                    in_file.IniWriteValue(langName, tbtn.Name + "_Text", tbtn.Text);
                    break;
                case "System.Windows.Forms.ToolStripComboBox":
                    section = "Label";
                    try
                    {
                        ToolStripComboBox tcob = (ToolStripComboBox)objItem;
                        // Each item is stored under its own index.
                        for (int j = 0; j < tcob.Items.Count; j++)
                        {
                            // A combo box named cbSize with two items gives the keys cbSize_Item0
                            // and cbSize_Item1.
                            in_file.IniWriteValue(section, tcob.Name + "_Item" + j.ToString(), tcob.Items[j].ToString());
                        }
                    }
                    catch
                    {
                    }
                    break;
                case "System.Windows.Forms.ComboBox":
                    ComboBox cob = (ComboBox)objItem;
                    int cnt = cob.Items.Count;
                    for (int j = 0; j < cnt; j++)
                    {

                        // Keys carry both the index and a suffix, for example cboType_Item2_Text.
                        in_file.IniWriteValue(langName, cob.Name + "_Item" + j.ToString() + "_Text", cob.Items[j].ToString());
                    }
                    break;
                case "System.Windows.Forms.ListView":
                    ListView listview = (ListView)objItem;
                    for (int j = 0; j < listview.Columns.Count; j++)
                    {
                        in_file.IniWriteValue(langName, listview.Name + "_Column" + j.ToString() + "_Text", listview.Columns[j].Text);
                    }
                    break;
                case "System.Windows.Threading.DispatcherTimer":
                case "System.Windows.Forms.DataGridView":
                    DataGridView gridview = (DataGridView)objItem;
                    for (int j = 0; j < gridview.ColumnCount; j++)
                    {
                        in_file.IniWriteValue(langName, gridview.Name + "_Column" + j.ToString() + "_HeaderText", gridview.Columns[j].HeaderText);
                    }
                    break;
                default:
                    try
                    {
                        Control ctrl = (Control)objItem;
                        // Controls with empty text write nothing, so SetL later keeps whatever
                        // text they have.
                        if (ctrl.Text.ToString() != "") in_file.IniWriteValue(langName, ctrl.Name + "_Text", ctrl.Text);
                    }
                    catch
                    {
                    }
                    break;
            }
        }

        // Call by Reference로 값을 전달
        private void SetL(object objItem)
        {
            string section;
            if (objItem is Control)
            {
                Control c = (Control)objItem;
                if (c.Tag != null && c.Tag.ToString() == "NO_LANG")
                {
                    return;
                }
            }


            switch (objItem.GetType().ToString())
            {
                case "System.Windows.Forms.ToolStripDropDownButton":
                    ToolStripDropDownItem objitem = (ToolStripDropDownItem)objItem;
                    // The current text is the default in each read, so a missing key leaves the
                    // text unchanged.
                    objitem.Text = in_file.IniReadValue(langName, objitem.Name + "_Text", objitem.Text);
                    for (int j = 0; j < objitem.DropDownItems.Count; j++)
                    {
                        ToolStripItem submenuitem = objitem.DropDownItems[j];
                        submenuitem.Text = in_file.IniReadValue(langName, submenuitem.Name + "_Text", submenuitem.Text);
                    }
                    break;
                case "System.Windows.Forms.ToolStripMenuItem":
                    ToolStripMenuItem menuitem = (ToolStripMenuItem)objItem;
                    menuitem.Text = in_file.IniReadValue(langName, menuitem.Name + "_Text", menuitem.Text);
                    break;
                case "System.Windows.Forms.ToolStripLabel":
                    section = "Label";
                    ToolStripLabel lb = (ToolStripLabel)objItem;
                    lb.Text = in_file.IniReadValue(section, lb.Name + "_Text", lb.Text);
                    break;

                case "System.Windows.Forms.ToolStripButton":
                    ToolStripButton tbtn = (ToolStripButton)objItem;
                    tbtn.Text = in_file.IniReadValue(langName, tbtn.Name + "_Text", tbtn.Text);
                    break;
                case "System.Windows.Forms.ToolStripComboBox":
                    section = "Label";
                    try
                    {
                        ToolStripComboBox tcob = (ToolStripComboBox)objItem;
                        // Each item keeps its place; a missing key leaves its current text.
                        for (int j = 0; j < tcob.Items.Count; j++)
                        {
                            // Items are replaced in place, so the count and order stay the same.
                            tcob.Items[j] = in_file.IniReadValue(section, tcob.Name + "_Item" + j.ToString(), tcob.Items[j].ToString());
                        }
                    }
                    catch
                    {
                    }
                    break;
                case "System.Windows.Forms.ComboBox":
                    ComboBox cob = (ComboBox)objItem;
                    // The count is taken before Clear. The list is rebuilt with the same number of
                    // entries, and a missing key gives an empty item.
                    int cnt = cob.Items.Count;

                    cob.Items.Clear();
                    for (int j = 0; j < cnt; j++)
                    {                        
                        cob.Items.Add(in_file.IniReadValue(langName, cob.Name + "_Item" + j.ToString() + "_Text", ""));
                    }
                    break;
                case "System.Windows.Forms.ListView":
                    ListView listview = (ListView)objItem;
                    for (int j = 0; j < listview.Columns.Count; j++)
                    {
                        listview.Columns[j].Text = in_file.IniReadValue(langName, listview.Name + "_Column" + j.ToString() + "_Text", listview.Columns[j].Text);
                    }
                    break;
                case "System.Windows.Threading.DispatcherTimer":
                case "System.Windows.Forms.DataGridView":
                    DataGridView gridview = (DataGridView)objItem;
                    for (int j = 0; j < gridview.ColumnCount; j++)
                    {
                        gridview.Columns[j].HeaderText = in_file.IniReadValue(langName, gridview.Name + "_Column" + j.ToString() + "_HeaderText", gridview.Columns[j].HeaderText);
                    }
                    break;
                default:
                    try
                    {
                        Control ctrl = (Control)objItem;
                        // The Version control's text is reset first, so it reads "V " when its key
                        // is missing.
                        if (ctrl.Name == "Version") ctrl.Text = "V ";
                        ctrl.Text = in_file.IniReadValue(langName, ctrl.Name + "_Text", ctrl.Text);
                        // Runs after the new text is set, because a translated label can be wider
                        // than its original.
                        lblControlDisplay(ctrl);
                    }
                    catch
                    {
                    }
                    break;
            }
        }
    }
}
