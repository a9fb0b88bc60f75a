using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Startup;
using Lanlavik.ServiceModel;

namespace Lanlavik.Progiciel.Authentication
{
    /// <summary>
    /// Interface définissant les méthodes d'authentification.
    /// </summary>
    public interface IAuthentication
    {
        /// <summary>
        /// Méthode d’authentification des utilisateurs.
        /// </summary>
        /// <param name="authenticationInfo">Information sur l’utilisateur à authentifier.</param>
        /// <returns>Résultat d’authentification.</returns>
        BusinessResult<AuthenticationResult> Authenticate(AuthenticationInfo authenticationInfo);

        /// <summary>
        /// Méthode d’authentification des utilisateurs.
        /// </summary>
        /// <param name="authenticationInfo">Information sur l’utilisateur à authentifier.</param>
        /// <param name="checkedAccess">Vérifier les accès de l'utilisateur ou non.</param>
        /// <returns>Résultat d’authentification.</returns>
        BusinessResult<AuthenticationResult> Authenticate(AuthenticationInfo authenticationInfo, bool checkedAccess);

        /// <summary>
        /// Authentifie un utilisateur avec des informations encodés de manière vérifiable.
        /// </summary>
        /// <param name="externalCredentials">Les informations encodés de manière vérifiable.</param>
        BusinessResult<AuthenticationResult> AuthenticateWithHash(ExternalCredentials externalCredentials);

        /// <summary>
        /// Rafraichit une authentification.
        /// S'il n'y a pas d'utilisateur en cours dans le service provider transmis, se base sur le logon multi-service.
        /// </summary>
        /// <param name="serviceProvider">Service provider à rafraichir.</param>
        BusinessResult<AuthenticationResult> Refresh(ServiceProvider serviceProvider);
    }
}
