using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes
{
    /// <summary>
    /// Module de lookup correspondant aux <see cref="FeuilTrvVersionLookupEntite"/>
    /// </summary>
    public class FeuilTrvToutesVersionsLookupModule : UICustomLookupModule<FeuilTrvToutesVersionsLookupModule, FeuilTrvVersionLookupEntite, FeuilleTravailLookup.FeuilTrvVersionLookupEntiteView, EntityKey, FeuilleTravailLookupParam>
    {
        /// <summary>
        /// Resolved on every access rather than stored, so each call goes through InstanceFor.
        /// </summary>
        private ParamFeuilTrvDataProvider FeuilleTravailProvider => this.InstanceFor(ParamFeuilTrvDataProvider.Description);

        /// <summary>
        /// Résoud une clé en une entité d'objet métier associée
        /// </summary>
        /// <param name="key">Clé de type quelqconque</param>
        /// <returns>L'instance de <see cref="FeuilTrvVersionLookupEntite"/> correspondant à la clé <paramref name="key"/></returns>
        protected override FeuilTrvVersionLookupEntite KeyToEntity(EntityKey key)
        {
            return FeuilleTravailProvider.DonnerFeuilTrvVersionLookupEntite(key);
        }

        /// <summary>
        /// Fournit la liste des entités du lookup
        /// </summary>
        /// <returns>Liste de <see cref="FeuilTrvVersionLookupEntite"/></returns>        
        protected override IEnumerable<FeuilTrvVersionLookupEntite> LoadEntities()
        {
            BusinessResult<List<FeuilTrvVersionLookupEntite>> result =new BusinessResult<List<FeuilTrvVersionLookupEntite>>();

            // Without a scope the result stays the freshly built empty result, so the method
            // returns whatever that default Value holds after sorting.
            if (!GuidHelper.IsNullOrEmpty(this.Params.Entity.PerimetreId))
            {
                result = FeuilleTravailProvider.ChargerListeFeuilleTravailToutesVersions(this.Params.Entity.PerimetreId);
                if (this.CheckBusinessResult(result))
                {
                    // Only sheets of the requested type are kept; the provider returns every type
                    // for the scope.
                    result.Value.RemoveWhere(lf=>lf.TypeFeuille!=Params.Entity.TypeFeuilleTravail);
                }
            }

            // Sorting happens on both branches, so Value must be non-null even when no scope was
            // given or the check failed.
            result.Value = result.Value.OrderBy(lf => lf.Code).ToList();
            return result.Value;
        }

        /// <summary>
        /// Texte affiché pour une version de feuille de travail : le code de la feuille.
        /// </summary>
        protected override string ViewToText(FeuilleTravailLookup.FeuilTrvVersionLookupEntiteView view)
        {
            return view.Code;
        }

    }
}
