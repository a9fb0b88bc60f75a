using System.Collections.Specialized;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Liste qui gère elle-même la sélection de ses éléments.
    /// </summary>
    public interface ISelectableList
    {
        /// <summary>
        /// Se produit quand la sélection de la liste change.
        /// </summary>
        event NotifyCollectionChangedEventHandler SelectionChanged;
    }
}
