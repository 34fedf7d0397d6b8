using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class ListViewColumnSorter : IComparer 
	{
		/// <summary>
		/// Specifies the column to be sorted
		/// </summary>
		private int ColumnToSort;
		/// <summary>
		/// Specifies the order in which to sort (i.e. 'Ascending').
		/// </summary>
		private SortOrder OrderOfSort;
		/// <summary>
		/// Case insensitive comparer object
		/// </summary>
		private CaseInsensitiveComparer ObjectCompare;

		/// <summary>
		/// Class constructor.  Initializes various elements
		/// </summary>
		public ListViewColumnSorter()
		{
			// Initialize the column to '0'
			ColumnToSort = 0;

			// Initialize the sort order to 'descending'
			OrderOfSort = SortOrder.Descending;

			// Initialize the CaseInsensitiveComparer object
			ObjectCompare = new CaseInsensitiveComparer();
		}

		/// <summary>
		/// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
		/// </summary>
		/// <param name="x">First object to be compared</param>
		/// <param name="y">Second object to be compared</param>
		/// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
		public int Compare(object x, object y) 
		{
			// Cast the objects to be compared to ListViewItem objects
			ListViewItem listviewX = (ListViewItem)x;
			// Both arguments must be ListViewItems or the cast throws.
			ListViewItem listviewY = (ListViewItem)y;
			
			int compareResult;
			// Column 0 is ordered by icon index, columns 1 and 2 as dates, and every other column
			// as case-insensitive text.
			if(ColumnToSort == 0)
			{
				compareResult = ObjectCompare.Compare(listviewX.ImageIndex, listviewY.ImageIndex);
			}
			else if(ColumnToSort == 1 || ColumnToSort == 2)
			{
				// Convert.ToDateTime throws on text that does not parse, so these two columns must
				// always hold dates in the current culture's format.
				compareResult = ObjectCompare.Compare(Convert.ToDateTime(listviewX.SubItems[ColumnToSort].Text), Convert.ToDateTime(listviewY.SubItems[ColumnToSort].Text));
			}
			else
			{
				// Compare the two items
				compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
			}
			
			if(OrderOfSort == SortOrder.Ascending)
			{
				return compareResult;
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				// Descending order is the default set in the constructor, so a new sorter reverses
				// the natural order.
				return (-compareResult);
			}
			else
			{
				// SortOrder.None treats all items as equal.
				return 0;
			}
		}

		/// <summary>
		/// Gets or sets the column to be sorted
		/// </summary>
		public int SortColumn 
		{
			set
			{
				ColumnToSort = value;
			}
			get
			{
				return ColumnToSort;
			}
		}

		/// <summary>
		/// Gets or sets the order of sorting
		/// </summary>
		public SortOrder Order 
		{
			set
			{
				OrderOfSort = value;
			}
			get
			{
				return OrderOfSort;
			}
		}
}
}
