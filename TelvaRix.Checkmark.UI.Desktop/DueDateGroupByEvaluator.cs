/*
 * Builds grid group-by keys from due-date text by cutting each value down to a known bucket
 * prefix, so texts such as "Today" plus any trailing text fall into one group. GetGroupByValue
 * takes its key from the group row's value. DoesGroupContainRow builds a key from a row's cell and
 * matches it against that value. Both methods must keep the same prefix chain, or a row could land
 * in a group whose key it then fails to match.
 */
using System;
using Infragistics.Win.UltraWinGrid;


namespace TelvaRix.Checkmark.UI.Desktop
{
    public class DueDateGroupByEvaluator: IGroupByEvaluator
    {


        public object GetGroupByValue(UltraGridGroupByRow groupbyRow, UltraGridRow row)
        {
            // A null group value yields the empty string as its key.
            if ( null == groupbyRow.Value )
                return String.Empty;


            String duedateValue = groupbyRow.Value.ToString();
            // Each Substring length equals the length of the prefix just tested, so "Tomorrow
            // 09:00" becomes "Tomorrow"; text that matches no prefix is returned whole.
            if (String.IsNullOrEmpty(duedateValue))
                duedateValue = String.Empty;
            else if (duedateValue.StartsWith("Past Due", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 8);
            else if (duedateValue.StartsWith("Today", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 5);
            else if (duedateValue.StartsWith("Tomorrow", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 8);
            else if (duedateValue.StartsWith("In a Week", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 9);
            else if (duedateValue.StartsWith("Future", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 6);

            return duedateValue;
        }

        public bool DoesGroupContainRow(UltraGridGroupByRow groupbyRow, UltraGridRow row)
        {
            // The cell is read from the column the group row groups on, so the key comes from the
            // same field that GetGroupByValue uses.
            String duedateValue = Convert.ToString(row.Cells[groupbyRow.Column].Value);
            
            if (String.IsNullOrEmpty(duedateValue))
                duedateValue = String.Empty;
            else if (duedateValue.StartsWith("Past Due", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 8);
            else if (duedateValue.StartsWith("Today", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 5);
            else if (duedateValue.StartsWith("Tomorrow", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 8);
            else if (duedateValue.StartsWith("In a Week", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 9);
            else if (duedateValue.StartsWith("Future", StringComparison.Ordinal))
                duedateValue = duedateValue.Substring(0, 6);

            // The comparison ignores case. A null cell value counts as empty, as in GetGroupByValue,
            // which maps a null group value to an empty key.
            return (0 == String.Compare(groupbyRow.Value.ToString(), duedateValue, true));
        }








    }
}
