/*
 * Supplies a fixed, closed list of numeric choices for a property edited through
 * TypeDescriptor-based UI such as a property grid. The three overrides together tell the editor
 * that a list exists, that it is exclusive, and which entries it holds.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;

namespace velveRex.Converter
{
    public class AmountDotConverter : Int16Converter
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true makes the list exclusive, so an editor such as a property grid shows
            // a drop-down without free text entry.
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The choices are 0 through 3. Turning text back into a value still goes through the
            // inherited Int16Converter.
            return new TypeConverter.StandardValuesCollection(new int[] { 0, 1, 2, 3 });
        }
    }
}
