using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne d'un <see cref="DisplayDataItemsControl"/> : une colonne de grille étendue (son nom,
    /// ses en-têtes...) qui décrit aussi son type.
    /// </summary>
    public interface IDisplayDataColumn : IExtendedDataGridColumn
    {
        /// <summary>
        /// Prépare l'info-bulle décrivant le type de la colonne.
        /// </summary>
        /// <returns>L'élément affiché en info-bulle.</returns>
        FrameworkElement PrepareTypeTooltip();
    }
}
