using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Fournisseur de données métier relatif aux déclarations TVA.
    /// </summary>
    public class DeclarationTVADataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Description du fournisseur de données courant.
        /// </summary>
        private static BusinessDataProviderDescription<DeclarationTVADataProvider> _description = new BusinessDataProviderDescription<DeclarationTVADataProvider>();

        /// <summary>
        /// Le cache des déclarations TVA
        /// </summary>
        private static CacheDescription<Guid, DeclarationTVA> DeclarationTVACacheDescription = new CacheDescription<Guid, DeclarationTVA>();

        /// <summary>
        /// Le cache des déclarations TVA
        /// </summary>
        private static CacheDescription<Guid, DeclarationTVA> DeclarationTVACodeCacheDescription = new CacheDescription<Guid, DeclarationTVA>();

        /// <summary>
        /// Le cache des déclarations en fonction du niveau
        /// </summary>
        private static CacheDescription<Guid, DeclarationTVA> DeclarationTVAParNiveauCacheDescription = new CacheDescription<Guid, DeclarationTVA>();

        /// <summary>
        /// Le cache des déclarations TVA.
        /// </summary>
        private Cache<Guid, DeclarationTVA> CacheDeclarationTVA
        {
            // Full list of the dossier's returns at the service's default content level, reused
            // while the cache is marked valid.
            get
            {
                return this.InstanceFor(DeclarationTVACacheDescription);
            }
        }

        /// <summary>
        /// Le cache des déclarations TVA avec TVACode.
        /// </summary>
        private Cache<Guid, DeclarationTVA> CacheDeclarationTVACode
        {
            // Full list at the Syntheses level, kept apart so it never mixes with returns loaded
            // at another level.
            get
            {
                return this.InstanceFor(DeclarationTVACodeCacheDescription);
            }
        }

        /// <summary>
        /// Le cache des déclarations qui vont changer très régulièrement.
        /// </summary>
        private Cache<Guid, DeclarationTVA> DeclarationTVAParNiveauCache
        {
            // Returns loaded at a requested content level, filled both one at a time and as a full
            // list.
            get
            {
                return this.InstanceFor(DeclarationTVAParNiveauCacheDescription);
            }
        }

        /// <summary>
        /// Obtient la description du fournisseur de données courant.
        /// </summary>
        public static BusinessDataProviderDescription<DeclarationTVADataProvider> Description
        {
            get { return _description; }
        }

        #region Méthodes

        /// <summary>
        /// Chargement d'une déclaration à un niveau donné.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="declarationId">L'identifiant de la déclaration.</param>
        /// <param name="niveauContenuDeclarationTVA">Le niveau de chargement de la déclaration.</param>
        /// <returns>Le résultat d'exécution du chargement de la déclaration.</returns>
        public BusinessResult<DeclarationTVA> ChargerDeclarationParNiveau(Guid dossierId, Guid declarationId, NiveauContenuDeclarationTVA niveauContenuDeclarationTVA)
        {
            BusinessResult<DeclarationTVA> declarationTVAResult = new BusinessResult<DeclarationTVA>();

            DeclarationTVA declarationCache;

            // on cherche si la déclaration se trouve dans le cache
            bool declarationExisteDansCache = DeclarationTVAParNiveauCache.TryGetByTechnicalKey(declarationId, out declarationCache);

            // Si la déclaration trouvé dans le cache ne comporte pas tout le chargement vulus alors on va charger les enfants manquants dans
            // les déclarations du cache.
            if (declarationExisteDansCache && !DeclarationTVARules.VerifierNiveauChargementDeclTVA(declarationCache, niveauContenuDeclarationTVA))
            {
                DeclarationTVAParNiveauCache.RemoveByTechnicalKey(declarationId);
                // Par précaution, on indique la perte de validité du contenu du cache.
                DeclarationTVAParNiveauCache.State = Data.CacheState.Empty;
                declarationExisteDansCache = false;
            }

            if (declarationExisteDansCache)
            {
                declarationTVAResult.Value = declarationCache;
            }
            else
            {
                var operationChargementDeclaration = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(dossierId, declarationId, niveauContenuDeclarationTVA);

                declarationTVAResult.Merge(operationChargementDeclaration);

                if (declarationTVAResult.IsSuccess)
                {
                    declarationTVAResult.Value = operationChargementDeclaration.Value;
                    // Added without setting the cache state, so one return alone never makes the
                    // full-list cache look valid.
                    DeclarationTVAParNiveauCache.Add(operationChargementDeclaration.Value);
                }
            }

            return declarationTVAResult;
        }

        /// <summary>
        /// Chargement des déclarations de l'entreprise à un niveau donné.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="niveauContenuDeclarationTVA">Le niveau de chargement de la déclaration.</param>
        /// <returns>Le résultat d'exécution du chargement des déclarations de l'entreprise.</returns>
        public BusinessResult<List<DeclarationTVA>> ChargerDeclarationsEntrepriseParNiveau(Guid dossierId, NiveauContenuDeclarationTVA niveauContenuDeclarationTVA)
        {
            var tvaDeclarationsResult = new BusinessResult<List<DeclarationTVA>>();

            // A valid cache is reused when it is empty or when its first return has enough
            // content; the first entry stands for all, since the list is loaded at one level.
            if (DeclarationTVAParNiveauCache.State == Data.CacheState.Loaded &&
                (!DeclarationTVAParNiveauCache.Values.Any() ||
                DeclarationTVARules.VerifierNiveauChargementDeclTVA(DeclarationTVAParNiveauCache.Values.First(), niveauContenuDeclarationTVA)))
            {
                tvaDeclarationsResult.Value = DeclarationTVAParNiveauCache.Values.ToList();
            }
            else
            {
                // Cleared before the reload so returns from another level do not stay alongside
                // the new ones.
                DeclarationTVAParNiveauCache.Clear();

                var operationDeclarations = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeDeclarationTVA(dossierId, null, niveauContenuDeclarationTVA);

                // The cache is filled and marked valid only on a successful, non-null load;
                // otherwise the next call queries the service again.
                if (operationDeclarations.IsSuccess && operationDeclarations.Value != null)
                {
                    DeclarationTVAParNiveauCache.Add(operationDeclarations.Value);
                    DeclarationTVAParNiveauCache.State = Data.CacheState.Loaded;
                }

                tvaDeclarationsResult.Merge(operationDeclarations);
                // Value is copied even when the load failed, so callers must check IsSuccess
                // before using it.
                tvaDeclarationsResult.Value = operationDeclarations.Value;
            }

            return tvaDeclarationsResult;
        }
        /// <summary>
        /// Retourne la totalité des CodesTaux présents sur une déclaration
        /// </summary>
        /// <param name="dossierId">le dossier sélectionné</param>
        /// <param name="declarationTvaId">l'id de la déclaration</param>
        /// <returns>La liste des codes taux de la déclaration.</returns>
        public BusinessResult<List<CodeTauxTVA>> ObtenirListeCodeTauxTva(Guid dossierId, Guid declarationTvaId)
        {
            BusinessResult<List<CodeTauxTVA>> result = new BusinessResult<List<CodeTauxTVA>>();

            // TousNiveauxChilds loads every child level, which may replace a less complete cached
            // copy of this return.
            BusinessResult<DeclarationTVA> result_chargerDeclaration = this.ChargerDeclarationParNiveau(dossierId, declarationTvaId, NiveauContenuDeclarationTVA.Tout);
            result.Merge(result_chargerDeclaration);

            if (result_chargerDeclaration.IsSuccess && result_chargerDeclaration.Value != null)
            {
                BusinessResult<List<TVA>> result_listeTva = this.InstanceFor(TVADataProvider.Description).ChargerTVAEntreprise(null, dossierId);
                result.Merge(result_listeTva);

                if (result_listeTva.IsSuccess && result_listeTva.Value != null)
                {
                    result.Value = DeclarationTVATransformation.DeclTvaVersListeCodeTaux(result_listeTva.Value, result_chargerDeclaration.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Vérifie l'existance de déclaration pour l'entreprise pour l'intervalle de date.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="dateDebut">La date de début.</param>
        /// <param name="dateFin">La date de fin.</param>
        /// <returns>Le résultat d'exécution de vérification de déclaration TVA.</returns>
        public BusinessResult<bool> ExisteDeclarationEntreprisePourIntervalleDate(Guid dossierId, DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult<bool> booleanResult = new BusinessResult<bool>();

            // Uses the cached full list, so returns created since it was loaded are not seen until
            // Clear is called.
            var operationChargementDesDeclarationsTVA = ChargerDeclarationsEntreprise(dossierId);
            booleanResult.Merge(operationChargementDesDeclarationsTVA);
            if (booleanResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(operationChargementDesDeclarationsTVA.Value))
            {
                foreach (DeclarationTVA tvaDeclaration in operationChargementDesDeclarationsTVA.Value)
                {
                    // Both bounds are inclusive; the first matching return settles the answer.
                    if (DateHelper.IsGreaterThanOrEqualTo(tvaDeclaration.DateDeclaration, dateDebut) &&
                        DateHelper.IsLessThanOrEqualTo(tvaDeclaration.DateDeclaration, dateFin))
                    {
                        booleanResult.Value = true;
                        break;
                    }
                }
            }

            return booleanResult;
        }

        /// <summary>
        /// Chargement des déclarations de l'entreprise.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <returns>Le résultat d'exécution du chargement des déclarations de l'entreprise.</returns>
        public BusinessResult<List<DeclarationTVA>> ChargerDeclarationsEntreprise(Guid dossierId)
        {
            var tvaDeclarationsResult = new BusinessResult<List<DeclarationTVA>>();

            if (CacheDeclarationTVA.State == Data.CacheState.Loaded)
            {
                tvaDeclarationsResult.Value = CacheDeclarationTVA.Values.ToList();
            }
            else
            {
                var operationDeclarations = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeDeclarationTVA(dossierId, null, NiveauContenuDeclarationTVA.DeclarationTVA);
                if (operationDeclarations.IsSuccess && operationDeclarations.Value != null)
                {
                    CacheDeclarationTVA.Add(operationDeclarations.Value);
                    CacheDeclarationTVA.State = Data.CacheState.Loaded;
                }

                tvaDeclarationsResult.Merge(operationDeclarations);
                tvaDeclarationsResult.Value = operationDeclarations.Value;
            }

            return tvaDeclarationsResult;
        }

        /// <summary>
        /// Chargement d'une déclaration.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="declarationTVAId">L'identifiant de la déclaration.</param>
        /// <returns>Le résultat d'exécution du chargement d'une déclaration.</returns>
        public BusinessResult<DeclarationTVA> ChargerDeclaration(Guid dossierId, Guid declarationTVAId)
        {
            var operation = new BusinessResult<DeclarationTVA>();

            var operationChargementDeclarations = ChargerDeclarationsEntreprise(dossierId);

            operation.Merge(operationChargementDeclarations);
            if (operation.IsSuccess && !EnumerableHelper.IsNullOrEmpty(operationChargementDeclarations.Value))
            {
                // Null when the id is not in the dossier's list, with the result still a success.
                operation.Value = operationChargementDeclarations
                   .Value
                   .FirstOrDefault(d => GuidHelper.IsEqual(d.Id, declarationTVAId));
            }

            return operation;
        }

        /// <summary>
        /// Chargement des déclarations de l'entreprise avec leurs codes TVA.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <returns>Le résultat d'exécution du chargement des déclarations de l'entreprise.</returns>
        public BusinessResult<List<DeclarationTVA>> ChargerDeclarationsEntrepriseTVACode(Guid dossierId)
        {
            var tvaDeclarationsResult = new BusinessResult<List<DeclarationTVA>>();

            if (CacheDeclarationTVACode.State == Data.CacheState.Loaded)
            {
                tvaDeclarationsResult.Value = CacheDeclarationTVACode.Values.ToList();
            }
            else
            {
                var operationDeclarations = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeDeclarationTVA(dossierId, null, NiveauContenuDeclarationTVA.DeclarationTVASynthese);
                if (operationDeclarations.IsSuccess && operationDeclarations.Value != null)
                {
                    CacheDeclarationTVACode.Add(operationDeclarations.Value);
                    CacheDeclarationTVACode.State = Data.CacheState.Loaded;
                }

                tvaDeclarationsResult.Merge(operationDeclarations);
                tvaDeclarationsResult.Value = operationDeclarations.Value;
            }

            return tvaDeclarationsResult;
        }


        /// <summary>
        /// Empties all three caches; each Cache.Clear is expected to reset its valid state so the
        /// next load queries the service.
        /// </summary>
        public void Clear()
        {
            CacheDeclarationTVA.Clear();
            CacheDeclarationTVACode.Clear();

            DeclarationTVAParNiveauCache.Clear();
        }

        #endregion
    }
}
