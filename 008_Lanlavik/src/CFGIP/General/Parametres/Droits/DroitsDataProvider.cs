using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    /// DataProvider des droits
    /// réalise la mise en cache et évite des appels complexes côté client
    /// </summary>
    /// <remarks>
    /// Le principe est, qu'un appel à lire l'arbre des fonctionnalité met en cache l'arbre pour toutes les applications
    /// Un appel à lireListeFonctionnalitesDroitsUtilisateur met en cache les fonctionnalités de droits_utilisateur
    /// Un appel à lire liste rôles met en cache les rôles pour toutes les applications
    /// </remarks>
    public class DroitsDataProvider
        : BusinessDataProviderBase
    {
        /// <summary>
        /// Provider de données
        /// </summary>
        public static BusinessDataProviderDescription<DroitsDataProvider> DefaultDescription = new BusinessDataProviderDescription<DroitsDataProvider>();

        ///<summary>
        ///Description de l'objet métier <c>RolesCache</c>
        ///</summary>
        static readonly CacheDescription<System.Guid, Role> _rolesCacheCODescription = new CacheDescription<System.Guid, Role>();
        ///<summary>
        ///Description de l'objet métier <c>RolesCache</c>
        ///</summary>
        static readonly CacheDescription<System.Guid, Role> _rolesCacheGIDescription = new CacheDescription<System.Guid, Role>();
        ///<summary>
        ///Description de l'objet métier <c>RolesCache</c>
        ///</summary>
        static readonly CacheDescription<System.Guid, Role> _rolesCacheGCDescription = new CacheDescription<System.Guid, Role>();
        ///<summary>
        ///Description de l'objet métier <c>RolesCache</c>
        ///</summary>
        static readonly CacheDescription<System.Guid, Role> _rolesCachePADescription = new CacheDescription<System.Guid, Role>();
        ///<summary>
        ///Description de l'objet métier <c>RolesCache</c>
        ///</summary>
        static readonly CacheDescription<System.Guid, Role> _rolesCacheEICDescription = new CacheDescription<System.Guid, Role>();
        ///<summary>
        ///Description de l'objet métier <c>RolesCache</c>
        ///</summary>
        static readonly CacheDescription<System.Guid, Role> _rolesCacheCynebexComptabiliteDescription = new CacheDescription<System.Guid, Role>();
        ///<summary>
        ///Description de l'objet métier <c>RolesCache</c>
        ///</summary>
        static readonly CacheDescription<System.Guid, Role> _rolesCacheCynebexGEDDescription = new CacheDescription<System.Guid, Role>();
        ///<summary>
        ///Description de l'objet métier <c>RolesCache</c>
        ///</summary>
        static readonly CacheDescription<System.Guid, Role> _rolesCacheTortaliaCollaboratif = new CacheDescription<System.Guid, Role>();
        ///<summary>
        ///Description de l'objet métier <c>RolesCache</c>
        ///</summary>
        static readonly CacheDescription<System.Guid, Role> _rolesCacheBellatroPayeCollaboratif = new CacheDescription<System.Guid, Role>();

        /// <summary>
        /// Cache des rôles 
        /// </summary>
        private Cache<System.Guid, Role> RolesCache(Lanlavik.CFGIP.Common.Application applicationId)
        {
            Cache<System.Guid, Role> monCache = null;
            // Each application has its own roles cache; unlike the feature and flag caches, no two
            // applications share one.
            switch (applicationId)
            {
                // Aucune gets no cache. Every public caller dereferences the result, so callers
                // must pass a real application.
                case CFGIP.Common.Application.Aucune:
                    monCache = null;
                    break;
                case CFGIP.Common.Application.Tortalia:
                    monCache = InstanceFor(_rolesCacheCODescription);
                    break;
                case CFGIP.Common.Application.CalreLix:
                    monCache = InstanceFor(_rolesCacheGIDescription);
                    break;
                case CFGIP.Common.Application.Isafact:
                    monCache = InstanceFor(_rolesCacheGCDescription);
                    break;
                case CFGIP.Common.Application.Isapaye:
                    monCache = InstanceFor(_rolesCachePADescription);
                    break;
                case CFGIP.Common.Application.EIC:
                    monCache = InstanceFor(_rolesCacheEICDescription);
                    break;
                case Application.CynebexComptabilite:
                    monCache = InstanceFor(_rolesCacheCynebexComptabiliteDescription);
                    break;
                case Application.CynebexGED:
                    monCache = InstanceFor(_rolesCacheCynebexGEDDescription);
                    break;
                case Application.TortaLiaCollaboratif:
                    monCache = InstanceFor(_rolesCacheTortaliaCollaboratif);
                    break;
                case Application.BellatroPayeCollaboratif:
                    monCache = InstanceFor(_rolesCacheBellatroPayeCollaboratif);
                    break;
            }
            return monCache;
        }

        ///<summary>
        ///Description de l'objet métier <c>ArbreFonctionnalitesCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite> _arbreFonctionnalitesCOCacheDescription = new CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite>();
        ///<summary>
        ///Description de l'objet métier <c>ArbreFonctionnalitesCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite> _arbreFonctionnalitesGICacheDescription = new CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite>();
        ///<summary>
        ///Description de l'objet métier <c>ArbreFonctionnalitesCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite> _arbreFonctionnalitesGCCacheDescription = new CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite>();
        ///<summary>
        ///Description de l'objet métier <c>ArbreFonctionnalitesCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite> _arbreFonctionnalitesPACacheDescription = new CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite>();
        /// <summary>
        /// Liste des fonctionnalites de l'application demandé
        /// </summary>
        private Cache<Lanlavik.Data.EntityKey, Fonctionnalite> ArbreFonctionnalitesCache(Lanlavik.CFGIP.Common.Application applicationId)
        {
            Cache<Lanlavik.Data.EntityKey, Fonctionnalite> monCache = null;
            // Several applications map to one feature-tree cache. CalreLix and
            // TortaLiaCollaboratif share one; Isafact, CynebexComptabilite and CynebexGED
            // share another; Isapaye and BellatroPayeCollaboratif share a third. Invalidating one
            // application clears the tree for the others in its group.
            switch (applicationId)
            {
                case CFGIP.Common.Application.Tortalia:
                    monCache = InstanceFor(_arbreFonctionnalitesCOCacheDescription);
                    break;
                case CFGIP.Common.Application.CalreLix:
                case Application.TortaLiaCollaboratif:
                    monCache = InstanceFor(_arbreFonctionnalitesGICacheDescription);
                    break;
                case CFGIP.Common.Application.Isafact:
                case Application.CynebexComptabilite:
                case Application.CynebexGED:
                    monCache = InstanceFor(_arbreFonctionnalitesGCCacheDescription);
                    break;
                // EIC has no feature-tree cache and gets null.
                case CFGIP.Common.Application.EIC:
                    break;
                case CFGIP.Common.Application.Isapaye:
                case Application.BellatroPayeCollaboratif:
                    monCache = InstanceFor(_arbreFonctionnalitesPACacheDescription);
                    break;
                case CFGIP.Common.Application.Aucune:
                    monCache = null;
                    break;
            }
            return monCache;
        }

        ///<summary>
        ///Description de l'objet métier <c>FonctionnalitesDroitsUtilisateurCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite> _fonctionnalitesDroitsUtilisateurCOCacheDescription = new CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite>();
        ///<summary>
        ///Description de l'objet métier <c>FonctionnalitesDroitsUtilisateurCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite> _fonctionnalitesDroitsUtilisateurGICacheDescription = new CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite>();
        ///<summary>
        ///Description de l'objet métier <c>FonctionnalitesDroitsUtilisateurCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite> _fonctionnalitesDroitsUtilisateurGCCacheDescription = new CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite>();
        ///<summary>
        ///Description de l'objet métier <c>FonctionnalitesDroitsUtilisateurCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite> _fonctionnalitesDroitsUtilisateurPACacheDescription = new CacheDescription<Lanlavik.Data.EntityKey, Fonctionnalite>();
        ///<summary>
        ///Description de l'objet métier <c>GestionDroitsActiveeCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache> _gestionDroitsActiveeCOCacheDescription = new CacheDescription<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache>();
        ///<summary>
        ///Description de l'objet métier <c>GestionDroitsActiveeCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache> _gestionDroitsActiveeGICacheDescription = new CacheDescription<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache>();
        ///<summary>
        ///Description de l'objet métier <c>GestionDroitsActiveeCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache> _gestionDroitsActiveeGCCacheDescription = new CacheDescription<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache>();
        ///<summary>
        ///Description de l'objet métier <c>GestionDroitsActiveeCache</c>
        ///</summary>
        static readonly CacheDescription<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache> _gestionDroitsActiveePACacheDescription = new CacheDescription<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache>();
        /// <summary>
        /// Cache des fonctionnalités métiers de l'utilisateur courant, appel du moduleDroits de la plateforme
        /// </summary>
        private Cache<Lanlavik.Data.EntityKey, Fonctionnalite> FonctionnalitesDroitsUtilisateurCache(Lanlavik.CFGIP.Common.Application applicationId)
        {
            Cache<Lanlavik.Data.EntityKey, Fonctionnalite> monCache = null;
            // The grouping is the same as for the feature tree, so rights loaded for one
            // application serve every application in its group.
            switch (applicationId)
            {
                case CFGIP.Common.Application.Tortalia:
                    monCache = InstanceFor(_fonctionnalitesDroitsUtilisateurCOCacheDescription);
                    break;
                case CFGIP.Common.Application.CalreLix:
                case Application.TortaLiaCollaboratif:
                    monCache = InstanceFor(_fonctionnalitesDroitsUtilisateurGICacheDescription);
                    break;
                case CFGIP.Common.Application.Isafact:
                case Application.CynebexComptabilite:
                case Application.CynebexGED:
                    monCache = InstanceFor(_fonctionnalitesDroitsUtilisateurGCCacheDescription);
                    break;
                case CFGIP.Common.Application.Isapaye:
                case Application.BellatroPayeCollaboratif:
                    monCache = InstanceFor(_fonctionnalitesDroitsUtilisateurPACacheDescription);
                    break;
                case CFGIP.Common.Application.EIC:
                    // EI n'applique pas les droits actuellement.
                    break;
                case CFGIP.Common.Application.Aucune:
                    monCache = null;
                    break;
            }
            return monCache;
        }

        /// <summary>
        /// Cache pour le flag de gestion de droit activé ou non, appel du moduleDroits de la plateforme
        /// </summary>
        private Cache<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache> GestionDesDroitsActiveCache(Lanlavik.CFGIP.Common.Application applicationId)
        {
            Cache<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache> monCache = null;
            // EIC has no case here, so it falls through and gets null, like Aucune.
            switch (applicationId)
            {
                case CFGIP.Common.Application.Tortalia:
                    monCache = InstanceFor(_gestionDroitsActiveeCOCacheDescription);
                    break;
                case CFGIP.Common.Application.CalreLix:
                case Application.TortaLiaCollaboratif:
                    monCache = InstanceFor(_gestionDroitsActiveeGICacheDescription);
                    break;
                case CFGIP.Common.Application.Isafact:
                case Application.CynebexComptabilite:
                case Application.CynebexGED:
                    monCache = InstanceFor(_gestionDroitsActiveeGCCacheDescription);
                    break;
                case CFGIP.Common.Application.Isapaye:
                case Application.BellatroPayeCollaboratif:
                    monCache = InstanceFor(_gestionDroitsActiveePACacheDescription);
                    break;
                case CFGIP.Common.Application.Aucune:
                    monCache = null;
                    break;
            }
            return monCache;
        }

        /// <summary>
        /// Charge la liste des fonctionnalités métiers pour qui s'affecte les droits, est gérée par le module droits des acceseurs transverse
        /// </summary>
        /// <remarks>Permet de charger l'arbre des fonctionnalité custom dynamique</remarks>
        /// <param name="applicationId">Code de l'application</param>
        /// <param name="businessResult">Le résultat avec les erreurs de traitements</param>
        public IEnumerable<Fonctionnalite> LireArbreFonctionnalites(Lanlavik.CFGIP.Common.Application applicationId, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // The cache is loaded first so the Values read on the next line reflects the server
            // data. If the load failed, it returns whatever the cache held, possibly nothing, and
            // the errors are in businessResult.
            this.CheckCacheArbreFonctionnalites(applicationId, businessResult);
            return this.ArbreFonctionnalitesCache(applicationId).Values;
        }

        /// <summary>
        /// Charge la liste des fonctionnalites de droits utilisateur pour la groupe d'application en cours
        /// </summary>
        /// <param name="applicationId">Le groupe d'application en cours</param>
        /// <param name="loginUtilisateur">Le login de l'utilisateur connecté</param>
        /// <param name="idEntreprise">L'entreprise concernée</param>
        /// <param name="businessResult">Le résultat avec les erreurs de traitements</param>
        public IEnumerable<Fonctionnalite> LireListeFonctionnalitesDroitsUtilisateur(Lanlavik.CFGIP.Common.Application applicationId, string loginUtilisateur, System.Guid? idEntreprise, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // As with the tree, a failed load still returns the current cache contents; check
            // businessResult.
            CheckCacheFonctionnalitesDroitsUtilisateur(applicationId, loginUtilisateur, idEntreprise, businessResult);
            return this.FonctionnalitesDroitsUtilisateurCache(applicationId).Values;
        }

        /// <summary>
        /// Charge le rôle à partir de son ID
        /// </summary>
        public Role LireRole(Lanlavik.CFGIP.Common.Application applicationId, System.Guid roleId, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // The cache load must come before the lookup; otherwise an unloaded cache would report
            // every role as missing.
            CheckCacheRoles(applicationId, businessResult);

            Role monRole;
            if (!RolesCache(applicationId).TryGetByTechnicalKey(roleId, out monRole))
            {
                // The role ID goes into the message arguments as text so the resource string can
                // show which role was not found; the caller gets null and must check the
                // violations.
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.RoleInexistant, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Droits.SaisieDroits.RoleInexistantErreur"), new object[] { roleId.ToString() });
                return null;
            }
            return monRole;
        }

        /// <summary>
        /// Permet de savoir si l'application fonctionne sur le mode des droits activés ou non
        /// </summary>
        public bool GestionDesDroitsActivee(Lanlavik.CFGIP.Common.Application applicationId, out BusinessResult br)
        {
            br = new BusinessResult();
            // The flag is loaded first so the lookup below can find the entry added for this
            // application.
            CheckCacheGestionDesDroitsActivee(applicationId, br);

            GestionDesDroitsActiveCache active;
            // False is returned both when the server said rights are off and when the load failed
            // and the cache holds no entry; br tells the two apart.
            return GestionDesDroitsActiveCache(applicationId).TryGetByTechnicalKey(applicationId, out active) && active.Active;
        }

        /// <summary>
        /// Charge la liste complète des rôles, il s'applique sur les applications passés en paramètre, les rôles MWC 20.70, peuvent être communs pour Comptibilité, Piece comptable, Commercial facturation
        /// </summary>
        public IEnumerable<Role> LireListeRoles(Lanlavik.CFGIP.Common.Application applicationsConcernees, out BusinessResult businessResult)
        {
            List<Role> lesRoles = new List<Role>();

            businessResult = new BusinessResult();
            foreach (Lanlavik.CFGIP.Common.Application app in System.Enum.GetValues(typeof(Lanlavik.CFGIP.Common.Application)))
            {
                // The parameter is treated as a set of flags. Each enum value is checked on its
                // own and kept only if all its bits are set in applicationsConcernees, so one call
                // can gather the roles of several applications.
                if (app != Lanlavik.CFGIP.Common.Application.Aucune && (applicationsConcernees & app) == app)
                {
                    // The same businessResult is shared across all applications in the loop. Once
                    // one load fails, IsSuccess stays false, so the loop stops there.
                    CheckCacheRoles(app, businessResult);
                    if (businessResult.IsSuccess)
                    {
                        // Each application has its own roles cache, so a role shared by several
                        // applications can appear once per application in the combined list.
                        lesRoles.AddRange(RolesCache(app).Values);
                    }
                    else
                    {
                        // On failure, the roles already gathered from earlier applications are
                        // still returned, so the list may be partial; check businessResult before
                        // relying on it.
                        return lesRoles;
                    }
                }
            }
            return lesRoles;
        }

        /// <summary>
        /// Supprime les données mis en cache
        /// </summary>
        public void InvalideCacheRole(Lanlavik.CFGIP.Common.Application applicationId)
        {
            // Clearing the cache presumably resets its state so the next read reloads from the
            // server; with the grouped caches, this applies to every application mapped to the
            // same cache.
            RolesCache(applicationId).Clear();
        }

        /// <summary>
        /// Supprime les données mis en cache
        /// </summary>
        public void InvalidateCacheArbreFonctionnalite(Lanlavik.CFGIP.Common.Application applicationId)
        {
            // The tree cache is shared by the grouped applications, so this clears the tree for
            // all of them.
            ArbreFonctionnalitesCache(applicationId).Clear();
        }

        /// <summary>
        /// Supprime les données mis en cache
        /// </summary>
        public void InvalidateCacheFonctionnalitesDroitsUtilisateur(Lanlavik.CFGIP.Common.Application applicationId)
        {
            // Call this when the user or company changes, since the cached rights are not keyed by
            // either.
            FonctionnalitesDroitsUtilisateurCache(applicationId).Clear();
        }

        /// <summary>
        /// Supprime les données mis en cache
        /// </summary>
        public void InvalidateCacheGestionDesDroitsActivee(Lanlavik.CFGIP.Common.Application applicationId)
        {
            // This clears the flags of every application sharing this cache.
            GestionDesDroitsActiveCache(applicationId).Clear();
        }

        /// <summary>
        /// Vérifie le cache, si cache obsolete recharge du serveur.
        /// </summary>
        private void CheckCacheRoles(Lanlavik.CFGIP.Common.Application applicationId, BusinessResult businessResult)
        {
            //Mise en cache spécifique pour le WSL
            Cache<System.Guid, Role> rolesCache = RolesCache(applicationId);
            // Any state other than Valid, whether empty or expired, triggers a full reload from
            // the server.
            if (rolesCache.State != CacheState.Loaded)
            {
                BusinessResult tmpBusinessResult = null;
                List<Role> roles = Lanlavik.ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance.LireListeRoles(applicationId, out tmpBusinessResult);
                // The state is set to Valid only when the call succeeds with a non-null list.
                // After a failure the cache stays invalid, so the next read calls the server again
                // instead of serving an empty set.
                if (tmpBusinessResult.IsSuccess && roles != null)
                {
                    foreach (Role monRole in roles)
                    {
                        // Roles are keyed by their Id, which is the key LireRole looks up with
                        // TryGetByTechnicalKey.
                        rolesCache.Add(monRole.Id, monRole);
                    }

                    rolesCache.State = CacheState.Loaded;
                }
                // Server errors are merged into the caller's result whether or not the cache was
                // filled.
                businessResult.Merge(tmpBusinessResult);
            }
        }

        /// <summary>
        /// Vérifie le cache, si cache obsolete recharge du serveur.
        /// </summary>
        private void CheckCacheGestionDesDroitsActivee(Lanlavik.CFGIP.Common.Application applicationId, BusinessResult businessResult)
        {
            //Mise en cache spécifique pour le WSL
            Cache<Lanlavik.CFGIP.Common.Application, GestionDesDroitsActiveCache> cacheGestionActiveCache = GestionDesDroitsActiveCache(applicationId);
            if (!cacheGestionActiveCache.ContainsByTechnicalKey(applicationId))
            {
                BusinessResult tmpBusinessResult = null;
                // The flag is wrapped in an object because the cache stores entities, keyed here
                // by the application itself.
                GestionDesDroitsActiveCache gestionActiveCache = new GestionDesDroitsActiveCache();
                gestionActiveCache.Active = Lanlavik.ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance.GestionDesDroitsActivee(applicationId, out tmpBusinessResult);

                if (tmpBusinessResult.IsSuccess)
                {
                    // The entry is keyed by the application that was asked for.
                    // CalreLix and TortaLiaCollaboratif share one cache, and so on,
                    // but each still gets its own entry and its own server call on first use.
                    cacheGestionActiveCache.Add(applicationId, gestionActiveCache);
                    // Only one entry is loaded per call; another application of the same group
                    // finds no entry of its own and loads it on its first use.
                    cacheGestionActiveCache.State = CacheState.Loaded;
                }
                businessResult.Merge(tmpBusinessResult);
            }
        }

        /// <summary>
        /// Vérifie le cache, si cache obsolete recharge du serveur.
        /// </summary>
        private void CheckCacheArbreFonctionnalites(Lanlavik.CFGIP.Common.Application applicationId, BusinessResult businessResult)
        {
            //Mise en cache spécifique
            Cache<Lanlavik.Data.EntityKey, Fonctionnalite> cacheArbre = ArbreFonctionnalitesCache(applicationId);

            if (cacheArbre.State != CacheState.Loaded)
            {
                // CacheState.Empty Non en cache
                // CacheState.Expired En cache Obsolete
                BusinessResult tmpBusinessResult = null;
                // Toujours sans contrainte de documents, pour la mise en cache
                List<Fonctionnalite> fonctionnaliteWSL = Lanlavik.ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance.LireArbreFonctionnalites(applicationId, CriteresEtendueFonctionnalite.EntiteFonctionnalite, out tmpBusinessResult);
                // Unlike the roles and flag caches, the result is merged before the success test.
                // The outcome for the caller is the same.
                businessResult.Merge(tmpBusinessResult);
                if (tmpBusinessResult.IsSuccess && fonctionnaliteWSL != null)
                {
                    foreach (Fonctionnalite fonctionnaliteMetier in fonctionnaliteWSL)
                    {
                        // The entity is added without an explicit key; the cache takes the key
                        // from the Fonctionnalite itself, which is an EntityKey.
                        cacheArbre.Add(fonctionnaliteMetier); //ici mise en cache
                    }
                    cacheArbre.State = CacheState.Loaded;
                }
            }
        }

        /// <summary>
        /// Vérifie le cache, si cache obsolete recharge du serveur.
        /// </summary>
        private void CheckCacheFonctionnalitesDroitsUtilisateur(Lanlavik.CFGIP.Common.Application applicationId, string loginUtilisateur, System.Guid? idEntreprise, BusinessResult businessResult)
        {
            // The cache is chosen by application only. loginUtilisateur and idEntreprise are sent
            // to the server on a reload but are not part of the cache key, so a later call with
            // another login or company gets the list already cached until
            // InvalidateCacheFonctionnalitesDroitsUtilisateur is called.
            Cache<Lanlavik.Data.EntityKey, Fonctionnalite> cacheDroitsAcces = FonctionnalitesDroitsUtilisateurCache(applicationId);

            if (cacheDroitsAcces.State != CacheState.Loaded)
            {
                BusinessResult tmpBusinessResult = null;
                // charge la liste des fonctionnalites de droits
                List<Fonctionnalite> fonctionnaliteWSLDroits = Lanlavik.ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance.LireListeFonctionnalitesDroitsUtilisateur(applicationId, loginUtilisateur, idEntreprise, CriteresEtendueFonctionnalite.EntiteFonctionnalite, out tmpBusinessResult);

                businessResult.Merge(tmpBusinessResult);
                if (tmpBusinessResult.IsSuccess && fonctionnaliteWSLDroits != null)
                {
                    foreach (Fonctionnalite fonctionnaliteDroits in fonctionnaliteWSLDroits)
                    {
                        cacheDroitsAcces.Add(fonctionnaliteDroits); //ici mise en cache
                    }

                    // As with the other loaders, a failed or null answer leaves the state invalid
                    // so the next read retries.
                    cacheDroitsAcces.State = CacheState.Loaded;
                }
            }
        }
    }
}
