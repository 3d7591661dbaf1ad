// Stand-in for the Infragistics control library: replaces Infragistics.Win.UltraWinGrid.UltraGridBand
// and its ColumnsCollection, built on System.Windows.Forms. A band is the column layout of one
// level of rows; the grid shows band 0.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridBand
    {
        private readonly ColumnsCollection columns;

        public UltraGridBand(string key, int parentColumnIndex)
        {
            Key = key;
            columns = new ColumnsCollection(this);
        }

        public ColumnsCollection Columns
        {
            get { return columns; }
        }

        /// <summary>
        /// The most rows the user may add. The grid offers no add-row, so rows are added only by
        /// AddNew, which this does not limit.
        /// </summary>
        public int MaxRows { get; set; }

        /// <summary>
        /// Adds a row to the grid's data source, makes it the active row and returns it.
        /// </summary>
        public UltraGridRow AddNew()
        {
            if (Layout == null || Layout.Grid == null)
            {
                throw new InvalidOperationException("The band does not belong to a grid.");
            }
            return Layout.Grid.AddNewRow();
        }

        internal string Key { get; private set; }

        internal UltraGridLayout Layout { get; set; }

        /// <summary>
        /// True for a band the grid made itself because none came from the designer.
        /// </summary>
        internal bool AutoCreated { get; set; }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public void AddRange(object[] columnsToAdd)
        {
            foreach (object item in columnsToAdd)
            {
                UltraGridColumn column = item as UltraGridColumn;
                if (column == null)
                {
                    throw new ArgumentException("Only UltraGridColumn objects can be added.", "columnsToAdd");
                }
                column.Band = band;
                columns.Add(column);
            }
            OnChanged();
        }

        /// <summary>
        /// The column with this key, ignoring case.
        /// </summary>
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = Find(key);
                if (column == null)
                {
                    throw new ArgumentException(string.Format("There is no column with key '{0}'.", key), "key");
                }
                return column;
            }
        }

        internal UltraGridColumn this[int index]
        {
            get { return columns[index]; }
        }

        internal int Count
        {
            get { return columns.Count; }
        }

        internal int IndexOf(UltraGridColumn column)
        {
            return columns.IndexOf(column);
        }

        internal UltraGridColumn Find(string key)
        {
            return columns.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Replaces the columns with the given ones, in that order.
        /// </summary>
        internal void Reset(IEnumerable<UltraGridColumn> newColumns)
        {
            columns.Clear();
            foreach (UltraGridColumn column in newColumns)
            {
                column.Band = band;
                columns.Add(column);
            }
        }

        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnChanged()
        {
            if (band.Layout != null && band.Layout.Grid != null)
            {
                band.Layout.Grid.OnBandsChanged();
            }
        }
    }
}
