/*
 * Holds the information rows of one section description and sends every add, insert and remove
 * through two private helpers, so the owning section hears about each change. AddInternal stamps
 * the row with its section owner, appends or inserts it, and then calls the owner's
 * NotifySummaryLineAdded. RemoveInternal calls NotifySummaryLineRemoving before the row leaves the
 * list. The generic, non-generic and explicit ICollection members all forward to the same inner
 * list, so they share one store. Clear and both indexer setters write the list directly and send
 * no notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace Lanlavik.Windows.Controls
{
    public class ExtendedDataGridInformationRowCollection : IList<ExtendedDataGridInformationRow>, IList
    {
        /// <summary>
        /// Section that receives the add and remove notifications and is written into each added
        /// row's SectionOwner; it is fixed for the collection's lifetime.
        /// </summary>
        private readonly ExtendedDataGridInformationSectionDescription _owner;
        private List<ExtendedDataGridInformationRow> _lines;
        public ExtendedDataGridInformationRowCollection(ExtendedDataGridInformationSectionDescription owner)
        {
            this._owner = owner;
            this._lines = new List<ExtendedDataGridInformationRow>();
        }
        public int IndexOf(ExtendedDataGridInformationRow item)
        {
            return _lines.IndexOf(item);
        }
        public void Insert(int index, ExtendedDataGridInformationRow item)
        {
            this.AddInternal(item, index);
        }
        public void RemoveAt(int index)
        {
            // The indexer runs first, so an out-of-range index throws before the owner is told
            // anything.
            this.RemoveInternal(this[index]);
        }
        public ExtendedDataGridInformationRow this[int index]
        {
            get
            {
                return this._lines[index];
            }
            set
            {
                // Replaces the slot directly: the new row is not given a SectionOwner, and the
                // owner gets no add or remove notification.
                this._lines[index] = value;
            }
        }
        public void Add(ExtendedDataGridInformationRow informationRow)
        {
            this.AddInternal(informationRow);
        }
        public void Clear()
        {
            // Empties the list without calling NotifySummaryLineRemoving for any row.
            this._lines.Clear();
        }
        public bool Contains(ExtendedDataGridInformationRow item)
        {
            return this._lines.Contains(item);
        }
        public void CopyTo(ExtendedDataGridInformationRow[] array, int arrayIndex)
        {
            this._lines.CopyTo(array, arrayIndex);
        }
        public int Count
        {
            get
            {
                return this._lines.Count;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        public bool Remove(ExtendedDataGridInformationRow item)
        {
            return this.RemoveInternal(item);
        }
        public IEnumerator<ExtendedDataGridInformationRow> GetEnumerator()
        {
            return this._lines.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)this._lines).GetEnumerator();
        }
        void ICollection<ExtendedDataGridInformationRow>.Add(ExtendedDataGridInformationRow informationRow)
        {
            this.AddInternal(informationRow);
        }
        void ICollection<ExtendedDataGridInformationRow>.Clear()
        {
            this._lines.Clear();
        }
        bool ICollection<ExtendedDataGridInformationRow>.Contains(ExtendedDataGridInformationRow item)
        {
            return this._lines.Contains(item);
        }
        void ICollection<ExtendedDataGridInformationRow>.CopyTo(ExtendedDataGridInformationRow[] array, int arrayIndex)
        {
            this._lines.CopyTo(array, arrayIndex);
        }
        int ICollection<ExtendedDataGridInformationRow>.Count
        {
            get
            {
                return this._lines.Count;
            }
        }
        bool ICollection<ExtendedDataGridInformationRow>.IsReadOnly
        {
            get
            {
                return false;
            }
        }
        bool ICollection<ExtendedDataGridInformationRow>.Remove(ExtendedDataGridInformationRow informationRow)
        {
            return this.RemoveInternal(informationRow);
        }
        private bool RemoveInternal(ExtendedDataGridInformationRow informationRow)
        {
            // The owner is notified before the removal, even when the row is not in the list, in
            // which case Remove returns false. With several equal entries, only the first is
            // removed.
            this._owner.NotifySummaryLineRemoving(informationRow);
            var b = this._lines.Remove(informationRow);
            return b;
        }
        IEnumerator<ExtendedDataGridInformationRow> IEnumerable<ExtendedDataGridInformationRow>.GetEnumerator()
        {
            return this._lines.GetEnumerator();
        }
        public int Add(object value)
        {
            // A value that is not a row becomes null through the 'as' cast, so AddInternal throws
            // ArgumentNullException rather than InvalidCastException.
            return this.AddInternal(value as ExtendedDataGridInformationRow);
        }
        /// <summary>
        /// An index below zero means append. The return value is the position the row now occupies:
        /// with three rows, an append returns 3 and an insert at 1 returns 1.
        /// </summary>
        private int AddInternal(ExtendedDataGridInformationRow informationRow, int index = -1)
        {
            if (informationRow == null)
            {
                throw new ArgumentNullException("informationRow");
            }
            // SectionOwner is set before the list changes. If List.Insert throws for an index past
            // Count, the row keeps the new owner while staying out of the list.
            informationRow.SectionOwner = this._owner;
            int columnLinesCount;
            if (index < 0)
            {
                this._lines.Add(informationRow);
                columnLinesCount = (this._lines.Count - 1);
            }
            else
            {
                this._lines.Insert(index, informationRow);
                columnLinesCount = index;
            }
            // The owner receives the index as passed, so appends report -1 rather than the final
            // position.
            this._owner.NotifySummaryLineAdded(index, informationRow);
            return columnLinesCount;
        }
        public bool Contains(object value)
        {
            // Direct cast: a value that is not a row throws InvalidCastException, while null is
            // passed on and searched for.
            return this._lines.Contains((ExtendedDataGridInformationRow)value);
        }
        public int IndexOf(object value)
        {
            return this._lines.IndexOf((ExtendedDataGridInformationRow)value);
        }
        public void Insert(int index, object value)
        {
            this.AddInternal(value as ExtendedDataGridInformationRow, index);
        }
        public bool IsFixedSize
        {
            get { return false; }
        }
        public void Remove(object value)
        {
            // A value that is not a row becomes null; the owner is then notified with null and
            // nothing is removed.
            this.RemoveInternal(value as ExtendedDataGridInformationRow);
        }
        object IList.this[int index]
        {
            get
            {
                return this._lines[index];
            }
            set
            {
                this._lines[index] = (ExtendedDataGridInformationRow)value;
            }
        }
        public void CopyTo(Array array, int index)
        {
            // Only arrays typed as rows are accepted; any other Array type throws
            // InvalidCastException on the cast.
            this._lines.CopyTo((ExtendedDataGridInformationRow[])array, index);
        }
        public bool IsSynchronized
        {
            get { return false; }
        }
        public object SyncRoot
        {
            // No synchronization object is provided, so callers that need locking must supply
            // their own.
            get { return null; }
        }
        void ICollection.CopyTo(Array array, int index)
        {
            this._lines.CopyTo((ExtendedDataGridInformationRow[])array, index);
        }

        int ICollection.Count
        {
            get { return _lines.Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return null; }
        }
    }
}
