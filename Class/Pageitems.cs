using System.Windows.Forms;
using Lyquidity.UtilityLibrary.Controls;
using System.Drawing;

namespace Class
{
    /// <summary>
    /// کلاس آیتم های ایجاد برچسب
    /// </summary>
    public class Pageitems
    {
        /// <summary>
        /// ضریب تغییر سایز
        /// </summary>
        int Coefficient = 1;
        /// <summary>
        /// نام فایل ذخیره شده
        /// </summary>
        string Filenameaddr;
        /// <summary>
        /// نمایش دهنده میزان تغییر کنترل
        /// </summary>
        RulerControl VertRulerControl;
        /// <summary>
        /// نمایش دهنده میزان تغییر کنترل
        /// </summary>
        RulerControl Hori_RulerControl;
        /// <summary>
        /// برچسب ایجاد شده
        /// </summary>
        labeleditor Label_Panel;
        /// <summary>
        /// صفحه برچسب ایجاد شده
        /// </summary>
        FarsiLibrary.Win.FATabStripItem Page_Tab;
        /// <summary>
        /// اطلاعات محل برچسب ایجاد شده روی فرم
        /// </summary>
        Rectangle Label_Rect;

        /// <summary>
        /// کنسترکتور
        /// </summary>
        /// <param name="ver">نسخه برچسب</param>
        /// <param name="labelindex">شماره برچسب</param>
        /// <param name="caption">عنوان برچسب</param>
       public Pageitems(LabelVersion ver, int labelindex, string caption)
        {
            // The label, its tab and both rulers are created here; the size and zoom members
            // dereference them without null checks, so this constructor must run to completion
            // first.
            Coefficient = 1;
            Filenameaddr = "";
            VertRulerControl = null;
            Hori_RulerControl = null;
            Label_Panel = null;
            Page_Tab = null;
            Label_Panel = new labeleditor();
            Label_Panel.LabelItems.LabelIndex = labelindex;
            Label_Panel.LabelItems.LVersion = (int)ver;
            // The caption is passed to the tab's constructor and also assigned to Text, so the tab
            // shows it either way.
            Page_Tab = new FarsiLibrary.Win.FATabStripItem(caption, null);
            Page_Tab.Text = caption;
            Page_Tab.AutoScroll = true;

            Hori_RulerControl = new RulerControl();
            // Both rulers start at 0.8 although Coefficient starts at 1; the first Zoom or Reduce
            // sets them to whole steps.
            Hori_RulerControl.ZoomFactor = 0.8;
            Hori_RulerControl.Left = 40;
            Hori_RulerControl.Top = 5;
            Hori_RulerControl.Height = 30;
            Hori_RulerControl.Width = 800;
            Hori_RulerControl.Orientation = Lyquidity.UtilityLibrary.Controls.enumOrientation.Horizontal;
            Hori_RulerControl.ScaleMode = Lyquidity.UtilityLibrary.Controls.enumScaleMode.Millimeters;
            Hori_RulerControl.VerticalNumbers = false;
            Page_Tab.Controls.Add(Hori_RulerControl);

            VertRulerControl = new RulerControl();
            VertRulerControl.ZoomFactor = 0.8;
            VertRulerControl.Left = 5;
            VertRulerControl.Top = 40;
            VertRulerControl.Height = 800;
            VertRulerControl.Width = 30;
            VertRulerControl.Orientation = Lyquidity.UtilityLibrary.Controls.enumOrientation.Vertical;
            VertRulerControl.ScaleMode = Lyquidity.UtilityLibrary.Controls.enumScaleMode.Millimeters;
            VertRulerControl.VerticalNumbers = false;
            Page_Tab.Controls.Add(VertRulerControl);



                // The label receives both rulers so it can drive them; the rulers must be built
                // before this call.
                Label_Panel.setRule(Hori_RulerControl, VertRulerControl);
                Label_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // Placed at 40,40 so it sits just beyond the horizontal ruler (top 5, height 30)
                // and the vertical ruler (left 5, width 30).
                Label_Panel.Top = 40;
                Label_Panel.Left = 40;

                Page_Tab.Controls.Add(Label_Panel);

        }

        /// <summary>
        /// کوچک سازی کنترل
        /// </summary>
        public void Reduce()
        {
            // Coefficient stays in 1..5, and Reduce at 1 does nothing.
            if (Coefficient > 1)
            {
                if (Label_Panel != null && Hori_RulerControl != null && VertRulerControl != null)
                {
                    // Rescales from the old step to the one below before decrementing, e.g. 300 at
                    // step 3 gives 200, then Coefficient becomes 2. Zoom and Reduce cancel: going
                    // 1→2→3 gives 300 and going back gives 200, then 100.
                    Label_Panel.Width = Label_Panel.Width * (Coefficient - 1) / Coefficient;
                    Label_Panel.Height = Label_Panel.Height * (Coefficient - 1) / Coefficient;
                }
                Coefficient--;

                Hori_RulerControl.ZoomFactor = (double)Coefficient;
                VertRulerControl.ZoomFactor = (double)Coefficient;
                Label_Panel.Coefficient = Coefficient;
            }
        }
        
        /// <summary>
        /// بزرگ سازی کنترل
        /// </summary>
        public void Zoom() 
        {
            if (Coefficient < 5)
            {
                // Increments before rescaling, so the size goes from the old step to the new one,
                // e.g. 100 at step 1 becomes 200 at step 2 and 300 at step 3.
                Coefficient++;
                if (Label_Panel  != null && Hori_RulerControl != null && VertRulerControl != null)
                {
                    Label_Panel.Width = Label_Panel.Width * Coefficient / (Coefficient - 1);
                    Label_Panel.Height = Label_Panel.Height * Coefficient / (Coefficient - 1);
                }
                
                // Ruler zoom and the label's Coefficient always follow the step value.
                Hori_RulerControl.ZoomFactor = (double)Coefficient;
                VertRulerControl.ZoomFactor = (double)Coefficient;
                Label_Panel.Coefficient = Coefficient;
            }
        }

        public string FileName
        {
            get { return Filenameaddr ; }
            set { Filenameaddr = value; }
        }

        /// <summary>
        /// ارتفاع کنترل
        /// </summary>
        public int Height
        {
            get { return Label_Panel.Height; }
            set
            {
                // Only the vertical ruler is resized; it keeps its own height, and its offset of
                // 40 is not added.
                VertRulerControl.Height = value;
                Label_Panel.Height = value;

            }
        }

        /// <summary>
        /// کنترل برچسب ایجاد شده کاربر
        /// </summary>
        public labeleditor Label
        {
            get { return Label_Panel; }
        }

        /// <summary>
        /// شماره برچسب
        /// </summary>
        public int LabelIndex
        {
            get { return Label_Panel.LabelItems.LabelIndex; }
        }

        /// <summary>
        /// صفحه برچسب ایجاد شده -  تب صفحه
        /// </summary>
        public FarsiLibrary.Win.FATabStripItem Pagetab
        {
            get { return Page_Tab; }
        }

        /// <summary>
        /// محل قرار گیری برچسب روی فرم
        /// </summary>
        public Rectangle Rect
        {
            get { return Label_Rect; }
            set { Label_Rect = value; }
        }

        /// <summary>
        /// پهنای کنترل
        /// </summary>
        public int Width
        {
            get { return Label_Panel.Width; }
            set
            {
                // The horizontal ruler is 32 wider than the label; for a label width of 200 the
                // ruler is 232.
                int tmpwidth = value + 32;
                Hori_RulerControl.Width = tmpwidth;
                Label_Panel.Width = value;
            }
        }
    }
}
