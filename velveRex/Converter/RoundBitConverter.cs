/*
 * Limits an Int16 property edited through this converter to a fixed drop-down of 0, 1 and 2.
 * Standard values are reported as both supported and exclusive, so an editor offers only those
 * choices.
 */
using System;
using System.ComponentModel;


//类的命名空间不可以跟系统认可的重复



namespace velveRex.Converter  
{
  public  class RoundBitConverter : Int16Converter
    {

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            int[] vi = { 0, 1, 2 };
            return new StandardValuesCollection(vi);
        }
    }
}
