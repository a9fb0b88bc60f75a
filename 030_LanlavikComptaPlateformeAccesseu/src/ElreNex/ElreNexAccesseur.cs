/*
 * Fetches an ElreNex token from the platform, signing the request with a domain's stored secret.
 * Two public overloads funnel into one private method. The second overload requests the token for
 * another domain id, while the secret and caller identifier still come from domaineId.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Lanlavik.Data;

namespace Lanlavik.Compta.Plateforme.Accesseurs.ElreNex
{
    public class ElreNexAccesseur : AccesseurBase
    {
        public ElreNexAccesseur(ContexteAccesseur contexteAccesseur)
            : base(contexteAccesseur)
        {
        }

        public BusinessResult<String> ObtenirTokenElreNex(Int32 domaineId)
        {
            // The null literal cannot convert to Int32, so this call resolves to the private
            // Int32? overload.
            return ObtenirTokenElreNex(domaineId, null);
        }

        public BusinessResult<String> ObtenirTokenElreNex(Int32 domaineId, Int32 domaineGeneriqueId)
        {
            // The cast sends the call to the private overload instead of back into this one.
            return ObtenirTokenElreNex(domaineId, (Int32?)domaineGeneriqueId);
        }

        private BusinessResult<String> ObtenirTokenElreNex(Int32 domaineId, Int32? domaineGeneriqueId)
        {
            BusinessResult<String> result = new BusinessResult<String>();

            var secretResult = _contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(secretResult);

            if (result.IsSuccess && secretResult.Value != null)
            {
                // With domaineId 5 and domaineGeneriqueId 9, the URL ends in tokens/9, but the
                // request is signed with domain 5's secret.
                String url = String.Format(CultureInfo.InvariantCulture, "api/v1/elrenex/domaines/tokens/{0}", domaineGeneriqueId ?? domaineId);
                var resultToken = _plateformeWebApiHelper.ExecuteGet<String>(url, Convert.ToString(domaineId), secretResult.Value, new Dictionary<String, String>());
                result.Merge(resultToken);

                if (result.IsSuccess)
                {
                    // The token is copied only while the merged result is still a success.
                    result.Value = resultToken.Value;
                }
            }

            return result;
        }
    }
}
