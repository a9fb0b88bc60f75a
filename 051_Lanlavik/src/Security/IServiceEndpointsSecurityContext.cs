namespace Lanlavik.Security
{
    /// <summary>
    /// Contexte de sécurité des points de terminaison des services.
    /// </summary>
    public interface IServiceEndpointsSecurityContext
    {
        /// <summary>
        /// Niveau de contrôle des accès aux points de terminaison.
        /// </summary>
        ServiceEndpointsSecurityActivation ServiceEndpointsAuthentication { get; }
    }
}
