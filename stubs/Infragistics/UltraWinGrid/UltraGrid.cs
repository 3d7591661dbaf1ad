// Stand-in for the Infragistics control library: replaces Infragistics.Win.UltraWinGrid.UltraGrid,
// built on System.Windows.Forms. The grid keeps its own model (band 0's columns, one UltraGridRow
// per data source item, the active row and cell, the selected rows) and shows it in a
// DataGridView it hosts (UltraGrid.View.cs); cells are edited through editors of its own
// (UltraGrid.Editing.cs). The model works without the control ever being shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid : Control, ISupportInitialize
    {
        private readonly UltraGridLayout layout;
        private readonly List<UltraGridRow> rows = new List<UltraGridRow>();
        private readonly RowsCollection rowsCollection;
        private readonly Selected selected;
        private Dictionary<object, UltraGridRow> rowsByItem = new Dictionary<object, UltraGridRow>();
        private object dataSource;
        private UltraDataSource ultraSource;
        private DataView viewSource;
        private int initCount;
        private UltraGridRow activeRow;
        private UltraGridCell activeCell;
        private ImageList imageList;

        public UltraGrid()
        {
            layout = new UltraGridLayout(this);
            rowsCollection = new RowsCollection(this, rows);
            selected = new Selected(this);
            CreateView();
        }

        public event CellEventHandler AfterCellUpdate;

        public event CellEventHandler CellChange;

        public event CellEventHandler ClickCellButton;

        public event ClickCellEventHandler ClickCell;

        public event CancelableCellEventHandler BeforeCellActivate;

        public event CancelableCellEventHandler BeforeCellListDropDown;

        public event CancelEventHandler BeforeEnterEditMode;

        public event BeforeExitEditModeEventHandler BeforeExitEditMode;

        public event RowEventHandler BeforeRowActivate;

        public event AfterSelectChangeEventHandler AfterSelectChange;

        public event AfterHeaderCheckStateChangedEventHandler AfterHeaderCheckStateChanged;

        public event UIElementEventHandler MouseEnterElement;

        public event UIElementEventHandler MouseLeaveElement;

        /// <summary>
        /// An UltraDataSource or a DataView (a DataTable shows its DefaultView). Band 0 takes the
        /// source's columns, keeping the settings of designer columns with the same key.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ultraSource != null)
                {
                    ultraSource.SchemaChanged -= OnSourceSchemaChanged;
                    ultraSource.RowsChanged -= OnSourceRowsChanged;
                }
                if (viewSource != null)
                {
                    viewSource.ListChanged -= OnViewSourceListChanged;
                }
                dataSource = value;
                sortKey = null;
                // Only an UltraDataSource, a DataTable or a DataView is read in this stub. Any
                // other value, such as a list of objects or a DataSet, leaves band 0's columns as
                // they are and the grid with no rows. Infragistics instead binds any IList or
                // IListSource.
                ultraSource = value as UltraDataSource;
                DataTable table = value as DataTable;
                viewSource = table != null ? table.DefaultView : value as DataView;
                if (viewSource != null && viewSource.Table == null)
                {
                    viewSource = null;
                }
                if (ultraSource != null)
                {
                    ultraSource.SchemaChanged += OnSourceSchemaChanged;
                    ultraSource.RowsChanged += OnSourceRowsChanged;
                }
                if (viewSource != null)
                {
                    viewSource.ListChanged += OnViewSourceListChanged;
                }
                Rebind();
            }
        }

        public UltraGridLayout DisplayLayout
        {
            get { return layout; }
        }

        public RowsCollection Rows
        {
            get { return rowsCollection; }
        }

        public Selected Selected
        {
            get { return selected; }
        }

        /// <summary>
        /// Where image keys of cell appearances are looked up.
        /// </summary>
        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; InvalidateView(); }
        }

        /// <summary>
        /// Only kept; the grid always draws flat.
        /// </summary>
        public DefaultableBoolean UseFlatMode { get; set; }

        /// <summary>
        /// The row that has the focus. Setting it ends any edit and raises BeforeRowActivate.
        /// </summary>
        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set
            {
                ExitEditMode(true);
                Activate(value, activeCell != null && activeCell.Row == value ? activeCell : null, false);
            }
        }

        /// <summary>
        /// The cell that has the focus, or null. Setting it ends any edit and activates its row.
        /// </summary>
        public UltraGridCell ActiveCell
        {
            get { return activeCell; }
            set
            {
                ExitEditMode(true);
                Activate(value == null ? activeRow : value.Row, value, false);
            }
        }

        public bool PerformAction(UltraGridAction action)
        {
            ExitEditMode(true);
            // Only PrevRow and LastRowFirstCell are carried out in this stub, after the edit has
            // been ended. Any other action returns false without moving, unlike Infragistics,
            // which also performs the other UltraGridAction values such as NextRow.
            switch (action)
            {
                case UltraGridAction.PrevRow:
                    if (activeRow != null && activeRow.Index > 0)
                    {
                        Activate(rows[activeRow.Index - 1], null, false);
                        return true;
                    }
                    return false;
                case UltraGridAction.LastRowFirstCell:
                    if (rows.Count > 0)
                    {
                        UltraGridRow last = rows[rows.Count - 1];
                        UltraGridColumn first = FirstDisplayedColumn();
                        Activate(last, first == null ? null : last.Cells[first], false);
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Ends any edit, committing the editor's text. Values reach the data source as soon as
        /// they are set, so there is nothing else to write.
        /// </summary>
        public void UpdateData()
        {
            ExitEditMode(true);
        }

        /// <summary>
        /// Deletes the selected rows from the data source. No prompt is ever shown.
        /// </summary>
        public void DeleteSelectedRows(bool displayPrompt)
        {
            ExitEditMode(true);
            List<UltraGridRow> doomed = new List<UltraGridRow>(selected.Rows);
            if (doomed.Count == 0)
            {
                return;
            }
            if (ultraSource != null)
            {
                List<UltraDataRow> items = new List<UltraDataRow>();
                foreach (UltraGridRow row in doomed)
                {
                    UltraDataRow item = row.DataItem as UltraDataRow;
                    if (item != null)
                    {
                        items.Add(item);
                    }
                }
                ultraSource.RemoveRows(items);
            }
            else
            {
                foreach (UltraGridRow row in doomed)
                {
                    DataRow item = row.DataItem as DataRow;
                    if (item != null && item.RowState != DataRowState.Deleted)
                    {
                        item.Delete();
                    }
                }
            }
            selected.Rows.Replace(new UltraGridRow[0]);
            SyncRows();
        }

        void ISupportInitialize.BeginInit()
        {
            initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            if (initCount == 0)
            {
                Rebind();
            }
        }

        /// <summary>
        /// Band 0's columns are matched to the data source's fields and the rows read again.
        /// </summary>
        internal void Rebind()
        {
            if (initCount > 0)
            {
                return;
            }
            ExitEditMode(true);
            UltraGridBand band = layout.Bands[0];
            if (ultraSource != null || viewSource != null)
            {
                List<string> keys = new List<string>();
                if (ultraSource != null)
                {
                    foreach (UltraDataColumn column in ultraSource.Band.Columns)
                    {
                        keys.Add(column.Key);
                    }
                }
                else
                {
                    foreach (DataColumn column in viewSource.Table.Columns)
                    {
                        keys.Add(column.ColumnName);
                    }
                }

                List<UltraGridColumn> columns = new List<UltraGridColumn>();
                foreach (UltraGridColumn column in band.Columns)
                {
                    if (keys.Exists(k => string.Equals(k, column.Key, StringComparison.OrdinalIgnoreCase)))
                    {
                        columns.Add(column);
                    }
                }
                foreach (string key in keys)
                {
                    if (!columns.Exists(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)))
                    {
                        columns.Add(new UltraGridColumn(key));
                    }
                }
                band.Columns.Reset(columns);

                foreach (UltraGridColumn column in columns)
                {
                    if (ultraSource != null)
                    {
                        column.DataIndex = ultraSource.Band.Columns.IndexOf(column.Key);
                        column.DataColumn = null;
                        column.DataType = ultraSource.Band.Columns[column.DataIndex].DataType;
                    }
                    else
                    {
                        column.DataIndex = -1;
                        column.DataColumn = viewSource.Table.Columns[column.Key];
                        column.DataType = column.DataColumn.DataType;
                    }
                }
            }
            SyncRows();
            RefreshView();
        }

        /// <summary>
        /// Makes Rows match the data source's items, in order, keeping the row object of every
        /// item that is still there.
        /// </summary>
        internal void SyncRows()
        {
            Dictionary<object, UltraGridRow> kept = new Dictionary<object, UltraGridRow>();
            List<UltraGridRow> newRows = new List<UltraGridRow>();
            foreach (object item in SourceItems())
            {
                UltraGridRow row;
                if (!rowsByItem.TryGetValue(item, out row))
                {
                    row = new UltraGridRow(this, item);
                }
                if (!kept.ContainsKey(item))
                {
                    kept.Add(item, row);
                    newRows.Add(row);
                }
            }
            foreach (UltraGridRow row in rows)
            {
                row.Index = -1;
            }
            rows.Clear();
            rows.AddRange(newRows);
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].Index = i;
            }
            rowsByItem = kept;

            selected.Rows.RemoveAll(r => r.Index < 0);
            if (activeRow != null && activeRow.Index < 0)
            {
                activeRow = null;
                activeCell = null;
            }
            if (editCell != null && editCell.Row.Index < 0)
            {
                CloseEditor();
            }
            UpdateViewRowCount();
        }

        internal UltraGridRow AddNewRow()
        {
            // Adding a row works here only over an UltraDataSource, and a bound DataTable or
            // DataView throws. In Infragistics, AddNew also adds rows to those sources.
            if (ultraSource == null)
            {
                throw new InvalidOperationException("AddNew needs an UltraDataSource as the grid's DataSource.");
            }
            ExitEditMode(true);
            UltraDataRow item = ultraSource.AddRow();
            UltraGridRow row;
            if (!rowsByItem.TryGetValue(item, out row))
            {
                SyncRows();
                row = rowsByItem[item];
            }
            foreach (UltraGridColumn column in layout.Bands[0].Columns)
            {
                if (column.DefaultCellValue != null && row.GetValue(column) is DBNull)
                {
                    row.SetValue(column, column.DefaultCellValue);
                }
            }
            Activate(row, null, false);
            return row;
        }

        internal void OnBandsChanged()
        {
            if (initCount == 0)
            {
                Rebind();
            }
        }

        /// <summary>
        /// Makes row and cell active, raising BeforeRowActivate and BeforeCellActivate for what
        /// changes. A cancelled BeforeCellActivate leaves the active cell as it was.
        /// </summary>
        internal void Activate(UltraGridRow row, UltraGridCell cell, bool fromView)
        {
            if (row != null && row.Index < 0)
            {
                row = null;
                cell = null;
            }
            if (row != activeRow)
            {
                if (row != null)
                {
                    RaiseBeforeRowActivate(row);
                }
                activeRow = row;
            }
            if (cell != activeCell)
            {
                bool cancelled = false;
                if (cell != null)
                {
                    CancelableCellEventArgs args = new CancelableCellEventArgs(cell);
                    Raise(BeforeCellActivate, args);
                    cancelled = args.Cancel;
                }
                if (!cancelled)
                {
                    activeCell = cell;
                }
                else if (fromView)
                {
                    SyncViewCurrentCellLater();
                }
            }
            if (!fromView)
            {
                SyncViewCurrentCell();
            }
        }

        internal void ToggleHeaderCheck(UltraGridColumn column)
        {
            ExitEditMode(true);
            bool value = column.GetHeaderCheckedState(rowsCollection) != CheckState.Checked;
            foreach (UltraGridRow row in rowsCollection)
            {
                row.Cells[column].Value = value;
            }
            InvalidateView();
            AfterHeaderCheckStateChangedEventHandler handler = AfterHeaderCheckStateChanged;
            if (handler != null)
            {
                handler(this, new AfterHeaderCheckStateChangedEventArgs(rowsCollection));
            }
        }

        internal void OnCellValueSet(UltraGridCell cell)
        {
            OnEditedCellValueSet(cell);
            InvalidateCell(cell);
            Raise(AfterCellUpdate, new CellEventArgs(cell));
        }

        internal void RaiseClickCell(UltraGridCell cell)
        {
            ClickCellEventHandler handler = ClickCell;
            if (handler != null)
            {
                handler(this, new ClickCellEventArgs(cell));
            }
        }

        internal void RaiseClickCellButton(UltraGridCell cell)
        {
            Raise(ClickCellButton, new CellEventArgs(cell));
        }

        internal void RaiseAfterSelectChange()
        {
            AfterSelectChangeEventHandler handler = AfterSelectChange;
            if (handler != null)
            {
                handler(this, new AfterSelectChangeEventArgs());
            }
        }

        internal void RaiseMouseEnterElement(UIElement element)
        {
            layout.UIElement.LastElementEntered = element;
            UIElementEventHandler handler = MouseEnterElement;
            if (handler != null)
            {
                handler(this, new UIElementEventArgs(element));
            }
        }

        internal void RaiseMouseLeaveElement(UIElement element)
        {
            UIElementEventHandler handler = MouseLeaveElement;
            if (handler != null)
            {
                handler(this, new UIElementEventArgs(element));
            }
        }

        private void RaiseBeforeRowActivate(UltraGridRow row)
        {
            RowEventHandler handler = BeforeRowActivate;
            if (handler != null)
            {
                handler(this, new RowEventArgs(row));
            }
        }

        private void Raise(CellEventHandler handler, CellEventArgs args)
        {
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private void Raise(CancelableCellEventHandler handler, CancelableCellEventArgs args)
        {
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private IEnumerable<object> SourceItems()
        {
            if (ultraSource != null)
            {
                foreach (UltraDataRow item in ultraSource.Rows)
                {
                    yield return item;
                }
            }
            else if (viewSource != null)
            {
                foreach (DataRowView item in viewSource)
                {
                    yield return item.Row;
                }
            }
        }

        private void OnSourceSchemaChanged(object sender, EventArgs e)
        {
            Rebind();
        }

        private void OnSourceRowsChanged(object sender, EventArgs e)
        {
            SyncRows();
        }

        private void OnViewSourceListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    Rebind();
                    break;
                case ListChangedType.ItemChanged:
                    InvalidateView();
                    break;
                default:
                    SyncRows();
                    break;
            }
        }
    }
}
