/*
 * Wraps the bank statement endpoints of a remote web API for one dossier: listing accounts,
 * getting a webview URL, changing an account's transfer start date, deactivating accounts, and
 * reading and deleting operation exchanges. Each public call fetches the domain's secret key and
 * returns early when that fails or gives no key. It then goes through the GET, POST, PUT, PATCH or
 * DELETE helpers inherited from DossierAccesseurBase, with the dossier as context. The protected
 * overrides fill hooks of that base class: spotting the missing BI user error, creating that user,
 * clearing the error, and fetching a dossier token kept in a static cache shared by all instances.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.RelevesBancaires.Parametrages;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Jwt;
using Lanlavik.Data;
using Lanlavik.Progiciel.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Caching;
namespace Lanlavik.Compta.Plateforme.Accesseurs.RelevesBancaires
{
    /// <summary>
    /// Accesseur comptes bancaires
    /// </summary>
    public class CompteBancaireAccesseur : DossierAccesseurBase
    {
        /// <summary>
        /// Static, so one cache serves every instance in the process; it is created lazily on first
        /// access through CacheTokens.
        /// </summary>
        private static MemoryCache _cacheToken = null;
        /// <summary>
        /// Cache des tokens de communication
        /// </summary>
        private static MemoryCache CacheTokens
        {
            get
            {
                if (_cacheToken == null)
                    _cacheToken = new MemoryCache("CompteBancaireToken");
                return _cacheToken;
            }
        }
        public CompteBancaireAccesseur(ContexteAccesseur contexteAccesseur) : base(contexteAccesseur)
        {
        }
        /// <summary>
        /// Recupere la liste des comptes bancaires d'un dossier
        /// </summary>
        public BusinessResult<RetourListeCompte> FournirListeCompte(ParamFournirListeComptePlateforme parametreEnvoi)
        {
            BusinessResult<RetourListeCompte> result = new BusinessResult<RetourListeCompte>();
            int domaineId = parametreEnvoi.DomaineId;
            string urlComptes = string.Format(CultureInfo.InvariantCulture,
               "api/v1/relban/domaines/{0}/dossiers/{1}/comptes",
               parametreEnvoi.DomaineId, parametreEnvoi.CodeDossier);
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            // Every call sends mise_a_jour=true; the parameter object offers no way to change it
            // here.
            queryParams.Add("mise_a_jour", "true");
            BusinessResult<byte[]> brKey = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(brKey);
            if (!result.IsSuccess || brKey.Value == null)
                return result;
            // The GET result replaces result outright instead of being merged, so whatever the key
            // lookup added to result is not carried into the returned value.
            result = this.ExecuteGet<RetourListeCompte>(urlComptes, parametreEnvoi, Convert.ToString(domaineId), brKey.Value, queryParams);
            return result;
        }
        /// <summary>
        /// Recupere l'url d'une webview permettant d'afficher les comptes bancaires
        /// </summary>
        public BusinessResult<string> ObtenirParamWebViewPourComptesBancaires(DossierPlateforme dossierPlateforme)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            int domaineId = dossierPlateforme.DomaineId;
            string urlComptes = string.Format(CultureInfo.InvariantCulture,
               "api/v1/relban/domaines/{0}/dossiers/{1}/webview",
               domaineId, dossierPlateforme.CodeDossier);
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            BusinessResult<byte[]> brKey = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(brKey);
            if (!result.IsSuccess || brKey.Value == null)
                return result;

            // The endpoint answers with a ReponseToken whose UrlWebView field holds the URL. When
            // the response value is null the method returns without a value; otherwise the URL is
            // adjusted to the current environment.
            BusinessResult<ReponseToken> brUrlWebView = this.ExecuteGet<ReponseToken>(urlComptes, dossierPlateforme, Convert.ToString(domaineId), brKey.Value, queryParams);
            result.Merge(brUrlWebView);
            if (result.IsSuccess && brUrlWebView.Value != null)
            {
                result.Value = ModifierUrlWebViewSelonEnvironnement(brUrlWebView.Value.UrlWebView);
            }
            return result;
        }
        /// <summary>
        /// Modifie la date de début de transfert d'un compte
        /// </summary>
        public BusinessResult ModifierDateDebutTransfertCompte(ParamModifDateTransfertCompte paramModif)
        {
            BusinessResult result = new BusinessResult();
            int domaineId = paramModif.DomaineId;
            // The date is written as yyyy-MM-dd with the invariant culture, then placed in a
            // one-operation JSON Patch array that replaces the /DateDebutTranfert member of the
            // account.
            string dateEnString = paramModif.DateDebutTransfert.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            string inputs = "[{\"op\":\"replace\", \"path\":\"/DateDebutTranfert\", \"value\":\"" + dateEnString + "\"}]";
            string url = string.Format(CultureInfo.InvariantCulture,
                "api/v1/relban/domaines/{0}/dossiers/{1}/comptes/{2}",
                domaineId, paramModif.CodeDossier, paramModif.ComptePlateformeId);
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            BusinessResult<byte[]> ar = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(ar);
            if (!result.IsSuccess || ar.Value == null)
                return result;
            // The PATCH targets the account by ComptePlateformeId; only its outcome is kept, since
            // result is non-generic and the string value is dropped.
            result.Merge(this.ExecutePatch<String>(url, paramModif, inputs,
                    Convert.ToString(domaineId), ar.Value, queryParams, null, true));
            return result;
        }
        /// <summary>
        /// Désactive les comptes BI dont les id sont indiqués dans le paramètre paramDesactivation.ComptesADesactiver, et supprime les données BI associées.
        /// </summary>
        public BusinessResult DesactiverComptesBI(ParamDesactiverComptesBI paramDesactivation)
        {
            BusinessResult result = new BusinessResult();
            int domaineId = paramDesactivation.DomaineId;
            string url = string.Format(CultureInfo.InvariantCulture,
                "api/v1/relban/domaines/{0}/dossiers/{1}/desactiver_comptes_bi",
                domaineId, paramDesactivation.CodeDossier);
            BusinessResult<byte[]> ar = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(ar);
            if (!result.IsSuccess || ar.Value == null)
                return result;
            // The list in ComptesADesactiver is the PUT body, while the parameter object itself is
            // passed as dossier context.
            result.Merge(this.ExecutePut(url, paramDesactivation, paramDesactivation.ComptesADesactiver,
                    Convert.ToString(domaineId), ar.Value));
            return result;
        }
        /// <summary>
        /// Détermine si les erreurs d'un résultat désignent un dossier dans le domaine sans utilisateur BI
        /// </summary>
        protected override bool EstDomaineDossierACreerSurBaseMetier(BusinessResult brAAnalyser)
        {
            // Matches the same UtilisateurBINonPresent kind that
            // PurgerErreurDomaineDossierACreerSurBaseMetier clears, so the two must change
            // together.
            return brAAnalyser.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.UtilisateurBINonPresent);
        }
        /// <summary>
        /// Initialise le domaine du dossier sur la base métier
        /// </summary>
        protected override BusinessResult InitialiserDomaineDossierSurBaseMetier(DossierPlateforme dossierPlateforme)
        {
            BusinessResult result = new BusinessResult();
            int domaineId = dossierPlateforme.DomaineId;
            string url = string.Format(CultureInfo.InvariantCulture,
                "api/v1/relban/domaines/{0}/dossiers/{1}/utilisateur_bi",
                domaineId, dossierPlateforme.CodeDossier);
            BusinessResult<byte[]> brKey = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(brKey);
            if (!result.IsSuccess || brKey.Value == null)
                return result;
            // Posts the dossier to the utilisateur_bi endpoint; with EmptyOut as the response
            // type, only the outcome of the call is merged into result.
            result.Merge(this.ExecutePost<EmptyOut>(url, dossierPlateforme, Convert.ToString(domaineId), brKey.Value));
            return result;
        }
        /// <summary>
        /// Purge de l'erreur : le domaine doit être créé
        /// </summary>
        protected override void PurgerErreurDomaineDossierACreerSurBaseMetier(BusinessResult brAPurger)
        {
            brAPurger.Clear(COBusinessErrorKinds.Echanges.Plateforme.UtilisateurBINonPresent);
        }
        /// <summary>
        /// Obtenir le token 
        /// </summary>
        /// <param name="forcerNouveauToken">Pour forcer si nécessaire la création d'un nouveau token pour faire la demande de connexion. Utilisé par exemple dans le cas d'un renouvellement de connexion après échec de connexion à la Heroïne (hors serveur)</param>
        protected override BusinessResult<String> ObtenirTokenDossierPourBaseMetier(DossierPlateforme dossierPlateforme, string callerId, bool forcerNouveauToken = false)
        {
            BusinessResult<String> result = new BusinessResult<String>();

            // The cache key joins domain and dossier, so domain 12 and dossier D01 give 12;D01,
            // and each dossier of each domain has its own token.
            string key = dossierPlateforme.DomaineId + ";" + dossierPlateforme.CodeDossier;
            // With forcerNouveauToken the cache is not read, but a freshly fetched token is still
            // written back below, replacing the old entry.
            if (!forcerNouveauToken)
            {

                object value;
                lock(CacheTokens)
                {
                    value = CacheTokens.Get(key);
                }
                if (value != null)
                    result.Value = (String)value;
            }
            int intCallerId;
            // A fetch happens only on a cache miss and only when callerId parses as an integer.
            // Otherwise the method returns with no value and no added error.
            if ((result.Value == null) && int.TryParse(callerId, out intCallerId))
            {
                // The secret is looked up for the caller id, not the dossier's domain, and the
                // caller id is also passed as the second argument of the GET.
                BusinessResult<byte[]> brKey = this._contexteAccesseur.SecretService.ObtenirSecret(intCallerId);
                result.Merge(brKey);
                if (result.IsSuccess && brKey.Value != null)
                {
                    string urlFetchToken = string.Format(CultureInfo.InvariantCulture,
                        "api/v1/relban/domaines/{0}/dossiers/{1}/{2}/token",
                        dossierPlateforme.DomaineId, dossierPlateforme.CodeDossier, dossierPlateforme.CleConfiance);
                    // The URL carries the dossier's CleConfiance as its own path segment, before
                    // the token segment.
                    BusinessResult<String> brToken = this._plateformeWebApiHelper.ExecuteGet<String>(urlFetchToken, intCallerId.ToString(), brKey.Value, null);
                    result.Merge(brToken);
                    // Only non-empty tokens are returned and cached. Each entry expires absolutely
                    // ConstantesJwt.DureeVieToken minutes after it is stored, however often it is
                    // read.
                    if (result.IsSuccess && !string.IsNullOrEmpty(brToken.Value))
                    {
                        result.Value = brToken.Value;
                        lock(CacheTokens)
                        {
                            CacheTokens.Set(new CacheItem(key, brToken.Value), new CacheItemPolicy() { AbsoluteExpiration = DateTimeOffset.Now.AddMinutes(ConstantesJwt.DureeVieToken) });
                        }
                    }
                }
            }
            return result;
        }
        public BusinessResult<StreamReader> ObtenirListeOperation(int domaineId, DossierPlateforme dossier, DateTime? dateDebut = null, DateTime? dateFin = null)
        {
            BusinessResult<StreamReader> result = new BusinessResult<StreamReader>();
            string url = string.Format(CultureInfo.InvariantCulture,
               "api/v1/relban/domaines/{0}/dossiers/{1}/echanges_operations",
               domaineId, dossier.CodeDossier);
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            if (dateDebut.HasValue)
            {
                // Both bounds are optional and independent. Each is written in the invariant
                // culture's default format, with date and time, as month/day/year hh:mm:ss.
                queryParams.Add("date_debut", dateDebut.Value.ToString(CultureInfo.InvariantCulture));
            }
            if (dateFin.HasValue)
            {
                queryParams.Add("date_fin", dateFin.Value.ToString(CultureInfo.InvariantCulture));
            }
            BusinessResult<byte[]> brKey = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(brKey);
            if (!result.IsSuccess || brKey.Value == null)
                return result;
            // The reader is handed to the caller unread and undisposed; consuming and closing it
            // is left to the caller.
            BusinessResult<StreamReader> brOperations = this.ExecuteGet<StreamReader>(url, dossier, Convert.ToString(domaineId), brKey.Value, queryParams);
            result.Merge(brOperations);
            if (result.IsSuccess)
            {
                result.Value = brOperations.Value;
            }
            return result;
        }
        public BusinessResult SupprimerListeOperation(int domaineId, DossierPlateforme dossier, Guid echangeId, string statut)
        {
            BusinessResult result = new BusinessResult();
            string url = string.Format(CultureInfo.InvariantCulture,
               "api/v1/relban/domaines/{0}/dossiers/{1}/echanges_operations/{2}",
               domaineId, dossier.CodeDossier, echangeId);
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            // The exchange is deleted by its Guid in the path, and statut is added to the query
            // without any check on its value.
            queryParams.Add("statut", statut);
            BusinessResult<byte[]> brKey = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(brKey);
            if (!result.IsSuccess || brKey.Value == null)
                return result;
            result.Merge(this.ExecuteDelete(url, dossier, Convert.ToString(domaineId), brKey.Value, queryParams));
            return result;
        }

        /// <summary>
        /// Production URLs are returned unchanged. For pre-production, test and any other
        /// environment, checked in that order, the domain parameter in the URL is swapped for the
        /// matching sandbox host. A URL lacking that exact text passes through unchanged.
        /// </summary>
        private string ModifierUrlWebViewSelonEnvironnement(String url)
        {
            if (RuntimeEnvironmentHelper.IsProductionEnvironment )
            {
                return url;
            }
            else if (RuntimeEnvironmentHelper.IsPreProductionEnvironment )
            {
                return url.Replace("domain=lanlavik.biapi.pro", "domain=preprod-lanlavik-sandbox.biapi.pro");
            }
            else if (RuntimeEnvironmentHelper.IsTestEnvironment )
            {
                return url.Replace("domain=lanlavik.biapi.pro", "domain=isagricql-sandbox.biapi.pro");
            }
            else
            {
                return url.Replace("domain=lanlavik.biapi.pro", "domain=isagridev-sandbox.biapi.pro");
            }
        }
    }
}
