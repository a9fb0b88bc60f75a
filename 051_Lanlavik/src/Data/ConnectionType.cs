namespace Lanlavik.Data
{
    /// <summary>
    /// Nature d'une connexion à une base de données.
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>
        /// Connexion aux bases de la plateforme.
        /// </summary>
        PlateForme
    }
}
