using System.Windows;
using System.Windows.Controls.Primitives;
using Microsoft.Windows.Controls;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne d'un <see cref="ExtendedDataGrid"/> dont chaque cellule porte le bouton qui affiche ou
    /// masque le détail de sa ligne. Elle ne se trie ni ne se groupe.
    /// </summary>
    public class ExtendedDataGridRowDetailButtonColumn : ExtendedDataGridTemplateColumn
    {
        /// <summary>
        /// Crée le bouton de la cellule, coché quand le détail de la ligne est affiché.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            ExtendedDataGridUtils.InitializeCellElement(cell, this);

            ToggleButton button = new ToggleButton
            {
                Focusable = false,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            button.Loaded += (sender, e) =>
            {
                System.Windows.Controls.DataGridRow row = System.Windows.Controls.DataGridRow.GetRowContainingElement(button);
                button.IsChecked = row != null && row.DetailsVisibility == Visibility.Visible;
            };
            button.Click += (sender, e) =>
            {
                System.Windows.Controls.DataGridRow row = System.Windows.Controls.DataGridRow.GetRowContainingElement(button);
                if (row != null)
                {
                    row.DetailsVisibility = button.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
                }
            };
            return button;
        }

        /// <summary>
        /// La cellule n'a pas de saisie : elle garde son bouton.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return GenerateElement(cell, dataItem);
        }
    }
}
