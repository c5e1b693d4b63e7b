// Stand-in for the scale driver library zalvetroDevice (not available): the record channels.
// Each class is one channel of a scale; its public fields are the current record's fields
// (set after Add(), read after Next(i)). Fields are those used by DataPackageClass.cs and
// SavePackageClass.cs.
using System;

namespace zalvetroDevice
{
    public class TDepartment : TInterfaceBase { public string Name; }

    public class TGroup : TInterfaceBase { public string Name; }

    public class TDefBarCode : TInterfaceBase { public int Value, Len, Command, Shift, ChkSum; }

    public class TDiscount : TInterfaceBase
    {
        public int lfCode, itype;
        public double bargainprice;
        public DateTime bargainstarttime, bargainendtime;
        public string Name;
    }

    public class THotKey : TInterfaceBase { public int lfCode; }

    public class TIngredient : TInterfaceBase { public int lfCode; public string text; }

    public class TOtherMsg : TInterfaceBase { public int lfCode; public string text; }

    public class TUnitWeight : TInterfaceBase { public int id; public string Name; }

    public class TTaretable : TInterfaceBase { public int id; public string Name; public double tareValue; }

    public class TReceipt : TInterfaceBase
    {
        public int Align, Fonttype;
        public string Line0, Line1, Line2, Line3;
    }

    public class TIAdMessage : TInterfaceBase { public string AdText; }

    public class TQRCodeMessage : TInterfaceBase { public string QRCodeText; }

    public class TReport : TInterfaceBase { public DateTime StartTime, EndTime; }

    public class TJiQi : TInterfaceBase { }

    public class TBan : TInterfaceBase { }

    public class TProgram : TInterfaceBase { public string FileName; }

    public class TFont : TInterfaceBase { public string FileName; }

    public class TXcLabel : TInterfaceBase { public int LabelIndex; public string FileName; }

    public class TMarpro : TInterfaceBase { public int barcode, dept, label1, group, Isdiscount, IsRecom, IsQuality, IsPackage, Isprice; }

    public class TPLU : TInterfaceBase
    {
        public int lfCode, dept, pricetype, barcode1, barcode2, packagedate, vailddate, saledate, label1, label2, unitweight;
        public string code, name1, name2, barcode;
        public double price, tareweight, icetbl, limtMaxPrice, FixWeight, FixPrice;
        public DateTime packagetime, saletime;
        public int Overprice, PrintVaildDate, PrintPackageDate, PrintPackageTime, PrintSaleDate, PrintSaleTime;
        public int OverDiscountCheck, tareidx, tarechk, group, IsHour, PcsValue, Ingredients, OtherMsg, Discount, Tracemsg, PriceUnit;
    }

    /// <summary>Sale records (one line per sale), read into FReport.</summary>
    public class TUpRe : TInterfaceBase
    {
        public DateTime saletime;
        public int lfCode, IsPcsFlag, IsBack, crc;
        public double orgprice, price, orgsumprice, sumprice, WeightPcs, tare, Discount;
        public string code, scaleno;
    }

    public class TDanRe : TInterfaceBase { public int PluNum, IsPcsFlag, SaleTimes; public double TotalPrice, WeightPcs; }

    public class TZuRe : TInterfaceBase { public int group, IsPcsFlag, SaleTimes; public double TotalPrice, WeightPcs; }

    public class TBuRe : TInterfaceBase { public int Depart, IsPcsFlag, SaleTimes; public double TotalPrice, WeightPcs; }

    public class TLinRe : TInterfaceBase { public int WSaleTimes, PSaleTimes; public double WTotalPrice, Weight, PTotalPrice, PCS; }

    public class TTotalRe : TInterfaceBase
    {
        public int Ptime, Times, Buyernum, CancelTime, ItemTime;
        public double SaleTotal, WeightTotal, PluDis, TotalDis;
    }

    public class TMonthRe : TTotalRe { }

    public class TDayRe : TTotalRe { }

    public class TWeekRe : TInterfaceBase { public double Day0, Day1, Day2, Day3, Day4, Day5, Day6; }

    public class THourRe : TInterfaceBase, ZALVETRODll.ITHourRe
    {
        public double Hour0 { get; set; } public double Hour1 { get; set; } public double Hour2 { get; set; } public double Hour3 { get; set; }
        public double Hour4 { get; set; } public double Hour5 { get; set; } public double Hour6 { get; set; } public double Hour7 { get; set; }
        public double Hour8 { get; set; } public double Hour9 { get; set; } public double Hour10 { get; set; } public double Hour11 { get; set; }
        public double Hour12 { get; set; } public double Hour13 { get; set; } public double Hour14 { get; set; } public double Hour15 { get; set; }
        public double Hour16 { get; set; } public double Hour17 { get; set; } public double Hour18 { get; set; } public double Hour19 { get; set; }
        public double Hour20 { get; set; } public double Hour21 { get; set; } public double Hour22 { get; set; } public double Hour23 { get; set; }
    }
}
