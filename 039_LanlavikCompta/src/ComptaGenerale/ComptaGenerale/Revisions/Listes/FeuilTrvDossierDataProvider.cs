#region Imports


using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes
{
    /// <summary>
    /// Classe de recupération des feuilles de travail du dossier (sociétés non modèles)
    /// </summary>
    public class FeuilTrvDossierDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Description du fournisseur de feuilles de travail du dossier partagée dans l'application
        /// </summary>
        public static BusinessDataProviderDescription<FeuilTrvDossierDataProvider> Description
        {
            get
            {
                return _description;
            }
        }

        /// <summary>
        /// Accède à l'instance du cache des feuilles de travail du dossier
        /// </summary>
        private Cache<EntityKey, FeuilTrvDossierLookupEntite> CacheFeuilTrvDossier
        {
            get
            {
                return InstanceFor(_cacheFeuilTrvDossier);
            }
        }


        /// <summary>
        /// Construit la clé d'une feuille de travail pour une période
        /// </summary>
        /// <param name="feuilleId">identifiant de la feuille</param>
        /// <param name="periodeId">identifiant de la période</param>
        /// <returns></returns>
        public static EntityKey ConstruireEntityKey(Guid feuilleId, Guid periodeId)
        {
            EntityKey cle = new EntityKey(typeof(object));
            cle.AddValue("feuilleId", feuilleId);
            cle.AddValue("periodeId", periodeId);
            return cle;
        }

        /// <summary>
        /// Loads the sheets of a period from the revision service only if that period is not yet
        /// recorded; otherwise returns null, which the caller merges as no result.
        /// </summary>
        private BusinessResult ChargerCacheFeuille(Guid periodeId, Guid dossierId)
        {
            BusinessResult<List<FeuilTrvDossierLookupEntite>> resultat = null;
            // CachePeriodes is static, so this check is shared by every provider instance in the
            // application domain.
            if (!CachePeriodes.Contains(periodeId))
            {
                resultat = ServiceProviderHelper<IRevisionService>.Instance.ChargerFeuillesPourLookup(periodeId, dossierId);
                if (resultat.IsSuccess)
                {
                    // Adds the loaded sheets to the shared cache, keyed by sheet and period,
                    // alongside sheets of other periods.
                    CacheFeuilTrvDossier.Add(resultat.Value);
                    CacheFeuilTrvDossier.State = CacheState.Loaded;
                }
            }
            return resultat;

        }

        /// <summary>
        /// Retourne la collection des feuilles de travail du dossier présentes dans la table de la BNU propre au dossier
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="periodeId">identifiant de la période</param>
        /// <returns></returns>
        public BusinessResult<List<FeuilTrvDossierLookupEntite>> DonnerListeFeuilTrvDossier(Guid dossierId, Guid periodeId)
        {
            BusinessResult<List<FeuilTrvDossierLookupEntite>> resultat = new BusinessResult<List<FeuilTrvDossierLookupEntite>>();
            resultat.Value = new List<FeuilTrvDossierLookupEntite>();
            // Serves from the cache only when it is complete and this period was already loaded; a
            // period never loaded goes to the service even if other periods are cached.
            if (CacheFeuilTrvDossier.State == CacheState.Loaded && CachePeriodes.Contains(periodeId))
            {
                if (!EnumerableHelper.IsNullOrEmpty<FeuilTrvDossierLookupEntite>(CacheFeuilTrvDossier.Values))
                {
                    // The cache holds sheets of every loaded period, so entries are filtered on
                    // the "periodeId" part of their key, set by ConstruireEntityKey.
                    resultat.Value.AddRange(
                        CacheFeuilTrvDossier.Values.Where(
                            ft => ((Guid)ft.Cle["periodeId"]) == periodeId
                    ));
                }
            }
            else
            {
                // A failed load is carried into the returned result, while sheets already cached
                // for the period are still returned.
                resultat.Merge(ChargerCacheFeuille(periodeId, dossierId));

                if (!EnumerableHelper.IsNullOrEmpty<FeuilTrvDossierLookupEntite>(CacheFeuilTrvDossier.Values))
                {
                    resultat.Value.AddRange(
                        CacheFeuilTrvDossier.Values.Where(
                            ft => ((Guid)ft.Cle["periodeId"]) == periodeId
                    ));
                }
                CacheFeuilTrvDossier.State = CacheState.Loaded;
                // The period is recorded even when the service call failed, so later calls serve
                // the cache and do not retry that period.
                CachePeriodes.Add(periodeId);
            }
            return resultat;
        }

        /// <summary>
        /// Retourne la feuille au format FeuilTrvDossierLookupEntite du dossier grâce à sa clé technique
        /// </summary>
        /// <param name="cle">Clé technique de l'entité feuille de travail</param>
        /// <returns></returns>
        public FeuilTrvDossierLookupEntite DonnerFeuilTrvDossier(EntityKey cle)
        {
            FeuilTrvDossierLookupEntite feuille;
            // Only finds sheets whose period was loaded earlier; any other key gives null.
            if (!CacheFeuilTrvDossier.TryGetByTechnicalKey(cle, out feuille))
            {
                feuille = null;
            }

            return feuille;
        }
        #region Fields
        private static BusinessDataProviderDescription<FeuilTrvDossierDataProvider> _description = new BusinessDataProviderDescription<FeuilTrvDossierDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);
        private static CacheDescription<EntityKey, FeuilTrvDossierLookupEntite> _cacheFeuilTrvDossier = new CacheDescription<EntityKey, FeuilTrvDossierLookupEntite>(Lanlavik.ComponentModel.ObjectScope.Application);
        private static List<Guid> CachePeriodes = new List<Guid>();
        #endregion
    }
}
