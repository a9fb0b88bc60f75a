/*
 * Binding converter that swaps an adapter for its PrimitiveViews collection and passes any other
 * value through unchanged, in both directions.
 */
using System;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    class ListPrimitiveViewConverter : IValueConverter
    {
        static ListPrimitiveViewConverter _instance;
        
        private ListPrimitiveViewConverter()
        {
        }

        /// <summary>
        /// Builds the shared instance on first read and returns that same object afterwards; the
        /// private constructor makes this the only way to get one.
        /// </summary>
        public static ListPrimitiveViewConverter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ListPrimitiveViewConverter();
                }
                return _instance;
            }
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The as cast yields null for non-adapters and for null input, so both return value
            // itself.
            IListPrimitiveViewAdapterInternal adapter = value as IListPrimitiveViewAdapterInternal;
            if (adapter != null)
            {
                return adapter.PrimitiveViews;
            }
            else return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
