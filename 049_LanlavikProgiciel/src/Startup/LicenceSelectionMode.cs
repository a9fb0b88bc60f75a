namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Mode de sélection de la licence
    /// </summary>
    public enum LicenceSelectionMode
    {
        /// <summary>
        /// Standard
        /// </summary>
        Default = 0,

        /// <summary>
        /// à partir d'un fichier
        /// </summary>
        File = 1,

        /// <summary>
        /// A partir d'un identifiant
        /// </summary>
        Id = 2,

        /// <summary>
        /// Secondary licence for Gestion commerciale
        /// </summary>
        SecondaryLicenceGC = 3
    }
}
