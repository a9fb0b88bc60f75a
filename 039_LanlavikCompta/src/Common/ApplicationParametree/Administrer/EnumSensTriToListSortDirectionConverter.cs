/*
 * Converts between WPF's ListSortDirection and the application's EnumSensTri for data bindings, in
 * both directions. Ascending maps to Ascendant and Descending to Descendant. Input of the wrong
 * type, including null, or an unmapped value falls back to ascending order instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Contient la définition du convertisseur <see cref="EnumSensTriToListSortDirectionConverter"/>.
	 /// </summary>
	public class EnumSensTriToListSortDirectionConverter : IValueConverter
    {
        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ListSortDirection sens)
            {
                switch (sens)
                {
                    case ListSortDirection.Ascending:
                        return EnumSensTri.Ascendant;
                    case ListSortDirection.Descending:
                        return EnumSensTri.Descendant;
                }
            }
            // Reached for null, wrong-typed or unmapped input, so a binding never receives null
            // from this converter.
            return EnumSensTri.Ascendant;
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is EnumSensTri sens)
            {
                switch (sens)
                {
                    case EnumSensTri.Ascendant:
                        return ListSortDirection.Ascending;
                    case EnumSensTri.Descendant:
                        return ListSortDirection.Descending;
                }
            }
            // Same ascending fallback on the way back, for any value that is not one of the two
            // handled EnumSensTri members.
            return ListSortDirection.Ascending;
        }
    }


}
