// Stand-in for the Infragistics control library: replaces Infragistics.Win.UltraWinGrid.UltraGridCell,
// built on System.Windows.Forms. A cell is one column of one row: its Value lives in the row's
// data item, its Text is the shown text (the editor's text while the cell is being edited).
using System;
using System.Globalization;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridCell
    {
        private readonly UltraGridRow row;
        private readonly UltraGridColumn column;
        private Activation activation;
        private bool ignoreRowColActivation;
        private Appearance appearance;
        private ValueList valueList;
        private object localValue = DBNull.Value;
        private bool localValueSet;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            this.row = row;
            this.column = column;
        }

        public UltraGridRow Row
        {
            get { return row; }
        }

        public UltraGridColumn Column
        {
            get { return column; }
        }

        /// <summary>
        /// The committed value. Setting it shows at once through Value and Text, repaints the
        /// cell and raises the grid's AfterCellUpdate.
        /// </summary>
        public object Value
        {
            get { return row.GetValue(column); }
            set
            {
                row.SetValue(column, value);
                row.Grid.OnCellValueSet(this);
            }
        }

        /// <summary>
        /// The shown text: while the cell is being edited, the editor's text; otherwise the value
        /// as text (the item's text when the value is in the cell's value list).
        /// </summary>
        public string Text
        {
            get
            {
                string editText;
                if (row.Grid.TryGetEditText(this, out editText))
                {
                    return editText;
                }
                return FormatValue(Value);
            }
        }

        public string ToolTipText { get; set; }

        /// <summary>
        /// This cell's own list; when null the column's list is used.
        /// </summary>
        public ValueList ValueList
        {
            get { return valueList; }
            set { valueList = value; row.Grid.InvalidateRow(row); }
        }

        public Activation Activation
        {
            get { return activation; }
            set { activation = value; row.Grid.InvalidateRow(row); }
        }

        /// <summary>
        /// When true only the cell's Activation counts; otherwise the most restrictive of the
        /// cell's and the column's.
        /// </summary>
        public bool IgnoreRowColActivation
        {
            get { return ignoreRowColActivation; }
            set { ignoreRowColActivation = value; row.Grid.InvalidateRow(row); }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { row.Grid.InvalidateRow(row); };
                }
                return appearance;
            }
        }

        internal Appearance AppearanceOrNull
        {
            get { return appearance; }
        }

        /// <summary>
        /// The value of an unbound cell: the column's DefaultCellValue until set.
        /// </summary>
        internal object LocalValue
        {
            get
            {
                if (!localValueSet && column.DefaultCellValue != null)
                {
                    return column.DefaultCellValue;
                }
                return localValue;
            }
            set
            {
                localValue = value ?? DBNull.Value;
                localValueSet = true;
            }
        }

        internal ValueList EffectiveValueList
        {
            get { return ValueList ?? column.ValueList; }
        }

        internal Activation EffectiveActivation
        {
            get
            {
                Activation result = ignoreRowColActivation ? activation : Max(activation, column.CellActivation);
                if (row.Grid.DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False)
                {
                    result = Max(result, Activation.ActivateOnly);
                }
                return result;
            }
        }

        internal string FormatValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            ValueList list = EffectiveValueList;
            if (list != null)
            {
                ValueListItem item = list.FindByDataValue(value);
                if (item != null)
                {
                    return item.DisplayText;
                }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// True for true and for text reading "True" (any case); false otherwise.
        /// </summary>
        internal static bool ToBool(object value)
        {
            if (value is bool)
            {
                return (bool)value;
            }
            bool result;
            return bool.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), out result) && result;
        }

        private static Activation Max(Activation a, Activation b)
        {
            return a > b ? a : b;
        }
    }
}
