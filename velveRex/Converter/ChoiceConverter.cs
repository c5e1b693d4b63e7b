using System.ComponentModel;

namespace velveRex.Converter
{
    /// <summary>
    /// Gives a property grid a drop-down that holds only the texts Choices gives.
    /// </summary>
    public abstract class ChoiceConverter : StringConverter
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
            return new StandardValuesCollection(Choices(context));
        }

        protected abstract string[] Choices(ITypeDescriptorContext context);
    }

    /// <summary>
    /// Gives a property grid a drop-down that holds only the numbers Choices gives.
    /// </summary>
    public abstract class NumberChoiceConverter : Int16Converter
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
            return new StandardValuesCollection(Choices(context));
        }

        protected abstract int[] Choices(ITypeDescriptorContext context);
    }
}
