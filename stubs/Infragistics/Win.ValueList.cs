// Stand-in for the Infragistics control suite: written from this project's callers only.
using System.Collections.Generic;

namespace Infragistics.Win
{
    /// <summary>
    /// What a grid column's ValueList can be: a ValueList or an UltraDropDown. The grid shows a
    /// cell's value as the DisplayText of the item with that DataValue.
    /// </summary>
    public interface IValueList
    {
        IEnumerable<ValueListItem> GetItems();
    }

    /// <summary>
    /// A list of data values, each with the text shown for it.
    /// </summary>
    public class ValueList : IValueList
    {
        public ValueList()
        {
            ValueListItems = new ValueListItemsCollection();
        }

        public ValueListItemsCollection ValueListItems { get; private set; }

        IEnumerable<ValueListItem> IValueList.GetItems()
        {
            return ValueListItems;
        }
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }
    }

    public class ValueListItemsCollection : List<ValueListItem>
    {
        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            Add(item);
            return item;
        }
    }
}
