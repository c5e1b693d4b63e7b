/*
 * Supplies a fixed drop-down list of three unit names for a string property shown in a property
 * editor. Both overrides return true, so the list is offered and only its entries can be chosen.
 */
using System;
using System.ComponentModel;

namespace velveRex.Converter
{
    public class WeiUnitConverter : StringConverter
    {
        /// <summary>   
        /// 设置使混览框能添加值   
        /// </summary>   
        /// <param name="context"></param>   
        /// <returns></returns>   
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>   
        /// 下拉框为不可编辑   
        /// </summary>   
        /// <param name="context"></param>   
        /// <returns></returns>   
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true makes the list exclusive, so a value typed outside the three entries
            // is not offered as a choice.
            return true;
        }

        /// <summary>   
        /// 设置下拉值，以链表返回   
        /// </summary>   
        /// <param name="context"></param>   
        /// <returns></returns>   
        public override StandardValuesCollection
            GetStandardValues(ITypeDescriptorContext context)
        {
            // A new collection is built on each call, and the array order is the order the entries
            // appear in the drop-down.
            return new StandardValuesCollection(new string[] { "无单位", "公斤", "磅" });
        }
    }
}
