using System.ComponentModel;
using velveRex.Class;

namespace velveRex.Converter
{
    /// <summary>
    /// Communication modes of DeviceInfo, in the texts Machineedit shows and saves.
    /// </summary>
    public class ModeConverter : StringConverter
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
                PublicDefine.translatelanguage1.TrMsg("Net Port", "网口"),
                PublicDefine.translatelanguage1.TrMsg("Serial Port", "串口")
            });
        }
    }

    /// <summary>
    /// Communication modes of EDeviceInfo, as EMachineedit saves them (TCP is 0).
    /// </summary>
    public class EModeConverter : StringConverter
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
            return new StandardValuesCollection(new string[] { "TCP", "COM" });
        }
    }
}
