/*
 * Compares two ListView rows by the text of one column, reading that text as a plain string, a
 * number or a date according to SortType, then applies the sort direction to the result. The
 * caller sets SortColumn, Order and SortType before the list sorts, and the list then calls
 * Compare on pairs of rows. With Order left at None, every pair compares equal. SortTypes supplies
 * the three keys that the switch in Compare matches.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Helpers
{
    public class ListViewColumnSorter : IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;
        /// <summary>
        /// This must equal one of the SortTypes values; any other string matches no case, so
        /// compareResult stays 0 and every row compares equal.
        /// </summary>
        public string SortType = SortTypes.stringType;

        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            int compareResult = 0;
            ListViewItem listviewX, listviewY;

            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            switch (SortType)
            {
                case "string":
                    // CaseInsensitiveComparer works on the raw text, so "apple" and "Apple"
                    // compare equal and "10" sorts before "9".
                    compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
                    break;
                case "number":
                    try
                    {
                        // All but digits, point and sign is dropped, so "1.5 MB" compares as 1.5.
                        // Text with no digits fails conversion, and that pair is treated as equal.
                        var firstNumber = Regex.Replace(listviewX.SubItems[ColumnToSort].Text, @"[^\d.-]", "");
                        var secondNumber = Regex.Replace(listviewY.SubItems[ColumnToSort].Text, @"[^\d.-]", "");
                        // With the invariant culture the point is the decimal separator; stripped
                        // text such as "1.2.3" or "1-2" also fails conversion and leaves the pair
                        // equal.
                        compareResult = ObjectCompare.Compare(Convert.ToDecimal(firstNumber, CultureInfo.InvariantCulture), Convert.ToDecimal(secondNumber, CultureInfo.InvariantCulture));
                    }
                    catch (InvalidCastException) { } // if input string cannot be treated as a number, fail silently
                    catch (FormatException) { }
                    break;
                case "date":
                    try
                    {
                        // The parse uses the current culture, and a pair where either side fails
                        // to parse stays equal.
                        compareResult = ObjectCompare.Compare(Convert.ToDateTime(listviewX.SubItems[ColumnToSort].Text), Convert.ToDateTime(listviewY.SubItems[ColumnToSort].Text));
                    }
                    catch (InvalidCastException) { } // if input string cannot be treated as a date, fail silently
                    catch (FormatException) { }
                    break;
            }

            if (OrderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Negating flips the direction: a pair that gives -1 ascending gives 1 descending.
                return (-compareResult);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// This index must be below the SubItems count of every row sorted, because Compare reads
        /// SubItems[ColumnToSort] without a check.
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

    public struct SortTypes
    {
        private static string stringTypeVar = "string";
        private static string dateTypeVar = "date";
        private static string numberTypeVar = "number";

        public static string stringType
        {
            get
            {
                return stringTypeVar;
            }
        }

        public static string dateType
        {
            get
            {
                return dateTypeVar;
            }
        }

        public static string numberType
        {
            get
            {
                return numberTypeVar;
            }
        }
    }
}
