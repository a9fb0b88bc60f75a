using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Common.Metier.Parametrages.PlanModeles.TableauDynamiques.ClasseMappees.Definition;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Threading;
using Lanlavik.Windows;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Data provider spécifique de obtention des instances de classe mappées
    /// </summary>
    public class InstanceClasseMappeeDataProvider : BusinessDataProviderBase
    {
		/// <summary>
		/// Description du data provider
		/// </summary>
		public static readonly BusinessDataProviderDescription<InstanceClasseMappeeDataProvider> DataProviderDescription = new BusinessDataProviderDescription<InstanceClasseMappeeDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);

		/// <summary>
		/// The three caches are process-scoped and keyed by folder id (the head-instance cache by
		/// folder id plus class name), so every provider instance in the process shares them.
		/// </summary>
		private static CacheDescription<Guid, DPEntreprise> _dPEntrepriseCacheDescription = new CacheDescription<Guid, DPEntreprise>(Lanlavik.ComponentModel.ObjectScope.Application);
		private static CacheDescription<Tuple<Guid, string>, InstanceClasseMetier> _listeInstanceDeTeteDescription = new CacheDescription<Tuple<Guid, string>, InstanceClasseMetier>(Lanlavik.ComponentModel.ObjectScope.Application);
		private static CacheDescription<Guid, List<Guid>> _listeExerciceIdDuCacheDPDescription = new CacheDescription<Guid, List<Guid>>(Lanlavik.ComponentModel.ObjectScope.Application);
		/// <summary>
		/// Cache pour la liste des DPEntreprise
		/// </summary>
		private Cache<Guid, DPEntreprise> DPEntrepriseCache => InstanceFor(_dPEntrepriseCacheDescription);

		/// <summary>
		/// Only one background load runs at a time; it is non-null from start until its Finished
		/// handler runs or a wait clears it.
		/// </summary>
		private AsyncWorker<BusinessResult<Tuple<Guid, DPEntreprise, InstanceClasseMetier>>> _obtentionDPEntreprise;

		/// <summary>
		/// Réalise le préchargment complet pour la génération d'un reporting donné
		/// </summary>
		public void PrechargementComplet(ContextePourFormuleOuValeur contexte)
		{
			// The fiscal-year check runs before preloading, so a stale company file is dropped
			// first and the load below fetches it again.
			VerifierValiditeCache(contexte);

			DemarrerPrechargementDPEntreprise(contexte);
		}

		/// <summary>
		/// Obtention de DP Entreprise en arrière plan
		/// </summary>
		public void DemarrerPrechargementDPEntreprise(ContextePourFormuleOuValeur contexte)
		{
			// No load starts if the company instance is already cached, a load is already running,
			// or the folder is a reference (etalon) folder.
			if (ListeInstanceDeTeteCache.ContainsByTechnicalKey(new Tuple<Guid, string>(contexte.DossierId, ClasseMappageHelper.NomDPEntreprise)) || _obtentionDPEntreprise != null || contexte.EstDossierEtalon)
				return;

			_obtentionDPEntreprise = new AsyncWorker<BusinessResult<Tuple<Guid, DPEntreprise, InstanceClasseMetier>>>(() => ObtenirDPInternal(contexte));
			// The handler is attached before Start so a load that finishes at once is still seen.
			_obtentionDPEntreprise.Finished += _obtentionDPEntreprise_Finished;
			_obtentionDPEntreprise.Start(null);
		}

		#region Evenements - EtatsFinanciersBusinessResultIsNotSuccessEventArgs

		/// <summary>
		/// Evenement envoyé lorsque le traitement des données est terminée mais que le BR n'est pas success
		/// </summary>
		public event EventHandler<EtatsFinanciersBusinessResultIsNotSuccessEventArgs> EtatsFinanciersBusinessResultIsNotSuccessEvent;

		#endregion Evenements - EtatsFinanciersBusinessResultIsNotSuccessEventArgs

		/// <summary>
		/// Methode pour obtenir l'entreprise
		/// </summary>
		public BusinessResult<DPEntreprise> ObtenirDPEntreprise(ContextePourFormuleOuValeur contexte)
		{
			var br = new BusinessResult<DPEntreprise>();
			// If the cache is empty, this waits for the background load or fetches synchronously,
			// so the value below is read only after the fill.
			br.Merge(CheckCacheDPEntreprise(contexte));

			if (br.IsSuccess && DPEntrepriseCache.TryGetByTechnicalKey(contexte.DossierId, out var entreprise))
				br.Value = entreprise;

			return br;
		}

		/// <summary>
		/// Methode pour obtenir l'entreprise
		/// </summary>
		public BusinessResult<InstanceClasseMetier> ObtenirInstanceClasseMetierDPEntreprise(ContextePourFormuleOuValeur contexte)
		{
			var br = new BusinessResult<InstanceClasseMetier>();
			br.Merge(CheckCacheDPEntreprise(contexte));

			// A duplicate is returned so callers can change it without altering the cached
			// instance.
			if (br.IsSuccess && ListeInstanceDeTeteCache.TryGetByTechnicalKey(new Tuple<Guid, string>(contexte.DossierId, ClasseMappageHelper.NomDPEntreprise), out var instance))
				br.Value = instance != null ? InstanceClasseMetierRules.Dupliquer(instance) : null;

			return br;
		}

		/// <summary>
		/// Met à jour une instance DP de l'entreprise dans le cache
		/// </summary>
		public void MettreAJourInstanceDPEntreprise(Guid dossierId, InstanceClasseMetier instanceEntreprise)
		{
			if (instanceEntreprise != null)
			{
				var key = new Tuple<Guid, string>(dossierId, ClasseMappageHelper.NomDPEntreprise);
				// The old entry is removed first because RemplirCache and Add only fill empty
				// keys; a plain add would not replace it.
				ListeInstanceDeTeteCache.RemoveByTechnicalKey(key);
				ListeInstanceDeTeteCache.Add(key, instanceEntreprise);
			}
		}

		/// <summary>
		/// Met à jour une instanceFille modifiée depuis le cache
		/// </summary>
		public void MettreAJourInstanceFilleDPEntreprise(Guid dossierId, InstanceClasseMetier instanceModifiee)
		{
			if (instanceModifiee != null)
			{
				var key = Tuple.Create(dossierId, ClasseMappageHelper.NomDPEntreprise);
				// Children are changed in place inside the cached head instance; nothing happens
				// when no head instance is cached.
				if (ListeInstanceDeTeteCache.TryGetByTechnicalKey(key, out var instanceDeTete) && instanceDeTete != null)
				{
					MettreAJourInstanceFilleDPEntreprise(instanceDeTete, instanceModifiee);
				}
			}
		}

		/// <summary>
		/// Depth-first search for the child with the same period instance id; the first match is
		/// swapped for the modified instance.
		/// </summary>
		private void MettreAJourInstanceFilleDPEntreprise(InstanceClasseMetier instanceMere, InstanceClasseMetier instanceModifiee)
		{
			bool trouveeDansCetteBranche = false;
			foreach (var instanceFille in instanceMere.InstancesFilles)
			{
				foreach (var instance in instanceFille.Value)
				{
					trouveeDansCetteBranche = instance.InstanceClasseMetierPeriodeInstanceId.IsEqual(instanceModifiee.InstanceClasseMetierPeriodeInstanceId);
					if (trouveeDansCetteBranche)
					{
						// The inner loop breaks right after Remove/Add, so the enumerated
						// collection is never read again once it is changed.
						instanceFille.Value.Remove(instance);
						instanceFille.Value.Add(instanceModifiee);
						break;
					}

					// Recursion runs only when the current child is not the match; a match found
					// deeper does not stop the search in sibling branches.
					MettreAJourInstanceFilleDPEntreprise(instance, instanceModifiee);
				}

				if (trouveeDansCetteBranche)
					break;
			}
		}

		private BusinessResult<Tuple<Guid, DPEntreprise, InstanceClasseMetier>> ObtenirDPInternal(ContextePourFormuleOuValeur contexte)
		{
			var br = new BusinessResult<Tuple<Guid, DPEntreprise, InstanceClasseMetier>>();

			// For a reference folder nothing is fetched, and a successful result with a null value
			// comes back.
			if (!contexte.EstDossierEtalon)
			{
				var serviceStreaming = ServiceProviderHelper<IInstanceClasseMetierStreamingService>.Instance;
				var stream = SerialisationHelperBrameRio.SerialiserEnStream(new ParametreObtenirInstanceDPStreamee
				{
					Contexte = contexte,
				});

				var parametreStream = new StreamParameters()
				{
					InStream = stream,
				};
				try
				{
					// The request stream and the streaming service are released in finally, even
					// when the call or the deserialisation throws.
					using var responseStream = serviceStreaming.ObtenirInstanceDP(parametreStream);
					br.MergeAll(responseStream.ToBusinessResult<Tuple<Guid, DPEntreprise, InstanceClasseMetier>>());
				}
				finally
				{
					ServiceStreamingHelper.LibererServiceStreaming(serviceStreaming);
					parametreStream.InStream.Dispose();
				}
			}

			return br;
		}

		private void _obtentionDPEntreprise_Finished(object sender, EventArgs e)
		{
			// A failure is reported through the event and never cached, so the next check fetches
			// again.
			if (!_obtentionDPEntreprise.Result.IsSuccess)
			{
				EtatsFinanciersBusinessResultIsNotSuccessEvent?.Invoke(this, new EtatsFinanciersBusinessResultIsNotSuccessEventArgs { Result = _obtentionDPEntreprise.Result });
			}
			else if (_obtentionDPEntreprise.Result.Value != null)
			{
				RemplirCacheDPEntreprise(_obtentionDPEntreprise.Result.Value.Item1, _obtentionDPEntreprise.Result.Value.Item2, _obtentionDPEntreprise.Result.Value.Item3);
			}

			// The handler is detached and the field cleared so a later call can start a new load.
			_obtentionDPEntreprise.Finished -= _obtentionDPEntreprise_Finished;
			_obtentionDPEntreprise = null;
		}

		private BusinessResult CheckCacheDPEntreprise(ContextePourFormuleOuValeur contexte)
		{
			var br = new BusinessResult();

			if (!ListeInstanceDeTeteCache.ContainsByTechnicalKey(new Tuple<Guid, string>(contexte.DossierId, ClasseMappageHelper.NomDPEntreprise)))
			{
				// A running load is waited for instead of fetching the same data a second time.
				var chargementDuDossier = false;
				if (_obtentionDPEntreprise != null)
				{
					_obtentionDPEntreprise.Wait();
					var resultatChargement = _obtentionDPEntreprise.Result;
					chargementDuDossier = resultatChargement.IsSuccess && resultatChargement.Value != null && resultatChargement.Value.Item1 == contexte.DossierId;
					if (resultatChargement.IsSuccess && resultatChargement.Value != null)
						RemplirCacheDPEntreprise(resultatChargement.Value.Item1, resultatChargement.Value.Item2, resultatChargement.Value.Item3);
					if (chargementDuDossier)
						br.Merge(resultatChargement);
				}
				if (!chargementDuDossier)
				{
					var fetchBr = ObtenirDPInternal(contexte);
					br.Merge(fetchBr);
					if (br.IsSuccess && fetchBr.Value != null)
						RemplirCacheDPEntreprise(contexte.DossierId, fetchBr.Value.Item2, fetchBr.Value.Item3);
				}
			}

			return br;
		}

		private void RemplirCacheDPEntreprise(Guid dossierId, DPEntreprise entreprise, InstanceClasseMetier instanceEntreprise)
		{
			// Existing entries are never overwritten; replacing one needs an explicit removal
			// first.
			if (!DPEntrepriseCache.ContainsByTechnicalKey(dossierId))
				DPEntrepriseCache.Add(dossierId, entreprise);

			RemplirCache(dossierId, ClasseMappageHelper.NomDPEntreprise, instanceEntreprise);
		}

		/// <summary>
		/// Methode permettant de vider entièrement le cache des instances classes mappées
		/// </summary>
		public void InvaliderCache()
		{
			// A running load is waited for with its handler detached, so it cannot refill the
			// caches after they are cleared.
			MettreEnAttenteSiChargementEnCours();

			CacheHelper.ClearAllCache(_listeInstanceDeTeteDescription);
			CacheHelper.ClearAllCache(_dPEntrepriseCacheDescription);
			CacheHelper.ClearAllCache(_listeExerciceIdDuCacheDPDescription);
		}

		/// <summary>
		/// Methode permettant de vider entièrement le cache des instances classes mappées d'un dossier
		/// </summary>
		public void InvaliderCacheDossier(Guid dossierId)
		{
			// The same wait as InvaliderCache, done before removing this folder's three entries.
			MettreEnAttenteSiChargementEnCours();
			ListeInstanceDeTeteCache.RemoveByTechnicalKey(Tuple.Create(dossierId, ClasseMappageHelper.NomDPEntreprise));
			DPEntrepriseCache.RemoveByTechnicalKey(dossierId);
			ListeExerciceIdDuCacheDP.RemoveByTechnicalKey(dossierId);
		}

		private void MettreEnAttenteSiChargementEnCours()
		{
			if (_obtentionDPEntreprise != null)
			{
				_obtentionDPEntreprise.Finished -= _obtentionDPEntreprise_Finished;
				_obtentionDPEntreprise.Wait();
				_obtentionDPEntreprise = null;
			}
		}

		/// <summary>
		/// Cache pour la liste des instances de tête des classes mappées (y compris le DP Entreprise)
		/// Contient les données persitées, pas les données calculées à la volée (ie Fonction - par exemple : proratas)
		/// </summary>
		private Cache<Tuple<Guid, string>, InstanceClasseMetier> ListeInstanceDeTeteCache => InstanceFor(_listeInstanceDeTeteDescription);

		private void VerifierValiditeCache(ContextePourFormuleOuValeur contexte)
		{
			// Si on a des exercice en cache, on vérifie que l'exercice actuel correspond bien aux exercices en cache
			// Si pas le cas on vide le cache pour reseter le Dp de l'entreprise en fonction du bon exercice
			if (ListeExerciceIdDuCacheDP.TryGetByTechnicalKey(contexte.DossierId, out var listeExerciceIdEnCache))
			{
				// The fiscal year is found from the period end date; if that lookup fails or is
				// empty, the cache is kept.
				var exercice = InstanceFor(ExerciceDataProvider.Description).ChargerExerciceParDate(contexte.DossierId, contexte.DateFinPeriode);
				if (exercice.IsSuccessAndNotNull && !listeExerciceIdEnCache.Contains(exercice.Value.Id))
				{
					// The period falls in a year the cache was not built for, so the folder's
					// cached company file is dropped.
					InvaliderCacheDossier(contexte.DossierId);

					// The removed list is cleared so the IsNullOrEmpty test below records the
					// years of the current context.
					listeExerciceIdEnCache.Clear();
				}
			}

			// This also runs when nothing was cached yet, so the first call records the years in
			// the context's DicoRangExercice.
			if (listeExerciceIdEnCache.IsNullOrEmpty())
				ListeExerciceIdDuCacheDP.Add(contexte.DossierId, contexte.DicoRangExercice.Select(e => e.Value.Id).ToList());
		}

		/// <summary>
		/// Cache la liste des exercices ID pour lesquels on a calculé le cache de DP
		/// </summary>
		private Cache<Guid, List<Guid>> ListeExerciceIdDuCacheDP => InstanceFor(_listeExerciceIdDuCacheDPDescription);

		private void RemplirCache(Guid dossierId, string nomClasseMappee, InstanceClasseMetier instanceClasseMetier)
		{
			// Null instances are never cached, so a null fetch leaves the key missing and a later
			// check fetches again.
			if (instanceClasseMetier != null && !ListeInstanceDeTeteCache.ContainsByTechnicalKey(new Tuple<Guid, string>(dossierId, nomClasseMappee)))
			{
				ListeInstanceDeTeteCache.Add(new Tuple<Guid, string>(dossierId, nomClasseMappee), instanceClasseMetier);
			}
		}
	}

	/// <summary>
	/// Classe ListesInstanceSupprimees vers mappées Event Args
	/// </summary>
	public class ListesInstanceEtRelationSupprimeeObtenirEventArgs : EventArgs
	{
		/// <summary>
		/// hashset des isntance supprimée
		/// </summary>
		public HashSet<Guid> ListeInstanceSupprimee { get; set; }

		/// <summary>
		/// Liste d'instance des relations supprimée
		/// </summary>
		public HashSet<InstanceRelationClasseMetier> ListeInstanceRelationSupprimee { get; set; }
	}

	/// <summary>
	/// Classe recuperation de Entreprise ou Reporting
	/// </summary>
	public class EtatsFinanciersBusinessResultIsNotSuccessEventArgs : EventArgs
	{
		/// <summary>
		/// Result of the OF
		/// </summary>
		public BusinessResult Result { get; set; }
	}
}
