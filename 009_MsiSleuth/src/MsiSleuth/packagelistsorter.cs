/*
 * Orders ListView rows by one column's text, ignoring case. SetSortColumn sets the column and
 * direction that Compare then reads, so a caller sets the column first and then re-sorts.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace MsiSleuth
{
    public class PackageListSorter : IComparer
    {
        public void SetSortColumn(int columnIndex)
        {
            // Picking the same column again flips the direction. For example, column 2 ascending
            // followed by SetSortColumn(2) gives descending.
            if (sortColumn == columnIndex)
                // Switch order
                this.sortType =
                    (this.sortType == SortOrder.Descending) ?
                        SortOrder.Ascending : SortOrder.Descending;
            else
            {
                // Set up new order
                this.sortColumn = columnIndex;
                this.sortType = SortOrder.Ascending;
            }
        }

        public int Compare(object x, object y)
        {
            ListViewItem xItem = x as ListViewItem;
            ListViewItem yItem = y as ListViewItem;
            // Anything that is not a ListViewItem compares as equal.
            if (xItem == null || yItem == null)
                return 0;

            // The sort column index must exist in both items' SubItems.
            int CompareItems =
                String.Compare(xItem.SubItems[sortColumn].Text,
                    yItem.SubItems[sortColumn].Text, true);

            if (this.sortType == SortOrder.Ascending)
                return CompareItems;
            else if (this.sortType == SortOrder.Descending)
                return -CompareItems;
            
            return 0;
        }

        private SortOrder sortType = SortOrder.Ascending;
        /// <summary>
        /// Sorting is by column 0, ascending, until SetSortColumn is called.
        /// </summary>
        private int sortColumn = 0;
    }
}
