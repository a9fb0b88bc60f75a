/*
 * Adds a visibility filter on the standard (etalon) items to the shared model-entry lookup base.
 * After the base initialization, the collection view is filtered through ApplyVisibilityFilter for
 * EcritureModeleDescriptionView over EcritureModeleDescription. ModeleEcriLookupModule calls this
 * override before it applies its own grouping.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Base gènérique du lookup module des modèles d'écriture
    /// </summary>
    public abstract partial class ModeleEcriLookupModuleBase<TSelf, TKey>
    {
        #region Override

        protected override void EtalonItemsInitialized(ICollectionView etalonItems)
        {
            base.EtalonItemsInitialized(etalonItems);
            etalonItems.ApplyVisibilityFilter<EcritureModeleDescriptionView, EcritureModeleDescription>();
        }

        #endregion
    }
}
