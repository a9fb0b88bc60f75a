using System.Windows;

namespace Lanlavik.Windows.Controls
{
    public partial class ExtendedDataGrid
    {
        /// <summary>
        /// Style des lignes des grilles d'une fenêtre (posé sur la fenêtre, hérité par ses grilles) : il suit l'état
        /// d'édition et de sélection des lignes. Une grille qui a son propre style de lignes le garde.
        /// </summary>
        public static readonly DependencyProperty RowIsInEditModeStyleProperty =
            DependencyProperty.RegisterAttached("RowIsInEditModeStyle", typeof(Style), typeof(ExtendedDataGrid),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnRowIsInEditModeStyleChanged));

        public static Style GetRowIsInEditModeStyle(DependencyObject element)
        {
            return (Style)element.GetValue(RowIsInEditModeStyleProperty);
        }

        public static void SetRowIsInEditModeStyle(DependencyObject element, Style value)
        {
            element.SetValue(RowIsInEditModeStyleProperty, value);
        }

        private static void OnRowIsInEditModeStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = d as ExtendedDataGrid;
            if (grid == null)
            {
                return;
            }
            object localRowStyle = grid.ReadLocalValue(RowStyleProperty);
            // Le style hérité remplace seulement un style de lignes qui n'a pas été posé par l'écran.
            if (localRowStyle == DependencyProperty.UnsetValue || ReferenceEquals(localRowStyle, e.OldValue))
            {
                grid.SetCurrentValue(RowStyleProperty, e.NewValue);
            }
        }
    }
}
