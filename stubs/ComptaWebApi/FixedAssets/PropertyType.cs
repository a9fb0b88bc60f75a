// Stand-in for the fixed-asset web application's import domain (Lanlavik.Compta.FixedAssets.Domain.Import.AggregateRoot), an
// outside library that no package registry serves: the nature of an imported fixed asset. The values are the stand-in's own.

namespace Lanlavik.Compta.FixedAssets.Domain.Import.AggregateRoot
{
    /// <summary>
    /// Nature du bien d'une immobilisation importée.
    /// </summary>
    public enum PropertyType
    {
        /// <summary>
        /// Bien autre qu'un véhicule
        /// </summary>
        Standard,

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
