/*
 * A grid of MButtonLayout cells that the control paints on screen, fills from a DataTable and
 * prints on a sheet measured in millimetres. InitMembers builds the cells from the row and column
 * counts, cell size, gap, kbOffSet and IsLack. Most layout setters call it and then repaint, which
 * replaces every cell, so LoadFormDb has to run after the layout is final. With IsLack set, the
 * last three rows hold two fewer cells. A left mouse press sets StartPoint and EndPoint, and
 * EndPoint's setter toggles the cells under that rectangle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Windows.Forms;
using velveRex.Controls;

namespace velveRex.Controls
{
	public class MPanelLayout : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Used by MillimetersToPixelsWidth to read the display's width in millimetres and in
		/// pixels.
		/// </summary>
		[DllImport("gdi32.dll")]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        private Size buttonSize;
		private int buttonHeight;
		private MButtonLayoutCollection buttons;
		private int buttonWidth;
		private int colCount;
		private Point endPoint;
		private int h;
		/// <summary>
		/// Holds the list GetValidIndex checks. It starts as 100 zeros, and SetInvalidVal refills
		/// it with 255 before writing the parsed values.
		/// </summary>
		private int[] invalidIndex;
		private int offSet;
		private int rowCount;
		private int beginIndex;
		private MButtonLayoutCollection selectedButton;
		private Point startPoint;
		private int w;
		private int kbOffSet;
		private Rectangle cellRect;

		/// <summary>
		/// Setting this does not rebuild the grid. The new margin applies at the next InitMembers,
		/// for example through OnRefresh.
		/// </summary>
		public int KbOffSet
		{
			get
			{
				return kbOffSet;
			}
			set
			{
				kbOffSet = value;
			}
		}

		/// <summary>
		/// The defaults give a 3-row, 4-column grid of 50 by 50 cells with a 2-unit gap, numbered
		/// from 1. The style flags route all painting through OnPaint with double buffering.
		/// </summary>
		public MPanelLayout()
		{
			buttonHeight = 50;
			buttonWidth = 50;
			colCount = 4;
			h = 150;
			invalidIndex = new int[100];
			offSet = 2;
			rowCount = 3;
			beginIndex = 1;
			w = 150;
			kbOffSet = 0;
			cellRect = new Rectangle(0, 0, 30, 30);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// Runs last so the grid uses the defaults above. IsLack is still false here, so every
			// row is full.
			InitMembers();
		}

		/// <summary>
		/// Returns -1 when index appears anywhere in invalidIndex and 0 otherwise. Before
		/// InvalidVal is set the array is all zeros, so 0 counts as listed. After InvalidVal "3,7",
		/// the call returns -1 for 3 and 7 and 0 for 5.
		/// </summary>
		public int GetValidIndex(int index)
		{
			for (int i = 0; i < this.invalidIndex.Length; i++)
			{
                if (this.invalidIndex[i] == index)
                {
                    return -1;
                }
            }
            return 0;
        }

		/// <summary>
		/// Row i fills cell i with its upper and lower caption, code, price, member price, font,
		/// colours and type index, plus IsLine. If the table has fewer rows than the grid has
		/// cells, the extra cells keep their values. Numeric columns go through Convert, so an
		/// empty or non-numeric value throws.
		/// </summary>
		public void LoadFormDb(System.Data.DataTable tb)
		{
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                DataRow r = tb.Rows[i];
                //-----------up
                string uFontName = r["up_font_name"].ToString();
                int fSize = Convert.ToInt32(r["up_font_szie"].ToString());
                int fStyle = Convert.ToInt32(r["up_font_style"].ToString());
                int uColor = Convert.ToInt32(r["up_font_color"].ToString());
                int uBackColor = Convert.ToInt32(r["up_back_color"].ToString());
                Font uFont = new Font(uFontName, (float)fSize, (FontStyle)fStyle);
                buttons[i].UpCaption = r["up_caption"].ToString();
                buttons[i].UpMemPrice = Convert.ToDouble(r["up_mem_price"].ToString());
                buttons[i].UpCode = r["up_code"].ToString();
                buttons[i].UpPrice = Convert.ToDouble(r["up_price"].ToString());
                buttons[i].UpFont = uFont;
                // Each colour is stored as one ARGB integer, and FromArgb keeps its alpha byte.
                buttons[i].UpFontColor = Color.FromArgb(uColor);
                buttons[i].UpBackColor = Color.FromArgb(uBackColor);
                //---------down
                string dFontName = r["down_font_name"].ToString();
                int dFontSize = Convert.ToInt32(r["down_font_szie"].ToString());
                int dFontStyle = Convert.ToInt32(r["down_font_style"].ToString());
                int dFontColor = Convert.ToInt32(r["down_font_color"].ToString());
                int dBackColor = Convert.ToInt32(r["down_back_color"].ToString());
                Font dFont = new Font(dFontName, (float)dFontSize, (FontStyle)dFontStyle);
                buttons[i].DownCaption = r["down_caption"].ToString();
                buttons[i].DownCode = r["down_code"].ToString();
                buttons[i].DownPrice = Convert.ToDouble(r["down_price"].ToString());
                buttons[i].DownFont = dFont;
                buttons[i].DownMemPrice = Convert.ToDouble(r["down_mem_price"].ToString());
                buttons[i].DownFontColor = Color.FromArgb(dFontColor);
                buttons[i].DownBackColor = Color.FromArgb(dBackColor);
                //-----------------up_index down_index
                buttons[i].UpTypeIndex = Convert.ToInt32(r["up_index"].ToString());
                buttons[i].DownTypeIndex = Convert.ToInt32(r["down_index"].ToString());
                //------------isLine
                if (r["isLine"].ToString() == "1")
                {
                    buttons[i].IsLine = true;
                }
                else
                {
                    buttons[i].IsLine = false;
                }
              }
		}

        /// <summary>
        /// Converts millimetres at a fixed 51 units per 25.4 mm. For example, 10 mm gives 10 / 25.4
        /// × 51 ≈ 20.08, which rounds to 20. The Graphics argument is not read.
        /// </summary>
        public Int32 LogX(Double x, Graphics e)
        {
            Int32 pixel_x;
            float i;  //打印机分辨率  逻辑尺寸
            i = 51;  //分辨率
            pixel_x = System.Convert.ToInt32(Math.Round(x / 25.4 * i));
            return pixel_x;
        }

        /// <summary>
        /// Uses the same factor as LogX, so the horizontal and vertical scales are equal.
        /// </summary>
        public Int32 LogY(Double y, Graphics e)
        {
            Int32 pixel_y;
            float i;  //打印机分辨率  逻辑尺寸
            i = 51;  //分辨率
            pixel_y = System.Convert.ToInt32(Math.Round(y / 25.4 * i));
            return pixel_y;
        }

        /// <summary>毫米计算关系式。</summary>
        public static double MillimetersToPixelsWidth(double length)
        {
            // The panel exists only to supply a window handle, so a display device context can be
            // opened.
            Panel p = new Panel();

            Graphics g = Graphics.FromHwnd(p.Handle);

            IntPtr dc1 = g.GetHdc();

            int HORZSIZE = GetDeviceCaps(dc1, 4);//横向宽度(毫米)
            int HORZRES = GetDeviceCaps(dc1, 8);//横向分辨率

            // The handle is released before the division. The result is pixels per millimetre
            // times length, plus 0.5 so that truncating it rounds to the nearest pixel. For
            // example, 1920 pixels over 480 mm gives 4 per mm, so 10 mm returns 40.5.
            g.ReleaseHdc(dc1);

            //比例计算
            return ((double)HORZRES / (double)HORZSIZE) * length + 0.5;
        }


		/// <summary>
		/// A left press puts both corners at the click point, so EndPoint selects with a zero-size
		/// rectangle. IntersectsWith still counts that point when it is strictly inside a cell, so
		/// the cell under the pointer toggles. Pressing again at the same spot does nothing,
		/// because EndPoint ignores an equal value.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				StartPoint = e.Location;
				EndPoint = e.Location;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
			{
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left)
			{
			}
		}

		private void DrawLabCode(Graphics g, Rectangle rec, string txt)
		{
			Font font = new Font("黑体", 11f, FontStyle.Bold);
			SolidBrush brush = new SolidBrush(Color.Black);
			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Center;
			g.DrawString(txt, font, brush, rec, strFormat);
		}

		/// <summary>
		/// Each paint rewrites every Caption as beginIndex plus the cell's position, replacing any
		/// other caption. With beginIndex 1 and 12 cells, the captions run from 1 to 12.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
            int i = beginIndex;
			foreach (MButtonLayout button in buttons)
			{
                button.Caption = i.ToString();
				button.Paint(e.Graphics);
				i++;
			}
		}

        /// <summary>
        /// Draws cells and a sheet outline onto e, with positions given in millimetres and
        /// converted by LogX and LogY. pageIndex 0 prints the whole grid. pageIndex 1 prints
        /// columns 0 to 4, and any other value prints columns 5 to 9. Both of those modes index
        /// rows of 10 cells, so they match only a grid with 10 columns.
        /// </summary>
        public void Preprint(System.Drawing.Graphics e,
                             Double SheetL, Double SheetT, Double SheetW, Double SheetH,
                             Double Iconleft, Double Icontop, Double Iconheight, Double Iconwidth, Int32 pageIndex, bool Scale224Key = true, bool islack = false)
        {
            Double dblSheetLeft = SheetL;
            Double dblSheetTop = SheetT;
            Double dblLeft = dblSheetLeft + Iconleft; //图标开始X位置带单位MM
            Double dblTop = dblSheetTop + Icontop; //图标开始Y位置
            Double dblHeight = Iconheight;  //单个图标高度
            Double dblWidth = Iconwidth;  //单个图标宽度
            Double sheetWidth = SheetW;   //纸张宽度
            Double sheetHeight = SheetH;  //纸张高度
            int r = 0;
            int c = 0;

            int index = 0;

            Pen pen = new Pen(Color.Black, 1);

            int r1;   //起始列
            int c1;   //结束列

            // r1 is the first column and c1 is one past the last. They are read only when
            // pageIndex is not 0.
            if (pageIndex == 1)
            {
                r1 = 0;
                c1 = 5;
            }
            else
            {
                r1 = 5;
                c1 = 10;
            }

            int htmp = 0;
            int htmp1 = 0;

            for (r = 0; r < rowCount; r++)
            {
                Rectangle rec;
                if (pageIndex == 0)  //pageIndex=0为两列都打
                {
                    if (islack == false) //缺角
                    {
                        for (c = 0; c < colCount; c++)
                        {
                            index = r * colCount + c;

                            // In full mode the index is r × colCount + c, and each cell is shifted
                            // 5 units left of its millimetre position.
                            rec = new Rectangle(LogX(dblLeft + (dblWidth * c), e) - 5, LogY(dblTop + (dblHeight * r), e), LogX(dblWidth, e) + 1, LogY(dblHeight, e) + 1);

                            buttons[index].Paint(e, rec, true);
                        }
                    }
                    else
                    {
                        // Follows InitMembers' IsLack shape, where the last three rows hold
                        // colCount − 2 cells. These indexes match only a grid that was built with
                        // IsLack set.
                        if (r < rowCount - 3)
                        {
                            for (c = 0; c < colCount; c++)
                            {
                                index = r * colCount + c;
                                rec = new Rectangle(LogX(dblLeft + (dblWidth * c), e) - 5, LogY(dblTop + (dblHeight * r), e), LogX(dblWidth, e) + 1, LogY(dblHeight, e) + 1);

                                buttons[index].Paint(e, rec, true);
                            }
                        }
                        else
                        {
                            int lastcol = colCount - 2;
                            for (htmp1 = 0; htmp1 < lastcol; htmp1++)
                            {
                                // htmp counts the short rows already printed, each 2 cells shorter
                                // than a full row. With 5 rows of 4, rows 0 and 1 use indexes 0–7
                                // and row 2 uses 8–9. Row 3 uses 12 − 2, giving 10–11, and row 4
                                // uses 16 − 4, giving 12–13.
                                index = r * colCount - 2 * htmp + htmp1;

                                rec = new Rectangle(LogX(dblLeft + (dblWidth * htmp1), e) - 5, LogY(dblTop + (dblHeight * r), e), LogX(dblWidth, e) + 1, LogY(dblHeight, e) + 1);

                                buttons[index].Paint(e, rec, true);
                            }
                            htmp++;
                        }
                    }
                }
                else //栏1栏2单独打印
                {
                    for (c = r1; c < c1; c++)  //r1=0 :col=0-4  r1=5 :col=5-9分别打左右两栏
                    {
                        if (pageIndex == 1)
                        {
                            index = r * 10 + c;
                        }
                        else
                        {
                            // c1 is 10 here, so this is also r × 10 + c and picks columns 5–9.
                            index = r * c1 + c;
                        }


                        // Subtracting r1 moves either half to the left edge. No 5-unit shift is
                        // applied in this mode.
                        rec = new Rectangle(LogX(dblLeft + (dblWidth * (c - r1)), e), LogY(dblTop + (dblHeight * r), e), LogX(dblWidth, e) + 1, LogY(dblHeight, e) + 1);

                        buttons[index].Paint(e, rec, true);
                    }
                }
         

            }

            int x_pixel = LogX(dblSheetLeft, e);
            int y_pixel = LogY(dblSheetTop, e);
            int lenInPixel = LogX(sheetWidth, e); ;
            // LogX and LogY share one factor, so converting the height with LogX gives the same
            // value.
            int heightInPixel = LogX(sheetHeight, e);
            Rectangle rect = new Rectangle(x_pixel, y_pixel + 30, lenInPixel - 10, heightInPixel - 30);
            Rectangle PageRect = new Rectangle(x_pixel + 16, y_pixel + 58, lenInPixel - 42, heightInPixel - 72);
            Rectangle PageRect1 = new Rectangle(x_pixel + 14, y_pixel + 56, lenInPixel - 38, heightInPixel - 68);
            if (Scale224Key == true)
            {
                Point[] points = new Point[6];
                points[0].X = rect.Left - LogX(9, e);
                points[0].Y = rect.Top;
                points[1].X = rect.Left - LogX(10.5, e);
                points[1].Y = rect.Bottom + LogY(5, e);
                points[2].X = rect.Left + LogX(144.09, e);
                points[2].Y = rect.Bottom + LogY(10.5, e);
                points[3].X = rect.Left + lenInPixel;
                points[3].Y = rect.Top + heightInPixel + LogY(9, e);
                points[4].X = rect.Right;
                points[4].Y = rect.Top;
                points[5].X = rect.Left - LogX(9, e);
                points[5].Y = rect.Top;
                e.DrawLines(pen, points);
            }
            else
            {
                Pen blackPen = new Pen(Color.Black, 1);
                Pen whitePen = new Pen(Color.White, 0);
                // Draws dashes of 5 with gaps of 2, measured in multiples of the pen width.
                blackPen.DashPattern = new float[] { 5, 2 };
                //----------------印黑框
                e.DrawRectangle(whitePen, rect);
                e.DrawRectangle(blackPen, PageRect1);
                e.DrawRectangle(pen, PageRect);
            }

        }

		/// <summary>
		/// Rebuilds both collections, so all loaded captions, fonts and selections are lost; this
		/// runs whenever a layout property changes. Each cell starts at kbOffSet in client
		/// coordinates and moves by button size plus offSet.
		/// </summary>
		private void InitMembers()
		{
			// buttonSize is set only here, so new values from ButtonWidth and ButtonHeight appear
			// at the next rebuild.
			this.buttonSize = new Size(this.buttonWidth, this.buttonHeight);
			this.buttons = new MButtonLayoutCollection();
			this.selectedButton = new MButtonLayoutCollection();

			if (IsLack == false)
			{
				for (int y = 0; y < rowCount; y++)
				{
					for (int x = 0; x < colCount; x++)
					{
						MButtonLayout button = new MButtonLayout();
						// Each cell starts one size plus offSet after the previous one. With width
						// 50, gap 2 and kbOffSet 0, the columns start at 0, 52, 104 and 156.
						button.Bounds = new Rectangle((kbOffSet + ((this.buttonSize.Width + this.offSet) * x)), (kbOffSet + ((this.buttonSize.Height + this.offSet) * y)), this.buttonSize.Width, this.buttonSize.Height);
						MButtonLayout button2 = button;
						button2.Caption = (beginIndex + this.Buttons.Count).ToString();
						this.Buttons.Add(button2);
					}

				}
			}
			else
			{
				for (int y = 0; y < rowCount; y++)
				{
					// With fewer than 3 rows, rowCount − 3 is negative, so every row is short. A
					// colCount of 2 or less leaves the short rows empty.
					if (y < rowCount - 3)
					{
						for (int x = 0; x < colCount; x++)
						{
							MButtonLayout button = new MButtonLayout();
							button.Bounds = new Rectangle((kbOffSet + ((this.buttonSize.Width + this.offSet) * x)), (kbOffSet + ((this.buttonSize.Height + this.offSet) * y)), this.buttonSize.Width, this.buttonSize.Height);
							MButtonLayout button2 = button;
							button2.Caption = (beginIndex + this.Buttons.Count).ToString();
							this.Buttons.Add(button2);
						}
					}
					else
					{

						for (int x = 0; x < colCount - 2; x++)
						{
							MButtonLayout button = new MButtonLayout();
							button.Bounds = new Rectangle((kbOffSet + ((this.buttonSize.Width + this.offSet) * x)), (kbOffSet + ((this.buttonSize.Height + this.offSet) * y)), this.buttonSize.Width, this.buttonSize.Height);
							MButtonLayout button2 = button;
							button2.Caption = (beginIndex + this.Buttons.Count).ToString();
							this.Buttons.Add(button2);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds one rectangle from the two points, whichever way the drag went, and flips
		/// Selected on each cell it meets. A cell that becomes selected is added to selectedButton
		/// if it is not listed yet. Every other hit cell is removed from the list.
		/// </summary>
		private void SelectButtons()
		{
			int minX = Math.Min(this.startPoint.X, this.endPoint.X);
			int minY = Math.Min(this.startPoint.Y, this.endPoint.Y);
			int w = Math.Abs((int)(this.startPoint.X - this.endPoint.X));
			int h = Math.Abs((int)(this.startPoint.Y - this.endPoint.Y));
			Rectangle rec = new Rectangle(minX, minY, w, h);
			foreach (MButtonLayout bt in this.buttons)
			{
				if (bt.Bounds.IntersectsWith(rec))
				{
					bt.Selected = !bt.Selected;
					if (!this.selectedButton.Contains(bt) && bt.Selected)
					{
						this.selectedButton.Add(bt);
					}
					else
					{
						this.selectedButton.Remove(bt);
					}
				}
			}
		}

		/// <summary>
		/// Clears the list and every cell's flag together, but does not repaint.
		/// </summary>
		public void ClearButtonStatus()
		{
			selectedButton.Clear();
			foreach (MButtonLayout bt in buttons)
			{
				bt.Selected = false;
			}
		}

		/// <summary>
		/// Resets all 100 entries to 255 first, so values from an earlier, longer list do not
		/// remain. An empty string stops there, because splitting it gives one empty item that
		/// cannot be parsed. More than 100 items run past the array.
		/// </summary>
		private void SetInvalidVal(string val)
		{
			string[] sArray = val.Split(new char[] { ',' });
			int i = 0;
			for (i = 0; i < invalidIndex.Length; i++)
			{
				invalidIndex[i] = 255;
			}
			if (val != string.Empty)
			{
				for (i = 0; i < sArray.Length; i++)
				{
					invalidIndex[i] = Convert.ToInt16(sArray[i].ToString());
				}
			}
		}

		/// <summary>
		/// Write-only, and it neither rebuilds nor repaints.
		/// </summary>
		public int ButtonHeight
		{
			set
			{
				buttonHeight = value;
			}
		}

		public MButtonLayoutCollection Buttons
		{
			get
			{
				return buttons;
			}
		}

		public int ButtonWidth
		{
			get
			{
				return buttonWidth;
			}
			set
			{
				buttonWidth = value;
			}
		}

		/// <summary>
		/// Only a changed value rebuilds and repaints, so setting the same count keeps the loaded
		/// cell data.
		/// </summary>
		public int ColumnsCount
		{
			get
			{
				return colCount;
			}
			set
			{
				if (colCount != value)
				{
					colCount = value;
					InitMembers();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// A new value reselects against StartPoint and repaints.
		/// </summary>
		public Point EndPoint
		{
			get
			{
				return endPoint;
			}
			set
			{
				if (endPoint != value)
				{
					endPoint = value;
					SelectButtons();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Hides the control's own Height. Setting it stores h and rebuilds the grid, but does not
		/// resize the control.
		/// </summary>
		public int Height
		{
			get
			{
				return h;
			}
			set
			{
				if (h != value)
				{
					h = value;
					InitMembers();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Replaces the index list and repaints without rebuilding the cells.
		/// </summary>
		public string InvalidVal
		{
			set
			{
				SetInvalidVal(value);
				this.Invalidate();
			}
		}

		public int OffSet
		{
			get
			{
				return offSet;
			}
			set
			{
				if (offSet != value)
				{
					offSet = value;
					InitMembers();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Unlike the other layout setters, this rebuilds even when the value is unchanged, which
		/// discards loaded data.
		/// </summary>
		public int Beginindex
		{
			get
			{
				return beginIndex;
			}
			set
			{
				beginIndex = value;
				InitMembers();
				this.Invalidate();
			}
		}

		public int RowsCount
		{
			get
			{
				return rowCount;
			}
			set
			{
				if (rowCount != value)
				{
					rowCount = value;
					InitMembers();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Applies pending KbOffSet, ButtonWidth, ButtonHeight and IsLack values, but discards
		/// loaded data and the selection.
		/// </summary>
		public void OnRefresh()
		{
			InitMembers();
			this.Invalidate();
		}

		/// <summary>
		/// Only InitMembers reads this, so set it before a rebuild such as OnRefresh.
		/// </summary>
		public bool IsLack { get; set; }
		public MButtonLayoutCollection SelectedButtons
		{
			get
			{
				return selectedButton;
			}
		}

		/// <summary>
		/// Stores the corner without reselecting. Selection runs only when EndPoint changes, so set
		/// StartPoint first.
		/// </summary>
		public Point StartPoint
		{
  			get
			{
				return startPoint;
			}
			set
			{
				startPoint = value;
			}
		}

		/// <summary>
		/// Hides the control's Width the same way Height does.
		/// </summary>
		public int Width
		{
			get
			{
				return w;
			}
			set
			{
				if (w != value)
				{
					w = value;
					InitMembers();
					this.Invalidate();
				}
			}
		}
	}
}
