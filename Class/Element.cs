/*
 * Builds a fixed catalogue of label elements as a list of groups (ElementItems), each holding
 * numbered items (ElementItem), and answers lookups against it. The constructor fills every group
 * in a set order, and that order decides which match the linear lookups return first. LoadLanguage
 * either overlays captions from the current language INI file or, on first use, writes the
 * built-in captions into it and then flips flags so later calls read them back. One image item is
 * seeded from a database row during construction, so creating an Element also reads Config.ini and
 * changes the shared static DbClass connection string.
 */
using velveRex.Class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Security.Cryptography;

namespace Class
{
    #region Element

    public class Element : List<ElementItems>
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the constructor calls period.IndexOf for each item; its result is passed through to
        /// every item as-is.
        /// </summary>
        PropertyPeriodBars period = new PropertyPeriodBars();
        /// <summary>
        /// Creates a group, stamps its version (lvV1000 unless given) and appends it. The inner
        /// this.Add(result) resolves to List&lt;ElementItems&gt;.Add because the argument is an
        /// ElementItems, so it does not recurse. The new group is returned so the caller can keep
        /// adding items to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ElementItems Add(ElementLabelType type, string name, int line, int col, LabelVersion v = LabelVersion.lvV1000)
        {
            ElementItems result = new ElementItems(type, name, line, col);
            result.LVersion = v;
            this.Add(result);
            return result;
        }

