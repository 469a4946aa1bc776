using System;
using System.Collections;
using System.Windows.Forms;
/// <summary>
/// Compares ListViewItems by the sub-item at SortColumn; both items must have a sub-item at that
/// index, or the indexer throws.
/// </summary>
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



		// Initialize the sort order to 'none'

		OrderOfSort = SortOrder.None;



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

		int compareResult;

		// Only x's display text picks the date path: if it is longer than 16 characters, both
		// items are compared by the dates stored as strings in their sub-items' Tag.
		if (((ListViewItem)x).SubItems[ColumnToSort].Text.Length > 16)

		{

			// Any failure here, such as a null or non-string Tag or a value that is not an
			// invariant-culture date, falls back to the case-insensitive text comparison.
			try

			{

				DateTime a = DateTime.Parse((String)((ListViewItem)x).SubItems[ColumnToSort].Tag

					, System.Globalization.CultureInfo.InvariantCulture);

				DateTime b = DateTime.Parse((String)((ListViewItem)y).SubItems[ColumnToSort].Tag

					, System.Globalization.CultureInfo.InvariantCulture);

				compareResult = DateTime.Compare(a, b);

			}

			catch

			{

				compareResult = ObjectCompare.Compare(((ListViewItem)x).SubItems[ColumnToSort].Text

				, ((ListViewItem)y).SubItems[ColumnToSort].Text);

			}



		}

		else

		{

			compareResult = ObjectCompare.Compare(((ListViewItem)x).SubItems[ColumnToSort].Text

				, ((ListViewItem)y).SubItems[ColumnToSort].Text);

		}



		// Calculate correct return value based on object comparison

		if (OrderOfSort == SortOrder.Ascending)

		{

			return compareResult;

		}

		else if (OrderOfSort == SortOrder.Descending)

		{

			// Descending sort is selected, return negative result of compare operation

			return (-compareResult);

		}

		else

		{

			// Return '0' to indicate they are equal

			return 0;

		}

	}



	/// <summary>

	/// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').

	/// </summary>

	public int SortColumn

	{

		set

		{

			// Setting this does not re-sort by itself.
			ColumnToSort = value;

		}

		get

		{

			return ColumnToSort;

		}

	}



	/// <summary>

	/// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').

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
