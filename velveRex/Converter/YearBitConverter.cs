using System;
using System.ComponentModel;

namespace velveRex.Converter
{
    /// <summary>
    /// Wandelt den Jahreszeitraum um
    /// </summary>
    public class YearBitConverter : Int16Converter
    {
        #region GetStandardValuesSupported
        /// <summary>
        /// Betrachtet die Liste der Standardwerte als solide
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        #endregion
        #region GetStandardValuesExclusive
        /// <summary>
        /// Lässt die Benutzer NUR Eingabewerte aus der Liste wählen.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // True means the property grid offers a drop-down of only these values and no free
            // text entry.
            return true;
        }
        #endregion
        #region GetStandardValues
        /// <summary>
        /// Erstellt eine Liste der möglichen Jahreswerte
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The values are int although the base converter is Int16Converter, so the chosen
            // value is an int.
            return new StandardValuesCollection(new int[] { 2, 4 });
        }
        #endregion
    }
}
