using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Cette classe est utilisée par ZALNETRO afin de convertir le mode de sélection du DataGrid en une propriété de visibilité d'un contrôle de validation.
    /// Si le DataGrid est en mode lignes complètes : le contrôle est visible. Sinon, le contrôle est masqué.
    /// </summary>
    public class SelectionModeToVisibilityConverter : IValueConverter, IMultiValueConverter
    {
        /// <summary>
        /// Converti une <see cref="DataGridSelectionMode"/> en une <see cref="Visibility"/>.
        /// </summary>
        /// <param name="value">Valeur issue et venant de la source.</param>
        /// <param name="targetType">Type que doit avoir la valeur retournée.</param>
        /// <param name="parameter">Paramètre supplémentaire utilisé. Il n'est pas utile.</param>
        /// <param name="culture">Culture utilisée dans le convertisseur. Elle n'est pas utile.</param>
        /// <returns>Valeur visibilité sur lequel du composant de validation.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be a DataGridSelectionMode, otherwise the unboxing cast throws.
            return DataGridSelectionModeToBool((DataGridSelectionMode)value) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Converti une <see cref="Visibility"/> en une <see cref="DataGridSelectionMode"/>. Non supportée par ce convertisseurs.
        /// </summary>
        /// <param name="value">Valeur issue et venant de la source.</param>
        /// <param name="targetType">Type que doit avoir la valeur retournée.</param>
        /// <param name="parameter">Paramètre supplémentaire utilisé. Il n'est pas utile.</param>
        /// <param name="culture">Culture utilisée dans le convertisseur. Elle n'est pas utile.</param>
        /// <returns>Valeur visibilité sur lequel du composant de validation.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Visibility cannot be mapped back to a selection mode.
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Converti un tableau de valeurs en une valeur. <see cref="Visibility"/> en une <see cref="DataGridSelectionMode"/>.
        /// </summary>
        /// <param name="values">Tableau de valeurs issues de la source.<br/>
        /// <c>values[0] : true si le DataGrid a le focus.<br/>
        /// values[1] : <see cref="DataGridSelectionMode"/> du DataGrid.</c></param>
        /// <param name="targetType">Type que doit avoir la valeur retournée.</param>
        /// <param name="parameter">Paramètre supplémentaire utilisé. Il n'est pas utile.</param>
        /// <param name="culture">Culture utilisée dans le convertisseur. Elle n'est pas utile.</param>
        /// <returns><see cref="Visibility"/> à appliquer sur lequel du composant de validation.</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A missing values array hides the icon rather than throwing.
            if (values == null)
            {
                return Visibility.Collapsed;
            }

            // Lorsque l'utilisateur clique sur le lookup pour sélectionner des lignes, le DataGrid n'a pas toujours le focus. Mais l'icône
            // de validation du lookup voit sa bordure bleue. Ce convertisseur fait passer l'icône en visible dès lors qu'un des contrôles
            // IsKeyboardFocusWithin (DataGrid ou StackPanel l'icône de validation du lookup).
            bool isKeyboardFocusWithin = values.Any() && values[0] != null ? (bool)values[0] : true;
            // An empty array or a null first value counts as focused, so only an explicit false
            // hides the icon.
            if (!isKeyboardFocusWithin)
            {
                return Visibility.Collapsed;
            }

            // values[1] is read without a length check, so the array must hold at least two values
            // once the focus test passes.
            return DataGridSelectionModeToBool((DataGridSelectionMode)values[1]) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Converti une <see cref="Visibility"/> en une <see cref="DataGridSelectionMode"/>. Non supportée par ce convertisseurs.
        /// </summary>
        /// <param name="value">Valeur issue et venant de la source.</param>
        /// <param name="targetTypes">Tableau des types cibles pour la conversion.</param>
        /// <param name="parameter">Paramètre supplémentaire utilisé. Il n'est pas utile.</param>
        /// <param name="culture">Culture utilisée dans le convertisseur. Elle n'est pas utile.</param>
        /// <returns>Valeur visibilité sur lequel du composant de validation.</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Visibility cannot be mapped back to focus and selection mode.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Only Extended mode shows the validation icon; Single and any other mode hide it.
        /// </summary>
        private static bool DataGridSelectionModeToBool(DataGridSelectionMode selectionMode)
        {
            return selectionMode == DataGridSelectionMode.Extended;
        }
    }
}
