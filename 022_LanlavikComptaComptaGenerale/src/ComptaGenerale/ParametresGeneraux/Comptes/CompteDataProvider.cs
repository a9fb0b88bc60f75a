using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	/// <summary>
	/// Provider permettant de traiter les comptes pour le client.
	/// </summary>
	public class CompteDataProvider : BusinessDataProviderBase
	{
		#region Descriptions

		/// <summary>
		/// Description du Provider.
		/// </summary>
		private static readonly BusinessDataProviderDescription<CompteDataProvider> _description = new BusinessDataProviderDescription<CompteDataProvider>(ObjectScope.Application);

		/// <summary>
		/// Description du cache pour les Comptes.
		/// </summary>
		private static readonly ParalleleQueryCacheDescription<EntityKey, Compte, CompteQueryCache> _paralleleQueryCacheDescriptionCompte = new ParalleleQueryCacheDescription<EntityKey, Compte, CompteQueryCache>(ObjectScope.Application, ChargerListeComptesParalleleQueryCache, CreerEntityKeyOptimise);

		/// <summary>
		/// Description du cache pour les listes d'étalon de comptes.
		/// </summary>
		private static readonly ParalleleFullCacheDescription<Guid, CompteEtalon, Guid> _paralleleFullCacheDescriptionCompteEtalon = new ParalleleFullCacheDescription<Guid, CompteEtalon, Guid>(ObjectScope.Application, ChargerListeCompteEtalonParalleleFullCache);

		#endregion

		/// <summary>
		/// Initialiser les descriptions du Provider.
		/// </summary>
		static CompteDataProvider()
		{
			// Two queries count as the same cache entry when they have the same fiscal year and
			// the same company file. Other fields of FiltreCompte, and the filters that only
			// FiltreVisuelCompte carries, do not split the cache. This is why
			// ConvertToPublicResult filters after the cache lookup.
			_paralleleQueryCacheDescriptionCompte.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
		}

		/// <summary>
		/// Description du Provider.
		/// </summary>
		public new static BusinessDataProviderDescription<CompteDataProvider> Description => _description;

		#region Object Use

		private IntervallesDataProvider intervallesDataProvider => InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description);

		#endregion

		#region Cache

		/// <summary>
		/// Instance du cache en lecture des Compte.
		/// </summary>
		private ParalleleQueryCache<EntityKey, Compte, CompteQueryCache> _paralleleQueryCacheCompte => InstanceFor(_paralleleQueryCacheDescriptionCompte);

		/// <summary>
		/// Charger la liste des Compte depuis le cache dans un Thread dédié.
		/// </summary>
		/// <param name="e">Event contenant les paramètres.</param>
		/// <returns>Le résultat de l'opération.</returns>
		private static BusinessResult<List<Compte>> ChargerListeComptesParalleleQueryCache(ParalleleCallBackEventArgs<CompteQueryCache> e)
		{
			// This callback runs on a worker thread of the parallel cache. The service
			// configuration is copied from the main singleton before any service call, so the load
			// goes to the same server as the rest of the client.
			ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
			// Accounts are loaded at the content level given by
			// CompteRules.DonnerNiveauContenuCache. Direct server loads in this class ask for the
			// same level, so cached and freshly loaded accounts hold the same data.
			return CompteServiceManager.ChargerListeCompte(e.Parameter.FiltreCompte, CompteRules.DonnerNiveauContenuCache());
		}

		/// <summary>
		/// Tester si la requête de l’utilisateur est proche de la requête en cache.
		/// </summary>
		/// <param name="publicQuery">Requête de l’utilisateur.</param>
		/// <param name="cachedQuery">Requête en cache.</param>
		/// <returns>La comparaison.</returns>
		private static bool QueryCacheDescription_AreEqualsEvent(CompteQueryCache publicQuery, CompteQueryCache cachedQuery)
		{
			// This is the only equality rule for queries. Adding more fields here would create
			// separate cache entries for one company file and fiscal year, and the merge methods
			// below rebuild a query from those two ids alone.
			return publicQuery.FiltreCompte.ExerciceId.IsEqual(cachedQuery.FiltreCompte.ExerciceId)
			       && publicQuery.FiltreCompte.DossierId.IsEqual(cachedQuery.FiltreCompte.DossierId);
		}

		/// <summary>
		/// Convertir un <see cref="FiltreVisuelCompte"/> en <see cref="CompteQueryCache"/>.
		/// </summary>
		/// <param name="filtreVisuelCompte">L'objet <see cref="FiltreVisuelCompte"/> à convertir.</param>
		/// <returns>Objet <see cref="CompteQueryCache"/>.</returns>
		private static CompteQueryCache ConvertToQueryCache(FiltreVisuelCompte filtreVisuelCompte)
		{
			return new CompteQueryCache
			{
				FiltreCompte = filtreVisuelCompte.FiltreCompte
			};
		}

		/// <summary>
		/// Filtrer les comptes selon un objet <see cref="FiltreVisuelCompte"/>.
		/// </summary>
		/// <param name="filtreVisuel"><see cref="FiltreVisuelCompte" />.</param>
		/// <param name="cachedResult">Les comptes à filtrer.</param>
		/// <returns>Les comptes filtrés.</returns>
		private IEnumerable<Compte> ConvertToPublicResult(FiltreVisuelCompte filtreVisuel, IEnumerable<Compte> cachedResult)
		{
			// The filters run on the cached list in a fixed order: letterable, then debit VAT,
			// then account ranges. An empty or null input is returned as it is.
			if (cachedResult != null && cachedResult.Count() > 0)
			{
				// ne prendre que les comptes lettrables
				cachedResult = CompteRules.FiltrerComptesLettrables(filtreVisuel.EstLettrable, filtreVisuel.EstLettrableAuto, cachedResult);
				// ne prendre que les comptes TVA Débit
				cachedResult = CompteRules.FiltrerComptesTVADebit(filtreVisuel.EstTVADebit, cachedResult);
				// Filtrer par intervalle si un intervalle a éré spécifié en paramètre
				if (filtreVisuel.ListeIntervalleComptes != null)
				{
					BusinessResult<List<IntervalleCompte>> ListeCodeVersIntervalleResult = intervallesDataProvider.ListeCodeVersIntervalle(filtreVisuel.FiltreCompte.DomaineId,
																							   filtreVisuel.FiltreCompte.DossierId,
																							   filtreVisuel.ListeIntervalleComptes);

					// If the range codes cannot be resolved, the range filter is skipped and the
					// list passes through unfiltered. The error from ListeCodeVersIntervalle is
					// not passed to the caller.
					if (ListeCodeVersIntervalleResult.IsSuccess && ListeCodeVersIntervalleResult.Value != null)
					{
						// The list is materialized here because
						// IntervalleRules.FiltrerParIntervalle takes a List.
						cachedResult = IntervalleRules.FiltrerParIntervalle(cachedResult.ToList(), ListeCodeVersIntervalleResult.Value);
					}
				}
			}
			return cachedResult;
		}

		/// <summary>
		/// Creer un <see cref="CompteQueryCache"/>.
		/// </summary>
		/// <param name="dossierId">Identifiant du <see cref="Lanlavik.Compta.ComptaGenerale.Dossiers.Dossier"/>.</param>
		/// <param name="exerciceId">Identifiant de l'<see cref="Exercice"/>.</param>
		/// <returns>Résultat type BusinessResult.</returns>
		private static CompteQueryCache CreerCompteQueryCache(Guid dossierId, Guid exerciceId)
		{
			// Créer un objet CompteQueryCache
			return new CompteQueryCache
			{
				FiltreCompte = new FiltreCompte
				{
					DossierId = dossierId,
					ExerciceId = exerciceId
				}
			};
		}

		/// <summary>
		/// Tester les identifiants du <see cref="CompteQueryCache"/>.
		/// </summary>
		/// <param name="query">Résultat type BusinessResult.</param>
		private static void CheckCompteQueryCache(CompteQueryCache query)
		{
			// Test des arguments en entrée
			if (query == null)
			{
				// The cache key depends on both ids, so a query without a company file or fiscal
				// year is refused before it reaches the cache.
				throw new ArgumentNullException(nameof(query), "CompteDataProvider : CompteQueryCache");
			}
			if (query.FiltreCompte == null)
			{
				throw new ArgumentNullException(nameof(query), "CompteDataProvider : CompteQueryCache.FiltreCompte");
			}

			// An empty Guid is rejected the same way as a missing one.
			if (query.FiltreCompte.DossierId.IsNullOrEmpty())
			{
				throw new ArgumentNullException(nameof(query), "CompteDataProvider : CompteQueryCache.FiltreCompte.EntrepriseId");
			}

			if (query.FiltreCompte.ExerciceId.IsNullOrEmpty())
			{
				throw new ArgumentNullException(nameof(query), "CompteDataProvider : CompteQueryCache.FiltreCompte.ExerciceId");
			}
		}

		/// <summary>
		/// Charger la liste des Comptes du cache dans un Thread dédié.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public void ChargerListeCompteAsync(Guid dossierId, Guid exerciceId)
		{
			// Créer un objet CompteQueryCache
			CompteQueryCache compteQueryCache = CreerCompteQueryCache(dossierId, exerciceId);

			// Préchargement de la liste contenue dans la requête
			ChargerListeCompteAsync(compteQueryCache);
		}

		/// <summary>
		/// Charger la liste des Comptes du cache dans un Thread dédié.
		/// </summary>
		/// <param name="compteQueryCache">Objet <see cref="CompteQueryCache"/>.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public void ChargerListeCompteAsync(CompteQueryCache compteQueryCache)
		{
			// Préchargement de la liste contenue dans la requête
			_paralleleQueryCacheCompte.PreloadAsync(compteQueryCache);
		}

		/// <summary>
		/// Recharger asynchrone le Compte disponible en cache et disponible sur le serveur.
		/// </summary>
		/// <param name="dossierId">Identifiant du <see cref="Lanlavik.Compta.ComptaGenerale.Dossiers.Dossier"/>.</param>
		/// <param name="exerciceId">Identifiant de l'<see cref="Exercice"/>.</param>
		public void RechargerListeCompteAsync(Guid dossierId, Guid exerciceId)
		{
			// Invalider le cache
			InvaliderCache(dossierId, exerciceId);

			// Précharger le cache
			ChargerListeCompteAsync(dossierId, exerciceId);
		}

		/// <summary>
		/// Créer la clé d'accès unique pour accéder à un <see cref="Compte" /> donné dans le cache.
		/// </summary>
		/// <param name="compte">Instance de <see cref="Compte" />.</param>
		/// <returns>L'instance de <see cref="EntityKey" /> correspondante à <paramref name="compte" />.</returns>
		private static EntityKey CreerEntityKeyOptimise(Compte compte)
		{
			// A cached account is keyed by fiscal year and account id only. The same account id in
			// two fiscal years gives two separate entries, while the company file is not part of
			// the key.
			return CompteRules.CreerEntityKey(compte.ExerciceId, compte.Id);
		}

		/// <summary>
		/// Charger la liste des <see cref="Compte" /> d'un dossier et d'un exercice.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">L'exercice de référence pour l'élément compte.</param>
		/// <returns>Le résultat de l'opération de chargement des <see cref="Compte" />.</returns>
		public BusinessResult<IEnumerable<Compte>> ChargerListeCompte(Guid dossierId, Guid exerciceId)
		{
			// Créer un objet CompteQueryCache
			CompteQueryCache compteQueryCache = CreerCompteQueryCache(dossierId, exerciceId);

			return ChargerListeCompte(compteQueryCache);
		}

		/// <summary>
		/// Charger une liste de <see cref="Compte" />.
		/// </summary>
		/// <param name="filtreVisuelCompte">L'objet <see cref="FiltreVisuelCompte"/>.</param>
		/// <returns>Le résultat de l'opération de chargement des <see cref="Compte" />.</returns>
		public BusinessResult<IEnumerable<Compte>> ChargerListeCompte(FiltreVisuelCompte filtreVisuelCompte)
		{
			// Créer un objet CompteQueryCache
			CompteQueryCache compteQueryCache = ConvertToQueryCache(filtreVisuelCompte);
			var result = ChargerListeCompte(compteQueryCache);
			// The visual filters apply only to a successful, non-empty result. An empty or failed
			// result is returned as the cache produced it.
			if (result.IsSuccess && result.Value != null && result.Value.Count() > 0)
			{
				result.Value = ConvertToPublicResult(filtreVisuelCompte, result.Value);
			}

			return result;
		}

		/// <summary>
		/// Charger une liste de <see cref="Compte" />.
		/// </summary>
		/// <param name="query">Requête.</param>
		/// <returns>Le résultat de l'opération de chargement des <see cref="Compte" />.</returns>
		private BusinessResult<IEnumerable<Compte>> ChargerListeCompte(CompteQueryCache query)
		{
			// Test des arguments en entrée
			CheckCompteQueryCache(query);

			// Préparer le résultat
			var result = new BusinessResult<IEnumerable<Compte>>();

			// Charger à partir du cache
			BusinessResult<IEnumerable<Compte>> compteCached = _paralleleQueryCacheCompte.GetEntitiesByQuery(query);
			// Errors from the cache are merged first, and the value is copied only when the merged
			// result is still a success.
			result.Merge(compteCached);

			if (result.IsSuccess)
			{
				if (compteCached.Value != null)
				{
					// Retourner les résultats
					result.Value = compteCached.Value;
				}
			}

			return result;
		}

		/// <summary>
		/// Charger un élément <see cref="Compte" /> par identifiant.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="compteId">Identifiant du compte.</param>
		/// <returns>Un résultat de type BusinessResult.</returns>
		public BusinessResult<Compte> ChargerCompteParId(Guid dossierId, Guid exerciceId, Guid compteId)
		{
			// Préparer le résultat à retourner
			var result = new BusinessResult<Compte>();

			// Chercher si l'élément est en cache
			EntityKey compteKey = CompteRules.CreerEntityKey(exerciceId, compteId);
			// The key lookup comes first, so a cached account needs no server round trip.
			BusinessResult<bool> contains = _paralleleQueryCacheCompte.ContainsEntity(compteKey);
			result.Merge(contains);

			if (result.IsSuccess)
			{
				if (contains.Value)
				{
					// The account may have been removed between ContainsEntity and GetEntity. In
					// that case the result stays successful with a null value and no fallback to
					// the server.
					BusinessResult<Compte> compte = _paralleleQueryCacheCompte.GetEntity(compteKey);
					result.Merge(compte);
					if (result.IsSuccess && compte.Value != null)
					{
						result.Value = compte.Value;
					}
				}
				else
				{
					// Charger à partir du serveur
					BusinessResult<Compte> compteLoaded = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteService>.Instance.ChargerCompteParId(dossierId, exerciceId, compteId, CompteRules.DonnerNiveauContenuCache());
					result.Merge(compteLoaded);
					if (result.IsSuccess && compteLoaded.Value != null)
					{
						result.Value = compteLoaded.Value;
						// The loaded account is put into the query list for this company file and
						// fiscal year and is also registered as an entity. Without the entity
						// registration, the next lookup by id would call the server again.
						result.Merge(AjouterCompteDansQueryCache(result.Value, new FiltreVisuelCompte() { FiltreCompte = new FiltreCompte() { DossierId = dossierId, ExerciceId = exerciceId } }));
						//Si on a on appelé le serveur c'est que la compte n'est pas dans le cache.
						_paralleleQueryCacheCompte.AddEntities(new List<Compte>() { result.Value });
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Charger un élément <see cref="Compte" /> par numéro.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="numeroCompte">Le numéro du compte.</param>
		/// <returns>Un résultat de type BusinessResult.</returns>
		public BusinessResult<Compte> ChargerCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte)
		{
			// Préparer le résultat à retourner
			var result = new BusinessResult<Compte>();

			// Charger à partir du cache
			BusinessResult<IEnumerable<Compte>> compteInCacheRes = _paralleleQueryCacheCompte.GetEntities();
			result.Merge(compteInCacheRes);

			if (result.IsSuccess && compteInCacheRes.Value != null)
			{
				// The search by number scans every cached account across all queries, and the
				// fiscal year filter keeps only matching rows. The comparison is ordinal and
				// case-sensitive, so the number must be given in the stored length and format.
				Compte compteInCache = compteInCacheRes.Value.FirstOrDefault(cpt => cpt.CompteInfosBase != null &&
																					string.Equals(cpt.CompteInfosBase.Compte, numeroCompte) &&
																					cpt.ExerciceId.IsEqual(exerciceId));

				if (compteInCache != null)
				{
					// A hit by number is resolved again through the id path so that the returned
					// instance is the cached entity.
					BusinessResult<Compte> compteRes = ChargerCompteParId(dossierId, exerciceId, compteInCache.Id);

					result.Merge(compteRes);
					if (result.IsSuccess && compteRes.Value != null)
					{
						result.Value = compteRes.Value;
					}
				}
				else
				{
					// Charger à partir du serveur
					BusinessResult<Compte> serverRes = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteService>.Instance.ChargerCompteParNumero(dossierId, exerciceId, numeroCompte, CompteRules.DonnerNiveauContenuCache());
					result.Merge(serverRes);
					if (result.IsSuccess && serverRes.Value != null)
					{
						result.Value = serverRes.Value;
						// Ajouter au cache
						_paralleleQueryCacheCompte.AddEntities(new List<Compte>() { result.Value });
					}
				}
			}

			// When the cache read succeeds but no account matches, the result is a success with a
			// null value.
			return result;
		}

		/// <summary>
		/// Obtenir l'identifiant d'un compte à partir de son numéro.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="numeroCompte">Le numéro du compte.</param>
		/// <returns>Un résultat de type BusinessResult.</returns>
		public BusinessResult<Guid?> ObtenirCompteId(Guid dossierId, Guid exerciceId, string numeroCompte)
		{
			return ObtenirCompteId(dossierId, exerciceId, numeroCompte, null);
		}

		/// <summary>
		/// Obtenir l'identifiant d'un compte à partir de son numéro.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="numeroCompte">Le numéro du compte.</param>
		/// <param name="tailleNumeroCompte">La taille du numero de compte.</param>
		/// <returns>Un résultat de type BusinessResult.</returns>
		public BusinessResult<Guid?> ObtenirCompteId(Guid dossierId, Guid exerciceId, string numeroCompte, short? tailleNumeroCompte)
		{
			// Préparer le résultat à retourner
			var result = new BusinessResult<Guid?>();

			// A blank or whitespace-only number gives a successful result with a null id and no
			// lookup.
			if (!string.IsNullOrWhiteSpace(numeroCompte))
			{
				string numeroCompteModf = numeroCompte;
				if (tailleNumeroCompte != null)
				{
					// When a size is given, the number is first brought to the company file's
					// account length, so that the exact string match in ChargerCompteParNumero can
					// succeed.
					numeroCompteModf = CompteRules.MettreAJourLongueurCompte(numeroCompte, tailleNumeroCompte.Value);
				}

				BusinessResult<Compte> compte = ChargerCompteParNumero(dossierId, exerciceId, numeroCompteModf);
				result.Merge(compte);

				if (result.IsSuccess && compte.Value != null)
				{
					result.Value = compte.Value.Id;
				}
			}

			return result;
		}

		/// <summary>
		/// Charger un élément <see cref="Compte" /> par code TVA.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="codeTVA">Le code TVA du compte.</param>
		/// <returns>Un résultat de type BusinessResult.</returns>
		public BusinessResult<Compte> ChargerCompteParCodeTVA(Guid dossierId, Guid exerciceId, string codeTVA)
		{
			// Préparer le résultat à retourner
			var result = new BusinessResult<Compte>();

			// Charger la TVA
			BusinessResult<TVA> tva = InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(dossierId, codeTVA);
			result.Merge(tva);

			if (result.IsSuccess && tva.Value != null)
			{
				// The VAT code maps to an account id per fiscal year. If there is no account for
				// this year, the result is a success with a null value.
				Guid? compteIdTVARes = TVARules.DonnerCompteTVAId(tva.Value, exerciceId);

				if (!compteIdTVARes.IsNullOrEmpty())
				{
					// The result is replaced rather than merged, which is safe because the VAT
					// load has just succeeded.
					result = ChargerCompteParId(dossierId, exerciceId, compteIdTVARes.Value);
				}
			}

			return result;
		}

		/// <summary>
		/// Charger un élément <see cref="Compte" /> par le code alpha.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="codeAlpha">Le code alpha du compte.</param>
		/// <returns>Un résultat de type BusinessResult.</returns>
		public BusinessResult<Compte> ChargerCompteParCodeAlpha(Guid dossierId, Guid exerciceId, string codeAlpha)
		{
			// Préparer le résultat à retourner
			var result = new BusinessResult<Compte>();

			// Charger à partir du cache
			BusinessResult<IEnumerable<Compte>> compteInCacheRes = _paralleleQueryCacheCompte.GetEntities();
			result.Merge(compteInCacheRes);

			if (result.IsSuccess && compteInCacheRes.Value != null)
			{
				// Unlike the search by number, there is no server fallback here. A short code that
				// is not cached gives a successful null result.
				Compte compteInCache = compteInCacheRes.Value.FirstOrDefault(cpt => cpt.CompteInfosBase != null &&
				string.Equals(cpt.CompteInfosBase.CodeAlpha, codeAlpha) && cpt.ExerciceId.IsEqual(exerciceId));

				if (compteInCache != null)
				{
					BusinessResult<Compte> compteRes = ChargerCompteParId(dossierId, exerciceId, compteInCache.Id);

					result.Merge(compteRes);
					if (result.IsSuccess && compteRes.Value != null)
					{
						result.Value = compteRes.Value;

					}
				}
			}

			return result;
		}

		#endregion

		#region MAJ Cache

		/// <summary>
		/// Ajouter un <see cref="Compte"/> dans la requête du cache.
		/// </summary>
		/// <param name="compte">Compte à ajouter dans le cache.</param>
		/// <param name="filtreVisuelCompte">L'objet <see cref="FiltreVisuelCompte"/>.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public BusinessResult AjouterCompteDansQueryCache(Compte compte, FiltreVisuelCompte filtreVisuelCompte)
		{
			// Préparer le résultat à retourner
			var result = new BusinessResult();

			if (compte != null)
			{
				// Créer un objet CompteQueryCache
				var CompteQueriesCache = ConvertToQueryCache(filtreVisuelCompte);

				// charger le query cache
				BusinessResult<IEnumerable<Compte>> comptesInCacheRes = _paralleleQueryCacheCompte.GetEntitiesByQuery(CompteQueriesCache);
				result.Merge(comptesInCacheRes);

				if (result.IsSuccess && comptesInCacheRes.Value != null)
				{
					List<Compte> comptesInCache = comptesInCacheRes.Value.ToList();

					//on test avant d'ajouter ou modifier au cache
					int i = comptesInCache.FindIndex(e => e.Id.IsEqual(compte.Id) &&
																e.ExerciceId.IsEqual(compte.ExerciceId) &&
																e.DossierId.IsEqual(compte.DossierId));
					if (i >= 0)
					{
						// DeepCopy copies from the given account into the cached one. The argument
						// order matters: swapped, it would overwrite the new data with the old.
						CloneableManager.DeepCopy(compte, comptesInCache[i]);
					}
					else
					{
						comptesInCache.Add(compte);
					}

					// Supprimer la requête des comptes en cache
					_paralleleQueryCacheCompte.RemoveQuery(CompteQueriesCache);

					// modifier le cache
					_paralleleQueryCacheCompte.AddQuery(CompteQueriesCache, comptesInCache);
				}
			}

			return result;
		}

		/// <summary>
		/// Ajouter une liste de <see cref="Compte"/> dans la requête du cache.
		/// </summary>
		/// <param name="listeCompte">Comptes à ajouter dans le cache.</param>
		/// <param name="filtreVisuelCompte">L'objet <see cref="FiltreVisuelCompte"/>.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public BusinessResult AjouterListeCompteDansQueryCache(List<Compte> listeCompte, FiltreVisuelCompte filtreVisuelCompte)
		{
			// Préparer le résultat à retourner
			var result = new BusinessResult();

			// A null or empty list leaves the cache untouched and returns success.
			if (listeCompte != null && listeCompte.Count > 0)
			{
				// Créer un objet CompteQueryCache
				var CompteQueriesCache = CreerCompteQueryCache(filtreVisuelCompte.FiltreCompte.DossierId, filtreVisuelCompte.FiltreCompte.ExerciceId);

				// charger le query cache
				BusinessResult<IEnumerable<Compte>> comptesInCacheRes = _paralleleQueryCacheCompte.GetEntitiesByQuery(CompteQueriesCache);
				result.Merge(comptesInCacheRes);

				if (result.IsSuccess && comptesInCacheRes.Value != null)
				{
					List<Compte> comptesInCache = comptesInCacheRes.Value.ToList();

					//on test avant d'ajouter ou modifier au cache
					bool niveauContenuCacheCorrect = true;
					foreach (Compte compte in listeCompte)
					{
						// niveauContenuCacheCorrect is computed for every account but is not read
						// afterwards.
						niveauContenuCacheCorrect = niveauContenuCacheCorrect && CompteRules.VerifierNiveauContenuCache(compte);

						int i = comptesInCache.FindIndex(e => e.Id.IsEqual(compte.Id) &&
																	e.ExerciceId.IsEqual(compte.ExerciceId) &&
																	e.DossierId.IsEqual(compte.DossierId));
						if (i >= 0)
						{
							CloneableManager.DeepCopy(compte, comptesInCache[i]);
						}
						else
						{
							comptesInCache.Add(compte);
						}
					}

					// Supprimer la requête des comptes en cache
					_paralleleQueryCacheCompte.RemoveQuery(CompteQueriesCache);

					// modifier le cache
					_paralleleQueryCacheCompte.AddQuery(CompteQueriesCache, comptesInCache);
				}
			}


			return result;
		}

		/// <summary>
		/// Modifier un Compte dans le cache.
		/// </summary>
		/// <param name="compte">Compte à modifier dans le cache.</param>
		public void MettreAJourCompteDansCache(Compte compte)
		{
			if (compte != null)
			{
				// charger le query cache
				var CompteKeyInCache = CompteRules.CreerEntityKey(compte.ExerciceId, compte.Id);
				BusinessResult<Compte> comptesInCacheRes = _paralleleQueryCacheCompte.GetEntity(CompteKeyInCache);

				// A failed lookup is ignored here, and the caller gets no error.
				if (comptesInCacheRes.IsSuccess)
				{
					if (comptesInCacheRes.Value != null)
					{
						//on modifie un compte déjà en cache : on met à jour le compte existant en le remplacant par le compte passé en paramètre
						CloneableManager.DeepCopy(compte, comptesInCacheRes.Value);
					}
					else
					{
						//Le compte n'est pas encore en cache: on l'ajoute directement sans le chercher dans une query dont il pourrait ne pas faire partie.
						comptesInCacheRes.Merge(AjouterCompteDansQueryCache(compte, new FiltreVisuelCompte() { FiltreCompte = new FiltreCompte() { DossierId = compte.DossierId, ExerciceId = compte.ExerciceId } }));
					}
				}
			}
		}

		/// <summary>
		/// Mettre à jour le cache des comptes.
		/// </summary>
		/// <param name="dossierId">Identifiant du <see cref="Lanlavik.Compta.ComptaGenerale.Dossiers.Dossier"/>.</param>
		/// <param name="exerciceId">Identifiant de l'<see cref="Exercice"/>.</param>
		/// <param name="compte">Le compte.</param>
		/// <returns>Résultat BusinessResult.</returns>
		public BusinessResult MettreAJourCacheCompte(Guid dossierId, Guid exerciceId, Compte compte)
		{
			var filtreCompte = new FiltreCompte
			{
				DossierId = dossierId,
				ExerciceId = exerciceId
			};
			var filtreVisuel = new FiltreVisuelCompte
			{
				FiltreCompte = filtreCompte
			};

			// The cache receives a deep copy, never the caller's instance. Later edits by the
			// caller do not reach cached data until this method is called again.
			Compte CompteClone = new Compte();
			CloneableManager.DeepCopy(compte, CompteClone);

			// The entity is updated first, then the same clone is merged into the query of the
			// given company file and fiscal year. Both steps work on one instance, so the entity
			// and the query list share it.
			MettreAJourCompteDansCache(CompteClone);

			return AjouterCompteDansQueryCache(CompteClone, filtreVisuel);
		}

		/// <summary>
		/// Supprimer un Compte dans le cache.
		/// </summary>
		/// <param name="compteKey">Clé du Compte à supprimer dans le cache.</param>
		public void SupprimerCompteDansCache(EntityKey compteKey)
		{
			if (compteKey != null)
			{
				// Supprimer le Compte dans le cache
				_paralleleQueryCacheCompte.RemoveEntitiesByKeys(new List<EntityKey> { compteKey });
			}
		}


		#endregion

		#region Invalidation

		/// <summary>
		/// Charger les exercices en cache depuis la liste des exercices.
		/// </summary>
		/// <param name="dossierId">Le Dossier.</param>
		/// <param name="listeExercice">La liste des exercices.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public BusinessResult<List<Exercice>> ObtenirListeExerciceIdEnCache(Guid dossierId, List<Exercice> listeExercice)
		{
			// Préparer le résultat à retourner
			var result = new BusinessResult<List<Exercice>>();
			var listeExerciceReturn = new List<Exercice>();

			// A null list throws here.
			foreach (Exercice exercice in listeExercice)
			{
				var query = new CompteQueryCache
				{
					FiltreCompte = new FiltreCompte
					{
						DossierId = dossierId,
						ExerciceId = exercice.Id
					}
				};

				// vérifier que la query est en cache
				BusinessResult<bool> displayQueryResult = _paralleleQueryCacheCompte.ContainsQuery(query);

				result.Merge(displayQueryResult);

				// On the first cache error the loop stops, and the caller gets the error without a
				// partial list.
				if (!result.IsSuccess)
				{
					break;
				}

				if (displayQueryResult.Value)
				{
					listeExerciceReturn.Add(exercice);
				}
			}

			if (result.IsSuccess)
			{
				result.Value = listeExerciceReturn;
			}

			return result;
		}

		/// <summary>
		/// Invalider le cache des comptes.
		/// </summary>
		public void InvaliderCache()
		{
			// All cached accounts are dropped, for every company file and fiscal year on this
			// workstation.
			_paralleleQueryCacheCompte.Clear();
		}

		/// <summary>
		/// Invalider le cache des comptes.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		public void InvaliderCache(Guid dossierId, Guid exerciceId)
		{
			var query = CreerCompteQueryCache(dossierId, exerciceId);

			// Supprimer la requête des comptes de cache
			_paralleleQueryCacheCompte.RemoveQuery(query);
		}

		#endregion

		#region Invalidation d'un élément

		/// <summary>
		/// Invalider l'élément spécifié du cache en lecture.
		/// </summary>
		/// <param name="exerciceId">Identifiant de l'Exercice.</param>
		/// <param name="compteId">Identifiant du Compte.</param>
		public void InvaliderElement(Guid exerciceId, Guid compteId)
		{
			InvaliderElements(new List<EntityKey> { CompteRules.CreerEntityKey(exerciceId, compteId) });
		}

		/// <summary>
		/// Invalider les éléments spécifiés du cache en lecture.
		/// </summary>
		/// <param name="keys">Les clés des Comptes.</param>
		public void InvaliderElements(IEnumerable<EntityKey> keys)
		{
			_paralleleQueryCacheCompte.RemoveEntitiesByKeys(keys);
		}

		#endregion

		#region Comptes Etalons

		/// <summary>
		/// Lecture des etalons de compte depuis le cache.
		/// </summary>
		private ParalleleFullCache<Guid, CompteEtalon, Guid> _paralleleFullCacheCompteEtalon => InstanceFor(_paralleleFullCacheDescriptionCompteEtalon);

		/// <summary>
		/// Charger la liste des Comptes Etalons dans un Thread dédié.
		/// </summary>
		/// <param name="e">Event contenant les paramètres.</param>
		/// <returns>Le résultat de l'opération.</returns>
		private static BusinessResult<List<CompteEtalon>> ChargerListeCompteEtalonParalleleFullCache(ParalleleCallBackEventArgs<Guid> e)
		{
			// The cache parameter is the company file id. Each company file has its own template
			// list.
			var dossierId = e.Parameter;
			ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
			// Préparer le résultat à retourner
			var result = new BusinessResult<List<CompteEtalon>>();
			// Templates are read page by page. A null cursor asks for the first page, and each
			// page's NextKey feeds the next call until it is null.
			Guid? cursorKey = null;
			var allCompteEtalon = new List<CompteEtalon>();
			PaginatedBusinessResult<Guid?, List<CompteEtalon>> compteEtalonDto;
			do
			{
				compteEtalonDto = ServiceProviderHelper<ICompteService>.Instance.ChargerListeCompteEtalonParPage(cursorKey, dossierId);
				if (compteEtalonDto.IsSuccess && compteEtalonDto.Value != null)
				{
					allCompteEtalon.AddRange(compteEtalonDto.Value);
					cursorKey = compteEtalonDto.NextKey;
				}
				//si on a une erreur sur un batch on s'arrête
				if (!compteEtalonDto.IsSuccess)
					break;
			} while (compteEtalonDto.NextKey != null);

			// Only the last page result is merged. Earlier pages succeeded or the loop would have
			// stopped.
			result.Merge(compteEtalonDto);
			if (result.IsSuccess)
			{
				result.Value = allCompteEtalon;
			}

			return result;
		}

		/// <summary>
		/// Charger la liste des Comptes Etalons du dossier spécifié du cache dans un Thread dédié.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		public void ChargerListeCompteEtalonAsync(Guid dossierId)
		{
			// Préchargement de la liste contenue dans la requête
			_paralleleFullCacheCompteEtalon.PreloadAsync(dossierId);
		}

		/// <summary>
		/// Charger la liste des <see cref="CompteEtalon" /> du dossier spécifié.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <returns>Le résultat de l'opération de chargement des <see cref="CompteEtalon" />.</returns>
		public BusinessResult<IEnumerable<CompteEtalon>> ChargerListeCompteEtalon(Guid dossierId)
		{
			// A cache miss loads all pages synchronously for this company file before returning.
			return _paralleleFullCacheCompteEtalon.Values(dossierId);
		}

		/// <summary>
		/// Charge un <see cref="CompteEtalon" /> associé au <see cref="Compte" /> spécifié
		/// </summary>
		/// <param name="compte"><see cref="Compte" /> qui va être demandé pour obtenir son étalon.</param>
		/// <param name="doitVerifierDroitCreation">booléen indiquant si l'on doit vérifier le droit de cration du compte etalon.</param>
		/// <param name="tailleNumeroCompteDossier">La longueur des numéros de comptes du dossier.</param>
		/// <returns>Le résultat de l'opération de chargement du <see cref="CompteEtalon" />.</returns>
		public BusinessResult<CompteEtalon> ChargerCompteEtalon(Compte compte, bool doitVerifierDroitCreation, int tailleNumeroCompteDossier)
		{
			// A null account or null CompteInfosBase throws here.
			return ChargerCompteEtalon(compte.DossierId, compte.CompteInfosBase.Compte, doitVerifierDroitCreation, tailleNumeroCompteDossier);
		}

		/// <summary>
		/// Charge un <see cref="CompteEtalon" /> associé au <see cref="Compte" /> spécifié
		/// </summary>
		/// <param name="dossierId">Identifiant du <see cref="Lanlavik.Compta.ComptaGenerale.Dossiers.Dossier" />.</param>
		/// <param name="numeroCompte">Numéro du <see cref="Compte" /> qui va être demandé pour obtenir son étalon.</param>
		/// <param name="doitVerifierDroitCreation">booléen indiquant si l'on doit vérifier le droit de cration du compte etalon.</param>
		/// <param name="tailleNumeroCompteDossier">La longueur des numéros de comptes du dossier.</param>
		/// <returns>Le résultat de l'opération de chargement du <see cref="CompteEtalon" />.</returns>
		public BusinessResult<CompteEtalon> ChargerCompteEtalon(Guid dossierId, string numeroCompte, bool doitVerifierDroitCreation, int tailleNumeroCompteDossier)
		{
			var result = new BusinessResult<CompteEtalon>();
			BusinessResult<IEnumerable<CompteEtalon>> listeCompteEtalon = ChargerListeCompteEtalon(dossierId);
			result.Merge(listeCompteEtalon);

			if (result.IsSuccess && listeCompteEtalon.Value != null)
			{
				// The match against templates is delegated to CompteRules with the file's account
				// length, and its result replaces the load result.
				result = CompteRules.RechercherCompteEtalon(numeroCompte, listeCompteEtalon.Value, doitVerifierDroitCreation, tailleNumeroCompteDossier);
			}

			return result;
		}

		/// <summary>
		/// Invalider le cache des comptes étalons.
		/// </summary>
		public void InvaliderCacheEtalon()
		{
			// All company files' templates are dropped. The next read reloads them from the
			// server.
			_paralleleFullCacheCompteEtalon.Clear();
		}

		#endregion

		#region Méthodes métier

		/// <summary>
		/// Charger ou crée depuis l'étalon, un élément <see cref="Compte" /> par numéro du compte.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="numeroCompte">Le numéro du compte.</param>
		/// <param name="tailleNoCompte">La taille du numero de compte.</param>
		/// <returns>Un résultat de type BusinessResult.</returns>
		public BusinessResult<Compte> ChargerCreerCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte, short tailleNoCompte)
		{
			return ChargerCreerCompteParNumero(true, dossierId, exerciceId, numeroCompte, tailleNoCompte);
		}

		/// <summary>
		/// Charger ou créer depuis l'étalon, un élément <see cref="Compte" /> par numéro du compte.
		/// </summary>
		/// <param name="remonteErreurSiCompteInexistant">Remonte en erreur si le compte est innexistant.</param>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="numeroCompte">Le numéro du compte.</param>
		/// <param name="tailleNoCompte">La taille du numero de compte.</param>
		/// <returns>Un résultat de type BusinessResult.</returns>
		public BusinessResult<Compte> ChargerCreerCompteParNumero(bool remonteErreurSiCompteInexistant, Guid dossierId, Guid exerciceId, string numeroCompte, short tailleNoCompte)
		{
			// Charger à partir du cache
			BusinessResult<Compte> compteRes = ChargerCompteParNumero(dossierId, exerciceId, numeroCompte);

			// si le compte n'existe pas on le crée depuis l'étalon
			if (compteRes.IsSuccess && compteRes.Value == null)
			{
				// Charger à partir du serveur
				BusinessResult<ResultatCreation> serverResult = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteService>.Instance.CreerCompteDepuisEtalonParNumero(dossierId, exerciceId, numeroCompte, null, null, tailleNoCompte);
				compteRes.Merge(serverResult);
				// No id back from the server means nothing was created. The error is added only
				// when the caller asked for one, and otherwise the result stays a null success
				// unless the server reported an error.
				if (serverResult.Value == null || serverResult.Value.IdResultat.IsNullOrEmpty())
				{
                    if (remonteErreurSiCompteInexistant)
                    {
						compteRes.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteInexistant", numeroCompte);
					}
				}
				else
				{
					//met à jour les query cache => les caches clients pris en compte
					BusinessResult<IEnumerable<Guid>> exerciceA = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ListerExercicesCreationPlanComptable(dossierId, exerciceId);
					compteRes.Merge(exerciceA);
					if (compteRes.IsSuccess && !exerciceA.Value.IsNullOrEmpty())
					{
						compteRes.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceA.Value, serverResult.Value, ProvenanceCreation.Compte));
						if (compteRes.IsSuccess)
						{
							//chargement du compte car il est potentiellement modifié par Synchroniser
							compteRes = ChargerCompteParId(dossierId, exerciceId, serverResult.Value.IdResultat.Value);
							if (compteRes.IsSuccess && compteRes.Value == null)
							{
                                if (remonteErreurSiCompteInexistant)
                                {
									compteRes.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteInexistant", numeroCompte);
								}
							}
						}
					}
				}
			}
			return compteRes;
		}

		/// <summary>
		/// Charger la liste de libellé de mouvements pour un compte.
		/// </summary>
		/// <param name="dossierId">Identifiant du Dossier.</param>
		/// <param name="exerciceId">Identifiant de l'exercice.</param>
		/// <param name="compteId">Identifiant du compte.</param>
		/// <returns>Un résultat de type BusinessResult.</returns>
		public BusinessResult<List<string>> ChargerLibellesMouvementsCompte(Guid dossierId, Guid exerciceId, Guid compteId)
		{
			// Préparer le résultat à retourner
			var result = new BusinessResult<List<string>> { Value = new List<string>() };

			// Charger à partir du cache
			BusinessResult<Compte> compteRes = ChargerCompteParId(dossierId, exerciceId, compteId);
			result.Merge(compteRes);

			// The account from the cache may lack its entry labels. Only in that case is it
			// reloaded from the server at the ParamSaisie content level.
			if (result.IsSuccess && compteRes.Value != null && compteRes.Value.CompteParamSaisie != null &&
				compteRes.Value.CompteParamSaisie.ListeCompteLibelleMouvement == null)
			{
				BusinessResult<Compte> compteRes2 = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteService>.Instance.ChargerCompteParId(dossierId, exerciceId, compteId, NiveauContenuCompte.ParamSaisie);
				result.Merge(compteRes2);

				if (result.IsSuccess && compteRes2.Value != null && compteRes2.Value.CompteParamSaisie != null &&
					compteRes2.Value.CompteParamSaisie.ListeCompteLibelleMouvement != null)
				{
					// The labels are written onto the cached account, so later calls find them
					// without a server call.
					compteRes.Value.CompteParamSaisie.ListeCompteLibelleMouvement = compteRes2.Value.CompteParamSaisie.ListeCompteLibelleMouvement;
				}
			}
			
			if (result.IsSuccess && compteRes.Value != null && compteRes.Value.CompteParamSaisie != null &&
				compteRes.Value.CompteParamSaisie.ListeCompteLibelleMouvement != null)
			{
				// Labels are returned sorted. The list is empty, never null, when the account has
				// no labels or any load fails.
				result.Value.AddRange(compteRes.Value.CompteParamSaisie.ListeCompteLibelleMouvement.Select(c => c.Libelle).OrderBy(l => l));
			}

			return result;
		}


		#endregion
	}
}
