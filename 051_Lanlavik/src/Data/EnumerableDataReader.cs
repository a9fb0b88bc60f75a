/*
 * Exposes any IEnumerable<T> as a forward-only data reader. Read advances the enumerator and keeps
 * the current item, and GetValue reads field i of that item through the Fields list inherited from
 * ObjectDataReader<T>.
 */
using System.Collections.Generic;

namespace Lanlavik.Data
{
    public class EnumerableDataReader<T>
        : ObjectDataReader<T>
    {
        private readonly IEnumerator<T> _enumerator;
        private T _current;

        public EnumerableDataReader(IEnumerable<T> collection)
        {
            _enumerator = collection.GetEnumerator();
        }

        public override object GetValue(int i)
        {
            if (i < 0 || i >= Fields.Count)
            {
                throw new System.IndexOutOfRangeException("Value of a field to an index outside the list.");
            }

            return Fields[i].GetValue(_current);
        }

        public override bool Read()
        {
            bool flag = _enumerator.MoveNext();
            // Once the enumerator is exhausted, _current is reset to default(T) rather than
            // keeping the final item.
            _current = flag ? _enumerator.Current : default(T);
            return flag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _current = default(T);
                _enumerator.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
