using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Yes or No for printing at zero weight (DeviceInfo), as Machineedit saves it.
    /// </summary>
    public class IsZeroPrintConverter : ChoiceConverter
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
}
