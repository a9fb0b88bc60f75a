namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums
{
    /// <summary>
    /// Categorie d'un véhicule
    /// </summary>
    /// <remarks>D'après Lanlavik.Prototype.Models.VehicleCategory</remarks>
    public enum VehicleCategoryImport
    {
        /// <summary>
        /// Véhicules autres
        /// </summary>
        OtherVehicles = 0,

        /// <summary>
        /// Camions (s)
        /// </summary>
        Trucks = 1,

        /// <summary>
        /// Transport en commun
        /// </summary>
        PublicTransport = 2,

        /// <summary>
        /// Transport de marchandises
        /// </summary>
        GoodsTransport = 3,

        /// <summary>
        /// Véhicules de transport en commun
        /// </summary>
        Public_Transport = 4,

        /// <summary>
        /// Véhicules particuliers
        /// </summary>
        PrivateVehicles = 5,

        /// <summary>
        /// Véhicules + remorques
        /// </summary>
        VehiclesTrailers = 6,

        /// <summary>
        /// Véhicules utilitaires
        /// </summary>
        CommercialVehicles = 7,

        /// <summary>
        /// Véhicules M1
        /// </summary>
        VehiclesM1 = 8,

        /// <summary>
        /// Véhicules M2
        /// </summary>
        VehiclesM2 = 9,

        /// <summary>
        /// Véhicules N1
        /// </summary>
        VehiclesN1 = 10,

        /// <summary>
        /// Véhicules N2
        /// </summary>
        VehiclesN2 = 11,

        /// <summary>
        /// Catégorie 1
        /// </summary>
        Category1,

        /// <summary>
        /// Catégorie 2
        /// </summary>
        Category2,

        /// <summary>
        /// Catégorie 3
        /// </summary>
        Category3,

        /// <summary>
        /// Véhicule d'occasion
        /// </summary>
        UsedCar
    }
}
