using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// PLU name alignment types, in the order of their stored codes 0, 1, 2.
    /// </summary>
    public class PLUNameFAConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            // EDeviceInfo keeps its own texts (EMachineedit); DeviceInfo uses Machineedit's.
            if (context != null && context.Instance is EDeviceInfo)
                return new string[] { "小字体", "中字体", "大字体" };
            return new string[]
            {
                PublicDefine.translatelanguage1.TrMsg("First", "完整字符"),
                PublicDefine.translatelanguage1.TrMsg("Only", "前5个字符"),
                PublicDefine.translatelanguage1.TrMsg("Last", "后5个字符")
            };
        }
    }
}
