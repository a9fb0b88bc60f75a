using System.Collections;
using Lanlavik.Data.Totalization;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Liste de vues, vue sans le type de ses éléments.
    /// </summary>
    public interface IListView : IEnumerable
    {
        /// <summary>
        /// Nombre d'éléments de la liste.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Éléments sélectionnés de la liste.
        /// </summary>
        IList SelectedItems { get; }

        /// <summary>
        /// Insère un nouvel élément dans la liste et le retourne.
        /// </summary>
        object Insert();

        /// <summary>
        /// Totaux de la liste.
        /// </summary>
        DataTotal DataTotal { get; }
    }
}
