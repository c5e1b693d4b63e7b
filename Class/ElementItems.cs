/*
 * Holds the settings of single label elements and groups them into a list that also carries
 * caption, row, index, version, type and position. Size, type, value, id, label option,
 * multinomial flag and visibility are set once by the constructor and then only read; the min/max
 * sizes, the corner flag and the print, time and date formats stay at their field defaults until
 * set. ElementItems.Add builds an element and appends it, IndexOfItem finds one by Id, and
 * InitProperty pushes one print, time and date setting onto every element already in the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Class
{
	/// <summary>
	/// Description of ElementItems.
	/// </summary>
	[System.ComponentModel.ListBindable(false)]
	public class ElementItem
	{
		/// <summary>
		/// Field defaults apply to anything the constructor leaves untouched: the date format
		/// starts at YYYYMMDD, the time format at NULL, the min and max sizes at 0, and the corner
		/// flag at true.
		/// </summary>
		string Fcaption = "";
		DateFormatOption Fdateformat = DateFormatOption.YYYYMMDD;
		string Fdisplay = "";
		int Fvalue;
		int Fwidth;
		int Fheight;
		int Fid;
		bool FIslabelcorneritemUse = true;
		LabelDataOption FLabelOption = LabelDataOption.ldoNULL;
		int FMaxHeight;
		int FMaxWidth;
		int FMinHeight;
		int FMinWidth;
		bool FMultinomial = true;
		bool FPrintUnit;
		int FPropertyId;
		TimeFormatOption FTimeFormat = TimeFormatOption.NULL;
		int Ftype;
		bool FVisible = true;
		/// <summary>
		/// Stored from the constructor's last argument and then exposed as a public field, so
		/// callers can replace it directly.
		/// </summary>
		public PropertyPeriods Visibles;
		
		
		/// <summary>
		/// The parameter order here differs from ElementItems.Add: width, height, multinomial,
		/// label option, visibility and periods come last. Callers passing arguments by position
		/// must follow this order.
		/// </summary>
		public ElementItem(int n, int mode, int ptyid, string cap, string display, int value, int w, int h, bool mul, LabelDataOption ldop, bool b, PropertyPeriods Viss) {
			Ftype = mode;
			FPropertyId = ptyid;
			
			Fcaption = cap;
			Fvalue = value;
			
			Fwidth = w;
			Fheight = h;
			

			FMultinomial = mul;
			
			Fid = n;
			FLabelOption = ldop;
			FVisible = b;
			Fdisplay = display;
			
			
			Visibles = Viss;
		}
			
		public string Caption {
			get{return Fcaption;}
			set{Fcaption = value;}
		}
		
		/// <summary>
		/// 日期类型
		/// </summary>
		public DateFormatOption DateFormat {
			get{return Fdateformat;}
			set{Fdateformat = value;}
		}
		
		/// <summary>
		/// 显示名称
		/// </summary>
		public string DisplayName {
			get{return Fdisplay;}
			set{Fdisplay = value;}
		}
		/// <summary>
		/// 高度，不能更改
		/// </summary>
		public int Height {
			get{return Fheight;}
		}
		
		/// <summary>
		/// 标识
		/// </summary>
		public int Id {
			get{return Fid;}
		}
		
		/// <summary>
		/// 该元素是否使用label的放大因子，或框
		/// </summary>
		public bool IslabelcorneritemUse {
			get{return FIslabelcorneritemUse;}
			set{FIslabelcorneritemUse = value;}
		}
		
		/// <summary>
		/// 标签类型
		/// </summary>
		public LabelDataOption LabelOption {
			get{return FLabelOption;}
		}
		
		/// <summary>
		/// 元素最大的高度
		/// </summary>
		public int MaxHeight {
			get{return FMaxHeight;}
			set{ FMaxHeight = value;}
		}
		
		/// <summary>
		/// 元素最大的宽度
		/// </summary>
		public int MaxWidth {
			get{return FMaxWidth;}
			set{ FMaxWidth = value;}
		}
		
		/// <summary>
		/// 最小的高度
		/// </summary>
		public int MinHeight {
			get{return FMinHeight;}
			set{ FMinHeight = value;}
		}
		
		/// <summary>
		/// 最小的宽度
		/// </summary>
		public int MinWidth {
			get{return FMinWidth;}
			set{ FMinWidth = value;}
		}
		
		/// <summary>
		/// 是否多项
		/// </summary>
		public bool Multinomial {
			get{return FMultinomial;}
		}
		
		/// <summary>
		/// 是否打印
		/// </summary>
		public bool PrintUnit {
			get{return FPrintUnit;}
			set{FPrintUnit = value;}
		}
		
		/// <summary>
		/// 属性ID
		/// </summary>
		public int PropertyId {
			get{return FPropertyId;}
			set{FPropertyId = value;}
		}
		/// <summary>
		/// 时间类型
		/// </summary>
		public TimeFormatOption TimeFormat {
			get{return FTimeFormat;}
			set{FTimeFormat = value;}
		}
		
		/// <summary>
		/// 类型
		/// </summary>
		public int Type {
			get{return Ftype;}
		}
		/// <summary>
		/// 值
		/// </summary>
		public int Value {
			get{return Fvalue;}
		}
		/// <summary>
		/// 可显示
		/// </summary>
		public bool Visible {
			get{return FVisible;}
		}
		/// <summary>
		/// 宽度不能修改
		/// </summary>
		public int Width {
			get{return Fwidth;}
		}
	}
	
	/// <summary>
	/// 标签元素数组
	/// </summary>
	public class ElementItems : List<ElementItem> {
		/// <summary>
		/// List-level state that belongs to the group of elements, not to any one element.
		/// </summary>
		string Fcaption = "";
		int Findex;
		LabelVersion Flabelversion = LabelVersion.lvV1000;
		public EventHandler onclick;
		public EventHandler ondbclick;
		ElementLabelType Ftype = ElementLabelType.eltNull;
		int FX;
		int FY;
		int Frow;
		
		/// <summary>
		/// 标签元素数组
		/// </summary>
		public ElementItems(ElementLabelType mode, string cap, int irow, int idx ) {
			// Only row, index, type and caption are set here; the version keeps lvV1000 and X, Y
			// stay 0.
			Frow = irow;
			Findex = idx;
			Ftype = mode;
			Fcaption = cap;

		}
		
		/// <summary>
		/// 新增标签
		/// </summary>
		public ElementItem Add(int n, int mode, int ptyid, string cap, string display, int value, PropertyPeriods Viss, bool mul, int w, int h, LabelDataOption ldop, bool visible)
		{
			
			// Add takes its arguments in a different order from the constructor, so they are
			// rearranged here. For example, Viss moves from seventh place to last, and w, h move
			// ahead of mul.
			ElementItem result = new ElementItem(n, mode, ptyid, cap, display, value, w,h, mul, ldop, visible,Viss);
			// The argument is an ElementItem, so this calls the inherited List.Add rather than
			// recursing into this overload.
			this.Add(result);
			return result;
		}
		
		/// <summary>
		/// 查找元素
		/// </summary>
		public ElementItem IndexOfItem(int id) {
			// Scans from the front and returns the first element whose Id matches. With duplicate
			// ids, later ones are never found; with no match, or an empty list, the result is
			// null.
			int i = 0;
			for(i = 0; i < this.Count; i++) {
				if (this[i].Id == id)
					return this[i];
			}
			return null;
		}
		
		
		/// <summary>
		/// Only elements present at call time are changed; elements added afterwards keep PrintUnit
		/// false and the default time and date formats.
		/// </summary>
		public void InitProperty(bool uprint , TimeFormatOption tftime, DateFormatOption dfdate ) {
			int i = 0;
			for(i = 0; i < this.Count; i++) {
				ElementItem e1 = this[i];
				e1.PrintUnit = uprint;
				e1.TimeFormat = tftime;
				e1.DateFormat = dfdate;
			}
		}
		
		
		/// <summary>
		/// 标题
		/// </summary>
		public string Caption {
			get{return Fcaption;}
			set{Fcaption = value;}
		}
		
		/// <summary>
		/// 标签元素数组下表
		/// </summary>
		public int Index {
			get{return Findex;}
			set{Findex = value;}
		}
		
		/// <summary>
		/// 标签元素版本
		/// </summary>
		public LabelVersion LVersion {
			get{return Flabelversion;}
			set{Flabelversion = value;}
		}
		
		/// <summary>
		/// 行号
		/// </summary>
		public int Row {
			get{return Frow;}
			set{Frow = value;}
		}
		
		/// <summary>
		/// 标签元素数组类型
		/// </summary>
		public ElementLabelType Type {
			get{return Ftype;}
		}
		
		public int X {
			get{return FX;}
			set{FX = value ;}
		}
		
		public int Y {
			get{return FY;}
			set{FY = value ;}
		}
	}
}
