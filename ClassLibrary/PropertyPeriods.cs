/*
 * Builds a list of caption and flag pairs from text entries and answers whether a caption is
 * marked as used. The constructor parses each entry, the private Add wraps it in a PropertyPeriod,
 * and IndexOf returns the flag of the first entry whose caption matches exactly, or false when
 * none does.
 */
using System;
using System.Collections.Generic;

namespace ClassLibrary
{
    public class PropertyPeriods : List<PropertyPeriod>
    {
        //实例化
        public PropertyPeriods(ElementLabelType o,string[] strs)
        {
            // The first assignment is overwritten at once, so the stored option is always o.
            this.option = ElementLabelType.eltNull;
            this.option = o;

            // Entries are added in array order, so with duplicate captions IndexOf sees the
            // earliest; an empty array gives an empty list.
            for (int i = 0; i < strs.Length; i++)
            {
                string s = strs[i];
                // Each entry is split on commas; field 0 becomes the caption and field 1 sets the
                // used flag. An entry without a comma is taken as a caption that is not used.
                string[] strTemp = s.Split(new char[] { ',' });
                bool bo = strTemp.Length > 1 && strTemp[1].ToString() == lj80lmC7GX2leLKWNF.v9nKZkk2W1oRAWhA18.e5YaJ4o7Q8(444);
                this.Add(bo, strTemp[0]);
            }
        }

        //增加一个项
        private void Add(Boolean b, string c)
        {
            // Private overload taking the flag first; it builds the item and hands it to List.Add.
            PropertyPeriod pp = new PropertyPeriod();
            pp.Caption = c;
            pp.Isuse = b;

            this.Add(pp);
        }

        //根据标题检索列表中对象的使用状态
        public bool IndexOf(string value)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Caption == value)
                    return this[i].Isuse;
            }

            return false;
        }

        private ElementLabelType option;
        public ElementLabelType Option
        {
            get
            {
                return this.option;
            }
            set { this.option = value; }
        }
    }

    public class PropertyPeriod
    {
        private string caption;
        private bool isuse;
        public bool Isuse
        {
            get { return isuse; }
            set { isuse = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public PropertyPeriod()
        {
            // A new period has an empty caption and is not in use until set.
            caption = "";
            isuse = false;
        }

    }
}
