namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp
{
    /// <summary>
    /// Configuration HTTP d'un service en ligne pour un environnement : son adresse de base.
    /// </summary>
    public class ConfigurationHttp
    {
        /// <summary>
        /// Adresse de base du service.
        /// </summary>
        public string BaseUrl { get; set; }
    }
}
