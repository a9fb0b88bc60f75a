namespace Lanlavik.Security
{
    /// <summary>
    /// Niveau de contrôle des accès aux points de terminaison des services.
    /// </summary>
    public enum ServiceEndpointsSecurityActivation
    {
        /// <summary>
        /// Contrôle désactivé.
        /// </summary>
        Deactivated,
        /// <summary>
        /// Accès non autorisés tracés mais permis.
        /// </summary>
        Monitored,
        /// <summary>
        /// Accès non autorisés refusés.
        /// </summary>
        Enforced,
    }
}
