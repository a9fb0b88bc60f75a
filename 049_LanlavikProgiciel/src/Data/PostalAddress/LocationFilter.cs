namespace Lanlavik.Progiciel.Data.PostalAddress
{
    /// <summary>
    /// Critères de recherche d'une localisation : commune, code postal, région de niveau 2.
    /// </summary>
    public class LocationFilter
    {
        public string CityId { get; set; }

        public string City { get; set; }

        public string CityCode { get; set; }

        public string PostalCode { get; set; }

        public string RegionLevel2 { get; set; }

        public string RegionLevel2Code { get; set; }
    }
}
