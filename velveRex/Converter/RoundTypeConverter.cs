using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Rounding ways of DeviceInfo; the position is the stored code 0..9 (see Machineedit.GetRoundTypeTexts).
    /// </summary>
    public class RoundTypeConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            return new string[]
            {
                PublicDefine.translatelanguage1.TrMsg("Under", "舍弃"),
                PublicDefine.translatelanguage1.TrMsg("Five", "五舍六入"),
                PublicDefine.translatelanguage1.TrMsg("Six", "六舍七入"),
                PublicDefine.translatelanguage1.TrMsg("Seven", "七舍八入"),
                PublicDefine.translatelanguage1.TrMsg("Eight", "八舍九入"),
                PublicDefine.translatelanguage1.TrMsg("Nine", "九舍十入"),
                PublicDefine.translatelanguage1.TrMsg("Ten", "十舍十一入"),
                PublicDefine.translatelanguage1.TrMsg("Eleven", "十一舍十二入"),
                PublicDefine.translatelanguage1.TrMsg("Twelve", "十二舍十三入"),
                PublicDefine.translatelanguage1.TrMsg("Thirteen", "十三舍十四入")
            };
        }
    }

    /// <summary>
    /// Rounding ways of EDeviceInfo; "方式N" is stored as code N.
    /// </summary>
    public class ERoundTypeConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            return new string[] { "方式0", "方式1", "方式2", "方式3", "方式4", "方式5", "方式6", "方式7", "方式8", "方式9" };
        }
    }
}
