using System.ComponentModel;

namespace velveRex.Converter
{
    /// <summary>
    /// Decimal places of the unit price, like AmountDotConverter for the total.
    /// </summary>
    public class InputDotConverter : Int16Converter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new int[] { 0, 1, 2, 3 });
        }
    }
}
