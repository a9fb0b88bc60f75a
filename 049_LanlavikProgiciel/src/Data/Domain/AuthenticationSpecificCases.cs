using System.Collections.Generic;

namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Cas particuliers de l'authentification au démarrage, comme celui d'un seul utilisateur.
    /// </summary>
    public class AuthenticationSpecificCases
    {
        /// <summary>
        /// Les utilisateurs des domaines, chacun avec son jeu de données.
        /// </summary>
        public HashSet<UserLocation> UniqueUsersList { get; set; }

        /// <summary>
        /// Nombre d'utilisateurs des domaines.
        /// </summary>
        public DomainUsersState DomainUsersState { get; set; }
    }
}
