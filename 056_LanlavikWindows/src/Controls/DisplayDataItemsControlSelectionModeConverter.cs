using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Convertit le mode de sélection d'une grille (sélection simple ou étendue) en mode de
    /// sélection de la liste d'images d'un <see cref="DisplayDataItemsControl"/>.
    /// </summary>
    internal class DisplayDataItemsControlSelectionModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Le mode de la grille (celui de WPF ou celui du toolkit) a les mêmes noms de valeurs.
            string mode = value != null ? value.ToString() : null;
            return string.Equals(mode, "Single", StringComparison.Ordinal) ? SelectionMode.Single : SelectionMode.Extended;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            SelectionMode mode = value is SelectionMode ? (SelectionMode)value : SelectionMode.Extended;
            return mode == SelectionMode.Single ? System.Windows.Controls.DataGridSelectionMode.Single : System.Windows.Controls.DataGridSelectionMode.Extended;
        }
    }
}
