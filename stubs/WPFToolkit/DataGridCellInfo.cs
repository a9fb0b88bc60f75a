// Stand-in for IW.WPFToolkit (old WPF Toolkit, Microsoft.Windows.Controls), which no package registry
// serves: the item and column that name a cell of the grid, converted to and from the WPF 4 structure.
using System;
using WpfDataGridCellInfo = System.Windows.Controls.DataGridCellInfo;

namespace Microsoft.Windows.Controls
{
    public struct DataGridCellInfo : IEquatable<DataGridCellInfo>
    {
        private readonly object _item;
        private readonly DataGridColumn _column;
        private readonly WeakReference _owner;

        /// <summary>
        /// A null column is accepted here and gives a cell info with no owner, unlike the toolkit
        /// and WPF, whose constructor throws ArgumentNullException for a null column.
        /// </summary>
        public DataGridCellInfo(object item, DataGridColumn column)
            : this(item, column, column != null ? column.DataGridOwner : null)
        {
        }

        public DataGridCellInfo(object item, DataGridColumn column, DataGrid owner)
        {
            _item = item;
            _column = column;
            _owner = owner != null ? new WeakReference(owner) : null;
        }

        /// <summary>
        /// A null cell throws NullReferenceException here, unlike the toolkit and WPF, which throw
        /// ArgumentNullException.
        /// </summary>
        public DataGridCellInfo(DataGridCell cell)
            : this(cell.RowDataItem, cell.Column, cell.DataGridOwner)
        {
        }

        /// <summary>Cell information that names no cell.</summary>
        public static DataGridCellInfo Unset
        {
            get { return new DataGridCellInfo(System.Windows.DependencyProperty.UnsetValue, null, null); }
        }

        public object Item
        {
            get { return _item; }
        }

        public DataGridColumn Column
        {
            get { return _column; }
        }

        /// <summary>True when the item and the column are set.</summary>
        public bool IsValid
        {
            get { return _item != null && _item != System.Windows.DependencyProperty.UnsetValue && _column != null; }
        }

        internal DataGrid Owner
        {
            get { return _owner != null ? _owner.Target as DataGrid : null; }
        }

        public static implicit operator WpfDataGridCellInfo(DataGridCellInfo info)
        {
            if (info._item == System.Windows.DependencyProperty.UnsetValue)
                return default(WpfDataGridCellInfo);
            return new WpfDataGridCellInfo(info._item, info._column);
        }

        public static implicit operator DataGridCellInfo(WpfDataGridCellInfo info)
        {
            if (info.Item == null && info.Column == null)
                return Unset;
            var column = info.Column as DataGridColumn;
            return new DataGridCellInfo(info.Item, column, column != null ? column.DataGridOwner : null);
        }

        public static bool operator ==(DataGridCellInfo left, DataGridCellInfo right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(DataGridCellInfo left, DataGridCellInfo right)
        {
            return !left.Equals(right);
        }

        public bool Equals(DataGridCellInfo other)
        {
            return Equals(_item, other._item) && _column == other._column;
        }

        public override bool Equals(object obj)
        {
            return obj is DataGridCellInfo && Equals((DataGridCellInfo)obj);
        }

        public override int GetHashCode()
        {
            return (_item == null ? 0 : _item.GetHashCode()) ^ (_column == null ? 0 : _column.GetHashCode());
        }
    }
}
