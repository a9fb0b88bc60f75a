using System;
using System.Collections;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Convertisseur multi-liaisons qui indique dans le champ texte du lookup le nombre d'éléments sélectionnés et/ou le nombre d'éléments de la liste (1 à 0 si la liste est vide).
    /// </summary>
    public class LookupSelectionCountConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <summary>
        /// Convertit les valeurs sources en une unique valeur cible sous forme de chaine de caractère.
        /// </summary>
        /// <param name="values">Tableau de valeurs source, avec le nombre d'éléments sélectionnés, et le DataGrid du lookup. La largeur du DataGrid est utilisée afin de déterminer l'espace disponible..</param>
        /// <param name="targetType"><see cref="System.Type"/> de la propriété de destination.</param>
        /// <param name="parameter">Doit être à "SelectionCount" ou "ItemsCount" pour retourner soit le nombre d'éléments sélectionnés, soit le nombre d'éléments de la liste.</param>
        /// <param name="culture">Culture utilisée dans le convertisseur.</param>
        /// <returns>Une <see cref="string"/> indiquant le nombre d'éléments sélectionnés dans le lookup ou -1.</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the string "-1" when the binding has not yet supplied both the selection
            // count and the grid, so the text field never shows an exception or an empty value.
            if (values is null || values.Length < 2)
                return "-1";

            // Only an ExtendedDataGrid is handled; any other second value yields "-1".
            if (!(values[1] is ExtendedDataGrid dataGrid))
                return "-1";

            // We don't check row item virtualization
            if (dataGrid.Items.Count == 0)
                return "0";

            // A null parameter falls through to the default branch and reports the items count.
            string propName = (string)parameter;
            // A single item is either a real row, giving "1", or the new-row placeholder of an
            // editable grid, which is not a real item.
            if (dataGrid.Items.Count == 1)
            {
                // With only the placeholder present, SelectionCount gives "0", while ItemsCount
                // falls through to the switch below.
                if (ReferenceEquals(dataGrid.Items[0], CollectionView.NewItemPlaceholder))
                {
                    if (String.Equals(propName, "SelectionCount", StringComparison.Ordinal))
                        return "0";
                }
                else
                    return "1";
            }

            switch (propName)
            {
                case "SelectionCount":
                    {
                        // values[0] must be a boxed int here, otherwise the cast throws.
                        int nCountItems = (int)values[0];
                        // A zero selection is shown as "1", so with 5 rows and nothing selected
                        // the text reads "1"; 3 selected reads "3".
                        return (nCountItems == 0) ? "1" : nCountItems.ToString(CultureInfo.InvariantCulture);
                    }
                case "ItemsCount":
                default:
                    // An IList source gives its own Count, which excludes the placeholder row;
                    // otherwise the raw first value is shown as text.
                    return dataGrid.ItemsSource is IList list ? list.Count.ToString(CultureInfo.InvariantCulture) : values[0].ToString();
            }
        }

        /// <summary>
        /// Convertit les valeurs cibles en une unique valeur source sous forme de chaine de caractère (méthode inutilisée dans ce convertisseur).
        /// </summary>
        /// <param name="value">Valeur de destination.</param>
        /// <param name="targetTypes">Tableau contenant le <see cref="Type"/>des proriétés de destination.</param>
        /// <param name="parameter">Paramètre du convertisseur.</param>
        /// <param name="culture">Culture utilisée dans le convertisseur.</param>
        /// <returns>Jamais retournée.</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The count is display-only and cannot be turned back into a selection.
            throw new NotSupportedException();
        }

        #endregion
    }
}
