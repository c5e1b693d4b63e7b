using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Label position adjustments; the position is the stored code (see Machineedit.GetLabelAjustTexts and EMachineedit).
    /// </summary>
    public class LabelAjustConverter : ChoiceConverter
    {
        protected override string[] Choices(ITypeDescriptorContext context)
        {
            // EDeviceInfo keeps its own texts (EMachineedit); DeviceInfo uses Machineedit's.
            if (context != null && context.Instance is EDeviceInfo)
                return new string[] { "0mm", "1mm", "2mm", "3mm", "4mm", "5mm", "6mm", "7mm", "8mm", "9mm", "10mm" };
            return new string[]
            {
                PublicDefine.translatelanguage1.TrMsg("Up 4", "上调4"),
                PublicDefine.translatelanguage1.TrMsg("Up 5", "上调5"),
                PublicDefine.translatelanguage1.TrMsg("Up", "上调"),
                PublicDefine.translatelanguage1.TrMsg("Upper 1", "右上调"),
                PublicDefine.translatelanguage1.TrMsg("Upper 2", "右下调"),
                PublicDefine.translatelanguage1.TrMsg("Left 1", "左下调"),
                PublicDefine.translatelanguage1.TrMsg("Down ", "下调"),
                PublicDefine.translatelanguage1.TrMsg("D 2", "下调2"),
                PublicDefine.translatelanguage1.TrMsg("D 3", "下调3"),
                PublicDefine.translatelanguage1.TrMsg("Left", "左调"),
                PublicDefine.translatelanguage1.TrMsg("Left 2", "左上调")
            };
        }
    }
}
