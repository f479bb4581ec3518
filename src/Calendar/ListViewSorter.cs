/*
 * Compares ListView items by the text of the subitem at ByColumn, ascending or descending to
 * follow the owning ListView, and records the column in LastSort on each call.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Calendar
{
	public class ListViewSorter : IComparer
	{
		
		private int Column;
		private int LastColumn;
		public int Compare(object o1, object o2)
		{
			// A non-ListViewItem operand compares as equal (0) instead of throwing on the cast.
			if (!(o1 is ListViewItem)) {
				return (0);
			}
			if (!(o2 is ListViewItem)) {
				return (0);
			}
			
			ListViewItem lvi2 = (ListViewItem)o2;
			string str2 = lvi2.SubItems[ByColumn].Text;
			ListViewItem lvi1 = (ListViewItem)o1;
			string str1 = lvi1.SubItems[ByColumn].Text;
			
			int Result;
			// Operands are swapped for Descending, so this comparer follows the ListView's
			// Sorting setting.
			if (lvi2.ListView.Sorting == SortOrder.Ascending) {
				Result = String.Compare(str1, str2);
			} else {
				Result = String.Compare(str2, str1);
			}
			// LastSort is overwritten on every comparison, so after any sort it equals ByColumn.
			this.LastSort = ByColumn;
			return Result;
		}
		
		public int ByColumn {
			get { return Column; }
			set { Column = value; }
		}
		
		public int LastSort {
			get { return LastColumn; }
			set { LastColumn = value; }
		}
	}
}
