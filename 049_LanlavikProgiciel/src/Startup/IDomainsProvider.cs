/*
 * Declares the contract for managing functional domains by code: creating a domain, listing the
 * domains open to a client, reading startup and server configuration, authenticating users and
 * handling their passwords. Most operations report their outcome through an out BusinessResult,
 * while a few, such as the second Authenticate and ChangeExpiredPassword, return a BusinessResult
 * instead. Users are addressed either by domain id and login or by a Guid user id.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Interface contenant les fonctionnalités nécessaires à la gestion des domaines fonctionnels par code
    /// </summary>
    public interface IDomainsProvider
    {
        AuthenticationSpecificCases AuthenticationSpecificCases { get; }

        #region CRUD

        /// <summary>
        /// The first user is passed alongside the domain description, so creation receives an
        /// initial account together with the domain.
        /// </summary>
        void CreateDomain(DomainDescription domainInfo, User firstUser, out BusinessResult br);

        IEnumerable<DomainContextInformation> GetApplicationDomainsList(string clientId, ApplicationDescription applicationInfo, out BusinessResult br);

        bool DomainExists(int domainId, out BusinessResult br);

        StartupGeneralConfiguration GetStartupGeneralConfiguration(ApplicationDescription applicationInfo, out BusinessResult br);

        /// <summary>
        /// Returns the Web service URL  corresponding to the given ProcessType / SubscriptionId
        /// </summary>
        /// <returns>Null if value has not been set</returns>
        ServerConfiguration GetServerConfiguration();

        #endregion

        /// <summary>
        /// This form returns the user and reports through out parameters whether the domain is
        /// initialized; the next overload wraps its outcome in a BusinessResult.
        /// </summary>
        User Authenticate(AuthenticationInfo authenticationInfo, bool checkedAccess, out bool isApplicationDomainInitialized, out BusinessResult br);

        BusinessResult<AuthenticationResult> Authenticate(AuthenticationInfo authenticationInfo, bool checkedAccess);

        void SendNewPassword(int domainId, string userLogin, string userMail, string friendlyApplicationName, out BusinessResult br);

        /// <summary>
        /// Takes the same inputs as SendNewPassword but gives the caller no BusinessResult to
        /// inspect.
        /// </summary>
        void SendNewPasswordWithoutFeedback(int domainId, string userLogin, string userMail, string friendlyApplicationName);

        /// <summary>
        /// Changing by user Guid requires the old password, while the overload by domain id and
        /// login takes only the new one.
        /// </summary>
        void ChangePassword(Guid userId, string oldPassword, string newPassword, out BusinessResult br);

        BusinessResult ChangeExpiredPassword(string oldPassword, string newPassword, string accessToken);

        void ChangePassword(int domainId, string userLogin, string newPassword, out BusinessResult br);

        void ChangePasswordSAV(int domainId, string userLogin, string newPassword, out BusinessResult br);

        bool IsUserRoot(int domainId, string userLogin, out BusinessResult br);
        IEnumerable<User> GetRootUsersInDomain(DomainDescription domain, out BusinessResult br);

        void InitializeUserDirectory(out BusinessResult br);
        bool HasUserEmailAddress(int domainId, string userLogin, out BusinessResult br);

        void InvalidateDomainsCache();

        void ClearDomainsCache();
        HostingType HostingType { get; }
        bool IsHostedApp();
        IEnumerable<string> SqlServerInstanceConnectionStrings { get; }
        bool IsPasswordSendingEnabled();
    }
}
