/*
 * Makes a string property edited through TypeDescriptor, for example in a PropertyGrid, show a
 * fixed drop-down of three values obtained from W0ctEVWDB7aniClDne.SwOyZ1ipcB.
 */
using pE4pMqL8scLqRE7AmN;
using System;
using System.ComponentModel;

namespace velveRex.Converter
{
    public class PreprintModeConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returning true limits input to the listed values and refuses free-typed text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(new string[] { W0ctEVWDB7aniClDne.SwOyZ1ipcB(32584), W0ctEVWDB7aniClDne.SwOyZ1ipcB(32592), W0ctEVWDB7aniClDne.SwOyZ1ipcB(32614) });
        }
    }
}
