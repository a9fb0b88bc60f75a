using System.Collections;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Liste de valeurs primitives adossée à sa liste de vues primitives.
    /// </summary>
    public interface IListPrimitiveViewAdapterInternal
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
