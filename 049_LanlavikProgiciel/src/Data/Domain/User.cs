using System;
using System.Security;

namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Utilisateur d'un domaine.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Indique si les mots de passe des utilisateurs circulent chiffrés (sécurité embarquée du
        /// serveur), tel que le démarrage le lit dans la configuration du serveur.
        /// </summary>
        public static bool EncryptPassword { get; set; }

        public Guid Id { get; set; }

        public string Login { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Mot de passe tel que le domaine le conserve.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Mot de passe saisi par l'utilisateur sur ce poste.
        /// </summary>
        public SecureString ClientPassword { get; set; }

        /// <summary>
        /// Vrai pour l'administrateur du domaine.
        /// </summary>
        public bool IsRoot { get; set; }

        /// <summary>
        /// Identifiant de l'utilisateur dans l'annuaire Azure de l'éditeur ; null pour un compte qui n'y est pas inscrit.
        /// </summary>
        public Guid? AzureLanlavikObjectId { get; set; }

        public string ClientId { get; set; }

        public DomainDescription Domain { get; set; }
    }
}
