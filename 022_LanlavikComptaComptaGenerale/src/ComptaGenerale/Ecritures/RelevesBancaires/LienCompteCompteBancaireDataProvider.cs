/*
 * Provides the links between ledger accounts and bank accounts for a fiscal year, using two caches
 * scoped to ObjectScope.Context. One cache holds the links keyed by ledger account id, and the
 * other maps each fiscal year id to the ids of the accounts loaded for it. ModifierEtatCacheCompte
 * marks the link cache Empty whenever the fiscal year has no entry in the second cache, which
 * forces a reload through ILienCompteCompteBancaireService. AjouterDansCache drops links to closed
 * bank accounts, computes labels and records the fiscal year's account ids. InvaliderCache clears
 * only that per-year index, which is enough to force the next read to reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// XO03LienCompteCompteBancaireDataProvider
    /// </summary>
    public class LienCompteCompteBancaireDataProvider : BusinessDataProviderBase
    {
        #region Constructor
        static CacheDescription<Guid, LienCompteCompteBancaire> _cacheLienCompteCompteBancaireDescription = new CacheDescription<Guid, LienCompteCompteBancaire>(ObjectScope.Context);
        static CacheDescription<Guid, List<Guid>> _cacheExerciceComptesDescription = new CacheDescription<Guid, List<Guid>>(ObjectScope.Context);
        #endregion

        #region Properties
        public static new BusinessDataProviderDescription<LienCompteCompteBancaireDataProvider> Description
        {
            get { return _description; }
        }
        private static BusinessDataProviderDescription<LienCompteCompteBancaireDataProvider> _description = new BusinessDataProviderDescription<LienCompteCompteBancaireDataProvider>(ObjectScope.Context);

        /// <summary>
        /// Cache des comptes comptables (associés à leur compte bancaire)
        /// </summary>
        private Cache<Guid, LienCompteCompteBancaire> CacheLienCompteCompteBancaireDescription
        {
            get { return InstanceFor(_cacheLienCompteCompteBancaireDescription); }
        }

        /// <summary>
        /// Cache des comptes comptables par exercice
        /// </summary>
        private Cache<Guid, List<Guid>> CacheExerciceComptesDescription
        {
            get { return InstanceFor(_cacheExerciceComptesDescription); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Obtenir la liste des comptes comptables xo0301 (Guid CompteId)
        /// </summary>
        /// <param name="parametres"></param>
        /// <returns></returns>
        public BusinessResult<IEnumerable<LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaire(LienCompteCompteBancaireParam parametres)
        {
            BusinessResult<IEnumerable<LienCompteCompteBancaire>> result = new BusinessResult<IEnumerable<LienCompteCompteBancaire>>();

            // This must run before the state check so that a fiscal year not yet indexed triggers
            // a load.
            ModifierEtatCacheCompte(parametres.ExerciceId);

            if (CacheLienCompteCompteBancaireDescription.State == CacheState.Empty)
            {
                // Obtenir la liste des comptes (CompteId)
                var listComptes = ServiceProviderHelper<ILienCompteCompteBancaireService>.Instance.ObtenirListeLienCompteCompteBancaire(parametres);
                result.Merge(listComptes);

                // When the service returns no links, nothing is cached and no fiscal year entry is
                // written, so Value stays null and the next call asks the service again.
                if (listComptes.IsSuccess && !listComptes.Value.IsNullOrEmpty())
                {
                    // Ajouter au cache
                    result.Merge(AjouterDansCache(parametres, listComptes.Value));

                    CacheLienCompteCompteBancaireDescription.State = CacheState.Loaded;
                }
            }

            // Links are returned only for the ids recorded under this fiscal year. Ids not found
            // in the link cache are ignored, and liens stays null when the year's list is empty.
            if (result.IsSuccess && CacheExerciceComptesDescription.ContainsByTechnicalKey(parametres.ExerciceId))
            {
                var comptesId = CacheExerciceComptesDescription.GetByTechnicalKey(parametres.ExerciceId);
                IEnumerable<LienCompteCompteBancaire> liens = null;
                IEnumerable<Guid> remainings = default;
                if (!comptesId.IsNullOrEmpty())
                {
                	CacheLienCompteCompteBancaireDescription.GetByTechnicalKeys(comptesId, out liens, out remainings);
                }
                result.Value = liens;
            }

            return result;
        }

        public BusinessResult<LienCompteCompteBancaire> ObtenirLienCompteCompteBancaire(LienCompteCompteBancaireParam parametres, Guid CompteId)
        {
            BusinessResult<LienCompteCompteBancaire> result = new BusinessResult<LienCompteCompteBancaire>();
            LienCompteCompteBancaire compteComptable = null;

            ModifierEtatCacheCompte(parametres.ExerciceId);

            // A link cache still Empty after the state check is filled through the list method,
            // which also indexes the fiscal year.
            if (CacheLienCompteCompteBancaireDescription.State == CacheState.Empty)
            {
                result.Merge(ObtenirListeLienCompteCompteBancaire(parametres));
            }

            // The lookup is by ledger account id in the link cache. Value stays null when no link
            // exists for that account.
            if (CacheLienCompteCompteBancaireDescription.TryGetByTechnicalKey(CompteId, out compteComptable))
            {
                result.Value = compteComptable;
            }

            return result;
        }

        /// <summary>
        /// Convenience overload that asks for all candidate accounts and then looks up one account.
        /// </summary>
        public BusinessResult<LienCompteCompteBancaire> ObtenirLienCompteCompteBancaire(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            var parametres = new LienCompteCompteBancaireParam
            {
                DossierId = dossierId,
                ExerciceId = exerciceId,
                AfficherTousLesComptesCandidat = true
            };

            return ObtenirLienCompteCompteBancaire(parametres, compteId);
        }

        /// <summary>
        /// The link entries are kept, but with the per-year index gone, ModifierEtatCacheCompte
        /// marks the link cache Empty on the next read, so it reloads.
        /// </summary>
        public void InvaliderCache()
        {
            //Uniquement concernant le cache des Id de comptes par exercice.
            CacheExerciceComptesDescription.Clear();
        }

        private void ModifierEtatCacheCompte(Guid exerciceId)
        {
            if (!CacheExerciceComptesDescription.ContainsByTechnicalKey(exerciceId))
            {
                CacheLienCompteCompteBancaireDescription.State = CacheState.Empty;
            }
        }

        private BusinessResult AjouterDansCache(LienCompteCompteBancaireParam parametres, List<LienCompteCompteBancaire> liste)
        {
            var result = new BusinessResult();
            CompteBancaire compteBancaire = null;
            bool ajouterDansCache = false;
            var listExId = new List<Guid>();

            //On récupère les cpts bancaires du dossier pour lesquels le libellé est surchargé. 
            //iF le cpt bancaire existe on recupére le libellé si il n'existe pas on le calcul avec CreerLibelleCompte.
            var param = new CompteBancaireFiltreQuery { TiersId = parametres.DossierId };
            // The bank accounts are queried with the dossier id used as the tiers id. They are
            // read once for the whole list, not once per link.
            var listeComptesBancaires = InstanceFor<Lanlavik.CFGIP.General.Parametres.Tiers.CompteBancaireQueryDataProvider>(Lanlavik.CFGIP.General.Parametres.Tiers.CompteBancaireQueryDataProvider.Description).GetEntities(param);
            result.Merge(listeComptesBancaires);

            foreach (LienCompteCompteBancaire lienCCB in liste)
            {
                // A link is cached when it has no bank account id, when no bank accounts were
                // returned, when its bank account is not among them, or when that account has no
                // closing date or a closing date now or later. For example, a link whose bank
                // account closed last month is skipped, and its account id is not recorded for the
                // fiscal year.
                if (lienCCB.CompteBancaireId.HasValue && listeComptesBancaires.Value != null && listeComptesBancaires.Value.HasElement())
                {
                    compteBancaire = listeComptesBancaires.Value.FirstOrDefault(cpt => cpt.Id.IsEqual(lienCCB.CompteBancaireId.Value));
                    ajouterDansCache = compteBancaire == null || (!compteBancaire.DateCloture.HasValue || (compteBancaire.DateCloture.HasValue &&
                             compteBancaire.DateCloture.Value.IsGreaterThanOrEqualTo(DateTime.Now, DateComparisonType.DateAndTime)));
                }
                else
                {
                    compteBancaire = null;
                    ajouterDansCache = true;
                }

                if (ajouterDansCache)
                {
                    //create le libelle compte si seulement le cpt bancaire n'existe pas
                    lienCCB.Libelle = ReleveBancaireRules.CreerLibelleCompte(lienCCB.NumeroCompte, lienCCB.Libelle, compteBancaire);
                    CacheLienCompteCompteBancaireDescription.Add(lienCCB);
                    listExId.Add(lienCCB.CompteId);

                    // on remet dans ajouter a false pour chaque cpt comptable de la liste
                    ajouterDansCache = false;
                }
            }

            // The fiscal year entry is written even when every link was skipped. The year then
            // counts as loaded, and its reads return no links until InvaliderCache runs.
            CacheExerciceComptesDescription.Add(parametres.ExerciceId, listExId);

            return result;
        }
        #endregion
    }
}
