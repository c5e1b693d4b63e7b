using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Yes or No for continuous tare (DeviceInfo), as Machineedit saves it.
    /// </summary>
    public class ContinueTareConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            return new string[]
            {
                PublicDefine.translatelanguage1.TrMsg("Yes", "是"),
                PublicDefine.translatelanguage1.TrMsg("No", "否")
            };
        }
    }

    /// <summary>
    /// Allowed or not for continuous tare (EDeviceInfo); allowed is stored as 0.
    /// </summary>
    public class EContinueTareConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            return new string[] { "允许", "不允许" };
        }
    }
}
