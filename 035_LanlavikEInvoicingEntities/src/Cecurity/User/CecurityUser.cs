using System;

namespace Lanlavik.EInvoicing.Entities.Cecurity.User
{
    /// <summary>Utilisateur de la plateforme Cecurity</summary>
    public class CecurityUser
    {
        /// <summary>Identifiant</summary>
        public Guid Id { get; set; }

        /// <summary>Login</summary>
        public string Login { get; set; }

        /// <summary>Email</summary>
        public string Email { get; set; }

        /// <summary>Etat (actif, inactif)</summary>
        public string Etat { get; set; }
    }
}
