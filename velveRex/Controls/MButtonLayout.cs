/*
 * Holds the display state of one button cell (up and down captions, codes, prices, member prices,
 * fonts, colors, a background image path and a selected flag) and renders it with GDI+. Callers
 * set the properties and then call one of the two Paint overloads, which only read that state. The
 * first overload draws inside Bounds as four stacked text bands, split into left and right halves
 * when IsLine is set, then adds a border, a tag string and the caption. The second draws only
 * captions into a supplied rectangle, split into top and bottom halves, and leaves out the border
 * when printing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using pE4pMqL8scLqRE7AmN;

namespace velveRex.Controls
{
    public class MButtonLayout
    {
        /// <summary>
        /// Sets defaults so Paint can run on a fresh instance. The font family and both unit-weight
        /// values come from SwOyZ1ipcB lookups; up and down text default to 10-point regular, the
        /// caption to 10-point bold and the tag to 8-point regular.
        /// </summary>
        public MButtonLayout()
        {
            this.downBackColor = Color.White;
            this.upUnitweight = W0ctEVWDB7aniClDne.SwOyZ1ipcB(1184);
            this.downUnitweight = W0ctEVWDB7aniClDne.SwOyZ1ipcB(1184);
            this.downFont = new Font(W0ctEVWDB7aniClDne.SwOyZ1ipcB(21582), 10f, FontStyle.Regular);
            this.downFontColor = Color.Black;
            this.memFontColor = Color.DarkGreen;
            this.upBackColor = Color.White;
            this.upFont = new Font(W0ctEVWDB7aniClDne.SwOyZ1ipcB(21582), 10f, FontStyle.Regular);
            this.captionFont = new Font(W0ctEVWDB7aniClDne.SwOyZ1ipcB(21582), 10f, FontStyle.Bold);
            this.tagFont = new Font(W0ctEVWDB7aniClDne.SwOyZ1ipcB(21582), 8f, FontStyle.Regular);
            this.upFontColor = Color.Black;
            this.captionColor = Color.FromArgb(253, 112, 116);
            this.tagColor = Color.Black;
            this.selectedTextColor = Color.White;
            // Caption starts empty, while the up and down captions and codes stay null until
            // assigned.
            this.caption = string.Empty;
        }

        /// <summary>
        /// Renders the cell inside Bounds. Band height is (Bounds.Height - 10) / 4 by integer
        /// division, so a height of 90 gives 20-pixel bands at offsets 0, 20, 40 and 60, holding
        /// code, caption, price and member price from top to bottom; the bottom 10 pixels hold only
        /// the tag and caption drawn there afterwards.
        /// </summary>
        public void Paint(Graphics graphics)
        {
            Rectangle rects = this.Bounds;
            Rectangle rect = new Rectangle(this.Bounds.X, this.Bounds.Y, this.Bounds.Width, (this.Bounds.Height - 10) / 4);
            Rectangle rect1 = new Rectangle(this.Bounds.X, this.Bounds.Y + (this.Bounds.Height - 10) / 4, this.Bounds.Width, (this.Bounds.Height - 10) / 4);
            Rectangle rect2 = new Rectangle(this.Bounds.X, this.Bounds.Y + (this.Bounds.Height - 10) / 4 * 2, this.Bounds.Width, (this.Bounds.Height - 10) / 4);
            Rectangle rect3 = new Rectangle(this.Bounds.X, this.Bounds.Y + (this.Bounds.Height - 10) / 4 * 3, this.Bounds.Width, (this.Bounds.Height - 10) / 4);
            // The divider runs down the horizontal centre from one pixel below the top to 20
            // pixels above the bottom; with Bounds at X 0 and width 100 it sits at x 50. Only the
            // IsLine branch draws it.
            Point point = new Point(rects.Left + (rects.Right - rects.Left) / 2, rects.Top + 1);
            Point point1 = new Point(rects.Left + (rects.Right - rects.Left) / 2, rects.Bottom - 20);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Brush upBackBrush = new SolidBrush(this.upBackColor);
            Brush downBackBrush = new SolidBrush(this.downBackColor);
            Brush upFontBrush = new SolidBrush(this.upFontColor);
            Brush downFontBrush = new SolidBrush(this.downFontColor);
            Brush tagBrush = new SolidBrush(this.tagColor);
            Brush selectedBrush = new SolidBrush(this.selectedTextColor);
            Brush captionBrush = new SolidBrush(this.captionColor);
            Brush memBrush = new SolidBrush(this.memFontColor);
            StringFormat stringFormat1 = new StringFormat();
            stringFormat1.Alignment = StringAlignment.Center;
            stringFormat1.LineAlignment = StringAlignment.Center;
            // Near and Far alignment put the tag and caption text in the bottom-left corner of
            // their boxes.
            StringFormat stringFormat2 = new StringFormat();
            stringFormat2.Alignment = StringAlignment.Near;
            stringFormat2.LineAlignment = StringAlignment.Far;
            // IsLine shows two items side by side: the left half uses the up fields, fonts and
            // colors, the right half the down ones, each with the same four bands at half the
            // width.
            if (this.isLine)
            {
                Rectangle rectangle = new Rectangle(rects.X, rects.Y, rects.Width / 2, rects.Height);
                Rectangle rectangle1 = new Rectangle(rectangle.Right, rectangle.Top, rectangle.Width, rectangle.Height);
                // rectangle2 to rectangle5 are the left bands and rectangle6 to rectangle9 the
                // right ones, each starting at the Right of its left partner, which for width 100
                // is X + 50.
                Rectangle rectangle2 = new Rectangle(this.Bounds.X, this.Bounds.Y, this.Bounds.Width / 2, (this.Bounds.Height - 10) / 4);
                Rectangle rectangle3 = new Rectangle(this.Bounds.X, this.Bounds.Y + (this.Bounds.Height - 10) / 4, this.Bounds.Width / 2, (this.Bounds.Height - 10) / 4);
                Rectangle rectangle4 = new Rectangle(this.Bounds.X, this.Bounds.Y + (this.Bounds.Height - 10) / 4 * 2, this.Bounds.Width / 2, (this.Bounds.Height - 10) / 4);
                Rectangle rectangle5 = new Rectangle(this.Bounds.X, this.Bounds.Y + (this.Bounds.Height - 10) / 4 * 3, this.Bounds.Width / 2, (this.Bounds.Height - 10) / 4);
                Rectangle rectangle6 = new Rectangle(rectangle2.Right, this.Bounds.Y, this.Bounds.Width / 2, (this.Bounds.Height - 10) / 4);
                Rectangle rectangle7 = new Rectangle(rectangle3.Right, this.Bounds.Y + (this.Bounds.Height - 10) / 4, this.Bounds.Width / 2, (this.Bounds.Height - 10) / 4);
                Rectangle rectangle8 = new Rectangle(rectangle4.Right, this.Bounds.Y + (this.Bounds.Height - 10) / 4 * 2, this.Bounds.Width / 2, (this.Bounds.Height - 10) / 4);
                Rectangle rectangle9 = new Rectangle(rectangle5.Right, this.Bounds.Y + (this.Bounds.Height - 10) / 4 * 3, this.Bounds.Width / 2, (this.Bounds.Height - 10) / 4);
                // When selected, one LightSteelBlue fill covers both halves in place of both
                // background colors.
                if (!this.Selected)
                {
                    graphics.FillRectangle(upBackBrush, rectangle);
                    graphics.FillRectangle(downBackBrush, rectangle1);
                }
                else
                {
                    graphics.FillRectangle(Brushes.LightSteelBlue, rects);
                }

                Pen darkOrange = new Pen(Color.DarkOrange, 1f);
                graphics.DrawLine(darkOrange, point, point1);
                // A price of exactly 0 prints nothing; any other value prints the looked-up prefix
                // string followed by the number's current-culture ToString text.
                graphics.DrawString((this.upPrice == 0 ? "" : W0ctEVWDB7aniClDne.SwOyZ1ipcB(50912) + this.upPrice.ToString()), this.upFont, upFontBrush, rectangle4, stringFormat1);
                graphics.DrawString(this.upCaption, this.upFont, upFontBrush, rectangle3, stringFormat1);
                graphics.DrawString(this.upCode, this.upFont, upFontBrush, rectangle2, stringFormat1);
                // Member prices use memBrush, so they take MemFontColor rather than the up or down
                // font color.
                graphics.DrawString((this.upMemPrice == 0 ? "" : W0ctEVWDB7aniClDne.SwOyZ1ipcB(50912) + this.upMemPrice.ToString()), this.upFont, memBrush, rectangle5, stringFormat1);
                graphics.DrawString((this.downPrice == 0 ? "" : W0ctEVWDB7aniClDne.SwOyZ1ipcB(50912) + this.downPrice.ToString()), this.downFont, downFontBrush, rectangle8, stringFormat1);
                graphics.DrawString(this.downCaption, this.downFont, downFontBrush, rectangle7, stringFormat1);
                graphics.DrawString(this.downCode, this.downFont, downFontBrush, rectangle6, stringFormat1);
                graphics.DrawString((this.downMemPrice == 0 ? "" : W0ctEVWDB7aniClDne.SwOyZ1ipcB(50912) + this.downMemPrice.ToString()), this.downFont, memBrush, rectangle9, stringFormat1);
            }
            else
            {
                // Without IsLine the whole Bounds gets the up background and shows the up fields
                // only.
                if (!this.Selected)
                {
                    graphics.FillRectangle(upBackBrush, rects);
                }
                else
                {
                    graphics.FillRectangle(Brushes.LightSteelBlue, rects);
                }

                // A null path also reaches the text branch, because null differs from "" and
                // File.Exists returns false for null. The image is read from disk on every call,
                // disposed right after drawing, and stretched over the full Bounds in place of all
                // four text bands.
                if (this.backBmp != "" && System.IO.File.Exists(this.backBmp))
                {
                    using (Bitmap _form = new Bitmap(this.backBmp))
                    {
                        graphics.DrawImage(_form, rects);
                    }
                }
                else
                {
                    graphics.DrawString((this.upPrice == 0 ? "" : W0ctEVWDB7aniClDne.SwOyZ1ipcB(50912) + this.upPrice.ToString()), this.upFont, upFontBrush, rect2, stringFormat1);
                    graphics.DrawString(this.upCaption, this.upFont, upFontBrush, rect1, stringFormat1);
                    graphics.DrawString(this.upCode, this.upFont, upFontBrush, rect, stringFormat1);
                    graphics.DrawString((this.upMemPrice == 0 ? "" : W0ctEVWDB7aniClDne.SwOyZ1ipcB(50912) + this.upMemPrice.ToString()), this.upFont, memBrush, rect3, stringFormat1);
                }
            }
            // Bounds moved one pixel right and down and shrunk by one in each size; the Goldenrod
            // border is drawn on it and the tag uses it as its layout box.
            Rectangle rectangle10 = new Rectangle(rects.X + 1, rects.Y + 1, rects.Width - 1, rects.Height - 1);
            // The caption box starts 50 pixels right of the left edge, so the caption begins to
            // the right of where the tag string starts; both are bottom aligned.
            Rectangle rectangle11 = new Rectangle(rects.X + 50, rects.Y + 1, rects.Width - 1, rects.Height - 1);
            graphics.DrawRectangle(Pens.Goldenrod, rectangle10);
            // Unselected cells use the tag and caption colors; selected ones draw both in
            // selectedTextColor, White by default, over the LightSteelBlue fill.
            if (!this.Selected)
            {
                graphics.DrawString(W0ctEVWDB7aniClDne.SwOyZ1ipcB(50918), this.tagFont, tagBrush, rectangle10, stringFormat2);
                graphics.DrawString(this.caption, this.captionFont, captionBrush, rectangle11, stringFormat2);
            }
            else
            {
                graphics.DrawString(W0ctEVWDB7aniClDne.SwOyZ1ipcB(50918), this.tagFont, selectedBrush, rectangle10, stringFormat2);
                graphics.DrawString(this.caption, this.captionFont, selectedBrush, rectangle11, stringFormat2);
            }
        }

        /// <summary>
        /// Draws captions only, into the given rectangle rather than Bounds. The split needs IsLine
        /// and a non-null DownCaption; if DownCaption is null the single-item layout is used even
        /// with IsLine set. Passing isPrint as true leaves out the Goldenrod border.
        /// </summary>
        public void Paint(Graphics graphics, Rectangle rects, bool isPrint = false)
        {
            Rectangle rect = rects;
            // Both points sit on the vertical middle of the rectangle: at Y 10 with height 40 they
            // are at y 30, so the black line drawn later splits the halves.
            Point point = new Point(rect.Left, (rect.Bottom - rect.Top) / 2 + rect.Top);
            Point point1 = new Point(rect.Right, (rect.Bottom - rect.Top) / 2 + rect.Top);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Brush upBackBrush = new SolidBrush(this.upBackColor);
            Brush downBackBrush = new SolidBrush(this.downBackColor);
            Brush upFontBrush = new SolidBrush(this.upFontColor);
            Brush downFontBrush = new SolidBrush(this.downFontColor);
            StringFormat stringFormat1 = new StringFormat();
            stringFormat1.Alignment = StringAlignment.Center;
            stringFormat1.LineAlignment = StringAlignment.Center;
            if (this.isLine && this.downCaption != null)
            {
                // Top half for the up caption, bottom half for the down caption starting at the
                // top half's Bottom; at Y 10 with height 40 they cover 10 to 30 and 30 to 50.
                Rectangle rectangle = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height / 2);
                Rectangle rectangle1 = new Rectangle(rectangle.X, rectangle.Bottom, rectangle.Width, rectangle.Height);
                if (!this.Selected)
                {
                    graphics.FillRectangle(upBackBrush, rectangle);
                    graphics.FillRectangle(downBackBrush, rectangle1);
                }
                else
                {
                    graphics.FillRectangle(Brushes.LightSteelBlue, rects);
                }

                Pen pen = new Pen(Color.Black, 1f);
                graphics.DrawLine(pen, point, point1);
                graphics.DrawString(this.upCaption, this.upFont, upFontBrush, rectangle, stringFormat1);
                graphics.DrawString(this.downCaption, this.downFont, downFontBrush, rectangle1, stringFormat1);
            }
            else
            {
                if (!this.Selected)
                {
                    graphics.FillRectangle(upBackBrush, rects);
                }
                else
                {
                    graphics.FillRectangle(Brushes.LightSteelBlue, rects);
                }

                // Same null handling as the first overload; here the file is opened with
                // Image.FromFile and copied into a new Bitmap, and both are disposed once drawn.
                // Without an image the up caption is centred in the whole rectangle.
                if (this.backBmp != "" && System.IO.File.Exists(this.backBmp))
                {
                    using (Image image = Image.FromFile(this.backBmp))
                    using (Bitmap name = new Bitmap(image))
                    {
                        graphics.DrawImage(name, rects);
                    }
                }
                else
                {
                    graphics.DrawString(this.upCaption, this.upFont, upFontBrush, rects, stringFormat1);
                }
            }

            if (!isPrint)
            {
                graphics.DrawRectangle(Pens.Goldenrod, rects);
            }
        }

        /// <summary>
        /// When this names an existing file, the single-item layout of both Paint overloads draws
        /// the image instead of its text.
        /// </summary>
        private string backBmp;
        public string BackBmp
        {
            get
            {
                return this.backBmp;
            }
            set
            {
                this.backBmp = value;
            }
        }

        /// <summary>
        /// Only the parameterless Paint reads this; the other overload uses the rectangle passed to
        /// it.
        /// </summary>
        private Rectangle bounds;
        public System.Drawing.Rectangle Bounds
        {
            get
            {
                return this.bounds;
            }
            set
            {
                this.bounds = value;
            }
        }

        private int columnIndex;
        public int ColumnIndex
        {
            get
            {
                return this.columnIndex;
            }
            set
            {
                this.columnIndex = value;
            }
        }

        private Color downBackColor;
        public System.Drawing.Color DownBackColor
        {
            get
            {
                return this.downBackColor;
            }
            set
            {
                this.downBackColor = value;
            }
        }

        private string caption;
        public string Caption
        {
            get
            {
                return this.caption;
            }
            set
            {
                this.caption = value;
            }
        }
        /// <summary>
        /// In the rectangle overload a null value turns off the split layout.
        /// </summary>
        private string downCaption;
        public string DownCaption
        {
            get
            {
                return this.downCaption;
            }
            set
            {
                this.downCaption = value;
            }
        }
        private string downCode;
        public string DownCode
        {
            get
            {
                return this.downCode;
            }
            set
            {
                this.downCode = value;
            }
        }
        private string upUnitweight;
        public string UPUnitweight
        {
            get
            {
                return this.upUnitweight;
            }
            set
            {
                this.upUnitweight = value;
            }
        }
        private string downUnitweight;
        public string DownUnitweight
        {
            get
            {
                return this.downUnitweight;
            }
            set
            {
                this.downUnitweight = value;
            }
        }
        private Font downFont;
        public System.Drawing.Font DownFont
        {
            get
            {
                return this.downFont;
            }
            set
            {
                this.downFont = value;
            }
        }

        /// <summary>
        /// This field backs DownFontColor further down; the MemFontColor property directly below
        /// reads memFontColor.
        /// </summary>
        private Color downFontColor;
        public System.Drawing.Color MemFontColor
        {
            get
            {
                return this.memFontColor;
            }
            set
            {
                this.memFontColor = value;
            }
        }

        /// <summary>
        /// Backs MemFontColor above, while the property directly below reads downFontColor.
        /// </summary>
        private Color memFontColor;
        public System.Drawing.Color DownFontColor
        {
            get
            {
                return this.downFontColor;
            }
            set
            {
                this.downFontColor = value;
            }
        }

        /// <summary>
        /// Shown in the right half's bottom band of the parameterless Paint's IsLine layout; 0
        /// shows nothing.
        /// </summary>
        private double downMemPrice;
        public double DownMemPrice
        {
            get
            {
                return this.downMemPrice;
            }
            set
            {
                this.downMemPrice = value;
            }
        }

        private double downPrice;
        public double DownPrice
        {
            get
            {
                return this.downPrice;
            }
            set
            {
                this.downPrice = value;
            }
        }

        private int downTypeIndex = 0;
        public int DownTypeIndex
        {
            get
            {
                return this.downTypeIndex;
            }
            set
            {
                this.downTypeIndex = value;
            }
        }

        private int index;
        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }
        /// <summary>
        /// Switches both Paint overloads to a two-item layout: side by side in the parameterless
        /// one, stacked in the rectangle one.
        /// </summary>
        private bool isLine = false;
        public bool IsLine
        {
            get
            {
                return this.isLine;
            }
            set
            {
                this.isLine = value;
            }
        }

        private int rowIndex;
        public int RowIndex
        {
            get
            {
                return this.rowIndex;
            }
            set
            {
                this.rowIndex = value;
            }
        }
        /// <summary>
        /// When true, backgrounds become a LightSteelBlue fill and, in the parameterless Paint, tag
        /// and caption switch to selectedTextColor.
        /// </summary>
        private bool selected;
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
            }
        }

        /// <summary>
        /// Fills the whole cell when IsLine is off and only the up half when it is on.
        /// </summary>
        private Color upBackColor;
        public System.Drawing.Color UpBackColor
        {
            get
            {
                return this.upBackColor;
            }
            set
            {
                this.upBackColor = value;
            }
        }
        private string upCaption;
        public string UpCaption
        {
            get
            {
                return this.upCaption;
            }
            set
            {
                this.upCaption = value;
            }
        }
        private string upCode;
        public string UpCode
        {
            get
            {
                return this.upCode;
            }
            set
            {
                this.upCode = value;
            }
        }
        
        private Font upFont;
        public System.Drawing.Font UpFont
        {
            get
            {
                return this.upFont;
            }
            set
            {
                this.upFont = value;
            }
        }
        /// <summary>
        /// No property exposes these two fonts, so the parameterless Paint always uses the
        /// constructor defaults for caption and tag.
        /// </summary>
        private Font captionFont;
        private Font tagFont;
        private Color upFontColor;
        public System.Drawing.Color UpFontColor
        {
            get
            {
                return this.upFontColor;
            }
            set
            {
                this.upFontColor = value;
            }
        }

        /// <summary>
        /// Like the two fonts above, these colors are fixed at construction.
        /// </summary>
        private Color captionColor;
        private Color tagColor;
        private Color selectedTextColor;
        private double upPrice;
        public double UpPrice
        {
            get
            {
                return this.upPrice;
            }
            set
            {
                this.upPrice = value;
            }
        }
        private double upMemPrice;
        public double UpMemPrice
        {
            get
            {
                return this.upMemPrice;
            }
            set
            {
                this.upMemPrice = value;
            }
        }

        private int upTypeIndex = 0;
        public int UpTypeIndex
        {
            get
            {
                return this.upTypeIndex;
            }
            set
            {
                this.upTypeIndex = value;
            }
        }
    }
}
