/*
 * The format-text stage of the DataLink converter chain. It formats a source value for display
 * through VisualStringFormatHelper, using the format text stored in its parameters. For Text on an
 * ExtendedTextBox with fixed decimals or integers, it keeps a typed number as typed unless the
 * number has more decimals than the format allows. ConvertBack returns the value unchanged.
 */
namespace Lanlavik.Windows.Data
{

using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


internal class DataLinkFormatTextConverter : System.Windows.Data.IValueConverter
{
    #region Fields
    readonly DataLinkFormatTextConverterParams _internalParams;
    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="DataLinkFormatTextConverter"/> class.
    /// </summary>
    /// <param name="dataLinkFormatTextConverterParams">The data link format text converter params.</param>
    public DataLinkFormatTextConverter(DataLinkFormatTextConverterParams dataLinkFormatTextConverterParams)
    {
      _internalParams = dataLinkFormatTextConverterParams;
    }
    #endregion

    #region methods


    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Null is never formatted, so an empty source shows as empty.
      if (value == null)
      {
        return value;
      }

      DataLinkFormatTextConverterParams xParams = _internalParams;
      // Both targets come from weak references and can be null once collected. The TextBox path is
      // then skipped and the plain format is used.
      DependencyObject targetObject = xParams.TargetObject;
      DependencyProperty targetProperty = xParams.TargetProperty;

      string formatString = xParams.FormatText;

      // Gère la spécification de 8+2 pour les champs non numériques
      string currentFormatString = formatString;

      if (targetProperty == TextBox.TextProperty)
      {
        ExtendedTextBox textBox = targetObject as ExtendedTextBox;

        if (textBox != null)
        {
          if (!string.IsNullOrEmpty(textBox.FormatTextInternal) && (textBox.FixedDecimal || textBox.FixedInteger))
          {
            string userValue = value.ToString();
            // The special path applies only when the value's text contains the current culture's
            // decimal separator. Whole numbers use the plain format string.
            int indexDecimalSeparator = userValue.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.CurrentCulture);
            if (indexDecimalSeparator != -1)
            {
              NumberFormatTextHelper numberFormatTextHelper = new NumberFormatTextHelper(textBox.FormatTextInternal, userValue);
              string currentFormat = numberFormatTextHelper.FindAppropriateSection();
              if (value is decimal)
              {
                // A decimal value is formatted with the helper's matching format section instead
                // of FormatText.
                currentFormatString = currentFormat;
              }
              else
              {
                // The length counts the separator itself. For example, "12.345" with "." gives
                // ".345", so the length is 4.
                int lengthDecimalPart = userValue.Substring(indexDecimalSeparator).Length;
                int maxlengthDecimalPart = numberFormatTextHelper.MaxLengthDecimalPart();
                if (maxlengthDecimalPart > 0)
                {
                  // The value stays as typed only while its decimal part is within the maximum. If
                  // the maximum is 0 or less, the plain FormatText is used instead.
                  currentFormatString = null; // we don't use the format string, value is edited as typed !
                                              // Formate avec le format correspondant !
                  if (lengthDecimalPart > maxlengthDecimalPart)
                  {
                    currentFormatString = currentFormat;
                  }
                }
              }
            }
          }
        }
      }

      // A null format string means no formatting, so the raw value goes to the next converter.
      if (currentFormatString != null)
      {
        object result = VisualStringFormatHelper.BuildFormatedText(value, currentFormatString, targetObject, targetProperty);
        return result;
      }

      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return value;
    }

    #endregion
  }
}
