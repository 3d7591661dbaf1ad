// Stand-in for the Infragistics control library: replaces
// Infragistics.Win.UltraWinDataSource.UltraDataSource and its band and columns, built on
// System.Windows.Forms. It is an in-memory table: a list of columns and a list of rows holding one
// value per column. A grid bound to it shows its columns and its rows, and adds rows to it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, ISupportInitialize
    {
        private readonly UltraDataBand band;
        private readonly List<UltraDataRow> rows = new List<UltraDataRow>();

        public UltraDataSource(IContainer container)
        {
            band = new UltraDataBand(this);
            if (container != null)
            {
                container.Add(this);
            }
        }

        public UltraDataBand Band
        {
            get { return band; }
        }

        /// <summary>
        /// Raised when columns are added.
        /// </summary>
        internal event EventHandler SchemaChanged;

        /// <summary>
        /// Raised when rows are added or removed.
        /// </summary>
        internal event EventHandler RowsChanged;

        internal IList<UltraDataRow> Rows
        {
            get { return rows.AsReadOnly(); }
        }

        /// <summary>
        /// Appends a row holding each column's DefaultValue (DBNull where there is none).
        /// </summary>
        internal UltraDataRow AddRow()
        {
            UltraDataRow row = new UltraDataRow(band.Columns.Count);
            for (int i = 0; i < band.Columns.Count; i++)
            {
                row.Values[i] = band.Columns[i].DefaultValue ?? DBNull.Value;
            }
            rows.Add(row);
            Raise(RowsChanged);
            return row;
        }

        internal void RemoveRows(IEnumerable<UltraDataRow> doomed)
        {
            bool removed = false;
            foreach (UltraDataRow row in doomed)
            {
                removed |= rows.Remove(row);
            }
            if (removed)
            {
                Raise(RowsChanged);
            }
        }

        internal void OnColumnsAdded()
        {
            foreach (UltraDataRow row in rows)
            {
                row.Grow(band.Columns.Count, band.Columns);
            }
            Raise(SchemaChanged);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    public class UltraDataBand
    {
        private readonly UltraDataColumnsCollection columns;

        internal UltraDataBand(UltraDataSource owner)
        {
            columns = new UltraDataColumnsCollection(owner);
        }

        public UltraDataColumnsCollection Columns
        {
            get { return columns; }
        }
    }

    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        private readonly UltraDataSource owner;
        private readonly List<UltraDataColumn> columns = new List<UltraDataColumn>();

        internal UltraDataColumnsCollection(UltraDataSource owner)
        {
            this.owner = owner;
        }

        public void AddRange(object[] columnsToAdd)
        {
            foreach (object item in columnsToAdd)
            {
                UltraDataColumn column = item as UltraDataColumn;
                if (column == null)
                {
                    throw new ArgumentException("Only UltraDataColumn objects can be added.", "columnsToAdd");
                }
                columns.Add(column);
            }
            owner.OnColumnsAdded();
        }

        internal int Count
        {
            get { return columns.Count; }
        }

        internal UltraDataColumn this[int index]
        {
            get { return columns[index]; }
        }

        /// <summary>
        /// The position of the column with this key, ignoring case; -1 if there is none.
        /// </summary>
        internal int IndexOf(string key)
        {
            return columns.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<UltraDataColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
            DataType = typeof(string);
        }

        internal string Key { get; private set; }

        public DefaultableBoolean AllowDBNull { get; set; }

        public Type DataType { get; set; }

        public object DefaultValue { get; set; }
    }

    /// <summary>
    /// One row of an UltraDataSource: a value per column, in column order.
    /// </summary>
    internal class UltraDataRow
    {
        internal UltraDataRow(int columnCount)
        {
            Values = new object[columnCount];
        }

        internal object[] Values { get; private set; }

        internal void Grow(int columnCount, UltraDataColumnsCollection columns)
        {
            if (Values.Length >= columnCount)
            {
                return;
            }
            object[] values = new object[columnCount];
            Array.Copy(Values, values, Values.Length);
            for (int i = Values.Length; i < columnCount; i++)
            {
                values[i] = columns[i].DefaultValue ?? DBNull.Value;
            }
            Values = values;
        }
    }
}
