using System.ComponentModel;

namespace velveRex.Converter
{
    /// <summary>
    /// Print density levels.
    /// </summary>
    public class PrinterDesityConverter : NumberChoiceConverter
    {
        protected override int[] Choices(ITypeDescriptorContext context)
        {
            return new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
        }
    }
}
