using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Preprint modes of EDeviceInfo, in the order of their stored codes 0, 1, 2.
    /// </summary>
    public class EPreprintModeConverter : StringConverter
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
            return new StandardValuesCollection(new string[] { "不预印", "预印", "自动" });
        }
    }
}
