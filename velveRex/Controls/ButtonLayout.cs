/*
 * Describes one button cell in a grid and draws it with GDI+. Each instance holds two matching
 * sets of caption, code, font, colours, price and type index: an upper set and a lower set. It
 * also holds a grid position, a selection flag, a separator flag and an optional background image
 * path. Both Paint overloads follow one scheme. When IsLine is set, the rectangle is split into
 * two equal halves, with the upper set drawn on top and the lower set below. Otherwise only the
 * upper caption is drawn, or the image if its file exists. The first overload draws into Bounds;
 * the second draws into a rectangle the caller passes and can leave out the border.
 */
using System;
using System.Drawing;

namespace velveRex.Controls
{
    public class ButtonLayout
    {
        /// <summary>
        /// The up fields feed the top half, or the whole cell when it is not split, and the down
        /// fields feed only the bottom half in split mode. Paint reads captions, fonts, font
        /// colours, background colours, BackBmp, IsLine and Selected. Codes, prices, type indexes,
        /// Index and the row and column numbers are only stored and returned by this class.
        /// </summary>
        private string backBmp;//图片路径
        /// <summary>
        /// Read only by the single-argument Paint; the overload taking a rectangle ignores it.
        /// </summary>
        private Rectangle bounds;//位置
        private int columnIndex;//商品列号
        private Color downBackColor;//下商品背景色
        private string downCaption;//下商品名称
        private string downCode;//下商品编号
        private Font downFont;//下商品字体
        private Color downFontColor;//下专门的字体颜色
        private double downPrice;//下专门的价格
        private int downTypeIndex;// 下专门的套餐大小索引
        private int index;//商品序号
        /// <summary>
        /// Read by both Paint overloads to choose between the two-half layout and the
        /// single-caption or image layout.
        /// </summary>
        private bool isLine;//是否显示分隔线
        private int rowIndex;//商品行号
        private bool selected;//是否选中
        private Color upBackColor;//上商品背景色
        private string upCaption;//上商品名称
        private string upCode;//上商品编号
        private Font upFont;//上商品字体
        private Color upFontColor;//上专门的字体颜色
        private double upPrice;//上专门的价格
        private int upTypeIndex;//上专门的套餐大小索引

        /// <summary>
        /// The defaults give both halves white backgrounds, black 12-point regular text in a font
        /// created with the family name "DefaultFont", and type index 0. IsLine is false, so Paint
        /// draws a single caption. Captions, codes and BackBmp stay null until set. A null BackBmp
        /// fails File.Exists in Paint, so the upper caption is drawn instead of an image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ButtonLayout()
        {
            downBackColor = Color.White;
            downFont = new Font("DefaultFont", 12f, FontStyle.Regular);
            downFontColor = Color.Black;
            downTypeIndex = 0;
            isLine = false;
            upBackColor = Color.White;
            upFont = new Font("DefaultFont", 12f, FontStyle.Regular);
            upFontColor = Color.Black;
            upTypeIndex = 0;
        }

