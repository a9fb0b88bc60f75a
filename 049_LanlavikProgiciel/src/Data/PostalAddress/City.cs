namespace Lanlavik.Progiciel.Data.PostalAddress
{
    /// <summary>
    /// Commune d'une adresse postale, avec son code postal et sa région de niveau 2.
    /// </summary>
    public class City
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string PostalCode { get; set; }

        public string RegionLevel2Code { get; set; }

        public string RegionLevel2Name { get; set; }
    }
}
