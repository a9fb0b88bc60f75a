/*
 * Builds AccountingFileWebApiClient instances for the reference-data service. Each overload copies
 * scheme, host, port, access, area, domain, headers, path template and version from a
 * configuration provider into the client's settings, and gives the client a LoggerService for its
 * logs. One overload builds its provider from a licence and adds the tenant and JWT token itself.
 * The other takes a provider the caller has already set up, as ConnecteurReferentielWeb does.
 */
using Lanlavik.Compta.AccountingFile.WebAPI.Client.Services;
using Lanlavik.Compta.AccountingFile.WebAPI.Client.Settings;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Logger;
using Lanlavik.Progiciel.Data.Licence;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <summary>
    /// Fabrique de client webapi pour le Référentiel
    /// </summary>
    public static class HttpClientReferentielWebFactory
    {
        /// <summary>
        /// Méthode permettant de créer un webclient
        /// </summary>
        /// <param name="token">Jeton actuel de l'utilisateur connecté</param>
        /// <param name="tenantId">Identifiant du webclient</param>
        /// <param name="installedLicence">Licence du client - Permet de retrouver le bon json</param>
        /// <returns></returns>
        public static AccountingFileWebApiClient CreerClient(string token, string tenantId, InstalledLicence installedLicence)
        {
            // Tenant and token are added first so that they are in the configuration when its
            // values are copied below.
            var fournisseurConfigImmobilisationWeb = new FournisseurConfigHttpClientReferentielWeb(installedLicence);
            fournisseurConfigImmobilisationWeb.Configuration.AjoutTenant(tenantId);
            fournisseurConfigImmobilisationWeb.Configuration.AjoutAuthorizationJwt(token);

            // Values are read once, here; later changes to the provider's host, port, scheme or
            // version do not reach a client that is already built.
            return new AccountingFileWebApiClient(new AccountingFileWebApiClientSettings()
            {
                Scheme = fournisseurConfigImmobilisationWeb.Configuration.Scheme,
                Host = fournisseurConfigImmobilisationWeb.Configuration.Host,
                Port = fournisseurConfigImmobilisationWeb.Configuration.Port,
                Access = fournisseurConfigImmobilisationWeb.Configuration.Access,
                Area = fournisseurConfigImmobilisationWeb.Configuration.Area,
                Domain = fournisseurConfigImmobilisationWeb.Configuration.Domain,
                Headers = fournisseurConfigImmobilisationWeb.Configuration.Headers,
                PathTemplate = fournisseurConfigImmobilisationWeb.Configuration.PathTemplate,
                Version = fournisseurConfigImmobilisationWeb.Configuration.Version
            }, new LoggerService());
        }

        /// <summary>
        /// Méthode permettant de créer un webclient
        /// </summary>
        /// <param name="accountingFileFournisseurConfigHttpClient">Fournisseur de configuration http pour le référentiel web</param>
        /// <returns></returns>
        public static AccountingFileWebApiClient CreerClient(IFournisseurConfigHttpClientComptaWeb<Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI.WebApiClientSettings> accountingFileFournisseurConfigHttpClient)
        {
            // The caller must finish configuring the provider, tenant and authorization included,
            // before this call, because its values are copied at creation time.
            return new AccountingFileWebApiClient(new AccountingFileWebApiClientSettings()
            {
                Scheme = accountingFileFournisseurConfigHttpClient.Configuration.Scheme,
                Host = accountingFileFournisseurConfigHttpClient.Configuration.Host,
                Port = accountingFileFournisseurConfigHttpClient.Configuration.Port,
                Access = accountingFileFournisseurConfigHttpClient.Configuration.Access,
                Area = accountingFileFournisseurConfigHttpClient.Configuration.Area,
                Domain = accountingFileFournisseurConfigHttpClient.Configuration.Domain,
                Headers = accountingFileFournisseurConfigHttpClient.Configuration.Headers,
                PathTemplate = accountingFileFournisseurConfigHttpClient.Configuration.PathTemplate,
                Version = accountingFileFournisseurConfigHttpClient.Configuration.Version
            }, new LoggerService());
        }
    }
}
