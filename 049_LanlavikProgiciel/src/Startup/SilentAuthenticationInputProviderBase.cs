using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Authentication;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Fournisseur d'entrées de l'authentification sans saisie : la classe dérivée donne les informations
    /// d'authentification (code, ligne de commande...), qui sont soumises telles quelles au service
    /// d'authentification.
    /// </summary>
    public abstract class SilentAuthenticationInputProviderBase : DescriptableObjectContextOwnerBase, IAuthenticationInputProvider
    {
        /// <summary>
        /// Informations d'authentification à soumettre ; null (avec les violations dans <paramref name="br"/>)
        /// si elles manquent.
        /// </summary>
        protected abstract ClientAuthenticationInfo TryGetAuthenticationInfo(IEnumerable<DomainContextInformation> currentApplicationDomainsList, AuthenticationInfo defaultAuthenticationInfo, ref string domainDataSetLabel, out BusinessResult br);

        /// <summary>
        /// Authentifie l'utilisateur avec les informations de la classe dérivée.
        /// </summary>
        public BusinessResult<StartupAuthenticationResult> Authenticate(IEnumerable<DomainContextInformation> currentApplicationDomainsList, ClientAuthenticationInfo defaultAuthenticationInfo, ref string domainDataSetLabel)
        {
            BusinessResult<StartupAuthenticationResult> result = new BusinessResult<StartupAuthenticationResult>();

            BusinessResult br;
            ClientAuthenticationInfo authenticationInfo = TryGetAuthenticationInfo(currentApplicationDomainsList, defaultAuthenticationInfo, ref domainDataSetLabel, out br);
            if (br != null)
            {
                result.Merge(br);
            }

            if (!result.IsSuccess || authenticationInfo == null)
            {
                return result;
            }

            IAuthentication authentication = InstanceFor<IAuthentication>(IProvidersHelper.IAuthenticationDescription);
            BusinessResult<AuthenticationResult> authenticationResult = authentication.Authenticate(authenticationInfo, true);
            result.Merge(authenticationResult);

            if (authenticationResult.IsSuccess)
            {
                result.Value = new StartupAuthenticationResult
                {
                    AuthnResult = authenticationResult.Value,
                    ClientId = authenticationInfo.ClientId,
                    ForcingMode = ForcingMode.None
                };
            }

            return result;
        }

        /// <summary>
        /// Authentifie l'utilisateur avec les informations de la classe dérivée ; null si l'authentification échoue.
        /// </summary>
        public User Authenticate(IEnumerable<DomainContextInformation> currentApplicationDomainsList, ClientAuthenticationInfo defaultAuthenticationInfo, out string clientId, out bool isApplicationDomainInitialized, ref string domainDataSetLabel, out ForcingMode forcingMode, out BusinessResult authenticationBr)
        {
            BusinessResult<StartupAuthenticationResult> result = Authenticate(currentApplicationDomainsList, defaultAuthenticationInfo, ref domainDataSetLabel);
            authenticationBr = result;

            StartupAuthenticationResult startupResult = result.IsSuccess ? result.Value : null;
            AuthenticationResult authnResult = startupResult == null ? null : startupResult.AuthnResult;

            clientId = startupResult == null ? null : startupResult.ClientId;
            forcingMode = startupResult == null ? ForcingMode.None : startupResult.ForcingMode;
            isApplicationDomainInitialized = authnResult != null && authnResult.IsApplicationDomainInitialized;

            return authnResult == null ? null : authnResult.User;
        }

        /// <summary>
        /// Sans saisie, l'avertissement va à la trace.
        /// </summary>
        public void OnWarning(string errorMessage)
        {
            Trace.WriteLine(errorMessage, TraceLevel.Warning);
        }

        /// <summary>
        /// Sans saisie, l'échec de l'authentification va à la trace.
        /// </summary>
        public void OnAuthenticationFail()
        {
            Trace.WriteLine("Échec de l'authentification sans saisie.", TraceLevel.Warning);
        }
    }
}
