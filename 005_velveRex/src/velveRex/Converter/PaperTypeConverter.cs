using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Paper types of DeviceInfo, in the texts Machineedit shows and saves.
    /// </summary>
    public class PaperTypeConverter : StringConverter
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
            return new StandardValuesCollection(new string[]
            {
                PublicDefine.translatelanguage1.TrMsg("Gap Paper", "间隔纸"),
                PublicDefine.translatelanguage1.TrMsg("Universal Paper", "整张纸")
            });
        }
    }

    /// <summary>
    /// Paper types of EDeviceInfo, as EMachineedit saves them (label paper is 0).
    /// </summary>
    public class EPaperTypeConverter : StringConverter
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
            return new StandardValuesCollection(new string[] { "标签纸", "连续纸" });
        }
    }
}
