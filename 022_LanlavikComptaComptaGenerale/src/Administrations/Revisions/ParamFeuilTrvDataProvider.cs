using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Provider pour les méthodes du paramétrage des feuilles de travail.
	/// </summary>
	public class ParamFeuilTrvDataProvider : BusinessDataProviderBase
	{
		/// <summary>
		/// Provider descriptor that callers use to resolve the shared instance of this provider, in
		/// the same way this class resolves its caches through InstanceFor.
		/// </summary>
		private static BusinessDataProviderDescription<ParamFeuilTrvDataProvider> _description = new BusinessDataProviderDescription<ParamFeuilTrvDataProvider>();
		public static BusinessDataProviderDescription<ParamFeuilTrvDataProvider> Description
		{
			get { return _description; }
		}

		/// <summary>
		/// The version cache has no explicit scope, while the worksheet cache below is Session
		/// scoped, so the two can differ in lifetime and must be cleared on their own.
		/// </summary>
		private static CacheDescription<System.Guid, VersionFeuilTrv> VersionCacheDescription = new CacheDescription<System.Guid, VersionFeuilTrv>();
		private static CacheDescription<System.Guid, FeuilleTravail> FeuilleTravailCacheDescription = new CacheDescription<System.Guid, FeuilleTravail>(Lanlavik.ComponentModel.ObjectScope.Context);

		private Cache<System.Guid, VersionFeuilTrv> CacheVersion
		{
			get { return InstanceFor(VersionCacheDescription); }
		}

		private Cache<System.Guid, FeuilleTravail> CacheFeuilleTravail
		{
			get { return InstanceFor(FeuilleTravailCacheDescription); }
		}

		/// <summary>
		/// Lie les versions des feuilles de travail au cache
		/// </summary>
		/// <param name="feuilTrvId"><see cref="Lanlavik.Data.EntityKey"/> identifiant technique de la feuille de travail.</param>
		/// <param name="domaineId"><see enref="Lanlavik.CFGIP.Common.Domaine"/> identifiant du domaine de l'utilisateur courrant.</param>
		private BusinessResult ChargerCacheVersion(System.Guid feuilTrvId, int domaineId)
		{
			// Suppression des versions précédement chargées
			ViderCacheVersions();
			// The version cache is always emptied before this call, so after a failed or null
			// result it stays Empty and the next read calls the service again.
			BusinessResult<List<VersionFeuilTrv>> resultat = ServiceProviderHelper<IParamFeuilTrvService>.Instance.ChargementListeVersion(feuilTrvId, domaineId);
			if (resultat.IsSuccess && resultat.Value != null)
			{
				// On met à jour le cache
				CacheVersion.Add(resultat.Value);
				// Complete is set only after a successful load, even when the list is empty, so an
				// empty list is cached and no further call is made for it.
				CacheVersion.State = Data.CacheState.Loaded;
			}
			return resultat;
		}

		/// <summary>
		/// Charger le cache des versions à partir d'une liste de versions.
		/// </summary>
		/// <param name="listVersionFeuilTrv">Liste des <see cref="VersionFeuilTrv"/></param>
		public void ChargerCacheVersionDepuisFeuilTrv(List<VersionFeuilTrv> listVersionFeuilTrv)
		{
			// Suppression des versions précédement chargées
			ViderCacheVersions();
			// A null or empty list leaves the cache cleared and Empty rather than Complete, so a
			// later call reloads.
			if (listVersionFeuilTrv != null && listVersionFeuilTrv.HasElement())
			{
				// On met à jour le cache
				CacheVersion.Add(listVersionFeuilTrv.OrderByDescending(x => x.Numero));
				// Versions are added highest number first, for example 3, 2, 1, assuming the cache
				// keeps the order in which items are added.
				CacheVersion.State = Data.CacheState.Loaded;
			}
		}

		/// <summary>
		/// Charger la liste de versions d'une feuille de travail.
		/// </summary>
		/// <param name="feuilTrvId"><see cref="Lanlavik.Data.EntityKey"/> identifiant technique de la feuille de travail.</param>
		/// <param name="domaineId"><see enref="Lanlavik.CFGIP.Common.Domaine"/> identifiant du domaine de l'utilisateur courrant.</param>
		/// <returns>Liste des <see cref="VersionFeuilTrv"/> </returns>
		public BusinessResult<List<VersionFeuilTrv>> ChargerListeVersion(System.Guid feuilTrvId, int domaineId)
		{
			// The cache holds the versions of a single worksheet at a time and is not keyed by
			// feuilTrvId, so a Complete cache is returned as is even when another worksheet id is
			// asked for; ViderCacheVersions must be called when the worksheet changes.
			BusinessResult<List<VersionFeuilTrv>> resultat = new BusinessResult<List<VersionFeuilTrv>>();
			//On teste si le cache n'est pas complet
			if (CacheVersion.State == CacheState.Loaded)
			{
				resultat.Value = CacheVersion.Values.ToList();
			}
			else
			{
				//On charge le cache si il ne l'est pas
				BusinessResult resultatCache = ChargerCacheVersion(feuilTrvId, domaineId);
				// Errors from the load are merged in, but Value is still set from the cache, so on
				// failure the caller gets an empty list together with the error.
				resultat.Merge(resultatCache);
				resultat.Value = CacheVersion.Values.ToList();
			}
			return resultat;
		}

		/// <summary>
		/// Charger la liste de versions d'une feuille de travail avec une liste de versions.
		/// </summary>
		/// <param name="listVersionFeuilTrv">liste de <see cref="VersionFeuilTrv"/> a ajouter dans le cache</param>
		/// <returns>Liste des <see cref="VersionFeuilTrv"/> </returns>
		public List<VersionFeuilTrv> ChargerListeVersionDepuisListeVersion(List<VersionFeuilTrv> listVersionFeuilTrv)
		{
			// The list passed in is ignored whenever the cache is already Complete.
			if (CacheVersion.State != CacheState.Loaded)
			{
				ChargerCacheVersionDepuisFeuilTrv(listVersionFeuilTrv);
			}

			return CacheVersion.Values.ToList();
		}

		/// <summary>
		/// Recupere la version d'une feuille de travail par son Guid Id
		/// </summary>
		/// <param name="versionFeuilTrvId"><see cref="Lanlavik.Data.EntityKey"/> identifiant technique de la version de la feuille de travail.</param>
		/// <returns>Objet <see cref="VersionFeuilTrv"/></returns>
		public VersionFeuilTrv GuidToVersion(System.Guid versionFeuilTrvId)
		{
			VersionFeuilTrv resultat;
			// Returns null for any version not loaded into the cache, including when the cache is
			// Empty; this never calls the service.
			if (CacheVersion.TryGetByTechnicalKey(versionFeuilTrvId, out resultat))
			{
				return resultat;
			}
			return null;
		}




		/// <summary>
		/// Vider le cache des versions de feuilles de travail.
		/// </summary>
		public void ViderCacheVersions()
		{
			CacheVersion.Clear();
			CacheVersion.State = Data.CacheState.Empty;
		}

		#region Cache Feuille de travail

		/// <summary>
		/// Charger le cache des feuilles de travail
		/// </summary>
		/// <returns><see cref="BusinessResult"/></returns>
		private BusinessResult ChargerCacheFeuilleTravail(Guid perimetreUtilisateurId)
		{
			// Suppression des feuilles précédement chargées
			ViderCacheFeuilles();

			// Charger la liste par page des feuilles de travail
			List<FeuilleTravail> listeTotalFeuille = new List<FeuilleTravail>();
			// Paging starts from a null key and goes on while the service returns a NextKey, so a
			// single page with no NextKey takes only one call.
			Guid? prochainePage = null;
			PaginatedBusinessResult<Guid?, List<FeuilleTravail>> pagedResult;
			do
			{
				pagedResult = ServiceProviderHelper<IParamFeuilTrvService>.Instance.ChargerListeFeuilTrvVersionProductionParPage(prochainePage, perimetreUtilisateurId);
				if (pagedResult.IsSuccess)
				{
					listeTotalFeuille.AddRange(pagedResult.Value);
					prochainePage = pagedResult.NextKey;
				}
				else
				{
					// On a failed page the loop stops, and pages already gathered are dropped
					// because the cache is filled only when the last page succeeded.
					break;
				}
			} while (prochainePage.HasValue);

			// Only the last page result is tested here. A final page that succeeded with a null
			// Value leaves the cache Empty, even if earlier pages returned worksheets.
			if (pagedResult.IsSuccess && pagedResult.Value != null)
			{
				// On met à jour le cache
				CacheFeuilleTravail.Add(listeTotalFeuille);
				CacheFeuilleTravail.State = CacheState.Loaded;
			}

			// Only the last page result is returned, so messages from earlier successful pages are
			// not passed to the caller.
			return pagedResult;
		}

		/// <summary>
		/// Charger la liste des feuilles de travail
		/// </summary>
		/// <returns>Liste<see cref="FeuilleTravail"/></returns>
		public BusinessResult<List<FeuilleTravail>> ChargerListeFeuilleTravail(Guid perimetreUtilisateurId)
		{
			BusinessResult<List<FeuilleTravail>> resultat = new BusinessResult<List<FeuilleTravail>>();

			// The perimeter id is not part of the cache key, so a Complete cache is returned for
			// any perimetreUtilisateurId until ViderCacheFeuilles is called.
			if (CacheFeuilleTravail.State == CacheState.Loaded)
			{
				resultat.Value = CacheFeuilleTravail.Values.ToList();
			}
			else
			{
				//On charge le cache si il ne l'est pas
				BusinessResult resultatCache = ChargerCacheFeuilleTravail(perimetreUtilisateurId);
				resultat.Merge(resultatCache);
				resultat.Value = CacheFeuilleTravail.Values.ToList();
			}
			return resultat;
		}

		/// <summary>
		/// Builds one lookup entry for each version of each cached worksheet, for example 2
		/// worksheets with 3 versions each give 6 entries.
		/// </summary>
		public BusinessResult<List<FeuilTrvVersionLookupEntite>> ChargerListeFeuilleTravailToutesVersions(Guid perimetreUtilisateurId)
		{
			BusinessResult<List<FeuilleTravail>> resultat = new BusinessResult<List<FeuilleTravail>>();
			BusinessResult<List<FeuilTrvVersionLookupEntite>> resultat2 = new BusinessResult<List<FeuilTrvVersionLookupEntite>>();
			//On teste si le cache n'est pas complet
			if (CacheFeuilleTravail.State == CacheState.Loaded)
			{
				resultat.Value = CacheFeuilleTravail.Values.ToList();
			}
			else
			{
				//On charge le cache si il ne l'est pas
				BusinessResult resultatCache = ChargerCacheFeuilleTravail(perimetreUtilisateurId);
				resultat.Merge(resultatCache);
				resultat.Value = CacheFeuilleTravail.Values.ToList();
			}

			// The lookup list is built only when the worksheet load succeeded; on failure Value
			// stays unset and the errors are carried over.
			resultat2.Merge(resultat);

			if (resultat2.IsSuccess)
			{
				resultat2.Value = ConstruireListeFeuilTrvVersionLookupEntite(resultat.Value);
			}

			return resultat2;
		}

		private static List<FeuilTrvVersionLookupEntite> ConstruireListeFeuilTrvVersionLookupEntite(List<FeuilleTravail> listeFeuille)
		{
			List<FeuilTrvVersionLookupEntite> listeResultat = new List<FeuilTrvVersionLookupEntite>();
			FeuilTrvVersionLookupEntite nouvelleFTVL = null;
			foreach (FeuilleTravail feuille in listeFeuille)
			{
				// Every worksheet must have a non-null ListeVersion. Worksheets with no versions
				// give no entries.
				foreach (VersionFeuilTrv version in feuille.ListeVersion)
				{
					nouvelleFTVL = new FeuilTrvVersionLookupEntite();
					nouvelleFTVL = new FeuilTrvVersionLookupEntite();
					nouvelleFTVL.Code = feuille.Code;
					nouvelleFTVL.Libelle = feuille.Libelle;
					nouvelleFTVL.NumVersion = version.Numero;
					nouvelleFTVL.TypeFeuille = feuille.TypeFeuille;
					// The key holds domaineId, versionId and feuilleId, the last two being read
					// back by DonnerFeuilTrvVersionLookupEntite.
					nouvelleFTVL.FeuilTrvVersionKey = CreerFeuilTrvVersionLookupEntiteKey(feuille.DomaineId, version.Id, feuille.Id);
					
					// Classeur is left unset when the version has no InfoTableur.
					if (version.InfoTableur != null)
					{
						nouvelleFTVL.Classeur = version.InfoTableur.Tableur;
					}
					listeResultat.Add(nouvelleFTVL);
				}
			}

			return listeResultat;
		}

		public FeuilTrvVersionLookupEntite DonnerFeuilTrvVersionLookupEntite(EntityKey cle)
		{
			// The key must hold Guid values under "feuilleId" and "versionId", as made by
			// CreerFeuilTrvVersionLookupEntiteKey. Only the cache is searched, so a worksheet that
			// is not loaded gives null.
			FeuilleTravail feuille = GuidToFeuilleTravail((System.Guid)cle["feuilleId"]);

			return ConstruireFeuilTrVersionLookupEntite(feuille, (System.Guid)cle["versionId"]);
		}

		/// <summary>
		/// Returns null when feuille is null. idVersion must match one of the worksheet's versions,
		/// because the result of FirstOrDefault is used without a null check.
		/// </summary>
		public static FeuilTrvVersionLookupEntite ConstruireFeuilTrVersionLookupEntite(FeuilleTravail feuille, System.Guid idVersion)
		{
			FeuilTrvVersionLookupEntite laFTVL = null;
			if (feuille != null)
			{
				laFTVL = new FeuilTrvVersionLookupEntite();

				VersionFeuilTrv version = feuille.ListeVersion.FirstOrDefault(lv => lv.Id.IsEqual(idVersion));
								
				laFTVL = new FeuilTrvVersionLookupEntite();
				laFTVL.Code = feuille.Code;
				laFTVL.Libelle = feuille.Libelle;
				laFTVL.NumVersion = version.Numero;
				laFTVL.TypeFeuille = feuille.TypeFeuille;
				laFTVL.FeuilTrvVersionKey = CreerFeuilTrvVersionLookupEntiteKey(feuille.DomaineId, idVersion, feuille.Id);
				if (version.InfoTableur != null)
				{
					laFTVL.Classeur = version.InfoTableur.Tableur;
				}
			}
			return laFTVL;
		}

		private static EntityKey CreerFeuilTrvVersionLookupEntiteKey(Int32 domaineId, System.Guid versionId, System.Guid feuilleId)
		{
			// The entity type object keeps the key untyped, so it can be used as a plain lookup
			// key.
			EntityKey key = new EntityKey(typeof(object)); //On renvoie object car on ne veut pas typer la clé du LookUp

			key.AddValue("domaineId", domaineId);
			key.AddValue("versionId", versionId);
			key.AddValue("feuilleId", feuilleId);

			return key;
		}

		/// <summary>
		/// Recupere la feuille de travail par son Guid Id
		/// </summary>
		/// <param name="feuilTrvId"><see cref="Lanlavik.Data.EntityKey"/> identifiant technique de la feuille de travail.</param>
		/// <returns>Objet <see cref="FeuilleTravail"/></returns>
		public FeuilleTravail GuidToFeuilleTravail(System.Guid feuilTrvId)
		{
			FeuilleTravail resultat;
			if (CacheFeuilleTravail.TryGetByTechnicalKey(feuilTrvId, out resultat))
			{
				return resultat;
			}
			return null;
		}

		/// <summary>
		/// Recuperer une feuille de travail depuis le cache a partir de son id fonctionnel
		/// </summary>
		/// <param name="feuilTrvIdFonctionnel">Guid id fonctionnel de la feuille de travail</param>
		/// <returns>Objet <see cref="FeuilleTravail" /></returns>
		public FeuilleTravail IdFonctionnelToFeuilleTravail(System.Guid feuilTrvIdFonctionnel)
		{
			FeuilleTravail feuilleFinale = null;

			// Searches only the loaded worksheets with a linear scan and returns the first match,
			// or null when none matches.
			IEnumerable<FeuilleTravail> feuilleTotal = CacheFeuilleTravail.Values.Where(feuille => object.Equals(feuille.IdFonctionnel, feuilTrvIdFonctionnel));

			if(feuilleTotal != null && feuilleTotal.Any())
			{
				feuilleFinale = feuilleTotal.First();
			}

			return feuilleFinale;
		}

		/// <summary>
		/// Vider le cache des feuilles de travail.
		/// </summary>
		public void ViderCacheFeuilles()
		{
			CacheFeuilleTravail.Clear();
			CacheFeuilleTravail.State = CacheState.Empty;
		}

		/// <summary>
		/// Ajouter une nouvelle feuille de travail dans le cache.
		/// </summary>
		/// <param name="feuille">Feuille de travail <see cref="FeuilleTravail"/>.</param>
		public void AjouterNouvelleFeuilleDansCache(FeuilleTravail feuille)
		{
			// This does not change the cache State, so a worksheet added to an Empty cache does
			// not stop the full load from running later.
			CacheFeuilleTravail.Add(feuille);
		}

		/// <summary>
		/// Supprimer la feuille de travail dans le cache.
		/// </summary>
		/// <param name="feuilleId">Id de la feuille.</param>
		public void SupprimerFeuilleDansCache(Guid feuilleId)
		{
			CacheFeuilleTravail.RemoveByTechnicalKey(feuilleId);
		}

		/// <summary>
		/// Modifier la feuille de travail dans le cache.
		/// </summary>
		/// <param name="feuille">Feuille de travail <see cref="FeuilleTravail"/>.</param>
		public void ModifierFeuilleDansCache(FeuilleTravail feuille)
		{
			// Update is done as remove then add, keyed on feuille.Id.
			SupprimerFeuilleDansCache(feuille.Id);
			AjouterNouvelleFeuilleDansCache(feuille);
		}

		#endregion

		/// <summary>
		/// Static, and bypasses the cache: the library is always read fresh from the service and
		/// shows a wait dialog meanwhile.
		/// </summary>
		public static BusinessResult<List<FeuilleTravail>> ChargerBibliotheque(Guid perimetreUtilisateurCourantId)
		{
			var resultat = new BusinessResult<List<FeuilleTravail>>();
			var waitingTime = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.TitreFenetreAttenteChargement", System.Globalization.CultureInfo.CurrentUICulture);

			// on active "Wait cursor"
			Wait.ShowWaitStatus();
			// ouverture de wait avec le message
			new Wait().Start(Lanlavik.WaitDialogMode.Message, Lanlavik.WaitOptions.None, waitingTime);

			// The finally block closes the wait dialog even if a service call throws.
			try
			{
				// Charger la bibliothèque de feuille de travail
				List<FeuilleTravail> listeTotalFeuille = new List<FeuilleTravail>();
				Guid? prochainePage = null;
				PaginatedBusinessResult<Guid?, List<FeuilleTravail>> pagedResult;
				do
				{
					pagedResult = ServiceProviderHelper<IParamFeuilTrvService>.Instance.ChargerListeFeuilleTravailParPerimetreRattachementParPage(prochainePage, perimetreUtilisateurCourantId, false);
					// Every page result is merged, so messages from all pages are kept, not only
					// those of the last page.
					resultat.Merge(pagedResult);
					if (pagedResult.IsSuccess)
					{
						listeTotalFeuille.AddRange(pagedResult.Value);
						prochainePage = pagedResult.NextKey;
					}
					else
					{
						break;
					}
				} while (prochainePage.HasValue);

				// After a failed page, Value holds the pages read before the failure along with
				// the merged error.
				resultat.Value = listeTotalFeuille;
			}
			finally
			{
				Wait.DefaultWaitService.Stop();
			}
			return resultat;
		}
	}


}
