/*
 * Creates FixedAssetsWebApiClient instances by copying nine values from a configuration provider
 * into FixedAssetsWebApiClientSettings: scheme, host, port, access, area, domain, headers, path
 * template and version. One overload builds a new fixed-assets provider from a licence and adds
 * the tenant and JWT token. The other uses a provider that is already configured. Both return a
 * new client built from those settings.
 */
using Lanlavik.Compta.FixedAssets.WebAPI.Client.Services;
using Lanlavik.Compta.FixedAssets.WebAPI.Client.Settings;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Progiciel.Data.Licence;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;

public static class HttpClientImmobilisationsWebFactory
{
    /// <summary>
    /// Adds the tenant and token before the settings are copied, so the client is built from a
    /// configuration that already includes them.
    /// </summary>
    public static FixedAssetsWebApiClient CreerClient(string token, string tenantId, InstalledLicence installedLicence)
    {
        FournisseurConfigHttpClientImmobilisationWeb fournisseurConfigHttpClientImmobilisationWeb = new(installedLicence);
        fournisseurConfigHttpClientImmobilisationWeb.Configuration.AjoutTenant(tenantId);
        fournisseurConfigHttpClientImmobilisationWeb.Configuration.AjoutAuthorizationJwt(token);
        var fixedAssetsWebApiSettings = new FixedAssetsWebApiClientSettings
        {
            Scheme = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Scheme,
            Host = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Host,
            Port = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Port,
            Access = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Access,
            Area = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Area,
            Domain = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Domain,
            Headers = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Headers,
            PathTemplate = fournisseurConfigHttpClientImmobilisationWeb.Configuration.PathTemplate,
            Version = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Version
        };
        return new FixedAssetsWebApiClient(fixedAssetsWebApiSettings);
    }

    /// <summary>
    /// Reads the provider's configuration once, at call time. Scheme, Host, Port and the other
    /// scalar values are copied, so later changes to them on the provider do not reach the client.
    /// </summary>
    public static FixedAssetsWebApiClient CreerClient(ConfigHttp.IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> fournisseurConfigHttpClientImmobilisationWeb)
    {
        var fixedAssetsWebApiSettings = new FixedAssetsWebApiClientSettings
        {
            Scheme = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Scheme,
            Host = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Host,
            Port = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Port,
            Access = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Access,
            Area = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Area,
            Domain = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Domain,
            Headers = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Headers,
            PathTemplate = fournisseurConfigHttpClientImmobilisationWeb.Configuration.PathTemplate,
            Version = fournisseurConfigHttpClientImmobilisationWeb.Configuration.Version
        };
        return new FixedAssetsWebApiClient(fixedAssetsWebApiSettings);
    }
}
