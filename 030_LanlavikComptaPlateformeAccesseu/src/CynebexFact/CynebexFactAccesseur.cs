/*
 * Reads company data and company tokens from a remote web API for a given domain. Each method
 * first fetches the domain's secret key from the context's secret service. It stops early if that
 * lookup fails or yields no key. Otherwise it calls the web API helper with a relative URL, the
 * domain id as a string and the key. The helper's result is merged into the method's own result,
 * and its value is copied across only when the merged result is still successful.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Compta.Plateforme.Accesseurs.CynebexFact
{
    public class CynebexFactAccesseur : AccesseurBase, ICynebexFactAccesseur
    {
        public CynebexFactAccesseur(ContexteAccesseur contexteAccesseur) : base(contexteAccesseur)
        {
        }

        public BusinessResult<List<EntrepriseCynebexFact>> ObtenirListeEntrepriseCynebexFact(int domaineId, IdentifiantCynebexFact identifiants)
        {
            var result = new BusinessResult<List<EntrepriseCynebexFact>>();
            // The list is created before any call, so an early return caused by the secret lookup
            // still hands back an empty list rather than a null value.
            result.Value = new List<EntrepriseCynebexFact>();
            BusinessResult<byte[]> brKey = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(brKey);
            if (!result.IsSuccess || brKey.Value == null)
                return result;

            string url = "api/v1/isanetfact/entreprises";

            BusinessResult<List<EntrepriseCynebexFact>> brEntreprises = this._plateformeWebApiHelper.ExecutePost<IdentifiantCynebexFact, List<EntrepriseCynebexFact>>(url, identifiants, Convert.ToString(domaineId), brKey.Value);
            result.Merge(brEntreprises);
            if (result.IsSuccess)
            {
                result.Value = brEntreprises.Value;
            }
            return result;
        }

        public BusinessResult<String> ObtenirNomEntrepriseCynebexFact(int domaineId, string idEntrepriseCynebexFact)
        {
            var result = new BusinessResult<String>();
            BusinessResult<byte[]> brKey = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(brKey);
            if (!result.IsSuccess || brKey.Value == null)
                return result;

            // The company id is inserted into the path exactly as given. A GET with an empty query
            // dictionary returns the company's name as a plain string, and Value stays null when
            // the key lookup stops the method.
            string url = string.Format(CultureInfo.InvariantCulture, "api/v1/isanetfact/entreprises/{0}", idEntrepriseCynebexFact);

            BusinessResult<String> brEntreprise = this._plateformeWebApiHelper.ExecuteGet<String>(url, Convert.ToString(domaineId), brKey.Value, new Dictionary<string, string>());

            result.Merge(brEntreprise);
            if (result.IsSuccess)
            {
                result.Value = brEntreprise.Value;
            }
            return result;
        }

        public BusinessResult<String> ObtenirTokenEntrepriseCynebexFact(int domaineId, string idEntrepriseCynebexFact, string mailUtilisateur)
        {
            var result = new BusinessResult<String>();
            BusinessResult<byte[]> brKey = this._contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(brKey);
            if (!result.IsSuccess || brKey.Value == null)
                return result;

            string url = string.Format(CultureInfo.InvariantCulture, "api/v1/isanetfact/entreprises/{0}/token", idEntrepriseCynebexFact);
            // The user name is added as a query parameter only when one is supplied: id 42 gives
            // entreprises/42/token followed by ?userName= and the mail. The POST that follows
            // carries no body object.
            if (mailUtilisateur.IsNotNullOrEmpty())
            {
                url += string.Format(CultureInfo.InvariantCulture, "?userName={0}", mailUtilisateur);
            }
            BusinessResult<String> brToken = this._plateformeWebApiHelper.ExecutePost<String>(url, Convert.ToString(domaineId), brKey.Value);

            result.Merge(brToken);
            if (result.IsSuccess)
            {
                result.Value = brToken.Value;
            }
            return result;
        }
    }
}
