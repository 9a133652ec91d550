using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Compares ListView rows by one column, either as case-insensitive text or as a parsed date,
/// according to ColType.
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
    private System.Collections.CaseInsensitiveComparer ObjectCompare;
    private System.Type colType;

    /// <summary>
    /// Class constructor.  Initializes various elements
    /// </summary>
    public ListViewColumnSorter()
    {
        // Initialize the column to '0'
        ColumnToSort = 0;

        // Initialize the sort order to 'none'
        OrderOfSort = SortOrder.None;

        // set col type to string/text
        colType = typeof(string);

        // Initialize the CaseInsensitiveComparer object
        ObjectCompare = new System.Collections.CaseInsensitiveComparer();
    }
    /// <summary>
    /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
    /// </summary>
    /// <param name="x">First object to be compared</param>
    /// <param name="y">Second object to be compared</param>
    /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
    public int Compare(object x, object y)
    {
        // Every ColType other than DateTime compares the column text.
        int CompareResult = 0;
        ListViewItem listviewX, listviewY;

        // Cast the objects to be compared to ListViewItem objects
        listviewX = (ListViewItem)x;
        listviewY = (ListViewItem)y;

        if (colType != typeof(DateTime))
        {
            //Compare the two items
            CompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
        }
        if (colType == typeof(DateTime))
        { //Date compare
            DateTime xDt, yDt;
            // Text that does not parse leaves DateTime.MinValue, so such rows sort first when
            // ascending.
            DateTime.TryParse(listviewX.SubItems[ColumnToSort].Text, out xDt);
            DateTime.TryParse(listviewY.SubItems[ColumnToSort].Text, out yDt);
            CompareResult = ObjectCompare.Compare(xDt, yDt);
        }

        // Calculate correct return value based on object comparison
        if (OrderOfSort == SortOrder.Ascending)
        {
            // Ascending sort is selected, return normal result of compare operation
            return CompareResult;
        }
        else if (OrderOfSort == SortOrder.Descending)
        {
            // Descending sort is selected, return negative result of compare operation
            return (-CompareResult);
        }
        else
        {
            // Return '0' to indicate they are equal
            return 0;
        }
    }
    /// <summary>
    /// typeof(DateTime) compares the values as parsed dates; any other type compares them as
    /// case-insensitive text. Set this before sorting a date column.
    /// </summary>
    public System.Type ColType
    {
        get {return colType;}
        set {colType = value;}
    }

    /// <summary>
    /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
    /// </summary>
    public int SortColumn
    {
        set { ColumnToSort = value; }
        get { return ColumnToSort; }
    }
    /// <summary>
    /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
    /// </summary>
    public SortOrder Order
    {
        // SortOrder.None makes Compare return 0 for every pair, so the rows keep no defined order.
        set { OrderOfSort = value; }
        get { return OrderOfSort; }
    }

}
