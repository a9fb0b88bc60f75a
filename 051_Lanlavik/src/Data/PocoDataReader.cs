/*
 * Presents a single object as a one-row data reader, reading each field through the Fields list
 * inherited from ObjectDataReader<T>.
 */
using System;

namespace Lanlavik.Data
{
    public class PocoDataReader<T>
        : ObjectDataReader<T>
    {
        private readonly T _source;
        private int _index = 0;

        public PocoDataReader(T source)
        {
            _source = source;
        }

        public override bool Read()
        {
            // Returns true only on the first call: _index goes from 0 to 1 and the test sees 0,
            // while every later call sees 1 or more.
            return (_index++ == 0);
        }

        public override object GetValue(int i)
        {
            if (i < 0 || i >= Fields.Count)
            {
                throw new IndexOutOfRangeException("Value of a field to an index outside the list.");
            }

            return Fields[i].GetValue(_source);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Fields = null;
            }

            base.Dispose(disposing);
        }
    }
}
