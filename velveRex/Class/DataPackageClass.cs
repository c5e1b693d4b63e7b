/*
 * Copies scale data from DataTables, file names and text into the per-device data-interface queues
 * of a set of scale devices, with one method per kind of record. Most methods loop over every
 * device in a devices collection, take that device's queue object from DataInterface, and for each
 * source row call Add() and then set the new entry's fields, converting cell values mostly through
 * strings. The same rows therefore go to every device. Only the two PLUPackage overloads read the
 * shared static mOnProgress delegate: they raise it after each row, and a handler can cancel
 * through its ref bool, which makes them return false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using zalvetroDevice;
using System.Data.SQLite;
using velveRex.View;
using DAL;


namespace velveRex.Class
{
    /// <summary>
    /// 处理打包
    /// </summary>
    public class DataPackageClass
    {

        /// <summary>
        /// Backing delegate for the OnProgress event. It is null while nothing is subscribed, and
        /// the PLUPackage overloads check for that before raising it.
        /// </summary>
        private static DataPackageOnProgress mOnProgress;
        private static DbClass dbc = new DbClass();

        /// <summary>
        /// 事件
        /// </summary>
        public static event DataPackageOnProgress OnProgress
        {
            // Lock-free subscribe. It reads the current delegate, builds a combined one, and
            // installs it only if the field still holds what was read. Otherwise it retries with
            // the newer value, so two threads subscribing at once do not overwrite each other's
            // handler.
            add
            {
                DataPackageOnProgress tOnProgress;
                DataPackageOnProgress current = mOnProgress;
                do
                {
                    tOnProgress = current;
                    DataPackageOnProgress value2 = (DataPackageOnProgress)Delegate.Combine(tOnProgress, value);
                    // CompareExchange returns whatever was in the field before the call. If that
                    // equals tOnProgress, the swap took effect and the loop ends; if not, another
                    // thread changed the field and the loop starts again from that value.
                    current = Interlocked.CompareExchange(ref mOnProgress, value2, tOnProgress);
                }
                while ((object)current != tOnProgress);
            }
            // Mirror of add. Delegate.Remove returns null once the last handler is removed, so
            // mOnProgress goes back to null and the PLUPackage overloads stop raising progress.
            remove
            {
                DataPackageOnProgress tOnProgress;
                DataPackageOnProgress current = mOnProgress;
                do
                {
                    tOnProgress = current;
                    DataPackageOnProgress value2 = (DataPackageOnProgress)Delegate.Remove(tOnProgress, value);
                    current = Interlocked.CompareExchange(ref mOnProgress, value2, tOnProgress);
                }
                while ((object)current != tOnProgress);
            }
        }

        /// <summary>
        /// 合并日期和时间
        /// </summary>
        /// <param name="date">日期</param>
        /// <param name="time">时间</param>
        /// <returns>返回日期和时间合二为一</returns>
        public static DateTime ConverToDateTime(string date, string time)
        {
            // Both strings are fully parsed, but only the calendar date of the first and the time
            // of day of the second are kept. For example, a time string "08:30:15" parses to today
            // at 08:30:15, and only 08:30:15 is carried into the result. An unparsable string
            // throws FormatException.
            DateTime dt1 = Convert.ToDateTime(date);
            DateTime dt2 = Convert.ToDateTime(time);
            // The result goes through the current culture's long date and long time text and is
            // parsed back. Fractional seconds are therefore dropped, and the round trip relies on
            // that culture parsing its own long formats.
            string str_DateTime = dt1.ToLongDateString() + " " + dt2.ToLongTimeString();
            return Convert.ToDateTime(str_DateTime);
        }
        /// <summary>
        /// 折扣表打包
        /// </summary>
        /// <param name="ee">设备ID</param>
        /// <param name="dt">折扣表</param>
        public static void DiscountPackage(devices ee, DataTable dt)
        {
            // Appends one discount entry per table row to every device. Start and end both take
            // their date from DistrartDate, so a row's window always begins and ends on the same
            // calendar day.
            for (int i = 0; i < ee.Count; i++)
            {
                TDiscount dc = ee[i].DataInterface.discount1;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    // Add() comes first, and the assignments that follow fill the entry it just
                    // created. Reversing the order would write into the previous entry.
                    dc.Add();
                    // Cells go through ToString() before conversion, so a DBNull cell becomes ""
                    // and Convert.ToInt32 throws FormatException. That aborts packaging of every
                    // later row and device.
                    dc.lfCode = Convert.ToInt32(dr["plucode"].ToString());                            //商品PLU代码
                    dc.itype = Convert.ToInt32(dr["pricetype"].ToString());                           //优惠价格类型
                    dc.bargainprice = Convert.ToDouble(dr["barginprice"].ToString());                //优惠价格(单价或总价)
                    dc.bargainstarttime = ConverToDateTime(dr["DistrartDate"].ToString(), dr["DiscountStartTime"].ToString());          //有效开始时间
                    dc.bargainendtime = ConverToDateTime(dr["DistrartDate"].ToString(), dr["DiscountEndTime"].ToString());              //有效结束时间
                    dc.Name = dr["Remarks"].ToString();                                               //交易信息
                }
            }
        }

        /// <summary>
        /// 配料打包
        /// </summary>
        /// <param name="ee">设备ID</param>
        /// <param name="dt">配料表</param>
        public static void IngredientsPackage(devices ee, DataTable dt)
        {
            // Same shape as DiscountPackage: one ingredient entry per row for each device, holding
            // only the PLU code and the text.
            for (int i = 0; i < ee.Count; i++)
            {
                TIngredient ig = ee[i].DataInterface.ingredient1;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    ig.Add();
                    ig.lfCode = Convert.ToInt32(dr["plucode"].ToString());                            //配料PLU代码
                    ig.text = dr["IngredientsText"].ToString();                                       //配料信息

                }
            }
        }

        /// <summary>
        /// 其它信息打包
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">其它表</param>
        public static void OtherMessagePackage(devices ee, DataTable dt)
        {
            // One other-message entry per row for each device, holding the PLU code and text from
            // OtherMessage.
            for (int i = 0; i < ee.Count; i++)
            {
                TOtherMsg om = ee[i].DataInterface.othermsg1;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    om.Add();
                    om.lfCode = Convert.ToInt32(dr["plucode"].ToString());                            //其它信息PLU代码
                    om.text = dr["OtherMessage"].ToString();                                          //其它信息

                }
            }
        }

        /// <summary>
        /// 称重单位打包
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">称重单位表</param>
        public static void UnitWeightPackage(devices ee, DataTable dt)
        {
            // One weight-unit entry per row for each device, holding the id and name. Rows are
            // added in table order.
            for (int i = 0; i < ee.Count; i++)
            {
                TUnitWeight unit = ee[i].DataInterface.unitwd1;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    unit.Add();
                    unit.id = Convert.ToInt32(dr["UnitWeightID"].ToString());                         //称重单位ID(1公斤,2克,3磅,4盎司,5台两)
                    unit.Name = dr["UnitWeightName"].ToString();                                      //称重单位名称
                }
            }
        }

        /// <summary>
        /// 自定义条码格式打包
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">自定义条码表</param>
        public static void DefBarCodePackage(devices ee, DataTable dt)
        {
            // Builds a fixed block layout per device: formats 0 to 9, each padded to 8 slots, so a
            // device normally gets 80 entries. For example, format 3 with 5 rows gets 5 real
            // entries followed by 3 zero entries, and a format with no rows gets 8 zero entries. A
            // format with more than 8 rows adds all of them and no padding, which lengthens its
            // block.
            for (int i = 0; i < ee.Count; i++)
            {
                TDefBarCode db = ee[i].DataInterface.defBar1;//获的设备队列中的自定义条码格式队列
                for (int j = 0; j < 10; j++)                                          //每个秤 10 种格式
                {
                    // The filter text is "BarCodeFormatID=" plus the loop index, for example
                    // "BarCodeFormatID=3". Rows whose format ID lies outside 0 to 9 are never
                    // selected. Matching rows come back in table order.
                    DataRow[] drs = dt.Select("BarCodeFormatID=" + j);
                    if (drs.Count() > 0)                         //判断 每个秤是否有相对应的格式数据
                    {
                        for (int z = 0; z < drs.Count(); z++)                     //判断该格式下，共有多少个
                        {
                            db.Add();                                           //先创建一个对象
                            db.Value = Convert.ToInt32(drs[z]["BarCodeValue"].ToString());           // 值类型
                            db.Len = Convert.ToInt32(drs[z]["BarCodeLen"].ToString());               // 长度
                            db.Command = Convert.ToInt32(drs[z]["BarCodeCommand"].ToString());       // 取值方式
                            db.Shift = Convert.ToInt32(drs[z]["BarCodeShift"].ToString());           // 移位方式
                            db.ChkSum = Convert.ToInt32(drs[z]["BarCodeChkSum"].ToString());         // 校验方式
                        }

                        // Padding keeps each format's block at 8 entries. When no format has more
                        // than 8 rows, format j therefore starts at entry 8*j.
                        if (drs.Count() < 8)             //判断该格式下，共有多少个,小于8个的条数补 0
                        {
                            for (int x = drs.Count(); x < 8; x++)
                            {
                                db.Add();
                                db.Value = 0;
                                db.Len = 0;
                                db.Command = 0;
                                db.Shift = 0;
                                db.ChkSum = 0;
                            }
                        }

                    }
                    else           //如果没有相对应的格式数据，整个格式的8个数据全给0，代表没有设置打包
                    {
                        // An all-zero block of 8 entries marks a format that has no data. It still
                        // takes up its place so that later formats keep their positions.
                        for (int y = 0; y < 8; y++)
                        {
                            db.Add();
                            db.Value = 0;
                            db.Len = 0;
                            db.Command = 0;
                            db.Shift = 0;
                            db.ChkSum = 0;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 更新电子秤程序
        /// </summary>
        /// <param name="ee">设置ID</param>
        /// <param name="prgfile">文件名</param>
        public static void ProgressPg(devices ee, string prgfile)
        {
            // Only sets the program file name on each device's program object. Nothing here reads
            // or sends the file.
            for (int i = 0; i < ee.Count; i++)
            {
                TProgram ps = ee[i].DataInterface.program1;
                ps.FileName = prgfile;
            }
        }

        /// <summary>
        /// 更新电子秤字库
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="prgfile">文件名</param>
        public static void ProgressFont(devices ee, string prgfile)
        {
            // Same as ProgressPg, but for the font object of each device.
            for (int i = 0; i < ee.Count; i++)
            {
                TFont fo = ee[i].DataInterface.font1;
                fo.FileName = prgfile;
            }
        }

        /// <summary>
        /// 打包快捷键表
        /// </summary>
        /// <param name="ee">设备编号</param>
        /// <param name="dt">快捷键表</param>
        public static void HotKeyPackage(devices ee, DataTable dt)
        {
            // Always builds exactly 240 hotkey entries per device. The table fills the first n
            // slots, a second copy of it fills slots n to 2n-1, and the rest are 0. With 100 rows:
            // slots 0-99 are rows 0-99, slots 100-199 repeat rows 0-99, and slots 200-239 are 0.
            // With 150 rows, slots 150-239 repeat rows 0-89. With more than 240 rows, only the
            // first 240 are used. With no rows, all 240 are 0.
            for (int cnt = 0; cnt < ee.Count; cnt++)
            {
                THotKey hk = ee[cnt].DataInterface.hotkey1;
                for (int i = 0; i < 240; i++)
                {
                    if (i < dt.Rows.Count)
                    {
                        DataRow dr = dt.Rows[i];
                        hk.Add();
                        string str = dr["lfCode"].ToString();
                        // An empty or DBNull lfCode becomes 0 instead of throwing. A non-numeric
                        // value still throws.
                        hk.lfCode = Convert.ToInt32(string.IsNullOrEmpty(str) ? "0" : str);   //商品PLU代码
                    }
                    else if (i > (dt.Rows.Count - 1) && i < dt.Rows.Count * 2)
                    {
                        // Subtracting the row count maps the second pass back to the start of the
                        // table. For example, with n = 100, slot 130 reads row 30.
                        DataRow dr = dt.Rows[i - dt.Rows.Count];
                        hk.Add();
                        string str = dr["lfCode"].ToString();
                        hk.lfCode = Convert.ToInt32(string.IsNullOrEmpty(str) ? "0" : str);   //商品PLU代码
                    }
                    else
                    {
                        hk.Add();
                        hk.lfCode = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 打包部门表
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">部门表</param>
        public static void DepartmentPackage(devices ee, DataTable dt)
        {
            // One department entry per row for each device. Only the name is set, and entries
            // follow table order.
            for (int i = 0; i < ee.Count; i++)
            {
                TDepartment dept = ee[i].DataInterface.dept1;               //部门
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    dept.Add();
                    dept.Name = dr["DepartmentName"].ToString();             //部门名称
                }
            }
        }

        /// <summary>
        /// 打包分类表
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">分类表</param>
        public static void GroupPackage(devices ee, DataTable dt)
        {
            // One group entry per row for each device. Only the name is set, and entries follow
            // table order.
            for (int i = 0; i < ee.Count; i++)
            {
                TGroup group = ee[i].DataInterface.group1;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    group.Add();
                    group.Name = dr["GroupName"].ToString();                 //分类名称

                }
            }
        }

        /// <summary>
        /// 打包皮重表
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">皮重表</param>
        public static bool TarttbPackage(devices ee, DataTable dt)
        {
            // Appends one tare entry per row for each device, holding the id, the name from
            // Remarks and the tare value. A bad cell throws rather than making the method return
            // false.
            for (int i = 0; i < ee.Count; i++)
            {
                TTaretable tt = ee[i].DataInterface.taretb1;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    tt.Add();
                    tt.id = Convert.ToInt32(dr["ID"].ToString());                    //皮重ID
                    tt.Name = dr["Remarks"].ToString();                              //交易信息
                    tt.tareValue = Convert.ToDouble(dr["tareValue"].ToString());     //皮重值
                }

            }
            // The method returns true whenever it finishes, whatever the table held.
            return true;
        }

        /// <summary>
        /// 打包标签表
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="labelfile">文件名</param>
        /// <param name="idx">标签索引</param>
        public static void LabelPackage(devices ee, string labelfile, int idx)
        {
            // No Add() here: each device's label object gets the index and file directly, so a
            // second call overwrites the first.
            for (int i = 0; i < ee.Count; i++)
            {
                TXcLabel xl = ee[i].DataInterface.label1;
                xl.LabelIndex = idx;
                xl.FileName = labelfile;
            }
        }

        /// <summary>
        /// 打包广告表
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="txt">广告文字</param>
        public static bool AdPackage(devices ee, string txt)
        {
            // Adds exactly one advertising entry per device, with the same text on each. The
            // method always returns true.
            for (int i = 0; i < ee.Count; i++)
            {
                TIAdMessage am = ee[i].DataInterface.ad1;
                am.Add();
                am.AdText = txt;
            }

            return true;
        }

        /// <summary>
        /// 打包设备表
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="txt">二维码地址</param>
        public static bool EqPackage(devices ee, string txt)
        {
            // Adds one QR-code entry per device, with the same text on each. The method always
            // returns true.
            for (int i = 0; i < ee.Count; i++)
            {
                TQRCodeMessage am = ee[i].DataInterface.qr1;
                am.Add();
                am.QRCodeText = txt;
            }
            return true;
        }



        /// <summary>
        /// 打包小票表
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">小票表</param>
        public static void PortPackage(devices ee, DataTable dt)
        {
            // Only devices whose Option is TaskOption.toWrite get a report request. All other
            // devices are skipped entirely.
            for (int j = 0; j < ee.Count; j++)
            {
                if (ee[j].Option==TaskOption.toWrite)
                {
                    // The device's ScaleNum is the key used to find that scale's row in the table.
                    string str=ee[j].SocketItem.ScaleNum;       //电子秤ID
                    TReport  rr = ee[j].DataInterface.rt1;         //打印对象

                    // The scale number is passed through PublicDefine.QuotedStr before being
                    // compared with the Name column.
                    DataRow[] rowss=dt.Select("Name="+PublicDefine.QuotedStr(str));        //查询各秤对的报表
                    //报表开始和截止时间
                    if (rowss.Count()>0)
                    {
                        rr.Add();
                        // The start time comes from the first column of the first matching row. If
                        // several rows match, only the first is used, and a cell that
                        // DateTime.Parse cannot read throws.
                        rr.StartTime=DateTime.Parse(rowss[0][0].ToString());
                        // The report always ends at the moment of packaging.
                        rr.EndTime = DateTime.Now;
                    }else
                    {
                        rr.Add();
                        // With no matching row, the report starts at a fixed early time, so it
                        // covers everything up to now.
                        rr.StartTime = DateTime.Parse("1970-1-1");
                        rr.EndTime = DateTime.Now;
                    }      
                }
            }
        }

        /// <summary>
        /// 打包小票打印表
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">小票表</param>
        public static void RePackage(devices ee, DataTable dt)
        {
            // Header (Position 0) and footer (Position 1) are each added only when exactly one row
            // has that position. Zero rows or duplicate rows skip that part, so a device can get
            // 0, 1 or 2 receipt entries. The same rows go to every device.
            for (int j = 0; j < ee.Count; j++)
            {
                TReceipt grr = ee[j].DataInterface.re1;
                DataRow[] rowss = dt.Select("Position=" + 0);
                if (rowss.Count() == 1)
                {
                    grr.Add();
                    grr.Align = Convert.ToInt32(rowss[0]["Align"].ToString());     //打印位置（左-0，中-1，右-2）
                    // Fonttype is converted from the cell object directly rather than through
                    // ToString(), so a DBNull cell throws InvalidCastException here instead of
                    // FormatException.
                    grr.Fonttype = Convert.ToInt32(rowss[0]["Fonttype"]);          //打印字体类型
                    grr.Line0 = rowss[0]["Line0"].ToString();                      //小票文本头第一行
                    grr.Line1 = rowss[0]["Line1"].ToString();                      //小票文本头第二行
                    grr.Line2 = rowss[0]["Line2"].ToString();                      //小票文本头第三行
                    grr.Line3 = rowss[0]["Line3"].ToString();                      //小票文本头第四行
                }
                DataRow[] rows = dt.Select("Position=" + 1);
                if (rows.Count() == 1)
                {
                    grr.Add();
                    grr.Align = Convert.ToInt32(rows[0]["Align"].ToString());      //打印位置（左-0，中-1，右-2）
                    // Same direct conversion as the header: the footer's Fonttype cell must not be
                    // DBNull.
                    grr.Fonttype = Convert.ToInt32(rows[0]["Fonttype"]);           //打印字体类型
                    grr.Line0 = rows[0]["Line0"].ToString();                       //小票文本尾第一行
                    grr.Line1 = rows[0]["Line1"].ToString();                       //小票文本尾第二行
                    grr.Line2 = rows[0]["Line2"].ToString();                       //小票文本尾第三行
                    grr.Line3 = rows[0]["Line3"].ToString();                       //小票文本尾第四行
                }
            }
        }

        /// <summary>
        /// 打包条码表(秤的打包)
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">条码表</param>
        public static void MaPackage(devices ee, DataTable dt)
        {
            // One entry per row for each device. Every column is converted from the cell object
            // directly, so a DBNull anywhere throws InvalidCastException and stops the loop.
            for (int j = 0; j < ee.Count; j++)
            {
                TMarpro ma = ee[j].DataInterface.ma1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ma.Add();
                    ma.barcode = Convert.ToInt32(dt.Rows[i]["barcode"]);
                    ma.dept = Convert.ToInt32(dt.Rows[i]["dept"]);
                    ma.label1 = Convert.ToInt32(dt.Rows[i]["label1"]);
                    ma.group = Convert.ToInt32(dt.Rows[i]["group"]);
                    ma.Isdiscount = Convert.ToInt32(dt.Rows[i]["Isdiscount"]);                //进行促销
                    ma.IsRecom = Convert.ToInt32(dt.Rows[i]["IsRecom"]);                      //指定推荐商品
                    ma.IsQuality = Convert.ToInt32(dt.Rows[i]["IsQuality"]);                  //保质期何时开始
                    ma.IsPackage = Convert.ToInt32(dt.Rows[i]["IsPackage"]);                  //包装日期
                    ma.Isprice = Convert.ToInt32(dt.Rows[i]["Isprice"]);                      //价格类型
                }
            }
        }

        /// <summary>
        /// 打包PLU表(秤的打包)
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">表格</param>
        /// <param name="type">类型4/8寸标签</param>
        public static bool PLUPackage(devicesitem ee, DataTable dt, int type)
        {
            // Packs a single device rather than a collection. type decides the price: 1 doubles
            // it, 2 uses it as is, and any other value leaves price unset for that entry. For
            // example, Price "12.5" becomes 25 with type 1 and 12.5 with type 2.
            TPLU pl = ee.DataInterface.plu1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                pl.Add();
                pl.lfCode = Convert.ToInt32(dr["plucode"].ToString());                            //商品PLU代码
                pl.code = dr["PLUNO"].ToString();                                                 //自编码
                pl.dept = Convert.ToInt32(dr["dept"].ToString());                                 //部门
                pl.name1 = dr["name1"].ToString();                                                //商品名称1
                pl.name2 = dr["name2"].ToString();                                                //商品名称2
                if (type == 1)
                {
                    pl.price = Convert.ToDouble(dr["Price"].ToString()) * 2;
                }
                else if (type == 2)
                {
                    pl.price = Convert.ToDouble(dr["Price"].ToString());                          //单价
                }
                pl.pricetype = Convert.ToInt32(dr["pricetype"].ToString());                       //价格类型
                pl.barcode1 = Convert.ToInt32(dr["barcode1"].ToString());                         //其他条码
                pl.barcode2 = Convert.ToInt32(dr["barcode2"].ToString());                         //其他条码2
                pl.packagedate = Convert.ToInt32(dr["PackageDate"].ToString());                   //包装日期
                // Only the time of day from PackageTime matters here; the date part is always
                // today's date at packaging time.
                pl.packagetime = ConverToDateTime(DateTime.Now.Date.ToString(), dr["PackageTime"].ToString());   //包装时间
                pl.vailddate = Convert.ToInt32(dr["GuaranteedDate"].ToString());                  //保质期
                pl.saledate = Convert.ToInt32(dr["Saledate"].ToString());                         //折扣期
                // SaleTime is handled like PackageTime: today's date with the row's time of day.
                pl.saletime = ConverToDateTime(DateTime.Now.Date.ToString(), dr["SaleTime"].ToString());         //折扣时间
                pl.label1 = Convert.ToInt32(dr["Label1"].ToString());                             //标签1
                pl.label2 = Convert.ToInt32(dr["Label2"].ToString());                             //标签2
                pl.unitweight = Convert.ToInt32(dr["UnitWeight"].ToString());                     //称重单位
                pl.Overprice = Convert.ToByte(dr["OverPrice"].ToString());                        //限价
                pl.PrintVaildDate = Convert.ToByte(dr["PrintVaildDate"].ToString());              //打印保质期
                pl.PrintPackageDate = Convert.ToByte(dr["PrintPackageDate"].ToString());          //打印包装日期
                pl.PrintPackageTime = Convert.ToByte(dr["PrintPackageTime"].ToString());          //打印包装时间
                pl.PrintSaleDate = Convert.ToByte(dr["PrintSaleDate"].ToString());                //打印折扣期
                pl.PrintSaleTime = Convert.ToByte(dr["PrintSaleTime"].ToString());                //打印折扣时间
                pl.tareweight = Convert.ToDouble(dr["tareValue"].ToString());                         //皮重值
                pl.icetbl = Convert.ToDouble(dr["Glaze"].ToString());                             //镀冰衣百分比
                pl.limtMaxPrice = Convert.ToDouble(dr["LimtMaxPrice"].ToString());                //限价金额

                // Fields in this block are optional. A missing column or a bad value ends the
                // block for that row without an error. Fields assigned before the failure keep
                // their values, the rest stay unset, and the row is still counted for progress.
                try
                {
                    pl.OverDiscountCheck = Convert.ToInt32(dr["OverDiscountCheck"].ToString());       //超额促销否
                    pl.FixWeight = Convert.ToDouble(dr["FixWeight"].ToString());                      //固定重量
                    pl.tareidx = Convert.ToInt32(dr["tareidx"].ToString());                           //皮重索引
                    pl.tarechk = Convert.ToInt32(dr["tarechk"].ToString());                           //皮重是否需要确认
                    pl.group = Convert.ToInt32(dr["group"].ToString());                               //指定分类
                    pl.IsHour = Convert.ToInt32(dr["IsHour"].ToString());                             //商品性质(0-称重/1-计数/2-计数称重)
                    // PcsValue is set to 0 only when every line above it in the block succeeded.
                    pl.PcsValue = 0;                                                                  //每件重量(0.01kg)

                }
                catch
                {

                }
                // Raised once per row with (row count, row index, 0, 0), so the index runs from 0
                // to count-1. If a handler sets ccs to true, the method returns false at once, and
                // entries already added stay in the queue.
                if (mOnProgress != null)
                {
                    bool ccs= false;
                    mOnProgress(dt.Rows.Count, i, 0, 0,ref ccs);
                    if (ccs) return false;
                }
            }

            // The method returns true when all rows are packed, including when no handler is
            // subscribed.
            return true;
        }

        /// <summary>
        /// 打包PLU表
        /// </summary>
        /// <param name="ee">设备</param>
        /// <param name="dt">表格</param>
        public static bool PLUPackage(devices ee, DataTable dt)
        {
            // Packs every device in the collection. Unlike the single-device overload, it sets the
            // barcode string, applies no price multiplier, leaves packagetime and saletime unset,
            // and fills more optional fields. Every device gets the full table.
            for (int j = 0; j < ee.Count; j++)
            {
                TPLU pl = ee[j].DataInterface.plu1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    pl.Add();
                    pl.lfCode = Convert.ToInt32(dr["plucode"].ToString());                            //商品PLU代码
                    pl.code = dr["PLUNO"].ToString();                                                 //自编码
                    pl.dept = Convert.ToInt32(dr["dept"].ToString());                                 //部门
                    pl.name1 = dr["name1"].ToString();                                                //商品名称1
                    pl.name2 = dr["name2"].ToString();                                                //商品名称2
                    pl.barcode = dr["barcode"].ToString();                                            //指定条码(PLU.Pack=0004时条码类型代码或商品代码的组合 "XXXXXXXXXXXXX")
                    pl.price = Convert.ToDouble(dr["Price"].ToString());                              //单价
                    pl.pricetype = Convert.ToInt32(dr["pricetype"].ToString());                       //价格类型
                    pl.barcode1 = Convert.ToInt32(dr["barcode1"].ToString());                         //其他条码
                    pl.barcode2 = Convert.ToInt32(dr["barcode2"].ToString());                         //其他条码2
                    pl.packagedate = Convert.ToInt32(dr["PackageDate"].ToString());                   //包装日期
                    pl.vailddate = Convert.ToInt32(dr["GuaranteedDate"].ToString());                  //保质期
                    pl.saledate = Convert.ToInt32(dr["Saledate"].ToString());                         //折扣期
                    pl.label1 = Convert.ToInt32(dr["Label1"].ToString());                             //标签1
                    pl.label2 = Convert.ToInt32(dr["Label2"].ToString());                             //标签2
                    pl.unitweight = Convert.ToInt32(dr["UnitWeight"].ToString());                     //称重单位
                    pl.Overprice = Convert.ToByte(dr["OverPrice"].ToString());                        //限价
                    pl.PrintVaildDate = Convert.ToByte(dr["PrintVaildDate"].ToString());              //打印保质期
                    pl.PrintPackageDate = Convert.ToByte(dr["PrintPackageDate"].ToString());          //打印包装日期
                    pl.PrintPackageTime = Convert.ToByte(dr["PrintPackageTime"].ToString());          //打印包装时间
                    pl.PrintSaleDate = Convert.ToByte(dr["PrintSaleDate"].ToString());                //打印折扣期
                    pl.PrintSaleTime = Convert.ToByte(dr["PrintSaleTime"].ToString());                //打印折扣时间
                    pl.tareweight = Convert.ToDouble(dr["tareValue"].ToString());                     //皮重值
                    pl.icetbl = Convert.ToDouble(dr["Glaze"].ToString());                             //镀冰衣百分比
                    // IsHour sits outside the try block here, so a missing or bad IsHour cell
                    // throws and aborts the call. In the single-device overload the same cell is
                    // optional.
                    pl.IsHour = Convert.ToInt32(dr["IsHour"].ToString());                             //商品性质(0-称重/1-计数/2-计数称重)
                    pl.limtMaxPrice = Convert.ToDouble(dr["LimtMaxPrice"].ToString());                 //限价金额
                    // Same optional-field rule as the single-device overload: a failure here ends
                    // this block for the row silently.
                    try
                    {
                        pl.OverDiscountCheck = Convert.ToInt32(dr["OverDiscountCheck"].ToString());       //超额促销否
                        pl.FixWeight = Convert.ToDouble(dr["FixWeight"].ToString());                      //固定重量
                        pl.tareidx = Convert.ToInt32(dr["tareidx"].ToString());                           //皮重索引
                        pl.tarechk = Convert.ToInt32(dr["tarechk"].ToString());                           //皮重是否需要确认
                        pl.PcsValue = 0;                                                               //每件重量(0.01kg)
                        pl.FixPrice = Convert.ToDouble(dr["FixPrice"].ToString());                       //固定价格
                        pl.Ingredients = Convert.ToInt32(dr["Ingredients"].ToString());                  //配料表
                        pl.OtherMsg = Convert.ToInt32(dr["OtherMsg"].ToString());                        //附加信息
                        pl.Discount = Convert.ToInt32(dr["Discount"].ToString());                        //优惠价格
                        // OverPrice is written a second time, now converted as an int from the
                        // same cell. When this line runs, it replaces the byte value assigned
                        // earlier.
                        pl.Overprice = Convert.ToInt32(dr["OverPrice"].ToString());                      //超重价格
                        pl.group = Convert.ToInt32(dr["group"].ToString());                               //指定分类
                        pl.Tracemsg = Convert.ToInt32(dr["Tracemsg"].ToString());                        //追溯码
                    }

                    catch
                    {

                    }

                    if (mOnProgress != null)
                    { 
                        bool ccs=false;
                        // Progress reports both levels: (device count, device index, row count,
                        // row index). Cancelling stops inside the current device, so earlier
                        // devices are fully packed and the current one is partly packed.
                        mOnProgress(ee.Count, j, dt.Rows.Count, i,ref ccs);
                        if (ccs) return false;
                    }
                }
            }
            // The method returns true only when every row has been packed for every device.
            return true;
        }
    }
}
