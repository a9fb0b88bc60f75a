namespace Lanlavik.Data
{
    /// <summary>
    /// Origine de la liste où a été trouvé le radical d'un compte.
    /// </summary>
    public enum EnumRadicalOrigine
    {
        /// <summary>
        /// Aucun radical trouvé.
        /// </summary>
        VIDE,

        /// <summary>
        /// Radical du dossier courant.
        /// </summary>
        DOSSIER,

        /// <summary>
        /// Radical du dossier étalon.
        /// </summary>
        ETALON,

        /// <summary>
        /// Radical standard (générique).
        /// </summary>
        STANDARD
    }
}
