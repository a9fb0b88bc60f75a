using System;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Notifier externe associé à un lookup permettant de modifier l'objet associé référencé depuis son propriétaire.
    /// Filtre le type des objets du lookup associé.
    /// Permet de se souscrire à ses événements personnalisé.
    /// </summary>
    public static class NotifierDescriptions<TEntity, TEntityView, TPropertyValue>
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
    {
        /// <summary>
        /// Created lazily on first read with global scope. There is one instance per combination of
        /// type arguments, because each closed generic type has its own static field. The null
        /// check has no lock, so two threads reading it at the same time could each create one.
        /// </summary>
        private static ObjectDescription<UINotifier<ModificationObjetLieEventArgs<TEntity, TEntityView, TPropertyValue>>> _modificationObjetLieParLookupNotifierDescription;

        public static ObjectDescription<UINotifier<ModificationObjetLieEventArgs<TEntity, TEntityView, TPropertyValue>>> ModificationObjetLieParLookupNotifierDescription
        {
            get
            {
                if (_modificationObjetLieParLookupNotifierDescription == null)
                {
                    _modificationObjetLieParLookupNotifierDescription = new ObjectDescription<UINotifier<ModificationObjetLieEventArgs<TEntity, TEntityView, TPropertyValue>>>(ObjectScope.Application);
                }
                return _modificationObjetLieParLookupNotifierDescription;
            }
        }
    }
    /// <summary>
    /// Correspond aux arguments liés au changement des objets des lookups.
    /// Permet de se souscrire à ses événements personnalisé.
    /// </summary>
    public class ModificationObjetLieEventArgs<TEntity, TEntityView, TPropertyValue> : EventArgs where TEntity : class where TEntityView : ViewBase<TEntity>
    {
        /// <summary>
        /// Describes the lookup property whose linked object changed.
        /// </summary>
        public ValuePropertyDescriptor<TEntity, TEntityView, TPropertyValue> DescripteurPropriete { get; set; }
    }

    /// <summary>
    /// Carries the newly selected id. Null means no selection.
    /// </summary>
    public class SelectionIdChangedEventArgs : EventArgs
    {
        public Guid? IdSelectionne { get; set; }
    }

}
