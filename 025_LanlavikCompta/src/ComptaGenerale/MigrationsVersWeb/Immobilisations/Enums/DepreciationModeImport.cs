namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums
{
    /// <summary>
    /// Mode d'amortissement
    /// </summary>
    /// <remarks>D'après Lanlavik.Prototype.Models.DeprecationMode</remarks>
    public enum DepreciationModeImport
    {
        /// <summary>
        /// Linéaire
        /// </summary>
        Linear = 0,

        /// <summary>
        /// Dégressif
        /// </summary>
        Descreasing = 1,

        /// <summary>
        /// Non amortissable
        /// </summary>
        NoDepreciable = 2,

        /// <summary>
        /// Dérogatoire
        /// </summary>
        Derogatory = 3,

        /// <summary>
        /// Réel Méthode Variable
        /// </summary>
        Pending = 4,
        
        /// <summary>
        /// Échéancier libre
        /// </summary>
        Free = 5,

        /// <summary>
        /// Mode inconnu
        /// </summary>
        Unknown
    }
}
