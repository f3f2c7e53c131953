/*
 * Linear, case-insensitive substring search over a ListView's items.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using static System.Windows.Forms.ListView;

namespace CoreLib.Controls
{
    [DebuggerStepThrough]
    public static class ListViewExtension
    {
        /// <summary>
        /// Scans from startIndex to the end and returns the first item whose text contains
        /// searchText, checking every sub-item too when searchSubItems is true. Both strings are
        /// lowered with the invariant culture before comparing. An out-of-range startIndex returns
        /// null. With a valid startIndex, an empty searchText matches the item at startIndex, and a
        /// null searchText throws.
        /// </summary>
        public static ListViewItem FindItemContainingText(this ListView lv, string searchText, bool searchSubItems = true, int startIndex = 0)
        {
            if (startIndex < lv.Items.Count && startIndex >= 0)
            {
                var textToFind = searchText.ToLowerInvariant();

                int subItemsCount = 0;

                for (int i = startIndex; i < lv.Items.Count; ++i)
                {
                    if (searchSubItems)
                    {
                        subItemsCount = lv.Items[i].SubItems.Count - 1;
                    }
                    else
                    {
                        // search only in the first column items
                        subItemsCount = 0;
                    }

                    // SubItems[0] holds the item's own text, so j = 0 alone covers the first
                    // column.
                    for (int j = 0; j <= subItemsCount; ++j)
                        if (lv.Items[i].SubItems[j].Text.ToLowerInvariant().Contains(textToFind))
                            return lv.Items[i];
                }
            }

            return null;
        }
    }
}
