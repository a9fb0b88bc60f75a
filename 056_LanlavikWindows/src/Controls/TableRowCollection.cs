/*
 * Holds the rows of one TablePanel in order. Add, Insert and their object versions set each row's
 * Owner to that panel before storing it. Through the TableRow Owner setter, this puts the row's
 * cells and the row into the panel's Children. Removal, clearing and replacement by index change
 * only the list.
 */
using System.Collections.Generic;
using System.Collections;

namespace Lanlavik.Windows.Controls
{
    public class TableRowCollection : IList<TableRow>, IList
    {
        #region Fields
        /// <summary>
        /// The panel that every added or inserted row is attached to.
        /// </summary>
        private readonly TablePanel _owner;

        /// <summary>
        /// Row order here is the top-to-bottom order used by MeasureOverride and ArrangeOverride.
        /// </summary>
        private List<TableRow> _rows;

        #endregion

        #region CTors
        public TableRowCollection(TablePanel owner)
        {
            _owner = owner;
            _rows = new List<TableRow>();
        }

        #endregion

        #region IList<TableRow> Membres

        public int IndexOf(TableRow item)
        {
            return _rows.IndexOf(item);
        }

        public void Insert(int index, TableRow item)
        {
            // The owner is set before the row is inserted, so its cells are already panel children
            // when the row enters the list.
            item.Owner = _owner;
            _rows.Insert(index, item);
        }

        /// <summary>
        /// The row and its cells stay in the panel's Children. Only the list entry is removed.
        /// </summary>
        public void RemoveAt(int index)
        {
            _rows.RemoveAt(index);
        }

        public TableRow this[int index]
        {
            get
            {
                return _rows[index];
            }
            set
            {
                // Replacing a row by index does not set its Owner.
                _rows[index] = value;
            }
        }

        #endregion

        #region ICollection<TableRow> Membres

        public void Add(TableRow item)
        {
            // Adding the same row twice sets its Owner again and stores it twice in the list.
            item.Owner = _owner;
           _rows.Add(item);
        }

        public void Clear()
        {
            _rows.Clear();
        }

        public bool Contains(TableRow item)
        {
            return _rows.Contains(item);
        }

        public void CopyTo(TableRow[] array, int arrayIndex)
        {
            _rows.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _rows.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes the first occurrence only. It returns false when the row was not in the list.
        /// </summary>
        public bool Remove(TableRow item)
        {
            return _rows.Remove(item);
        }

        #endregion

        #region IEnumerable<TableRow> Membres

        public IEnumerator<TableRow> GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        #endregion

        #region IEnumerable Membres

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _rows.GetEnumerator();
        }



        #endregion

        #region ICollection<TableRow> Membres

        void ICollection<TableRow>.Add(TableRow item)
        {
            item.Owner = _owner;
            _rows.Add(item);
        }

        void ICollection<TableRow>.Clear()
        {
            _rows.Clear();
        }

        bool ICollection<TableRow>.Contains(TableRow item)
        {
            return _rows.Contains(item);
        }

        void ICollection<TableRow>.CopyTo(TableRow[] array, int arrayIndex)
        {
            _rows.CopyTo(array, arrayIndex);
        }

        int ICollection<TableRow>.Count
        {
            get { return _rows.Count; }
        }

        bool ICollection<TableRow>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<TableRow>.Remove(TableRow item)
        {
            return _rows.Remove(item);
        }

        #endregion

        #region IEnumerable<TableRow> Membres

        IEnumerator<TableRow> IEnumerable<TableRow>.GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        #endregion

        #region IList Membres

        /// <summary>
        /// Values that are not TableRow are not added. For a row that is added, the return value is
        /// its index in the list.
        /// </summary>
        public int Add(object value)
        {
            TableRow item = value as TableRow;

            if (item != null)
            {
                item.Owner = _owner;
                _rows.Add(item);
            }
            return IndexOf(value);
        }

        public bool Contains(object value)
        {
            return _rows.Contains((TableRow) value);
        }

        public int IndexOf(object value)
        {
            return _rows.IndexOf((TableRow)value);
        }

        /// <summary>
        /// Values that are not TableRow are ignored without error.
        /// </summary>
        public void Insert(int index, object value)
        {
            TableRow item = value as TableRow;
            if (item != null)
            {
                item.Owner = _owner;
                _rows.Insert(index, item);
            }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public void Remove(object value)
        {
            _rows.Remove((TableRow)value);
        }

        object IList.this[int index]
        {
            get
            {
                return _rows[index];
            }
            set
            {
                _rows[index] = (TableRow) value;
            }
        }

        #endregion

        #region ICollection Membres

        /// <summary>
        /// The cast requires a TableRow[] destination array.
        /// </summary>
        public void CopyTo(System.Array array, int index)
        {
            _rows.CopyTo(((TableRow []) array), index);
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return null; }
        }

        void ICollection.CopyTo(System.Array array, int index)
        {
            _rows.CopyTo(((TableRow[]) array), index);
        }

        int ICollection.Count
        {
            get { return _rows.Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return null; }
        }

        #endregion
    }
}
