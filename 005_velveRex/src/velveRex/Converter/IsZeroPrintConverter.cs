using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Yes or No for printing at zero weight (DeviceInfo), as Machineedit saves it.
    /// </summary>
    public class IsZeroPrintConverter : StringConverter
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
                PublicDefine.translatelanguage1.TrMsg("Yes", "是"),
                PublicDefine.translatelanguage1.TrMsg("No", "否")
            });
        }
    }
}
