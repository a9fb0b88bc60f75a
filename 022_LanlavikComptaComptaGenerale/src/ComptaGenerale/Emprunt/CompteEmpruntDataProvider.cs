/*
 * Loads the loan accounts from the ICompteEmpruntService into a per-provider cache on first use,
 * then answers every later query from that cache. ChargerListeCompteEmprunt is the only path that
 * fills the cache. GetEntities, and KeyToEntity by Guid or by account number, call it and then
 * filter what it returns. Once the cache is Loaded, later calls return the cached list whatever
 * dossier, etalon, domain, dossier type or account size they pass. InvaliderCache hands the shared
 * cache description to CacheHelper.ClearAllCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Emprunt
{
    public class CompteEmpruntDataProvider : BusinessDataProviderBase
    {
        #region Static

        public static new BusinessDataProviderDescription<CompteEmpruntDataProvider> CompteEmpruntDescription { get { return _compteEmpruntDescription; } }

        private static CacheDescription<Guid, CompteEmprunt> CptEmpruntCacheDescription = new CacheDescription<Guid, CompteEmprunt>();

        private static BusinessDataProviderDescription<CompteEmpruntDataProvider>
            _compteEmpruntDescription = new BusinessDataProviderDescription<CompteEmpruntDataProvider>(ObjectScope.Context);

        public static void InvaliderCache()
        {
            CacheHelper.ClearAllCache(CptEmpruntCacheDescription);
        }

        #endregion

        #region Properties

        private Cache<Guid, CompteEmprunt> CompteEmpruntCache
        {
            get { return InstanceFor<Cache<Guid, CompteEmprunt>>(CptEmpruntCacheDescription); }
        }

        #endregion

        #region Methodes Publics

        public BusinessResult<List<CompteEmprunt>> ChargerListeCompteEmprunt(
            Guid dossierId,
            Guid etalonId,
            Int32? domaineEtalonId,
            String typeDossier,
            Int16 tailleNumeroCompte)
        {
            var br = new BusinessResult<List<CompteEmprunt>>();
            br.Value = new List<CompteEmprunt>();

            // The service is queried only while the cache is Empty. If the call fails or returns
            // null, the state stays Empty, so the next call tries again and this one returns
            // whatever the cache holds, possibly nothing.
            if (CompteEmpruntCache.State == CacheState.Empty)
            {
                var respCpte = new BusinessResult();
                var listCptEmprunt = ServiceProviderHelper<ICompteEmpruntService>.Instance.ChargerListeCompteEmpruntComplet(
                    criteresEtendue: EnumCriteresEtendueCompteEmprunt.CompteEtCaracteristiqueCompte,
                    idTiersEntreprise: dossierId,
                    idEtalon: etalonId,
                    domaineEtalonId: domaineEtalonId,
                    typeDossierCode: typeDossier,
                    tailleCompte: tailleNumeroCompte,
                    businessResult: out respCpte);
                // Service messages are merged before the success check, so a failure still reaches
                // the caller through br.
                br.Merge(respCpte);
                if (respCpte.IsSuccess && listCptEmprunt != null)
                {
                    foreach (var item in listCptEmprunt)
                    {
                        CompteEmpruntCache.Add(item.Id, item);
                    }
                    // Marked Loaded only after every item is added; this stops later calls from
                    // querying the service again.
                    CompteEmpruntCache.State = CacheState.Loaded;
                }
            }
            // ToList gives the caller a new list, so adding or removing items in it does not
            // change the cache, though the CompteEmprunt objects are shared.
            br.Value = CompteEmpruntCache.Values.ToList();
            return br;
        }

        public List<CompteEmprunt> GetEntities(
            Guid dossierId,
            Guid etalonId,
            Int32? domaineEtalonId,
            String typeDossier,
            Int16 tailleNumeroCompte,
            out BusinessResult br)
        {
            List<CompteEmprunt> compteEmpruntSearch = new List<CompteEmprunt>();
            br = new BusinessResult();

            var resp = ChargerListeCompteEmprunt(dossierId, etalonId, domaineEtalonId, typeDossier, tailleNumeroCompte);
            br.Merge(resp);
            // On failure the caller gets an empty list rather than null, with the errors in br.
            if (resp.IsSuccess && resp.Value != null)
            {
                compteEmpruntSearch = resp.Value;
            }
            return compteEmpruntSearch;
        }

        public CompteEmprunt GetCompteEmprunt(
            Guid? key,
            Guid dossierId,
            Guid etalonId,
            Int32? domaineEtalonId,
            String typeDossier,
            Int16 tailleNumeroCompte,
            out BusinessResult businessResult)
        {
            // A null key skips loading entirely and returns null with an empty, successful result.
            if (key.HasValue)
            {
                return KeyToEntity(key.Value, dossierId, etalonId, domaineEtalonId, typeDossier, tailleNumeroCompte, out businessResult);
            }
            businessResult = new BusinessResult();
            return null;
        }

        public CompteEmprunt KeyToEntity(
            String numero,
            Guid dossierId,
            Guid etalonId,
            Int32? domaineEtalonId,
            String typeDossier,
            Int16 tailleNumeroCompte,
            out BusinessResult businessResult)
        {
            // Stays null when numero is null, so callers must handle a null businessResult as well
            // as a null entity.
            businessResult = null;
            if (numero != null)
            {
                List<CompteEmprunt> list = GetEntities(dossierId, etalonId, domaineEtalonId, typeDossier, tailleNumeroCompte, out businessResult);
                // Both sides are right-padded with '0' to 12 characters so that short forms
                // compare equal, e.g. "4011" and a stored "401100" both become "401100000000".
                // Strings already 12 or longer are left unchanged.
                numero = numero.PadRight(12, '0');
                if (BusinessResultHelperCompta.IsSuccess(businessResult))
                    return list.Where(c => c.CaracteristiqueCompteEmprunt != null
                                            && !String.IsNullOrEmpty(c.CaracteristiqueCompteEmprunt.Compte)
                                            && string.Equals(c.CaracteristiqueCompteEmprunt.Compte.PadRight(12, '0'), numero)
                                            ).FirstOrDefault();
            }
            return null;
        }

        public CompteEmprunt KeyToEntity(
            Guid key,
            Guid dossierId,
            Guid etalonId,
            Int32? domaineEtalonId,
            String typeDossier,
            Int16 tailleNumeroCompte,
            out BusinessResult br)
        {
            CompteEmprunt cptEmprunt = null;
            br = new BusinessResult();
            var resp = ChargerListeCompteEmprunt(dossierId, etalonId, domaineEtalonId, typeDossier, tailleNumeroCompte);
            br.Merge(resp);
            if (resp.IsSuccess && resp.Value != null)
            {
                // Returns the first account whose Id equals key, or null if none matches or the
                // load failed.
                cptEmprunt = resp.Value.FirstOrDefault(c => Object.Equals(key, c.Id));
            }
            return cptEmprunt;
        }

        #endregion
    }
}
