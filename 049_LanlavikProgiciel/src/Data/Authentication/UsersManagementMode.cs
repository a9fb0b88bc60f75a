namespace Lanlavik.Progiciel.Data.Authentication
{
    /// <summary>
    /// Mode de gestion des utilisateurs d'un domaine.
    /// </summary>
    public enum UsersManagementMode
    {
        /// <summary>
        /// Utilisateurs non gérés.
        /// </summary>
        NotManaged,

        /// <summary>
        /// Utilisateurs gérés.
        /// </summary>
        Managed,

        /// <summary>
        /// Un seul administrateur, utilisateurs du fournisseur de sécurité.
        /// </summary>
        SingleAdministratorSecurityProviderUsers
    }
}
