using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Provider pour les méthodes du paramétrage des programmes de travail.
	/// </summary>
	public class ParamProgTravailDataProvider : BusinessDataProviderBase
	{
		private static BusinessDataProviderDescription<ParamProgTravailDataProvider> _description = new BusinessDataProviderDescription<ParamProgTravailDataProvider>();
		public static BusinessDataProviderDescription<ParamProgTravailDataProvider> Description
		{
			get { return _description; }
		}

		/// <summary>
		/// Both caches are resolved through InstanceFor and have no key for domain or program, so
		/// each holds data for a single context until it is cleared.
		/// </summary>
		private static CacheDescription<System.Guid, ProgTravailDomaine> ProgTravailCacheDescription = new CacheDescription<System.Guid, ProgTravailDomaine>();
		private static CacheDescription<System.Guid, VersionProgTravail> VersionCacheDescription = new CacheDescription<System.Guid, VersionProgTravail>();

		private Cache<System.Guid, ProgTravailDomaine> CacheProgTravail
		{
			get { return InstanceFor(ProgTravailCacheDescription); }
		}

		private Cache<System.Guid, VersionProgTravail> CacheVersion
		{
			get { return InstanceFor(VersionCacheDescription); }
		}

		private PerimetreDataProvider PerimetreDataProvider
		{
			get { return InstanceFor(PerimetreDataProvider.DefaultDescription); }
		}

		/// <summary>
		/// Charger la liste des programmes de travail pour un domaine.
		/// </summary>
		/// <param name="domaineUtilisateurId"><see cref="Domaine"/> Domaine de l'utilisateur courant.</param>
		/// <returns>Liste de <see cref="ProgTravailDomaine"/></returns>
		public BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravail(int domaineUtilisateurId)
		{
			BusinessResult<List<ProgTravailDomaine>> resultat = new BusinessResult<List<ProgTravailDomaine>>();

			//On teste si le cache n'est pas complet
			if (CacheProgTravail.State == CacheState.Loaded)
			{
				resultat.Value = CacheProgTravail.Values.ToList();
			}
			else
			{
				//On charge le cache si il ne l'est pas
				BusinessResult resultatCache = ChargementDansCacheProgTravail(domaineUtilisateurId);
				resultat.Merge(resultatCache);
				resultat.Value = CacheProgTravail.Values.ToList();
			}
			return resultat;
		}

		/// <summary>
		/// Recuperer le premier programme de travail.
		/// </summary>
		/// <param name="domaineUtilisateurId"><see cref="Domaine"/> Domaine de l'utilisateur courant.</param>
		/// <returns><see cref="ProgTravailDomaine"/></returns>
		public BusinessResult<ProgTravailDomaine> DonnerPremierProgTravail(int domaineUtilisateurId)
		{
			BusinessResult<ProgTravailDomaine> resultat = new BusinessResult<ProgTravailDomaine>();

			BusinessResult<List<ProgTravailDomaine>> resultatProg = ChargerListeProgTravail(domaineUtilisateurId);
			resultat.Merge(resultatProg);
			if (resultatProg.IsSuccess)
			{
				// Gives the first program in cache order, or null when the list is empty.
				resultat.Value = resultatProg.Value.FirstOrDefault();
			}

			return resultat;
		}

		/// <summary>
		/// Recuperer le programme de travail par son id
		/// </summary>
		/// <param name="progTravailId">Guid id du programme </param>
		/// <param name="domaineUtilisateurId"><see cref="Domaine"/> Domaine de l'utilisateur courant.</param>
		public BusinessResult<ProgTravailDomaine> DonnerProgTravailParId(Guid? progTravailId, int domaineUtilisateurId)
		{
			BusinessResult<ProgTravailDomaine> resultat = new BusinessResult<ProgTravailDomaine>();

			BusinessResult<List<ProgTravailDomaine>> resultatProg = ChargerListeProgTravail(domaineUtilisateurId);
			resultat.Merge(resultatProg);
			if (resultatProg.IsSuccess)
			{
				// Uses IsEqual on a nullable id, and gives null when no program matches.
				resultat.Value = resultatProg.Value.Find(x => x.ProgTravailId.IsEqual(progTravailId));
			}

			return resultat;
		}

		/// <summary>
		/// Charger le cache des programmes de travail
		/// </summary>
		/// <param name="domaineUtilisateurId"><see cref="Domaine"/> Domaine de l'utilisateur courant.</param>
		/// <returns>Résultat <see cref="BusinessResult"/></returns>
		private BusinessResult ChargementDansCacheProgTravail(int domaineUtilisateurId)
		{
			BusinessResult resultat = new BusinessResult();

			// Recuperer le périmetre associé au domaine
			List<Guid> listePerimetreRattachement = new List<Guid>();
			BusinessResult<Perimetre> resultatPerim = PerimetreDataProvider.DonnerPerimetreParDomaineId(domaineUtilisateurId);
			resultat.Merge(resultatPerim);
			// When no perimeter is found for the domain, nothing is loaded and the cache stays
			// Empty. The result then holds only the perimeter lookup outcome.
			if (resultatPerim.IsSuccess && resultatPerim.Value != null)
			{
				listePerimetreRattachement.Add(resultatPerim.Value.Id);

				//Recupère la liste des périmetre qui sont du droit de l'utilisateur courant.
				BusinessResult<List<DroitPerimetre>> resultatDroit = ServiceProviderHelper<IPerimetreService>.Instance.LireListeDroitPerimetre(resultatPerim.Value.Id);
				if (resultatDroit.IsSuccess && resultatDroit.Value != null)
				{
					// The programs are read for the domain's own perimeter plus every perimeter
					// granted through DroitPerimetre. If reading the rights fails, only the own
					// perimeter is used.
					listePerimetreRattachement.AddRange(resultatDroit.Value.Select(x => x.ParametragePerimetreId));
				}
				resultat.Merge(resultatDroit);

				// Charger la liste pour le périmetre
				BusinessResult<List<ProgTravailDomaine>> resultatProgTravail = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeProgTravail(listePerimetreRattachement, resultatPerim.Value.Id, NiveauContenuProgTravail.Standard);
				if (resultatProgTravail.IsSuccess && resultatProgTravail.Value != null)
				{
					CacheProgTravail.Add(resultatProgTravail.Value);
					CacheProgTravail.State = CacheState.Loaded;
				}
				else
				{
					// The program load result is merged only when it fails, so on success its
					// messages are not passed on.
					resultat.Merge(resultatProgTravail);
				}
			}
			return resultat;
		}

		/// <summary>
		/// Charger la liste des versions du programme de travail.
		/// </summary>
		/// <param name="progTravailId">Guid id du programme </param>
		/// <param name="progTravailDomainId"><see cref="Domaine"/> Domaine de l'utilisateur courant.</param>
		/// <returns>Liste <see cref="VersionProgTravail"/></returns>
		public BusinessResult<List<VersionProgTravail>> ChargerListeVersion(Guid progTravailId, int progTravailDomainId)
		{
			BusinessResult<List<VersionProgTravail>> resultat = new BusinessResult<List<VersionProgTravail>>();

			//On teste si le cache n'est pas complet
			if (CacheVersion.State == CacheState.Loaded)
			{
				resultat.Value = CacheVersion.Values.ToList();
			}
			else
			{
				//On charge le cache si il ne l'est pas
				BusinessResult resultatCache = ChargementDansCacheVersion(progTravailId, progTravailDomainId);
				resultat.Merge(resultatCache);
				resultat.Value = CacheVersion.Values.ToList();
			}
			return resultat;
		}

		/// <summary>
		/// Donner le numéro de la version.
		/// </summary>
		/// <param name="versionId">Guid id de la version </param>
		/// <param name="progTravailId">Guid id du programme</param>
		/// <param name="progTravailDomaineId">Id du <see cref="Domaine"/> du programme</param>
		/// <returns>Le numéro de la version.</returns>
		public BusinessResult<string> DonnerNumeroVersionParId(Guid versionId, Guid progTravailId, int progTravailDomaineId)
		{
			BusinessResult<string> resultat = new BusinessResult<string>();

			//On teste si le cache n'est pas complet
			if (CacheVersion.State == CacheState.Loaded)
			{
				VersionProgTravail versionResultat;
				// A versionId that is not in the cache leaves Value null without any error.
				if (CacheVersion.TryGetByTechnicalKey(versionId, out versionResultat))
				{
					resultat.Value = versionResultat.Numero;
				}
			}
			else
			{
				//On charge le cache si il ne l'est pas
				BusinessResult resultatCache = ChargementDansCacheVersion(progTravailId, progTravailDomaineId);
				resultat.Merge(resultatCache);
				VersionProgTravail versionResultat;
				if (CacheVersion.TryGetByTechnicalKey(versionId, out versionResultat))
				{
					resultat.Value = versionResultat.Numero;
				}
			}
			return resultat;
		}

		/// <summary>
		/// Donner la version.
		/// </summary>
		/// <param name="versionId">Guid id de la version</param>
		/// <param name="progTravailId">Guid id du programme</param>
		/// <param name="progTravailDomaineId">Id du <see cref="Domaine"/> du programme</param>
		/// <returns><see cref="VersionProgTravail"/></returns>
		public BusinessResult<VersionProgTravail> DonnerVersionParId(Guid versionId, Guid progTravailId, int progTravailDomaineId)
		{
			BusinessResult<VersionProgTravail> resultat = new BusinessResult<VersionProgTravail>();
			VersionProgTravail versionResultat;

			//On teste si le cache n'est pas complet
			if (CacheVersion.State == CacheState.Loaded)
			{
				if (CacheVersion.TryGetByTechnicalKey(versionId, out versionResultat))
				{
					resultat.Value = versionResultat;
				}
			}
			else
			{
				//On charge le cache si il ne l'est pas
				BusinessResult resultatCache = ChargementDansCacheVersion(progTravailId, progTravailDomaineId);
				resultat.Merge(resultatCache);
				if (CacheVersion.TryGetByTechnicalKey(versionId, out versionResultat))
				{
					resultat.Value = versionResultat;
				}
			}
			return resultat;
		}

		/// <summary>
		/// Donner le libelle du statut de la version.
		/// </summary>
		/// <param name="versionId">Guid id de la version</param>
		/// <param name="progTravailId">Guid id du programme</param>
		/// <param name="progTravailDomaineId">Domaine du programme</param>
		public BusinessResult<string> DonnerLibelleStatutVersionParId(Guid versionId, Guid progTravailId, int progTravailDomaineId)
		{
			BusinessResult<string> resultat = new BusinessResult<string>();

			//On teste si le cache n'est pas complet
			if (CacheVersion.State == CacheState.Loaded)
			{
				VersionProgTravail versionResultat;
				if (CacheVersion.TryGetByTechnicalKey(versionId, out versionResultat))
				{
					resultat.Value = EnumHelper.GetResourceString(versionResultat.Statut);
				}
			}
			else
			{
				//On charge le cache si il ne l'est pas
				BusinessResult resultatCache = ChargementDansCacheVersion(progTravailId, progTravailDomaineId);
				resultat.Merge(resultatCache);
				VersionProgTravail versionResultat;
				if (CacheVersion.TryGetByTechnicalKey(versionId, out versionResultat))
				{
					resultat.Value = EnumHelper.GetResourceString(versionResultat.Statut);
				}
			}
			return resultat;
		}

		/// <summary>
		/// Donner le libellé du perimetre de la version
		/// </summary>
		/// <param name="versionId">Guid id de la version</param>
		/// <param name="progTravailId">Guid id du programme</param>
		/// <param name="progTravailDomaineId">Domaine du programme</param>
		public BusinessResult<string> DonnerLibellePerimetreVersionParId(Guid versionId, Guid progTravailId, int progTravailDomaineId)
		{
			BusinessResult<string> resultat = new BusinessResult<string>();

			Guid? perimetreId = null;
			//On teste si le cache n'est pas complet
			if (CacheVersion.State == CacheState.Loaded)
			{
				VersionProgTravail versionResultat;
				if (CacheVersion.TryGetByTechnicalKey(versionId, out versionResultat))
				{
					perimetreId = versionResultat.PerimetreId;
				}
			}
			else
			{
				//On charge le cache si il ne l'est pas
				BusinessResult resultatCache = ChargementDansCacheVersion(progTravailId, progTravailDomaineId);
				resultat.Merge(resultatCache);
				VersionProgTravail versionResultat;
				if (CacheVersion.TryGetByTechnicalKey(versionId, out versionResultat))
				{
					perimetreId = versionResultat.PerimetreId;
				}
			}

			BusinessResult<string> resultatFinal = new BusinessResult<string>();
			// When the version is not found, its PerimetreId is null, or the load failed, an empty
			// result is returned and the earlier errors are dropped.
			if (resultat.IsSuccess && perimetreId != null)
			{
				resultatFinal = InstanceFor(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(perimetreId.Value);
				resultatFinal.Merge(resultat);
			}
			return resultatFinal;
		}

		/// <summary>
		/// Vider le cache des versions de programmes
		/// </summary>
		public void ViderCacheVersions()
		{
			CacheVersion.Clear();
			CacheVersion.State = Data.CacheState.Empty;
		}

		/// <summary>
		/// Vider le cache des programmes de travail
		/// </summary>
		public void ViderCacheProgrammes()
		{
			CacheProgTravail.Clear();
			CacheProgTravail.State = Data.CacheState.Empty;
		}

		/// <summary>
		/// Charger le cache avec la liste des versions du programme
		/// </summary>
		/// <param name="progTravailId">Guid id du programme de travail </param>
		/// <param name="progTravailDomainId"><see cref="Domaine"/> Domaine du programme.</param>
		/// <returns>Résultat <see cref="BusinessResult"/></returns>
		private BusinessResult ChargementDansCacheVersion(Guid progTravailId, int progTravailDomainId)
		{
			// Unlike the worksheet provider, this does not clear the cache before adding, so the
			// cache is expected to be emptied by the caller first.
			BusinessResult<List<VersionProgTravail>> resultat = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeVersion(progTravailId, progTravailDomainId);
			if (resultat.IsSuccess && resultat.Value != null)
			{
				// On met à jour le cache
				CacheVersion.Add(resultat.Value);
				// Complete is set even for an empty version list, which stops further calls to the
				// service.
				CacheVersion.State = Data.CacheState.Loaded;
			}

			return resultat;
		}

		/// <summary>
		/// Ajouter la nouvelle version dans le cache.
		/// </summary>
		/// <param name="version"><see cref="VersionProgTravail"/></param>
		public void AjouterNouvelleVersionDansCache(VersionProgTravail version)
		{
			// Adds to whatever is cached and leaves State unchanged.
			CacheVersion.Add(version);
		}

		/// <summary>
		/// Mise a jour des programmes de travail dans le cache.
		/// </summary>
		/// <param name="domaineUtilisateurId"><see cref="Domaine"/> Domaine de l'utilisateur courant.</param>
		public BusinessResult MajProgTravailDansCache(int domaineUtilisateurId)
		{
			//on vide le cache
			CacheProgTravail.Clear();
			CacheProgTravail.State = Data.CacheState.Empty;
			//on le recharge
			return ChargementDansCacheProgTravail(domaineUtilisateurId);
		}
	}
}
