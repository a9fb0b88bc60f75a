using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Data provider pour les etats
    /// </summary>
    public class CEtatQueryDataProvider : QueryBusinessDataProviderBase<CEtatQueryDataProvider, EntityKey, CEtat, CEtatFiltreQuery>
    {
        /// <summary>
        /// Cache entries are keyed only on the set of report types. Exclusion, class, active-only
        /// and rights options are all applied after loading.
        /// </summary>
        static CEtatQueryDataProvider()
        {
            Description.QueryCacheDescription = new QueryCacheDescription<EntityKey, CEtat, CEtatFiltreQuery>(ObjectScope.Context);
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        /// <summary>
        /// Obtient le DataProvider des droits
        /// </summary>
        public Transverses.Droits.DroitsComptaDataProvider DroitsComptaDataProvider
        {
            get
            {
                return this.InstanceFor<Transverses.Droits.DroitsComptaDataProvider>(Transverses.Droits.DroitsComptaDataProvider.DefaultDescription);
            }
        }

        /// <summary>
        /// Permet de déterminer si deux requêtes sont égales pour le cache.
        /// </summary>
        /// <param name="publicQuery">Requête publique à comparer.</param>
        /// <param name="cachedQuery">Requête contenue dans le cache</param>
        /// <returns>Retourne vrai si elles sont égales, faux sinon.</returns>
        private static bool QueryCacheDescription_AreEqualsEvent(CEtatFiltreQuery publicQuery, CEtatFiltreQuery cachedQuery)
        {
            // Two queries with no type list match, so they share the cache entry that loads all
            // reports.
            if ((publicQuery.ListeTypeEtat == null) && (cachedQuery.ListeTypeEtat == null))
            {
                return true;
            }
            // If only one side is null, the short-circuit returns false before Count is read, so
            // there is no null dereference. Equal counts plus containment give set equality, for
            // example {A,B} matches {B,A}. Duplicates can still match unequal lists, such as {A,A}
            // against {A,B}.
            if ((publicQuery.ListeTypeEtat != null && cachedQuery.ListeTypeEtat == null) ||
                (publicQuery.ListeTypeEtat == null && cachedQuery.ListeTypeEtat != null) ||
                (publicQuery.ListeTypeEtat.Count != cachedQuery.ListeTypeEtat.Count))
            {
                return false;
            }

            foreach (TypeEtat typeEtat in publicQuery.ListeTypeEtat)
            {
                if (!cachedQuery.ListeTypeEtat.Contains(typeEtat))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Charge la liste des états
        /// </summary>
        /// <returns>Résultat métier contenant la liste des états.</returns>
        protected override BusinessResult<IEnumerable<CEtat>> LoadEntities(CEtatFiltreQuery query)
        {
            BusinessResult<IEnumerable<CEtat>> result = new BusinessResult<IEnumerable<CEtat>>();

            // The type list is forwarded as is, including null.
            BusinessResult<System.Collections.Generic.List<CEtat>> listeEtat = ServiceProviderHelper<ICEtatFormeService>.Instance.ChargerListeEtat(query.ListeTypeEtat);

            result.Merge(listeEtat);

            result.Value = listeEtat.Value;

            return result;
        }

        /// <summary>
        /// Convertit la requête utilisateur en requête pour le cache
        /// </summary>
        /// <param name="publicQuery">Requête utilisateur</param>
        /// <returns>Requête pour le cache</returns>
        protected override CEtatFiltreQuery ConvertToCachedQuery(CEtatFiltreQuery publicQuery)
        {
            //On interroge le service avec tout les types d'états
            if (publicQuery.ListeTypeEtat != null && publicQuery.ListeTypeEtat.Count > 0 && publicQuery.ClasseEcriture != null)
            {
                // The rewrite keeps only the type list, so a query with a class filter can reuse
                // an already cached list of those types.
                CEtatFiltreQuery cachedQuery = new CEtatFiltreQuery()
                {
                    ListeTypeEtat = publicQuery.ListeTypeEtat
                };

                if (QueriesCache.ContainsQuery(cachedQuery))
                {
                    return cachedQuery;
                }
            }

            return publicQuery;
        }

        /// <summary>
        /// Indique si un traitement après chargement des états est nécessaire.
        /// </summary>
        /// <param name="cachedQuery">Requête pour le cache.</param>
        /// <param name="publicQuery">Requête publique.</param>
        /// <returns>Retourne vrai si un traitement est nécessaire, faux si non.</returns>
        protected override bool NeedFilterAfterLoadEntities(CEtatFiltreQuery cachedQuery, CEtatFiltreQuery publicQuery)
        {
            // Filtering always runs, since exclusion, active-only, class and rights are never part
            // of the cache key.
            return true;
        }

        /// <summary>
        /// Filtre le cache de la liste d'états
        /// </summary>
        /// <param name="publicQuery">Requête utilisateur</param>
        /// <param name="cachedResult">Résultat dans le cache</param>
        /// <returns>Résultat non caché</returns>
        protected override BusinessResult<IEnumerable<CEtat>> ConvertToPublicResult(CEtatFiltreQuery publicQuery, IEnumerable<CEtat> cachedResult)
        {
            // The Where is lazy, so the rights checks run each time the caller enumerates the
            // result.
            return new BusinessResult<IEnumerable<CEtat>>
            {
              Value = cachedResult.Where(e =>
                    !Equals(e.Code, publicQuery.EtatAExclure) && VerifierClasseEcriture(e, publicQuery.ClasseEcriture) && (!(publicQuery.AvecJusteEtatActif) || e.EstActif) &&
                    VerifierModules(publicQuery.FiltrageDroitModules, publicQuery.CodeCollaborateur, publicQuery.ModeFonctionnement, publicQuery.SpecificitesAgricoles, e.DroitModule))
            };

        }

        /// <summary>
        /// Permet de vérifier si la classe écriture de l'état correspond à celle de la requête
        /// </summary>
        /// <param name="etat">Etat à contrôler</param>
        /// <param name="classeEcriture">Classe écriture de la requête</param>
        /// <returns>Retourne vrai si aucune classe écriture n'est demandée ou si celle de l'état correspond, faux sinon</returns>
        private static bool VerifierClasseEcriture(CEtat etat, string classeEcriture)
        {
            // An empty requested class means no class filter.
            if (!string.IsNullOrEmpty(classeEcriture))
            {
                // The user class overrides the base class when it is set. The value "to" matches
                // any requested class.
                if (string.IsNullOrWhiteSpace(etat.ClasseEcritureUtil))
                {
                    return Equals(etat.ClasseEcriture, "to") || Equals(etat.ClasseEcriture, classeEcriture);
                }
                return Equals(etat.ClasseEcritureUtil, "to") || Equals(etat.ClasseEcritureUtil, classeEcriture);
            }
            return true;
        }

        /// <summary>
        /// Permet de vérifier si la liste des codes modules est au moins un actif
        /// </summary>
        /// <param name="filtrageDroitModules">Indique si on veut filtré par droits modules</param>
        /// <param name="codeCollaborateur">Code du collaborateur</param>
        /// <param name="modeFonctionnement">Application fonctionne en mode collaborateur ou application externe</param>
        /// <param name="specificitesAgricoles">Retourne vrai si l'activateur 'spécificités agricoles' est activé, faux sinon</param>
        /// <param name="droitModules">Liste des droits des modules</param>
        /// <returns>Retourne vrai si il n'y a aucun droit modules, sinon renvoi vrai si il existe au moins un droit actif</returns>
        private bool VerifierModules(bool filtrageDroitModules, string codeCollaborateur, ModeFonctionnementApplication modeFonctionnement, bool specificitesAgricoles, string droitModules)
        {
            // Reports with no listed modules, or queries without rights filtering, are always
            // kept.
            if (droitModules.IsNullOrEmpty() || !filtrageDroitModules)
            {
                return true;
            }

            BusinessResult<bool> estActif = InstanceFor<Transverses.Droits.DroitsComptaDataProvider>(Transverses.Droits.DroitsComptaDataProvider.DefaultDescription).EstAuMoinsUnModuleActifEnTenantCompteDroitColla(codeCollaborateur,null,modeFonctionnement,specificitesAgricoles,droitModules);

            // A failed check counts as no right, so the report is hidden.
            return estActif.IsSuccess && estActif.Value;
        }
    }
}
