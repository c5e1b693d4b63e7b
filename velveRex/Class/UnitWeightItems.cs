using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using StringProtection;

namespace velveRex.Class
{
    /// <summary>
    /// List of unit weights read from the database; Load replaces any earlier contents.
    /// </summary>
    public class UnitWeightItems : List<UnitWeightItem>
    {
        private readonly DbClass m_db;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddItem(int id, string caption, string description)
        {
            UnitWeightItem item;
            var newItem = new UnitWeightItem {
                Id = id, Caption = caption, Description = description
            };
            item = newItem;
            Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load()
        {
            // Clearing first means repeated loads do not duplicate entries.
            Clear();
            var dt = new DataTable();
            dt = m_db.ReadRowsDataTable(StringTable.Get(26658));
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                var row = dt.Rows[i];
                // Throws if the id column is empty or not a whole number.
                var id = System.Convert.ToInt32(row[StringTable.Get(6080)].ToString());
                var caption = row[StringTable.Get(26706)].ToString();
                var description = row[StringTable.Get(6100)].ToString();
                // Rows whose caption is blank or only spaces are skipped, so ids in the list may
                // have gaps.
                if (caption.Trim() != "") AddItem(id, caption, description);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnitWeightItems()
        {
            m_db = new DbClass();
        }
    }
}
