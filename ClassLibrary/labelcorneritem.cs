/*
 * Represents one square handle at a label corner, used to resize the label. execute draws the
 * handle as a filled square with a black outline and records its bounds in Rect, so later code can
 * test against where it was last drawn. Index, Cr and Visible are plain settings for the caller,
 * and execute itself ignores Visible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ClassLibrary
{
    /// <summary>
    /// 标签有四个拐点，控制标签的大小
    /// </summary>
    public class labelcorneritem
    {
        /// <summary>
        /// Remains an empty rectangle at (0,0) until execute runs, and changes only there.
        /// </summary>
        Rectangle _rect;
        /// <summary>
        /// 操作时获取区域矩形
        /// </summary>
        public Rectangle Rect
        {
            get { return _rect; }
        }
        int _index = 0;
        /// <summary>
        /// 数组中的索引位置
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        Cursor _cr;
        /// <summary>
        /// 光标形式
        /// </summary>
        public Cursor Cr
        {
            get { return _cr; }
            set { _cr = value; }
        }
        bool _visible;
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        private Color _CanvasColor;
        /// <summary>
        /// 显示的颜色
        /// </summary>
        public Color CanvasColor
        {
            get { return _CanvasColor; }
            set { _CanvasColor = value; }
        }

        public labelcorneritem()
        {
            _index = 0;
            // A new handle starts hidden, at index 0, and colored green-yellow.
            _visible = false;
            _CanvasColor = Color.GreenYellow;
        }
        /// <summary>
        /// 运行
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="size"></param>
        /// <param name="e"></param>
        public void execute(int left, int top, int size, Graphics e)
        {
            // With left 10, top 20 and size 6, the fill covers x 10 to 15 and y 20 to 25. The
            // outline drawn by DrawRectangle reaches x 16 and y 26, one pixel past the fill.
            _rect = new Rectangle(left, top, size, size);
            // The brush reads CanvasColor on each call, so a color change appears on the next
            // draw.
            SolidBrush b1 = new SolidBrush(CanvasColor);
            Pen p1 = new Pen(Color.Black, 1);
            e.FillRectangle(b1, _rect);
            e.DrawRectangle(p1, _rect);
        }
    }
}
