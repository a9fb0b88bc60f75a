using System.Collections.Generic;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Vue d'un groupe d'une liste de vues, contexte des modèles de groupes des grilles.
    /// </summary>
    internal interface IGroupEntityView
    {
        /// <summary>
        /// Initialise la vue du groupe sur sa liste, son groupe de collection, ses critères, son
        /// entité et sa colonne de regroupement.
        /// </summary>
        void Initialize(IListViewInternal listView, CollectionViewGroup internalCollection, IList<object> criterias, object entity, IConvertedValueColumn column);

        /// <summary>
        /// Abonne la vue du groupe aux changements de sa liste et de son groupe.
        /// </summary>
        void Load();

        /// <summary>
        /// Désabonne la vue du groupe des changements de sa liste et de son groupe.
        /// </summary>
        void UnLoad();
    }
}
