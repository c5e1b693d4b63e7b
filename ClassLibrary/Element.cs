/*
 * Holds a fixed catalogue of label elements: the list holds groups keyed by ElementLabelType, and
 * each group holds individual items. The constructor builds every group and item in a set order,
 * using one PropertyPeriodBars instance for a per-type value. It also reads the logo text from a
 * database for the image group. Lookups scan the groups and then their items in that same order,
 * so the first match wins. SaveToFile and LoadFormFile move only group-level layout (Row, Index,
 * X, Y) to and from a comma-separated text file, and LoadLanguage rewrites item captions from a
 * language ini file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using velveRex.Class;

namespace ClassLibrary
{
    /// <summary>
    /// Inherits List&lt;ElementItems&gt;, so callers can also add, remove or reorder groups
    /// directly. That changes the order every lookup and SaveToFile walk.
    /// </summary>
    public class Element : List<ElementItems>
    {
        /// <summary>
        /// Created first in the constructor, because every catalogue entry passes
        /// PropertyPeriodBars.IndexOf(type) as an argument. Moving this assignment below the Add
        /// calls would dereference null.
        /// </summary>
        private PropertyPeriodBars _PORPERTYPERIODBARS;

        /// <summary>
        /// Private overload with a different signature from List.Add. It builds a group, stamps its
        /// LVersion (lvV1000 unless given), appends it and returns it so the constructor can fill
        /// it with items.
        /// </summary>
        private ElementItems Add(ElementLabelType b, string c, int e, int f, LabelVersion h = LabelVersion.lvV1000)
        {
            ElementItems elementItems = new ElementItems(b, c, e, f);
            elementItems.LVersion = h;
            // Resolves to List<ElementItems>.Add, because the argument is a single ElementItems
            // rather than this overload's parameter list.
            this.Add(elementItems);
            return elementItems;
        }

        //根据ID获取ElementItems
        public ElementItems IndexOfName(string id)
        {
            // Compares the enum name text of each group's Type with the given string, such as
            // "eltBarcode". LoadFormFile depends on this to match the first field of each saved
            // line.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Type.ToString() == id)
                {
                    return this[i];
                }
            }
            // Also reached for an empty string, because an enum name is never empty. That is why
            // blank lines in a layout file are skipped.
            return null;
        }

        //根据Caption获取ElementItem
        public ElementItem IndexofName(string name)
        {
            for (int i = 0; i < this.Count; i++)
            {
                ElementItems items = this[i];
                if ((items != null) && (items.Count > 0))
                {
                    for (int j = 0; j < items.Count; j++)
                    {
                        // Many items share a caption, so this returns the first one in
                        // group-then-item order, not a unique item.
                        if (items[j].Caption == name)
                        {
                            return items[j];
                        }
                    }
                }
            }
            return null;
        }

        //根据ID获取标签元素
        public ElementItem IndexOf(int id)
        {
            // Same group-then-item scan as IndexofName, but it matches on Id and returns the first
            // hit or null.
            for (int i = 0; i < this.Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id.Equals(id))
                    {
                        return this[i][j];
                    }
                }
            }
            return null;
        }

        //保存文件
        public void SaveToFile(string filename)
        {

            // FileMode.Create truncates any existing file. FileShare.None makes the open fail if
            // another handle already has the file.
            using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None)) //创建分析文件
            {
                // Encoding.Default is the system ANSI code page, so the reader must use the same
                // encoding to round-trip the text.
                using (StreamWriter writer = new StreamWriter(fileStream, Encoding.Default))
                {
                    for (int i = 0; i < Count; i++)
                    {
                        // Writes one line per group in list order, for example
                        // "eltBarcode,4,0,X,Y". Items inside a group are not written.
                        string value = this[i].Type.ToString() + "," + this[i].Row.ToString() + ","//ID,行
                        + this[i].Index.ToString() + ","  //列
                        + this[i].X.ToString() + ","      //X
                        + this[i].Y.ToString();           //Y
                        writer.WriteLine(value);
                    }
                }
            }
        }

        //按id获取所属的组
        public ElementItems IndexOfItems(int id)
        {
            // Same scan as IndexOf, but it returns the group that contains the first item with
            // this Id, or null.
            for (int i = 0; i < this.Count; i++)
            {

                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id.Equals(id) == true)
                    {
                        return this[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Counterpart of SaveToFile. It only updates groups that already exist in this list and
        /// never adds or removes any.
        /// </summary>
        public void LoadFormFile(string filename)
        {
            // FileMode.Open throws if the file is missing. No try/catch here, so I/O and parse
            // errors reach the caller.
            using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None))//读取分析文件
            {
                using (StreamReader reader = new StreamReader(fileStream, Encoding.Default))
                {
                    string s;
                    string[] str;
                    while ((s = reader.ReadLine()) != null)
                    {
                        // Expects at least five fields per line. A matched line with fewer fields
                        // throws IndexOutOfRangeException, and a non-numeric field throws
                        // FormatException.
                        str = s.Split(',');
                        ElementItems element = IndexOfName(str[0]); //根据ID获取
                        // Lines whose first field names no group are skipped, so a file written by
                        // a different catalogue still loads its known groups.
                        if (element != null)
                        {
                            // The fields are read in the order SaveToFile writes them: Row, Index,
                            // X, Y.
                            element.Row = Convert.ToInt32(str[1], 10);
                            element.Index = Convert.ToInt32(str[2], 10);
                            element.X = Convert.ToInt32(str[3], 10);
                            element.Y = Convert.ToInt32(str[4], 10);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text in column logo_ of the first row of table logo_2, or an empty string if
        /// the table has no rows. The constructor uses it for the second image item.
        /// </summary>
        private string GetLogo()
        {
            string result = string.Empty;
            inifiles _inifiles = null;
            // The ini file is read from the application start-up folder. Key Logo in section PATH
            // can point to a different database file.
            _inifiles = new inifiles(Application.StartupPath + "\\EtmsLogo.ini");
            string strPathFile = Application.StartupPath + "\\EtmsLogo.mdb";
            string strpath = _inifiles.IniReadValue("PATH", "Logo", "");

            // The ini path is used only if that file exists. Otherwise the default EtmsLogo.mdb in
            // the start-up folder is used.
            if (File.Exists(strpath))
                strPathFile = strpath;

            // Assigns a static field, so every DbClass created afterwards in the process uses this
            // Jet 4.0 OLE DB database unless something resets it.
            DbClass.connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPathFile + ";Persist Security Info=False";
            DbClass dbClass = new DbClass();
            DataTable dt = dbClass.ReadRowsDataTable("select * from logo_2");
            if (dt.Rows.Count > 0)
            {
                //拿到Logo
                result = dt.Rows[0]["logo_"].ToString();
            }
            // Disposes the DataTable after the value is copied out as a string, so the returned
            // logo does not depend on the table.
            dt.Dispose();

            return result;
        }

        //加载语言
        public void LoadLanguage()
        {
            // Reads the ini file whose path is in PublicDefine.CurrentlyLanguage. The Load key of
            // the Update section picks between reading translations and writing out current
            // captions.
            inifiles _inifiles = new inifiles(PublicDefine.CurrentlyLanguage);

            // Missing keys come back as the default text "NULL". That is why "NULL" means "read
            // mode" below.
            string bfLang = _inifiles.IniReadValue("Using", "Load", "NULL");
            string rfLang = _inifiles.IniReadValue("Update", "Load", "NULL");
            for (int i = 0; i < Count; i++)
            {
                ElementItems items = this[i];
                string str = "";
                for (int j = 0; j < items.Count; j++)
                {
                    ElementItem item = items[j];
                    // In read mode, the key is the item Id as an integer, and the current caption
                    // is the default. In write mode, the current caption is stored under that key
                    // and str stays empty, so the item is left unchanged.
                    if (rfLang == "NULL")
                        str = _inifiles.IniReadValue("Update", ((int)item.Id).ToString(), item.Caption);
                    else
                        _inifiles.IniWriteValue("Update", ((int)item.Id).ToString(), item.Caption);

                    // Skips entries whose value is empty or only whitespace, so a blank ini entry
                    // cannot wipe a caption.
                    if (str.Trim() != "")
                    {
                        // The value is split on commas. For example, "Price,Unit price" sets
                        // Caption to "Price" and DisplayName to "Unit price". A value with no
                        // comma changes only Caption, and any third field is ignored.
                        string[] f = str.Split(',');
                        item.Caption = f[0];                    //Caption
                        if (f.Length > 1)
                        {
                            item.DisplayName = f[1];            //DisplayName
                        }
                    }
                }
            }
            // Both Load keys are reset to "NULL" after each run, so any later call is in read mode
            // until something writes another value.
            _inifiles.IniWriteValue("Using", "Load", "NULL");
            _inifiles.IniWriteValue("Update", "Load", "NULL");
        }

        //构造函数
        public Element()
        {
            // Entries are added in the order below. That order fixes the group order in saved
            // files and which duplicate caption or Id a lookup returns first.
            _PORPERTYPERIODBARS = new PropertyPeriodBars();


            //条形码
            ElementItems a1 = Add(ElementLabelType.eltBarcode, "自定义条码", 4, 0);
            // In most entries the first number equals the second times 10000 plus the third (20004
            // gives 2 and 4). This first item and the image items do not follow that pattern.
            ElementItem b1 = a1.Add(10000, 0, 0, "", "", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, false);
            b1 = a1.Add(10001, 1, 1, @"t_goods.code_id", "条码:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);
            // This group holds items whose per-type argument comes from other label types (weight,
            // text, price, date, time and others), not only barcode.
            a1.Add(40001, 4, 1, @"f_cost", "重量:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(90001, 9, 1, @"t_company.company_name", "Accept Date:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(90008, 9, 8, @"t_user.username", "Transport CO:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(30001, 3, 1, @"f_price", "价格:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(90003, 9, 3, @"t_band.band_name", "Transport CO:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(90009, 9, 9, @"t_storehouse.storehouse_name", "Transport CO:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(30004, 3, 4, "@f_sell", "售价:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(90004, 9, 4, @"t_area.area_name", "Transport CO:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(90010, 9, 10, @"t_company.company_code", "Transport CO:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(60001, 6, 1, @"规格:", "规格:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(50004, 5, 4, @"t_goods.date_time", "上架日期:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(50005, 5, 5, @"t_goods.date_time", "上架时间:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltTime), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(20001, 2, 1, @"f_priceunit", "单位:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(20002, 2, 2, @"条码:", "条码:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(20004, 2, 4, @"t_placeorigin.placeorigin_name", "产地:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(50001, 5, 1, @"t_goods.date_time", "上架日期:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(50002, 5, 2, @"t_goods.date_time", "上架日期:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(50003, 5, 3, @"t_goods.date_time", "上架日期:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
            a1.Add(50006, 5, 6, "@f_percent", "扣率:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            // b1 and c1 are only assigned. Each call has already appended its item to a1, so no
            // later code needs these variables.
            ElementItem c1 = a1.Add(10002, 1, 2, "条码:", "条码:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);

            //显示代码
            ElementItems a2 = Add(ElementLabelType.eltTextCode, "显示代码", 6, 0);
            // Group built with Add(eltTextCode, …, 6, 0). Items 20001, 20002 and 20004 of the same
            // row were placed in the barcode group above, and only these three go here.
            a2.Add(20003, 2, 3, @"t_unit.unit_name", "单位:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            a2.Add(20005, 2, 5, @"@f_discount", "折扣:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            a2.Add(20006, 2, 6, "@f_validdays", "效期:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);

            //文本
            ElementItems a3 = Add(ElementLabelType.eltText, "文本", 6, 0);
            // Text group. Item 60001 of row 6 sits in the barcode group above.
            a3.Add(60002, 6, 2, @"t_goods.spec", "规格:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a3.Add(60003, 6, 3, @"规格:", "规格:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);

            //重量
            ElementItems a4 = Add(ElementLabelType.eltWeight, "重量", 4, 0);
            // Weight group. Item 40001 sits in the barcode group above.
            a4.Add(40002, 4, 2, @"@f_total", "A:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
            a4.Add(40003, 4, 3, @"f_realqty", "B:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
            a4.Add(40004, 4, 4, @"f_rejectqty", "C:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
            // Called only on the weight and price groups, after their items are added.
            a4.InitProperty(true, TimeFormatOption.NULL, DateFormatOption.YYYYMMDD);

            //价格
            ElementItems a5 = Add(ElementLabelType.eltPrice, "价格", 4, 0);
            // Price group. Items 30001 and 30004 sit in the barcode group above.
            a5.Add(30002, 3, 2, @"f_checkin", "G:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
            a5.Add(30003, 3, 3, @"f_checkindate", "H:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);

            a5.InitProperty(true, TimeFormatOption.NULL, DateFormatOption.YYYYMMDD);

            //日期
            ElementItems a6 = Add(ElementLabelType.eltDate, "日期", 5, 0);

            //辅助信息
            ElementItems a7 = Add(ElementLabelType.eltMltOther, "辅助信息", 6, 0);
            // These items pass the eltCltOther value although their group was created as
            // eltMltOther.
            a7.Add(90002, 9, 2, @"f_checkin", "G:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            a7.Add(90005, 9, 5, @"f_checkindate", "H:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            a7.Add(90006, 9, 6, @"f_realqty", "I:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            a7.Add(90007, 9, 7, @"f_rejectqty", "J:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            a7.Add(90011, 9, 11, @"f_returnauditqty", "K:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);

            // Ids 7031 to 7039 all use row 7 and index 1 with LabelDataOption.ldoText, unlike the
            // numbered ingredient items that follow.
            a7.Add(7031, 7, 1, @"配料表:", "配料表:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
            a7.Add(7032, 7, 1, @"是否含有：", "是否含有：", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
            a7.Add(7033, 7, 1, @"bcbcbcbcb", "bcbcbcbcb", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
            a7.Add(7034, 7, 1, @"nbmnvmnbvm", "nbmnvmnbvm", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
            a7.Add(7035, 7, 1, @"是否增加防腐剂：", "是否增加防腐剂：", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
            a7.Add(7036, 7, 1, @"是否可以加热后食用：", "是否可以加热后食用：", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
            a7.Add(7037, 7, 1, @"vvvvvvvvvvv:", "vvvvvvvvvvv:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
            a7.Add(7038, 7, 1, @"aaaaaaaaaa", "aaaaaaaaaa", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);
            a7.Add(7039, 7, 1, @"bbbbbbbb:", "bbbbbbbb:", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);

            //标签原料
            ElementItems a8 = Add(ElementLabelType.eltIngredientsText, "原料信息", 6, 0);
            // Ingredient items use row 7 with indexes 1 to 20, and their ids follow the
            // row-times-10000-plus-index pattern (70001 to 70020).
            a8.Add(70001, 7, 1, @"配料表:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70002, 7, 2, @"是否含有：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70003, 7, 3, @"bcbcbcbcb", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70004, 7, 4, @"nbmnvmnbvm", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70005, 7, 5, @"是否增加防腐剂：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70006, 7, 6, @"是否可以加热后食用：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70007, 7, 7, @"vvvvvvvvvvv:", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70008, 7, 8, @"aaaaaaaaaa:", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70009, 7, 9, @"bbbbbbbb:", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70010, 7, 10, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70011, 7, 11, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70012, 7, 12, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70013, 7, 13, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70014, 7, 14, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70015, 7, 15, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70016, 7, 16, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70017, 7, 17, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70018, 7, 18, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70019, 7, 19, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a8.Add(70020, 7, 20, @"下一个：", "\\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);

            //标签其它
            ElementItems a9 = Add(ElementLabelType.eltOtherText, "其它", 6, 0);
            // Other-text items use row 8 with indexes 1 to 20 and ids 80001 to 80020. All of them
            // share a caption apart from the first, so caption lookups return 80002 for that
            // shared caption.
            a9.Add(80001, 8, 1, @"公司12:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80002, 8, 2, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80003, 8, 3, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80004, 8, 4, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80005, 8, 5, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80006, 8, 6, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80007, 8, 7, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80008, 8, 8, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80009, 8, 9, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80010, 8, 10, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80011, 8, 11, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80012, 8, 12, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80013, 8, 13, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80014, 8, 14, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80015, 8, 15, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80016, 8, 16, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80017, 8, 17, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80018, 8, 18, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80019, 8, 19, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            a9.Add(80020, 8, 20, @"补充信息:", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);

            //标签图像
            ElementItems a10 = Add(ElementLabelType.eltImage, "图像", 6, 0);
            // Both image items use LabelDataOption.ldoImage. Their ids and rows are written in
            // hexadecimal, or as 100, rather than the row-times-10000 pattern.
            a10.Add(0x63, 0xf1, 1, @"", @"\", 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoImage, true);
            // Calls GetLogo during construction, so creating an Element reads the ini file and
            // opens the logo database. It also sets DbClass.connectionString as a side effect.
            a10.Add(100, 0xf1, 2, @"", this.GetLogo(), 0, _PORPERTYPERIODBARS.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoImage, true);
        }
    }
}
