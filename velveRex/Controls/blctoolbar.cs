/*
 * Tool strip that adds four items when it is constructed, each made of a text string and an image
 * from the project resources. Each item is laid out with its image above its text.
 */
using System.Windows.Forms;
using velveRex;


namespace velveRex.Controls
{
	public class blctoolbar : System.Windows.Forms.ToolStrip
	{
		
		
		//基属组件必须由 Windows 窗体设计器使用
		private System.ComponentModel.IContainer components = null;

        //虚方法，重写了父类
		protected override void Dispose(bool disposing)
		{
            //如果正在清理且组件存在
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
            //父类的虚方法
			base.Dispose(disposing);
		}

        //工具栏布局
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
        /// <summary>
        /// Items.Add has already placed the item on the strip; this method only sets where its
        /// image sits relative to its text.
        /// </summary>
        private void AddItem(System.Windows.Forms.ToolStripItem argItem)
        {
            //配置图片和字符的位置
            argItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        }
        //添加工具栏上的按钮图片
		private void AddButtons()
        {
            //添加按钮、图片
            this.AddItem(Items.Add("1860011", velveRex.Properties.Resources.Add));
            this.AddItem(Items.Add("1860012", velveRex.Properties.Resources.Edit));
            this.AddItem(Items.Add("1860014", velveRex.Properties.Resources.Delete));
            this.AddItem(Items.Add("1860015", velveRex.Properties.Resources.Search));
        }

		public blctoolbar()
		{
            // Reset here, then given a new Container by InitializeComponent, which Dispose later
            // releases.
            this.components = null;
			//初始化所有控件
            InitializeComponent();
            //添加按钮、图片
            this.AddButtons();
		}
	}
}
