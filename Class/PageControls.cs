/*
 * Extends a tab strip so that each tab is paired with a Pageitems entry holding a label, and keeps
 * that list in step with the tabs. Add creates a page, titles it with its label index plus one,
 * records it and adds its tab. OnRemove drops the matching entry before the base removes the tab.
 * SelectItem maps the selected tab back to its page, and key events are passed to that page's
 * label. The text loaders create an empty page, fill its label from a file, then size and retitle
 * the tab.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Class;

using System.IO.Compression;




namespace Class
{
	/// <summary>
	/// Description of PageControls.
	/// </summary>
	public class PageControls : FarsiLibrary.Win.FATabStrip
	{
		List<Pageitems> FPages;
		
		/// <summary>
		/// Removes only the first entry owning this tab; the loop breaks immediately after Remove,
		/// so the index shift from removal is never walked over.
		/// </summary>
		protected override void OnRemove(FarsiLibrary.Win.FATabStripItem tabItem)
		{
			int i = 0;
			for (i = 0; i < FPages.Count; i++) 
			{
				if (FPages[i].Pagetab == tabItem) 
				{
					FPages.Remove(FPages[i]);
					break;
				}
			}
			base.OnRemove(tabItem);
		}
		
		public PageControls() {
			FPages = new List<Pageitems>();
		}
		
		public Pageitems Add(LabelVersion ver, int labelindex, int width, int height )
		{
			// Tab titles are one-based; for example, label index 0 gives the tab text "1".
			int tabindex = labelindex + 1;
			Pageitems result = new Pageitems(ver, labelindex,tabindex.ToString());
			result.Width = width;
			result.Height = height;
			
			FPages.Add(result);
			
			base.AddTab(result.Pagetab);
			
			return result;
		}
		
		public Pageitems SelectItem {
			// Returns null when no tab is selected or when the selected tab has no entry in
			// FPages.
			get {
				int fIndex = 0;
				FarsiLibrary.Win.FATabStripItem result = this.SelectedItem;
				
				for(fIndex = 0; fIndex < FPages.Count;fIndex++ ) 
				{
					if (FPages[fIndex].Pagetab == result) {
						return FPages[fIndex];
					}
				}
				return null;
			}
		}
		
		public Pageitems LoadToFileGz(string filename) 
		{
			return null;
		}
		
		public Pageitems TLoadToFileTxt(string filename) 
		{
			Pageitems result;
			// The page starts at size 0 by 0; its real size is only known after the file is read.
			result = Add(LabelVersion.lvV1000, 0,0,0);
			result.FileName = filename;
			result.Label.Clear();
			result.Label.UnPackageM3Data(filename, LoadDataOption.loNULL);
			result.Width = result.Label.Width;
			result.Height = result.Label.Height;
			result.Label.InitLabel();
			// The title comes from the loaded label's own index; for example, a stored LabelIndex
			// of 2 makes the tab read "3", replacing the "1" given by Add.
			result.Pagetab.Text = (result.Label.LabelItems.LabelIndex + 1).ToString();
			result.Pagetab.Caption = (result.Label.LabelItems.LabelIndex + 1).ToString();
			return result;
		}
		
		public Pageitems LoadToFileTxt(string filename) 
		{
			Pageitems result;
			result = Add(LabelVersion.lvV1000, 0,0,0);
			result.FileName = filename;
			result.Label.Clear();
			// Clear runs first so the file loads into an empty label; width and height are copied
			// afterwards, and InitLabel runs once the size is set.
			result.Label.LoadToFile(filename, LoadDataOption.loNULL);
			result.Width = result.Label.Width;
			result.Height = result.Label.Height;
			result.Label.InitLabel();
			result.Pagetab.Text = (result.Label.LabelItems.LabelIndex + 1).ToString();
			result.Pagetab.Caption = (result.Label.LabelItems.LabelIndex + 1).ToString();
			return result;
		}
		
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The base handler runs first; the key then goes only to the selected page's label,
			// and nothing happens if no page is selected.
			base.OnKeyDown(e);
			
			Pageitems e1 = this.SelectItem;
			if (e1 != null) {
				e1.Label.LabelKeyDown(e);
			}
		}
		
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			Pageitems e1 = this.SelectItem;
			if (e1 != null) {
				e1.Label.LabelKeyUp(e);
			}

		}
		
		public void Packagefile(Pageitems e, string labelfilename, string mapfilename ) {
			bool result = false;
			e.Label.Package(labelfilename, ref result);
			e.Label.PackageMap(mapfilename);
		}
		
		public void SaveToFileGz(Pageitems e,string filename) {
			e.Label.SaveToFile(filename);
			
		}
		
		
		public void SaveToFileTxt(Pageitems e,string filename) {
			e.Label.SaveToFile(filename);
		}
		
		public List<Pageitems> Pages {
			get{return FPages;}
		}
	}
}
