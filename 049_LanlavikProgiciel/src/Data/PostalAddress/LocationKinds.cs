namespace Lanlavik.Progiciel.Data.PostalAddress
{
    /// <summary>
    /// Éléments qui localisent une adresse.
    /// </summary>
    public enum LocationKinds
    {
        /// <summary>
        /// Ville et code postal.
        /// </summary>
        CityAndPostalCode,

        /// <summary>
        /// Département, ville et code postal.
        /// </summary>
        DepartmentCityAndPostalCode
    }
}
