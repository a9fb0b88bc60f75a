namespace Lanlavik.Progiciel.Data.PostalAddress
{
    /// <summary>
    /// Pays, identifié par son code ISO.
    /// </summary>
    public class Country
    {
        public string CodeISO { get; set; }

        public string Name { get; set; }
    }
}
