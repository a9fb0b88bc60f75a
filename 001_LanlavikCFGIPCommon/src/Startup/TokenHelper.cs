/*
 * Reads and saves authentication tokens for the current client's application, using a tenant
 * scheme from a provider that is created lazily and registered globally. Tokens are read through
 * an IClientTokensContext taken from the given object provider or from a new ObjectContext, and
 * null tokens mean the user has logged off. A test helper generates a token for the authenticated
 * user and saves it under the same tenant scheme.
 */
using System.Security.Claims;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel.Security;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Progiciel.Authentication;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel;

namespace Lanlavik.CFGIP.Common.Startup
{
  public static class TokenHelper
  {
    #region ApplicationName

    public static string ApplicationName
    {
      get
      {
        // For radical "CPT" this gives "IS-CPT"; Audience below builds the same value.
        return "IS-" + ClientContext.Current.RadicalApplication;
      }
    }

    #endregion

    #region AuthenticationInfoProvider

    private static AuthenticationInfoProvider _authenticationInfoProvider;

    private static AuthenticationInfoProvider AuthenticationInfoProvider
    {
      get
      {
        // The provider is created and registered with the global collection only on first access,
        // with no locking around it.
        if (_authenticationInfoProvider == null)
        {
          _authenticationInfoProvider = new AuthenticationInfoProvider();
          GlobalAuthenticationInfoProvidersCollection.Instance.RegisterAuthenticationInfoProvider(_authenticationInfoProvider);
        }
        return _authenticationInfoProvider;
      }
    }

    #endregion

    #region Audience

    /// <summary>
    /// L'audience des tokens.
    /// </summary>
    public static string Audience
    {
      get
      {
        return "IS-" + ClientContext.Current.RadicalApplication;
      }
    }

    #endregion Audience

    #region GetAccessToken

    public static string GetAccessToken()
    {
      return GetTokens().AccessToken;
    }

    public static string GetAccessToken(IObjectProvider objectProvider)
    {
      return GetTokens(objectProvider).AccessToken;
    }

    private static TenantScheme GetTenantScheme()
    {
      return AuthenticationInfoProvider.GetTenantScheme(ApplicationName, ClientContext.Current);
    }

    public static Tokens GetTokens()
    {
      return GetTokens(null);
    }

    public static Tokens GetTokens(IObjectProvider objectProvider)
    {
      // Without a provider, a new ObjectContext with a null owner resolves the tokens context.
      objectProvider = objectProvider ?? new ObjectContext(null);

      IClientTokensContext clientTokensContext = objectProvider.InstanceFor(IProvidersHelper.IClientTokensContextDescription);
      TenantScheme tenantScheme = GetTenantScheme();

      return clientTokensContext.ReadTokens(tenantScheme);
    }

    #endregion

    #region HasLoggedOff

    public static bool HasLoggedOff()
    {
      // Logged off means no tokens are stored for the current tenant scheme.
      return GetTokens() == null;
    }

    public static bool HasLoggedOff(IObjectProvider objectProvider)
    {
      return GetTokens(objectProvider) == null;
    }

    #endregion

    #region SaveTokens

    private static void SaveTokens(string token)
    {
      Requires.NotNull(token, "token");

      TenantScheme tenantScheme = GetTenantScheme();

      // Only the access token is saved; the second token is stored as an empty string.
      TokensContextAccessor.Instance.TokensContext.SaveTokens(token, string.Empty, tenantScheme);
    }

    #endregion

    #region helpers pour les test des services WCF

    public delegate string GenerateToken(User user, ClientContext context, System.Collections.Generic.List<Claim> claims, string audience = null);

    public static void InitializeTestContext(GenerateToken generateToken)
    {
      Requires.NotNull(generateToken, "generateToken");

      // Dependency injection is configured before any token is generated or saved.
      ClientFrameworkExtensions.ConfigureInternalDependencyInjections();

      // The token is generated for the authenticated user with no claims and with Audience as its
      // audience.
      SaveTokens(generateToken(ClientContext.Current.AuthenticatedUser, ClientContext.Current, null, Audience));
    }

    #endregion    
  }
}
