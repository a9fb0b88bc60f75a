using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	/// <summary>
	/// Classe supportant les cycles de vie des dossier.
	/// </summary>
	public class DossierDataProvider : BusinessDataProviderBase
	{
		/// <summary>
		/// Description du provider.
		/// </summary>
		public static BusinessDataProviderDescription<DossierDataProvider> Description
		{
			get { return _description; }
		}

		#region "Déclaration des caches"

		/// <summary>
		/// Déclaration des descriptions de cache
		/// </summary>
		private static BusinessDataProviderDescription<DossierDataProvider> _description = new BusinessDataProviderDescription<DossierDataProvider>(ObjectScope.Application);
		#region Support des caches techniques des dossiers

		/// <summary>
		/// Cache qui supporte les dossiers chargés par Id.
		/// </summary>
		private static CacheDescription<Guid, Dossier> _dossierCourantCacheDescription = new CacheDescription<Guid, Dossier>(ObjectScope.Private);

		/// <summary>
		/// Accès au cache de dossiers courants chargés par Id.
		/// </summary>
		private Cache<Guid, Dossier> CacheDossierCourant
		{
			// Instance scope gives each provider instance its own dossier caches, unlike the
			// application-wide provider description.
			get { return InstanceFor<Cache<Guid, Dossier>>(_dossierCourantCacheDescription); }
		}

        /// <summary>
        /// Cache qui supporte les dossiers chargés par code.
        /// </summary>
        private static CacheDescription<string, Dossier> _CacheDossierParCodeDescription = new CacheDescription<string, Dossier>(ObjectScope.Private);

        private Cache<string, Dossier> CacheDossierParCode
        {
            get { return InstanceFor<Cache<string, Dossier>>(_CacheDossierParCodeDescription); }
        }
        #endregion

		/// <summary>
		/// Charger le dossier demandé.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier à charger.</param>
		/// <returns>Le dossier chargé.</returns>
		public BusinessResult<Dossier> ChargerDossierCourant(Guid dossierId)
		{
			BusinessResult<Dossier> result = new BusinessResult<Dossier>();
            //Si le cache ne contient pas le dossier demandé
			if (!CacheDossierCourant.ContainsByTechnicalKey(dossierId))
			{
				// The dossier is loaded with the maximum content level, so cached entries carry
				// the full dossier.
				result = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, DossierRules.NiveauContenuMaximum);
				if (result.IsSuccess && result.Value != null)
				{
					CacheDossierCourant.Add(result.Value);
					// Also indexes the dossier by code, keeping the first entry for a code so an
					// existing cached instance is not replaced.
					if (!CacheDossierParCode.ContainsByTechnicalKey(result.Value.Code))
                        CacheDossierParCode.Add(result.Value.Code, result.Value);
				}
			}
			else
                result.Value = CacheDossierCourant.GetByTechnicalKey(dossierId);
			return result;
		}

        /// <summary>
        /// Invalide le cache des dossiers.
        /// </summary>
        public void InvaliderCacheDossierCourant()
        {
            // Both caches are cleared together so a code lookup cannot return a dossier dropped
            // from the Id cache.
            CacheDossierCourant.Clear();
            CacheDossierParCode.Clear();
        }

		/// <summary>
		/// 	Charger la devise de l'entreprise à laquelle appartient le dossier courant
		/// </summary>
		/// <returns>
		/// 	Le business result
		/// </returns>
		public BusinessResult<DeviseEntreprise> ChargerDeviseEntrepriseCourante(Guid dossierId)
		{
			BusinessResult<DeviseEntreprise> result = new BusinessResult<DeviseEntreprise>();

			// The enterprise currency is read for the default currency; without a default currency
			// the result carries no value.
			var brDevise = InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseParDefaut();
			result.Merge(brDevise);

			if (result.IsSuccess && brDevise.Value != null)
			{
				// Replaces the result, so any warnings merged from reading the default currency
				// are dropped on this path.
				result = InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseEntreprise(brDevise.Value.Id, dossierId);
			}

			return result;
		}
		/// <summary>
		/// 	Symbole de la devise de base pour affichage dans les actions dans la liste des dossier
		/// </summary>
		/// <returns>
		/// 	Le business result
		/// </returns>
		public BusinessResult<string> DonnerSymboleDeviseBase(string deviseId)
		{
			BusinessResult<string> result = new BusinessResult<string>();

			// A null, empty or blank identifier returns a successful result with no symbol and no
			// service call.
			if (!String.IsNullOrWhiteSpace(deviseId))
			{
				var brDevise = InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDevise(deviseId);
				result.Merge(brDevise);
				if (result.IsSuccess && brDevise.Value != null)
				{
					result.Value = brDevise.Value.Symbole;
				}
			}
			return result;
		}


        /// <summary>
        /// Charger le dossier demandé.
        /// </summary>
        /// <param name="socie">Code du dossier à charger.</param>
        /// <returns>Le dossier chargé.</returns>
        public BusinessResult<Dossier> ChargerDossierParCode(string socie)
        {
            BusinessResult<Dossier> result = new BusinessResult<Dossier>();
            //Si le cache ne contient pas le dossier demandé
            if (!CacheDossierParCode.ContainsByTechnicalKey(socie))
            {
                // Unlike ChargerDossierCourant, a dossier loaded by code is not added to the Id
                // cache.
                result = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(socie, DossierRules.NiveauContenuMaximum);
                if (result.IsSuccess && result.Value != null)
                {
                    CacheDossierParCode.Add(socie, result.Value);
                }
            }
            else
                result.Value = CacheDossierParCode.GetByTechnicalKey(socie);
            return result;
        }
       
        /// <summary>
        /// Liste les dossiers installés sur la base
        /// </summary>
        public BusinessResult<List<Dossier>> ListerDossiers()
        {
            // A null filter asks the service for every dossier, étalon dossiers included, always
            // without cache.
            BusinessResult<List<Dossier>> result = ServiceProviderHelper<IDossierService>.Instance.ListerDossiers(null, DossierRules.NiveauContenuMaximum);
            if (result.IsSuccess)
            {
                if (result.Value != null)
                {
                    foreach (Dossier dossier in result.Value)
                    {
                        // A dossier without a code is traced and skipped for the cache but stays
                        // in the returned list.
                        if (StringHelper.IsNullOrEmpty(dossier.Code))
                            Trace.WriteLine("Erreur dans le chargement de la liste des dossiers. Impossible de déterminer un code dossier.", TraceLevel.Error);
                        else if (!CacheDossierParCode.ContainsByTechnicalKey(dossier.Code))
                            CacheDossierParCode.Add(dossier.Code, dossier);
                    }
                }
                else
                    result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionLsiteDossiers, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionLsiteDossiers");
            }

            return result;
        }
        /// <summary>
        /// Listes les dossiers Comptables installés sur la base 
        /// </summary>
        public BusinessResult<List<Dossier>> ListerDossiersComptables()
        {
            BusinessResult<List<Dossier>> result = ListerDossiers();
            if (result.Value != null)
                result.Value.RemoveWhere((dossier) => dossier.EstEtalon);
            return result;
        }
        /// <summary>
        /// Listes les dossiers Etalon installés sur la base 
        /// </summary>
        public BusinessResult<List<Dossier>> ListerDossiersEtalon()
        {
            BusinessResult<List<Dossier>> result = ListerDossiers();
            if (result.Value != null)
                result.Value.RemoveWhere((dossier) => !dossier.EstEtalon);
            return result;
        }

		#endregion
	}
}
