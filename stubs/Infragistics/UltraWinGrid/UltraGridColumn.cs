// Stand-in for the Infragistics control library: replaces
// Infragistics.Win.UltraWinGrid.UltraGridColumn and ColumnHeader, built on
// System.Windows.Forms. A column describes one field of a band: its key, header, editor style,
// width and cell activation. The grid binds it to the data source field with the same key.
using System;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The kind of cell the grid draws and edits for a column.
    /// </summary>
    internal enum CellKind
    {
        Text,
        Integer,
        List,
        CheckBox,
        Button,
        Image
    }

    public class UltraGridColumn
    {
        private readonly ColumnHeader header;
        private Activation cellActivation;
        private Appearance cellAppearance;
        private ColumnStyle style;
        private ValueList valueList;
        private int width;
        private int minWidth;
        private int maxWidth;

        public UltraGridColumn(string key)
        {
            Key = key;
            header = new ColumnHeader(this);
        }

        /// <summary>
        /// The designer's long form. Only the key and whether the column is hidden are used.
        /// </summary>
        public UltraGridColumn(string key, int position, int? listIndex, int sortPosition, SortIndicator sortIndicator, bool hidden)
            : this(key)
        {
            Hidden = hidden;
        }

        public string Key { get; private set; }

        /// <summary>
        /// The position of the column in its band's Columns; -1 before it is added.
        /// </summary>
        public int Index
        {
            get { return Band == null ? -1 : Band.Columns.IndexOf(this); }
        }

        public ColumnHeader Header
        {
            get { return header; }
        }

        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; Invalidate(); }
        }

        public Appearance CellAppearance
        {
            get
            {
                if (cellAppearance == null)
                {
                    CellAppearance = new Appearance();
                }
                return cellAppearance;
            }
            set
            {
                cellAppearance = value;
                if (value != null)
                {
                    value.Changed += delegate { Invalidate(); };
                }
                Invalidate();
            }
        }

        public ColumnStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                OnLayoutChanged();
            }
        }

        public ValueList ValueList
        {
            get { return valueList; }
            set { valueList = value; Invalidate(); }
        }

        public object DefaultCellValue { get; set; }

        public int Width
        {
            get { return width; }
            set { width = value; OnLayoutChanged(); }
        }

        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = value; OnLayoutChanged(); }
        }

        public int MaxWidth
        {
            get { return maxWidth; }
            set { maxWidth = value; OnLayoutChanged(); }
        }

        /// <summary>
        /// The longest text the cell editor takes; 0 for no limit.
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// The largest value an Integer cell takes.
        /// </summary>
        public object MaxValue { get; set; }

        /// <summary>
        /// The smallest value an Integer cell takes.
        /// </summary>
        public object MinValue { get; set; }

        public char PromptChar { get; set; }

        public DefaultableBoolean AllowGroupBy { get; set; }

        public DefaultableBoolean AutoSizeEdit { get; set; }

        public ColumnAutoSizeMode AutoSizeMode { get; set; }

        /// <summary>
        /// Checked when the column is ticked in every row, Unchecked when in none, otherwise
        /// Indeterminate.
        /// </summary>
        public CheckState GetHeaderCheckedState(RowsCollection rows)
        {
            int count = 0;
            int ticked = 0;
            foreach (UltraGridRow row in rows)
            {
                count++;
                if (UltraGridCell.ToBool(row.Cells[this].Text))
                {
                    ticked++;
                }
            }
            if (ticked == 0)
            {
                return CheckState.Unchecked;
            }
            return ticked == count ? CheckState.Checked : CheckState.Indeterminate;
        }

        internal UltraGridBand Band { get; set; }

        internal bool Hidden { get; private set; }

        /// <summary>
        /// Position of the bound field in an UltraDataSource row; -1 when not bound to one.
        /// </summary>
        internal int DataIndex { get; set; } = -1;

        /// <summary>
        /// The bound DataTable column when the grid shows a DataView; otherwise null.
        /// </summary>
        internal DataColumn DataColumn { get; set; }

        /// <summary>
        /// The type of the bound field; null when unbound.
        /// </summary>
        internal Type DataType { get; set; }

        internal UltraGrid Grid
        {
            get { return Band == null || Band.Layout == null ? null : Band.Layout.Grid; }
        }

        internal CellKind Kind
        {
            get
            {
                switch (style)
                {
                    case ColumnStyle.Button:
                        return CellKind.Button;
                    case ColumnStyle.CheckBox:
                        return CellKind.CheckBox;
                    case ColumnStyle.DropDown:
                    case ColumnStyle.DropDownList:
                    case ColumnStyle.DropDownValidate:
                        return CellKind.List;
                    case ColumnStyle.Image:
                        return CellKind.Image;
                    case ColumnStyle.Integer:
                        return CellKind.Integer;
                    default:
                        return DataType == typeof(bool) ? CellKind.CheckBox : CellKind.Text;
                }
            }
        }

        internal Appearance CellAppearanceOrNull
        {
            get { return cellAppearance; }
        }

        internal void OnLayoutChanged()
        {
            UltraGrid grid = Grid;
            if (grid != null)
            {
                grid.OnColumnLayoutChanged();
            }
        }

        private void Invalidate()
        {
            UltraGrid grid = Grid;
            if (grid != null)
            {
                grid.InvalidateView();
            }
        }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;
        private HeaderCheckBoxVisibility checkBoxVisibility;
        private int visiblePosition = -1;

        internal ColumnHeader(UltraGridColumn column)
        {
            this.column = column;
        }

        public UltraGridColumn Column
        {
            get { return column; }
        }

        /// <summary>
        /// The header text; the column's key until set.
        /// </summary>
        public string Caption
        {
            get { return caption ?? column.Key; }
            set { caption = value; column.OnLayoutChanged(); }
        }

        public HeaderCheckBoxVisibility CheckBoxVisibility
        {
            get { return checkBoxVisibility; }
            set { checkBoxVisibility = value; column.OnLayoutChanged(); }
        }

        public TextOrientationInfo TextOrientation { get; set; }

        /// <summary>
        /// The column's place from the left; columns left at -1 follow, in band order.
        /// </summary>
        public int VisiblePosition
        {
            get { return visiblePosition; }
            set { visiblePosition = value; column.OnLayoutChanged(); }
        }
    }
}
