/*
 * Wraps an IComparer so that values pass through an IValueConverter before being compared. Both
 * compare paths run each value through the same Convert helper, which uses the stored converter
 * parameter and the invariant culture. If neither converted value implements IComparable, the raw
 * values are compared instead. The inner comparer can be swapped after construction through
 * InternalComparer.
 */
using Lanlavik.ComponentModel;
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Windows.Data.Internal
{
    internal class ComparerWithConverter : IViewValueComparer, IComparer
    {
        readonly IValueConverter _converter;
        readonly object _converterParameter;

        private IComparer _internalComparer;

        /// <summary>
        /// A null converter throws at once, since every comparison goes through it. The comparer
        /// argument is stored unchecked and can be replaced later.
        /// </summary>
        internal ComparerWithConverter(IComparer comparer, IValueConverter converter, object converterParameter = null)
        {
            if (converter == null)
                throw new ArgumentNullException("converter", "The Converter in ComparerWithConverter should not be null !");

            _internalComparer = comparer;
            _converter = converter;
            _converterParameter = converterParameter;
        }

        internal IComparer InternalComparer
        {
            get { return _internalComparer; }
            set { _internalComparer = value; }
        }

        #region IViewValueComparer Members

        /// <summary>
        /// Example: if the converter maps both values to strings, the strings are compared. If the
        /// converter maps both to plain objects that do not implement IComparable, the original x
        /// and y are compared. If only one converted value is IComparable, the converted pair is
        /// still used.
        /// </summary>
        public int Compare(object x, object y)
        {
            object convertedX = Convert(x);
            object convertedY = Convert(y);
            IComparable comparableX = convertedX as IComparable;
            IComparable comparableY = convertedY as IComparable;
            if (comparableX == null && comparableY == null)
            {
                convertedX = x;
                convertedY = y;
            }
            return _internalComparer.Compare(convertedX, convertedY);
        }

        /// <summary>
        /// Only a1 and a2 are converted. o1, o2 and lookupCache go to the inner comparer unchanged.
        /// When the inner comparer is not an IViewValueComparer, o1, o2 and lookupCache are dropped
        /// and only a1 and a2 are compared.
        /// </summary>
        public int Compare(object o1, object o2, object a1, object a2, object lookupCache = null)
        {
            var viewValueComparer = _internalComparer as IViewValueComparer;
            if (viewValueComparer != null)
            {
                var convertedA1 = Convert(a1);
                var convertedA2 = Convert(a2);
                IComparable comparableX = convertedA1 as IComparable;
                IComparable comparableY = convertedA2 as IComparable;
                if (comparableX == null && comparableY == null)
                {
                    convertedA1 = a1;
                    convertedA2 = a2;
                }
                return viewValueComparer.Compare(o1, o2, convertedA1, convertedA2, lookupCache);
            }
            return Compare(a1, a2);
        }

        #endregion

        /// <summary>
        /// The target type is passed as null and the culture is fixed to invariant, so results do
        /// not depend on the current UI culture.
        /// </summary>
        private object Convert(object value)
        {
            return _converter.Convert(value, null, _converterParameter, CultureInfo.InvariantCulture);
        }
    }
}
