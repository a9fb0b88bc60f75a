/*
 * Wires client-side implementations into the platform's description and factory registries.
 * ConfigureInternalDependencyInjections translates the authentication and client tokens context
 * descriptions, turns off execution-context support for the tokens context accessor, makes sure a
 * tokens context exists, and then configures external context security. The two internal methods
 * register the client identity provider and the client document platform and viewer address
 * providers with their factories.
 */
namespace Lanlavik.Progiciel
{
    using Lanlavik.ServiceModel.Security;
    using Lanlavik.Progiciel.Authentication;
    using Lanlavik.Progiciel.Data.Authentication;
    using Lanlavik.Progiciel.Data.Documents.PlatformAddress;
    using Lanlavik.Progiciel.Data.Documents.ViewerAddress;
    using Lanlavik.Progiciel.Startup;

    /// <summary>
    /// Provides helper methods and extensions for progiciel-client.
    /// </summary>
    public static class ClientFrameworkExtensions
    {
        /// <summary>
        /// Configures the dependency injections to use the newly found assembly for the current <see cref="IDomainsProvider"/>.
        /// </summary>
        public static void ConfigureInternalDependencyInjections()
        {
            // Binds IAuthentication to the description of the Authentication class.
            IProvidersHelper.IAuthenticationDescription.TranslateFor(Authentication.Authentication.Description);
            IProvidersHelper.IClientTokensContextDescription.TranslateFor(ClientTokensContext.Description);

            // Configure tokens context
            TokensContextAccessor.IsExecutionContextSupportedParameter = false;
            // An existing tokens context is kept, so calling this again does not replace one that
            // is already set.
            if (TokensContextAccessor.Instance.TokensContext == null)
            {
                TokensContextAccessor.Instance.TokensContext = new TokensContext();
            }

            // Configure security
            ExternalContextSecurityHelper.ConfigureExternalContextSecurity();
        }

        internal static void ConfigureIdentityProvider()
        {
            IdentityFactory.Instance.Register<ClientIdentityProvider>();
        }

        internal static void ConfigureDocumentPlatformAddressProviders()
        {
            DocumentPlatformAddressFactory.Instance.Register<ClientDocumentPlatformAddressProvider>();
            DocumentViewerAddressFactory.Instance.Register<ClientDocumentViewerAddressProvider>();
        }
    }
}
