namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums
{
    /// <summary>
    /// Etat d'un véhicule
    /// </summary>
    /// <remarks>D'après Lanlavik.Prototype.Models.PropertyState</remarks>
    public enum PropertyStateImport
    {
        /// <summary>
        /// Neuf
        /// </summary>
        New = 0,

        /// <summary>
        /// Occasion
        /// </summary>
        Used = 1
    }
}
