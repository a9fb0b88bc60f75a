using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Data provider pour les états formes
    /// </summary>
    public class CEtatFormeQueryDataProvider : QueryBusinessDataProviderBase<CEtatFormeQueryDataProvider, EntityKey, CEtatForme, CEtatFormeFiltreQuery>
    {
        /// <summary>
        /// The query cache is shared per object context. Two queries count as the same entry when
        /// their code, edition type and property match. FlGrille and the module-rights options are
        /// deliberately left out of equality, so they are applied afterwards by
        /// ConvertToPublicResult.
        /// </summary>
        static CEtatFormeQueryDataProvider()
        {
            Description.QueryCacheDescription = new QueryCacheDescription<EntityKey, CEtatForme, CEtatFormeFiltreQuery>(ObjectScope.Context);
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        /// <summary>
        /// Obtient le data provider des formes
        /// </summary>
        private CFormeDataProvider FormeDataProvider
        {
            get
            {
                // Forms are taken from the fully cached form provider, so checking rights per
                // report layout does not call the service for each one.
                return InstanceFor<CFormeDataProvider>(FullCachedBusinessDataProviderBase<CFormeDataProvider, EntityKey, CForme>.Description);
            }
        }

        /// <summary>
        /// Permet de déterminer si deux requêtes sont égales pour le cache.
        /// </summary>
        /// <param name="publicQuery">Requête publique à comparer.</param>
        /// <param name="cachedQuery">Requête contenue dans le cache</param>
        /// <returns>Retourne vrai si elles sont égales, faux sinon.</returns>
        private static bool QueryCacheDescription_AreEqualsEvent(CEtatFormeFiltreQuery publicQuery, CEtatFormeFiltreQuery cachedQuery)
        {
            // string.Equals treats two null codes as equal, so queries without a code share one
            // cache entry.
            return string.Equals(publicQuery.CodeEtat, cachedQuery.CodeEtat)
                && publicQuery.TypeEdie == cachedQuery.TypeEdie
                && publicQuery.Proprietee == cachedQuery.Proprietee;
        }

        /// <summary>
        /// Charge la liste des états forme
        /// </summary>
        /// <returns>Résultat métier contenant la liste des états formes.</returns>
        protected override BusinessResult<System.Collections.Generic.IEnumerable<CEtatForme>> LoadEntities(CEtatFormeFiltreQuery query)
        {
            BusinessResult<System.Collections.Generic.List<CEtatForme>> listeEtatForme = new BusinessResult<System.Collections.Generic.List<CEtatForme>>();
            BusinessResult<System.Collections.Generic.IEnumerable<CEtatForme>> afe = new BusinessResult<System.Collections.Generic.IEnumerable<CEtatForme>>();

            // The service is asked only by code, edition type and property. The FlGrille filter is
            // applied on the client afterwards.
            listeEtatForme = ServiceProviderHelper<ICEtatFormeService>.Instance.ChargerListeEtatForme(query.CodeEtat, query.TypeEdie, query.Proprietee);
            afe.Merge(listeEtatForme);
            // Value is read even when the call failed. A failed call that returns a null list
            // makes ToList throw.
            afe.Value = listeEtatForme.Value.ToList();
            return afe;
        }

        /// <summary>
        /// Convertit la requête utilisateur en requête pour le cache
        /// </summary>
        /// <param name="publicQuery">Requête utilisateur</param>
        /// <returns>Requête pour le cache</returns>
        protected override CEtatFormeFiltreQuery ConvertToCachedQuery(CEtatFormeFiltreQuery publicQuery)
        {
            // On interroge le service avec code etat, type edition,propriete pour ne pas avoir a selectionner le flgrille voulu dans le cache
            if (publicQuery.FlGrille.HasValue)
            {
                // A query carrying FlGrille is rewritten to the wider query without it. The wider
                // cached list is reused only if it already exists; otherwise the original query
                // goes to the service.
                CEtatFormeFiltreQuery cachedQuery = new CEtatFormeFiltreQuery()
                {
                    CodeEtat = publicQuery.CodeEtat,
                    TypeEdie = publicQuery.TypeEdie,
                    Proprietee = publicQuery.Proprietee
                };

                if (QueriesCache.ContainsQuery(cachedQuery))
                {
                    return cachedQuery;
                }
            }

            return publicQuery;
        }

        /// <summary>
        /// Indique si un traitement après chargement des états formes est nécessaire.
        /// (cas où l'on utilise le filtre FlGrille ou le filtre FiltrageDroitModules)
        /// </summary>
        /// <param name="cachedQuery">Requête pour le cache.</param>
        /// <param name="publicQuery">Requête publique.</param>
        /// <returns>Retourne vrai si un traitement est nécessaire, faux si non.</returns>
        protected override bool NeedFilterAfterLoadEntities(CEtatFormeFiltreQuery cachedQuery, CEtatFormeFiltreQuery publicQuery)
        {
            // Il s'agit du cas où l'on est passé par le service (le cache ne contient pas les FlGrilles)
            if ((publicQuery.FlGrille.HasValue) || (publicQuery.FiltrageDroitModules))
            {
                // Post-filtering is needed whenever FlGrille or module rights are asked for,
                // because the cached list holds all grids and ignores rights.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Filtre le cache de la liste d'états formes
        /// </summary>
        /// <param name="publicQuery">Requête utilisateur</param>
        /// <param name="cachedResult">Résultat dans le cache</param>
        /// <returns>Résultat non caché</returns>
        protected override BusinessResult<System.Collections.Generic.IEnumerable<CEtatForme>> ConvertToPublicResult(CEtatFormeFiltreQuery publicQuery,
            System.Collections.Generic.IEnumerable<CEtatForme> cachedResult)
        {
            BusinessResult<System.Collections.Generic.IEnumerable<CEtatForme>> result = new BusinessResult<System.Collections.Generic.IEnumerable<CEtatForme>>();

            System.Collections.Generic.IEnumerable<CEtatForme> filtreFlGrille;

            if (publicQuery.FlGrille.HasValue)
            {
                // FlGrille is compared as a nullable value, so layouts with a null FlGrille never
                // match a requested grid.
                filtreFlGrille = cachedResult.Where(ef => ef.FlGrille == publicQuery.FlGrille);
            }
            else
            {
                filtreFlGrille = cachedResult;
            }

            // The rights filter runs on every layout. When FiltrageDroitModules is set, each
            // layout reloads and filters the whole form list, so cost grows with layouts times
            // forms.
            result.Value = filtreFlGrille.Where(ef => VerifieModules(publicQuery.CodeCollaborateur, publicQuery.ModeFonctionnement, publicQuery.SpecificitesAgricoles, publicQuery.FiltrageDroitModules, ef)).ToList();

            return result;
        }

        /// <summary>
        /// Permet de vérifier si à chaque état forme, on aie au moins un module actif
        /// </summary>
        /// <param name="codeCollaborateur">Code du collaborateur</param>
        /// <param name="modeFonctionnement">Application fonctionne en mode collaborateur ou application externe</param>
        /// <param name="specificitesAgricoles">Retourne vrai si l'activateur 'spécificités agricoles' est activé, faux sinon</param>
        /// <param name="filtrageDroitModules">Indique si on veut filtré par droits modules</param>
        /// <param name="etatForme">Etat forme à contrôler</param>
        /// <returns>Retourne vrai si c'est un état forme en mode collaborateur, faux sinon</returns>
        private bool VerifieModules(string codeCollaborateur, ModeFonctionnementApplication modeFonctionnement, bool specificitesAgricoles, bool filtrageDroitModules, CEtatForme etatForme)
        {
            // With no rights filtering requested, every layout is kept.
            if (!filtrageDroitModules)
            {
                return true;
            }

            // On cherche la forme correspondante à un etat forme
            BusinessResult<System.Collections.Generic.IEnumerable<CForme>> listeFormesFiltree = this.FormeDataProvider.ObtenirListeFormesFiltree(codeCollaborateur, modeFonctionnement, specificitesAgricoles, filtrageDroitModules);
            
            if (listeFormesFiltree.IsSuccess)
            {
                // A layout is tied to its form by code, edition type and property together. A
                // layout with no matching visible form is dropped.
                CForme forme = listeFormesFiltree.Value.FirstOrDefault(fo => Equals(fo.Code, etatForme.Forme) && Equals(fo.TypeForme, etatForme.TypEdif) && Equals(fo.Propriete, etatForme.Proprietef));
                
                if (forme != null)
                {
                    string listeModules = forme.DroitModule;
              
                    // A form that names no modules needs no licence right and stays visible.
                    if (listeModules.IsNullOrEmpty())
                    {
                        return true;
                    }
                    else
                    {   
                        BusinessResult<bool> estActif = InstanceFor<Transverses.Droits.DroitsComptaDataProvider>(Transverses.Droits.DroitsComptaDataProvider.DefaultDescription).EstAuMoinsUnModuleActifEnTenantCompteDroitColla(codeCollaborateur,null,modeFonctionnement,specificitesAgricoles,listeModules);

                        // A failed rights check hides the layout rather than showing it.
                        return estActif.IsSuccess && estActif.Value;
                    }
                }
            }

            // Reached when the form list failed to load or no form matched.
            return false;
        }
    }
}
