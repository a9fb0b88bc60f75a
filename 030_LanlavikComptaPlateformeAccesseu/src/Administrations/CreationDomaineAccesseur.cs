/*
 * Calls the platform admin API to create a domain or to regenerate its secret, and returns the
 * received secret after passing it through SecretCryptoHelper.Encrypt keyed by the domain id. Both
 * methods build a relative URL from the domain id, send the current assembly version from
 * VersionHelper along with a byte array key, and return at once when the call fails. A
 * CryptographicException is traced and recorded as an unexpected error on the returned result
 * instead of being thrown, so callers only need to inspect the BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using Lanlavik.Data;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Administrations
{
    public class CreationDomaineAccesseur : AccesseurBase
    {
        public CreationDomaineAccesseur(ContexteAccesseur contexteAccesseur)
            : base(contexteAccesseur)
        {
        }

        /// <summary>
        /// Demande la génération d'un secret et le chiffre
        /// </summary>
        /// <returns>Le Secret chiffré</returns>
        public BusinessResult<Byte[]> CreerDomaine(Int32 domaineId, Byte[] clefHmac, Boolean estIndivBaseGC)
        {
            // InvariantCulture keeps the id free of culture-specific formatting, so domain 12345
            // gives "api/v1/admin/domaines/12345".
            String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}", domaineId);

            // clefHmac is passed to the helper together with the version string; the reply body is
            // read as the domain's secret bytes.
            var all = _plateformeWebApiHelper.ExecutePut<Byte[]>(url, VersionHelper.ObtenirVersionCourante(), clefHmac);

            // A failed call is returned unchanged, with no encryption attempted.
            if (!all.IsSuccess)
                return all;

            // A successful reply with no secret is turned into an error below, so callers never
            // get a success without a value.
            if (all.Value != null)
            {
                try
                {
                    all.Value = SecretCryptoHelper.Encrypt(domaineId, all.Value);
                }
                catch (CryptographicException ce)
                {
                    // Only CryptographicException is caught; it is logged at error level and added
                    // to the result so the method still returns normally.
                    Trace.Write(ce, TraceLevel.Error, ExceptionUserImpact.Unknown);
                    all.AddError(COBusinessErrorKinds.ErreurInattendue, ce.ToString());
                }
            }
            else
            {
                // estIndivBaseGC only chooses which message key goes with the
                // CreationDomaineExistant error; the error kind is the same in both branches.
                if (estIndivBaseGC)
                {
                    all.AddError(COBusinessErrorKinds.Echanges.Plateforme.CreationDomaineExistant, "ComptaGenerale.Echanges.Plateforme.Erreurs.PI_AD.InitialisationDomainePlateformeSecretNull_AccesCOGC");
                }
                else
                {
                    all.AddError(COBusinessErrorKinds.Echanges.Plateforme.CreationDomaineExistant, "ComptaGenerale.Echanges.Plateforme.Erreurs.PI_AD.InitialisationDomainePlateformeSecretNull");
                }
            }

            // Returns the helper's own result object, carrying any errors added here.
            return all;
        }

        /// <summary>
        /// Regenere un secret par défaut à partir du code validation saisi par l'utilisateur suite à l'appel en amont de la méthode penserversecret
        /// </summary>
        /// <returns>Le secret associé au domaine</returns>
        public BusinessResult<Byte[]> RegenererSecret(Int32 domaineId, Byte[] secretDefaut, String codeValidation)
        {
            /* Résultat de la méthode */
            BusinessResult<Byte[]> result = new BusinessResult<Byte[]>();

            // Checked before any network call; a null default secret yields a DonneeObligatoire
            // error and a result with no value.
            if (secretDefaut == null)
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, "le secret par défaut n'est pas renseigné");
                return result;
            }

            String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}/secret", domaineId);
            // codeValidation is sent as the codeAutorisation query parameter and is not checked
            // for null or empty here.
            var parameters = new Dictionary<String, String> { { "codeAutorisation", codeValidation } };
            // The helper's result replaces the local one, which at this point was still empty.
            result = _plateformeWebApiHelper.ExecuteGet<Byte[]>(url, VersionHelper.ObtenirVersionCourante(), secretDefaut, parameters);

            if (!result.IsSuccess)
                return result;

            try
            {
                // Encrypted with the domain id in the same way as in CreerDomaine.
                result.Value = SecretCryptoHelper.Encrypt(domaineId, result.Value);
            }
            catch (CryptographicException ce)
            {
                Trace.Write(ce, TraceLevel.Error, ExceptionUserImpact.Unknown);
                result.AddError(COBusinessErrorKinds.ErreurInattendue, ce.ToString());
            }

            return result;
        }
    }
}
