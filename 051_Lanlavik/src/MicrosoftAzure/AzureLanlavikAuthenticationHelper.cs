using Microsoft.Identity.Client;

namespace Lanlavik.MicrosoftAzure
{
    /// <summary>
    /// Client de connexion au domaine Azure AD B2C de l'éditeur, créé au démarrage de l'application
    /// lorsque son identifiant et son domaine sont définis.
    /// </summary>
    public static class AzureLanlavikAuthenticationHelper
    {
        private static IPublicClientApplication _application;
        private static string _clientId;
        private static string _tenantName;

        /// <summary>
        /// Retient le client de connexion <paramref name="app"/> créé pour l'application
        /// <paramref name="clientId"/> du domaine <paramref name="tenantName"/>.
        /// </summary>
        public static void Initialize(IPublicClientApplication app, string clientId, string tenantName)
        {
            Requires.NotNull(app, "app");

            _application = app;
            _clientId = clientId;
            _tenantName = tenantName;
        }
    }
}
