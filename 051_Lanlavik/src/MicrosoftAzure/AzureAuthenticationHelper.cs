using System;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Microsoft.Identity.Client;

namespace Lanlavik.MicrosoftAzure
{
    /// <summary>
    /// Authentification de l'utilisateur auprès de Microsoft Azure (compte Microsoft 365), pour les
    /// services en ligne de l'application (export vers OneDrive...).
    /// </summary>
    public static class AzureAuthenticationHelper
    {
        private const string Authority = "https://login.microsoftonline.com/common";
        private const string RedirectUri = "https://login.microsoftonline.com/common/oauth2/nativeclient";

        private static readonly object _lock = new object();
        private static IPublicClientApplication _application;

        /// <summary>
        /// Indique si l'authentification a été initialisée par l'application.
        /// </summary>
        public static bool IsInitialized
        {
            get { return _application != null; }
        }

        /// <summary>
        /// Initialise l'authentification pour l'application inscrite sous <paramref name="clientId"/>.
        /// </summary>
        public static void Initialize(string clientId)
        {
            Requires.NotNullOrEmpty(clientId, "clientId");

            lock (_lock)
            {
                _application = PublicClientApplicationBuilder.Create(clientId)
                    .WithAuthority(Authority)
                    .WithRedirectUri(RedirectUri)
                    .Build();
            }
        }

        /// <summary>
        /// Jeton d'accès pour les étendues <paramref name="scopes"/> : pris du cache du compte déjà
        /// connecté, sinon demandé à l'utilisateur. L'abandon de la connexion par l'utilisateur rend
        /// l'erreur CancelAuthenticationError.
        /// </summary>
        public static BusinessResult<string> GetToken(string[] scopes)
        {
            var result = new BusinessResult<string>();

            if (!IsInitialized)
            {
                result.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.AzureAuthentificationNotInitialized, ResourceTypes.Framework, "//Microsoft.AzureAuthentication.AzureAuthenticationNotInitialized");
                return result;
            }

            try
            {
                AuthenticationResult authentication;
                IAccount account = _application.GetAccountsAsync().GetAwaiter().GetResult().FirstOrDefault();
                try
                {
                    if (account == null)
                    {
                        throw new MsalUiRequiredException(MsalError.UserNullError, "No account in the token cache.");
                    }
                    authentication = _application.AcquireTokenSilent(scopes, account).ExecuteAsync().GetAwaiter().GetResult();
                }
                catch (MsalUiRequiredException)
                {
                    authentication = _application.AcquireTokenInteractive(scopes).ExecuteAsync().GetAwaiter().GetResult();
                }
                result.Value = authentication.AccessToken;
            }
            catch (MsalClientException ex) when (ex.ErrorCode == MsalError.AuthenticationCanceledError)
            {
                result.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.CancelAuthenticationError, ResourceTypes.Framework, "//" + ex.Message);
            }
            catch (MsalException ex)
            {
                result.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.AuthenticationConnectionError, ResourceTypes.Framework, "//" + ex.Message);
            }

            return result;
        }
    }
}
