/*
 * Lays out a grid of ButtonLayout objects at 1:1 scale, paints them with numbered row and column
 * rulers, and prints them onto a sheet. BuildButtons creates the buttons from the row, column,
 * size and IsLack settings, and LoadFormDb then fills them from a DataTable by position.
 * Left-button drags update StartPoint and EndPoint, and EndPoint's setter recomputes
 * SelectedButtons from the drag rectangle. Preprint converts millimetre positions to device pixels
 * through LogX and LogY and draws the buttons and a sheet outline. The layout setters that change
 * geometry rebuild the buttons, which drops any data loaded earlier.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace velveRex.Controls
{
	/// <summary>
	/// 实行面板1:1布局
	/// 如果IsLack==1 则最后三行各少两个按钮
	/// 如果IsLack==2 则最后两行各少一个按钮
	/// </summary>
	public class PanelLayout : UserControl
	{
		/// <summary>
		/// Set from buttonWidth and buttonHeight only inside BuildButtons, so painting uses the
		/// size from the last rebuild.
		/// </summary>
		private Size buttonSize;

		private int buttonHeight;

		private int buttonWidth;

		private ButtonLayoutCollection buttons;

		private int columnsCount;

		private Point startPoint;

		private int panelHeight;

		/// <summary>
		/// Holds 100 zeros until InvalidVal is set, so until then GetValidIndex reports only index
		/// 0 as invalid.
		/// </summary>
		private int[] invalidIndexes;

		private int offSet;

		private int rowsCount;

		private ButtonLayoutCollection selectedButtons;

		private Point endPoint;

		private int panelWidth;

		/// <summary>
		/// Width of the ruler margin on the left and top; the grid starts at this offset on both
		/// axes.
		/// </summary>
		private int kbOffSet;

		private Rectangle labelRect;

		[DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		public PanelLayout()
			: base()
		{
			buttonHeight = 50;
			buttonWidth = 50;
			columnsCount = 4;
			panelHeight = 150;
			invalidIndexes = new int[100];
			offSet = 2;
			rowsCount = 3;
			panelWidth = 150;
			kbOffSet = 30;
			labelRect = new Rectangle(0, 0, 30, 30);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// IsLack is still 0 here, so the first build is always a full rowsCount by
			// columnsCount grid.
			BuildButtons();
		}

		/// <summary>
		/// Returns -1 when index appears in invalidIndexes and 0 otherwise; the 255 fill from
		/// ParseInvalidIndexes keeps unused slots from matching ordinary indexes.
		/// </summary>
		public int GetValidIndex(int index)
		{
			for (int i = 0; i < invalidIndexes.Length; i++)
			{
				if (invalidIndexes[i] == index)
				{
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Row i of the table fills buttons[i], so the table order must match the button order from
		/// BuildButtons; a table with more rows than buttons fails on indexing, and an unparsable
		/// number throws from Convert.
		/// </summary>
		public void LoadFormDb(DataTable tb)
		{
			for (int i = 0; i < tb.Rows.Count; i++)
			{
				DataRow dr = tb.Rows[i];
				string font1 = dr["SFontName"].ToString();
				int fontSize1 = Convert.ToInt32(dr["SFontSize"].ToString());
				int FontStyle1 = Convert.ToInt32(dr["SFontStyle"].ToString());
				int FontColor1 = Convert.ToInt32(dr["SFontColor"].ToString());
				int BackColor1 = Convert.ToInt32(dr["SBackColor"].ToString());

				// The style column is cast straight to the FontStyle flags, and the colour columns
				// are read as packed ARGB integers.
				Font f1 = new Font(font1, fontSize1, (FontStyle)FontStyle1);
				buttons[i].UpCaption = dr["SFontEngLab"].ToString();
				buttons[i].UpCode = dr["SFontCode"].ToString();
				buttons[i].UpPrice = Convert.ToDouble(dr["SPrice"].ToString());
				buttons[i].UpFont = f1;
				buttons[i].UpFontColor = Color.FromArgb(FontColor1);
				buttons[i].UpBackColor = Color.FromArgb(BackColor1);


				string font2 = dr["BFontName"].ToString();
				int fontSize2 = Convert.ToInt32(dr["BFontSize"].ToString());
				int FontStyle2 = Convert.ToInt32(dr["BFontStyle"].ToString());
				int FontColor2 = Convert.ToInt32(dr["BFontColor"].ToString());
				int BackColor2 = Convert.ToInt32(dr["BBackColor"].ToString());

				Font f2 = new Font(font2, fontSize2, (FontStyle)FontStyle2);
				buttons[i].DownCaption = dr["BFontEngLab"].ToString();
				buttons[i].DownCode = dr["BFontCode"].ToString();
				buttons[i].DownPrice = Convert.ToDouble(dr["BPrice"].ToString());
				buttons[i].DownFont = f2;
				buttons[i].DownFontColor = Color.FromArgb(FontColor2);
				buttons[i].DownBackColor = Color.FromArgb(BackColor2);
				buttons[i].UpTypeIndex = Convert.ToInt32(dr["Spage"].ToString());
				buttons[i].DownTypeIndex = Convert.ToInt32(dr["BPage"].ToString());
				if (dr["Isnor"].ToString() == "1")
				{
					buttons[i].IsLine = true;
				}
				else
				{
					buttons[i].IsLine = false;
				}
			}
		}
		//获得图形指定点的X坐标；  
		public int LogX(double x, Graphics e)
		{
			// Converts millimetres to pixels at a fixed 51 dots per inch, for example 10 mm gives
			// 10 / 25.4 × 51 ≈ 20.08, rounded to 20.
			float dpi = 51f;
			return Convert.ToInt32(Math.Round((x / 25.4) * dpi));
		}


		public int LogY(double y, Graphics e)
		{
			float dpi = 51f;
			return Convert.ToInt32(Math.Round((y / 25.4) * dpi));
		}

		/// <summary>
		/// Reads two device capabilities from a temporary panel's screen DC and scales length by
		/// their ratio, adding 0.5 to the result.
		/// </summary>
		public static double MillimetersToPixelsWidth(double length)
		{
			var panel = new Panel();
			using (Graphics gr = Graphics.FromHwnd(panel.Handle))
			{
				var hdc = gr.GetHdc();
				var lpy = GetDeviceCaps(hdc, 4);
				var lpx = GetDeviceCaps(hdc, 8);
				gr.ReleaseHdc(hdc);
				return (((double)lpx / lpy) * length) + 0.5;
			}
		}

		/// <summary>
		/// Setting EndPoint together with StartPoint starts a new drag rectangle at the press
		/// location.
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

		/// <summary>
		/// Each move while the left button is held goes through the EndPoint setter, which
		/// reselects and repaints.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
			{
				EndPoint = e.Location;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left)
			{
			}
		}

		/// <summary>
		/// Centres str both ways inside rect with a bold 11-point font.
		/// </summary>
		private void DrawCenteredText(System.Drawing.Graphics e, Rectangle rect, string str)
		{
			Font font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
			SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			StringFormat format = new System.Drawing.StringFormat();
			format.Alignment = System.Drawing.StringAlignment.Center;
			format.LineAlignment = System.Drawing.StringAlignment.Center;
			e.DrawString(str, font, brush, rect, format);
		}

		/// <summary>
		/// Buttons paint first, then the rulers are drawn over the left and top margins.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (ButtonLayout button in buttons)
			{
				button.Paint(e.Graphics);
			}

			Pen pur = new Pen(ColorTranslator.FromHtml("#8058FA"), 1);
			for (int j = 0; j < rowsCount; j++)
			{
				labelRect.X = 0;
				// The 30-pixel label box is centred on row j; with 50-pixel buttons, offset 2 and
				// margin 30, row 0 gives Y = 30 + 0 + 25 − 15 = 40.
				labelRect.Y = kbOffSet + ((buttonSize.Height + offSet) * j) + (buttonSize.Height / 2) - 15;
				DrawCenteredText(e.Graphics, labelRect, (j + 1).ToString());
				labelRect.X = 0;
				labelRect.Y = kbOffSet + ((buttonSize.Height + offSet) * j);
				e.Graphics.DrawLine(pur, new Point(labelRect.X, labelRect.Y), new Point(kbOffSet, labelRect.Y));
			}

			labelRect.X = 0;
			// Closing tick below the last row; with the defaults it falls at 30 + 52 × 3 = 186.
			labelRect.Y = kbOffSet + ((buttonSize.Height + offSet) * rowsCount);
			e.Graphics.DrawLine(pur, new Point(labelRect.X, labelRect.Y), new Point(kbOffSet, labelRect.Y));
			for (int k = 0; k < columnsCount; k++)
			{
				// Same centring as the row labels, applied to column k along the top margin.
				labelRect.X = kbOffSet + ((buttonSize.Width + offSet) * k) + (buttonSize.Width / 2) - 15;
				labelRect.Y = 0;
				DrawCenteredText(e.Graphics, labelRect, (k + 1).ToString());
				labelRect.X = kbOffSet + ((buttonSize.Width + offSet) * k);
				labelRect.Y = 0;
				e.Graphics.DrawLine(pur, new Point(labelRect.X, labelRect.Y), new Point(labelRect.X, kbOffSet));
			}

			// Closing tick after the last column, mirroring the final row tick.
			labelRect.X = kbOffSet + ((buttonSize.Width + offSet) * columnsCount);
			labelRect.Y = 0;
			e.Graphics.DrawLine(pur, new Point(labelRect.X, labelRect.Y), new Point(labelRect.X, kbOffSet));
		}

		/// <summary>
		/// Sheet and icon values are millimetres converted by LogX and LogY. pageIndex 0 prints the
		/// whole grid, following the same IsLack row shapes as BuildButtons, with a 5-pixel left
		/// shift; any other pageIndex prints half of a 10-column row, without that shift and
		/// ignoring islack.
		/// </summary>
		public void Preprint(Graphics e, double SheetL, double SheetT, double SheetW, double SheetH,
			double Iconleft, double Icontop, double Iconheight, double Iconwidth, int pageIndex, bool Scale224Key = true
			, int islack = 0)//1:1打印会用到这些参数
		{
			double SheetL1 = SheetL;
			double SheetT1 = SheetT;
			double L = SheetL1 + Iconleft;
			double T = SheetT1 + Icontop;
			double H = Iconheight;//图标的高

			double W = Iconwidth;

			int i = 0;
			int j = 0;
			int index = 0;
			Pen pen1 = new Pen(Color.Black, 1);
			int start = 0, end = 0, last = 0;
			// Page 1 prints columns 0–4 and every other non-zero page prints columns 5–9.
			if (pageIndex == 1)//通过这些参数控制打印的数
			{
				start = 0;
				end = 5;
			}
			else
			{
				start = 5;
				end = 10;
			}
			for (i = 0; i < rowsCount; i++)
			{
				// Row i is drawn at T + H × i and column j at L + W × j, so each button occupies
				// one icon cell.
				if (pageIndex == 0)
				{
					if (islack == 0)
					{
						for (j = 0; j < columnsCount; j++)
						{
							index = i * columnsCount + j;
							Rectangle r = new Rectangle(LogX(L + (W * j), e) - 5, LogY(T + (H * i), e), LogX(W, e) + 1, LogY(H, e) + 1);//偏移-2mm
							buttons[index].Paint(e, r, true);
						}
					}

					if (islack == 1)
					{
						// In the shortened rows, last counts the shortened rows already printed,
						// which keeps index in step with the packed buttons list. With 3 rows and
						// 4 columns, all three rows are short and print indexes 0–1, 2–3 and 4–5.
						if (i < rowsCount - 3)
						{
							for (j = 0; j < columnsCount; j++)
							{
								index = i * columnsCount + j;
								Rectangle r = new Rectangle(LogX(L + (W * j), e) - 5, LogY(T + (H * i), e), LogX(W, e) + 1, LogY(H, e) + 1);//偏移-2mm
								buttons[index].Paint(e, r, true);
							}
						}
						else
						{
							for (j = 0; j < columnsCount - 2; j++)
							{
								index = i * columnsCount - (2 * last) + j;
								Rectangle r = new Rectangle(LogX(L + (W * j), e) - 5, LogY(T + (H * i), e), LogX(W, e) + 1, LogY(H, e) + 1);//偏移-2mm
								buttons[index].Paint(e, r, true);
							}
							last += 1;
						}
					}
					if (islack == 2)
					{
						if (i < rowsCount - 2)
						{
							for (j = 0; j < columnsCount; j++)
							{
								index = i * columnsCount + j;
								Rectangle r = new Rectangle(LogX(L + (W * j), e) - 5, LogY(T + (H * i), e), LogX(W, e) + 1, LogY(H, e) + 1);//偏移-2mm
								buttons[index].Paint(e, r, true);
							}
						}
						else
						{
							for (j = 0; j < columnsCount - 1; j++)
							{
								// With 3 rows and 4 columns, row 0 prints 0–3, and the short rows
								// print i × 4 − last + j, which gives 4–6 and then 7–9.
								index = i * columnsCount - last + j;
								Rectangle r = new Rectangle(LogX(L + (W * j), e) - 5, LogY(T + (H * i), e), LogX(W, e) + 1, LogY(H, e) + 1);//偏移-2mm
								buttons[index].Paint(e, r, true);
							}
							last += 1;
						}
					}
				}
				else
				{
					for (j = start; j < end; j++)
					{
						if (pageIndex == 1)
						{
							// Both branches give i × 10 + j, because end is 10 on the second page,
							// so buttons are read as rows of ten.
							index = i * 10 + j;
						}
						else
						{
							index = i * end + j;
						}
						// Subtracting start moves the second page's columns back to the left edge
						// of the sheet.
						Rectangle r = new Rectangle(LogX(L + (W * (j - start)), e), LogY(T + (H * i), e), LogX(W, e) + 1, LogY(H, e) + 1);
						buttons[index].Paint(e, r, true);
					}
				}
			}
			int ofX = LogX(SheetL, e);
			int ofY = LogY(SheetT, e);
			int ofW = LogX(SheetW, e);
			int ofH = LogY(SheetH, e);

			//折叠膜图形
			Rectangle rectgle = new Rectangle(ofX, ofY + 30, ofW - 10, ofH - 30);
			Rectangle rowrectangle = new Rectangle(ofX + 16, ofY + 58, ofW - 42, ofH - 72);
			Rectangle circlerectangle = new Rectangle(ofX + 14, ofY + 56, ofW - 38, ofH - 68);
			// The fold outline has insets fixed in pixels, so it does not scale with the
			// millimetre conversion.
			if (Scale224Key)
			{
				// The sixth point repeats the first, so DrawLines closes the shape.
				Point[] point = new Point[6];
				point[0].X = (rectgle.Left - LogX(9, e));//左上角
				point[0].Y = rectgle.Top;
				point[1].X = (rectgle.Left - LogX(10.5, e));
				point[1].Y = rectgle.Bottom + LogY(5, e);
				point[2].X = (rectgle.Left + LogX(144.09, e));
				point[2].Y = rectgle.Bottom + LogY(10.5, e);
				point[3].X = (rectgle.Left + ofW);
				point[3].Y = rectgle.Top + ofH + LogY(9, e);
				point[4].X = (rectgle.Right);
				point[4].Y = rectgle.Top;
				point[5].X = (rectgle.Left - LogX(9, e));
				point[5].Y = rectgle.Top;
				e.DrawLines(pen1, point);
			}
			else
			{
				// The dash pattern draws 5 units on and 2 off for the middle rectangle, while the
				// outer rectangle uses a white pen.
				Pen pen2 = new Pen(Color.Black, 1);

				Pen pen = new Pen(Color.White, 0);
				pen2.DashPattern = new float[] { 5, 2 };
				e.DrawRectangle(pen, rectgle);
				e.DrawRectangle(pen2, circlerectangle);
				e.DrawRectangle(pen1, rowrectangle);
			}
		}

		/// <summary>
		/// Rebuilding replaces both collections, which drops any loaded captions and selection.
		/// Callers must run LoadFormDb again afterwards. Bounds are in client coordinates.
		/// </summary>
		private void BuildButtons()
		{
			// Geometry is in client pixels: column j starts at kbOffSet + (width + offSet) × j, so
			// with the defaults column 1 starts at 30 + 52 = 82.
			buttonSize = new Size(buttonWidth, buttonHeight);
			buttons = new ButtonLayoutCollection();
			selectedButtons = new ButtonLayoutCollection();
			int i;
			int j;
			ButtonLayout button;
			if (IsLack == 0)
			{
				for (i = 0; i < rowsCount; i++)
				{
					for (j = 0; j < columnsCount; j++)
					{
						//kbOffSet 默认偏移30
						button = new ButtonLayout { Bounds = new Rectangle(kbOffSet + ((buttonSize.Width + offSet) * j), kbOffSet + ((buttonSize.Height + offSet) * i), buttonSize.Width, buttonSize.Height) };
						Buttons.Add(button);
					}
				}

				return;
			}
			// Rows from rowsCount − 3 down hold two fewer buttons, and buttons are added row by
			// row with no gaps, so later indexes shift.
			if (IsLack == 1)
			{
				for (i = 0; i < rowsCount; i++)
				{
					if (i < rowsCount - 3)
					{
						for (j = 0; j < columnsCount; j++)
						{
							//kbOffSet 默认偏移30
							button = new ButtonLayout { Bounds = new Rectangle(kbOffSet + ((buttonSize.Width + offSet) * j), kbOffSet + ((buttonSize.Height + offSet) * i), buttonSize.Width, buttonSize.Height) };
							Buttons.Add(button);
						}
					}
					else
					{
						for (j = 0; j < columnsCount - 2; j++)
						{
							//kbOffSet 默认偏移30
							button = new ButtonLayout { Bounds = new Rectangle(kbOffSet + ((buttonSize.Width + offSet) * j), kbOffSet + ((buttonSize.Height + offSet) * i), buttonSize.Width, buttonSize.Height) };
							Buttons.Add(button);
						}
					}
				}

				return;
			}

			if (IsLack == 2)
			{
				for (i = 0; i < rowsCount; i++)
				{
					if (i < rowsCount - 2)
					{
						for (j = 0; j < columnsCount; j++)
						{
							//kbOffSet 默认偏移30
							button = new ButtonLayout { Bounds = new Rectangle(kbOffSet + ((buttonSize.Width + offSet) * j), kbOffSet + ((buttonSize.Height + offSet) * i), buttonSize.Width, buttonSize.Height) };
							Buttons.Add(button);
						}
					}
					else
					{
						// Rows from rowsCount − 2 down hold one fewer button; IsLack values other
						// than 0, 1 and 2 leave both collections empty.
						for (j = 0; j < columnsCount - 1; j++)
						{
							//kbOffSet 默认偏移30
							button = new ButtonLayout { Bounds = new Rectangle(kbOffSet + ((buttonSize.Width + offSet) * j), kbOffSet + ((buttonSize.Height + offSet) * i), buttonSize.Width, buttonSize.Height) };
							Buttons.Add(button);
						}
					}
				}
			}
		}

		private void UpdateSelection()
		{
			// Taking min and abs builds the same rectangle whichever direction the drag goes.
			int x = Math.Min(startPoint.X, endPoint.X);
			int y = Math.Min(startPoint.Y, endPoint.Y);
			int width = Math.Abs(startPoint.X - endPoint.X);
			int height = Math.Abs(startPoint.Y - endPoint.Y);
			Rectangle rt = new Rectangle(x, y, width, height);
			// The selection is rebuilt from scratch on each call, and every button's Selected flag
			// is rewritten.
			selectedButtons.Clear();
			foreach (ButtonLayout button in this.buttons)
			{
				if (button.Bounds.IntersectsWith(rt))
				{
					button.Selected = true;
					selectedButtons.Add(button);
				}
				else
				{
					button.Selected = false;
				}
			}
		}

		private void ParseInvalidIndexes(string val)
		{
			// Accepts a comma-separated list such as "3,7", which gives 3, 7, 255, 255 and so on;
			// more than 100 entries overflow the array, and a non-numeric entry throws.
			string[] ss = val.Split(',');
			for (int i = 0; i < invalidIndexes.Length; i++)
			{
				invalidIndexes[i] = 255;
			}

			// An empty string leaves every slot at 255, so no index is reported invalid.
			if (val != string.Empty)
				for (int i = 0; i < ss.Length; i++)
				{
					invalidIndexes[i] = Convert.ToInt16(ss[i]);
				}
		}

		/// <summary>
		/// Unlike the count setters, this does not rebuild; call OnRefresh for a new size to take
		/// effect.
		/// </summary>
		public int ButtonHeight
		{
			set
			{
				buttonHeight = value;
			}
		}

		public ButtonLayoutCollection Buttons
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

		//控制当前界面的列和行
		public int ColumnsCount
		{
			get
			{
				return columnsCount;
			}
			set
			{
				// Skipping equal values avoids a rebuild that would discard loaded button data.
				if (columnsCount == value)
				{
					return;
				}

				columnsCount = value;
				BuildButtons();
				this.Invalidate();
			}
		}

		public Point EndPoint
		{
			get
			{
				return endPoint;
			}
			set
			{
				// The early return means setting the same point again neither reselects nor
				// repaints.
				if (endPoint == value)
				{
					return;
				}

				endPoint = value;
				UpdateSelection();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Hides the base control's Height; this value and panelWidth are separate from the
		/// control's actual size.
		/// </summary>
		public int Height
		{
			get
			{
				return panelHeight;
			}
			set
			{
				if (panelHeight == value)
				{
					return;
				}

				panelHeight = value;
				BuildButtons();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Write-only; parses the list and repaints.
		/// </summary>
		public string InvalidVal
		{
			set
			{
				ParseInvalidIndexes(value);
				this.Invalidate();
			}
		}

		public int KbOffSet
		{
			get
			{
				return kbOffSet;
			}
			// Does not rebuild, so the grid keeps its old origin until OnRefresh or another
			// rebuilding setter runs.
			set
			{
				kbOffSet = value;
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
				if (offSet == value)
				{
					return;
				}

				offSet = value;
				BuildButtons();
				this.Invalidate();
			}
		}

		public int RowsCount
		{
			get
			{
				return rowsCount;
			}
			set
			{
				if (rowsCount == value)
				{
					return;
				}

				rowsCount = value;
				BuildButtons();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Needed after changing IsLack, ButtonWidth, ButtonHeight or KbOffSet, which do not
		/// rebuild on their own.
		/// </summary>
		public void OnRefresh()
		{
			this.BuildButtons();
			this.Invalidate();
		}

		/// <summary>
		/// Read only by BuildButtons; changing it has no effect until the next rebuild.
		/// </summary>
		public Int32 IsLack { get; set; }

		public ButtonLayoutCollection SelectedButtons
		{
			get
			{
				return selectedButtons;
			}
		}

		public Point StartPoint
		{
			get
			{
				return startPoint;
			}
			// Unlike EndPoint, setting this does not recompute the selection.
			set
			{
				startPoint = value;
			}
		}

		public int Width
		{
			get
			{
				return panelWidth;
			}
			set
			{
				if (panelWidth == value)
				{
					return;
				}

				panelWidth = value;
				BuildButtons();
				this.Invalidate();
			}
		}
	}
}
