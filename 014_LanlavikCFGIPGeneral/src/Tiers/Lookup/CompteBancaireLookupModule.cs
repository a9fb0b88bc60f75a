using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using System.Linq;

namespace Lanlavik.CFGIP.General.Tiers.Lookup
{
    /// <summary>
    /// Lookup sur les comptes bancaires
    /// </summary>
    public class CompteBancaireLookupModule : UICustomLookupModule<CompteBancaireLookupModule, CompteBancaire, CompteBancaireView, Guid, CompteBancaireLookupParam>
    {
        #region UICustomLookupModule<CompteBancaireLookupModule,CompteBancaire,CompteBancaireView,Guid> Membres

        /// <summary>
        /// Méthode permettant de convertir une vue en texte
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        protected override string ViewToText(CompteBancaireView view)
        {
            return CompteBancaireUIRules.RemplirLibelle(view);
        }

        /// <summary>
        /// Méthode permettant de récupérer l'entité associé à la clé
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override CompteBancaire KeyToEntity(Guid key)
        {
            // Construction de la requête pour l'ensemble des compte bancaire du tiers
            CompteBancaireFiltreQuery compteQuery = new CompteBancaireFiltreQuery { TiersId = Params.Entity.TiersId };
            // Both lookups query every account of the tiers held by the lookup parameters, so a
            // key that belongs to another tiers is never found.
            BusinessResult<IEnumerable<CompteBancaire>> result = InstanceFor(CompteBancaireQueryDataProvider.Description).GetEntities(compteQuery);
            if ( result.IsSuccess && result.Value != null )
            {
                // Null when no account of this tiers has that id; a failed query falls through to
                // the error check instead.
                return result.Value.FirstOrDefault(compteBancaire => compteBancaire.Id.IsEqual(key));
            }

            // A failed result is reported to the user and null is returned; a success with a null
            // value also ends here.
            CheckBusinessResult(result);
            return null;
        }

        /// <summary>
        /// Méthode permettant de charger les entités
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<CompteBancaire> LoadEntities()
        {
            // Construction de la requête pour l'ensemble des compte bancaire du tiers
            CompteBancaireFiltreQuery compteQuery = new CompteBancaireFiltreQuery { TiersId = Params.Entity.TiersId };
            BusinessResult<IEnumerable<CompteBancaire>> result = InstanceFor(CompteBancaireQueryDataProvider.Description).GetEntities(compteQuery);
            if ( result.IsSuccess )
            {
                // The result is materialised once so the lookup does not run the query again while
                // enumerating.
                return result.Value.ToList();
            }

            CheckBusinessResult(result);
            return null;
        }

        #endregion
    }
}
