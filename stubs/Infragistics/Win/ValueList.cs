// Stand-in for the Infragistics control library: replaces Infragistics.Win.ValueList and
// ValueListItem, built on System.Windows.Forms. A value list is the list of a drop-down cell: each
// item pairs a data value with the text shown for it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
    public class ValueList
    {
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();

        public ValueListItemsCollection ValueListItems
        {
            get { return items; }
        }

        internal ValueListItem FindByDataValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return null;
            }
            foreach (ValueListItem item in items)
            {
                if (Equals(item.DataValue, value))
                {
                    return item;
                }
            }
            string text = Convert.ToString(value);
            foreach (ValueListItem item in items)
            {
                if (string.Equals(Convert.ToString(item.DataValue), text, StringComparison.Ordinal))
                {
                    return item;
                }
            }
            return null;
        }

        internal ValueListItem FindByText(string text)
        {
            foreach (ValueListItem item in items)
            {
                if (string.Equals(item.DisplayText, text, StringComparison.Ordinal))
                {
                    return item;
                }
            }
            foreach (ValueListItem item in items)
            {
                if (string.Equals(item.DisplayText, text, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText ?? Convert.ToString(dataValue);
        }

        /// <summary>
        /// DataValue and DisplayText are internal and set only by the constructor in this stub,
        /// unlike Infragistics, where both are public and can be changed after the item is created.
        /// </summary>
        internal object DataValue { get; private set; }

        internal string DisplayText { get; private set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();

        /// <summary>
        /// Adds a ValueListItem, or any other value as an item whose text is the value's text.
        /// </summary>
        public ValueListItem Add(object item)
        {
            ValueListItem listItem = item as ValueListItem ?? new ValueListItem(item, Convert.ToString(item));
            items.Add(listItem);
            return listItem;
        }

        internal int Count
        {
            get { return items.Count; }
        }

        public IEnumerator<ValueListItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
