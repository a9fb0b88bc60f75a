using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Data provider des formes d'édition
    /// </summary>
    public class FormeEditionDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Descriptif du data provider
        /// </summary>
        public static readonly BusinessDataProviderDescription<FormeEditionDataProvider> DataProviderDescription = new BusinessDataProviderDescription<FormeEditionDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Description du cache de formes en vigueur
        /// </summary>
        private static readonly CacheDescription<IdentifiantForme, Forme> VersionCacheDescription = new CacheDescription<IdentifiantForme, Forme>(ObjectScope.Application);

        /// <summary>
        /// Flag pour savoir s'il s'agit d'un dossier de test ou pas
        /// </summary>
        private bool? _estDossierTest = null;

        /// <summary>
        /// Identifiant du dossier sur lequel a été vérifié du est un dossier de test
        /// </summary>
        private Guid? _dossierId = null;

        /// <summary>
        /// Accesseur du cache des formes en vigueur
        /// </summary>
        public Cache<IdentifiantForme, Forme> FormeCache
        {
            // The cache lives at application scope, so every instance of this provider reads and
            // writes the same set of forms.
            get { return InstanceFor(VersionCacheDescription); }
        }

        /// <summary>
        /// Invalide le cache des formes en vigueur à la fois en cache client et serveur
        /// </summary>
        public void InvaliderCache()
        {
            // Uniquement pour dire au cache global qu'il a changé
            // En cache client suffisant mais avec la plateforme se connection distante
            // Il faut aller interroger le cache serveur qui déclarera 'changed' ce cache
            FormeCache.State = CacheState.Empty;
            // Clear runs after the state is set to Changed, so the next load sees Changed and
            // refetches from the server instead of returning an empty cache.
            FormeCache.Clear();
        }

        /// <summary>
        /// Obtenir la liste des formes d'une liste d'identifiants dans le dossier courant
        /// </summary>
        /// <param name="listeFormeId"></param>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="filtrerDroitModule">Filtrer les formes selon les droits modules du collaborateur</param>
        /// <param name="codeCollaborateur">Code du collaborateur connecté (Non utilisé si filtre droit module à false)</param>
        /// <param name="specificitesAgricoles">Specificités agricoles des établissements actifs du dossier en cours (non utilisées si filtre droit module à false)</param>
        /// <returns></returns>
        public BusinessResult<List<Forme>> ObtenirListeForme(List<IdentifiantForme> listeFormeId, Guid dossierId, bool filtrerDroitModule, string codeCollaborateur, bool specificitesAgricoles)
        {
            var br = new BusinessResult<List<Forme>>();
            br.Value = new List<Forme>();
            // This must run before any load, because both loads read _estDossierTest.Value and
            // would throw if it had never been set.
            this.InitialiserEstDossierTest(dossierId);
            // A null or empty list means all forms: the whole cache is loaded and returned, not an
            // empty result.
            if (listeFormeId.IsNullOrEmpty())
            {
                br.Merge(this.ChargerCacheComplet());
                if (br.IsSuccess)
                {
                    // The result is set only on success; on failure it stays the empty list
                    // created above.
                    br.Value = this.FormeCache.Values.ToList();
                }
            }
            else
            {
                // MergeAll also takes the value, so the list of forms found comes from
                // ChargerListeForme.
                br.MergeAll(this.ChargerListeForme(listeFormeId));
            }
            if (filtrerDroitModule)
            {
                // The filter runs even when the load failed; it then works on whatever list is
                // already in br.Value.
                br.Value = br.Value.Where(f => this.VerifierModules(codeCollaborateur, ApplicationHelper.ModeFonctionnement, specificitesAgricoles, f)).ToList();
            }
            return br;
        }

        /// <summary>
        /// Initialiser la variable d'instance _estDossierTest
        /// </summary>
        private void InitialiserEstDossierTest(Guid dossierId)
        {
            // The dossier is only looked up again when the dossier id changes. Repeated calls for
            // the same dossier reuse the cached flag.
            if (!_dossierId.HasValue || !_dossierId.IsEqual(dossierId))
            {
                _dossierId = dossierId;
                bool newEstDossierTest = false;
                // If the dossier fails to load, or has no DossierEntreprise, it is treated as not
                // a test dossier.
                var brDossier = InstanceFor(Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider.Description).ChargerDossierCourant(dossierId);
                if (brDossier.IsSuccess && brDossier.Value != null && brDossier.Value.DossierEntreprise != null)
                {
                    bool? estDossierTest = brDossier.Value.DossierEntreprise.EstDossierDeTest;
                    newEstDossierTest = estDossierTest.HasValue ? estDossierTest.Value : false;
                }

                // On the first call there is no previous flag, so nothing is invalidated. After
                // that, switching between a test and a non-test dossier empties the cache, since
                // forms are loaded per test flag.
                if (_estDossierTest.HasValue)
                {
                    bool? estDossierTest = _estDossierTest;
                    if (estDossierTest != newEstDossierTest)
                    {
                        // nouveau test : invalider le cache
                        this.InvaliderCache();
                    }
                }

                _estDossierTest = newEstDossierTest;
            }
        }

        /// <summary>
        /// A null form, or one without a version, is rejected. A version with no module rights is
        /// open to everyone. Otherwise at least one listed module must be active for the
        /// collaborator, and a failed rights lookup counts as a refusal.
        /// </summary>
        private bool VerifierModules(string codeCollaborateur, Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnement, bool specificitesAgricoles, Forme forme)
        {
            if (forme != null && forme.Version != null)
            {
                if (forme.Version.DroitModule.IsNullOrEmpty())
                {
                    return true;
                }

                var brListeDroit = this.InstanceFor(Compta.ComptaGenerale.Transverses.Droits.DroitsComptaDataProvider.DefaultDescription).EstAuMoinsUnModuleActifEnTenantCompteDroitColla(codeCollaborateur, null, modeFonctionnement, specificitesAgricoles, forme.Version.DroitModule);
                return brListeDroit.IsSuccess && brListeDroit.Value;
            }

            return false;
        }

        /// <summary>
        /// Charge en une seule fois toutes les formes pour le dossier de l'utilisateur courant
        /// </summary>
        private BusinessResult ChargerCacheComplet()
        {
            var br = new BusinessResult();
            // The server is called only while the state is Changed. A valid cache is returned as
            // is, and br then stays a success with nothing merged.
            if (this.FormeCache.State == CacheState.Empty)
            {
                this.FormeCache.Clear();

                IGEFormeStreamingService formesStreaming = ServiceProviderHelper<IGEFormeStreamingService>.Instance;
                try
                {
                    // The streamed response is disposed by the using block, and the service is
                    // released in finally even if the call throws.
                    using (ListeGeFormeStreaming response = formesStreaming.ChargerListeGeForme(new ParametresChargementListeGeForme { EstDossierTest = _estDossierTest.Value }))
                    {
                        br.Merge(response.Br);
                        if (br.IsSuccess)
                        {
                            // Rafraîchir le cache avec les nouvelles valeurs du serveur
                            foreach (var forme in response.ListeForme)
                            {
                                // The cache key is made of perimeter, type and code, so these
                                // three values must identify a form.
                                this.FormeCache.Add(new IdentifiantForme { PerimetreId = forme.PerimetreId, TypeForme = forme.TypeForme, Code = forme.Code }, forme);
                            }

                            // The state becomes Valid only on success; after a failure it stays
                            // Changed, so the next call retries against an empty cache.
                            this.FormeCache.State = CacheState.Loaded;
                        }
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(formesStreaming);
                }
            }

            return br;
        }

        /// <summary>
        /// Returns the cached forms first, then the ones fetched from the server. Ids that are
        /// still not found after this only add a warning and never fail the result.
        /// </summary>
        private BusinessResult<List<Forme>> ChargerListeForme(IEnumerable<IdentifiantForme> listeFormeId)
        {
            var br = new BusinessResult<List<Forme>>();
            br.Value = new List<Forme>();

            List<IdentifiantForme> listeFormesACharger;
            List<Forme> listeFormesEnCache;
            // Séparer les formes en cache de celles non-présentes en cache
            this.ObtenirFormeCache(listeFormeId, out listeFormesEnCache, out listeFormesACharger);

            br.Value.AddRange(listeFormesEnCache);

            // The server is called only when the state is Changed. Once the full cache is Valid,
            // ids missing from it are not fetched and simply produce a warning below.
            if (this.FormeCache.State == CacheState.Empty && !listeFormesACharger.IsNullOrEmpty())
            {
                // Charger les formes non en cache
                IGEFormeStreamingService formesStreaming = ServiceProviderHelper<IGEFormeStreamingService>.Instance;
                try
                {
                    // Distinct is applied on top of the deduplication already done in
                    // ObtenirFormeCache.
                    using (ListeGeFormeStreaming response = formesStreaming.ChargerListeGeForme(new ParametresChargementListeGeForme { ListeFormeId = listeFormesACharger.Distinct().ToList(), EstDossierTest = _estDossierTest.Value }))
                    {
                        br.Merge(response.Br);
                        if (br.IsSuccess)
                        {
                            // Rafraîchir le cache avec les nouvelles valeurs du serveur
                            foreach (var forme in response.ListeForme)
                            {
                                this.FormeCache.Add(new IdentifiantForme { PerimetreId = forme.PerimetreId, Code = forme.Code, TypeForme = forme.TypeForme }, forme);
                            }

                            br.Value.AddRange(response.ListeForme);
                        }
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(formesStreaming);
                }
            }

            // The check is repeated against the cache after loading. An unknown id or a form
            // without a version gives a warning while the result stays a success.
            if (br.IsSuccess)
            {
                foreach (var formeId in listeFormeId)
                {
                    Forme forme = this.FormeCache.Values.FirstOrDefault(formeCache => EditionsRules.EstFormeCorrespondAIdentifiantForme(formeCache, formeId));
                    if (forme == null)
                    {
                        br.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Administrations.GenerateurEtats.Services.ErreurFormeInexistante", formeId.Code);
                    }
                    else if (forme.Version == null)
                    {
                        br.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.Services.ErreurFormeSansVersionPourEdition", formeId.Code);
                    }   
                }
            }

            return br;
        }

        /// <summary>
        /// Splits the requested ids into forms already in the cache and ids still to load. Ids to
        /// load are deduplicated with IdentifiantFormeIdentique, but cached forms are not, so a
        /// repeated id adds the same form twice.
        /// </summary>
        private void ObtenirFormeCache(IEnumerable<IdentifiantForme> listeFormeId, out List<Forme> listeFormesEnCache, out List<IdentifiantForme> listeFormesACharger)
        {
            listeFormesEnCache = new List<Forme>();
            listeFormesACharger = new List<IdentifiantForme>();
            foreach (var idForme in listeFormeId)
            {
                var forme = this.FormeCache.Values.FirstOrDefault(formeCache => EditionsRules.EstFormeCorrespondAIdentifiantForme(formeCache, idForme));
                if (forme == null)
                {
                    if (!listeFormesACharger.Any(idACharger => EditionsRules.IdentifiantFormeIdentique(idForme, idACharger)))
                    {
                        listeFormesACharger.Add(idForme);
                    }
                }
                else
                {
                    listeFormesEnCache.Add(forme);
                }
            }
        }
    }
}
