/*
 * Orders grid cells for sorting by the values stored in each cell's Tag rather than by the
 * displayed text. The first cell's column picks the rule: priority compares integer tags in
 * ascending order, while due date and finish date parse string tags into dates and rank later
 * dates first. Both cells are expected to come from the same column, since only the first cell's
 * key is checked.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Infragistics.Win.UltraWinGrid;
using TelvaRix.Checkmark.Data;
using TelvaRix.Utilities;


namespace TelvaRix.Checkmark.UI.Desktop
{
    public class GridSortComparer : IComparer
    {
        #region IComparer Members

        internal GridSortComparer() { }
        int IComparer.Compare(object x, object y)
        {
            UltraGridCell cell1 = (UltraGridCell)x;
            UltraGridCell cell2 = (UltraGridCell)y;
            if (cell1.Column.Key.Equals(CalendarDataTable.COLUMN_PRIORITY))
            {
                // Here each Tag must hold a boxed int, or the cast throws.
                int priority1 = (int)cell1.Tag;
                int priority2 = (int)cell2.Tag;
                if (priority1 > priority2)
                    return 1;
                else if (priority1 < priority2)
                    return -1;
                else if (priority1 == priority2)
                    return 0;
            }
            else if (cell1.Column.Key.Equals(CalendarDataTable.COLUMN_DUEDATE))
            {
                // A null or empty Tag becomes 3000-01-01, so a cell with no date counts as later
                // than any real date before then and is ranked ahead of those dates.
                String duedate1 = (string)cell1.Tag;
                if (String.IsNullOrEmpty(duedate1))
                    duedate1 = "3000-01-01";
                String duedate2 = (string)cell2.Tag;
                if (String.IsNullOrEmpty(duedate2))
                    duedate2 = "3000-01-01";

                DateTime date1 = DateTimeUtils.ConvertFromDateFormatDetail(duedate1);
                DateTime date2 = DateTimeUtils.ConvertFromDateFormatDetail(duedate2);
                // The signs are reversed: a later date1 returns -1, so later dates come first.
                if (date1 > date2)
                    return -1;
                else if (date1 < date2)
                    return 1;
                else if (date1 == date2)
                    return 0;
            }
            else if (cell1.Column.Key.Equals(CalendarDataTable.COLUMN_FINISHDATE))
            {
                // Finish dates use the same default and reversed order as due dates.
                String completed1 = (string)cell1.Tag;
                if (String.IsNullOrEmpty(completed1))
                    completed1 = "3000-01-01";
                String completed2 = (string)cell2.Tag;
                if (String.IsNullOrEmpty(completed2))
                    completed2 = "3000-01-01";

                DateTime date1 = DateTimeUtils.ConvertFromDateFormatDetail(completed1);
                DateTime date2 = DateTimeUtils.ConvertFromDateFormatDetail(completed2);
                if (date1 > date2)
                    return -1;
                else if (date1 < date2)
                    return 1;
                else if (date1 == date2)
                    return 0;
            }
            // Cells from any other column compare as equal.
            return 0;
        }

        #endregion
    }

}
