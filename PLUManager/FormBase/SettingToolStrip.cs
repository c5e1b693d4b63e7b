using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLUManager.FormBase
{
    /// <summary>
    /// The tool bar of the setting windows: Reload and Save, and Write after a separator where the
    /// window sends to the scales.
    /// </summary>
    public static class SettingToolStrip
    {
        public static ToolStrip Create(EventHandler reload, EventHandler save, EventHandler write)
        {
            ToolStrip strip = new ToolStrip();
            strip.Items.Add(Button("reloadToolStripButton", "Reload", Properties.Resources.Reload, 36, reload));
            strip.Items.Add(Button("saveToolStripButton", "Save", Properties.Resources.Save, 36, save));
            if (write != null)
            {
                strip.Items.Add(new ToolStripSeparator { Name = "toolStripSeparator1", Size = new Size(6, 40) });
                strip.Items.Add(Button("communicateToolStripButton", "Write", Properties.Resources.communication, 60, write));
            }
            strip.Location = new Point(0, 0);
            strip.Name = "funcToolStrip";
            strip.Size = new Size(627, 40);
            strip.TabIndex = 5;
            return strip;
        }

        private static ToolStripButton Button(string name, string text, Image image, int width, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton();
            button.Image = image;
            button.ImageTransparentColor = Color.Magenta;
            button.Name = name;
            button.Size = new Size(width, 37);
            button.Text = text;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.Click += click;
            return button;
        }
    }
}
