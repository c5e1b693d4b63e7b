using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using velveRex;

namespace velveRex.Converter
{
    /// <summary>
    /// Gives a property grid a drop-down that holds only "ON" and "OFF".
    /// </summary>
    public class TakePaperAlertConverter : StringConverter
    {
        /// <summary>
        /// Gets the standard values supported
        /// </summary>
        /// <returns>true if GetStandardValues is an exclusive list; false if other values are supported</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid show a drop-down list of standard values.
            return true;//表示这个类型支持 List 式选择  
        }


        /// <summary>
        /// Determines if the list of standard values returned from 
        /// GetStandardValues is an exclusive list. 
        /// </summary>
        /// <param name="context">context</param>
        /// <returns>true if the StandardValuesCollection returned from GetStandardValues is an exhaustive list of possible values; 
        /// false if other values are possible.</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive means the user cannot type a value outside the list.
            return true;//表示这个类型是一个独立的列表,对应上的Type进行显示  
        }


        /// <summary>
        /// Gets the list of standard values.
        /// </summary>
        /// <param name="context">context</param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // These strings are the stored values themselves, so this list must match the values
            // the property actually holds.
            return new TypeConverter.StandardValuesCollection(new[] { "ON", "OFF" });
        }
    }    
}
