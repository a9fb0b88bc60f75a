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
    }
}
