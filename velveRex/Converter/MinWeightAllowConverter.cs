using System.ComponentModel;
using System.Runtime.CompilerServices;
using StringProtection;

namespace velveRex.Converter
{

    /// <summary>
    /// Drop-down for a property edited as a string; the user may pick only one of the two fixed
    /// choices below.
    /// </summary>
    public class MinWeightAllowConverter: StringConverter {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        /// <summary>
        /// Exclusive is true, so typed text outside these two entries is refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new TypeConverter.StandardValuesCollection(new[] { StringTable.Get(26640), StringTable.Get(26650) });

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MinWeightAllowConverter() { }
        
    }
    
    public class EMinWeightAllowConverter: StringConverter {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new TypeConverter.StandardValuesCollection(new[] { StringTable.Get(11144), StringTable.Get(12100) });

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EMinWeightAllowConverter() { }
        
    }
    
    /// <summary>
    /// Offers the names read from the database as the only allowed values, re-read each time the
    /// drop-down opens.
    /// </summary>
    public class ClassConverter : StringConverter
    {
        private readonly Class.DbClass m_db;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            var dt = new System.Data.DataTable();
            // Stays empty when the query returns no rows, so the list shows no choices rather than
            // failing.
            string[] values = new string[0];

            dt = m_db.ReadRowsDataTable(StringTable.Get(11580));
            if (dt.Rows.Count > 0)
            {
                values = new string[dt.Rows.Count];
                for (var i = 0; i < dt.Rows.Count; i++) values[i] = dt.Rows[i][StringTable.Get(596)].ToString();
            }

            return new TypeConverter.StandardValuesCollection(values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClassConverter()
        {
            // Every converter instance holds its own DbClass.
            m_db = new Class.DbClass();
        }
    }
    
    /// <summary>
    /// Fixed five-entry choice list; exclusive like the others, so only these values are accepted.
    /// </summary>
    public class BauteConverter: StringConverter {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new TypeConverter.StandardValuesCollection(new[] { StringTable.Get(11018), StringTable.Get(16952), StringTable.Get(16966), StringTable.Get(16980), StringTable.Get(14660) });

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BauteConverter() { }
    }

}
