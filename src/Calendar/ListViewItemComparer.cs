/*
 * Orders ListView items by the text of one subitem column, either as plain strings or as parsed
 * dates; the constructors default the column to 0 and the type to "TEXT".
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Calendar
{
	class ListViewItemComparer : IComparer
	{
		private int _iCol;
		private string _sType;
		
		public ListViewItemComparer()
		{
			this._iCol = 0;			
			this._sType = "TEXT";			
		}
		
		public ListViewItemComparer(int this_Column)
		{
			this._iCol = this_Column;
			this._sType = "TEXT";
		}
		
		public ListViewItemComparer(string this_Type)
		{
			this._iCol = 0;			
			this._sType = this_Type;
		}
		
		public ListViewItemComparer(int this_Column, string this_Type)
		{
			this._iCol = this_Column;		
			this._sType = this_Type;
		}
		
		public int Compare(object x, object y)
		{
			string s1;
			string s2;
			DateTime d1;
			DateTime d2;
			// ToUpper makes the type match ignore case, so "date" also picks the date branch; any
			// other value falls to the ordinal-free string comparison.
			switch (this._sType.ToUpper()) {
				case "DATE":
					s1 = ((ListViewItem)x).SubItems[this._iCol].Text;
					s2 = ((ListViewItem)y).SubItems[this._iCol].Text;
					// Convert.ToDateTime parses with the current culture and throws on text it
					// cannot read.
					d1 = Convert.ToDateTime(s1);
					d2 = Convert.ToDateTime(s2);
					return DateTime.Compare(d1, d2);
				default:
					return String.Compare(((ListViewItem)x).SubItems[this._iCol].Text,((ListViewItem)y).SubItems[this._iCol].Text);
			}
		}
	}
}
