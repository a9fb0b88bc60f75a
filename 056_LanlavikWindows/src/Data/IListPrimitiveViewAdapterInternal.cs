using System.Collections;
using System.Collections.Specialized;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Liste de valeurs primitives adossée à sa liste de vues primitives ; adaptateur éditable qui
    /// notifie les changements de ses éléments.
    /// </summary>
    public interface IListPrimitiveViewAdapterInternal : IEditableAdapterBase, INotifyCollectionChanged
    {
        /// <summary>
        /// Liste des vues primitives associée.
        /// </summary>
        OwnedEditableObjectBase PrimitiveViews { get; }

        /// <summary>
        /// Ajoute les valeurs données à la liste.
        /// </summary>
        void AddRange(IEnumerable values);
    }
}
