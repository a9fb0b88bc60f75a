using System;
using System.Globalization;
using System.Windows.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Combines several boolean bindings into a single RightType.
    /// </summary>
    public class MultiBoolToRightTypeConverter : IMultiValueConverter
    {
        #region Fields

        /// <summary>
        /// Defaults: true maps to ReadWrite and false to ReadOnly; both can be overridden from
        /// XAML.
        /// </summary>
        private RightType _trueValue = RightType.Update;
        private RightType _falseValue = RightType.ReadOnly;

        #endregion

        public RightType TrueValue
        {
            get { return _trueValue; }
            set { _trueValue = value; }
        }

        public RightType FalseValue
        {
            get { return _falseValue; }
            set { _falseValue = value; }
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // With no bool among the values, the result is ReadWrite whatever TrueValue and
            // FalseValue are.
            RightType result = RightType.Update;
            // parameter = true -> Il suffit qu'un des binding soit vrai.
            bool boolParameter = parameter as bool? ?? true;
            foreach (object value in values)
            {
                if (value is bool)
                {
                    RightType currentValue = (bool)value ? TrueValue : FalseValue;
                    // On recherche si un des binding est vrai.
                    if (boolParameter)
                    {
                        // In the "any true" mode, the first true ends the loop; otherwise the
                        // result is the value of the last bool seen.
                        if (currentValue == TrueValue)
                        {
                            result = currentValue;
                            break;
                        }
                        else
                            result = currentValue;
                    }
                    else
                    {
                        // In the "any false" mode, the first false ends the loop.
                        if (currentValue == TrueValue)
                        {
                            result = currentValue;
                        }
                        else
                        {
                            result = currentValue;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
