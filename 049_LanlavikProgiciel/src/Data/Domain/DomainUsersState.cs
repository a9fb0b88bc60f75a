namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Nombre d'utilisateurs des domaines de l'application.
    /// </summary>
    public enum DomainUsersState
    {
        /// <summary>
        /// Plusieurs utilisateurs.
        /// </summary>
        Several,

        /// <summary>
        /// Un seul utilisateur.
        /// </summary>
        OnlyOne
    }
}
