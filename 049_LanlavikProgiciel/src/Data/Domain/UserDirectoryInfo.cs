namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Mode de gestion des utilisateurs défini dans la base.
    /// </summary>
    public class UserDirectoryInfo
    {
        /// <summary>
        /// Vrai quand le serveur gère lui-même la sécurité : les mots de passe circulent chiffrés.
        /// </summary>
        public bool UseEmbeddedSecurity { get; set; }
    }
}
