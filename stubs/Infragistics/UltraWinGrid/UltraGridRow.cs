// Stand-in for the Infragistics control library: replaces Infragistics.Win.UltraWinGrid.UltraGridRow,
// its cells collection, the grid's rows collection and its selected rows, built on
// System.Windows.Forms. A row stands for one item of the data source (an UltraDataSource row or a
// DataRow) and keeps the same object for as long as the item is shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private readonly object dataItem;
        private readonly CellsCollection cells;
        private Appearance appearance;

        internal UltraGridRow(UltraGrid grid, object dataItem)
        {
            this.grid = grid;
            this.dataItem = dataItem;
            cells = new CellsCollection(this);
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { grid.InvalidateRow(this); };
                }
                return appearance;
            }
        }

        public CellsCollection Cells
        {
            get { return cells; }
        }

        /// <summary>
        /// The row's position in the grid's Rows; -1 once it is no longer shown.
        /// </summary>
        public int Index { get; internal set; }

        public object Tag { get; set; }

        public string ToolTipText { get; set; }

        internal UltraGrid Grid
        {
            get { return grid; }
        }

        internal Appearance AppearanceOrNull
        {
            get { return appearance; }
        }

        /// <summary>
        /// The data source item the row shows: an UltraDataRow or a DataRow.
        /// </summary>
        internal object DataItem
        {
            get { return dataItem; }
        }

        /// <summary>
        /// The value of column in the data item, or the cell's own value for an unbound column.
        /// </summary>
        internal object GetValue(UltraGridColumn column)
        {
            UltraDataRow dataRow = dataItem as UltraDataRow;
            if (dataRow != null && column.DataIndex >= 0 && column.DataIndex < dataRow.Values.Length)
            {
                return dataRow.Values[column.DataIndex];
            }
            DataRow tableRow = dataItem as DataRow;
            if (tableRow != null && column.DataColumn != null && tableRow.RowState != DataRowState.Deleted
                && tableRow.Table == column.DataColumn.Table)
            {
                return tableRow[column.DataColumn];
            }
            return cells[column].LocalValue;
        }

        internal void SetValue(UltraGridColumn column, object value)
        {
            UltraDataRow dataRow = dataItem as UltraDataRow;
            if (dataRow != null && column.DataIndex >= 0 && column.DataIndex < dataRow.Values.Length)
            {
                dataRow.Values[column.DataIndex] = value ?? DBNull.Value;
                return;
            }
            DataRow tableRow = dataItem as DataRow;
            if (tableRow != null && column.DataColumn != null && tableRow.Table == column.DataColumn.Table)
            {
                tableRow[column.DataColumn] = value ?? DBNull.Value;
                return;
            }
            cells[column].LocalValue = value;
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// The cell of the band column at index.
        /// </summary>
        public UltraGridCell this[int index]
        {
            get { return this[row.Grid.DisplayLayout.Bands[0].Columns[index]]; }
        }

        /// <summary>
        /// The cell of the column with this key, ignoring case.
        /// </summary>
        public UltraGridCell this[string key]
        {
            get { return this[row.Grid.DisplayLayout.Bands[0].Columns[key]]; }
        }

        internal UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell cell;
                if (!cells.TryGetValue(column, out cell))
                {
                    cell = new UltraGridCell(row, column);
                    cells.Add(column, cell);
                }
                return cell;
            }
        }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridRow> rows;

        internal RowsCollection(UltraGrid grid, List<UltraGridRow> rows)
        {
            this.grid = grid;
            this.rows = rows;
        }

        public int Count
        {
            get { return rows.Count; }
        }

        public UltraGridRow this[int index]
        {
            get { return rows[index]; }
        }

        /// <summary>
        /// A copy of the rows, in order.
        /// </summary>
        public UltraGridRow[] All
        {
            get { return rows.ToArray(); }
        }

        /// <summary>
        /// Reads the rows from the data source again and repaints them.
        /// </summary>
        public void Refresh(RefreshRow action)
        {
            grid.SyncRows();
            grid.InvalidateView();
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return ((IEnumerable<UltraGridRow>)rows.ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Selected
    {
        private readonly SelectedRowsCollection rows;

        internal Selected(UltraGrid grid)
        {
            rows = new SelectedRowsCollection(grid);
        }

        public SelectedRowsCollection Rows
        {
            get { return rows; }
        }
    }

    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridRow> rows = new List<UltraGridRow>();

        internal SelectedRowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return rows.Count; }
        }

        public UltraGridRow this[int index]
        {
            get { return rows[index]; }
        }

        /// <summary>
        /// Selects these rows as well, in the grid too.
        /// </summary>
        public void AddRange(UltraGridRow[] rowsToAdd)
        {
            foreach (UltraGridRow row in rowsToAdd)
            {
                if (row != null && !rows.Contains(row))
                {
                    rows.Add(row);
                }
            }
            grid.ShowSelection();
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return ((IEnumerable<UltraGridRow>)rows.ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Replace(IEnumerable<UltraGridRow> newRows)
        {
            rows.Clear();
            rows.AddRange(newRows);
        }

        internal void RemoveAll(Predicate<UltraGridRow> match)
        {
            rows.RemoveAll(match);
        }
    }
}
