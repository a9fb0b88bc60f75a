/*
 * Works out which functionalities and modules a collaborator may use, choosing the source by the
 * application's operating mode. LireListeFonctionnalitesDroitsUtilisateur is the entry point: it
 * reads through the CFGIP rights provider, through a cached call to the external V1 rights
 * service, or from a cached collaborative client dossier.
 * EstAuMoinsUnModuleActifEnTenantCompteDroitColla builds on that list to test module codes.
 * EstModuleGenActif and EstModuleGedActif answer from a shared module cache filled by the same
 * external service. Failures are reported by merging into BusinessResult values, not by
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using TypeAccesComptaCollaboratif = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.TypeAccesComptaCollaboratif;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
	/// <summary>
	/// Answers are cached process-wide, so the first load of each cache is reused for every later
	/// call in the process until a cache is reset; the features of the integrated mode are kept
	/// per collaborator.
	/// </summary>
	public class DroitsComptaDataProvider : BusinessDataProviderBase
    {
		/// <summary>
		/// Application-scoped description that callers pass to InstanceFor to obtain this provider.
		/// </summary>
		public static BusinessDataProviderDescription<DroitsComptaDataProvider> DefaultDescription { get; } = new BusinessDataProviderDescription<DroitsComptaDataProvider>(ObjectScope.Application);

        #region Components

        private DroitsDataProvider _droitsDataProvider;
		/// <summary>
		/// Resolved on first access and then reused for every later rights query made through this
		/// instance.
		/// </summary>
		private DroitsDataProvider DroitDataProviderCfgip
		{
			get
			{
				if(_droitsDataProvider == null)
				{
					_droitsDataProvider = InstanceFor(DroitsDataProvider.DefaultDescription);
                }
                return _droitsDataProvider;
			}
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Retourne la liste de fonctionnalités du droit ayant droit pour CO
        /// </summary>
        public IEnumerable<Fonctionnalite> LireListeFonctionnalitesDroitsUtilisateur(string codeCollaborateur, Guid? dossierId, ModeFonctionnementApplication modeFonctionnement, out BusinessResult br)
        {
            // Stays null when the mode matches none of the cases below; br starts empty and
            // collects the errors of every call made on the way.
            IEnumerable<Fonctionnalite> listFonctionnalites = null;
            br = new BusinessResult();
            switch (modeFonctionnement)
            {
                case ModeFonctionnementApplication.Prestataire:
					// In Prestataire mode the source of the list depends on whether rights
					// management is active for Tortalia.
					var estActifFgt = DroitDataProviderCfgip.GestionDesDroitsActivee(Lanlavik.CFGIP.Common.Application.Tortalia, out var brFgt);
					br.Merge(brFgt);
					//En 10.7 Nous ne sommes plus actif FGT on devrait pas par ici mais imposible d'empecher nativement WebApp et rich de désactiver le FGT
					//donc si c'est désactivé on admet que je modifie manuellement l'ACL fonctionnalité_droit_fct pour accepter le ALL cad allow
					if (br.IsSuccess && estActifFgt)
					{
						// Cached for the whole process, one list per collaborator.
						listFonctionnalites = CheckCacheFonctionnaliteCollaborateurCO(codeCollaborateur, br);
					}
					else
					{
						// Also reached when the activity check itself fails: br is then already
						// failed, and the CFGIP errors are merged on top of it.
						listFonctionnalites = DroitDataProviderCfgip.LireListeFonctionnalitesDroitsUtilisateur(Lanlavik.CFGIP.Common.Application.Tortalia, codeCollaborateur, dossierId, out var brListFonctionnalites);
						br.Merge(brListFonctionnalites);

					}
                    break;
                case ModeFonctionnementApplication.Individuel:
                    // Individuel mode reads from CFGIP on every call, with no cache in this class.
                    listFonctionnalites = DroitDataProviderCfgip.LireListeFonctionnalitesDroitsUtilisateur(Lanlavik.CFGIP.Common.Application.Tortalia, codeCollaborateur, dossierId, out var brListFonctionnalitesInd);
                    br.Merge(brListFonctionnalitesInd);
                    break;
                case ModeFonctionnementApplication.Partenaire:
                    // Partenaire mode ignores the collaborator code; the dossier alone decides the
                    // list.
                    listFonctionnalites = ObtenirListeFonctionnaliteAccessibleModePartenaireInterfaceWindows(dossierId, br);
                    break;
            }
            return listFonctionnalites;
        }

        private IEnumerable<Fonctionnalite> ObtenirListeFonctionnaliteAccessibleModePartenaireInterfaceWindows(Guid? dossierId, BusinessResult br)
        {
            // A null or empty dossier id gives an empty list rather than null.
            if (GuidHelper.IsNullOrEmpty(dossierId))
            {
                return new List<Fonctionnalite>();
            }
            if (!InstanceFor(dossierClientCollaboratifCacheDescription).TryGetByTechnicalKey(dossierId.Value,
	                    out var dc))
            {
	            // On a cache miss the dossier is loaded for the currently authenticated user and
	            // then stored under the dossier id.
	            var brCOLLA =
		            ServiceProviderHelper<IDossierService>.Instance.ChargerDossierClientCollaboratif(
			            dossierId.Value, ClientContext.Current.AuthenticatedUser.Id);
	            br.Merge(brCOLLA);
	            dc = brCOLLA.Value;
	            InstanceFor(dossierClientCollaboratifCacheDescription).Add(dc);
            }
            // The list is derived as for read-write access to the collaborative dossier.
            return DroitsRules.ObtenirListeFonctionnaliteAccessibleModePartenaire(dc, TypeAccesComptaCollaboratif.LectureEcriture);
        }

        private IEnumerable<Fonctionnalite> CheckCacheFonctionnaliteCollaborateurCO(string codeCollaborateur, BusinessResult br)
        {
            // Keyed by collaborator code, with a null code stored and looked up as string.Empty.
            Cache<string, List<Fonctionnalite>> cache = InstanceFor(FonctionnaliteCollaborateurCOCacheDescription);

            // The collaborator stays absent after a failed call, so the next call retries the service.
            if (!cache.TryGetByTechnicalKey(codeCollaborateur ?? string.Empty, out var fonctionnalites))
            {
                fonctionnalites = new List<Fonctionnalite>();
                // The V1 answer is turned into a BusinessResult tagged with the
                // DroitFonctionnalite error kind before being merged.
                SimpleBusinessResultV2<List<FonctionnaliteV1>> result = ServiceProvider.Instance.GetService<IDroitsServiceV1>().LireListeFonctionnalitesCollaborateurPourCompta(ExternalServicesHelper.ExternalContextV1, codeCollaborateur);
				br.Merge(BusinessResultHelper.CreateFrom(result, BusinessErrorKindsCompta.Common.DroitFonctionnalite));
                if (result.IsSuccess)
                {
					// Each converted entry is tagged with Tortalia as its application.
					foreach(var tmp in ConvertiListeFonctionnaliteV1EnListeFonctionnalite(result.Value, Lanlavik.CFGIP.Common.Application.Tortalia))
					{
						fonctionnalites.Add(tmp);
					}

					cache.Add(codeCollaborateur ?? string.Empty, fonctionnalites);
                }
            }
            // ToList hands back a new list, so a caller changing it leaves the cached list intact;
            // after a failed call it is empty.
            return fonctionnalites.ToList();
        }

        /// <summary>
        /// Recursive copy of the V1 tree. A null input yields an empty list, and children keep the
        /// parent's application id: one V1 entry with two children becomes one Fonctionnalite whose
        /// Fonctionnalites holds two entries.
        /// </summary>
        private static List<Fonctionnalite> ConvertiListeFonctionnaliteV1EnListeFonctionnalite(IEnumerable<FonctionnaliteV1> listeFonctionnalitesV1, Lanlavik.CFGIP.Common.Application applicationId)
        {
            List<Fonctionnalite> resultat = new List<Fonctionnalite>();
            if (listeFonctionnalitesV1 != null)
            {
                foreach (var fonction in listeFonctionnalitesV1)
                {
                    Fonctionnalite fonctionnalite = new Fonctionnalite();
                    fonctionnalite.ApplicationId = applicationId;
                    fonctionnalite.Code = fonction.Code;
                    fonctionnalite.Libelle = fonction.Libelle;
                    fonctionnalite.ModuleApplicatifCode = fonction.ModuleApplicatifCode;
                    fonctionnalite.Fonctionnalites = ConvertiListeFonctionnaliteV1EnListeFonctionnalite(fonction.FonctionnalitesFilles, applicationId);

                    resultat.Add(fonctionnalite);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Retourne vrai si le module GEN est actif
        /// </summary>
        public BusinessResult<bool> EstModuleGenActif()
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            // Outside Prestataire mode the answer is false without any cache or service access.
            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Prestataire)
            {
                result.Value = false;
            }
            else
            {
                Cache<string, DroitsModuleGI> cache = InstanceFor(DroitsModuleGICacheDescription);

                // Each code is loaded on its first use: GEN and GED share the cache but each
                // writes only its own entry.
                if (!cache.ContainsByTechnicalKey("GEN"))
                {
                    // The billing-base answer serves as the GEN flag. A failed call is stored as
                    // inactive, so it is not retried while the entry stays cached, and its error
                    // is merged only into the call that loaded it.
                    SimpleBusinessResultV2<bool> res = ServiceProvider.Instance.GetService<IDroitsServiceV1>().EstBaseFacturation(ExternalServicesHelper.ExternalContextV1);
                    result.Merge(BusinessResultHelper.CreateFrom(res, BusinessErrorKindsCompta.Common.DroitFonctionnalite));
                    cache.Add(new DroitsModuleGI { CodeModule = "GEN", Actif = res.IsSuccess && res.Value });
                    cache.State = CacheState.Loaded;
                }

                // result.Value keeps its default false if the entry cannot be read back.
                if (cache.TryGetByTechnicalKey("GEN", out DroitsModuleGI r))
                {
                    result.Value = r.Actif;
                }
            }

            return result;
        }

        /// <summary>
        /// Retourne vrai si le module GED est actif
        /// </summary>
        public BusinessResult<bool> EstModuleGedActif()
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Prestataire)
            {
                result.Value = false;
            }
            else
            {
                Cache<string, DroitsModuleGI> cache = InstanceFor(DroitsModuleGICacheDescription);

                if (!cache.ContainsByTechnicalKey("GED"))
                {
                    SimpleBusinessResultV2<bool> res = ServiceProvider.Instance.GetService<IDroitsServiceV1>().EstBaseFacturation(ExternalServicesHelper.ExternalContextV1);
                    result.Merge(BusinessResultHelper.CreateFrom(res, BusinessErrorKindsCompta.Common.DroitFonctionnalite));
                    // Shares the cache and the same service call with EstModuleGenActif, each code
                    // with its own entry.
                    cache.Add(new DroitsModuleGI { CodeModule = "GED", Actif = res.IsSuccess && res.Value });
                    cache.State = CacheState.Loaded;
                }

                // Same lookup as for GEN: the value comes from the cached entry, whether it was
                // just added or loaded earlier.
                if (cache.TryGetByTechnicalKey("GED", out DroitsModuleGI r))
                {
                    result.Value = r.Actif;
                }
            }

            return result;
        }

        /// <summary>
        /// Retourne vrai si le collaborateur a un accès à au moins un des modules contenus dans @param[modules]
        /// </summary>
        /// <param name="modules">modules à tester</param>
        public BusinessResult<bool> EstAuMoinsUnModuleActifEnTenantCompteDroitColla(string codeCollaborateur,
	        Guid? dossierId,
	        ModeFonctionnementApplication modeFonctionnement, bool specificitesAgricoles, string modules)
        {
	        // Splits the codes on ';', so "A;B" becomes ["A", "B"]; a null or empty string becomes
	        // null, which the other overload treats as no restriction.
	        return EstAuMoinsUnModuleActifEnTenantCompteDroitColla(codeCollaborateur, dossierId, modeFonctionnement, specificitesAgricoles, modules.IsNullOrEmpty() ? null : modules.Split(';').ToList());
        }

        /// <summary>
        /// Retourne vrai si le collaborateur a un accès à au moins un des modules contenus dans @param[modules]
        /// </summary>
        /// <param name="modules">modules à tester</param>
        public BusinessResult<bool> EstAuMoinsUnModuleActifEnTenantCompteDroitColla(string codeCollaborateur,
	        Guid? dossierId,
	        ModeFonctionnementApplication modeFonctionnement,
	        bool specificitesAgricoles, List<string> modules)
        {
	        BusinessResult<bool> result = new BusinessResult<bool>();

	        result.Value = false;

	        // With no module to test, access is granted.
	        if(modules.IsNullOrEmpty())
	        {
				result.Value = true;
	        }
	        else
	        {
				// If reading the functionalities fails or yields null, the answer stays false.
				var fonctionnalites = LireListeFonctionnalitesDroitsUtilisateur(codeCollaborateur, dossierId, modeFonctionnement, out var br);
				result.Merge(br);

				if(result.IsSuccess && fonctionnalites != null)
				{
					bool specificitesAgricolesActivees = false;
					// Deferred LINQ query, so it is evaluated again on each pass of the loop
					// below.
					IEnumerable<string> modulesFonctionnnalites = fonctionnalites.Select(fc => fc.ModuleApplicatifCode).Distinct();

					foreach(string codeModule in modules)
					{
						// The agricultural code is not matched against the functionality list; it
						// only flags the separate check done after the loop.
						if(Equals(codeModule, CovNet_CodesModule.AGRICOLE))
						{
							specificitesAgricolesActivees = true;
						}
						else// le if imbriqué permet de ne pas faire le test sur CovNet_CodesModule.AGRICOLE qui n'est pas listé comme un module GI
						{
							// FirstOrDefault returns the matching code or null, and null counts as
							// no match. The first match returns true at once, so the agricultural
							// check is then skipped.
							if(!modulesFonctionnnalites.FirstOrDefault(mod => mod.Equals(codeModule)).IsNullOrEmpty())
							{
								result.Value = true;
								return result;
							}
						}
					}

					// Reached only when no other listed module matched: the answer then comes from
					// the installed licence modules and the specificitesAgricoles flag.
					if(specificitesAgricolesActivees)
					{
						result.Value = DroitsRules.EstCollaborateurAyantDroitSpecificiteAgricole(ApplicationHelper.ModeFonctionnement, ClientContext.Current.InstalledLicence.Modules, specificitesAgricoles);
					}
				}
	        }
			return result;
        }

        #endregion

        #region Caches

        #region Droits actif/inactif des modules GI dans le tenants

        /// <summary>
        /// Cache entry for one module code, with CodeModule as its key.
        /// </summary>
        private class DroitsModuleGI
        {
            [Key]
            public string CodeModule { get; set; }
            public bool Actif { get; set; }
        }

        /// <summary>
        /// Holds the GEN and GED entries written by EstModuleGenActif and EstModuleGedActif.
        /// </summary>
        private CacheDescription<string, DroitsModuleGI> DroitsModuleGICacheDescription = new CacheDescription<string, DroitsModuleGI>(ObjectScope.Application);
        #endregion

        #region Cache Collaborateur
        /// <summary>
        /// One functionality list per collaborator code, filled only by successful calls to the
        /// external service.
        /// </summary>
        private static CacheDescription<string, List<Fonctionnalite>> FonctionnaliteCollaborateurCOCacheDescription =
            new CacheDescription<string, List<Fonctionnalite>>(ObjectScope.Application);

        #endregion

        #region CacheDossierClientCollaboratif

        /// <summary>
        /// Collaborative client dossiers keyed by dossier id, used in Partenaire mode.
        /// </summary>
        private static CacheDescription<Guid, DossierClientCollaboratif> dossierClientCollaboratifCacheDescription =
            new CacheDescription<Guid, DossierClientCollaboratif>(ObjectScope.Application);

		#endregion

		#endregion
	}
}
