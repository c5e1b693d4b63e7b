using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using StringProtection;

namespace velveRex.Class
{
    /// <summary>
    /// Saved grid column layouts, one entry per table name.
    /// </summary>
    public class GridColumnManager : List<GridColumnItems>
    {
        private readonly DbClass m_db;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridColumnItems IndexOf(string tablename)
        {
            for (var i = 0; i < Count; i++) if (this[i].TableName.ToUpper() == tablename.ToUpper()) return this[i];

            var items = new GridColumnItems { TableName = tablename };
            return items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load()
        {
            Clear();
            var dt = new DataTable();
            // Clear above means repeated loads do not duplicate layouts.
            dt = m_db.ReadRowsDataTable(StringTable.Get(27272));
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                var row = dt.Rows[i];
                var id = System.Convert.ToInt32(row[StringTable.Get(732)].ToString(), 10);
                var tablename = row[StringTable.Get(27358)].ToString();
                var dt1 = new DataTable();
                // The same query runs for every layout row and does not use id or tablename.
                dt1 = m_db.ReadRowsDataTable(StringTable.Get(27380));
                AddItems(id, tablename, dt1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddItems(int id, string tablename, DataTable dt)
        {
            GridColumnItems items;
            var newItems = new GridColumnItems {
                Id = id, TableName = tablename
            };
            items = newItems;
            Add(items);
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                var row = dt.Rows[i];
                items.Add(System.Convert.ToInt32(row[StringTable.Get(732)].ToString(), 10), row[StringTable.Get(27464)].ToString(), row[StringTable.Get(27486)].ToString(), false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(GridColumnItems items)
        {
            m_db.DeleteRows(StringTable.Get(27512) + PublicDefine.QuotedStr(items.TableName));
            m_db.PostRow(StringTable.Get(27608) + items.Id + (StringTable.Get(1190)) + PublicDefine.QuotedStr(items.TableName) + (StringTable.Get(1212)));
            m_db.DeleteRows(StringTable.Get(27712) + PublicDefine.QuotedStr(items.TableName));
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i];
                m_db.PostRow(StringTable.Get(27806) + i + (StringTable.Get(1190)) + PublicDefine.QuotedStr(items.TableName) + (StringTable.Get(1190)) + PublicDefine.QuotedStr(item.FieldName) + (StringTable.Get(1190)) + PublicDefine.QuotedStr(item.FieldNameEx) + (StringTable.Get(27976)) + items.Id + (StringTable.Get(1212)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridColumnManager()
        {
            m_db = new DbClass();
        }
    }
}
