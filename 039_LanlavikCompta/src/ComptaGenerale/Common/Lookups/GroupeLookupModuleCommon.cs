using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Common.Lookups
{
    /// <summary>
    /// Lookup sur les codes groupes.
    /// </summary>
    /// <typeparam name="TSelf">Lookup</typeparam>
    /// <typeparam name="TDataProvider">DataProvider</typeparam>
    public abstract class GroupeLookupModuleCommon<TSelf, TDataProvider> : UICustomLookupModule<TSelf, GroupePourListe, string>
        where TSelf : UICustomLookupModule<TSelf, GroupePourListe, string>, new()
        where TDataProvider : FullCachedBusinessDataProviderBase<TDataProvider, string, GroupePourListe>, new()
    {
        /// <summary>
        /// DataProvider associé à ce lookup.
        /// </summary>
        private TDataProvider DataProvider
        {
            // A new description is built on each access; the provider instance comes from
            // InstanceFor with client scope.
            get { return InstanceFor<TDataProvider>( new BusinessDataProviderDescription<TDataProvider>( ObjectScope.Application ) ); }
        }

        #region Méthodes UICustomLookupModule

        /// <summary>
        /// Charge les entités.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<GroupePourListe> LoadEntities()
        {
            BusinessResult result;
            IEnumerable<GroupePourListe> entities = DataProvider.GetEntities( out result );
            // Failures from the provider are raised, so a null entity list is not returned
            // silently.
            ThrowBusinessResult( result );
            return entities;
        }

        /// <summary>
        /// Renvoie le libellé du groupe.
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        protected override string ViewToText( EntityViewBase<GroupePourListe> view )
        {
            return view.Entity.Libelle;
        }

        /// <summary>
        /// Récupère le groupe en fonction de sa clé.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override GroupePourListe KeyToEntity( string key )
        {
            BusinessResult result;
            GroupePourListe LGroupe = DataProvider.KeyToEntity( key, out result );
            ThrowBusinessResult( result );
            return LGroupe;
        }

        #endregion Méthodes UICustomLookupModule
    }
}
