/*
 * Extends ConfigurationHttp with an API version and a header dictionary. Every method writes to
 * the dictionary by key, so a repeated key replaces the earlier value.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp
{
    public class ConfigurationHttpClient : ConfigurationHttp
    {
        public string ApiVersion = string.Empty;

        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public void SurchargeHeaders(Dictionary<string, string> headersDeSurcharge)
        {
            foreach (var couple in headersDeSurcharge)
            {
                this.Headers[couple.Key] = couple.Value;
            }
        }

        public void AjoutAuthorizationJwt(string token)
        {
            // Builds the value as "Bearer " followed by the token.
            this.Headers["Authorization"] = "Bearer " + token;
        }

        public void AjoutTenant(string tenantId)
        {
            this.Headers["TenantId"] = tenantId;
        }
    }
}
