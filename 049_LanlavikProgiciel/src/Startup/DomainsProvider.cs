/*
 * Exposes domains, users, passwords and server configuration by forwarding nearly every call to
 * the authentication service that ServiceProviderHelper currently resolves. Only the domain list
 * is kept locally: GetApplicationDomainsList fills a per-client cache, CreateDomain and
 * InvalidateDomainsCache mark it stale, and ClearDomainsCache empties it.
 * GetStartupGeneralConfiguration must run before AuthenticationSpecificCases holds a value.
 * Command-line debug settings take precedence over the server settings for the hosting and
 * password-sending checks.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Domain;
using Lanlavik.ServiceModel;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Fournisseur des domaines de l'application : domaines, utilisateurs, mots de passe et configuration du
    /// serveur, demandés au service d'authentification. La liste des domaines est gardée en cache jusqu'à son
    /// invalidation.
    /// </summary>
    public class DomainsProvider : DescriptableObjectContextOwnerBase, IDomainsProvider
    {
        /// <summary>
        /// Cached list and the client id it was fetched for; a hit needs both the valid flag and an
        /// ordinal match on that id, so a list fetched for one client is never returned for
        /// another.
        /// </summary>
        private IEnumerable<DomainContextInformation> _domainsCache;
        private string _domainsCacheClientId;
        /// <summary>
        /// Set only after a successful fetch; cleared by InvalidateDomainsCache and
        /// ClearDomainsCache.
        /// </summary>
        private bool _isDomainsCacheValid;

        /// <summary>
        /// Service d'authentification.
        /// </summary>
        protected static IAuthenticationService AuthenticationService
        {
            // Resolved on every access instead of being held in a field, so each call uses the
            // instance the helper gives at that moment.
            get { return ServiceProviderHelper<IAuthenticationService>.Instance; }
        }

        /// <summary>
        /// Cas particuliers de l'authentification, lus avec la configuration générale du démarrage.
        /// </summary>
        public AuthenticationSpecificCases AuthenticationSpecificCases { get; private set; }

        public void CreateDomain(DomainDescription domainInfo, User firstUser, out BusinessResult br)
        {
            AuthenticationService.CreateDomain(domainInfo, firstUser, out br);
            // Runs even when br reports a failure, so after any creation attempt the next domain
            // list request always goes to the service.
            InvalidateDomainsCache();
        }

        /// <summary>
        /// Domaines de l'application pour le client ; null en cas d'erreur.
        /// </summary>
        public virtual IEnumerable<DomainContextInformation> GetApplicationDomainsList(string clientId, ApplicationDescription applicationInfo, out BusinessResult br)
        {
            // Example: after a successful fetch for client "A", a call for "A" returns the cached
            // list with a new BusinessResult, while a call for "a" misses because the comparison
            // is ordinal and case-sensitive.
            if (_isDomainsCacheValid && string.Equals(_domainsCacheClientId, clientId, StringComparison.Ordinal))
            {
                br = new BusinessResult();
                return _domainsCache;
            }

            IEnumerable<DomainContextInformation> domains = AuthenticationService.GetDomainsList(clientId, applicationInfo, out br);
            // On a null or failed result, null is returned and the cache is left as it was, so a
            // valid entry for another client stays usable.
            if (br == null || !br.IsSuccess)
            {
                return null;
            }

            // The returned sequence itself is stored, not a copy; later hits hand out the same
            // instance.
            _domainsCache = domains;
            _domainsCacheClientId = clientId;
            _isDomainsCacheValid = true;
            return domains;
        }

        public bool DomainExists(int domainId, out BusinessResult br)
        {
            return AuthenticationService.DomainExists(domainId, out br);
        }

        /// <summary>
        /// Configuration générale du démarrage ; ses cas particuliers d'authentification sont gardés.
        /// </summary>
        public virtual StartupGeneralConfiguration GetStartupGeneralConfiguration(ApplicationDescription applicationInfo, out BusinessResult br)
        {
            StartupGeneralConfiguration configuration = AuthenticationService.GetStartupGeneralConfiguration(applicationInfo, out br);
            // AuthenticationSpecificCases changes only when a configuration comes back; after a
            // null result it keeps the value from an earlier call.
            if (configuration != null)
            {
                AuthenticationSpecificCases = configuration.AuthenticationSpecificCasesInfo;
            }

            return configuration;
        }

        public ServerConfiguration GetServerConfiguration()
        {
            return AuthenticationService.GetServerConfiguration();
        }

        public User Authenticate(AuthenticationInfo authenticationInfo, bool checkedAccess, out bool isApplicationDomainInitialized, out BusinessResult br)
        {
            BusinessResult<AuthenticationResult> result = Authenticate(authenticationInfo, checkedAccess);
            br = result;

            // Value is read only on success; on failure isApplicationDomainInitialized is false
            // and null is returned, while br still carries the violations because the typed result
            // is passed out as br.
            AuthenticationResult authenticationResult = result.IsSuccess ? result.Value : null;
            isApplicationDomainInitialized = authenticationResult != null && authenticationResult.IsApplicationDomainInitialized;
            return authenticationResult == null ? null : authenticationResult.User;
        }

        public BusinessResult<AuthenticationResult> Authenticate(AuthenticationInfo authenticationInfo, bool checkedAccess)
        {
            return AuthenticationService.Authenticate(authenticationInfo, checkedAccess);
        }

        public void SendNewPassword(int domainId, string userLogin, string userMail, string friendlyApplicationName, out BusinessResult br)
        {
            AuthenticationService.SendNewPassword(domainId, userLogin, userMail, friendlyApplicationName, out br);
        }

        public void SendNewPasswordWithoutFeedback(int domainId, string userLogin, string userMail, string friendlyApplicationName)
        {
            // Same service call as SendNewPassword, with its BusinessResult discarded, so a
            // failure is invisible to the caller.
            BusinessResult br;
            AuthenticationService.SendNewPassword(domainId, userLogin, userMail, friendlyApplicationName, out br);
        }

        public void ChangePassword(Guid userId, string oldPassword, string newPassword, out BusinessResult br)
        {
            br = AuthenticationService.ChangePassword(userId, oldPassword, newPassword);
        }

        public BusinessResult ChangeExpiredPassword(string oldPassword, string newPassword, string accessToken)
        {
            return AuthenticationService.ChangeExpiredPassword(oldPassword, newPassword, accessToken);
        }

        public void ChangePassword(int domainId, string userLogin, string newPassword, out BusinessResult br)
        {
            br = AuthenticationService.ChangeDomainUserPassword(domainId, userLogin, newPassword);
        }

        public void ChangePasswordSAV(int domainId, string userLogin, string newPassword, out BusinessResult br)
        {
            // Delegates to the domain-user overload, so both reach ChangeDomainUserPassword.
            ChangePassword(domainId, userLogin, newPassword, out br);
        }

        public bool IsUserRoot(int domainId, string userLogin, out BusinessResult br)
        {
            return AuthenticationService.IsUserRoot(domainId, userLogin, out br);
        }

        public IEnumerable<User> GetRootUsersInDomain(DomainDescription domain, out BusinessResult br)
        {
            // Only domain.Id is sent to the service; a null domain throws a NullReferenceException
            // here.
            return AuthenticationService.GetRootUsersInDomain(domain.Id, out br);
        }

        public void InitializeUserDirectory(out BusinessResult br)
        {
            br = AuthenticationService.InitializeUserDirectory();
        }

        public bool HasUserEmailAddress(int domainId, string userLogin, out BusinessResult br)
        {
            return AuthenticationService.HasUserEmailAddress(domainId, userLogin, out br);
        }

        public void InvalidateDomainsCache()
        {
            // Keeps the stale list and client id in memory; clearing only the flag is enough to
            // force the next fetch to the service.
            _isDomainsCacheValid = false;
        }

        public void ClearDomainsCache()
        {
            // Also drops the list and client id references, releasing the cached data.
            _isDomainsCacheValid = false;
            _domainsCache = null;
            _domainsCacheClientId = null;
        }

        /// <summary>
        /// Mode d'hébergement, lu dans la configuration du serveur (demandée au premier accès).
        /// </summary>
        public HostingType HostingType
        {
            get
            {
                // Refreshes only when no server configuration is loaded yet; later reads reuse the
                // loaded one.
                if (ServiceApplicationConfigurationHelper.ServerConfiguration == null)
                {
                    ServiceApplicationConfigurationHelper.RefreshConfiguration();
                }

                return ServiceApplicationConfigurationHelper.HostingType;
            }
        }

        /// <summary>
        /// Vrai pour une application hébergée ; le paramètre de débogage de la ligne de commande l'emporte.
        /// </summary>
        public bool IsHostedApp()
        {
            // A debug IsHosted value from the command line decides alone, without reading the
            // server configuration.
            if (CommandLineParameters.Default.Debug.Startup.IsHosted.HasValue)
            {
                return CommandLineParameters.Default.Debug.Startup.IsHosted.Value;
            }

            // Example: Fah gives true, Product gives false; any value outside the seven listed
            // cases throws.
            switch (HostingType)
            {
                case HostingType.None:
                case HostingType.Product:
                case HostingType.RemoteDedicatedApp:
                    return false;

                case HostingType.LocalHostedApp:
                case HostingType.RemoteHostedApp:
                case HostingType.Fah:
                case HostingType.ScalableFah:
                    return true;

                default:
                    throw new Exception("Invalid Deployment Configuration - Check HostingType in service Parameters.Setup.config");
            }
        }

        /// <summary>
        /// Instances SQL Server du serveur.
        /// </summary>
        public IEnumerable<string> SqlServerInstanceConnectionStrings
        {
            get
            {
                BusinessResult br;
                // The BusinessResult of this call is discarded; callers receive only what the
                // service returns.
                return ServiceProviderHelper<IApplicationInitializationService>.Instance.GetSqlServerInstances(out br);
            }
        }

        /// <summary>
        /// Vrai si un nouveau mot de passe peut être envoyé par messagerie : le serveur doit joindre internet ; le
        /// paramètre de débogage de la ligne de commande l'emporte.
        /// </summary>
        public bool IsPasswordSendingEnabled()
        {
            if (CommandLineParameters.Default.Debug.Startup.IsPasswordSendingEnabled.HasValue)
            {
                return CommandLineParameters.Default.Debug.Startup.IsPasswordSendingEnabled.Value;
            }

            // Unlike HostingType, this reads the helper without refreshing the server
            // configuration first.
            return ServiceApplicationConfigurationHelper.HasServerInternetConnection;
        }
    }
}
