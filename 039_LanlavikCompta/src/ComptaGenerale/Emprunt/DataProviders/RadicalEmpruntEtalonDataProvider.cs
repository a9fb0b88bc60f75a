using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders
{
    /// <summary>
    /// Accesseur au radical emprunt étalon
    /// </summary>
    public class RadicalEmpruntEtalonDataProvider : FullCachedBusinessDataProviderBase<RadicalEmpruntEtalonDataProvider, Guid, RadicalEmpruntEtalon>
    {
        /// <summary>
        /// Description du cache.
        /// </summary>
        public static readonly CacheDescription<Guid, RadicalEmpruntEtalon> RadicalEmpruntEtalonCacheDescription
            = new CacheDescription<Guid, RadicalEmpruntEtalon>(ComponentModel.ObjectScope.Application);

        /// <inheritdoc />
        protected override CacheDescription<Guid, RadicalEmpruntEtalon> GetCacheDescription() => RadicalEmpruntEtalonCacheDescription;


        /// <summary>
        /// Renvoi toutes les entités triées
        /// </summary>
        /// <param name="br">Retour de l'appel du Service : Success ou non</param>>
        /// <returns>Le résultat du chargementd</returns>
        protected override IEnumerable<RadicalEmpruntEtalon> LoadEntities(out BusinessResult br)
        {
            // The reference prefixes depend on the current file's reference domain and reference
            // id. A missing reference id becomes Guid.Empty through GetValueOrDefault instead of
            // raising an error.
            return ServiceProviderHelper<IRadicalEmpruntEtalonService>.Instance.ChargerListeRadicalEmpruntEtalon(EnumCriteresEtendueRadicalEmpruntEtalon.Dossier, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
                                                                                                                     InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(), out br);
        }        

        /// <summary>
        /// Renvoi le radical Emprunt Etalon
        /// </summary>
        /// <param name="key">Id</param>
        /// <param name="businessResult">Business Result</param>
        /// <returns>RadicalEmpruntEtalon</returns>
        public RadicalEmpruntEtalon GetRadicalEmpruntEtalon(Guid? key, out BusinessResult businessResult)
        {
            if (key != null)
            {
                // A null key gives a null entity and a null businessResult, so callers must treat
                // a null result as "nothing" rather than as a failure.
                return this.KeyToEntity(key.Value, out businessResult);
            }
            else
            {
                businessResult = null;
                return null;
            }
        }

        /// <summary>
        /// Retourne un dictionnaire prenant en clé le code radical emprunt étalon et en valeur son Id associé en BD
        /// </summary>
        /// <param name="br">Le résultat du chargement du cache</param>
        /// <returns>Le dictionnaire de correspondance du code radical et de son Id associé</returns>
        public Dictionary<string, Guid> GetDicoCodeId(out BusinessResult br)
        {
            var listeRadicaux = GetEntities(out br);
            if (br.HasViolations())
            {
                return null;
            }
            br = null;
            // The code comes from CaracteristiqueRadicalEmpruntEtalon.Radical. A duplicate code
            // throws, and on success br is null rather than an empty result.
            return listeRadicaux.ToDictionary(e => e.CaracteristiqueRadicalEmpruntEtalon.Radical, e => e.Id);
        }    
    }
}
