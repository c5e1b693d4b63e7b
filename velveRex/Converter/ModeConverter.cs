using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Communication modes of DeviceInfo, in the texts Machineedit shows and saves.
    /// </summary>
    public class ModeConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            return new string[]
            {
                PublicDefine.translatelanguage1.TrMsg("Net Port", "网口"),
                PublicDefine.translatelanguage1.TrMsg("Serial Port", "串口")
            };
        }
    }

    /// <summary>
    /// Communication modes of EDeviceInfo, as EMachineedit saves them (TCP is 0).
    /// </summary>
    public class EModeConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            return new string[] { "TCP", "COM" };
        }
    }
}
