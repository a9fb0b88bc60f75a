namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Propriétés étendues de la base d'un domaine.
    /// </summary>
    public class BaseExtendedProperties
    {
        public string DataBaseName { get; set; }
    }
}
