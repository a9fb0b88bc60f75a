/*
 * Carries one pairwise sort comparison to handlers: the two items, their sort-field values, and a
 * nullable Result that a handler may fill.
 */
using System;

namespace Lanlavik.Windows.Data.Internal
{
    internal class ExtendedSortFieldComparerEventArgs : EventArgs
    {
        private object _itemA;
        private object _itemB;
        private object _valueA;
        private object _valueB;
        private Int32? _result = null;

        public ExtendedSortFieldComparerEventArgs(object itemA, object itemB, object valueA, object valueB)
        {
            this.Initialize(itemA, itemB, valueA, valueB);
        }

        /// <summary>
        /// Lets one instance be reused for successive comparisons. Result is cleared to null each
        /// time, so a value set for the previous pair is not carried over.
        /// </summary>
        public void Initialize(object itemA, object itemB, object valueA, object valueB)
        {
            _itemA = itemA;
            _itemB = itemB;
            _valueA = valueA;
            _valueB = valueB;
            _result = null;
        }

        /// <summary>
        /// Null means no result has been set for the current pair.
        /// </summary>
        public Int32? Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }

        public object ItemA
        {
            get { return _itemA; }
        }

        public object ItemB
        {
            get { return _itemB; }
        }

        public object ValueA
        {
            get { return _valueA; }
        }

        public object ValueB
        {
            get { return _valueB; }
        }
    }
}
