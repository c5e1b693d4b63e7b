using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Yes or No for continuous tare (DeviceInfo), as Machineedit saves it.
    /// </summary>
    public class ContinueTareConverter : StringConverter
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

    /// <summary>
    /// Allowed or not for continuous tare (EDeviceInfo); allowed is stored as 0.
    /// </summary>
    public class EContinueTareConverter : StringConverter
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
            return new StandardValuesCollection(new string[] { "允许", "不允许" });
        }
    }
}
