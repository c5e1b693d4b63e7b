using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Preprint modes of EDeviceInfo, in the order of their stored codes 0, 1, 2.
    /// </summary>
    public class EPreprintModeConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            return new string[] { "不预印", "预印", "自动" };
        }
    }
}
