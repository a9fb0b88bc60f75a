/*
 * Authenticates users through an authentication service and, on success, keeps the returned
 * tokens: the access token goes into the current client context, and access and refresh tokens go
 * into a token store keyed by tenant. Refresh reads the stored tokens for the tenant of a client
 * context, sends them back to the service, and saves the new ones the same way. A successful call
 * that returns no user or no access token gets an error added to the same result. Every failure
 * path writes a warning trace before adding its error.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Authentication;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Domain;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Startup;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Security;
using static Lanlavik.Progiciel.Startup.IProvidersHelper;
using static Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Progiciel.Domain.IAuthenticationService>;

namespace Lanlavik.Progiciel.Authentication
{
    internal class Authentication : DescriptableObjectContextOwnerBase, IAuthentication
    {
        /// <summary>
        /// Descriptor used to obtain instances of this class, declared with context scope.
        /// </summary>
        internal static ObjectDescription<Authentication> Description = new ObjectDescription<Authentication>(ObjectScope.Context);

        /// <summary>
        /// Token store used to read tokens before a refresh and to save them after each success;
        /// set once by a constructor.
        /// </summary>
        internal IClientTokensContext TokensContext { get; }

        /// <summary>
        /// Resolves the token store through its registered description, while the other constructor
        /// takes one from the caller.
        /// </summary>
        public Authentication() => TokensContext = InstanceFor<IClientTokensContext>(IClientTokensContextDescription);

        public Authentication(IClientTokensContext tokensContext) => TokensContext = tokensContext;

        /// <summary>
        /// Same as the two-argument overload with checkedAccess set to false.
        /// </summary>
        public BusinessResult<AuthenticationResult> Authenticate(AuthenticationInfo authenticationInfo) => Authenticate(authenticationInfo, false);

        public BusinessResult<AuthenticationResult> Authenticate(AuthenticationInfo authenticationInfo, bool checkedAccess)
        {
            Requires.NotNull(authenticationInfo, nameof(authenticationInfo));

            // Instance is the IAuthenticationService from ServiceProviderHelper; tokens are stored
            // only on success, and always against ClientContext.Current.
            BusinessResult<AuthenticationResult> result = Instance.Authenticate(authenticationInfo, checkedAccess);
            if (result.IsSuccess)
            {
                StoreResults(authenticationInfo, result, ClientContext.Current);
            }

            return result;
        }

        public BusinessResult<AuthenticationResult> AuthenticateWithHash(ExternalCredentials externalCredentials)
        {
            Requires.NotNull(externalCredentials, nameof(externalCredentials));

            // Uses the single-argument StoreResults, so unlike Authenticate no client password is
            // copied onto the returned user.
            BusinessResult<AuthenticationResult> result = Instance.AuthenticateExternalApplication(externalCredentials, true);
            if (result.IsSuccess)
            {
                StoreResults(result);
            }

            return result;
        }

        public BusinessResult<AuthenticationResult> Refresh(ServiceProvider serviceProvider)
        {
            Requires.NotNull(serviceProvider, nameof(serviceProvider));

            // The provider's own client context and authentication service are tried first.
            ClientContext serviceProviderClientContext = serviceProvider.ClientContext as ClientContext;
            IAuthenticationService authentService = serviceProvider.GetService<IAuthenticationService>();

            BusinessResult<AuthenticationResult> result = Refresh(serviceProviderClientContext, authentService);
            // Falls back only when the first attempt failed and the provider's context is not the
            // current one; the retry uses the current context with the default Instance service,
            // and its result replaces the first.
            if (!result.IsSuccess && serviceProviderClientContext != ClientContext.Current)
            {
                // L'utilisation de serviceProviderClientContext peut être risqué si le ClientContext est partagé !
                // Au lieu d'être nul, l'utilisateur est remplacé par celui chargé par ClientContext.Current.
                result = Refresh(ClientContext.Current, Instance);
            }

            return result;
        }

        private BusinessResult<AuthenticationResult> Refresh(ClientContext clientContext, IAuthenticationService authentService)
        {
            BusinessResult<AuthenticationResult> result = new BusinessResult<AuthenticationResult>();
            // Without a previously authenticated user there is nothing to refresh, so an error is
            // returned and the service is not called.
            if (clientContext.AuthenticatedUser is null)
            {
                NotifyRefreshAttemptWithoutAuthentication(result);
                return result;
            }

            // The tenant must match the one the tokens were saved under, which is why non-current
            // contexts also save through BuildTenantSchemeFromLocalContext.
            TenantScheme tenant = BuildTenantSchemeFromLocalContext(clientContext);
            Tokens tokens = TokensContext.ReadTokens(tenant);
            if (tokens is null)
            {
                NotifyRefreshAttemptWithoutTokensInRepository(result);
                return result;
            }

            // Sends both stored tokens with UseRefreshToken set, and takes the domain from the
            // context being refreshed.
            AuthenticationInfo authenticationInfo = new AuthenticationInfo()
                { DomainId = clientContext.DomainId, UseRefreshToken = true, AccessToken = tokens.AccessToken, RefreshToken = tokens.RefreshToken };

            result = authentService.Refresh(authenticationInfo);
            if (result.IsSuccess)
            {
                // New tokens are saved against the same context that was refreshed, which may
                // differ from ClientContext.Current.
                StoreResults(authenticationInfo, result, clientContext);
            }

            return result;
        }

        /// <summary>
        /// Treats success as usable only when the result carries both a user and an access token;
        /// otherwise the error is added to the result that the caller returns. The request's client
        /// password is copied onto the returned user.
        /// </summary>
        private void StoreResults(AuthenticationInfo authenticationInfo, BusinessResult<AuthenticationResult> result, ClientContext clientContext)
        {
            AuthenticationResult authentResult = result?.Value;
            User authenticatedUser = authentResult?.User;
            if (authenticatedUser != null && authentResult?.AccessToken != null)
            {
                authenticatedUser.ClientPassword = authenticationInfo.ClientPassword;
                FillAllContexts(authentResult, authenticatedUser, clientContext);
            }
            else
            {
                NotifyInconsistentState(result);
            }
        }

        private void StoreResults(BusinessResult<AuthenticationResult> result)
        {
            AuthenticationResult authentResult = result?.Value;
            User authenticatedUser = authentResult?.User;
            if (authenticatedUser != null && authentResult?.AccessToken != null)
            {
                FillAllContexts(authentResult, authenticatedUser, ClientContext.Current);
            }
            else
            {
                NotifyInconsistentState(result);
            }
        }

        /// <summary>
        /// For the current context, the access token is also written into it, and the tenant is
        /// built from its application and dataset plus the user's domain and id. For any other
        /// context, only the tenant is derived, from that context. In both cases the tokens are
        /// then saved.
        /// </summary>
        private void FillAllContexts(AuthenticationResult authentResult, User authenticatedUser, ClientContext clientContext)
        {
            TenantScheme tenant;
            if (clientContext == ClientContext.Current)
            {
                FillClientContextCurrentWithAccessToken(authentResult.AccessToken);
                tenant = BuildTenantFromCurrentClientContext(authenticatedUser.Domain.Id, authenticatedUser.Id.ToString());
            }
            else
            {
                tenant = BuildTenantSchemeFromLocalContext(clientContext);
            }

            StoreTokens(authentResult, tenant);
        }

        private static void FillClientContextCurrentWithAccessToken(string accessToken)
        {
            // Only the thread that owns the current context updates its access token; on other
            // threads it is left unchanged, but the tokens are still saved.
            if (ClientContext.Current.IsCurrentThreadOwner)
            {
                ClientContext.Current.AccessToken = accessToken;
            }
        }

        private void StoreTokens(AuthenticationResult authentResult, TenantScheme tenant) =>
            TokensContext.SaveTokens(authentResult.AccessToken, authentResult.RefreshToken ?? string.Empty, tenant);

        private static TenantScheme BuildTenantFromCurrentClientContext(int domainId, string userId)
        {
            // Tuple order is radical application, domain id, dataset label, user id; the domain id
            // is formatted invariantly, so domain 12 becomes "12" whatever the culture.
            return (TenantScheme)(
                ClientContext.Current.RadicalApplication,
                domainId.ToString(System.Globalization.CultureInfo.InvariantCulture),
                ClientContext.Current.DataSetLabel,
                userId);
        }

        /// <summary>
        /// Shared by the refresh read and by saves for non-current contexts, so both resolve the
        /// same tenant for a given context.
        /// </summary>
        private static TenantScheme BuildTenantSchemeFromLocalContext(ClientContext clientContext)
        {
            AuthenticationInfoProvider authInfoProvider = new AuthenticationInfoProvider();
            return authInfoProvider.GetTenantScheme(string.Empty, clientContext);
        }

        /// <summary>
        /// Each Notify method writes a warning trace and adds a framework error, with its resource
        /// key, to the result passed in.
        /// </summary>
        private static void NotifyInconsistentState(BusinessResult result)
        {
            Trace.WriteLine(
                "Etat incohérent: l'authentification est réussie mais aucun jeton n'a été retourné! "
                + "Il y a peut-être une maintenance en cours et l’utilisateur ne serait pas admin.",
                TraceLevel.Warning);
            result.AddError(
                FrameworkBusinessErrorKinds.AuthenticationRef.IncoherentStateInSuccessfullAuthentication,
                ResourceTypes.Framework,
                "Authentication.Errors.IncoherentStateInSuccessfullAuthentication");
        }

        private static void NotifyRefreshAttemptWithoutTokensInRepository(BusinessResult result)
        {
            Trace.WriteLine("Pas de jeton trouvé pour faire un rafraichissement.", TraceLevel.Warning);
            result.AddError(
                FrameworkBusinessErrorKinds.AuthenticationRef.NoTokenFoundForRefresh,
                ResourceTypes.Framework,
                "Authentication.Errors.NoTokenFoundForRefresh");
        }

        private static void NotifyRefreshAttemptWithoutAuthentication(BusinessResult result)
        {
            Trace.WriteLine("Pas d’authentification préalable pour faire un rafraichissement.", TraceLevel.Warning);
            result.AddError(
                FrameworkBusinessErrorKinds.AuthenticationRef.InvalidContexteForRefresh,
                ResourceTypes.Framework,
                "Authentication.Errors.InvalidContexteForRefresh");
        }
    }
}
