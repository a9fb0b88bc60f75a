/*
 * Chains several value converters into one, applying them in the order chosen by
 * MultiValueConverterOption. Converters run in the order they were added, except that the
 * parameterless constructor uses LastToFirst, which runs the last added first. ConvertBack walks
 * the chain in the opposite direction to Convert, so a round trip undoes the steps in mirror
 * order. First and Last use a single converter, and an empty list returns the value unchanged.
 */
namespace Lanlavik.Windows.Data
{

using System.Collections.Generic;
using System.Windows.Data;
using System.Globalization;
using System;

internal class MultiValueConverter : System.Windows.Data.IValueConverter
{
    #region

    /// <summary>
    /// Returns the live list, not a copy, so changes through it alter the chain.
    /// </summary>
    internal List<System.Windows.Data.IValueConverter> ValueConverterList
    {
        get
        {
            return _valueConverterList;
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MultiValueConverter"/> class.
    /// </summary>
    public MultiValueConverter()
      : this(MultiValueConverterOption.LastToFirst)
    {
    }

    private List<System.Windows.Data.IValueConverter> _valueConverterList = new List<System.Windows.Data.IValueConverter>();
    /// <summary>
    /// The initializer is always overwritten by the constructor, which every instance runs.
    /// </summary>
    private readonly MultiValueConverterOption _option = MultiValueConverterOption.LastToFirst;
    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="MultiValueConverter"/> class.
    /// </summary>
    /// <param name="option">The option.</param>
    public MultiValueConverter(MultiValueConverterOption option)
    {
      _option = option;
    }
    #endregion

    #region methods

    internal void AddConverter(IValueConverter converter)
    {
      _valueConverterList.Add(converter);
    }

    private object internalConvert(int indexConverter, object value, Type targetType, object parameter, CultureInfo culture)
    {
      IValueConverter currentValueConverter = _valueConverterList[indexConverter];
      // Each step receives the same targetType, parameter and culture, so intermediate converters
      // see the final target type rather than the type of the next step's input.
      return currentValueConverter.Convert(value, targetType, parameter, culture);
    }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      switch (_option)
      {
        case MultiValueConverterOption.First:
          {
            if (_valueConverterList.Count > 0)
            {
              // Only the first converter runs; any others are ignored.
              return internalConvert(0, value, targetType, parameter, culture);
            }
            return value;
          }
        case MultiValueConverterOption.Last:
          {
            if (_valueConverterList.Count > 0)
            {
              return internalConvert(_valueConverterList.Count - 1, value, targetType, parameter, culture);
            }
            return value;
          }
        case MultiValueConverterOption.FirstToLast:
          {
            for (int i = 0; i < _valueConverterList.Count; ++i)
            {
              value = internalConvert(i, value, targetType, parameter, culture);
            }
            return value;
          }
        case MultiValueConverterOption.LastToFirst:
          {
            // The DataLink chain with a user converter runs as index 2 (user), then 1 (format
            // text), then 0 (boolean or list).
            for (int i = _valueConverterList.Count - 1; i >= 0; --i)
            {
              value = internalConvert(i, value, targetType, parameter, culture);
            }
            return value;
          }
        default:
          {
            // Only reached for an option value outside the four handled cases.
            throw new NotImplementedException();
          }
      }
    }

    private object internalConvertBack(int indexConverter, object value, Type targetType, object parameter, CultureInfo culture)
    {
      IValueConverter currentValueConverter = _valueConverterList[indexConverter];
      object res = parameter;
      return currentValueConverter.ConvertBack(value, targetType, res, culture);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      switch (_option)
      {
        case MultiValueConverterOption.First:
          {
            if (_valueConverterList.Count > 0)
            {
              return internalConvertBack(0, value, targetType, parameter, culture);
            }
            return value;
          }
        case MultiValueConverterOption.Last:
          {
            if (_valueConverterList.Count > 0)
            {
              return internalConvertBack(_valueConverterList.Count - 1, value, targetType, parameter, culture);
            }
            return value;
          }
        case MultiValueConverterOption.FirstToLast:
          {
            // Reverse of FirstToLast's Convert order, so the last converter applied is the first
            // undone.
            for (int i = _valueConverterList.Count - 1; i >= 0; --i)
            {
              value = internalConvertBack(i, value, targetType, parameter, culture);
            }
            return value;
          }
        case MultiValueConverterOption.LastToFirst:
          {
            // Mirrors LastToFirst's Convert. For the DataLink chain this runs the boolean or list
            // converter, then the format converter's identity step, then the user converter.
            for (int i = 0; i < _valueConverterList.Count; ++i)
            {
              value = internalConvertBack(i, value, targetType, parameter, culture);
            }
            return value;
          }
        default:
          {
            throw new NotImplementedException();
          }
      }
    }
    #endregion
  }
}
