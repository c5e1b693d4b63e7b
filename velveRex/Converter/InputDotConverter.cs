using System.ComponentModel;

namespace velveRex.Converter
{
    /// <summary>
    /// Decimal places of the unit price, like AmountDotConverter for the total.
    /// </summary>
    public class InputDotConverter : NumberChoiceConverter
    {
        protected override int[] Choices(ITypeDescriptorContext context)
        {
            return new int[] { 0, 1, 2, 3 };
        }
    }
}
