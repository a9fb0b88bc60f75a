using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes
{
    /// <summary>
    ///     Module de recherche et sélection d'une liste d'entité <see cref="ParamEtat"/>.  
    /// </summary>
    /// <remarks>
    ///     Pour l'utilisation de ce module, vous devez transmettre son paramètre
    ///     pour renseigner le filtre de recherche.
    /// </remarks>
    public class ParamEtatLookupModule : UICustomLookupModule<ParamEtatLookupModule, ParamEtat, EntityKey, ParamEtatQuery>
    {
        /// <summary>
        ///     Le fournisseur de données.
        /// </summary>
        private ParamEtatQueryDataProvider _dataProvider;

        /// <summary>
        ///     Le fournisseur de données.
        /// </summary>
        private ParamEtatQueryDataProvider DataProvider
        {
            get
            {
                // The provider is created on first use and then reused by every later load.
                if (_dataProvider == null)
                    _dataProvider = InstanceFor<ParamEtatQueryDataProvider>(ParamEtatQueryDataProvider.Description);
                return _dataProvider;
            }
        }

        /// <summary>
        ///     Convertit une clé en entité.
        /// </summary>
        protected override ParamEtat KeyToEntity(EntityKey key)
        { 
            // The filtered list is loaded first, and the key is resolved by the provider only if
            // that load succeeds; on failure the result is null.
            BusinessResult<IEnumerable<ParamEtat>> result = DataProvider.ChargerListeParamEtatSelonFiltre(this.Params.Entity);

            ParamEtat etatRes = null;
            if (CheckBusinessResult(result))
            {
                // Resolution goes through the provider, not through the loaded list.
                etatRes = DataProvider.KeyToEntity(key);
            }
            return etatRes;
        }

        /// <summary>
        ///     Chargement des entités devant être affichées dans le module.
        /// </summary>
        protected override IEnumerable<ParamEtat> LoadEntities()
        {
            // The filter comes from the parameters, so they must be set before the lookup loads.
            BusinessResult<IEnumerable<ParamEtat>> result = DataProvider.ChargerListeParamEtatSelonFiltre(this.Params.Entity);

            IEnumerable<ParamEtat> listeEtatRes = null; 
            // On failure this returns null rather than an empty list.
            if (CheckBusinessResult(result))
            {
                listeEtatRes = result.Value;
            }
            return listeEtatRes;
        }

        /// <summary>
        ///     Texte affiché pour un <see cref="ParamEtat"/>.
        /// </summary>
        protected override string ViewToText(EntityViewBase<ParamEtat> view)
        {
            // Only the code is displayed for a saved setting.
            return view.Entity.Code;
        }
    }
}
