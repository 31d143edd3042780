/*
 * Orders ListView items by the text of one subitem, for use as a ListView sorter.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// ListView 컬럼 정렬 비교자. column 번째 SubItem 의 글자를 비교하며 order 가 "desc" 이면 내림차순.
    /// </summary>
    public class ListviewItemComparer : IComparer
    {
        private int col;
        public string sort = "asc";

        public ListviewItemComparer()
        {
            col = 0;
        }

        public ListviewItemComparer(int column, string order)
        {
            col = column;
            sort = order;
        }

        public int Compare(object x, object y)
        {
            ListViewItem itemx = x as ListViewItem;
            ListViewItem itemy = y as ListViewItem;
            if (itemx == null || itemy == null) return 0;

            // A missing subitem counts as "", and non-ListViewItem input compares as equal. Any
            // sort value other than "asc" gives descending order. The comparison is by text, so
            // "10" sorts before "9".
            string strx = col < itemx.SubItems.Count ? itemx.SubItems[col].Text : "";
            string stry = col < itemy.SubItems.Count ? itemy.SubItems[col].Text : "";

            if (sort == "asc")
                return String.Compare(strx, stry);
            else
                return String.Compare(stry, strx);
        }
    }
}
