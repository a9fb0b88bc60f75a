namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Type d'un fichier déposé sur la plateforme lors de la migration vers la version en ligne.
    /// </summary>
    public enum TypeFichierMigrationLive
    {
        /// <summary>
        /// Paramétrage des imports paramétrables.
        /// </summary>
        IPA,

        /// <summary>
        /// Préférences des utilisateurs.
        /// </summary>
        PreferencesUtilisateur
    }
}
