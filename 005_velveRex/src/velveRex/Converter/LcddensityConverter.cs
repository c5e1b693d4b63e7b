using System.ComponentModel;

namespace velveRex.Converter
{
    /// <summary>
    /// LCD contrast levels.
    /// </summary>
    public class LcddensityConverter : Int16Converter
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
            return new StandardValuesCollection(new int[] { 0, 1, 2, 3, 4, 5, 6, 7 });
        }
    }
}
