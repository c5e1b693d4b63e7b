/*
 * Holds one record's values as a plain mutable property bag with no behaviour, so any filling or
 * checking of them happens in calling code.
 */
namespace velveRex.Class
{
    /// <summary>
    /// Every member is an auto-property with no validation, so a new instance has 0 in each numeric
    /// field and null in each string until set.
    /// </summary>
    public class PLUClass
    {
        public int lfcode { get; set; }
        /// <summary>
        /// The string code and the int lfcode are stored separately, and nothing here keeps them
        /// consistent.
        /// </summary>
        public string code { get; set; }
        public int dept { get; set; }

        public string name1 { get; set; }
        public string name2 { get; set; }
        public string barcode { get; set; }
        /// <summary>
        /// Stored as double, so decimal amounts such as 0.1 are not exact, and rounding is left to
        /// callers.
        /// </summary>
        public double price { get; set; }
        public int pricetype { get; set; }
        public int barcode1 { get; set; }
        public int barcode2 { get; set; }

        public int packagedate { get; set; }
        public int vailddate { get; set; }
        public int saledate { get; set; }
        public int label1 { get; set; }
        public int label2 { get; set; }
        public int unitweight { get; set; }
        public int overprice { get; set; }
        public int printvailddate { get; set; }
        public int printpackagedate { get; set; }
        public int printpackagetime { get; set; }
        public int printsaledate { get; set; }
        public int printsaletime { get; set; }

        public double tareweight { get; set; }
        public double icetbl { get; set; }
        public int ishour { get; set; }
        public double limtmaxprice { get; set; }
        public int overdiscountcheck { get; set; }
        public double fixweight { get; set; }
        public int tareidx { get; set; }
        public int tarechk { get; set; }
        public double pcsvalue { get; set; }
        public double fixprice { get; set; }

        public int ingredients { get; set; }
        public int othermsg { get; set; }
        public int discount { get; set; }
        public int group { get; set; }
        public int tracemsg { get; set; }
        public int tax1 { get; set; }
        public int tax2 { get; set; }
        public int tax3 { get; set; }
        public int tax4 { get; set; }

        /// <summary>
        /// Stored independently of price, so setting one never changes the other.
        /// </summary>
        public double orgprice { get; set; }

        public int packagetype { get; set; }
    }
}
