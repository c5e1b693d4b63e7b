// Stand-in for the obfuscated barcode encoder base BYauXlEf6Oi1I5OQV3.bov7dLwsCyP0s2aS7M (not shipped):
// it holds the raw text the encoders (NumericBarcodeEncoder, CodabarEncoder) read.
namespace BYauXlEf6Oi1I5OQV3
{
    public abstract class bov7dLwsCyP0s2aS7M
    {
        protected string CsO6rviXv = "";
    }
}
