/*
 * Adapts the shared TokensContext to IClientTokensContext, forwarding every call with its
 * arguments unchanged, including default tenants.
 */
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel.Security;

namespace Lanlavik.Progiciel.Authentication
{
    internal class ClientTokensContext : IClientTokensContext
    {
        /// <summary>
        /// Descriptor used to obtain instances of this class, declared with private scope.
        /// </summary>
        internal static ObjectDescription<ClientTokensContext> Description
            = new ObjectDescription<ClientTokensContext>(ObjectScope.Private);

        /// <summary>
        /// Taken from the accessor once, when the instance is created; every later call goes to
        /// that same object.
        /// </summary>
        private readonly TokensContext _tokensContext = TokensContextAccessor.Instance.TokensContext;

        public void ClearTokens(TenantScheme tenant = default) => _tokensContext.ClearTokens(tenant);

        public bool HasToken(TenantScheme tenant = default) => _tokensContext.HasToken(tenant);

        public string ReadAccessToken(TenantScheme tenant = default) => _tokensContext.ReadAccessToken(tenant);

        public Tokens ReadTokens(TenantScheme tenant = default) => _tokensContext.ReadTokens(tenant);

        public void SaveTokens(string accessToken, string refreshToken = "", TenantScheme tenant = default)
            => _tokensContext.SaveTokens(accessToken, refreshToken, tenant);

        public void DeclareCorrelation(TenantScheme associatedTenant, TenantScheme mainTenant)
            => _tokensContext.DeclareCorrelation(associatedTenant, mainTenant);
    }
}
