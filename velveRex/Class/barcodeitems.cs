/*
 * Holds the fixed set of barcode setting definitions, one barcodeitem for each setting. The
 * constructor always adds exactly 30 entries through AddItem, in a fixed order. Each entry's index
 * and command number both equal its position plus one, so this[0] has idx 1 and idx 30 sits at
 * this[29]. Captions go through TrMsg with a Korean and an English text, so the shown caption
 * depends on that translator. Code that looks settings up by position relies on this order staying
 * the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace velveRex.Class
{
    public class barcodeitems : List<barcodeitem>
    {
        public barcodeitems()
        {
            // The arguments are index, command, maximum length, the two flags, and caption. Only
            // entries 1, 4 and 5 pass ischecksum as true.
            this.AddItem(1, 1, 6, true, true, PublicDefine.translatelanguage1.TrMsg("가격 자리수", "Price digit"), true);
            this.AddItem(2, 2, 2, true, false, PublicDefine.translatelanguage1.TrMsg("등록 P(0~99)", "P Register(0~99)"));
            this.AddItem(3, 3, 10, true, false, PublicDefine.translatelanguage1.TrMsg("수량자리수", "Quantity digit"));
            this.AddItem(4, 4, 8, true, true, PublicDefine.translatelanguage1.TrMsg("품번 자리수", "Item code digit"), true);
            this.AddItem(5, 5, 8, true, true, PublicDefine.translatelanguage1.TrMsg("바코드 길이", "Total barcode length"), true);
            // This entry keeps ischecksum false but passes IsValue true with val 0; entry 10 is
            // the only other one set up this way.
            this.AddItem(6, 6, 2, false, false, PublicDefine.translatelanguage1.TrMsg("체크섬 1(합계/마지막자리)", "Check sum 1(Sum / last digit)"), false, 0, true);
            this.AddItem(7, 7, 1, false, false, PublicDefine.translatelanguage1.TrMsg("가격 소숫점 제외", "Price Excluded Decimal Point"));
            this.AddItem(8, 8, 6, true, false, PublicDefine.translatelanguage1.TrMsg("품번 자리수(0전환)", "Item code digit(0 conversion)"));
            this.AddItem(9, 9, 2, true, false, PublicDefine.translatelanguage1.TrMsg("가격 명령(0/38)", "Price CMD(0/38)"));
            this.AddItem(10, 10, 1, false, false, PublicDefine.translatelanguage1.TrMsg("수량 소숫점 제외", "Decimal point excluded from quantity"), false, 0, true);
            this.AddItem(11, 11, 1, false, false, PublicDefine.translatelanguage1.TrMsg("수량 체크 디지트", "Quantity check digit"));
            this.AddItem(12, 12, 1, false, false, PublicDefine.translatelanguage1.TrMsg("품목 체크 디지트", "Item check digit"));
            this.AddItem(13, 13, 5, true, false, PublicDefine.translatelanguage1.TrMsg("품목 식별자", "Item identifier"));
            this.AddItem(14, 14, 24, true, false, PublicDefine.translatelanguage1.TrMsg("명령어1", "CMD1"));
            this.AddItem(15, 15, 24, true, false, PublicDefine.translatelanguage1.TrMsg("명령어2", "CMD2"));
            this.AddItem(16, 16, 24, true, false, PublicDefine.translatelanguage1.TrMsg("명령어3", "CMD3"));
            this.AddItem(17, 17, 24, true, false, PublicDefine.translatelanguage1.TrMsg("명령어4", "CMD4"));
            this.AddItem(18, 18, 24, true, false, PublicDefine.translatelanguage1.TrMsg("명령어5", "CMD5"));

            // Entries 19 to 23 form a group of five prefixes, each with a maximum length of 6 and
            // the same flag pattern.
            this.AddItem(19, 19, 6, true, false, PublicDefine.translatelanguage1.TrMsg("비지접두사", "Vegies prefix"));
            this.AddItem(20, 20, 6, true, false, PublicDefine.translatelanguage1.TrMsg("정육접두사", "Butchers prefix"));
            this.AddItem(21, 21, 6, true, false, PublicDefine.translatelanguage1.TrMsg("과일접두사", "Fruit prefix"));
            this.AddItem(22, 22, 6, true, false, PublicDefine.translatelanguage1.TrMsg("수산접두사", "Seafood prefix"));
            this.AddItem(23, 23, 6, true, false, PublicDefine.translatelanguage1.TrMsg("잡화접두사", "General prefix"));
             
             
             
             
             
             // The cutting-point entries 24 and 25 allow length 3, and the range entries 26 and 27
             // allow length 50.
             this.AddItem(24, 24, 3, true, false, PublicDefine.translatelanguage1.TrMsg("체크섬 1(가격 기준점 기준값)", "Check sum 1(Price Cutting point standard)"));
             this.AddItem(25, 25, 3, true, false, PublicDefine.translatelanguage1.TrMsg("체크섬 2(가격 기준점 기준값)", "Check sum 2(Price Cutting point standard)"));
             this.AddItem(26, 26, 50, true, false, PublicDefine.translatelanguage1.TrMsg("가격 최대 범위", "Maximum price range"));
             this.AddItem(27, 27, 50, true, false, PublicDefine.translatelanguage1.TrMsg("수량 최대 범위", "Maximum quantity range"));
             this.AddItem(28, 28, 1, true, false, PublicDefine.translatelanguage1.TrMsg("실제 체크섬(합계/마지막자리)", "Real checksum(Sum/last)"));
             this.AddItem(29, 29, 2, false, false, PublicDefine.translatelanguage1.TrMsg("체크섬 2(합계/마지막자리)", "Sum 2(Sum / last digit)"));
             this.AddItem(30, 30, 1, false, false, PublicDefine.translatelanguage1.TrMsg("품목 식별자(바코드1)", "Item identifier(barcode 1)"));

        }

        /// <summary>
        /// The optional val and ischecksum are declared here in the opposite order from the
        /// barcodeitem constructor's parameters. The call below swaps them back, so callers may
        /// pass either one by name in any order. The new item is appended to the end of the list
        /// and also returned.
        /// </summary>
        public barcodeitem AddItem(int idx, byte cmd, int mlen, bool useed, bool shifted, string cap, bool ischecksum=false, byte val = 0, bool IsValue=false)
        {

            barcodeitem item = new barcodeitem(idx, cmd, mlen, useed, shifted, cap, val, ischecksum, IsValue);
            this.Add(item);
            return item;
        }
    }

}
