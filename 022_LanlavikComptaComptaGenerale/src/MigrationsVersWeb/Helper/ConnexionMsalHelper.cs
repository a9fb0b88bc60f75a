/*
 * Builds an authenticated connection manager for the web APIs of an accounting file. Both public
 * entry points end in CreerConnexionMsalInterne. It assembles the authentication client from the
 * installed licence, a context for the current client and file, and the current access token.
 * ObtenirConnexion then runs the asynchronous login synchronously and returns the manager only
 * when it succeeds.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Authentification;
using Lanlavik.Data;
using Lanlavik.Compta.Authenticate.Api.WebApiClient.Services;
using Lanlavik.ServiceModel;
using System;
using System.Threading.Tasks;
using Lanlavik.CFGIP.Common.Startup;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper
{
    public static class ConnexionMsalHelper
    {
        public static BusinessResult<IApiConnectManager> CreerConnexionMsal(Guid dossierId)
        {
            // The dossier's accounting file id is looked up first and passed on as a nullable
            // Guid.
            return CreerConnexionMsalInterne(ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(dossierId).Value);
        }

        public static BusinessResult<IApiConnectManager> CreerConnexionMsalAvecAccountingFileId(Guid accountingFileId)
        {
            return CreerConnexionMsalInterne(accountingFileId);
        }

        private static BusinessResult<IApiConnectManager> CreerConnexionMsalInterne(Guid? accountingFileId)
        {
            var br = new BusinessResult<IApiConnectManager>();

            var authenticationManagerNouveau = new AuthentificationApiConnectManager(
                new AuthenticationWebApiClient(
                    new FournisseurConfigHttpClientAuthentificationWebApi(ClientContext.Current.InstalledLicence).Configuration),
                new AuthentificationContext(ClientContext.Current, accountingFileId),
                TokenHelper.GetAccessToken());

            br.MergeAll(ObtenirConnexion(authenticationManagerNouveau));
            return br;
        }

        private static BusinessResult<IApiConnectManager> ObtenirConnexion(IAuthenticationApiConnectManager manager)
        {
            var br = new BusinessResult<IApiConnectManager>();

            var brTraitement = new BusinessResult<bool>();

            // Running the login on the thread pool and waiting blocks the caller until it
            // finishes, without resuming on the caller's synchronisation context.
            Task.Run(async () =>
            {
                brTraitement = await manager.Connexion();
            }).Wait();

            br.Merge(brTraitement);

            // There are three outcomes. Success with true returns the manager, success with false
            // adds an authentication error, and a failed login keeps its merged errors. In the
            // last two cases Value stays null.
            if (brTraitement.IsSuccess && brTraitement.Value)
            {
                br.Value = manager;
            }
            else if (brTraitement.IsSuccess && !brTraitement.Value)
            {
                br.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.AuthenticationConnectionError, "MigrationsVersWeb.ApiConnectManager.MsalErreurAuthentification");
            }

            return br;
        }
    }
}