        #region 属性
        /// <summary>
        /// 图片路径
        /// </summary>
        public string BackBmp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return backBmp; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                backBmp = value;
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public Rectangle Bounds
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bounds; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                bounds = value;
            }
        }

        /// <summary>
        /// 商品列号
        /// </summary>
        public int ColumnIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return columnIndex; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                columnIndex = value;
            }
        }
        public Color DownBackColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return downBackColor; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { downBackColor = value; }
        }
        public string DownCaption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return downCaption; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { downCaption = value; }
        }

        public string DownCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return downCode; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { downCode = value; }
        }

        public Font DownFont
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return downFont; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { downFont = value; }
        }

        public Color DownFontColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return downFontColor; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { downFontColor = value; }
        }

        public double DownPrice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return downPrice; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { downPrice = value; }
        }

        public int DownTypeIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return downTypeIndex; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { downTypeIndex = value; }
        }
        public int Index
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return index; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { index = value; }
        }

        public bool IsLine
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isLine; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { isLine = value; }
        }

        public int RowIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return rowIndex; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { rowIndex = value; }
        }

        public bool Selected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return selected; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { selected = value; }
        }

        public Color UpBackColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return upBackColor; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { upBackColor = value; }
        }

        public string UpCaption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return upCaption; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { upCaption = value; }
        }

        public string UpCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return upCode; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { upCode = value; }
        }

        public Font UpFont
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return upFont; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { upFont = value; }
        }

        public Color UpFontColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return upFontColor; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { upFontColor = value; }
        }

        public double UpPrice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return upPrice; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { upPrice = value; }
        }

        public int UpTypeIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return upTypeIndex; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { upTypeIndex = value; }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 绘图
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Paint(System.Drawing.Graphics graphics)
        {
            // Draws into Bounds: first the background fill, then either two captions split by a
            // line or one caption or image, and last a border.
            Rectangle rect = this.Bounds;
            // Both points sit on the vertical midpoint, found with integer division. For a
            // rectangle at Y 20 with height 41, Bottom is 61, so the line runs at (61 - 20) / 2 +
            // 20 = 40, which is also UpRect.Bottom and DownRect.Top below.
            Point topLeft = new Point(rect.Left, (rect.Bottom - rect.Top) / 2 + rect.Top);
            Point right = new Point(rect.Right, (rect.Bottom - rect.Top) / 2 + rect.Top);
            System.Drawing.Brush br1 = new SolidBrush(this.UpBackColor); //正常商品背影
            System.Drawing.Brush br2 = new SolidBrush(this.DownBackColor);//下面的商品背影
            System.Drawing.Brush br3 = new SolidBrush(this.UpFontColor);
            System.Drawing.Brush br4 = new SolidBrush(this.DownFontColor);
            System.Drawing.StringFormat format;
            // Centres the text horizontally and vertically inside whichever rectangle DrawString
            // receives.
            StringFormat format1 = new StringFormat();
            format1.Alignment = StringAlignment.Center;
            format1.LineAlignment = StringAlignment.Center;
            format = format1;

            if (IsLine)       //是否显示分隔线功能         
            {
                // Each half gets Height / 2 rows. With an odd height such as 41 starting at Y 20,
                // the halves cover rows 20-39 and 40-59, so row 60 belongs to neither half unless
                // Selected fills the whole rect.
                Rectangle UpRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height / 2);//正常商品矩形区  
                Rectangle DownRect = new Rectangle(UpRect.X, UpRect.Bottom, UpRect.Width, UpRect.Height);//下面的商品矩形区

                // A selected cell is filled with one highlight colour across both halves, in place
                // of the two background colours; the captions are still drawn on top.
                if (this.Selected)//当商品被选中时
                {
                    graphics.FillRectangle(Brushes.LightSteelBlue, rect);
                }
                else
                {
                    graphics.FillRectangle(br1, UpRect);
                    graphics.FillRectangle(br2, DownRect);

                }
                // The dark orange line along the midpoint separates the halves; it is drawn after
                // the fills so neither background covers it.
                Pen p = new Pen(Color.DarkOrange, 1);
                graphics.DrawLine(p, topLeft, right);
                graphics.DrawString(this.UpCaption, this.UpFont, br3, UpRect, format);
                graphics.DrawString(this.DownCaption, this.DownFont, br4, DownRect, format);

            }
            else //非显示分隔线功能
            {
                if (this.Selected)//当商品被选中时
                {
                    graphics.FillRectangle(Brushes.LightSteelBlue, rect);
                }
                else
                {
                    graphics.FillRectangle(br1, rect);

                }
                // An empty or null path, or a path to a missing file, falls back to drawing the
                // upper caption; when the image is drawn, no caption is drawn at all.
                if (BackBmp != "" && System.IO.File.Exists(BackBmp))//是否加载背影图
                {
                    // The image file is loaded again on every paint and stretched to fill the
                    // whole cell; the using block releases the bitmap right after drawing.
                    using (Bitmap bm = new Bitmap(BackBmp))
                    {
                        graphics.DrawImage(bm, rect);
                    }
                }
                else
                {
                    graphics.DrawString(this.UpCaption, this.UpFont, br3, rect, format);
                }
            }
            // Moves the border one pixel right and down while its right and bottom edges stay on
            // rect.Right and rect.Bottom. For example, a rect at (10, 20) of 100 by 40 gives an
            // outline from (11, 21) to (110, 60).
            Rectangle cateringRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 1, rect.Height - 1);
            graphics.DrawRectangle(System.Drawing.Pens.Goldenrod, cateringRect);//绘画框颜色
        }

        /// <summary>
        /// 在指定区域绘图
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Paint(System.Drawing.Graphics graphics, Rectangle rects, bool isPrint = false)
        {
            // Uses the same drawing scheme as the other overload but draws into the caller's
            // rectangle, so Bounds is not read and may differ from where the cell is drawn.
            Rectangle rect = rects;
            Point topLeft = new Point(rect.Left, (rect.Bottom - rect.Top) / 2 + rect.Top);
            Point right = new Point(rect.Right, (rect.Bottom - rect.Top) / 2 + rect.Top);
            System.Drawing.Brush br1 = new SolidBrush(this.UpBackColor); //正常商品背影
            System.Drawing.Brush br2 = new SolidBrush(this.DownBackColor);//下面的商品背影
            System.Drawing.Brush br3 = new SolidBrush(this.UpFontColor);
            System.Drawing.Brush br4 = new SolidBrush(this.DownFontColor);
            System.Drawing.StringFormat format;
            StringFormat format1 = new StringFormat();
            format1.Alignment = StringAlignment.Center;
            format1.LineAlignment = StringAlignment.Center;
            format = format1;

            // Unlike the other overload, split mode here also needs a non-null DownCaption. With
            // IsLine set but no lower caption, the cell is drawn as a single-caption or image
            // button.
            if (IsLine && this.DownCaption != null)       //是否显示分隔线功能
            {
                Rectangle UpRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height / 2);//正常商品矩形区
                Rectangle DownRect = new Rectangle(UpRect.X, UpRect.Bottom, UpRect.Width, UpRect.Height);//下面的商品矩形区

                if (this.Selected)//当商品被选中时
                {
                    graphics.FillRectangle(Brushes.LightSteelBlue, rect);
                }
                else
                {
                    graphics.FillRectangle(br1, UpRect);
                    graphics.FillRectangle(br2, DownRect);
                }
                // The separator here is black rather than dark orange.
                Pen p = new Pen(Color.Black, 1);
                graphics.DrawLine(p, topLeft, right);
                graphics.DrawString(this.UpCaption, this.UpFont, br3, UpRect, format);
                graphics.DrawString(this.DownCaption, this.DownFont, br4, DownRect, format);
            }
            else //非显示分隔线功能
            {
                if (this.Selected)//当商品被选中时
                {
                    graphics.FillRectangle(Brushes.LightSteelBlue, rect);
                }
                else
                {
                    graphics.FillRectangle(br1, rect);
                }
                if (BackBmp != "" && System.IO.File.Exists(BackBmp))//是否加载背影图
                {
                    // The file is opened through Image.FromFile and copied into a new Bitmap; both
                    // are disposed when the block ends.
                    using (Image img = Image.FromFile(BackBmp))
                    using (Bitmap bm = new Bitmap(img))
                    {
                        graphics.DrawImage(bm, rect);
                    }
                }
                else
                {
                    graphics.DrawString(this.UpCaption, this.UpFont, br3, rect, format);
                }
            }
            // With isPrint true no border is drawn. Otherwise the Goldenrod outline uses rect as
            // given, without the one-pixel shift of the other overload.
            if (!isPrint)//打印时不画边框
            {
                graphics.DrawRectangle(System.Drawing.Pens.Goldenrod, rect);
            }
        }
        #endregion        
    }
}
