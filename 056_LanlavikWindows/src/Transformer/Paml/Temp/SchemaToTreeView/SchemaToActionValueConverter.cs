/*
 * One-way WPF converter that turns bound XSD text into an ActionControl through a lazily created
 * SchemaToActionConverter, reused across calls.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Transformer.Paml.Temp.SchemaToTreeView
{
    public class SchemaToActionValueConverter : IValueConverter
    {
        #region Properties
        private SchemaToActionConverter _converter;
        public SchemaToActionConverter Converter
        {
            get
            {
                if (_converter == null)
                {
                    _converter = new SchemaToActionConverter();
                }
                return _converter;
            }
        }

		#endregion

		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A bound value that is not a string throws InvalidCastException here.
            var schemaSourceAsString = (string)value;

            // Replacing the sources means only the current value is converted; the returned
            // ActionControl is the same instance each time, rebuilt.
            Converter.SchemaSources.Clear();
            Converter.SchemaSources.Add(schemaSourceAsString);

            return Converter.Transform();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

		#endregion
    }
}
