using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Application-scoped query cache of report parameter definitions; entries are matched only on
    /// perimeter and report-type list, so other query fields do not split the cache.
    /// </summary>
    public class ParamEtatQueryDataProvider : QueryBusinessDataProviderBase<ParamEtatQueryDataProvider, EntityKey, ParamEtat, ParamEtatQuery>
    {
        #region Membres privés
        /// <summary>
        /// Passed to the back-end service on every load; a cached list built under one value is not
        /// valid under the other.
        /// </summary>
        private bool _estAppelAvecStatutVersion = false;
        #endregion

        static ParamEtatQueryDataProvider()
        {
            // Application scope means every caller in the process shares the same cached lists.
            Description.QueryCacheDescription = new QueryCacheDescription<EntityKey, ParamEtat, ParamEtatQuery>(ObjectScope.Application);
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        #region Propriétés protégées
        /// <summary>
        /// Changing the flag clears the cache before storing the new value, so results loaded with
        /// the other flag are never served; alternating callers therefore reload each time.
        /// </summary>
        protected bool EstAppelAvecStatutVersion { get => _estAppelAvecStatutVersion; set { if (_estAppelAvecStatutVersion != value) { ClearCache(); _estAppelAvecStatutVersion = value; } } }
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// 
        /// GIVEN le dataprovider,
        /// WHEN on cherche la liste des etats ParamEtat
        /// THEN charge la liste des états des paramètre correspondant au critère
        /// </summary>
        public BusinessResult<IEnumerable<ParamEtat>> ChargerListeParamEtatSelonFiltre(ParamEtatQuery query)
        {
            // Resetting to false may clear a cache filled by the version-status variant.
            EstAppelAvecStatutVersion = false;

            return GetEntities(query);
        }

        /// <summary>
        /// 
        /// GIVEN le dataprovider,
        /// WHEN on cherche la liste des états ParamEtat, en spécifiant un statut de version
        /// THEN charge la liste des états des paramètres correspondant au critère et possédant au moins une version correspondant au statut spécifié
        /// </summary>
        public BusinessResult<IEnumerable<ParamEtat>> ChargerListeParamEtatSelonFiltreEtStatutVersion(ParamEtatQuery query, StatutVersion? filtreStatutVersion)
        {
            // Set before GetEntities so the load, if needed, asks the service for version data and
            // runs against a cache holding only flag-true results.
            EstAppelAvecStatutVersion = true;

            BusinessResult<IEnumerable<ParamEtat>> brParamEtatAvecStatutVersionFiltres = GetEntities(query);

            // With no status given, or an empty or failed result, the list is returned unfiltered.
            if (brParamEtatAvecStatutVersionFiltres.IsSuccess && brParamEtatAvecStatutVersionFiltres.Value.IsNotNullOrEmpty() && filtreStatutVersion.HasValue)
            {
                // Keeps only reports with at least one version of the requested status; a report
                // without versions is dropped.
                brParamEtatAvecStatutVersionFiltres.Value = brParamEtatAvecStatutVersionFiltres.Value.Where(paramEtat => paramEtat.Versions.Any(version => version.Statut == filtreStatutVersion.Value));
            }

            return brParamEtatAvecStatutVersionFiltres;
        }
        #endregion

        #region Méthodes redéfinit
        /// <summary>
        /// 
        /// GIVEN le dataProvider et ParamEtatQuery
        /// WHEN on lance les requetes dans le cache
        /// AND on cherche la liste des ParamEtat
        /// THEN retourne le résultat de la comparaison
        /// </summary>
        private static bool QueryCacheDescription_AreEqualsEvent(ParamEtatQuery publicQuery, ParamEtatQuery cachedQuery)
        {
            // Only these two fields decide whether a cached query can answer a new one; a field
            // added to ParamEtatQuery that changes the service result must be compared here too.
            return publicQuery.PerimetreId.IsEqual(cachedQuery.PerimetreId)
                    && publicQuery.ListeTypeEtat.Compare(cachedQuery.ListeTypeEtat);
        }

        /// <summary>
        /// 
        /// GIVEN le dataProvider et ParamEtatQuery
        /// WHEN on charge les états paramêtres 
        /// THEN retourne le résultat du service de téléchargement de la liste des ParamEtat
        /// </summary>
        protected override BusinessResult<IEnumerable<ParamEtat>> LoadEntities(ParamEtatQuery query)
        {
            BusinessResult<IEnumerable<ParamEtat>> brResultat = new BusinessResult<IEnumerable<ParamEtat>>();

            // The flag is read at load time, so it must already hold the caller's value when
            // GetEntities runs.
            BusinessResult<List<ParamEtat>> br = ServiceProviderHelper<IGEEtatService>.Instance.ChargerListeParamEtatSimple(query, EstAppelAvecStatutVersion);
            brResultat.Merge(br);

            // The value is copied even when the merged result reports a failure.
            brResultat.Value = br.Value;

            return brResultat;
        }
        #endregion
    }
}
