/*
 * Offers a fixed pick-list of two string values for a property edited through a
 * TypeConverter-aware editor, such as a property grid.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using velveRex;
using velveRex.Class;
using velveRex.Converter;
namespace velveRex.Converter
{
    public class EIsZeroPrintConverter : StringConverter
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
            // The choices are the literal strings "2" and "3", in that order. The value stays a
            // string because the class derives from StringConverter.
            StandardValuesCollection val = new StandardValuesCollection ( new string[]{ "2", "3" } );

            return val;
        }
        
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public EIsZeroPrintConverter ()
        {
        }
    }
}
