using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne d'un <see cref="DisplayDataItemsControl"/>.
    /// </summary>
    public interface IDisplayDataColumn
    {
        /// <summary>
        /// Nom de la colonne.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Prépare l'info-bulle décrivant le type de la colonne.
        /// </summary>
        /// <returns>L'élément affiché en info-bulle.</returns>
        FrameworkElement PrepareTypeTooltip();
    }
}
