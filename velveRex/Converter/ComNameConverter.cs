/*
 * Supplies a drop-down of choices for a string property edited through a TypeConverter-aware
 * editor, such as a property grid. The choices are the serial port names present on the machine.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using velveRex;
using velveRex.Class;
using velveRex.Converter;
using System.IO.Ports;
namespace velveRex.Converter
{
    public class ComNameConverter : StringConverter
    {
        
        
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public override bool GetStandardValuesSupported ( ITypeDescriptorContext context )
        {
            return true;
        }
        
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public override bool GetStandardValuesExclusive ( ITypeDescriptorContext context )
        {
            // Returning true marks the list as the complete set of allowed values, so the editor
            // shows a pick-list rather than free text.
            return true;
        }
        
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public override TypeConverter.StandardValuesCollection GetStandardValues ( ITypeDescriptorContext context )
        {
            // Port names are read afresh on each call, so the list follows the ports present at
            // that moment. It may be empty when none exist.
            StandardValuesCollection val = new StandardValuesCollection ( SerialPort.GetPortNames () );

            return val;
        }
        
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public ComNameConverter ()
        {
        }
    }
}
