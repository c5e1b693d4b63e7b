/*
 * Loads the rows of the DbField table into FieldItems and builds a file-dialog filter from them.
 * Load reads every row and hands each one to DataRowToItem, which parses the columns and adds the
 * item. FilterString then joins each item's caption and extension. Load never clears the list, so
 * calling it twice lists every format twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using velveRex.Class;using System.Data;

namespace velveRex.Class
{
    public class FieldManager : List<FieldItems> 
    {

        DbClass DB = new DbClass();
        /// <summary>
        /// Each numeric column goes through ToString and then Convert.ToInt32, so a null column
        /// gives an empty string and throws FormatException, which stops Load partway.
        /// </summary>
        private void DataRowToItem(DataRow dRow)
        {
            FieldItems Item = new FieldItems()
            {
                Id = Convert.ToInt32(dRow["idx"].ToString()),
                Db_type = Convert.ToInt32(dRow["db_type"].ToString()),
                SplitterChar = Convert.ToInt32(dRow["splitter_char"].ToString()),
                HeaderLines = Convert.ToInt32(dRow["header_lines"].ToString()),
                Caption = dRow["caption"].ToString(),
                Ext =dRow["ext"].ToString()
                
            };
            
            // The item loads its own data by its id before it is added. If that step throws, the
            // item is never added.
            Item.LoadDb(Item.Id);
            this.Add(Item);


        }

        public void Load()
        {
            DataTable dt = new DataTable();
            dt = DB.ReadRowsDataTable("select * from DbField");

            for (int i=0;i < dt.Rows.Count;i++)
            {
                DataRow dRow = dt.Rows[i];
                DataRowToItem(dRow);
            }

        }


        public string FilterString
        {
            get 
            {
                string str = "";

            for (int i = 0; i< this.Count; i++)
            {
                FieldItems item = this[i];

                // With Caption "CSV" and Ext ".csv" this appends "CSV(*.csv)|*.csv|". Items keep
                // the order in which Load read them.
                str += item.Caption + "(*" + item.Ext.ToString() + ")|*" + item.Ext.ToString() + "|";
            }

            // Drops the trailing '|' the file dialog rejects; with no formats loaded the empty
            // string is returned as is.
            return str.Length > 0 ? str.Substring(0, str.Length - 1) : str;
            }

        }

        public FieldManager()
        {
        }



    }
}
