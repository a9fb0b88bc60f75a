using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Data.Internal;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Data provider des formes
    /// </summary>
    public class CFormeDataProvider : FullCachedBusinessDataProviderBase<CFormeDataProvider, EntityKey, CForme>
    {
        #region Fields
        /// <summary>
        /// Description du cache
        /// </summary>
        private static CacheDescription<EntityKey, CForme> _CacheDescription = new CacheDescription<EntityKey, CForme>(ObjectScope.Context);

        #endregion Fields

        /// <summary>
        /// Obtient la description du cache
        /// </summary>
        /// <returns>Description du cache</returns>
        protected override CacheDescription<EntityKey, CForme> GetCacheDescription()
        {
            // A single static description is used so that InvaliderCache clears the same cache
            // this provider fills.
            return _CacheDescription;
        }

        /// <summary>
        /// Permet de charger depuis le service la liste des formes param
        /// </summary>
        /// <returns>Résultat métier contenant la liste des formes</returns>
        protected override BusinessResult<IEnumerable<CForme>> LoadEntities()
        {
            BusinessResult<IEnumerable<CForme>> resultatMetier = new BusinessResult<IEnumerable<CForme>>();

            BusinessResult<List<CForme>> listeFormeFromService = ServiceProviderHelper<ICEtatFormeService>.Instance.ChargerListeForme();

            resultatMetier.Merge(listeFormeFromService);

            // Value is copied even on failure, so callers must check IsSuccess before using it.
            resultatMetier.Value = listeFormeFromService.Value;

            return resultatMetier;
        }

        /// <summary>
        /// Permet d'obtenir la liste des formes filtrée par les droits modules de chacune d'entre elles.
        /// </summary>
        /// <param name="codeCollaborateur">Reçoit le code du collaborateur</param>
        /// <param name="modeFonctionnement">Indique si on est en mode collaborateur ou non</param>
        /// <param name="specificitesAgricoles">Indique si l'activateur 'spécificité agricoles' est actif ou non</param>
        /// <param name="filtrageDroitModule">Indique si l'on doit filtrer la liste des formes selon les droits modules</param>
        /// <returns>Résultat métier contenant la liste des formes filtrées selon les droits et la licence</returns>
        public BusinessResult<IEnumerable<CForme>> ObtenirListeFormesFiltree(string codeCollaborateur, ModeFonctionnementApplication modeFonctionnement, bool specificitesAgricoles, bool filtrageDroitModule)
        {
            BusinessResult<IEnumerable<CForme>> resulatMetier = new BusinessResult<IEnumerable<CForme>>();
            // GetEntities serves the full cached list and loads it from the service only when the
            // cache is empty.
            BusinessResult<IEnumerable<CForme>> resultatDsp = GetEntities();
            resulatMetier.Merge(resultatDsp);

            if (resulatMetier.IsSuccess)
            {
                // ToList evaluates the rights checks once here, so callers get a fixed list.
                resulatMetier.Value = resultatDsp.Value.Where(ef => VerifieModules(codeCollaborateur, modeFonctionnement, specificitesAgricoles, filtrageDroitModule, ef)).ToList();
            }
            return resulatMetier;
        }

        /// <summary>
        /// Invalide le cache des formes
        /// </summary>
        public static void InvaliderCache()
        {
            // Being static, this clears the form cache for every context sharing the description.
            CacheHelper.ClearAllCache(_CacheDescription);
        }

        /// <summary>
        /// Obtient le libellé de la forme
        /// </summary>
        /// <param name="codeForme">code de la forme</param>
        /// <param name="typeProprieteForme">propriétée forme</param>
        /// <param name="typeForme">type</param>
        /// <returns>Libelle de la forme si elle existe</returns>
        public string ObtenirLibelleForme(string codeForme, TypePropriete typeProprieteForme, TypeForme typeForme)
        {
            CForme forme = this.KeyToEntity(codeForme, typeProprieteForme, typeForme);

            // An unknown form gives an empty string, never null.
            return forme == null ? string.Empty : forme.Libelle;
        }

        /// <summary>
        /// Permet d'obtenir la forme à partir de la clé de recherche
        /// </summary>
        /// <param name="codeForme">code de la forme</param>
        /// <param name="typeProprieteForme">type de la propriete</param>
        /// <param name="typeForme">type de l'etat</param>
        /// <returns>Forme</returns>
        public CForme KeyToEntity(string codeForme, TypePropriete typeProprieteForme, TypeForme typeForme)
        {
            // A load failure yields null, the same as a form that is not found.
            BusinessResult<IEnumerable<CForme>> resultatMetier = GetEntities();
            if (resultatMetier.IsSuccess)
            {
                // Réalise une recherche filtrée sur les conditions données en paramètre.
                return resultatMetier.Value.FirstOrDefault(f =>
                {
                    return string.Equals(f.Code, codeForme)
                    && f.TypeForme == typeForme
                    && f.Propriete == typeProprieteForme;
                });
            }
            return null;
        }

        /// <summary>
        /// Permet de vérifier si à chaque état forme, on aie au moins un module actif
        /// </summary>
        /// <param name="codeCollaborateur">Code du collaborateur</param>
        /// <param name="modeFonctionnement">Application fonctionne en mode collaborateur ou application externe</param>
        /// <param name="specificitesAgricoles">Retourne vrai si l'activateur 'spécificités agricoles' est activé, faux sinon</param>
        /// <param name="filtrageDroitModules">Indique si on veut filtré par droits modules</param>
        /// <param name="forme">Etat forme à contrôler</param>
        /// <returns>Retourne vrai si c'est un état forme en mode collaborateur, faux sinon</returns>
        private bool VerifieModules(string codeCollaborateur, ModeFonctionnementApplication modeFonctionnement, bool specificitesAgricoles, bool filtrageDroitModules, CForme forme)
        {
            // With no rights filtering requested, every form is kept.
            if (!filtrageDroitModules)
            {
                return true;
            }
            
            if (forme != null)
            {
                string listeModules = forme.DroitModule;

                // Forms that name no modules stay visible.
                if (listeModules.IsNullOrEmpty())
                {
                    return true;
                }
                else
                {
                    BusinessResult<bool> estActif = InstanceFor<Transverses.Droits.DroitsComptaDataProvider>(Transverses.Droits.DroitsComptaDataProvider.DefaultDescription).EstAuMoinsUnModuleActifEnTenantCompteDroitColla(codeCollaborateur, null, modeFonctionnement, specificitesAgricoles, listeModules);
                    return estActif.IsSuccess && estActif.Value;
                }
            }

            // A null form is always excluded.
            return false;
        }
    }
}
