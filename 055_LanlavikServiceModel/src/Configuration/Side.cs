namespace Lanlavik.ServiceModel.Configuration
{
    /// <summary>
    /// Définit les cotés des applicatifs connus d'Lanlavik ServiceModel
    /// </summary>
    public enum Side
    {
        /// <summary>
        /// indique que le coté en question est un applicatif portant les services
        /// </summary>
        Server = 0,
        /// <summary>
        /// Indique que le coté en question est un applicatif utilisant des services non hébergés par lui
        /// </summary>
        Client = 1
    }
}
