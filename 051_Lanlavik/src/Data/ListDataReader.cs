/*
 * Exposes an IList<T> as a data reader by position. Read moves _index forward, and GetValue reads
 * field i of the item at that index through Fields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Data
{
    public class ListDataReader<T>
        : ObjectDataReader<T>
    {
        private int _index;
        private IList<T> _list;

        public ListDataReader(IList<T> list)
        {
            // Starting at -1 makes the first Read land on item 0; an empty list makes the first
            // Read return false.
            _index = -1;
            _list = list;
        }

        public override bool Read()
        {
            return (++_index < _list.Count);
        }

        public T CurrentItem
        {
            get { return _list[_index]; }
        }

        public override object GetValue(int i)
        {
            if (i < 0 || i >= Fields.Count)
            {
                throw new IndexOutOfRangeException("Value of a field to an index outside the list.");
            }

            return Fields[i].GetValue(_list[_index]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Fields = null;
                _list = null;
            }

            base.Dispose(disposing);
        }
    }
}