        /// <summary>
        /// Returns the item itself, not a position. It scans groups in list order and items within
        /// each group in order, and stops at the first item whose Id matches, so with duplicate ids
        /// the earliest group wins. Returns null when nothing matches or the list is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ElementItem IndexOf(int id)
        {
            for (int i = 0; i < this.Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id == id)
                    {
                        return this[i][j];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same scan as IndexOf but returns the group containing the first item with the
        /// given Id rather than the item. A group with no items can never be returned; returns null
        /// when no item matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ElementItems IndexOfItems(int id)
        {
            for (int i = 0; i < this.Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id == id)
                    {
                        return this[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on the enum name produced by Type.ToString(), so the argument must be a member
        /// name such as "eltBarcode", compared case-sensitively; a numeric string will not match.
        /// Returns the first group of that type, or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ElementItems IndexOfName(string id)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Type.ToString() == id)
                {
                    return this[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the LabelIMG column of the T_Sup_ItemShape row with Id 1, or an empty string
        /// when that row is absent. Only the first returned row is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getLabelIMG()
        {
            string result = string.Empty;
            inifiles ini = null;
            // Config.ini is looked up in the application's startup folder, so the result depends
            // on where the executable runs from.
            ini = new inifiles(Application.StartupPath + "\\Config.ini");
            string linuxDb = Application.StartupPath + "\\TORMENEX.db3";
            string tmp = ini.IniReadValue("Other", "DataSource", "");
            // The DataSource entry in Config.ini replaces the default database beside the
            // executable. It is used only if the file it names exists; otherwise the local
            // TORMENEX.db3 is used.
            if (File.Exists(tmp)) linuxDb = tmp;
            // connectionString is static on DbClass, so this assignment changes the database used
            // by every later DbClass access in the process, not just the query below.
            DbClass.connectionString = "Data Source=" + linuxDb + ";Version=3;";

            DbClass dbcls = new DbClass();
            DataTable datatable = dbcls.ReadRowsDataTable("select * from T_Sup_ItemShape WHERE Id =1 ");
            if (datatable.Rows.Count > 0)
            {
                result = datatable.Rows[0]["LabelIMG"].ToString();
            }
            // The value was already copied into a string, so the table can be released before
            // returning.
            datatable.Dispose();

            return result;
        }

        /// <summary>
        /// Works in two modes per section, chosen by the flag stored under the key "Text". When a
        /// flag is not exactly "true", the current built-in captions are written out as defaults;
        /// when it is "true", captions are read back and replace the built-in ones. Group captions
        /// and item captions have separate flags, so one section can be read while the other is
        /// written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadLanguage()
        {
            inifiles ifiles = new inifiles(PublicDefine.CurrentlyLanguage);
            // A missing flag falls back to MainUnit.None; any value other than "true" puts that
            // section in write mode.
            string result = ifiles.IniReadValue("ElementText", "Text", MainUnit.None);
            string useValue = ifiles.IniReadValue("ElementContent", "Text", MainUnit.None);

            for (int index = 0; index < this.Count; index++)
            {
                ElementItems elementItems = this[index];
                // Group captions are keyed by the numeric value of the group's enum type. Reading
                // uses the current caption as the default, so a missing key leaves the caption
                // unchanged.
                if (result == "true") elementItems.Caption = ifiles.IniReadValue("ElementText", ((int)elementItems.Type).ToString(), elementItems.Caption);
                else ifiles.IniWriteValue("ElementText", ((int)elementItems.Type).ToString(), elementItems.Caption);

                // Item captions are keyed by item Id. Duplicate ids therefore share one INI entry,
                // and every item with that id receives the same caption.
                for (int k = 0; k < elementItems.Count; k++)
                {
                    ElementItem elementItem = elementItems[k];
                    // In write mode _value stays empty, so the block below is skipped and item
                    // captions are left as they are.
                    string _value = "";
                    if (useValue == "true") _value = ifiles.IniReadValue("ElementContent", elementItem.Id.ToString(), elementItem.Caption);
                    else ifiles.IniWriteValue("ElementContent", elementItem.Id.ToString(), elementItem.Caption);

                    if (_value.Trim() != "")
                    {
                        // The stored value splits on commas: "abc,def" sets Caption to "abc" and
                        // DisplayName to "def"; "abc" sets only Caption; "a,b,c" ignores "c". A
                        // caption that itself contains a comma is cut at the first comma.
                        string[] _arr = _value.Split(',');
                        elementItem.Caption = _arr[0];
                        if (_arr.Length > 1)
                        {
                            elementItem.DisplayName = _arr[1];
                        }

                    }

                }
            }
            // The flags are set only after every group and item has been handled, so after the
            // first call both sections switch to read mode for all later calls, including the next
            // run of the program.
            ifiles.IniWriteValue("ElementText", "Text", "true");
            ifiles.IniWriteValue("ElementContent", "Text", "true");
        }


        /// <summary>
        /// Groups are appended in the order written here, which fixes the order the lookups scan
        /// and LoadLanguage walks. Item ids are grouped in ranges by section (10000s, 20000s,
        /// 60000s, 40000s, 30000s, 50000s, 90000s, 70000s, 80000s), with a few ids outside those
        /// ranges noted below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Element()
        {
            ElementItems ets = this.Add(ElementLabelType.eltBarcode, "条码", 4, 0, LabelVersion.lvV1000);
            // The first barcode item has empty strings for both text arguments and passes false as
            // its last argument, while every other item in this constructor passes true.
            ElementItem et = ets.Add(10000, 0, 0, "", "", 0, period.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, false);
            et = ets.Add(10001, 1, 1, "BarcodeType", "625890", 0, period.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);
            et = ets.Add(10002, 1, 2, "Type", "625890", 0, period.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, true);





            // Each item in this group passes 2 as its second argument and a running position
            // starting at 1 as its third; the other groups follow the same pattern with their own
            // leading number.
            ets = this.Add(ElementLabelType.eltTextCode, "查询码", 6, 0, LabelVersion.lvV1000);
            ets.Add(20001, 2, 1, "加前缀", "327556", 0,period.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(20002, 2, 2, "条码", "625890", 0, period.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(20003, 2, 3, "追加码", "625962", 0,period.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(20004, 2, 4, "加后缀", "626026", 0,period.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(20005, 2, 5, "追加硬盘码", "15562690", 0,period.IndexOf(ElementLabelType.eltTextCode), true, 50, 30, LabelDataOption.ldoNULL, true);


            // The item captions in the groups below are the defaults that LoadLanguage writes out
            // on first use and may later replace.
            ets = this.Add(ElementLabelType.eltText, "文　　本", 6, 0, LabelVersion.lvV1000);
            ets.Add(60001, 6, 1, "文本内容", "501555401480187450", 0, period.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(60002, 6, 2, "动态文本", "17141523134508162162", 0, period.IndexOf(ElementLabelType.eltText), true, 50, 30, LabelDataOption.ldoNULL, true);

            ets = this.Add(ElementLabelType.eltWeight, "重　　量", 4, 0, LabelVersion.lvV1000);
            ets.Add(40001, 4, 1, "重　　量", "326392", 0,period.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(40002, 4, 2, "昨一", "11062525", 0,period.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(40003, 4, 3, "晴日 ", "1214622095", 0, period.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(40004, 4, 4, "隐藏", "108851", 0,period.IndexOf(ElementLabelType.eltWeight), true, 50, 30, LabelDataOption.ldoNULL, true);
            // Only the weight group and the price group call InitProperty, and both use the same
            // arguments; the other groups keep whatever defaults ElementItems gives them.
            ets.InitProperty(true, TimeFormatOption.NULL, DateFormatOption.YYYYMMDD);

            ets = this.Add(ElementLabelType.eltPrice, "价　　格", 4, 0, LabelVersion.lvV1000);
            ets.Add(30001, 3, 1, "价　　格", "326392", 0, period.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(30002, 3, 2, "当前价格", "16682717", 0, period.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(30003, 3, 3, "当前时间", "17122537308972654", 0, period.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(30004, 3, 4, "隐藏", "109451", 0,period.IndexOf(ElementLabelType.eltPrice), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.InitProperty(true, TimeFormatOption.NULL, DateFormatOption.YYYYMMDD);

            // Items 50001 to 50004 take period.IndexOf for eltDate, while 50005 takes it for
            // eltTime, even though all five sit in the eltDate group.
            ets = this.Add(ElementLabelType.eltDate, "时间日期", 5, 0, LabelVersion.lvV1000);
            ets.Add(50001, 5, 1, "打印日期", "172625744", 0,period.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(50002, 5, 2, "有效期至", "172625744", 0, period.IndexOf(ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(50003, 5, 3, "产品有效期", "172625744", 0,period.IndexOf( ElementLabelType.eltDate), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(50004, 5, 4, "包装有效期", "172625744", 0, period.IndexOf(ElementLabelType.eltDate) , true, 50, 30, LabelDataOption.ldoNULL, true);
            // Because 50005 belongs to this group, IndexOfItems(50005) returns the date group, not
            // a separate time group.
            ets.Add(50005, 5, 5, "打印时间", "1937208464", 0, period.IndexOf(ElementLabelType.eltTime), true, 50, 30, LabelDataOption.ldoNULL, true);

            // The items here draw their period.IndexOf value from different types: eltCText for
            // 90001, 90008 and 90009, and eltCltOther for the rest of the 90000 range.
            ets = this.Add(ElementLabelType.eltMltOther, "多列其他", 6, 0, LabelVersion.lvV1000);
            ets.Add(90001, 9, 1, "重　　量", "重　　量", 0,period.IndexOf(ElementLabelType.eltCText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90002, 9, 2, "隐藏", "隐藏", 0,period.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90003, 9, 3, "价　　格", "价　　格", 0,period.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90004, 9, 4, "数量", "数量", 0,period.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90005, 9, 5, "数力", "数力", 0,period.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90006, 9, 6, "客户_店铺", "客户_店铺", 0,period.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90007, 9, 7, "客户_产品代码", "客户_产品代码", 0,period.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90008, 9, 8, "客户_产品名称", "客户_产品名称", 0, period.IndexOf(ElementLabelType.eltCText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90009, 9, 9, "客户自定义一", "客户自定义一", 0, period.IndexOf(ElementLabelType.eltCText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90010, 9, 10, "CODE_YT", "CODE_YT", 0,period.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(90011, 9, 11, "CODE_913", "CODE_913", 0,period.IndexOf(ElementLabelType.eltCltOther), true, 50, 30, LabelDataOption.ldoNULL, true);
            // Item 7031 lies outside the 90000 range, passes 7 rather than 9 as its second
            // argument, takes its period.IndexOf value from eltMltOther and is the only item here
            // using ldoText. IndexOf and IndexOfItems find it in this group.
            ets.Add(7031, 7, 1, "17307319", "17307319", 0, period.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText, true);

            // Twenty items with ids 70001 to 70020 and positions 1 to 20, all passing the same
            // text value and period.IndexOf for eltIngredientsText.
            ets = this.Add(ElementLabelType.eltIngredientsText, "成　　分", 6, 0, LabelVersion.lvV1000);
            ets.Add(70001, 7, 1, "自定义一", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70002, 7, 2, "自定义二", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70003, 7, 3, "自定义三", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70004, 7, 4, "自定义四", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70005, 7, 5, "自定义五", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70006, 7, 6, "自定义六", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70007, 7, 7, "自定义七", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70008, 7, 8, "自定义八", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70009, 7, 9, "自定义九", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70010, 7, 10, "自定义十", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70011, 7, 11, "自定义十一", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70012, 7, 12, "自定义十二", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70013, 7, 13, "自定义十三", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70014, 7, 14, "自定义十四", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70015, 7, 15, "自定义十五", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70016, 7, 16, "自定义十六", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70017, 7, 17, "自定义十七", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70018, 7, 18, "自定义十八", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70019, 7, 19, "自定义十九", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(70020, 7, 20, "自定义二十", "17307319", 0, period.IndexOf(ElementLabelType.eltIngredientsText), true, 50, 30, LabelDataOption.ldoNULL, true);

            // Another twenty-item block, ids 80001 to 80020, built the same way with the
            // eltOtherText period.IndexOf value.
            ets = this.Add(ElementLabelType.eltOtherText, "其他信息", 6, 0, LabelVersion.lvV1000);
            ets.Add(80001, 8, 1, "动态文本一", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80002, 8, 2, "动态文本二", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80003, 8, 3, "动态文本三", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80004, 8, 4, "动态文本四", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80005, 8, 5, "动态文本五", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80006, 8, 6, "动态文本六", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80007, 8, 7, "动态文本七", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80008, 8, 8, "动态文本八", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80009, 8, 9, "动态文本九", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80010, 8, 10, "动态文本十", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80011, 8, 11, "动态文本十一", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80012, 8, 12, "动态文本十二", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80013, 8, 13, "动态文本十三", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80014, 8, 14, "动态文本十四", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80015, 8, 15, "动态文本十五", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80016, 8, 16, "动态文本十六", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80017, 8, 17, "动态文本十七", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80018, 8, 18, "动态文本十八", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80019, 8, 19, "动态文本十九", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            ets.Add(80020, 8, 20, "动态文本二十", "17307319", 0, period.IndexOf(ElementLabelType.eltOtherText), true, 50, 30, LabelDataOption.ldoNULL, true);
            // The image group is added last, so a lookup reaches it only after scanning every
            // other group.
            ets = this.Add(ElementLabelType.eltImage, "图　　像", 6, 0, LabelVersion.lvV1000);
            // Both image items use ldoImage and the same caption, and both use ids below 10000 (99
            // and 100). Their second argument is 241, unlike the single-digit leading numbers in
            // the other groups.
            ets.Add(99, 241, 1, "图　　像", "17307319", 0, period.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoImage, true);
            // getLabelIMG runs here, inside the constructor. Building an Element therefore reads
            // Config.ini, sets the static DbClass connection string and queries the database, so
            // the constructor depends on that file and that query succeeding. The returned text,
            // or an empty string when the row is missing, is passed in the same position as the
            // fixed text values of the other items.
            ets.Add(100, 241, 2, "图　　像", getLabelIMG(), 0, period.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoImage, true);
        }


    }
    #endregion
}
