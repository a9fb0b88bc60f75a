using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Progiciel.Domain
{
    /// <summary>
    /// Résultat de la création (ou de la conversion) d'un domaine : le domaine créé et l'authentification de
    /// son premier utilisateur.
    /// </summary>
    public class DomainInitializationResponse
    {
        /// <summary>
        /// Domaine créé.
        /// </summary>
        public DomainLocation CreatedDomain { get; set; }

        /// <summary>
        /// Authentification du premier utilisateur du domaine.
        /// </summary>
        public ClientAuthenticationInfo FirstUserAuthenticationInfo { get; set; }
    }
}
