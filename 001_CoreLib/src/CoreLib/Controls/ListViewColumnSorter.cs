/*
 * An IComparer for ListView sorting that compares the text in one sub-item column
 * case-insensitively and applies the sort direction. It starts at column 0 with no order until
 * SortColumn and Order are set.
 */
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace CoreLib.Controls
{
	[DebuggerStepThrough]
	public class ListViewColumnSorter : IComparer
	{
		public int SortColumn { get; set; }
		public SortOrder Order { get; set; }
		private readonly CaseInsensitiveComparer objectCompare;

		public ListViewColumnSorter()
		{
			SortColumn = 0;
			Order = SortOrder.None;
			objectCompare = new CaseInsensitiveComparer();
		}

		/// <summary>
		/// Both arguments must be ListViewItems with a sub-item at SortColumn. With Order set to
		/// None, every pair compares equal, so no reordering is requested.
		/// </summary>
		public int Compare(object x, object y)
		{
			ListViewItem listviewX = x as ListViewItem;
			ListViewItem listviewY = y as ListViewItem;

			int compareResult = objectCompare.Compare(listviewX.SubItems[SortColumn].Text, listviewY.SubItems[SortColumn].Text);

			if (Order == SortOrder.Ascending)
			{
				return compareResult;
			}
			else if (Order == SortOrder.Descending)
			{
				return (-compareResult);
			}
			else
			{
				return 0;
			}
		}
	}
}
