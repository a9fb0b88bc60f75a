namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Demande d'authentification préparée sur le poste client (saisie, ligne de commande, code).
    /// </summary>
    public class ClientAuthenticationInfo : AuthenticationInfo
    {
        public string DomainName { get; set; }

        public string ClientId { get; set; }

        /// <summary>
        /// Mot de passe en clair donné par l'appelant.
        /// </summary>
        public string UserPass { get; set; }
    }
}
