/*
 * Supplies a fixed, closed list of two text choices for a string property edited through
 * TypeDescriptor-based UI such as a property grid. As in the numeric converter, the overrides
 * report that a list exists, that it is exclusive, and what its entries are.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;

namespace velveRex.Converter
{
    public class ETakePaperAlertConverter : StringConverter
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // True marks the list as exclusive, so such an editor lets the property be set only to
            // one of the listed strings.
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Conversion between text and value is inherited from StringConverter, so the chosen
            // entry is stored as the same string shown in the list.
            return new TypeConverter.StandardValuesCollection(new string[] { "取纸告警", "HMI提示" });
        }
    }
}
