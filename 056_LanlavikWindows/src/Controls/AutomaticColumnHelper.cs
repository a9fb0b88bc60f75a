using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Clés posées sur les colonnes des grilles : clé du libellé du tri de la colonne et clé de son aide.
    /// </summary>
    public static class AutomaticColumnHelper
    {
        /// <summary>
        /// Identifie la propriété attachée SortKey.
        /// </summary>
        public static readonly DependencyProperty SortKeyProperty =
            DependencyProperty.RegisterAttached("SortKey", typeof(string), typeof(AutomaticColumnHelper), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété attachée ColumnHelpKey.
        /// </summary>
        public static readonly DependencyProperty ColumnHelpKeyProperty =
            DependencyProperty.RegisterAttached("ColumnHelpKey", typeof(string), typeof(AutomaticColumnHelper), new PropertyMetadata(null));

        public static string GetSortKey(DependencyObject element)
        {
            return (string)element.GetValue(SortKeyProperty);
        }

        public static void SetSortKey(DependencyObject element, string value)
        {
            element.SetValue(SortKeyProperty, value);
        }

        public static string GetColumnHelpKey(DependencyObject element)
        {
            return (string)element.GetValue(ColumnHelpKeyProperty);
        }

        public static void SetColumnHelpKey(DependencyObject element, string value)
        {
            element.SetValue(ColumnHelpKeyProperty, value);
        }
    }
}
