using System.Collections.Generic;
using Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp
{
    /// <summary>
    /// En-têtes des appels aux API web : surcharge, jeton d'authentification et tenant.
    /// </summary>
    public static class WebApiClientSettingsExtensions
    {
        /// <summary>
        /// Remplace les en-têtes de même nom ; les autres en-têtes restent en place.
        /// </summary>
        public static void SurchargeHeaders(this WebApiClientSettings settings, Dictionary<string, string> headersDeSurcharge)
        {
            foreach (var couple in headersDeSurcharge)
            {
                settings.Headers[couple.Key] = couple.Value;
            }
        }

        /// <summary>
        /// Remplace l'en-tête Authorization par le jeton, précédé de "Bearer ".
        /// </summary>
        public static void AjoutAuthorizationJwt(this WebApiClientSettings settings, string token)
        {
            settings.Headers["Authorization"] = "Bearer " + token;
        }

        /// <summary>
        /// Remplace l'en-tête TenantId.
        /// </summary>
        public static void AjoutTenant(this WebApiClientSettings settings, string tenantId)
        {
            settings.Headers["TenantId"] = tenantId;
        }
    }
}
