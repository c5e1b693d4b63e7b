/*
 * Wraps a Windows Forms ContextMenuStrip for the editor and keeps separate handler lists for a
 * general click and for new, edit, delete, copy and paste actions. Menu items are built through
 * AddCollection, which stores each item's id as text in Tag and can attach a click handler.
 * _OnClicked forwards a click to whatever OnClick subscribers exist. Execute relabels the items
 * from the current language's INI file, so it must run after the items are added, because only
 * items present at that moment get translated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velveRex.Class;

namespace ClassLibrary
{
    /// <summary>
    /// 编辑器的右键菜单
    /// </summary>
    public class LEContextMenuStrip
    {
        /// <summary>
        /// Assigned only in the constructor, so the property below keeps returning the same
        /// instance.
        /// </summary>
        ContextMenuStrip _FruitContextMenuStrip = null;
        /// <summary>
        /// 右键菜单 
        /// </summary>
        public ContextMenuStrip FruitContextMenuStrip
        {
            get { return _FruitContextMenuStrip; }
        }
        EventHandler _OnClick = null;
        /// <summary>
        /// 可以按照Tag和Text区分右键动作
        /// </summary>
        public event EventHandler OnClick
        {
            // Every event uses custom accessors over a private delegate field. Delegate.Combine
            // and Remove return new delegates, so each subscribe or unsubscribe replaces the
            // field's value.
            add { _OnClick = (EventHandler)Delegate.Combine(_OnClick, value); }
            remove { _OnClick = (EventHandler)Delegate.Remove(_OnClick, value); }

        }
        EventHandler _OnNewElement = null;
        public event EventHandler OnNewElement
        {
            add { _OnNewElement = (EventHandler)Delegate.Combine(_OnNewElement, value); }
            remove { _OnNewElement = (EventHandler)Delegate.Remove(_OnNewElement, value); }

        }

        EventHandler _OnEditElement = null;
        public event EventHandler OnEditElement
        {
            add { _OnEditElement = (EventHandler)Delegate.Combine(_OnEditElement, value); }
            remove { _OnEditElement = (EventHandler)Delegate.Remove(_OnEditElement, value); }

        }
        EventHandler _OnDelete = null;
        public event EventHandler OnDelete
        {
            add { _OnDelete = (EventHandler)Delegate.Combine(_OnDelete, value); }
            remove { _OnDelete = (EventHandler)Delegate.Remove(_OnDelete, value); }

        }

        EventHandler _OnCopyElement = null;
        public event EventHandler OnCopyElement
        {
            add { _OnCopyElement = (EventHandler)Delegate.Combine(_OnCopyElement, value); }
            remove { _OnCopyElement = (EventHandler)Delegate.Remove(_OnCopyElement, value); }

        }

        EventHandler _OnPasteElement = null;
        /// <summary>
        /// 粘贴之前的动作
        /// </summary>
        public event EventHandler OnPasteElement
        {
            add { _OnPasteElement = (EventHandler)Delegate.Combine(_OnPasteElement, value); }
            remove { _OnPasteElement = (EventHandler)Delegate.Remove(_OnPasteElement, value); }

        }
        /// <summary>
        /// 多语言支持
        /// </summary>
        private void LanguageContextMenuStrip()
        {
            // Items map to INI keys by position: item 0 reads key "0" in section
            // LEContextMenuStrip, item 1 reads key "1", and so on. Separators also take a
            // position, so inserting or reordering items shifts which translation each one
            // receives.
            inifiles ini = new inifiles(PublicDefine.CurrentlyLanguage);
            for (int i = 0; i < _FruitContextMenuStrip.Items.Count; i++)
            {
                string value = ini.IniReadValue("LEContextMenuStrip", i.ToString(), _FruitContextMenuStrip.Items[i].Text);
                // A blank result keeps the current caption. The item's own text is also passed as
                // the third argument to IniReadValue.
                if (value.Trim() != "")
                {
                    _FruitContextMenuStrip.Items[i].Text = value;
                }
            }
        }
        /// <summary>
        /// 应用里面执行
        /// </summary>
        public void Execute()
        {
            // This only relabels existing items and adds none.
            LanguageContextMenuStrip();
        }
        /// <summary>
        /// 将项添加到集合
        /// </summary>
        /// <param name="id"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        ToolStripMenuItem AddCollection(int id, string caption, ToolStripItemCollection collection, EventHandler evc)
        {
            // A caption of "-" adds a separator that still carries the id in Tag. It returns null
            // because there is no menu item to configure. An empty or null caption adds nothing
            // and also returns null, so callers must check the result.
            if (caption == "-")
            {
                collection.Add(new ToolStripSeparator() { Tag = id.ToString() });
                return null;
            }
            else if (!string.IsNullOrEmpty(caption))
            {
                // Tag holds the id as text, so id 3 becomes "3". OnClick subscribers can compare
                // this value to tell actions apart.
                ToolStripMenuItem ti = new ToolStripMenuItem(caption) { Tag = id.ToString() };
                if (evc != null)
                {
                    ti.Click += evc;
                }
                collection.Add(ti);
                return ti;
            }
            else
            {
                return null;
            }
        }
        void _OnClicked(object sender, EventArgs e)
        {
            // The field is null when nobody has subscribed, and the check avoids a
            // NullReferenceException. The sender passes through unchanged, so subscribers see
            // whatever object raised the click.
            if (_OnClick != null)
            {
                _OnClick(sender, e);
            }
        }
        public LEContextMenuStrip()
        {
            _FruitContextMenuStrip = new ContextMenuStrip();
            // The handler fields are already null from their initializers, so a new instance
            // starts with no subscribers either way.
            _OnClick = null;
            _OnNewElement = null;
            _OnEditElement = null;
            _OnDelete = null;
            _OnCopyElement = null;
            _OnPasteElement = null;
        }
    }
}
