// Stand-in for the Infragistics control library: the Infragistics.Win.UltraWinGrid enums the
// program uses, built on System.Windows.Forms. Members named Default or None are the unset values.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// What the user may do with a cell, from least to most restricted. AllowEdit: activate and
    /// edit. ActivateOnly: activate, not edit. NoEdit: no editing (a button still clicks).
    /// Disabled: greyed, no clicks.
    /// </summary>
    public enum Activation
    {
        AllowEdit,
        ActivateOnly,
        NoEdit,
        Disabled
    }

    /// <summary>
    /// The editor of a column's cells. Default is a text box, or a check box for a bool column.
    /// </summary>
    public enum ColumnStyle
    {
        Default,
        Button,
        CheckBox,
        DropDown,
        DropDownList,
        DropDownValidate,
        Image,
        Integer
    }

    public enum AutoFitStyle
    {
        None,
        ResizeAllColumns
    }

    public enum AllowAddNew
    {
        Default,
        Yes
    }

    public enum AllowRowSummaries
    {
        Default,
        True
    }

    public enum HeaderClickAction
    {
        Default,
        SortMulti
    }

    public enum HeaderCheckBoxVisibility
    {
        Default,
        Always
    }

    public enum ColumnAutoSizeMode
    {
        Default,
        VisibleRows
    }

    public enum SortIndicator
    {
        None,
        Descending
    }

    public enum UltraGridAction
    {
        LastRowFirstCell,
        PrevRow
    }

    public enum RefreshRow
    {
        FireInitializeRow,
        ReloadData
    }
}
