/*
 * Loads accounting entries (Ecriture) from IEcritureService and keeps them in a context-scoped
 * cache keyed by their Guid. Single loads go through InternalChargerEcriture. It returns the
 * cached instance and calls the server only when requested content levels are missing, then merges
 * the new parts into that instance. List loads go through ChargerListEcrParPaquet, which pages
 * through the service with a resume context. ControlerEquilibreListeEcriture then drops or flags
 * unbalanced entries and orders their movements by NoOrdre. Loaded lists are fed back into the
 * cache, where an entry that is already cached is completed in place instead of replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public class EcritureDataProvider

        : BusinessDataProviderBase
	{
		/// <summary>
		/// Description built with ObjectScope.Context, used to resolve this provider through
		/// InstanceFor.
		/// </summary>
		private static readonly BusinessDataProviderDescription<EcritureDataProvider> _description = new BusinessDataProviderDescription<EcritureDataProvider>(Lanlavik.ComponentModel.ObjectScope.Context);
		public static BusinessDataProviderDescription<EcritureDataProvider> Description { get { return _description; } }

		#region Dependencies

		/// <summary>
		/// Resolved through InstanceFor on every read from a context-scoped description, so every
		/// method here reads and writes the cache resolved for the current context.
		/// </summary>
		private Cache<Guid, Ecriture> CacheEcriture { get { return this.InstanceFor(_ecritureCacheDescription); } }

		private static readonly CacheDescription<Guid, Ecriture> _ecritureCacheDescription = new CacheDescription<Guid, Ecriture>(Lanlavik.ComponentModel.ObjectScope.Context);
		#endregion

		#region ChargerEcriture

		/// <summary>
		/// Lets the caller choose the balance control; the overload below fixes it to
		/// NePasChargerSiNonEquilibre.
		/// </summary>
		public BusinessResult<Ecriture> ChargerEcriture(Guid dossierId, Guid ecritureId, Enumerations.NiveauContenuEcriture niveauContenuEcriture, Enumerations.NiveauContenuMouvement niveauContenuMouvement, TypeControleChargementEcriture typeControleChargement)
        {
            return InternalChargerEcriture(dossierId, ecritureId, niveauContenuEcriture, niveauContenuMouvement, typeControleChargement);
        }

		public BusinessResult<Ecriture> ChargerEcriture(Guid dossierId, Guid ecritureId, Enumerations.NiveauContenuEcriture niveauContenuEcriture, Enumerations.NiveauContenuMouvement niveauContenuMouvement)
        {
            return InternalChargerEcriture(dossierId, ecritureId, niveauContenuEcriture, niveauContenuMouvement, TypeControleChargementEcriture.NePasChargerSiNonEquilibre);
        }

		/// <summary>
		/// On a cache miss the result is the server result as is. On a hit, Value is always the
		/// cached instance, even when the completing server call fails, and that call's messages
		/// stay in the result. Example: an entry cached with header data only is asked for with
		/// Mouvements; one server call is made, the movements are merged into the cached instance,
		/// and that same instance is returned.
		/// </summary>
		private BusinessResult<Ecriture> InternalChargerEcriture(Guid dossierId, Guid ecritureId, Enumerations.NiveauContenuEcriture niveauContenuEcriture, Enumerations.NiveauContenuMouvement niveauContenuMouvement, TypeControleChargementEcriture typeControleChargement = TypeControleChargementEcriture.NePasChargerSiNonEquilibre)
        {
            var lReturn = new BusinessResult<Ecriture>();
            Ecriture lEcriture = null;

            var filtreEcriture = new FiltreEcriture();
            filtreEcriture.DossierId = dossierId;
            filtreEcriture.EcritureId = ecritureId;
            
            //Si l'écriture n'est pas dans le cache, on appelle le serveur pour la récupérer
            if (!CacheEcriture.TryGetByTechnicalKey(ecritureId, out lEcriture))
            {
                // When nothing matches, or the only match is dropped by the balance control, Value
                // is null and nothing is cached.
                lReturn = ChargerEcriture(filtreEcriture, niveauContenuEcriture, niveauContenuMouvement, typeControleChargement);
                if (lReturn.IsSuccess && lReturn.Value != null)
                {
                    //On l'ajoute au cache
                    CacheEcriture.Add(lReturn.Value);
                }
            }
            else //Si l'écriture est dans le cache, compléter l'écriture du cache en appelant le serveur si la donnée n'existe pas
            {
                // Finds which of the requested entry levels the cached instance lacks; 0 means
                // nothing is missing.
                Enumerations.NiveauContenuEcriture lNiveauContenuEcriture = EcritureRules.NiveauContenuEcritureManquant(lEcriture, niveauContenuEcriture);
                Enumerations.NiveauContenuMouvement lNiveauContenuMouvement = 0;

                // Movement levels are judged on the first movement only, and only when movements
                // are requested and the cached list exists.
                if (niveauContenuEcriture.HasFlag(Enumerations.NiveauContenuEcriture.Mouvements) && lEcriture.ListeMouvement != null)
                {
                    lNiveauContenuMouvement = MouvementRules.NiveauContenuMvtManquant(lEcriture.ListeMouvement[0], niveauContenuMouvement);
                }

                //Si le niveau contenu écriture est manquant mais que niveau contenu mouvement non null
                if (lNiveauContenuEcriture == 0 && lNiveauContenuMouvement != 0)
                {
                    lNiveauContenuEcriture |=Enumerations.NiveauContenuEcriture.Mouvements;
                }

                if (lNiveauContenuEcriture != 0 || lNiveauContenuMouvement != 0)
                {
                    // The server is asked for the full requested levels, but CompleterEcriture is
                    // given only the missing ones to copy into the cached instance.
                    lReturn = ChargerEcriture(filtreEcriture, niveauContenuEcriture, niveauContenuMouvement, typeControleChargement);
                    if (lReturn.IsSuccess && lReturn.Value != null)
                    {
                        EcritureRules.CompleterEcriture(lEcriture, lReturn.Value, lNiveauContenuEcriture, lNiveauContenuMouvement);
                    }
                }
                lReturn.Value = lEcriture;
            }
            return lReturn;
        }

        /// <summary>
        /// Returns the entry only when exactly one survives loading and balance control; zero or
        /// several give a null Value, and messages are merged either way.
        /// </summary>
        private static BusinessResult<Ecriture> ChargerEcriture(FiltreEcriture filtreEcriture, Enumerations.NiveauContenuEcriture niveauContenuEcriture, Enumerations.NiveauContenuMouvement niveauContenuMouvement, TypeControleChargementEcriture typeControleChargement)
        {
            var lReturn = new BusinessResult<Ecriture>();
            var lResultChargement = ChargerListEcrParPaquet(filtreEcriture, niveauContenuEcriture, niveauContenuMouvement, typeControleChargement);
            lReturn.Merge(lResultChargement);

            if (lResultChargement.Value.Count == 1)
            {
                lReturn.Value = lResultChargement.Value.First();
            }
            else
            {
                lReturn.Value = null;
            }
            return lReturn;
        }
        #endregion

        #region ChargerListeEcriture
		/// <summary>
		/// Charger la liste des ecritures non mise en cache
		/// </summary>
		/// <param name="filtreEcriture"></param>
		/// <returns></returns>
		public BusinessResult<List<Ecriture>> ChargerListeEcriture(FiltreEcriture filtreEcriture,
            Enumerations.NiveauContenuEcriture niveauContenuEcriture,
            Enumerations.NiveauContenuMouvement niveauContenuMouvement)
        {
			var lReturn = new BusinessResult<List<Ecriture>>();
            lReturn = ChargerListEcrParPaquet(filtreEcriture, niveauContenuEcriture, niveauContenuMouvement, TypeControleChargementEcriture.NePasChargerSiNonEquilibre);
			// Orders the entries by last modification date, oldest first, before any of them reach
			// the cache.
			lReturn.Value.Sort((a, b) => a.EcritureInfosComplementaire.DateDerniereModif.Value.CompareTo(b.EcritureInfosComplementaire.DateDerniereModif.Value));

			// Only a successful, non-empty load touches the cache.
			if (lReturn.IsSuccess && lReturn.Value.Count > 0)
			{
				AjouterListeEcritureDansCache(lReturn.Value, niveauContenuEcriture, niveauContenuMouvement);
			}
			return lReturn;
		}

        private static BusinessResult<List<Ecriture>> ChargerListEcrParPaquet(FiltreEcriture filtreEcriture,
            Enumerations.NiveauContenuEcriture niveauContenuEcriture,
            Enumerations.NiveauContenuMouvement niveauContenuMouvement,
            TypeControleChargementEcriture typeControleChargement = TypeControleChargementEcriture.NePasChargerSiNonEquilibre)
        {
            // The wait indicator stays on for the whole paging loop and is switched off in
            // finally, even when the service throws.
            Lanlavik.Wait.EnableWaitStatus();
            try
            {
                var lReturn = new BusinessResult<List<Ecriture>>();

                EcritureContexteReprise ecritureContexteReprise = null;
                var listeEcritureARenvoyer = new List<Ecriture>();

                PaginatedBusinessResult<EcritureContexteReprise, List<Ecriture>> lResult;

                //Tant que le contexte ne ne renvoi pas d'erreur, rappeler le serveur
                do
                {
                    // Each call passes the resume context returned by the previous one; the first
                    // call passes null.
                    lResult = ServiceProviderHelper<IEcritureService>.Instance.ChargerListeEcriture(filtreEcriture, niveauContenuEcriture, niveauContenuMouvement, ecritureContexteReprise);

                    // Rien de plus à récupérer
                    if (lResult.NextKey == null)
                    {
                        break;
                    }

                    // The new key drives both the next service call and the loop condition below.
                    ecritureContexteReprise = lResult.NextKey;
                    EcritureRules.CompleterListeEcriture(listeEcritureARenvoyer, lResult.Value);

                    //Optimisation Dans le cas ou le cache écriture est activé on supprime de la liste des nouvelles écritures à charger 
                    // car si j'ai chargé une nouvelle écriture je vais perdre son état et ensuite dans AjouterListeEcritureDansCache
                    // va me faire remonter état nouveaux alors qur j'ai une écriture validée en mémoire
                    if (ecritureContexteReprise.ListeEcritureId != null && ecritureContexteReprise.ListeEcritureId.HasElement())
                    {
                        // Removes from the resume context's id list the ids of the collected
                        // entries, walking from the second-to-last entry back to the first, so
                        // those ids are not requested again with the next page.
                        for (var i = listeEcritureARenvoyer.Count - 2; i >= 0; i--)
                        {
                            ecritureContexteReprise.ListeEcritureId.RemoveWhere((Guid ec) => ec.IsEqual(listeEcritureARenvoyer[i].Id));
                        }
                    }
                }
                while (EcritureRules.EstContexteRepriseAlimente(ecritureContexteReprise, niveauContenuEcriture));

                // Messages are merged from the last service result only.
                lReturn.Merge(lResult);

                // Value becomes the filtered list, so entries removed by the balance control never
                // reach the caller.
                lReturn.Value = ControlerEquilibreListeEcriture(listeEcritureARenvoyer, niveauContenuEcriture, niveauContenuMouvement, lReturn, typeControleChargement);

                return lReturn;
            }
            finally
            {
                Lanlavik.Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// The check runs only when movements with their base info were loaded, because the NoOrdre
        /// sort reads MvtInfosBase. Per entry: balanced means movements are sorted and the entry
        /// kept; unbalanced under NePasChargerSiNonEquilibre means it is dropped silently;
        /// unbalanced under ChargerSiNonEquilibreAvecWarning means it is kept and a Warning is
        /// added to br; AucunControle sorts and keeps without checking. Example: three entries, the
        /// middle one unbalanced, default mode returns two.
        /// </summary>
        private static List<Ecriture> ControlerEquilibreListeEcriture(List<Ecriture> listeEcritureARenvoyer, Enumerations.NiveauContenuEcriture niveauContenuEcriture, Enumerations.NiveauContenuMouvement niveauContenuMouvement, BusinessResult br, TypeControleChargementEcriture typeControleChargement)
        {
            var listeReturn = new List<Ecriture>();
            // A single representation is reinitialised for each entry instead of being created per
            // entry.
            var represEcriture = new RepresentationEcriture();
            var ecritureRules = new EcritureRules();

            foreach (var ecriture in listeEcritureARenvoyer)
            {
                if (niveauContenuEcriture.HasFlag(Enumerations.NiveauContenuEcriture.Mouvements) && niveauContenuMouvement.HasFlag(Enumerations.NiveauContenuMouvement.InfoBase))
                {
                    if (typeControleChargement != TypeControleChargementEcriture.AucunControle)
                    {
                        represEcriture.InitialiserRepresentationEcriture(ecriture);
                        bool lEstEquilibre = ecritureRules.EstEquilibreEcriture(represEcriture);


                        if (lEstEquilibre || typeControleChargement == TypeControleChargementEcriture.ChargerSiNonEquilibreAvecWarning)
                        {
                            ecriture.ListeMouvement.Sort((a, b) => (a.MvtInfosBase.NoOrdre.CompareTo(b.MvtInfosBase.NoOrdre)));
                            listeReturn.Add(ecriture);
                        }

                        if (!lEstEquilibre && typeControleChargement == TypeControleChargementEcriture.ChargerSiNonEquilibreAvecWarning && br != null)
                        {
                            // The warning is attached to this entry in the caller's result, so the
                            // caller gets both the entry and the violation.
                            br.EntitiesRef[ecriture].Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Warning, "ComptaGenerale.Ecritures.EcrituresErrors.EcritureNonEquilibre");
                        }
                    }
                    else
                    {
                        ecriture.ListeMouvement.Sort((a, b) => (a.MvtInfosBase.NoOrdre.CompareTo(b.MvtInfosBase.NoOrdre)));
                        listeReturn.Add(ecriture);
                    }
                }
                else
                {
                    // Without movement content the entry is returned as loaded, unchecked and
                    // unsorted.
                    listeReturn.Add(ecriture);
                }
            }
            return listeReturn;
        }

        /// <summary>
        /// Charger la liste des ecritures à partir de leurs identifiants et les ajouter au cache
        /// </summary>
        public BusinessResult<List<Ecriture>> ChargerListeEcriture(Guid dossierId, IEnumerable<Guid> listeEcritureId, Enumerations.NiveauContenuEcriture niveauContenuEcriture, Enumerations.NiveauContenuMouvement niveauContenuMouvement)
        {
            var lReturn = new BusinessResult<List<Ecriture>>();
            lReturn.Value = new List<Ecriture>();

            // Duplicate ids are removed before batching, so each entry is requested at most once.
            var listeEcritureIdPaquet = VrmtMvtComptesRules.ConstituerLotEcritureId(listeEcritureId.Distinct().ToList());

            if (!listeEcritureIdPaquet.IsNullOrEmpty())
            {
                foreach (var listeIdLot in listeEcritureIdPaquet)
                {
                    // One service call per batch. Later batches are still requested after a
                    // failure, but once lReturn has failed no further entries are added.
                    var lResult = ServiceProviderHelper<IEcritureService>.Instance.ChargerListeEcritures(dossierId, listeIdLot, niveauContenuEcriture, niveauContenuMouvement);
                    lReturn.Merge(lResult);
                    if (lReturn.IsSuccess && !lResult.Value.IsNullOrEmpty())
                    {
                        // This overload fixes NePasChargerSiNonEquilibre, so unbalanced entries
                        // are always dropped here.
                        lReturn.Value.AddRange(ControlerEquilibreListeEcriture(lResult.Value, niveauContenuEcriture, niveauContenuMouvement, lReturn, TypeControleChargementEcriture.NePasChargerSiNonEquilibre));
                        if (!lReturn.Value.IsNullOrEmpty())
                        {
                            // The whole accumulated list goes to the cache after each batch.
                            // Entries from earlier batches pass through the cache step again and,
                            // being cached by then, are completed rather than added.
                            AjouterListeEcritureDansCache(lReturn.Value, niveauContenuEcriture, niveauContenuMouvement);
                        }
                    }
                }
            }

            return lReturn;
        }
        #endregion

        #region Fonctions de gestion du cache
		public void InvaliderEcriture(Guid ecritureId)
		{
			// Dropping an entry makes the next single load for that id go to the server.
			CacheEcriture.RemoveByTechnicalKey(ecritureId);
		}

        public void AjouterEcriture(Ecriture ecriture)
        {
            CacheEcriture.Add(ecriture);
        }

        /// <summary>
        /// Compléter et ajouter les évènements reçu du serveur dans le cache
        /// </summary>
        private void AjouterListeEcritureDansCache(List<Ecriture> listeEcriture, Enumerations.NiveauContenuEcriture niveauContenuEcriture, Enumerations.NiveauContenuMouvement niveauContenuMouvement)
        {
            Ecriture ecritureCache;
            foreach (var ecritureServeur in listeEcriture)
            {
                // An already cached instance is kept and completed with the server data, so
                // objects handed out earlier from the cache get the new parts; only unknown ids
                // are added.
                if (CacheEcriture.TryGetByTechnicalKey(ecritureServeur.Id, out ecritureCache))
                {
                    EcritureRules.CompleterEcriture(ecritureCache, ecritureServeur, niveauContenuEcriture, niveauContenuMouvement);
                }
                else
                {
                    CacheEcriture.Add(ecritureServeur);
                }
            }
        }
        #endregion
    }
}
