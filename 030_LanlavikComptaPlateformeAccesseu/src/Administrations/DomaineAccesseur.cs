/*
 * Wraps administrative calls on one platform domain: checking its connection, requesting temporary
 * codes, and exchanging a temporary code for a secret. VerifierCreerConnexionDomaine fetches the
 * domain's stored secret from the context's SecretService, while the other methods take the secret
 * from the caller. Missing inputs produce DonneeObligatoire errors with resource-key messages and
 * no network call. Only the secret exchange encrypts its reply with SecretCryptoHelper before
 * returning it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.DemanderCodeTempoPI;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;

using Lanlavik.Data;
using Lanlavik.Diagnostics;
namespace Lanlavik.Compta.Plateforme.Accesseurs.Administrations
{
    public class DomaineAccesseur : AccesseurBase, IDomaineAccesseur
    {
        public DomaineAccesseur(ContexteAccesseur contexteAccesseur)
            : base(contexteAccesseur)
        {
        }

        public BusinessResult VerifierCreerConnexionDomaine(Int32 domaineId)
        {
            BusinessResult result = new BusinessResult();
            var secretResult = _contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            // Merged first so lookup errors reach the caller even when no HTTP call is made.
            result.Merge(secretResult);

            // A successful lookup that returns a null secret skips the call, and the method then
            // reports success.
            if (result.IsSuccess && secretResult.Value != null)
            {
                String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}", domaineId);
                // The DomainePlateforme body is dropped because this non-generic result only
                // carries the outcome. The domain id string goes where CreationDomaineAccesseur
                // passes the version string.
                result.Merge(_plateformeWebApiHelper.ExecuteGet<DomainePlateforme>(url, Convert.ToString(domaineId), secretResult.Value, new Dictionary<String, String>()));
            }

            return result;
        }

        /// <summary>
        /// Demande une génération de code temporaire lorsque l'utilisateur ne possède pas le code autorisation dans IwDomaines
        /// Dans ce cas, on appelle le service de Plateforme avec un secret par défaut
        /// </summary>
        /// <returns>Le code temporaire en cas de succès</returns>
        public BusinessResult<CodeTemporaire> DemanderCodeTempoPI(Int32 domaineId, Byte[] secret)
        {
            BusinessResult<CodeTemporaire> result = new BusinessResult<CodeTemporaire>();
            // A null secret is rejected before building the URL.
            if (secret == null)
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.DemanderCodeTempoPI.ErreurSecret");
                return result;
            }
            String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}/code-temporaire", domaineId);
            // The helper's result replaces the local one, so the returned value and errors come
            // only from the platform call.
            result = _plateformeWebApiHelper.ExecuteGet<CodeTemporaire>(url, Convert.ToString(domaineId), secret);
            return result;
        }

        /// <summary>
        /// Same flow as DemanderCodeTempoPI, but on the code-temporaire-changement-poste route and
        /// reusing the same error key for a missing secret.
        /// </summary>
        public BusinessResult<CodeTemporaire> DemanderCodeTempoChangementPostePI(Int32 domaineId, Byte[] secret)
        {
            BusinessResult<CodeTemporaire> result = new BusinessResult<CodeTemporaire>();
            if (secret == null)
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.DemanderCodeTempoPI.ErreurSecret");
                return result;
            }
            String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}/code-temporaire-changement-poste", domaineId);
            result = _plateformeWebApiHelper.ExecuteGet<CodeTemporaire>(url, Convert.ToString(domaineId), secret);
            return result;
        }

        /// <summary>
        /// Autoriser l'access par l'API en utilisant le code temporaire fourni
        /// </summary>
        /// <returns>Un secret v2 disponible temporairement</returns>
        public BusinessResult<Byte[]> DemanderAuthentificationPIViaCodeTempo(Int32 domaineId, Byte[] secretDefaut, String codeTempo)
        {
            BusinessResult<Byte[]> result = new BusinessResult<Byte[]>();
            if (secretDefaut == null)
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo.ErreurSecret");
                return result;
            }
            // The checks run in order, so a null secret is reported alone even when the code is
            // also missing.
            if (String.IsNullOrEmpty(codeTempo))
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.AuthentificationPIViaCodeTempo.ErreurCodeTempo");
                return result;
            }
            String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}/secret", domaineId);
            // Same /secret route that RegenererSecret calls, but with the codeTemporaire query
            // parameter instead of codeAutorisation.
            var parameters = new Dictionary<String, String> { { "codeTemporaire", codeTempo } };
            result = _plateformeWebApiHelper.ExecuteGet<Byte[]>(url, VersionHelper.ObtenirVersionCourante(), secretDefaut, parameters);
            if (!result.IsSuccess)
                return result;

            try
            {
                // The secret obtained from the code is encrypted with the domain id, as in
                // CreationDomaineAccesseur.
                result.Value = SecretCryptoHelper.Encrypt(domaineId, result.Value);
            }
            catch (System.Security.Cryptography.CryptographicException ce)
            {
                Trace.Write(ce, TraceLevel.Error, ExceptionUserImpact.Unknown);
                result.AddError(COBusinessErrorKinds.ErreurInattendue, ce.ToString());
            }
            return result;
        }
    }
}
