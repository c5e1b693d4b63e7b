using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Paper types of DeviceInfo, in the texts Machineedit shows and saves.
    /// </summary>
    public class PaperTypeConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            return new string[]
            {
                PublicDefine.translatelanguage1.TrMsg("Gap Paper", "间隔纸"),
                PublicDefine.translatelanguage1.TrMsg("Universal Paper", "整张纸")
            };
        }
    }

    /// <summary>
    /// Paper types of EDeviceInfo, as EMachineedit saves them (label paper is 0).
    /// </summary>
    public class EPaperTypeConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            return new string[] { "标签纸", "连续纸" };
        }
    }
}
