/*
 * Holds an ordered list of GridColumnItem entries plus an Id and a TableName that describe the
 * list as a whole. Callers add entries through the four-argument Add overload, which builds each
 * item from its parts. They later find entries with IndexOf by their FieldNameEx value. Id starts
 * at 0 and TableName starts as an empty string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using velveRex;
using velveRex.Converter;
namespace velveRex.Class
{
    public class GridColumnItems : List<GridColumnItem>
    {
        
        
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public void Add ( int id, string fieldname, string fieldnameex, bool visible )
        {
            GridColumnItem val = new GridColumnItem ();
            val.Visible = visible;
            val.Id = id;
            val.FieldName = fieldname;
            val.FieldNameEx = fieldnameex;
            GridColumnItem item = val;
            Add ( item );
        }

        /// <summary>
        /// Scans from index 0 and returns the first item whose FieldNameEx matches, comparing both
        /// sides after ToUpper. If "Name" and "NAME" are both present, the earlier one wins.
        /// Returns null when nothing matches. FieldName is never compared, and fieldname must not
        /// be null.
        /// </summary>
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public GridColumnItem IndexOf ( string fieldname )
        {
            int num = 0;
            while ( num < Count )
            {
                if ( this[num].FieldNameEx.ToUpper () == fieldname.ToUpper () == true )
                {
                    return this[num];
                }
                num = (num + 1);
            }
            return null;
        }
        private int id;
        public int Id

        {
            
            [MethodImpl ( MethodImplOptions.NoInlining )]
            set
            {
                id = value;
            }
            
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get
            {
                return id;
            }
        }
        private string tableName;
        public string TableName

        {
            
            [MethodImpl ( MethodImplOptions.NoInlining )]
            set
            {
                tableName = value;
            }
            
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get
            {
                return tableName;
            }
        }
        
        
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public GridColumnItems ()
        {
            id = 0;
            tableName = "";
        }
    }
}
