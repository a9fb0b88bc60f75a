namespace Lanlavik.Progiciel.Data.PostalAddress
{
    /// <summary>
    /// Région de second niveau d'un pays (par exemple un département français).
    /// </summary>
    public class RegionLevel2
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public string CountryCodeIso { get; set; }
    }
}
