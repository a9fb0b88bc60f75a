namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums
{
    /// <summary>
    /// Nature d'un bien immobilisé, pour les véhicules
    /// </summary>
    public enum PropertyTypeImport
    {
        /// <summary>
        /// Véhicule
        /// </summary>
        Vehicles,

        /// <summary>
        /// Véhicule de tourisme de plus de sept places
        /// </summary>
        CarsIfMoreThanSeven
    }
}
