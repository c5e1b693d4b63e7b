/*
 * Keeps eight corner handles, each with an Index from 1 to 8 and a resize cursor, and finds which
 * one a point falls in. The constructor fills them in order, so list position 0 holds Index 1, and
 * Items takes a list position, not an Index. InRect tests the handles in that order and returns
 * the first whose Rect holds the point, or null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibrary
{
    public class labelcorneritems
    {
        public labelcorneritems()
        {
            items = new List<labelcorneritem>();

            this.AddCursor(1, Cursors.SizeNWSE);
            this.AddCursor(2, Cursors.SizeNS);
            this.AddCursor(3, Cursors.SizeNESW);
            this.AddCursor(4, Cursors.SizeWE);
            this.AddCursor(5, Cursors.SizeWE);
            this.AddCursor(6, Cursors.SizeNESW);
            this.AddCursor(7, Cursors.SizeNS);
            this.AddCursor(8, Cursors.SizeNWSE);
        }

        private List<labelcorneritem> items;

        private void AddCursor(int i, Cursor cr)
        {
            labelcorneritem item = new labelcorneritem();

            item.Index = i;
            item.Cr = cr;

            this.items.Add(item);
        }

        //判断是否在角标范围内
        private bool IsInRectangle(Rectangle Recs, Point Ps)
        {
            // The test is half-open: a point on Right or Bottom lies outside, so two touching
            // rectangles never both match.
            return Ps.X >= Recs.Left && Ps.X < Recs.Right && Ps.Y >= Recs.Top && Ps.Y < Recs.Bottom;
        }

        public labelcorneritem Items(int index)
        {
            return items[index];
        }

        public labelcorneritem InRect(Point p)
        {
            for (int i = 0; i < items.Count; i++)
            {
                labelcorneritem tem = items[i];
                if (IsInRectangle(tem.Rect, p))
                {
                    return tem;
                }
            }
            return null;
        }

    }

}
