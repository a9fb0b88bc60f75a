using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;

namespace Lanlavik.Progiciel.Domain
{
    /// <summary>
    /// Service d'authentification : authentification des utilisateurs et des applications externes,
    /// domaines de l'application, secrets des domaines, mots de passe et configuration du serveur.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IAuthenticationService : IServiceBase
    {
        /// <summary>
        /// Authentifie un utilisateur ; <paramref name="checkedAccess"/> demande le contrôle de ses droits d'accès.
        /// </summary>
        [OperationContract]
        BusinessResult<AuthenticationResult> Authenticate(AuthenticationInfo authenticationInfo, bool checkedAccess);

        /// <summary>
        /// Authentifie une application externe par ses identifiants.
        /// </summary>
        [OperationContract]
        BusinessResult<AuthenticationResult> AuthenticateExternalApplication(ExternalCredentials externalCredentials, bool checkedAccess);

        /// <summary>
        /// Renouvelle l'authentification (jeton de rafraîchissement).
        /// </summary>
        [OperationContract]
        BusinessResult<AuthenticationResult> Refresh(AuthenticationInfo authenticationInfo);

        /// <summary>
        /// Domaines de l'application, pour un client ou pour tous (<paramref name="clientId"/> null).
        /// </summary>
        [OperationContract]
        IEnumerable<DomainContextInformation> GetDomainsList(string clientId, ApplicationDescription applicationInfo, out BusinessResult br);

        /// <summary>
        /// Crée le secret d'un domaine pour une application.
        /// </summary>
        [OperationContract]
        BusinessResult<string> GenerateSecret(int domainId, RadicalApplication radicalApplication, int secretKind);

        /// <summary>
        /// Secret d'un domaine.
        /// </summary>
        [OperationContract]
        BusinessResult<string> GetSecret(int domainId, int secretKind);

        /// <summary>
        /// Configuration du serveur.
        /// </summary>
        [OperationContract]
        ServerConfiguration GetServerConfiguration();

        /// <summary>
        /// Vrai si le serveur joint internet.
        /// </summary>
        [OperationContract]
        bool HasServerInternetConnexion();

        /// <summary>
        /// Envoie un nouveau mot de passe à un utilisateur.
        /// </summary>
        [OperationContract]
        void SendNewPassword(int domainId, string userLogin, string userMail, string friendlyApplicationName, out BusinessResult br);

        /// <summary>
        /// Configuration générale du démarrage : domaines de l'application, annuaire des utilisateurs,
        /// configuration du serveur et cas particuliers de l'authentification.
        /// </summary>
        [OperationContract]
        StartupGeneralConfiguration GetStartupGeneralConfiguration(ApplicationDescription applicationInfo, out BusinessResult br);

        /// <summary>
        /// Crée un domaine avec son premier utilisateur.
        /// </summary>
        [OperationContract]
        void CreateDomain(DomainDescription domainInfo, User firstUser, out BusinessResult br);

        /// <summary>
        /// Vrai si le domaine existe.
        /// </summary>
        [OperationContract]
        bool DomainExists(int domainId, out BusinessResult br);

        /// <summary>
        /// Change le mot de passe d'un utilisateur après contrôle de l'ancien.
        /// </summary>
        [OperationContract]
        BusinessResult ChangePassword(Guid userId, string oldPassword, string newPassword);

        /// <summary>
        /// Change un mot de passe échu ; l'utilisateur est celui du jeton d'accès.
        /// </summary>
        [OperationContract]
        BusinessResult ChangeExpiredPassword(string oldPassword, string newPassword, string accessToken);

        /// <summary>
        /// Donne un nouveau mot de passe à un utilisateur d'un domaine.
        /// </summary>
        [OperationContract]
        BusinessResult ChangeDomainUserPassword(int domainId, string userLogin, string newPassword);

        /// <summary>
        /// Vrai si l'utilisateur est un administrateur (root) du domaine.
        /// </summary>
        [OperationContract]
        bool IsUserRoot(int domainId, string userLogin, out BusinessResult br);

        /// <summary>
        /// Administrateurs (root) d'un domaine.
        /// </summary>
        [OperationContract]
        IEnumerable<User> GetRootUsersInDomain(int domainId, out BusinessResult br);

        /// <summary>
        /// Prépare l'annuaire des utilisateurs.
        /// </summary>
        [OperationContract]
        BusinessResult InitializeUserDirectory();

        /// <summary>
        /// Vrai si l'utilisateur a une adresse de messagerie.
        /// </summary>
        [OperationContract]
        bool HasUserEmailAddress(int domainId, string userLogin, out BusinessResult br);
    }
}
